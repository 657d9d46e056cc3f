// Stands in for the outside masked input editor (not here): a text box that takes input only where
// its mask allows it; the framework's MaskedTextProvider does the masking.
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// A text box whose text follows <see cref="Mask"/>: typed characters fill the mask's edit positions
    /// in turn, the literals stay in place. <see cref="Value"/> holds the last valid value.
    /// </summary>
    public class XamMaskedInput : TextBox
    {
        private MaskedTextProvider _provider;
        private bool _updatingValue;

        #region Mask

        /// <summary>
        /// Identifies the <see cref="Mask"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask",
            typeof(string), typeof(XamMaskedInput), new PropertyMetadata(null, OnMaskChanged));

        /// <summary>
        /// The mask: 0 a digit, 9 an optional digit, L a letter, ? an optional letter, A a letter or
        /// digit, &amp; any character, \ makes the next character a literal, any other character is a
        /// literal (/ : . , as the culture writes them). Until one is set the editor is a plain text box.
        /// </summary>
        public string Mask
        {
            get { return (string)this.GetValue(MaskProperty); }
            set { this.SetValue(MaskProperty, value); }
        }

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamMaskedInput)d).OnMaskChanged(e);
        }

        /// <summary>
        /// Starts over with the new mask and shows the value in it.
        /// </summary>
        protected virtual void OnMaskChanged(DependencyPropertyChangedEventArgs e)
        {
            this._provider = new MaskedTextProvider(this.ToProviderMask((string)e.NewValue), CultureInfo.CurrentCulture);
            this.ShowValue();
        }

        #endregion

        #region DataMode

        /// <summary>
        /// Identifies the <see cref="DataMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DataModeProperty = DependencyProperty.Register("DataMode",
            typeof(MaskDataMode), typeof(XamMaskedInput), new PropertyMetadata(MaskDataMode.Raw, OnDataModeChanged));

        /// <summary>
        /// Whether <see cref="Value"/> includes the mask's literals and the prompt characters of empty positions.
        /// </summary>
        public MaskDataMode DataMode
        {
            get { return (MaskDataMode)this.GetValue(DataModeProperty); }
            set { this.SetValue(DataModeProperty, value); }
        }

        private static void OnDataModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamMaskedInput)d).OnDataModeChanged(e);
        }

        /// <summary>
        /// Reads the value again in the new mode.
        /// </summary>
        protected virtual void OnDataModeChanged(DependencyPropertyChangedEventArgs e)
        {
            this.UpdateValue();
        }

        #endregion

        #region Value

        /// <summary>
        /// Identifies the <see cref="Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(object), typeof(XamMaskedInput), new PropertyMetadata(null, OnValueChanged));

        /// <summary>
        /// The last valid value entered (text in the form <see cref="DataMode"/> gives); setting it shows it.
        /// </summary>
        public object Value
        {
            get { return this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamMaskedInput)d).OnValueChanged(e);
        }

        /// <summary>
        /// Shows a value set from outside; a value read from the typing is already shown.
        /// </summary>
        protected virtual void OnValueChanged(DependencyPropertyChangedEventArgs e)
        {
            if (!this._updatingValue)
                this.ShowValue();
        }

        #endregion

        #region InvalidValueBehavior

        /// <summary>
        /// Identifies the <see cref="InvalidValueBehavior"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InvalidValueBehaviorProperty = DependencyProperty.Register("InvalidValueBehavior",
            typeof(InvalidValueBehavior), typeof(XamMaskedInput), new PropertyMetadata(InvalidValueBehavior.RetainValue));

        /// <summary>
        /// What happens when the editor loses the focus holding text that is no valid value.
        /// </summary>
        public InvalidValueBehavior InvalidValueBehavior
        {
            get { return (InvalidValueBehavior)this.GetValue(InvalidValueBehaviorProperty); }
            set { this.SetValue(InvalidValueBehaviorProperty, value); }
        }

        #endregion

        #region Typing

        /// <summary>
        /// Puts each typed character in the next edit position that accepts it; others are dropped.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            if (this._provider == null)
                return;

            e.Handled = true;
            int position = this.RemoveSelection();
            foreach (char c in e.Text)
            {
                int placed;
                MaskedTextResultHint hint;
                if (this._provider.Replace(c, position, out placed, out hint))
                    position = placed + 1;
            }
            this.ShowText(position);
        }

        /// <summary>
        /// Backspace and Delete remove an entered character; the ones after it move up.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (this._provider == null || (e.Key != Key.Back && e.Key != Key.Delete))
                return;

            e.Handled = true;
            int position = this.CaretIndex;
            if (this.SelectionLength > 0)
                position = this.RemoveSelection();
            else if (e.Key == Key.Delete && position < this._provider.Length)
                this._provider.RemoveAt(position);
            else if (e.Key == Key.Back && position > 0)
                this._provider.RemoveAt(--position);
            this.ShowText(position);
        }

        /// <summary>
        /// With <see cref="InvalidValueBehavior.RevertValue"/>, text that is no valid value gives way to the value.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            object value;
            if (this._provider != null && this.InvalidValueBehavior == InvalidValueBehavior.RevertValue && !this.TryGetValue(this._provider, out value))
                this.ShowValue();
        }

        private int RemoveSelection()
        {
            if (this.SelectionLength > 0)
                this._provider.RemoveAt(this.SelectionStart, this.SelectionStart + this.SelectionLength - 1);
            return this.SelectionStart;
        }

        private void ShowText(int caret)
        {
            this.Text = this._provider.ToDisplayString();
            this.CaretIndex = caret;
            this.UpdateValue();
        }

        private void UpdateValue()
        {
            object value;
            if (this._provider == null || !this.TryGetValue(this._provider, out value))
                return;

            this._updatingValue = true;
            this.SetCurrentValue(ValueProperty, value);
            this._updatingValue = false;
        }

        private void ShowValue()
        {
            if (this._provider == null)
                return;

            if (this.Value == null)
                this._provider.Clear();
            else
                this._provider.Set(this.FormatValue(this.Value));
            this.Text = this._provider.ToDisplayString();
        }

        #endregion

        #region Value conversion

        /// <summary>
        /// The mask <see cref="MaskedTextProvider"/> is to follow for <paramref name="mask"/>.
        /// </summary>
        protected virtual string ToProviderMask(string mask)
        {
            return mask;
        }

        /// <summary>
        /// Reads the value <paramref name="provider"/>'s text stands for; false while it stands for none
        /// (here: while a required position is empty).
        /// </summary>
        protected virtual bool TryGetValue(MaskedTextProvider provider, out object value)
        {
            MaskDataMode mode = this.DataMode;
            value = provider.ToString(mode == MaskDataMode.IncludePromptChars || mode == MaskDataMode.IncludeBoth,
                mode == MaskDataMode.IncludeLiterals || mode == MaskDataMode.IncludeBoth);
            return provider.MaskCompleted;
        }

        /// <summary>
        /// The text that shows <paramref name="value"/> in the mask.
        /// </summary>
        protected virtual string FormatValue(object value)
        {
            return value.ToString();
        }

        #endregion
    }
}
