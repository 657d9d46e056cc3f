// Stands in for the ribbon library (outside code that is not here): the proxies of ribbon tools.
using System.Windows;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// Works with a tool on the ribbon's behalf; returned by <see cref="IRibbonTool.ToolProxy"/>.
    /// </summary>
    public abstract class RibbonToolProxy
    {
        /// <summary>
        /// Creates a copy of <paramref name="sourceTool"/> for another place in the ribbon, such as
        /// the quick access toolbar.
        /// </summary>
        public abstract FrameworkElement Clone(FrameworkElement sourceTool);
    }

    /// <summary>
    /// The proxy of tools of type <typeparamref name="T"/>.
    /// </summary>
    public class RibbonToolProxy<T> : RibbonToolProxy where T : FrameworkElement, IRibbonTool, new()
    {
        /// <summary>
        /// Creates a new <typeparamref name="T"/> carrying every value set locally on <paramref name="sourceTool"/>.
        /// </summary>
        public override FrameworkElement Clone(FrameworkElement sourceTool)
        {
            T clone = new T();
            LocalValueEnumerator values = sourceTool.GetLocalValueEnumerator();
            while (values.MoveNext())
            {
                // A current value (SetCurrentValue) also shows among the local ones; it is not copied.
                if (!values.Current.Property.ReadOnly && !DependencyPropertyHelper.GetValueSource(sourceTool, values.Current.Property).IsCurrent)
                    clone.SetValue(values.Current.Property, values.Current.Value);
            }
            return clone;
        }
    }
}
