using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Settings for the nodes of one kind in a <see cref="XamOrgChart"/>: which child collection or
    /// data type they come from, how they show, and the layouts of their own children. Layouts sit in
    /// the chart's visual tree so that bindings on them resolve.
    /// </summary>
    public class OrgChartNodeLayout : FrameworkElement
    {
        #region Members

        // Read-only without a setter, so that markup adds to it.
        private readonly OrgChartNodeLayoutCollection _nodeLayouts = new OrgChartNodeLayoutCollection();

        #endregion Members

        #region Properties

        #region Key

        /// <summary>
        /// Identifies the <see cref="Key"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty KeyProperty = DependencyProperty.Register("Key", typeof(string), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the name of the child collection property of the parent's data whose items this
        /// layout shows.
        /// </summary>
        public string Key
        {
            get { return (string)this.GetValue(KeyProperty); }
            set { this.SetValue(KeyProperty, value); }
        }

        #endregion Key

        #region TargetTypeName

        /// <summary>
        /// Identifies the <see cref="TargetTypeName"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TargetTypeNameProperty = DependencyProperty.Register("TargetTypeName", typeof(string), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the short name of the data type this layout shows, used by the chart's global
        /// node layouts.
        /// </summary>
        public string TargetTypeName
        {
            get { return (string)this.GetValue(TargetTypeNameProperty); }
            set { this.SetValue(TargetTypeNameProperty, value); }
        }

        #endregion TargetTypeName

        #region ExcludeProperties

        /// <summary>
        /// Identifies the <see cref="ExcludeProperties"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ExcludePropertiesProperty = DependencyProperty.Register("ExcludeProperties", typeof(string), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the names, separated by commas or spaces, of the collection properties that
        /// give no child nodes, used with global node layouts.
        /// </summary>
        public string ExcludeProperties
        {
            get { return (string)this.GetValue(ExcludePropertiesProperty); }
            set { this.SetValue(ExcludePropertiesProperty, value); }
        }

        #endregion ExcludeProperties

        #region DisplayMemberPath

        /// <summary>
        /// Identifies the <see cref="DisplayMemberPath"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the path of the data property shown as the content of a node without an item
        /// template.
        /// </summary>
        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }

        #endregion DisplayMemberPath

        #region ItemTemplate

        /// <summary>
        /// Identifies the <see cref="ItemTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the template of the content of the nodes.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        #endregion ItemTemplate

        #region NodeStyle

        /// <summary>
        /// Identifies the <see cref="NodeStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty NodeStyleProperty = DependencyProperty.Register("NodeStyle", typeof(Style), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the style of the nodes' controls; a node's own style comes first, the chart's
        /// comes after.
        /// </summary>
        public Style NodeStyle
        {
            get { return (Style)this.GetValue(NodeStyleProperty); }
            set { this.SetValue(NodeStyleProperty, value); }
        }

        #endregion NodeStyle

        #region AllowToolTips

        /// <summary>
        /// Identifies the <see cref="AllowToolTips"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AllowToolTipsProperty = DependencyProperty.Register("AllowToolTips", typeof(bool), typeof(OrgChartNodeLayout), new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets whether the nodes show tooltips, when the chart allows them too.
        /// </summary>
        public bool AllowToolTips
        {
            get { return (bool)this.GetValue(AllowToolTipsProperty); }
            set { this.SetValue(AllowToolTipsProperty, value); }
        }

        #endregion AllowToolTips

        #region ToolTipPath

        /// <summary>
        /// Identifies the <see cref="ToolTipPath"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolTipPathProperty = DependencyProperty.Register("ToolTipPath", typeof(string), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the path of the data property shown in a node's tooltip.
        /// </summary>
        public string ToolTipPath
        {
            get { return (string)this.GetValue(ToolTipPathProperty); }
            set { this.SetValue(ToolTipPathProperty, value); }
        }

        #endregion ToolTipPath

        #region ToolTipContentTemplate

        /// <summary>
        /// Identifies the <see cref="ToolTipContentTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolTipContentTemplateProperty = DependencyProperty.Register("ToolTipContentTemplate", typeof(DataTemplate), typeof(OrgChartNodeLayout), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the template of a node's tooltip, applied to the node's data; it wins over the
        /// tooltip path.
        /// </summary>
        public DataTemplate ToolTipContentTemplate
        {
            get { return (DataTemplate)this.GetValue(ToolTipContentTemplateProperty); }
            set { this.SetValue(ToolTipContentTemplateProperty, value); }
        }

        #endregion ToolTipContentTemplate

        #region HorizontalNodeBuffer

        /// <summary>
        /// Identifies the <see cref="HorizontalNodeBuffer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalNodeBufferProperty = DependencyProperty.Register("HorizontalNodeBuffer", typeof(double), typeof(OrgChartNodeLayout), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets or sets the horizontal space kept around the nodes; NaN uses the chart's value.
        /// </summary>
        public double HorizontalNodeBuffer
        {
            get { return (double)this.GetValue(HorizontalNodeBufferProperty); }
            set { this.SetValue(HorizontalNodeBufferProperty, value); }
        }

        #endregion HorizontalNodeBuffer

        #region VerticalNodeBuffer

        /// <summary>
        /// Identifies the <see cref="VerticalNodeBuffer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalNodeBufferProperty = DependencyProperty.Register("VerticalNodeBuffer", typeof(double), typeof(OrgChartNodeLayout), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets or sets the vertical space kept around the nodes; NaN uses the chart's value.
        /// </summary>
        public double VerticalNodeBuffer
        {
            get { return (double)this.GetValue(VerticalNodeBufferProperty); }
            set { this.SetValue(VerticalNodeBufferProperty, value); }
        }

        #endregion VerticalNodeBuffer

        #region NodeLayouts

        /// <summary>
        /// Gets the layouts of the children of this layout's nodes, keyed by the child collection
        /// property of the nodes' data.
        /// </summary>
        public OrgChartNodeLayoutCollection NodeLayouts
        {
            get { return this._nodeLayouts; }
        }

        #endregion NodeLayouts

        #region OrgChart

        /// <summary>
        /// Gets the chart that last assigned this layout to a node.
        /// </summary>
        public XamOrgChart OrgChart { get; internal set; }

        #endregion OrgChart

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns this layout followed by every layout nested in it, at any depth.
        /// </summary>
        public IEnumerable<OrgChartNodeLayout> GetAllLayouts()
        {
            yield return this;
            foreach (OrgChartNodeLayout layout in this.NodeLayouts)
            {
                foreach (OrgChartNodeLayout nested in layout.GetAllLayouts())
                {
                    yield return nested;
                }
            }
        }

        #endregion Methods
    }
}
