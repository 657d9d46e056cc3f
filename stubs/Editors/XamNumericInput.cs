// Stands in for the outside numeric input editor (not here): a text box whose number the
// framework's numeric formatting shows, with spin buttons in its template.
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// An editor for a number: typing takes digits and number signs, the number is read when the
    /// editor loses the focus and shown in the <see cref="Mask"/> format; spin buttons step it.
    /// </summary>
    public class XamNumericInput : TextBox
    {
        static XamNumericInput()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamNumericInput), new FrameworkPropertyMetadata(typeof(XamNumericInput)));
        }

        #region Mask

        /// <summary>
        /// Identifies the <see cref="Mask"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask",
            typeof(string), typeof(XamNumericInput), new PropertyMetadata(null, OnMaskChanged));

        /// <summary>
        /// The numeric format the value is shown in ("0.00", "#,##0", "N2", "C"); null shows it plainly.
        /// </summary>
        public string Mask
        {
            get { return (string)this.GetValue(MaskProperty); }
            set { this.SetValue(MaskProperty, value); }
        }

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamNumericInput)d).OnMaskChanged(e);
        }

        /// <summary>
        /// Shows the value in the new format.
        /// </summary>
        protected virtual void OnMaskChanged(DependencyPropertyChangedEventArgs e)
        {
            this.ShowValue();
        }

        #endregion

        #region Value

        /// <summary>
        /// Identifies the <see cref="Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(double?), typeof(XamNumericInput), new PropertyMetadata(null, OnValueChanged));

        /// <summary>
        /// The number entered; null while the editor is empty.
        /// </summary>
        public double? Value
        {
            get { return (double?)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamNumericInput)d).OnValueChanged(e);
        }

        /// <summary>
        /// Shows the new value.
        /// </summary>
        protected virtual void OnValueChanged(DependencyPropertyChangedEventArgs e)
        {
            this.ShowValue();
        }

        #endregion

        #region SpinButtonDisplayMode

        /// <summary>
        /// Identifies the <see cref="SpinButtonDisplayMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SpinButtonDisplayModeProperty = DependencyProperty.Register("SpinButtonDisplayMode",
            typeof(ButtonDisplayMode), typeof(XamNumericInput), new PropertyMetadata(ButtonDisplayMode.Never));

        /// <summary>
        /// When the spin buttons show; the default style's triggers read it.
        /// </summary>
        public ButtonDisplayMode SpinButtonDisplayMode
        {
            get { return (ButtonDisplayMode)this.GetValue(SpinButtonDisplayModeProperty); }
            set { this.SetValue(SpinButtonDisplayModeProperty, value); }
        }

        #endregion

        #region SpinIncrement

        /// <summary>
        /// Identifies the <see cref="SpinIncrement"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SpinIncrementProperty = DependencyProperty.Register("SpinIncrement",
            typeof(double), typeof(XamNumericInput), new PropertyMetadata(1.0));

        /// <summary>
        /// How much a spin button adds or takes away.
        /// </summary>
        public double SpinIncrement
        {
            get { return (double)this.GetValue(SpinIncrementProperty); }
            set { this.SetValue(SpinIncrementProperty, value); }
        }

        #endregion

        #region Editing

        /// <summary>
        /// Wires the template's spin buttons (PART_SpinUp, PART_SpinDown).
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ((ButtonBase)this.GetTemplateChild("PART_SpinUp")).Click += (s, e) => this.Spin(1);
            ((ButtonBase)this.GetTemplateChild("PART_SpinDown")).Click += (s, e) => this.Spin(-1);
        }

        /// <summary>
        /// Drops typed letters and spaces: a number takes digits, signs and separators only.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            e.Handled = !e.Text.All(c => char.IsDigit(c) || char.IsPunctuation(c) || char.IsSymbol(c));
        }

        /// <summary>
        /// Reads the number typed.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            this.Commit();
        }

        private void Spin(int direction)
        {
            this.Commit();
            this.SetCurrentValue(ValueProperty, (this.Value ?? 0) + direction * this.SpinIncrement);
        }

        /// <summary>
        /// Takes the text as the value: empty is null, a number is the number; text that is no number
        /// gives way to the value shown before.
        /// </summary>
        private void Commit()
        {
            double number;
            if (this.Text.Length == 0)
                this.SetCurrentValue(ValueProperty, null);
            else if (double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                this.SetCurrentValue(ValueProperty, number);
            this.ShowValue();
        }

        private void ShowValue()
        {
            this.Text = this.Value.HasValue ? this.Value.Value.ToString(this.Mask, CultureInfo.CurrentCulture) : string.Empty;
        }

        #endregion
    }
}
