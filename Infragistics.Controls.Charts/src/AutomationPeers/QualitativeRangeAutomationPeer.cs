using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    /// <summary>
    /// An automation class for the XamGauge's QualitativeRange class.
    /// </summary>
    public class QualitativeRangeAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        /// <summary>
        /// Constructs an instance of an automation class for the XamGauge's QualitativeRange
        /// </summary>
        /// <param name="range">The QualitativeRange instance to automate.</param>
        public QualitativeRangeAutomationPeer(QualitativeRange range)
            : base(range)
        {
            Range = range;
            // The handler is attached once here and never removed, so the range holds a reference
            // to this peer for as long as the range lives.
            Range.ValueChanged += new EventHandler<ValueChangedEventArgs>(Range_ValueChanged);
        }

        /// <summary>
        /// Gets the QualitativeRange instance being automated.
        /// </summary>
        public QualitativeRange Range
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the QualitativeRange has a readonly value.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        } 

        /// <summary>
        /// Gets the value to increment the QualitativeRange's value.
        /// </summary>
        public double LargeChange
        {
            // The cast yields null when the range's scale is not a QuantitativeScale, and reading
            // Interval then throws a NullReferenceException.
            get { return (Range.Scale as QuantitativeScale).Interval; }
        }

        /// <summary>
        /// Gets the QualitativeRange's minimum value.
        /// </summary>
        public double Minimum
        {
            // Minimum and Maximum come from the scale, not from the range, so all ranges on one
            // scale report the same bounds.
            get { return (Range.Scale as QuantitativeScale).Minimum; }
        }

        /// <summary>
        /// Gets the QualitativeRange's maximum value.
        /// </summary>
        public double Maximum
        {
            get { return (Range.Scale as QuantitativeScale).Maximum; }
        }

        /// <summary>
        /// Gets the value to set for an UP/DOWN shift on the QualitativeRange.
        /// </summary>
        public double SmallChange
        {
            // The small and large steps both use the scale's Interval, so clients get the same
            // step size for either kind of change.
            get { return (Range.Scale as QuantitativeScale).Interval; }
        }

        /// <summary>
        /// Gets the QualitativeRange's value.
        /// </summary>
        public double Value
        {
            get { return Range.Value; }
        }

        /// <summary>
        /// Sets the XamGauge's QualitativeRange value.
        /// </summary>
        public void SetValue(double value)
        {
            // The value is written to the range without being checked against the scale's Minimum
            // or Maximum.
            Range.Value = value;
        }

        /// <summary>
        /// Gets the AutomationControlType represented by this QualitativeRangeAutomation instance.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the class name of the QualitativeRange instance.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return this.Range.GetType().Name;
        }

        /// <summary>
        /// Gets the name of the QualitativeRange instance.
        /// </summary>
        protected override string GetNameCore()
        {
            // When the range has no Name, the type name is used instead, so the automation name is
            // never empty.
            if (string.IsNullOrEmpty(this.Range.Name))
                return this.Range.GetType().Name;
            return this.Range.Name;
        }

        /// <summary>
        /// Gets the automation pattern for the QualitativeRange element.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // Exposing RangeValue lets clients read and set the range like a slider.
            if (patternInterface == PatternInterface.RangeValue)
                return this;

            return base.GetPattern(patternInterface);
        }

        void Range_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.RaiseValueChangedEvent(e.NewValue);
        }

        void RaiseValueChangedEvent(double newValue)
        {
            // The event is raised only while a property-change listener exists, so no work is done
            // when no client listens.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always reported as 0, not as the range's previous value.
                this.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, 0.0d, newValue);
            }
        }
    }
}
