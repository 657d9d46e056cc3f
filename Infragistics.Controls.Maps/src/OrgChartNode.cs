/*
 * Represents one data item as a node in the chart's tree and keeps that node's children,
 * expansion, style, selection and layout state in step with the chart. Children come from one or
 * more item sources, each wrapped in a FastItemsSource whose change events insert, remove or
 * replace child nodes. Each source's nodes sit as one contiguous block in ChildItems, and the
 * blocks follow the order in which the source dictionary enumerates them. After each change the
 * node clears the IsMeasured flags and asks the chart to rearrange. MeasureChildren walks the
 * visible subtree depth-first, and the arrow keys move focus to the nearest visible node, scored
 * by a weighted distance between node centers.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Infragistics;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Collections;
using System.Windows.Threading;
using System.Windows.Input;


namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Represents a node in the <see cref="XamOrgChart"/>.
    /// </summary>
    public class OrgChartNode : DependencyObjectNotifier, ISelectableObject
    {
        /// <summary>
        /// Backing field for IsSelected. Only SetSelected writes it; the public setter goes through
        /// the chart instead.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Identifies the <see cref="Style"/> dependency property. 
        /// </summary>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.Style"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.SetStyle(Style)"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.GetStyle()"/>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(OrgChartNode), new PropertyMetadata(null, OnStyleChanged));

        /// <summary>
        /// Identifies the <see cref="ExpansionIndicatorVisibility"/> dependency property. 
        /// </summary>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.ExpansionIndicatorVisibility"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.SetExpansionIndicatorVisibility(Visibility)"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.GetExpansionIndicatorVisibility()"/>
        public static readonly DependencyProperty ExpansionIndicatorVisibilityProperty =
            DependencyProperty.Register("ExpansionIndicatorVisibility", typeof(Visibility?), typeof(OrgChartNode), new PropertyMetadata(null, OnExpansionIndicatorVisibilityChanged));

        /// <summary>
        /// Identifies the <see cref="ExpansionIndicatorStyle"/> dependency property. 
        /// </summary>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.ExpansionIndicatorStyle"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.SetExpansionIndicatorStyle(Style)"/>
        /// <seealso cref="Infragistics.Controls.Maps.OrgChartNode.GetExpansionIndicatorStyle()"/>
        public static readonly DependencyProperty ExpansionIndicatorStyleProperty =
            DependencyProperty.Register("ExpansionIndicatorStyle", typeof(Style), typeof(OrgChartNode), new PropertyMetadata(null, OnExpansionIndicatorStyleChanged));

        /// <summary>
        /// Nodes start expanded. The IsExpanded setter does nothing when the new value equals this
        /// field.
        /// </summary>
        private bool _isExpanded = true;
        /// <summary>
        /// Gets the <see cref="_nodeControl"/> container of this node.
        /// </summary>
        private OrgChartNodeControl _nodeControl;

        /// <summary>
        /// Backing field for OrgChart. Its setter also passes the chart's Dispatcher on to every
        /// FastItemsSource this node holds.
        /// </summary>
        private XamOrgChart _orgChart;

        /// <summary>
        /// Cache for ActualBuffer. Size.Empty means "not yet computed", and MeasureChildren resets
        /// it to Empty on every measure pass.
        /// </summary>
        private System.Windows.Size _actualBuffer = System.Windows.Size.Empty;

        /// <summary>
        /// Property name passed to OnPropertyChanged when IsExpanded changes.
        /// </summary>
        private const string IsExpandedPropertyName = "IsExpanded";
        /// <summary>
        /// Weight on the off-axis distance in the focus-navigation scores. With 2.0, moving one
        /// unit sideways costs as much as moving two units along the key's direction.
        /// </summary>
        private double NavigationConstant = 2.0;

        /// <summary>
        /// Backing field for NodeLayout. The setter may replace the assigned value with one chosen
        /// by a NodeLayoutAssigned handler.
        /// </summary>
        private OrgChartNodeLayout _nodeLayout;

        /// <summary>
        /// Accumulated size
        /// </summary>
        internal System.Windows.Size _accumulatedSize;

        /// <summary>
        /// Starts the node with empty child, source and lookup collections. Sizes start as
        /// Size.Empty rather than zero.
        /// </summary>
        internal OrgChartNode()
        {
            ChildItems = new List<OrgChartNode>();
            this.ItemsSources = new ObservableCollection<System.Collections.IEnumerable>();
            this.FastItemsSourcesByItemsSource = new Dictionary<System.Collections.IEnumerable, FastItemsSource>();
            this.ChildPropertyNamesByItemsSource = new Dictionary<System.Collections.IEnumerable, string>();

            // Size.Empty lets InitializeNode tell a node that has never been measured from one
            // whose size might have changed.
            this.ElementSize = Size.Empty;
            this.AccumulatedSize = Size.Empty;
        }

        /// <summary>
        /// Gets a value that represents the parent node.
        /// </summary>
        public OrgChartNode ParentNode
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets the depth level of the node.
        /// </summary>
        public int Level
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets or sets whether a node is expanded in the rendered chart.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            // When the stop flag is set, only the field changes: there is no rearrange and no
            // PropertyChanged. Expanding re-applies the expansion depth to the subtree. Collapsing
            // leaves the descendants' own flags as they are.
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    if (this.IsStoppedRearrange)
                        return;

                    if (value)
                    {
                        // Example: Level 2 and LevelsToExpand 1 give SetExpansionLevel(3). This
                        // node stays expanded, and its level-3 children are collapsed. With
                        // LevelsToExpand 0 or less, the whole subtree is expanded.
                        if (this.OrgChart.LevelsToExpand > 0)
                            this.SetExpansionLevel(this.OrgChart.LevelsToExpand + this.Level, true);
                        else
                            this.SetExpansionLevel(Int32.MaxValue, true);
                    }

                    //Rearrange the elements after the change
                    this.OrgChart.RearrangeElementsAndSaveOrigin(false);

                    // Raised only after the rearrange has run.
                    OnPropertyChanged(IsExpandedPropertyName);
                }
            }
        }
        /// <summary>
        /// Gets the <see cref="Control"/> of this node.
        /// </summary>
        public OrgChartNodeControl Control
        {
            get { return _nodeControl; }
            // Assigning the same control does nothing. Otherwise the old control is stripped of
            // this node's content before the new one is filled, so the two steps must stay in this
            // order.
            internal set
            {
                if (_nodeControl != value)
                {
                    this.CleanupNode();
                    _nodeControl = value;
                    this.InitializeNode();
                }
            }

        }
        /// <summary>
        /// Gets the data item represented by the node.
        /// </summary>
        public object Data
        {
            get;
            protected internal set;
        }
        /// <summary>
        /// Gets the corresponding <see cref="Infragistics.Controls.Maps.OrgChartNodeLayout"/> for this node.
        /// </summary>
        public OrgChartNodeLayout NodeLayout
        {
            get { return _nodeLayout; }
            // When both a chart and data exist, the NodeLayoutAssigned event gets the proposed
            // layout and the data's type, and whatever layout the handlers leave in the args is
            // stored. Without a chart or data, the value is stored as given.
            internal set
            {
                OrgChartNodeLayout layout = value;
                if (OrgChart != null && this.Data != null)
                {
                    var e = new NodeLayoutAssignedEventArgs(value, this.Data.GetType());
                    OrgChart.RaiseNodeLayoutAssigned(e);
                    layout = e.NodeLayout;
                }

                _nodeLayout = layout;
            }
        }
        /// <summary>
        /// Gets the XamOrgChart associated with the node.
        /// </summary>
        public XamOrgChart OrgChart
        {
            get { return _orgChart; }
            // The chart may be null, in which case each FastItemsSource gets a null Dispatcher.
            internal set
            {
                _orgChart = value;
                foreach (FastItemsSource fis in this.FastItemsSourcesByItemsSource.Values)
                {
                    fis.Dispatcher = this.OrgChart != null ? this.OrgChart.Dispatcher : null;
                }
            }
        }
        /// <summary>
        /// Gets a collection containing the child nodes of this node.
        /// </summary>
        public ReadOnlyCollection<OrgChartNode> ChildNodes
        {
            get
            {
                // A new read-only wrapper is built on each call. It wraps ChildItems rather than
                // copying it, so it shows later insertions and removals.
                return new ReadOnlyCollection<OrgChartNode>(ChildItems);
            }
        }
        /// <summary>
        /// Gets or sets the style that is used when rendering the node.
        /// </summary>
        public Style Style
        {
            get
            {
                return (Style)GetValue(StyleProperty);
            }
            set
            {
                SetValue(StyleProperty, value);
            }
        }
        private static void OnStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OrgChartNode)d).OnStyleChanged((Style)e.OldValue, (Style)e.NewValue);
        }

        /// <summary>
        /// Clears IsMeasured on this node and on every ancestor up to the root, so that MeasureItem
        /// will not skip them on the next pass.
        /// </summary>
        internal void RemeasureParents()
        {
            this.IsMeasured = false;
            if (ParentNode != null)
                ParentNode.RemeasureParents();
        }

        /// <summary>
        /// A style change can alter the node's size, so this node and its ancestors are marked for
        /// remeasure. The style is applied with InitStyle's precedence, and the chart rearrange is
        /// queued on the dispatcher instead of running at once.
        /// </summary>
        void OnStyleChanged(Style oldValue, Style newValue)
        {
            this.IsMeasured = false;

            if (this.ParentNode != null)
                this.RemeasureParents();

            if (this.Control != null)
            {
                InitStyle(this.Control);

                // BeginInvoke runs the rearrange asynchronously, after the current dispatcher
                // work. It only does so when a control exists.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.OrgChart.RearrangeElements(true, false);
                }));

            }
        }

        /// <summary>
        /// Gets or sets the visibility of the expansion indicator.
        /// </summary>
        [TypeConverter(typeof(NullableEnumTypeConverter<Visibility>))]
        public Visibility? ExpansionIndicatorVisibility
        {
            get
            {
                return (Visibility?)GetValue(ExpansionIndicatorVisibilityProperty);
            }
            set
            {
                SetValue(ExpansionIndicatorVisibilityProperty, value);
            }
        }
        private static void OnExpansionIndicatorVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OrgChartNode)d).OnExpansionIndicatorVisibilityChanged((Visibility?)e.OldValue, (Visibility?)e.NewValue);
        }
        /// <summary>
        /// Only the control's indicator is refreshed. Measurement and layout are left alone.
        /// Without a control nothing happens.
        /// </summary>
        private void OnExpansionIndicatorVisibilityChanged(Visibility? oldValue, Visibility? newValue)
        {
            if (this.Control != null)
                this.Control.UpdateExpansionIndicatorVisibility();
        }

        /// <summary>
        /// Gets or sets the style of the expansion indicator.
        /// </summary>
        public Style ExpansionIndicatorStyle
        {
            get
            {
                return (Style)GetValue(ExpansionIndicatorStyleProperty);
            }
            set
            {
                SetValue(ExpansionIndicatorStyleProperty, value);
            }
        }
        private static void OnExpansionIndicatorStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OrgChartNode)d).OnExpansionIndicatorStyleChanged((Style)e.OldValue, (Style)e.NewValue);
        }
        /// <summary>
        /// Forwards the new indicator style to the realized control, if there is one.
        /// </summary>
        private void OnExpansionIndicatorStyleChanged(Style oldValue, Style newValue)
        {
            if (this.Control != null)
                this.Control.UpdateExpansionIndicatorStyle();
        }

        /// <summary>
        /// Layout coordinates of the node. This class stores them but never reads them.
        /// </summary>
        internal double X
        {
            get;
            set;
        }

        internal double Y
        {
            get;
            set;
        }

        /// <summary>
        /// The node's rectangle in the panel. The focus methods compare the centers of these
        /// rectangles.
        /// </summary>
        internal Rect Bounds
        {
            get;
            set;
        }

        /// <summary>
        /// Set by InitializeNode to true only when the stored ElementSize differs from the new
        /// control's current size.
        /// </summary>
        internal bool IsSizeChanged
        {
            get;
            set;
        }
        /// <summary>
        /// A MaxDepth of -1 or below means no limit. Example: with MaxDepth 2, a node at Level 2 or
        /// deeper reports true, and its children are hidden.
        /// </summary>
        internal bool IsMaxDepthAchieved
        {
            get
            {
                int maxDepth = OrgChart.MaxDepth;
                if (maxDepth > -1 && Level >= maxDepth)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Children count as visible only when this node is expanded and below the chart's
        /// MaxDepth. Measuring and depth calculation both follow this test.
        /// </summary>
        internal bool AreChildrenVisible
        {
            get
            {
                return (!IsMaxDepthAchieved && IsExpanded);
            }
        }

        internal System.Windows.Size ElementSize
        {
            get;
            set;
        }

        /// <summary>
        /// Wraps the _accumulatedSize field. For the root, ItemRect reads it as the extent of the
        /// whole chart.
        /// </summary>
        internal System.Windows.Size AccumulatedSize
        {
            get
            {
                return _accumulatedSize;
            }
            set
            {
                _accumulatedSize = value;
            }
        }
        /// <summary>
        /// Computed lazily and cached until something assigns Size.Empty. A layout's own buffer
        /// wins over the chart's unless the layout's value is NaN, and NaN or negative results
        /// become 0. Example: a layout with NaN horizontal and -5 vertical, on a chart with 20
        /// horizontal, gives (20, 0).
        /// </summary>
        internal System.Windows.Size ActualBuffer
        {
            get
            {
                if (!_actualBuffer.IsEmpty)
                    return _actualBuffer;

                XamOrgChart orgChart = OrgChart;
                // The root has no buffer. This result is returned without being cached, so it is
                // recomputed on every call.
                if (orgChart.RootNode == this)
                    return new System.Windows.Size(0, 0);

                double horizontalBuffer = (NodeLayout != null && !double.IsNaN(NodeLayout.HorizontalNodeBuffer)) ?
                    NodeLayout.HorizontalNodeBuffer : orgChart.HorizontalNodeBuffer;

                double verticalBuffer = (NodeLayout != null && !double.IsNaN(NodeLayout.VerticalNodeBuffer)) ?
                    NodeLayout.VerticalNodeBuffer : orgChart.VerticalNodeBuffer;

                if (double.IsNaN(horizontalBuffer) || horizontalBuffer < 0)
                    horizontalBuffer = 0;
                if (double.IsNaN(verticalBuffer) || verticalBuffer < 0)
                    verticalBuffer = 0;

                _actualBuffer = new System.Windows.Size(horizontalBuffer, verticalBuffer);
                
                return _actualBuffer;
            }
            set
            {
                _actualBuffer = value;
            }
        }
        /// <summary>
        /// All child nodes from every item source, with each source's nodes forming one contiguous
        /// block. GetItemsSourceStartIndex finds where a block begins.
        /// </summary>
        internal List<OrgChartNode> ChildItems
        {
            get;
            set;
        }

        /// <summary>
        /// Determines whether the rearranging of the nodes should happen, if one of the nodes' expansion is been changed
        /// Used in the process of expanding to particular level
        /// </summary>
        internal bool IsStoppedRearrange
        {
            get;
            set;
        }

        /// <summary>
        /// Once set, MeasureItem skips this node unless measuring is forced or the node is the
        /// root.
        /// </summary>
        internal bool IsMeasured
        {
            get;
            set;
        }
        /// <summary>
        /// Maps each items source to the child property name it came from. The name picks the child
        /// layout and identifies ItemChanged events on that property.
        /// </summary>
        private Dictionary<System.Collections.IEnumerable, string> ChildPropertyNamesByItemsSource
        {
            get;
            set;
        }

        /// <summary>
        /// The enumeration order of this dictionary defines the order of the source blocks in
        /// ChildItems.
        /// </summary>
        private Dictionary<IEnumerable, FastItemsSource> FastItemsSourcesByItemsSource
        {
            get;
            set;
        }

        /// <summary>
        /// The list of registered sources. ClearItemsSources drains it one entry at a time.
        /// </summary>
        private ObservableCollection<IEnumerable> ItemsSources
        {
            get;
            set;
        }

        /// <summary>
        /// The parent's source that produced this node. RemoveChildItems uses it to skip nodes that
        /// belong to another source's block.
        /// </summary>
        private FastItemsSource ParentFastItemsSource
        {
            get;
            set;
        }

        /// <summary>
        /// Set at the start of FastItemsSourceEvent when it is unset. It is cleared at the end,
        /// together with the remeasure and rearrange step.
        /// </summary>
        private OrgChartNode ChangeNode
        {
            get;
            set;
        }

        /// <summary>
        /// Highlights a set of nodes based on their relation from this node to the <paramref name="toNode"/>.
        /// </summary>
        /// <param name="toNode">The target node.</param>
        /// <returns>A collection of nodes highlighted.</returns>
        public IEnumerable<OrgChartNode> Highlight(OrgChartNode toNode)
        {
            // Returns the path from this node to toNode, through their common ancestor. Both ends
            // are included, and the same node gives an empty list. Example: siblings A and B under
            // P give [A, P, B].
            List<OrgChartNode> highlightedNodes = new List<OrgChartNode>();
            if (toNode == this)
            {
                return highlightedNodes;
            }
            List<OrgChartNode> thisParents = new List<OrgChartNode>();
            thisParents.Add(this);

            List<OrgChartNode> toNodeParents = new List<OrgChartNode>();
            toNodeParents.Add(toNode);


            OrgChartNode tempThisParent = this;
            // The deeper node climbs until both are at the same level. If it reaches a node whose
            // parent is the other node, the other node is an ancestor, and the direct chain is
            // returned at once.
            if (tempThisParent.Level > toNode.Level)
            {
                while (tempThisParent.Level > toNode.Level && tempThisParent.ParentNode != toNode)
                {
                    tempThisParent = tempThisParent.ParentNode;
                    thisParents.Add(tempThisParent);
                }
                if (tempThisParent.ParentNode == toNode)
                {
                    thisParents.Add(toNode);
                    return thisParents;
                }
            }
            else if (tempThisParent.Level < toNode.Level)
            {
                while (toNode.Level > tempThisParent.Level && toNode.ParentNode != tempThisParent)
                {
                    toNode = toNode.ParentNode;
                    toNodeParents.Add(toNode);
                }
                if (toNode.ParentNode == tempThisParent)
                {
                    toNodeParents.Add(tempThisParent);
                    // Reversing makes the chain start at this node and end at the original toNode.
                    toNodeParents.Reverse();
                    return toNodeParents;
                }
            }
            // Both nodes are now at the same level, so both step up together until they meet. If
            // either has no parent, the result is empty.
            tempThisParent = tempThisParent.ParentNode;
            toNode = toNode.ParentNode;

            if (tempThisParent == null || toNode == null)
                return highlightedNodes;

            while (tempThisParent != toNode)
            {
                thisParents.Add(tempThisParent);
                toNodeParents.Add(toNode);
                tempThisParent = tempThisParent.ParentNode;
                toNode = toNode.ParentNode;
            }
            thisParents.Add(tempThisParent);

            // The result is this side up to the shared ancestor, then the other side in reverse
            // order down to toNode.
            highlightedNodes.AddRange(thisParents);
            toNodeParents.Reverse();
            highlightedNodes.AddRange(toNodeParents);
            highlightedNodes.TrimExcess();
            return highlightedNodes;
        }

        /// <summary>
        /// Highlights parent nodes.
        /// </summary>
        /// <param name="levels">The levels of parents which would be returned.</param>
        public IEnumerable<OrgChartNode> HighlightParents(int levels)
        {
            // Ancestors nearest first, at most levels of them, stopping at the root. A levels
            // value of 0 or less returns an empty list.
            List<OrgChartNode> parents = new List<OrgChartNode>();
            OrgChartNode parent = this.ParentNode;
            while (parent != null && levels > 0)
            {
                parents.Add(parent);
                parent = parent.ParentNode;
                levels--;
            }
            return parents;

        }

        /// <summary>
        /// Highlights child nodes.
        /// </summary>
        /// <param name="levels">The levels of children which would be returned.</param>
        public IEnumerable<OrgChartNode> HighlightChildren(int levels)
        {
            // Collects descendants breadth-first, one generation per level: levels 2 returns the
            // children, then the grandchildren. It reads ChildItems directly, so collapsed or
            // hidden descendants are included.
            List<OrgChartNode> children = new List<OrgChartNode>();
            if (levels < 1)
                return children;

            List<OrgChartNode> tempChildren = new List<OrgChartNode>();
            tempChildren.AddRange(this.ChildItems);
            children.AddRange(tempChildren);
            levels--;
            while (levels > 0)
            {
                List<OrgChartNode> levelChildren = new List<OrgChartNode>();
                foreach (OrgChartNode node in tempChildren)
                {
                    levelChildren.AddRange(node.ChildItems);
                }
                levels--;
                children.AddRange(levelChildren);
                tempChildren = levelChildren;
            }
            children.TrimExcess();
            return children;
        }

        internal bool HandleKeyDown(KeyEventArgs e)
        {
            bool handled = false;
            Key key = e.Key;
            XamOrgChart orgChart = this.OrgChart;
            // Computed but never used in the switch below.
            bool ctrlKeyPress = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

            // In right-to-left flow the Left and Right keys are swapped before dispatch, so Left
            // runs FocusRight and Right runs FocusLeft.
            if (orgChart.FlowDirection == FlowDirection.RightToLeft)
            {
                if (key == Key.Left)
                    key = Key.Right;
                else if (key == Key.Right)
                    key = Key.Left;
            }

            switch (key)
            {
                case Key.Add:
                    this.IsExpanded = true;

                    handled = true;
                    break;
                case Key.Subtract:
                    this.IsExpanded = false;

                    handled = true;
                    break;
                case Key.Return:
                    this.IsExpanded = !this.IsExpanded;

                    handled = true;
                    break;
                case Key.Right:
                    FocusRight();

                    handled = true;
                    break;

                case Key.Left:
                    FocusLeft();

                    handled = true;
                    break;
                case Key.Up:
                    FocusTop();

                    handled = true;
                    break;
                case Key.Down:
                    FocusBottom();

                    handled = true;
                    break;
                // Space selects through the chart with the Click action, but leaves handled false.
                case Key.Space:
                    this.OrgChart.SelectNode(this, OrgChartInvokeAction.Click);
                    break;
            }

            return handled;
        }


        /// <summary>
        /// DataContext is always the data item. For content, an ItemTemplate wins, then
        /// DisplayMemberPath read by reflection, then the data's ToString. A null data item with no
        /// template or path leaves Content unchanged.
        /// </summary>
        internal void InitializeContent(OrgChartNodeControl nodeCtrl)
        {
            nodeCtrl.DataContext = this.Data;

            if (NodeLayout != null)
            {
                if (NodeLayout.ItemTemplate != null)
                {
                    nodeCtrl.ContentTemplate = NodeLayout.ItemTemplate;
                    nodeCtrl.Content = this.Data;
                }
                else if (!string.IsNullOrEmpty(NodeLayout.DisplayMemberPath))
                {
                    FastReflectionHelper helper = new FastReflectionHelper(false, NodeLayout.DisplayMemberPath);
                    nodeCtrl.Content = helper.GetPropertyValue(this.Data);
                }
                else if (this.Data != null)
                {
                    nodeCtrl.Content = this.Data.ToString();
                }
            }
            else if (this.Data != null)
            {
                nodeCtrl.Content = this.Data.ToString();
            }

            this.InitStyle(nodeCtrl);
        }
        /// <summary>
        /// Returns the deepest Level reached through visible children. A collapsed node, or one at
        /// max depth, returns its own Level. Example: a node at Level 1 whose only visible
        /// grandchild is at Level 3 returns 3.
        /// </summary>
        internal int CalculateActualDepth()
        {
            if (!this.AreChildrenVisible)
            {
                return Level;
            }
            int maxAchievedLevel = Level;

            foreach (OrgChartNode node in ChildItems)
            {
                int nodeMaxDepth = node.CalculateActualDepth();
                if (maxAchievedLevel < nodeMaxDepth)
                {
                    maxAchievedLevel = nodeMaxDepth;
                }
            }
            return maxAchievedLevel;
        }


        /// <summary>
        /// Registering the same source again under the same property name does nothing. The handler
        /// is attached before ItemsSource is assigned, so the events raised by the initial load
        /// reach FastItemsSourceEvent. OrgChart must already be set.
        /// </summary>
        internal void AddItemsSource(System.Collections.IEnumerable itemsSource, string childrenPropertyName)
        {
            // Debug.Assert only fires in debug builds. A null source would instead fail at the
            // dictionary lookup below.
            Debug.Assert(itemsSource != null, "The ItemsSource cannot be null!");

            if (ChildPropertyNamesByItemsSource.ContainsKey(itemsSource) &&
                ChildPropertyNamesByItemsSource[itemsSource] == childrenPropertyName)
            {
                return;
            }

            ItemsSources.Add(itemsSource);

            this.ChildPropertyNamesByItemsSource[itemsSource] = childrenPropertyName;

            FastItemsSource fis = new FastItemsSource();
            fis.Event += new EventHandler<FastItemsSourceEventArgs>(FastItemsSourceEvent);
            fis.Dispatcher = this.OrgChart != null ? this.OrgChart.Dispatcher : null;

            FastItemsSourcesByItemsSource[itemsSource] = fis;

            // While IsInitializing is true, FastItemsSourceEvent skips the chart rearrange for the
            // nodes this load creates.
            this.OrgChart.IsInitializing = true;
            fis.ItemsSource = itemsSource;
            this.OrgChart.IsInitializing = false;
        }

        internal void RemoveItemsSource(IEnumerable itemsSource)
        {
            // Removing a newly created delegate works because delegates compare by target and
            // method. The child nodes of this source are not removed here; callers remove them
            // first with RemoveChildItems. An unknown source throws from the dictionary indexer.
            this.FastItemsSourcesByItemsSource[itemsSource].Event -= new EventHandler<FastItemsSourceEventArgs>(FastItemsSourceEvent);
            FastItemsSourcesByItemsSource.Remove(itemsSource);
            ChildPropertyNamesByItemsSource.Remove(itemsSource);
            ItemsSources.Remove(itemsSource);
        }

        internal void ClearItemsSources()
        {
            // Always removes index 0, because each RemoveItemsSource call shrinks the list.
            while (ItemsSources.Count > 0)
            {
                this.RemoveItemsSource(ItemsSources[0]);
            }

            // Detaches the sources of the whole subtree. The child nodes themselves stay in
            // ChildItems.
            foreach (OrgChartNode node in this.ChildNodes)
            {
                node.ClearItemsSources();
            }
        }

        /// <summary>
        /// Children are measured before this node, and hidden descendants are not visited.
        /// TotalNodesCount grows by one for each node visited, so it counts only this visited part
        /// of the tree.
        /// </summary>
        internal void MeasureChildren(bool forceMeasure = false)
        {
            // clear the buffer, because this is the first thing to be changed when the user changes the buffers
            ActualBuffer = System.Windows.Size.Empty;

            OrgChart.TotalNodesCount++;

            if (AreChildrenVisible)
            {
                for (int i = 0; i < ChildItems.Count; i++)
                {
                    OrgChartNode child = ChildItems[i];
                    child.MeasureChildren(forceMeasure);
                }
            }

            MeasureItem(forceMeasure);
        }

        internal Rect ItemRect()
        {
            // Only the root supports this call. Any other node throws.
            if (this != OrgChart.RootNode)
                // no reason to do it since this method will be used only to check for pan in the whole structure
                throw new NotImplementedException();

            // A zero width or height yields Rect.Empty, so an unmeasured chart reports no extent.
            if (AccumulatedSize.Width == 0 || AccumulatedSize.Height == 0)
                return Rect.Empty;

            return new Rect(0, 0, AccumulatedSize.Width, AccumulatedSize.Height);
        }

        /// <summary>
        /// Collapses every node at or below the given level, except a Level 0 node, which stays
        /// expanded. Example: level 2 keeps Levels 0 and 1 expanded and collapses Level 2 and
        /// below. Descendants always run with the stop flag set, so they raise no PropertyChanged
        /// and no rearrange.
        /// </summary>
        internal void SetExpansionLevel(int level, bool isInExpandingMode = false)
        {
            // In expanding mode, called from the IsExpanded setter, the flag is not set for this
            // node. That node's IsExpanded is already true there, so the assignment below does
            // nothing.
            if(!isInExpandingMode) IsStoppedRearrange = true;
            this.IsMeasured = false;

            if (this.Level >= level && this.Level > 0)
            {
                this.IsExpanded = false;
            }
            else
            {
                this.IsExpanded = true;
            }
            foreach (OrgChartNode node in ChildNodes)
            {
                node.SetExpansionLevel(level, false);
            }

            IsStoppedRearrange = false;
        }
        
        // focus the node
        private void Focus()
        {
            // A node whose control is not realized cannot take focus, so nothing happens.
            if (Control != null)
            {
                Control.Focus();
            }
        }
        //focus left, other directions are analogous
        private void FocusLeft()
        {
            // Picks the navigable node whose center lies strictly to the left, with the lowest
            // |dx| + 2|dy|. Example: from a center at (100,100), a node at (60,100) scores 40 and
            // beats one at (90,130), which scores 70. On a tie the first node found is kept.
            var nodes = this.OrgChart.NodesPanel.GetNodes();
            OrgChartNode selectedNode = null;
            var thisCenter = RectUtil.GetCenter(this.Bounds);
            double closest = double.MaxValue;

            foreach (OrgChartNode node in nodes)
            {
                if (!this.CanNavigateTo(node))
                {
                    continue;
                }
                var otherCenter = RectUtil.GetCenter(node.Bounds);
                if (node == this || otherCenter.X >= thisCenter.X)
                {
                    continue;
                }
                double dist = Math.Abs(thisCenter.X - otherCenter.X) + this.NavigationConstant * Math.Abs(thisCenter.Y - otherCenter.Y);
                if (closest > dist)
                {
                    selectedNode = node;
                    closest = dist;
                }

            }
            if (selectedNode != null)
            {
                selectedNode.Focus();
            }
        }

        // focus right, other directions are analogous
        private void FocusRight()
        {
            // Mirror of FocusLeft. It only considers centers strictly to the right and uses the
            // same score, |dx| + 2|dy|.
            var nodes = this.OrgChart.NodesPanel.GetNodes();
            OrgChartNode selectedNode = null;
            var thisCenter = RectUtil.GetCenter(this.Bounds);
            double closest = double.MaxValue;

            foreach (OrgChartNode node in nodes)
            {
                if (!this.CanNavigateTo(node))
                {
                    continue;
                }
                var otherCenter = RectUtil.GetCenter(node.Bounds);
                if (node == this || otherCenter.X <= thisCenter.X)
                {
                    continue;
                }
                double dist = Math.Abs(thisCenter.X - otherCenter.X) + this.NavigationConstant * Math.Abs(thisCenter.Y - otherCenter.Y);
                if (closest > dist)
                {
                    selectedNode = node;
                    closest = dist;
                }

            }
            if (selectedNode != null)
                selectedNode.Focus();
        }
        private void FocusTop()
        {
            // Vertical moves swap the weights to 2|dx| + |dy|. Example: from (100,100), a node at
            // (100,40) scores 60 and beats one at (70,90), which scores 70.
            var nodes = this.OrgChart.NodesPanel.GetNodes();
            OrgChartNode selectedNode = null;
            var thisCenter = RectUtil.GetCenter(this.Bounds);
            double closest = double.MaxValue;

            foreach (OrgChartNode node in nodes)
            {
                if (!this.CanNavigateTo(node))
                {
                    continue;
                }
                var otherCenter = RectUtil.GetCenter(node.Bounds);
                if (node == this || otherCenter.Y >= thisCenter.Y)
                {
                    continue;
                }
                double dist = this.NavigationConstant * Math.Abs(thisCenter.X - otherCenter.X) + Math.Abs(thisCenter.Y - otherCenter.Y);
                if (closest > dist)
                {
                    selectedNode = node;
                    closest = dist;
                }

            }
            if (selectedNode != null)
                selectedNode.Focus();
        }
        private void FocusBottom()
        {
            // Mirror of FocusTop. It only considers centers strictly below and uses the same
            // score, 2|dx| + |dy|.
            var nodes = this.OrgChart.NodesPanel.GetNodes();
            OrgChartNode selectedNode = null;
            var thisCenter = RectUtil.GetCenter(this.Bounds);
            double closest = double.MaxValue;

            foreach (OrgChartNode node in nodes)
            {
                if (!this.CanNavigateTo(node))
                {
                    continue;
                }
                var otherCenter = RectUtil.GetCenter(node.Bounds);
                if (node == this || otherCenter.Y <= thisCenter.Y)
                {
                    continue;
                }
                double dist = this.NavigationConstant * Math.Abs(thisCenter.X - otherCenter.X) + Math.Abs(thisCenter.Y - otherCenter.Y);
                if (closest > dist)
                {
                    selectedNode = node;

                    closest = dist;
                }

            }
            if (selectedNode != null)
                selectedNode.Focus();
        }
        private bool CanNavigateTo(OrgChartNode node)
        {
            // A node is a target only when its control is realized, Visible and enabled.
            if (!(node.Control != null && node.Control.Visibility == Visibility.Visible) || !node.Control.IsEnabled)
            {
                return false;
            }
            return true; 
        }
        private OrgChartNode CreateChildNode()
        {
            // The object initializer sets Level one below this node, the parent link and the
            // chart. The new node has no sources yet, so the chart setter has no dispatchers to
            // update.
            return new OrgChartNode()
            {
                Level = this.Level + 1,
                ParentNode = this,
                OrgChart = OrgChart
            };
        }

        private bool MeasureItem(bool forceMeasure = false)
        {
            // Returns false without measuring when the node is already measured, unless measuring
            // is forced or the node is the root. Otherwise it marks the node measured and returns
            // the layout's result.
            if (!forceMeasure && this.IsMeasured && this != this.OrgChart.RootNode)
                return false;

            this.IsMeasured = true;
            return OrgChart.Layout.MeasureItem(this);
        }

        private void CleanupNode()
        {
            // Removes this node's tooltip, content, template and local style from the outgoing
            // control. It also clears ActiveNode when this node holds it. A set Control requires
            // OrgChart to be non-null here.
            if (Control == null)
            {
                return;
            }

            ToolTipService.SetToolTip(Control, null);

            Control.Content = null;
            Control.ContentTemplate = null;
            Control.ClearValue(FrameworkElement.StyleProperty);

            // If this node is about to be cleaned up then no longer
            // maintain a reference to it as the active node.
            if (this.OrgChart.ActiveNode == this)
                this.OrgChart.ActiveNode = null;

        }

        private void InitializeNode()
        {
            // Links the control back to this node, then fills content and tooltip. When
            // ElementSize was measured before, IsSizeChanged records whether the new control's
            // size differs from it. Otherwise IsSizeChanged is false.
            if (Control != null)
            {
                this.Control.Node = this;

                this.InitializeContent(this.Control);

                this.InitializeToolTip(this.Control);

                if (!ElementSize.IsEmpty)
                {
                    System.Windows.Size size = Control.GetSize();

                    IsSizeChanged = ElementSize != size;
                }
                else
                {
                    IsSizeChanged = false;
                }

            }
            else
            {
                IsSizeChanged = false;
            }
        }

        private void InitializeToolTip(OrgChartNodeControl nodeCtrl)
        {
            // Tooltips need a layout and must be allowed by both the chart and the layout. A
            // ContentTemplate shows the data item itself; otherwise ToolTipPath supplies a value.
            // With neither, no tooltip is set.
            if (NodeLayout == null || !OrgChart.AllowToolTips || !NodeLayout.AllowToolTips)
                return;

            if (NodeLayout.ToolTipContentTemplate != null)
            {
                ToolTip toolTip = new ToolTip();
                toolTip.Content = Data;
                toolTip.ContentTemplate = NodeLayout.ToolTipContentTemplate;
                if (OrgChart.ToolTipStyle != null)
                {
                    toolTip.Style = OrgChart.ToolTipStyle;
                }
                ToolTipService.SetToolTip(nodeCtrl, toolTip);
            }
            else if (!string.IsNullOrEmpty(NodeLayout.ToolTipPath))
            {
                FastReflectionHelper helper = new FastReflectionHelper(false, NodeLayout.ToolTipPath);
                ToolTip toolTip = new ToolTip();
                toolTip.Content = helper.GetPropertyValue(Data);
                // This assigns the layout's ToolTipContentTemplate, which is null in this branch.
                toolTip.ContentTemplate = NodeLayout.ToolTipContentTemplate;
                if (OrgChart.ToolTipStyle != null)
                {
                    toolTip.Style = OrgChart.ToolTipStyle;
                }
                ToolTipService.SetToolTip(nodeCtrl, toolTip);
            }
        }

        private void InitStyle(OrgChartNodeControl nodeCtrl)
        {
            // Style precedence: the node's own Style, then the layout's NodeStyle, then the
            // chart's NodeStyle. If none is set, the local value is cleared so an implicit or
            // theme style can apply.
            if (this.Style != null)
            {
                nodeCtrl.Style = this.Style;
            }
            else if (NodeLayout != null && NodeLayout.NodeStyle != null)
            {
                nodeCtrl.Style = NodeLayout.NodeStyle;
            }
            else if (OrgChart != null && OrgChart.NodeStyle != null)
            {
                nodeCtrl.Style = OrgChart.NodeStyle;
            }
            else
            {
                nodeCtrl.ClearValue(FrameworkElement.StyleProperty);
            }
        }
        private void FastItemsSourceEvent(object sender, FastItemsSourceEventArgs ea)
        {
            if (ChangeNode == null)
            {
                ChangeNode = this;
            }

            FastItemsSource sourceFastItemsSource = sender as FastItemsSource;

            switch (ea.Action)
            {
                case FastItemsSourceEventAction.ItemChanged:
                    // The changed child sits at its source's block start plus the event position.
                    // If the changed property is one of that child's child-collection property
                    // names, the first source registered under it is dropped with its nodes. The
                    // child's collections are then rebuilt.
                    var changedChild = this.ChildItems[this.GetItemsSourceStartIndex(sourceFastItemsSource) + ea.Position];
                    var nodeLayout = changedChild.NodeLayout;
                    if (nodeLayout != null && changedChild.ChildPropertyNamesByItemsSource.ContainsValue(ea.PropertyName))
                    {
                        System.Collections.IEnumerable  itemsSource = null;
                        foreach (var kvp in changedChild.ChildPropertyNamesByItemsSource)
                        {
                            if (kvp.Value == ea.PropertyName)
                            {
                                itemsSource = kvp.Key;
                                break;
                            }
                        }

                        if (itemsSource != null)
                        {
                            var childFastItemsSource = changedChild.FastItemsSourcesByItemsSource[itemsSource];
                            changedChild.RemoveChildItems(childFastItemsSource, 0, childFastItemsSource.Count);
                            changedChild.RemoveItemsSource(itemsSource);
                        }

                        OrgChart.NodeLayoutManager.InitializeChildCollections(changedChild);
                    }

                    break;

                case FastItemsSourceEventAction.Reset:
                    // Removal starts at this source's block and stops at the first node from
                    // another source. The count is also clamped to what remains in ChildItems.
                    RemoveChildItems(sourceFastItemsSource, 0, ChildItems.Count);
                    break;

                case FastItemsSourceEventAction.Add:
                    {
                        InsertChildItems(sourceFastItemsSource, ea.Position, ea.Count);
                        break;
                    }
                case FastItemsSourceEventAction.Delete:
                    {
                        // create a copy of the current SelectedNodes so we can raise 
                        // the SelectedItemsCollectionChanged event later if any of the nodes are deselected
                        SelectedOrgChartNodesCollection oldSelectedNodes = new SelectedOrgChartNodesCollection(OrgChart);
                        oldSelectedNodes.InternalAddRangeSilently(OrgChart.SelectedNodes);

                        RemoveChildItems(sourceFastItemsSource, ea.Position, ea.Count);

                        // if the SelectedNodes collection was updated, fire the SelectedItemsCollectionChanged
                        OrgChart.OnSelectedNodesCollectionChanged(oldSelectedNodes, OrgChart.SelectedNodes);

                        break;
                    }
                case FastItemsSourceEventAction.Replace:
                    {
                        // A replace is handled as a removal followed by an insertion of the same
                        // count at the same position.
                        RemoveChildItems(sourceFastItemsSource, ea.Position, ea.Count);
                        InsertChildItems(sourceFastItemsSource, ea.Position, ea.Count);
                        break;
                    }
            }
            if (ChangeNode == this)
            {
                // After any action, this node and its parent must be remeasured. The chart
                // rearrange is skipped during the initial load done by AddItemsSource.
                this.IsMeasured = false;
                if (this.ParentNode != null)
                    this.ParentNode.IsMeasured = false;

                if (!OrgChart.IsInitializing)
                    OrgChart.RearrangeElements(true, false);

                ChangeNode = null;
            }
        }

        /// <summary>
        /// Builds count nodes from the source items starting at position, inserts them into the
        /// source's block, and only then loads each new node's own child collections.
        /// </summary>
        private void InsertChildItems(FastItemsSource sender, int position, int count)
        {
            List<OrgChartNode> newNodes = new List<OrgChartNode>() { Capacity = count };

            for (int i = 0; i < count; i++)
            {
                OrgChartNode orgChild = CreateChildNode();
                orgChild.Data = sender[position + i];
                orgChild.ParentFastItemsSource = sender;

                // Example: with InitialTreeDepth 2, a new child at Level 2 starts collapsed. The
                // stop flag keeps this from triggering a rearrange or a property notification.
                if (OrgChart.InitialTreeDepth != -1 && orgChild.Level >= OrgChart.InitialTreeDepth)
                {
                    orgChild.IsStoppedRearrange = true;
                    orgChild.IsExpanded = false;
                    orgChild.IsStoppedRearrange = false;
                }

                // The layout is chosen from the data, this node's layout, this node's Level and
                // the property name the source came from. Because Data and the chart are set, the
                // NodeLayoutAssigned event is raised here.
                orgChild.NodeLayout = OrgChart.NodeLayoutManager.GetNodeLayout(orgChild.Data, NodeLayout, Level, ChildPropertyNamesByItemsSource[sender.ItemsSource]);
                newNodes.Add(orgChild);
            }

            int start = GetItemsSourceStartIndex(sender);

            // Example: with a first source of 3 items, an item added at position 1 of the second
            // source lands at ChildItems index 4.
            ChildItems.InsertRange(start + position, newNodes);

            for (int i = 0; i < count; i++)
            {
                OrgChartNode node = ChildItems[start + position + i];

                OrgChart.NodeLayoutManager.InitializeChildCollections(node);
            }
        }

        /// <summary>
        /// Each node is unselected with its subtree and derendered before it leaves ChildItems.
        /// RemoveAt shifts the next node into the same index, so realPosition never changes.
        /// </summary>
        private void RemoveChildItems(FastItemsSource sender, int position, int count)
        {
            int start = GetItemsSourceStartIndex(sender);

            int realPosition = start + position;
            // Example: with 5 children, a block start of 2 and a count of 10, at most 3 removals
            // are tried.
            count = Math.Min(ChildItems.Count - start, count);
            for (int i = 0; i < count; i++)
            {
                OrgChartNode node = ChildItems[realPosition];

                // check if the current item in the fis belongs to the sender fis, as temporaly there can be items from another fis.
                if (node.ParentFastItemsSource != sender)
                {
                    continue;
                }

                OrgChart.UnselectNodeHierarchically(node);
                OrgChart.NodesPanel.Derender(node);

                ChildItems.RemoveAt(realPosition);
            }
        }

        /// <summary>
        /// Sums the Counts of the sources enumerated before fis. Example: sources A (3 items) and B
        /// (2 items) give C a start of 5. A source that is not registered gets the total count.
        /// </summary>
        private int GetItemsSourceStartIndex(FastItemsSource fis)
        {
            int start = 0;

            foreach (KeyValuePair<IEnumerable, FastItemsSource> kvp in FastItemsSourcesByItemsSource)
            {
                if (kvp.Value == fis)
                    break;

                start += kvp.Value.Count;
            }

            return start;
        }

        #region ISelectableObject Members
        /// <summary>
        /// Gets or sets whether the node is selected.
        /// </summary>
        public virtual bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // The request is ignored when there is no NodeLayout; otherwise the chart handles it.
            // PropertyChanged compares the field's value from before the chart call with the
            // requested value, not with the value the field ends up holding.
            set
            {
                if (this.NodeLayout != null)
                {
                    bool oldIsSelected = _isSelected;

                    if (value)
                    {
                        this.OrgChart.SelectNode(this, OrgChartInvokeAction.Code);
                    }
                    else
                    {
                        this.OrgChart.UnselectNode(this);
                    }

                    if (oldIsSelected != value)
                        OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Writes the field directly and refreshes the control's visual state without raising
        /// PropertyChanged.
        /// </summary>
        protected internal virtual void SetSelected(bool isSelected)
        {
            _isSelected = isSelected;

            if (this.Control != null)
            {
                this.Control.UpdateVisualState(false);
            }
        }

        #region ISelectableObject Members

        /// <summary>
        /// The explicit interface members forward to the public members, so both paths behave the
        /// same.
        /// </summary>
        bool ISelectableObject.IsSelected
        {
            get { return this.IsSelected; }
            set { this.IsSelected = value; }
        }

        void ISelectableObject.SetSelected(bool isSelected)
        {
            this.SetSelected(isSelected);
        }

        #endregion

        #endregion ISelectableObject Members
    }
}
