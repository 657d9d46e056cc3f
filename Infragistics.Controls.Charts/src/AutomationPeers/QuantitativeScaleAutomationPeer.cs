using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    /// <summary>
    /// An automation class for the XamGauge's QuantitativeScale class.
    /// </summary>
    public class QuantitativeScaleAutomationPeer : FrameworkElementAutomationPeer
    {
        /// <summary>
        /// Constructs an instance of an automation class for the XamGauge's QuantitativeScale
        /// </summary>
        /// <param name="scale">The QuantitativeScale instance to automate.</param>
        public QuantitativeScaleAutomationPeer(QuantitativeScale scale)
            : base(scale)
        {
            // The scale is stored only for naming; this peer exposes no value pattern.
            Scale = scale;
        }

        /// <summary>
        /// Gets the QuantitativeScale instance being automated.
        /// </summary>
        QuantitativeScale Scale
        {
            // This property is private, so only this peer can reach the scale through it.
            get;
            set;
        }

        /// <summary>
        /// Gets the AutomationControlType represented by this QuantitativeScaleAutomation instance.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the class name of the QuantitativeScale instance.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return this.Scale.GetType().Name;
        }

        /// <summary>
        /// Gets the name of the QuantitativeScale instance.
        /// </summary>
        protected override string GetNameCore()
        {
            // When the scale has no Name, the type name is used instead, so the automation name is
            // never empty.
            if (string.IsNullOrEmpty(this.Scale.Name))
                return this.Scale.GetType().Name;
            return this.Scale.Name;
        }

        /// <summary>
        /// Gets the automation pattern for the QuantitativeScale element.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // No extra patterns are offered, so requests for RangeValue or Value are answered by
            // the base class alone.
            return base.GetPattern(patternInterface);
        }
    }

}
