// Stands in for the ribbon library (outside code that is not here): a group of tools on a tab.
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A captioned group of tools on a <see cref="RibbonTabItem"/>. A tool whose
    /// <see cref="MaximumSizeProperty"/> allows <see cref="RibbonToolSizingMode.ImageAndTextLarge"/>
    /// takes the group's full height; others are stacked, about three to a column.
    /// </summary>
    public class RibbonGroup : HeaderedItemsControl
    {
        /// <summary>
        /// The height of the group's tool area, which a large tool fills.
        /// </summary>
        private const double ToolAreaHeight = 66;

        #region Dependency Properties

        /// <summary>
        /// Identifies the attached MaximumSize property: the largest size a tool may take in a group.
        /// </summary>
        public static readonly DependencyProperty MaximumSizeProperty = DependencyProperty.RegisterAttached(
            "MaximumSize", typeof(RibbonToolSizingMode), typeof(RibbonGroup),
            new FrameworkPropertyMetadata(RibbonToolSizingMode.ImageAndTextLarge));

        #endregion //Dependency Properties

        #region Constructor

        static RibbonGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGroup), new FrameworkPropertyMetadata(typeof(RibbonGroup)));

            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(WrapPanel));
            panel.SetValue(WrapPanel.OrientationProperty, Orientation.Vertical);
            panel.SetValue(HeightProperty, ToolAreaHeight);
            ItemsPanelProperty.OverrideMetadata(typeof(RibbonGroup), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Gets/sets the caption shown below the tools.
        /// </summary>
        public string Caption
        {
            get { return this.Header as string; }
            set { this.Header = value; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Gets the largest size <paramref name="tool"/> may take in a group.
        /// </summary>
        public static RibbonToolSizingMode GetMaximumSize(DependencyObject tool)
        {
            return (RibbonToolSizingMode)tool.GetValue(MaximumSizeProperty);
        }

        /// <summary>
        /// Sets the largest size <paramref name="tool"/> may take in a group.
        /// </summary>
        public static void SetMaximumSize(DependencyObject tool, RibbonToolSizingMode value)
        {
            tool.SetValue(MaximumSizeProperty, value);
        }

        /// <summary>
        /// Gives a tool that may be large the full height of the group, a column to itself.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            // A current value, not a local one; RibbonToolProxy.Clone skips current values, so a
            // copy of the tool made elsewhere does not take the group's height with it.
            if (GetMaximumSize(element) == RibbonToolSizingMode.ImageAndTextLarge)
                element.SetCurrentValue(HeightProperty, ToolAreaHeight);
        }

        #endregion //Methods
    }
}
