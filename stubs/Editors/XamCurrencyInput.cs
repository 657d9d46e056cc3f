// Stands in for the outside currency input editor (not here): the numeric editor, showing its
// value as an amount of money unless a mask says otherwise.
using System.Windows;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// An editor for an amount of money; its <see cref="XamNumericInput.Mask"/> defaults to the
    /// culture's currency format ("C").
    /// </summary>
    public class XamCurrencyInput : XamNumericInput
    {
        static XamCurrencyInput()
        {
            MaskProperty.OverrideMetadata(typeof(XamCurrencyInput), new PropertyMetadata("C"));
        }
    }
}
