// Stands in for the ribbon library (outside code that is not here): a button tool.
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A button on the ribbon that shows its caption; it can be copied to the quick access
    /// toolbar by its <see cref="Id"/>.
    /// </summary>
    public class ButtonTool : Button, IRibbonTool
    {
        /// <summary>
        /// Identifies the <see cref="Id"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IdProperty = RibbonToolHelper.IdProperty.AddOwner(typeof(ButtonTool));

        /// <summary>
        /// Gets/sets the text the tool shows.
        /// </summary>
        public string Caption
        {
            get { return this.Content as string; }
            set { this.Content = value; }
        }

        /// <summary>
        /// Gets/sets the unique id of the tool.
        /// </summary>
        public string Id
        {
            get { return (string)this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets a proxy that copies the tool as a <see cref="ButtonTool"/>.
        /// </summary>
        public RibbonToolProxy ToolProxy
        {
            get { return new RibbonToolProxy<ButtonTool>(); }
        }
    }
}
