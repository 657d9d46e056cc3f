// Stands in for the ribbon library (outside code that is not here): properties shared by ribbon tools.
using System.Windows;
using System.Windows.Input;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// Properties every ribbon tool can carry.
    /// </summary>
    public static class RibbonToolHelper
    {
        /// <summary>
        /// Identifies the Id property: the unique id of a tool, by which the quick access toolbar finds it.
        /// </summary>
        public static readonly DependencyProperty IdProperty = DependencyProperty.RegisterAttached(
            "Id", typeof(string), typeof(RibbonToolHelper));

        /// <summary>
        /// Identifies the attached KeyTip property: the key that, pressed with Alt, invokes the
        /// element (clicks a tool, selects a tab).
        /// </summary>
        public static readonly DependencyProperty KeyTipProperty = DependencyProperty.RegisterAttached(
            "KeyTip", typeof(string), typeof(RibbonToolHelper), new FrameworkPropertyMetadata(null, OnKeyTipChanged));

        /// <summary>
        /// Gets the key tip of <paramref name="element"/>.
        /// </summary>
        public static string GetKeyTip(DependencyObject element)
        {
            return (string)element.GetValue(KeyTipProperty);
        }

        /// <summary>
        /// Sets the key tip of <paramref name="element"/>.
        /// </summary>
        public static void SetKeyTip(DependencyObject element, string value)
        {
            element.SetValue(KeyTipProperty, value);
        }

        private static void OnKeyTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // An access key: Alt and the key call the element's OnAccessKey.
            IInputElement element = (IInputElement)d;
            if (e.OldValue != null)
                AccessKeyManager.Unregister((string)e.OldValue, element);
            if (e.NewValue != null)
                AccessKeyManager.Register((string)e.NewValue, element);
        }
    }
}
