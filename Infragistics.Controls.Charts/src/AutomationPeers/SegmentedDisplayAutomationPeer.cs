using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    /// <summary>
    /// An automation class for the XamSegmentedDisplay.
    /// </summary>
    public class SegmentedDisplayAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
    {
        /// <summary>
        /// Constructs an instance of an automation class for the XamSegmentedDisplay
        /// </summary>
        /// <param name="segmentedDisplay">The XamSegmentedDisplay instance to automate.</param>
        public SegmentedDisplayAutomationPeer(XamSegmentedDisplay segmentedDisplay)
            : base(segmentedDisplay)
        {
            SegmentedDisplay = segmentedDisplay;
            // The handler is attached once and never removed, so the display holds a reference to
            // this peer for as long as it lives.
            SegmentedDisplay.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SegmentedDisplay_PropertyChanged);
        }

        /// <summary>
        /// Gets the XamSegmentedDisplay instance being automated.
        /// </summary>
        public XamSegmentedDisplay SegmentedDisplay
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the SegmentedDisplay has a readonly value.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the SegmentedDisplay's value.
        /// </summary>
        public string Value
        {
            get { return this.SegmentedDisplay.Text; }

        }

        /// <summary>
        /// Sets the XamSegmentedDisplay's value.
        /// </summary>
        public void SetValue(string value)
        {
            // Writing Text fires the display's PropertyChanged event, which this peer then reports
            // as a value change.
            this.SegmentedDisplay.Text = value;
        }

        /// <summary>
        /// Gets the AutomationControlType represented by this XamSegmentedDisplayAutomation instance.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the class name of the XamSegmentedDisplay instance.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return this.SegmentedDisplay.GetType().Name;
        }

        /// <summary>
        /// Gets the name of the XamSegmentedDisplay instance.
        /// </summary>
        protected override string GetNameCore()
        {
            // When the display has no Name, the type name is used instead, so the automation name
            // is never empty.
            if (string.IsNullOrEmpty(this.SegmentedDisplay.Name))
                return this.SegmentedDisplay.GetType().Name;
            return this.SegmentedDisplay.Name;
        }

        /// <summary>
        /// Gets the automation pattern for the XamSegmentedDisplay element.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // The Value pattern exposes the display's text as a string, unlike the numeric gauge
            // peers.
            if (patternInterface == PatternInterface.Value)
                return this;

            return base.GetPattern(patternInterface);
        }

        /// <summary>
        /// Handles the SegmentedDisplay's PropertyChanged event.
        /// </summary>
        void SegmentedDisplay_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name is compared as a literal string, so renaming Text would silently
            // stop the announcements.
            if (e.PropertyName == "Text")
            {
                RaiseValueChangedEvent(this.SegmentedDisplay.Text);
            }
        }

        /// <summary>
        /// Raises the automation property changed event for the SegmentedDisplay's value.
        /// </summary>
        void RaiseValueChangedEvent(string newValue)
        {
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always reported as an empty string, not as the display's
                // previous text.
                this.RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, string.Empty, newValue);
            }
        }
    }
}
