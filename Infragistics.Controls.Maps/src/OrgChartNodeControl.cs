using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// The control that draws one <see cref="OrgChartNode"/> of a <see cref="XamOrgChart"/>: its content,
    /// its selected and expanded states, and an expansion indicator that expands or collapses it.
    /// </summary>
    [TemplatePart(Name = ExpansionIndicatorName, Type = typeof(ButtonBase))]
    [TemplateVisualState(GroupName = "SelectionStates", Name = "Unselected")]
    [TemplateVisualState(GroupName = "SelectionStates", Name = "Selected")]
    [TemplateVisualState(GroupName = "ExpansionStates", Name = "Expanded")]
    [TemplateVisualState(GroupName = "ExpansionStates", Name = "Collapsed")]
    public class OrgChartNodeControl : ContentControl
    {
        #region Members

        private const string ExpansionIndicatorName = "ExpansionIndicator";
        private OrgChartNode _node;
        private ButtonBase _expansionIndicator;

        #endregion Members

        #region Constructors

        static OrgChartNodeControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OrgChartNodeControl), new FrameworkPropertyMetadata(typeof(OrgChartNodeControl)));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the node this control draws; the control follows the node's expansion.
        /// </summary>
        public OrgChartNode Node
        {
            get
            {
                return this._node;
            }
            internal set
            {
                if (this._node != null)
                {
                    this._node.PropertyChanged -= this.OnNodePropertyChanged;
                    OrgChartNodeAutomationPeer peer = UIElementAutomationPeer.FromElement(this) as OrgChartNodeAutomationPeer;
                    if (peer != null)
                    {
                        peer.ReleaseNode(this._node);
                    }
                }
                this._node = value;
                if (this._node != null)
                {
                    this._node.PropertyChanged += this.OnNodePropertyChanged;
                }
                this.UpdateVisualState(false);
            }
        }

        /// <summary>
        /// Gets or sets whether the control is one of the node controls the panel draws, as opposed to
        /// the hidden control the panel measures nodes with.
        /// </summary>
        internal bool IsRendering { get; set; }

        #endregion Properties

        #region Methods

        #region Public

        /// <summary>
        /// Finds the expansion indicator and brings it and the visual states up to date.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (this._expansionIndicator != null)
            {
                this._expansionIndicator.Click -= this.OnExpansionIndicatorClick;
            }

            base.OnApplyTemplate();

            this._expansionIndicator = this.GetTemplateChild(ExpansionIndicatorName) as ButtonBase;
            if (this._expansionIndicator != null)
            {
                this._expansionIndicator.Click += this.OnExpansionIndicatorClick;
            }

            this.UpdateExpansionIndicatorVisibility();
            this.UpdateExpansionIndicatorStyle();
            this.UpdateVisualState(false);
        }

        #endregion Public

        #region Internal

        /// <summary>
        /// Returns the size the control takes with its current content and style.
        /// </summary>
        internal Size GetSize()
        {
            this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return this.DesiredSize;
        }

        /// <summary>
        /// Shows the indicator as the node's <see cref="OrgChartNode.ExpansionIndicatorVisibility"/> says;
        /// when that is null, only a node with children it may show has one.
        /// </summary>
        internal void UpdateExpansionIndicatorVisibility()
        {
            if (this._expansionIndicator == null || this.Node == null)
            {
                return;
            }

            Visibility? visibility = this.Node.ExpansionIndicatorVisibility;
            if (visibility == null)
            {
                visibility = this.Node.ChildItems.Count > 0 && !this.Node.IsMaxDepthAchieved ? Visibility.Visible : Visibility.Collapsed;
            }
            this._expansionIndicator.Visibility = visibility.Value;
        }

        /// <summary>
        /// Gives the indicator the node's <see cref="OrgChartNode.ExpansionIndicatorStyle"/>, or the
        /// template's style when that is null.
        /// </summary>
        internal void UpdateExpansionIndicatorStyle()
        {
            if (this._expansionIndicator == null || this.Node == null)
            {
                return;
            }

            if (this.Node.ExpansionIndicatorStyle != null)
            {
                this._expansionIndicator.Style = this.Node.ExpansionIndicatorStyle;
            }
            else
            {
                this._expansionIndicator.ClearValue(FrameworkElement.StyleProperty);
            }
        }

        /// <summary>
        /// Moves to the Selected or Unselected and the Expanded or Collapsed states of the node.
        /// </summary>
        internal void UpdateVisualState(bool useTransitions)
        {
            bool isSelected = this.Node != null && this.Node.IsSelected;
            bool isExpanded = this.Node == null || this.Node.IsExpanded;
            VisualStateManager.GoToState(this, isSelected ? "Selected" : "Unselected", useTransitions);
            VisualStateManager.GoToState(this, isExpanded ? "Expanded" : "Collapsed", useTransitions);
        }

        #endregion Internal

        #region Protected

        /// <summary>
        /// Returns an <see cref="OrgChartNodeAutomationPeer"/> for a control that draws a node.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if (this.Node == null)
            {
                return base.OnCreateAutomationPeer();
            }
            return new OrgChartNodeAutomationPeer(this);
        }

        /// <summary>
        /// Passes the key to the node: arrows move the focus, +, - and Enter expand or collapse, Space selects.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && this.Node != null)
            {
                e.Handled = this.Node.HandleKeyDown(e);
            }
        }

        /// <summary>
        /// Makes the node the chart's active node.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (this.Node != null)
            {
                this.Node.OrgChart.ActiveNode = this.Node;
            }
        }

        /// <summary>
        /// Focuses the control; a single click selects the node and raises NodeClick, a double click
        /// raises NodeDoubleClick.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (this.Node == null)
            {
                return;
            }

            this.Focus();
            XamOrgChart orgChart = this.Node.OrgChart;
            if (e.ClickCount == 2)
            {
                orgChart.RaiseNodeDoubleClick(new OrgChartNodeClickEventArgs(this, e));
            }
            else
            {
                orgChart.SelectNode(this.Node, OrgChartInvokeAction.Click);
                orgChart.RaiseNodeClick(new OrgChartNodeClickEventArgs(this, e));
            }
        }

        /// <summary>
        /// Raises the chart's NodeMouseDown.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.Node != null)
            {
                this.Node.OrgChart.RaiseNodeMouseDown(new OrgChartNodeMouseEventArgs(this, e));
            }
        }

        /// <summary>
        /// Raises the chart's NodeMouseMove.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.Node != null)
            {
                this.Node.OrgChart.RaiseNodeMouseMove(new OrgChartNodeMouseEventArgs(this, e));
            }
        }

        /// <summary>
        /// Raises the chart's NodeMouseWheel.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.Node != null)
            {
                this.Node.OrgChart.RaiseNodeMouseWheel(new OrgChartNodeMouseWheelEventArgs(this, e));
            }
        }

        #endregion Protected

        #region Private

        private void OnExpansionIndicatorClick(object sender, RoutedEventArgs e)
        {
            if (this.Node != null)
            {
                this.Node.IsExpanded = !this.Node.IsExpanded;
            }
        }

        private void OnNodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsExpanded")
            {
                this.UpdateVisualState(true);
            }
        }

        #endregion Private

        #endregion Methods
    }
}
