using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    /// <summary>
    /// An automation class for the XamLinearGauge's LinearGaugeNeedle class.
    /// </summary>
    public class LinearGaugeNeedleAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        /// <summary>
        /// Constructs an instance of an automation class for the XamLinearGauge's LinearGaugeNeedle
        /// </summary>
        /// <param name="needle">The LinearGaugeNeedle instance to automate.</param>
        public LinearGaugeNeedleAutomationPeer(LinearGaugeNeedle needle)
            : base(needle)
        {
            // The handler is attached once here and never removed, so the needle holds a reference
            // to this peer for as long as the needle lives.
            Needle = needle;
            Needle.ValueChanged += new EventHandler<ValueChangedEventArgs>(Needle_ValueChanged);
        }

        /// <summary>
        /// Gets the LinearGaugeNeedle instance being automated.
        /// </summary>
        public LinearGaugeNeedle Needle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the XamLinearGauge has a readonly value.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the value to increment the XamLinearGauge's value.
        /// </summary>
        public double LargeChange
        {
            // The cast yields null when the needle's scale is not a LinearGaugeScale, and reading
            // ActualInterval then throws a NullReferenceException.
            get { return (Needle.Scale as LinearGaugeScale).ActualInterval; }
        }

        /// <summary>
        /// Gets the XamLinearGauge's minimum value.
        /// </summary>
        public double Minimum
        {
            // StartValue is reported as the minimum, so UI Automation clients see the range the
            // scale is set to show.
            get { return (Needle.Scale as LinearGaugeScale).StartValue; }
        }

        /// <summary>
        /// Gets the XamLinearGauge's maximum value.
        /// </summary>
        public double Maximum
        {
            get { return (Needle.Scale as LinearGaugeScale).EndValue; }
        }

        /// <summary>
        /// Gets the value to set for an UP/DOWN shift on the XamLinearGauge.
        /// </summary>
        public double SmallChange
        {
            // The small and large steps are both the scale's actual interval, so clients get the
            // same step size for either kind of change.
            get { return (Needle.Scale as LinearGaugeScale).ActualInterval; }
        }

        /// <summary>
        /// Gets the LinearGaugeNeedle's value.
        /// </summary>
        public double Value
        {
            get { return Needle.Value; }
        }

        /// <summary>
        /// Sets the XamLinearGauge's LinearGaugeNeedle value.
        /// </summary>
        public void SetValue(double value)
        {
            // The value is passed to the needle without being checked against Minimum or Maximum,
            // so any limits come from the needle itself.
            Needle.Value = value;
        }

        /// <summary>
        /// Gets the AutomationControlType represented by this LinearGaugeNeedleAutomation instance.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the class name of the LinearGaugeNeedle instance.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return this.Needle.GetType().Name;
        }

        /// <summary>
        /// Gets the name of the LinearGaugeNeedle instance.
        /// </summary>
        protected override string GetNameCore()
        {
            // When the needle has no Name, the type name is used instead, so screen readers always
            // get a non-empty name.
            if (string.IsNullOrEmpty(this.Needle.Name))
                return this.Needle.GetType().Name;
            return this.Needle.Name;
        }

        /// <summary>
        /// Gets the automation pattern for the LinearGaugeNeedle element.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // Only RangeValue is served by this peer; every other pattern request goes to the base
            // class.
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
            // The event is raised only while some client listens for property changes, so value
            // updates cost nothing when no one listens.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always reported as 0, not as the needle's previous value.
                this.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, 0.0d, newValue);
            }
        }
    }
}
