using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Infragistics.Controls.Primitives;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Shows hierarchical data as an organization chart: each data item is a node, drawn by an
    /// <see cref="OrgChartNodeControl"/> and joined to its parent by a connector line. Nodes can be
    /// expanded, collapsed, selected and reached with the arrow keys; an overview pane shows the whole
    /// chart and pans it.
    /// </summary>
    [TemplatePart(Name = NodesPanelHostName, Type = typeof(Border))]
    [TemplatePart(Name = OverviewPlusDetailPaneName, Type = typeof(OverviewPlusDetailPane))]
    public class XamOrgChart : Control
    {
        #region Members

        private const string NodesPanelHostName = "NodesPanelHost";
        private const string OverviewPlusDetailPaneName = "OverviewPlusDetailPane";
        private Border _nodesPanelHost;
        private DispatcherOperation _arrangeOperation;
        private bool _isMeasurePending;
        private bool _isForceMeasurePending;
        private bool _isSaveOriginPending;
        private bool _isArranging;

        // Read-only without a setter, so that markup adds to them.
        private readonly OrgChartNodeLayoutCollection _nodeLayouts = new OrgChartNodeLayoutCollection();
        private readonly OrgChartNodeLayoutCollection _globalNodeLayouts = new OrgChartNodeLayoutCollection();

        #endregion Members

        #region Constructors

        static XamOrgChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamOrgChart), new FrameworkPropertyMetadata(typeof(XamOrgChart)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XamOrgChart"/> class.
        /// </summary>
        public XamOrgChart()
        {
            this.RootBounds = Rect.Empty;
            this.RootNode = new OrgChartNode() { Level = 0, OrgChart = this };
            this.NodeLayoutManager = new OrgChartNodeLayoutManager(this);
            this.SelectedNodes = new SelectedOrgChartNodesCollection(this);
            this.NodeLayouts.CollectionChanged += this.OnNodeLayoutsCollectionChanged;
            this.GlobalNodeLayouts.CollectionChanged += this.OnNodeLayoutsCollectionChanged;
            this.RootNodeLayout = new OrgChartNodeLayout();
            this.Layout = new OrthogonalLayout(this);

            this.NodesPanel = new OrgChartNodesPanel();
            this.NodesPanel.OrgChart = this;
            this.NodesPanel.SizeChanged += this.OnNodesPanelSizeChanged;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Occurs when a node is given its node layout; a handler may replace <see cref="NodeLayoutAssignedEventArgs.NodeLayout"/>.
        /// </summary>
        public event EventHandler<NodeLayoutAssignedEventArgs> NodeLayoutAssigned;

        /// <summary>
        /// Occurs when the panel creates a control for a node that comes into view.
        /// </summary>
        public event EventHandler<OrgChartNodeEventArgs> NodeControlAttached;

        /// <summary>
        /// Occurs when the panel takes a node's control away, before the two are unlinked.
        /// </summary>
        public event EventHandler<OrgChartNodeEventArgs> NodeControlDetached;

        /// <summary>
        /// Occurs when a node is clicked.
        /// </summary>
        public event EventHandler<OrgChartNodeClickEventArgs> NodeClick;

        /// <summary>
        /// Occurs when a node is double-clicked.
        /// </summary>
        public event EventHandler<OrgChartNodeClickEventArgs> NodeDoubleClick;

        /// <summary>
        /// Occurs when a mouse button is pressed over a node.
        /// </summary>
        public event EventHandler<OrgChartNodeMouseEventArgs> NodeMouseDown;

        /// <summary>
        /// Occurs when the mouse moves over a node.
        /// </summary>
        public event EventHandler<OrgChartNodeMouseEventArgs> NodeMouseMove;

        /// <summary>
        /// Occurs when the mouse wheel turns over a node.
        /// </summary>
        public event EventHandler<OrgChartNodeMouseWheelEventArgs> NodeMouseWheel;

        /// <summary>
        /// Occurs before a click, key, code or automation changes the selection; handlers may change
        /// <see cref="OrgChartNodeSelectionEventArgs.CurrentSelectedNodes"/>, which then becomes the selection.
        /// </summary>
        public event EventHandler<OrgChartNodeSelectionEventArgs> NodeSelecting;

        /// <summary>
        /// Occurs after the selected nodes changed.
        /// </summary>
        public event EventHandler<OrgChartNodeSelectionEventArgs> NodeSelected;

        #endregion Events

        #region Properties

        #region Public

        #region ItemsSource

        /// <summary>
        /// Identifies the <see cref="ItemsSource"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(XamOrgChart), new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// Gets or sets the top-level data items; each item's child collections, as the node layouts
        /// name them, give the nodes below it.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
        }

        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (this.IsInitialized)
            {
                this.LoadItemsSource();
            }
        }

        #endregion ItemsSource

        #region RootNodeLayout

        /// <summary>
        /// Identifies the <see cref="RootNodeLayout"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RootNodeLayoutProperty = DependencyProperty.Register("RootNodeLayout", typeof(OrgChartNodeLayout), typeof(XamOrgChart), new PropertyMetadata(null, OnRootNodeLayoutChanged));

        /// <summary>
        /// Gets or sets the layout of the top-level nodes when the node layouts are keyed by child
        /// collection, or when no global layout matches their type.
        /// </summary>
        public OrgChartNodeLayout RootNodeLayout
        {
            get { return (OrgChartNodeLayout)this.GetValue(RootNodeLayoutProperty); }
            set { this.SetValue(RootNodeLayoutProperty, value); }
        }

        private static void OnRootNodeLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnRootNodeLayoutChanged((OrgChartNodeLayout)e.OldValue, (OrgChartNodeLayout)e.NewValue);
        }

        private void OnRootNodeLayoutChanged(OrgChartNodeLayout oldValue, OrgChartNodeLayout newValue)
        {
            if (this.IsInitialized)
            {
                this.LoadItemsSource();
            }
        }

        #endregion RootNodeLayout

        #region NodeFlowDirection

        /// <summary>
        /// Identifies the <see cref="NodeFlowDirection"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty NodeFlowDirectionProperty = DependencyProperty.Register("NodeFlowDirection", typeof(NodeFlowDirection), typeof(XamOrgChart), new PropertyMetadata(NodeFlowDirection.Below, OnNodeFlowDirectionChanged));

        /// <summary>
        /// Gets or sets the side of a parent node on which its children are placed.
        /// </summary>
        public NodeFlowDirection NodeFlowDirection
        {
            get { return (NodeFlowDirection)this.GetValue(NodeFlowDirectionProperty); }
            set { this.SetValue(NodeFlowDirectionProperty, value); }
        }

        private static void OnNodeFlowDirectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnNodeFlowDirectionChanged((NodeFlowDirection)e.OldValue, (NodeFlowDirection)e.NewValue);
        }

        private void OnNodeFlowDirectionChanged(NodeFlowDirection oldValue, NodeFlowDirection newValue)
        {
            this.RearrangeElements(true, true);
        }

        #endregion NodeFlowDirection

        #region UseStaggerLayout

        /// <summary>
        /// Identifies the <see cref="UseStaggerLayout"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UseStaggerLayoutProperty = DependencyProperty.Register("UseStaggerLayout", typeof(bool), typeof(XamOrgChart), new PropertyMetadata(false, OnUseStaggerLayoutChanged));

        /// <summary>
        /// Gets or sets whether children are staggered in several rows (or columns) under their parent
        /// instead of lined up in one.
        /// </summary>
        public bool UseStaggerLayout
        {
            get { return (bool)this.GetValue(UseStaggerLayoutProperty); }
            set { this.SetValue(UseStaggerLayoutProperty, value); }
        }

        private static void OnUseStaggerLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnUseStaggerLayoutChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        private void OnUseStaggerLayoutChanged(bool oldValue, bool newValue)
        {
            this.Layout = newValue ? (Layout)new StaggerLayout(this) : new OrthogonalLayout(this);
            this.RearrangeElements(true, true);
        }

        #endregion UseStaggerLayout

        #region LevelsToExpand

        /// <summary>
        /// Identifies the <see cref="LevelsToExpand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LevelsToExpandProperty = DependencyProperty.Register("LevelsToExpand", typeof(int), typeof(XamOrgChart), new PropertyMetadata(0));

        /// <summary>
        /// Gets or sets how many levels below a node are shown when it is expanded; 0 or less shows
        /// all.
        /// </summary>
        public int LevelsToExpand
        {
            get { return (int)this.GetValue(LevelsToExpandProperty); }
            set { this.SetValue(LevelsToExpandProperty, value); }
        }

        #endregion LevelsToExpand

        #region MaxDepth

        /// <summary>
        /// Identifies the <see cref="MaxDepth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDepthProperty = DependencyProperty.Register("MaxDepth", typeof(int), typeof(XamOrgChart), new PropertyMetadata(-1, OnMaxDepthChanged));

        /// <summary>
        /// Gets or sets the deepest level shown; nodes at that level show no children. -1 sets no
        /// limit.
        /// </summary>
        public int MaxDepth
        {
            get { return (int)this.GetValue(MaxDepthProperty); }
            set { this.SetValue(MaxDepthProperty, value); }
        }

        private static void OnMaxDepthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnMaxDepthChanged((int)e.OldValue, (int)e.NewValue);
        }

        private void OnMaxDepthChanged(int oldValue, int newValue)
        {
            InvalidateNodesWithChildren(this.RootNode);
            this.RearrangeElements(true, false);
        }

        #endregion MaxDepth

        #region InitialTreeDepth

        /// <summary>
        /// Identifies the <see cref="InitialTreeDepth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InitialTreeDepthProperty = DependencyProperty.Register("InitialTreeDepth", typeof(int), typeof(XamOrgChart), new PropertyMetadata(-1));

        /// <summary>
        /// Gets or sets the level from which nodes start collapsed when they are created; -1 starts
        /// them all expanded.
        /// </summary>
        public int InitialTreeDepth
        {
            get { return (int)this.GetValue(InitialTreeDepthProperty); }
            set { this.SetValue(InitialTreeDepthProperty, value); }
        }

        #endregion InitialTreeDepth

        #region SelectionType

        /// <summary>
        /// Identifies the <see cref="SelectionType"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectionTypeProperty = DependencyProperty.Register("SelectionType", typeof(OrgChartSelectionType), typeof(XamOrgChart), new PropertyMetadata(OrgChartSelectionType.Single, OnSelectionTypeChanged));

        /// <summary>
        /// Gets or sets how many nodes can be selected and how clicks change the selection.
        /// </summary>
        public OrgChartSelectionType SelectionType
        {
            get { return (OrgChartSelectionType)this.GetValue(SelectionTypeProperty); }
            set { this.SetValue(SelectionTypeProperty, value); }
        }

        private static void OnSelectionTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnSelectionTypeChanged((OrgChartSelectionType)e.OldValue, (OrgChartSelectionType)e.NewValue);
        }

        private void OnSelectionTypeChanged(OrgChartSelectionType oldValue, OrgChartSelectionType newValue)
        {
            if (newValue == OrgChartSelectionType.None)
            {
                this.SelectedNodes.Clear();
            }
        }

        #endregion SelectionType

        #region NodeStyle

        /// <summary>
        /// Identifies the <see cref="NodeStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty NodeStyleProperty = DependencyProperty.Register("NodeStyle", typeof(Style), typeof(XamOrgChart), new PropertyMetadata(null, OnNodeStyleChanged));

        /// <summary>
        /// Gets or sets the style of the node controls whose node and node layout set none.
        /// </summary>
        public Style NodeStyle
        {
            get { return (Style)this.GetValue(NodeStyleProperty); }
            set { this.SetValue(NodeStyleProperty, value); }
        }

        private static void OnNodeStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnNodeStyleChanged((Style)e.OldValue, (Style)e.NewValue);
        }

        private void OnNodeStyleChanged(Style oldValue, Style newValue)
        {
            this.NodesPanel.Derender(this.RootNode);
            this.RearrangeElements(true, true);
        }

        #endregion NodeStyle

        #region AllowToolTips

        /// <summary>
        /// Identifies the <see cref="AllowToolTips"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AllowToolTipsProperty = DependencyProperty.Register("AllowToolTips", typeof(bool), typeof(XamOrgChart), new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets whether nodes show the tooltips their node layouts describe.
        /// </summary>
        public bool AllowToolTips
        {
            get { return (bool)this.GetValue(AllowToolTipsProperty); }
            set { this.SetValue(AllowToolTipsProperty, value); }
        }

        #endregion AllowToolTips

        #region ToolTipStyle

        /// <summary>
        /// Identifies the <see cref="ToolTipStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolTipStyleProperty = DependencyProperty.Register("ToolTipStyle", typeof(Style), typeof(XamOrgChart), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the style of the nodes' tooltips.
        /// </summary>
        public Style ToolTipStyle
        {
            get { return (Style)this.GetValue(ToolTipStyleProperty); }
            set { this.SetValue(ToolTipStyleProperty, value); }
        }

        #endregion ToolTipStyle

        #region HorizontalNodeBuffer

        /// <summary>
        /// Identifies the <see cref="HorizontalNodeBuffer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalNodeBufferProperty = DependencyProperty.Register("HorizontalNodeBuffer", typeof(double), typeof(XamOrgChart), new PropertyMetadata(30.0, OnHorizontalNodeBufferChanged));

        /// <summary>
        /// Gets or sets the horizontal space kept around each node, unless its node layout sets one.
        /// </summary>
        public double HorizontalNodeBuffer
        {
            get { return (double)this.GetValue(HorizontalNodeBufferProperty); }
            set { this.SetValue(HorizontalNodeBufferProperty, value); }
        }

        private static void OnHorizontalNodeBufferChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnHorizontalNodeBufferChanged((double)e.OldValue, (double)e.NewValue);
        }

        private void OnHorizontalNodeBufferChanged(double oldValue, double newValue)
        {
            this.RearrangeElements(true, true);
        }

        #endregion HorizontalNodeBuffer

        #region VerticalNodeBuffer

        /// <summary>
        /// Identifies the <see cref="VerticalNodeBuffer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalNodeBufferProperty = DependencyProperty.Register("VerticalNodeBuffer", typeof(double), typeof(XamOrgChart), new PropertyMetadata(40.0, OnVerticalNodeBufferChanged));

        /// <summary>
        /// Gets or sets the vertical space kept around each node, unless its node layout sets one.
        /// </summary>
        public double VerticalNodeBuffer
        {
            get { return (double)this.GetValue(VerticalNodeBufferProperty); }
            set { this.SetValue(VerticalNodeBufferProperty, value); }
        }

        private static void OnVerticalNodeBufferChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnVerticalNodeBufferChanged((double)e.OldValue, (double)e.NewValue);
        }

        private void OnVerticalNodeBufferChanged(double oldValue, double newValue)
        {
            this.RearrangeElements(true, true);
        }

        #endregion VerticalNodeBuffer

        #region Line

        /// <summary>
        /// Identifies the <see cref="Line"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineProperty = DependencyProperty.Register("Line", typeof(Brush), typeof(XamOrgChart), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the brush of the connector lines.
        /// </summary>
        public Brush Line
        {
            get { return (Brush)this.GetValue(LineProperty); }
            set { this.SetValue(LineProperty, value); }
        }

        #endregion Line

        #region LineThickness

        /// <summary>
        /// Identifies the <see cref="LineThickness"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineThicknessProperty = DependencyProperty.Register("LineThickness", typeof(double), typeof(XamOrgChart), new PropertyMetadata(1.0));

        /// <summary>
        /// Gets or sets the thickness of the connector lines.
        /// </summary>
        public double LineThickness
        {
            get { return (double)this.GetValue(LineThicknessProperty); }
            set { this.SetValue(LineThicknessProperty, value); }
        }

        #endregion LineThickness

        #region LineEffect

        /// <summary>
        /// Identifies the <see cref="LineEffect"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineEffectProperty = DependencyProperty.Register("LineEffect", typeof(Effect), typeof(XamOrgChart), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the effect applied to the connector lines.
        /// </summary>
        public Effect LineEffect
        {
            get { return (Effect)this.GetValue(LineEffectProperty); }
            set { this.SetValue(LineEffectProperty, value); }
        }

        #endregion LineEffect

        #region LineCapSize

        /// <summary>
        /// Identifies the <see cref="LineCapSize"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineCapSizeProperty = DependencyProperty.Register("LineCapSize", typeof(double), typeof(XamOrgChart), new PropertyMetadata(8.0, OnLineCapSizeChanged));

        /// <summary>
        /// Gets or sets the size of the shapes at the ends of the connector lines, at zoom level 1.
        /// </summary>
        public double LineCapSize
        {
            get { return (double)this.GetValue(LineCapSizeProperty); }
            set { this.SetValue(LineCapSizeProperty, value); }
        }

        private static void OnLineCapSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnLineCapSizeChanged((double)e.OldValue, (double)e.NewValue);
        }

        private void OnLineCapSizeChanged(double oldValue, double newValue)
        {
            this.RearrangeElements(false, false);
        }

        #endregion LineCapSize

        #region LineStartCap

        /// <summary>
        /// Identifies the <see cref="LineStartCap"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineStartCapProperty = DependencyProperty.Register("LineStartCap", typeof(LineCap), typeof(XamOrgChart), new PropertyMetadata(LineCap.None, OnLineStartCapChanged));

        /// <summary>
        /// Gets or sets the shape at the parent's end of each connector line.
        /// </summary>
        public LineCap LineStartCap
        {
            get { return (LineCap)this.GetValue(LineStartCapProperty); }
            set { this.SetValue(LineStartCapProperty, value); }
        }

        private static void OnLineStartCapChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnLineStartCapChanged((LineCap)e.OldValue, (LineCap)e.NewValue);
        }

        private void OnLineStartCapChanged(LineCap oldValue, LineCap newValue)
        {
            this.RearrangeElements(false, false);
        }

        #endregion LineStartCap

        #region LineEndCap

        /// <summary>
        /// Identifies the <see cref="LineEndCap"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineEndCapProperty = DependencyProperty.Register("LineEndCap", typeof(LineCap), typeof(XamOrgChart), new PropertyMetadata(LineCap.None, OnLineEndCapChanged));

        /// <summary>
        /// Gets or sets the shape at the child's end of each connector line.
        /// </summary>
        public LineCap LineEndCap
        {
            get { return (LineCap)this.GetValue(LineEndCapProperty); }
            set { this.SetValue(LineEndCapProperty, value); }
        }

        private static void OnLineEndCapChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnLineEndCapChanged((LineCap)e.OldValue, (LineCap)e.NewValue);
        }

        private void OnLineEndCapChanged(LineCap oldValue, LineCap newValue)
        {
            this.RearrangeElements(false, false);
        }

        #endregion LineEndCap

        #region ZoomLevel

        /// <summary>
        /// Identifies the <see cref="ZoomLevel"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register("ZoomLevel", typeof(double), typeof(XamOrgChart), new PropertyMetadata(1.0, OnZoomLevelChanged));

        /// <summary>
        /// Gets or sets the scale the chart is drawn at; the shown part of the chart is the panel's
        /// size divided by it.
        /// </summary>
        public double ZoomLevel
        {
            get { return (double)this.GetValue(ZoomLevelProperty); }
            set { this.SetValue(ZoomLevelProperty, value); }
        }

        private static void OnZoomLevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnZoomLevelChanged((double)e.OldValue, (double)e.NewValue);
        }

        private void OnZoomLevelChanged(double oldValue, double newValue)
        {
            this.RearrangeElements(false, false);
        }

        #endregion ZoomLevel

        #region WindowPosition

        /// <summary>
        /// Identifies the <see cref="WindowPosition"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty WindowPositionProperty = DependencyProperty.Register("WindowPosition", typeof(Point), typeof(XamOrgChart), new PropertyMetadata(new Point(), OnWindowPositionChanged));

        /// <summary>
        /// Gets or sets the top-left corner, in chart units at zoom level 1, of the part of the chart
        /// that is shown. Dragging the window in the overview pane changes it.
        /// </summary>
        public Point WindowPosition
        {
            get { return (Point)this.GetValue(WindowPositionProperty); }
            set { this.SetValue(WindowPositionProperty, value); }
        }

        private static void OnWindowPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOrgChart)d).OnWindowPositionChanged((Point)e.OldValue, (Point)e.NewValue);
        }

        private void OnWindowPositionChanged(Point oldValue, Point newValue)
        {
            if (!this._isArranging)
            {
                this.RearrangeElements(false, false);
            }
        }

        #endregion WindowPosition
        /// <summary>
        /// Gets the layouts of the top-level nodes' children, keyed by the name of the child collection
        /// property of the top-level data; each layout holds the layouts of the level below it.
        /// </summary>
        public OrgChartNodeLayoutCollection NodeLayouts
        {
            get { return this._nodeLayouts; }
        }

        /// <summary>
        /// Gets the layouts matched to nodes by the short name of their data's type, used at every level
        /// when <see cref="NodeLayouts"/> is empty, and where no keyed layout matches.
        /// </summary>
        public OrgChartNodeLayoutCollection GlobalNodeLayouts
        {
            get { return this._globalNodeLayouts; }
        }

        /// <summary>
        /// Gets the invisible node above the top-level nodes.
        /// </summary>
        public OrgChartNode RootNode { get; private set; }

        /// <summary>
        /// Gets the panel that draws the nodes and the connector lines.
        /// </summary>
        public OrgChartNodesPanel NodesPanel { get; private set; }

        /// <summary>
        /// Gets the selected nodes.
        /// </summary>
        public SelectedOrgChartNodesCollection SelectedNodes { get; private set; }

        /// <summary>
        /// Gets the node whose control last had the keyboard focus.
        /// </summary>
        public OrgChartNode ActiveNode { get; internal set; }

        /// <summary>
        /// Gets the deepest level shown at the last drawing.
        /// </summary>
        public int ActualDepth { get; private set; }

        #endregion Public

        #region Internal

        internal Layout Layout { get; private set; }

        internal OrgChartNodeLayoutManager NodeLayoutManager { get; private set; }

        internal OverviewPlusDetailPane OverviewPlusDetailPane { get; private set; }

        /// <summary>
        /// Set while an items source is being attached, so that its items do not each start a rearrange.
        /// </summary>
        internal bool IsInitializing { get; set; }

        /// <summary>
        /// The number of nodes the last measure visited.
        /// </summary>
        internal int TotalNodesCount { get; set; }

        /// <summary>
        /// The panel's area in pixels, from 0,0; empty while the panel is under a pixel wide or high.
        /// </summary>
        internal Rect ViewportRect { get; private set; }

        /// <summary>
        /// The part of the chart shown, in chart units: <see cref="WindowPosition"/> and the viewport's
        /// size divided by <see cref="ZoomLevel"/>; empty with the viewport.
        /// </summary>
        internal Rect WindowRect { get; private set; }

        /// <summary>
        /// The extent of the whole chart in chart units, from 0,0; empty while nothing is measured.
        /// </summary>
        internal Rect WorldRect { get; private set; }

        /// <summary>
        /// The root node's bounds in the viewport at the last drawing, which keeps the root in place
        /// when an expansion changes.
        /// </summary>
        internal Rect RootBounds { get; set; }

        internal bool IsVertical
        {
            get { return this.NodeFlowDirection == NodeFlowDirection.Above || this.NodeFlowDirection == NodeFlowDirection.Below; }
        }

        /// <summary>
        /// True when the children come after their parent along the axis: below it or right of it.
        /// </summary>
        internal bool IsLeftToRight
        {
            get { return this.NodeFlowDirection == NodeFlowDirection.Below || this.NodeFlowDirection == NodeFlowDirection.Right; }
        }

        #endregion Internal

        #endregion Properties

        #region Methods

        #region Public

        /// <summary>
        /// Puts the nodes panel into the template's host and hooks the overview pane.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (this._nodesPanelHost != null)
            {
                this._nodesPanelHost.Child = null;
            }
            if (this.OverviewPlusDetailPane != null)
            {
                this.OverviewPlusDetailPane.WindowChanged -= this.OnOverviewPlusDetailPaneWindowChanged;
            }

            base.OnApplyTemplate();

            this._nodesPanelHost = this.GetTemplateChild(NodesPanelHostName) as Border;
            if (this._nodesPanelHost != null)
            {
                this._nodesPanelHost.Child = this.NodesPanel;
            }

            this.OverviewPlusDetailPane = this.GetTemplateChild(OverviewPlusDetailPaneName) as OverviewPlusDetailPane;
            if (this.OverviewPlusDetailPane != null)
            {
                this.OverviewPlusDetailPane.ApplyTemplate();
                this.OverviewPlusDetailPane.WindowChanged += this.OnOverviewPlusDetailPaneWindowChanged;
            }

            this.RearrangeElements(false, false);
        }

        #endregion Public

        #region Internal

        /// <summary>
        /// Changes the selection for a node, as the <see cref="SelectionType"/>, the action and the Ctrl
        /// key decide, raising NodeSelecting before and NodeSelected after.
        /// </summary>
        internal void SelectNode(OrgChartNode node, OrgChartInvokeAction action)
        {
            OrgChartSelectionType selectionType = this.SelectionType;
            if (node == null || selectionType == OrgChartSelectionType.None)
            {
                return;
            }

            // Multiple keeps the other nodes; Extended keeps them for Ctrl+click and for code and
            // automation; a click toggles the node where the others are kept.
            bool isCtrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool keepOthers = selectionType == OrgChartSelectionType.Multiple ||
                (selectionType == OrgChartSelectionType.Extended && (isCtrlPressed || action != OrgChartInvokeAction.Click));
            bool toggle = keepOthers && action == OrgChartInvokeAction.Click;

            SelectedOrgChartNodesCollection original = new SelectedOrgChartNodesCollection(null);
            original.InternalAddRangeSilently(this.SelectedNodes);
            SelectedOrgChartNodesCollection current = new SelectedOrgChartNodesCollection(null);
            if (keepOthers)
            {
                current.InternalAddRangeSilently(this.SelectedNodes);
            }
            if (!current.Contains(node))
            {
                current.Add(node);
            }
            else if (toggle)
            {
                current.InternalRemoveSilently(node);
            }

            if (AreSameNodes(original, current))
            {
                return;
            }

            OrgChartNodeSelectionEventArgs args = new OrgChartNodeSelectionEventArgs() { OriginalSelectedNodes = original, CurrentSelectedNodes = current };
            EventHandler<OrgChartNodeSelectionEventArgs> handler = this.NodeSelecting;
            if (handler != null)
            {
                handler(this, args);
            }

            foreach (OrgChartNode oldNode in original)
            {
                if (!args.CurrentSelectedNodes.Contains(oldNode))
                {
                    oldNode.SetSelected(false);
                }
            }
            this.SelectedNodes.InternalClearSilently();
            this.SelectedNodes.InternalAddRangeSilently(args.CurrentSelectedNodes);
            foreach (OrgChartNode newNode in this.SelectedNodes)
            {
                newNode.SetSelected(true);
            }

            this.OnSelectedNodesCollectionChanged(original, this.SelectedNodes);
        }

        /// <summary>
        /// Removes the node from the selection, raising NodeSelected.
        /// </summary>
        internal void UnselectNode(OrgChartNode node)
        {
            this.SelectedNodes.Remove(node);
        }

        /// <summary>
        /// Removes the node and everything below it from the selection without raising an event; the
        /// caller reports the change once it is done.
        /// </summary>
        internal void UnselectNodeHierarchically(OrgChartNode node)
        {
            if (this.SelectedNodes.Contains(node))
            {
                this.SelectedNodes.InternalRemoveSilently(node);
                node.SetSelected(false);
            }
            foreach (OrgChartNode child in node.ChildItems)
            {
                this.UnselectNodeHierarchically(child);
            }
        }

        /// <summary>
        /// Raises NodeSelected when the two collections hold different nodes.
        /// </summary>
        internal void OnSelectedNodesCollectionChanged(SelectedOrgChartNodesCollection oldCollection, SelectedOrgChartNodesCollection newCollection)
        {
            EventHandler<OrgChartNodeSelectionEventArgs> handler = this.NodeSelected;
            if (handler != null && !AreSameNodes(oldCollection, newCollection))
            {
                handler(this, new OrgChartNodeSelectionEventArgs() { OriginalSelectedNodes = oldCollection, CurrentSelectedNodes = newCollection });
            }
        }

        internal void RaiseNodeLayoutAssigned(NodeLayoutAssignedEventArgs e)
        {
            EventHandler<NodeLayoutAssignedEventArgs> handler = this.NodeLayoutAssigned;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeControlAttachedEvent(OrgChartNodeEventArgs e)
        {
            EventHandler<OrgChartNodeEventArgs> handler = this.NodeControlAttached;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeControlDetachedEvent(OrgChartNodeEventArgs e)
        {
            EventHandler<OrgChartNodeEventArgs> handler = this.NodeControlDetached;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeClick(OrgChartNodeClickEventArgs e)
        {
            EventHandler<OrgChartNodeClickEventArgs> handler = this.NodeClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeDoubleClick(OrgChartNodeClickEventArgs e)
        {
            EventHandler<OrgChartNodeClickEventArgs> handler = this.NodeDoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeMouseDown(OrgChartNodeMouseEventArgs e)
        {
            EventHandler<OrgChartNodeMouseEventArgs> handler = this.NodeMouseDown;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeMouseMove(OrgChartNodeMouseEventArgs e)
        {
            EventHandler<OrgChartNodeMouseEventArgs> handler = this.NodeMouseMove;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseNodeMouseWheel(OrgChartNodeMouseWheelEventArgs e)
        {
            EventHandler<OrgChartNodeMouseWheelEventArgs> handler = this.NodeMouseWheel;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Asks for the nodes to be placed and drawn again. Requests are gathered and carried out once,
        /// on the dispatcher: measure measures the nodes marked unmeasured (and, above them, their
        /// ancestors); forceMeasure measures every shown node.
        /// </summary>
        internal void RearrangeElements(bool measure, bool forceMeasure)
        {
            this._isMeasurePending |= measure;
            this._isForceMeasurePending |= forceMeasure;
            if (this._arrangeOperation == null)
            {
                this._arrangeOperation = this.Dispatcher.BeginInvoke(new Action(this.ArrangeNodes));
            }
        }

        /// <summary>
        /// Rearranges after a node's expansion changed, keeping the root node where it is on screen.
        /// The changed node is not known, so every node with children is measured again; forceMeasure
        /// measures the leaves too.
        /// </summary>
        internal void RearrangeElementsAndSaveOrigin(bool forceMeasure)
        {
            InvalidateNodesWithChildren(this.RootNode);
            this._isSaveOriginPending = true;
            this.RearrangeElements(true, forceMeasure);
        }

        internal void UpdateActualDepth()
        {
            this.ActualDepth = this.RootNode.CalculateActualDepth();
        }

        #endregion Internal

        #region Protected

        /// <summary>
        /// Builds the nodes from <see cref="ItemsSource"/>, which waits until the chart is initialized
        /// so that the node layouts given in markup are in place. Markup adds a layout to its collection
        /// before filling the layout's own NodeLayouts, so the layouts go into the visual tree again here.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            this.NodesPanel.AddSettingsToVisualTree();
            this.LoadItemsSource();
        }

        /// <summary>
        /// Returns a <see cref="XamOrgChartAutomationPeer"/>.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new XamOrgChartAutomationPeer(this);
        }

        #endregion Protected

        #region Private

        /// <summary>
        /// Drops every node and builds the tree again from <see cref="ItemsSource"/>.
        /// </summary>
        private void LoadItemsSource()
        {
            this.RootNode.ClearItemsSources();
            this.NodesPanel.Derender(this.RootNode);
            this.SelectedNodes.Clear();
            this.RootNode.ChildItems.Clear();
            if (this.ItemsSource != null)
            {
                this.RootNode.AddItemsSource(this.ItemsSource, null);
            }
            this.RearrangeElements(true, false);
        }

        /// <summary>
        /// Carries out the gathered rearrange requests: measures (once the panel has a size), works out
        /// the world, viewport and window, draws the nodes, then the overview pane.
        /// </summary>
        private void ArrangeNodes()
        {
            this._arrangeOperation = null;
            Size size = new Size(this.NodesPanel.ActualWidth, this.NodesPanel.ActualHeight);
            this.ViewportRect = size.Width < 1 || size.Height < 1 ? Rect.Empty : new Rect(size);

            // Node sizes come from a control on the panel, which measures only while the panel is
            // shown, so a measure waits for a viewport.
            if (this._isMeasurePending && !this.ViewportRect.IsEmpty)
            {
                InvalidateAncestorsOfUnmeasured(this.RootNode);
                this.TotalNodesCount = 0;
                this.RootNode.MeasureChildren(this._isForceMeasurePending);
                this._isMeasurePending = false;
                this._isForceMeasurePending = false;
            }
            this.WorldRect = this.RootNode.AccumulatedSize.IsEmpty ? Rect.Empty : this.RootNode.ItemRect();

            this._isArranging = true;
            Rect oldRootBounds = this.RootBounds;
            this.RenderView();
            if (this._isSaveOriginPending && !this._isMeasurePending)
            {
                // The root moved on screen by the change in its bounds; the window follows it.
                if (!oldRootBounds.IsEmpty && !this.WindowRect.IsEmpty && this.RootBounds != oldRootBounds)
                {
                    this.WindowPosition += (this.RootBounds.TopLeft - oldRootBounds.TopLeft) / this.ZoomLevel;
                    this.RenderView();
                }
                this._isSaveOriginPending = false;
            }

            OverviewPlusDetailPane pane = this.OverviewPlusDetailPane;
            if (pane != null)
            {
                pane.World = this.WorldRect;
                pane.Window = this.WindowRect;
                if (!this.WorldRect.IsEmpty && pane.PreviewCanvas != null)
                {
                    this.NodesPanel.RenderThumbnail(this.RootNode);
                }
            }
            this._isArranging = false;
        }

        private void RenderView()
        {
            this.WindowRect = this.ViewportRect.IsEmpty ? Rect.Empty : new Rect(this.WindowPosition, new Size(this.ViewportRect.Width / this.ZoomLevel, this.ViewportRect.Height / this.ZoomLevel));
            this.NodesPanel.Render(this.RootNode);
        }

        /// <summary>
        /// A node's accumulated size is built from its shown children's, so every node above an
        /// unmeasured one is marked unmeasured too. Returns whether the node is unmeasured.
        /// </summary>
        private static bool InvalidateAncestorsOfUnmeasured(OrgChartNode node)
        {
            bool isUnmeasured = !node.IsMeasured;
            if (node.AreChildrenVisible)
            {
                foreach (OrgChartNode child in node.ChildItems)
                {
                    isUnmeasured |= InvalidateAncestorsOfUnmeasured(child);
                }
            }
            if (isUnmeasured)
            {
                node.IsMeasured = false;
            }
            return isUnmeasured;
        }

        /// <summary>
        /// Marks every node that has children unmeasured, since their sizes depend on what is shown
        /// below them; leaves keep their sizes.
        /// </summary>
        private static void InvalidateNodesWithChildren(OrgChartNode node)
        {
            if (node.ChildItems.Count == 0)
            {
                return;
            }
            node.IsMeasured = false;
            foreach (OrgChartNode child in node.ChildItems)
            {
                InvalidateNodesWithChildren(child);
            }
        }

        private static bool AreSameNodes(SelectedOrgChartNodesCollection a, SelectedOrgChartNodesCollection b)
        {
            if (a.Count != b.Count)
            {
                return false;
            }
            foreach (OrgChartNode node in a)
            {
                if (!b.Contains(node))
                {
                    return false;
                }
            }
            return true;
        }

        private void OnNodeLayoutsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.NodesPanel.AddSettingsToVisualTree();
            if (this.IsInitialized)
            {
                this.LoadItemsSource();
            }
        }

        private void OnNodesPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.RearrangeElements(false, false);
        }

        /// <summary>
        /// A window moved in the overview pane becomes the chart's window position.
        /// </summary>
        private void OnOverviewPlusDetailPaneWindowChanged(object sender, EventArgs e)
        {
            if (!this._isArranging && !this.OverviewPlusDetailPane.Window.IsEmpty)
            {
                this.WindowPosition = this.OverviewPlusDetailPane.Window.Location;
            }
        }

        #endregion Private

        #endregion Methods
    }
}
