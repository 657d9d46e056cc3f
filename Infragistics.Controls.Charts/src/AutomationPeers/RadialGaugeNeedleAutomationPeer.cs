using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    /// <summary>
    /// An automation class for the XamRadialGauge's RadialGaugeNeedle class.
    /// </summary>
    public class RadialGaugeNeedleAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        /// <summary>
        /// Constructs an instance of an automation class for the XamRadialGauge's RadialGaugeNeedle 
        /// </summary>
        /// <param name="needle">The RadialGaugeNeedle instance to automate.</param>
        public RadialGaugeNeedleAutomationPeer(RadialGaugeNeedle needle)
            : base(needle)
        {
            Needle = needle;
            // The handler is attached once and never removed, so the needle holds a reference to
            // this peer for as long as the needle lives.
            Needle.ValueChanged += new EventHandler<ValueChangedEventArgs>(Needle_ValueChanged);
        }

        /// <summary>
        /// Gets the RadialGaugeNeedle instance being automated.
        /// </summary>
        public RadialGaugeNeedle Needle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the XamRadialGauge has a readonly value.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the value to increment the XamRadialGauge's value.
        /// </summary>
        public double LargeChange
        {
            // The scale is used without a cast here, unlike the linear needle; reading it throws
            // if Scale is null.
            get { return Needle.Scale.ActualInterval; }
        }

        /// <summary>
        /// Gets the XamRadialGauge's minimum value.
        /// </summary>
        public double Minimum
        {
            // StartValue and EndValue become the reported minimum and maximum.
            get { return Needle.Scale.StartValue; }
        }

        /// <summary>
        /// Gets the XamRadialGauge's maximum value.
        /// </summary>
        public double Maximum
        {
            get { return Needle.Scale.EndValue; }
        }

        /// <summary>
        /// Gets the value to set for an UP/DOWN shift on the XamRadialGauge.
        /// </summary>
        public double SmallChange
        {
            // The small and large steps both use ActualInterval, so clients get the same step size
            // for either kind of change.
            get { return Needle.Scale.ActualInterval; }
        }

        /// <summary>
        /// Gets the RadialGaugeNeedle's value.
        /// </summary>
        public double Value
        {
            get { return Needle.Value; }
        }

        /// <summary>
        /// Sets the XamRadialGauge's RadialGaugeNeedle value.
        /// </summary>
        public void SetValue(double value)
        {
            // The value is written to the needle without being checked against the scale's start
            // or end.
            Needle.Value = value;
        }

        /// <summary>
        /// Gets the AutomationControlType represented by this RadialGaugeNeedleAutomation instance.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the class name of the RadialGaugeNeedle instance.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return this.Needle.GetType().Name;
        }

        /// <summary>
        /// Gets the name of the RadialGaugeNeedle instance.
        /// </summary>
        protected override string GetNameCore()
        {
            // When the needle has no Name, the type name is used instead, so the automation name
            // is never empty.
            if (string.IsNullOrEmpty(this.Needle.Name))
                return this.Needle.GetType().Name;
            return this.Needle.Name;
        }

        /// <summary>
        /// Gets the automation pattern for the RadialGaugeNeedle element.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // Only RangeValue is served by this peer; other pattern requests go to the base class.
            if (patternInterface == PatternInterface.RangeValue)
                return this;

            return base.GetPattern(patternInterface);
        }

        void Needle_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.RaiseValueChangedEvent(e.NewValue);
        }

        void RaiseValueChangedEvent(double newValue)
        {
            // The event is raised only while some client listens for property changes.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always reported as 0, not as the needle's previous value.
                this.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, 0.0d, newValue);
            }
        }
    }

}
