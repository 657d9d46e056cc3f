/*
 * Exposes an org chart node control to UI Automation as a tree item that supports the selection
 * item, expand/collapse and read-only value patterns. Every read and write goes to the
 * OrgChartNode behind the control. Selection uses the node's IsSelected flag and the chart's
 * SelectedNodes and SelectNode, and expansion uses the node's IsExpanded. Changes to those two
 * node properties come back as automation property-changed events. The handler that forwards them
 * is attached in the constructor and detached only through ReleaseNode. Child peers come from the
 * realized controls of the node's child nodes.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

#endregion // Using

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Exposes <see cref="OrgChartNodeControl"/>.
    /// </summary>
    public class OrgChartNodeAutomationPeer : FrameworkElementAutomationPeer, ISelectionItemProvider, IExpandCollapseProvider, IValueProvider
    {
        #region Constructors

        /// <summary>
        /// Initializes a new 
        /// <see cref="OrgChartNodeAutomationPeer"/> 
        /// class.
        /// </summary>
        /// <param name="owner"></param>
        public OrgChartNodeAutomationPeer(OrgChartNodeControl owner)
            : base(owner)
        {
            // Subscribes to the data node, not the control, so IsSelected and IsExpanded changes
            // reach automation clients. The control calls ReleaseNode when it gives up the node,
            // so the node keeps no reference to this peer.
            if (owner != null)
            {
                // ReleaseNode must receive this same node object for the handler to be removed,
                // since the subscription is on the node and not on the control.
                OwningNodeControl.Node.PropertyChanged += this.OnNodePropertyChanged;
            }
        }

        #endregion // Constructors

        #region Base class overrides

        #region GetAutomationControlTypeCore

        /// <summary>
        /// TreeItem pairs with the Tree control type reported by the chart's own peer, so clients
        /// see the chart as a tree of these items.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.TreeItem;
        }

        #endregion // GetAutomationControlTypeCore

        #region GetChildrenCore

        protected override List<AutomationPeer> GetChildrenCore()
        {
            if (this.OwningNodeControl != null && this.OwningNodeControl.Node == null)
                return new List<AutomationPeer>();

            // Children are listed in ChildNodes order. A child node with no realized Control gets
            // no peer and is left out. A cached peer is reused before a new one is created.
            List<AutomationPeer> peers = new List<AutomationPeer>(this.OwningNodeControl.Node.ChildNodes.Count);
            foreach (OrgChartNode childNode in this.OwningNodeControl.Node.ChildNodes)
            {
                if (childNode.Control != null)
                {
                    AutomationPeer childPeer = UIElementAutomationPeer.FromElement(childNode.Control);
                    if (childPeer == null)
                        childPeer = UIElementAutomationPeer.CreatePeerForElement(childNode.Control);
                    if (childPeer != null)
                        peers.Add(childPeer);
                }
            }

            return peers;
        }

        #endregion // GetChildrenCore

        #region GetClassNameCore

        /// <summary>
        /// The literal name is used only when there is no owner; otherwise the runtime type name is
        /// reported, so a derived control reports its own name.
        /// </summary>
        protected override string GetClassNameCore()
        {
            if (this.Owner != null)
                return this.Owner.GetType().Name;

            return "OrgChartNode";
        }

        #endregion // GetClassNameCore

        #region GetNameCore

        /// <summary>
        /// The name comes from the first non-empty source in this order: the base peer's name, then
        /// the labeled-by element's name, then the node's Data.ToString(). If all are empty, the
        /// result stays null or empty.
        /// </summary>
        protected override string GetNameCore()
        {
            string nameCore = base.GetNameCore();
            if (String.IsNullOrEmpty(nameCore))
            {
                AutomationPeer labeledByCore = this.GetLabeledByCore();
                if (labeledByCore != null)
                {
                    nameCore = labeledByCore.GetName();
                }
                if (String.IsNullOrEmpty(nameCore) && this.OwningNodeControl != null && this.OwningNodeControl.Node != null && this.OwningNodeControl.Node.Data != null)
                {
                    nameCore = this.OwningNodeControl.Node.Data.ToString();
                }
            }
            return nameCore;
        }

        #endregion // GetNameCore

        #region Base class overrides - GetPattern

        public override object GetPattern(PatternInterface patternInterface)
        {
            // This peer implements all three patterns itself, so the same object is returned for
            // each of them.
            if (patternInterface == PatternInterface.Value ||
                 patternInterface == PatternInterface.SelectionItem ||
                 patternInterface == PatternInterface.ExpandCollapse)
            {
                return this;
            }

            return base.GetPattern(patternInterface);
        }

        #endregion // Base class overrides - GetPattern

        #endregion // Base class overrides

        #region Private Methods

        private OrgChartNodeControl OwningNodeControl
        {
            get
            {
                // Owner is the control given to the constructor, so this cast always matches the
                // constructor's parameter type.
                return (OrgChartNodeControl)this.Owner;
            }
        }

        internal void ReleaseNode(OrgChartNode node)
        {
            node.PropertyChanged -= this.OnNodePropertyChanged;
        }

        internal void RaiseExpandCollapsePropertyChangedEvent(bool newValue)
        {
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old state is not read but inferred as the opposite of the new one. For
                // example, passing true reports Collapsed changing to Expanded.
                ExpandCollapseState newState = newValue ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed;
                ExpandCollapseState oldState = newValue ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded;
                this.RaisePropertyChangedEvent(ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty, oldState, newState);
            }
        }

        internal void RaiseIsSelectedPropertyChangedEvent(bool isSelected)
        {
            // raise the automation event
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // As with expansion, the old value is taken as the negation of the new one, so
                // passing false reports true changing to false.
                this.RaisePropertyChangedEvent(SelectionItemPatternIdentifiers.IsSelectedProperty, !isSelected, isSelected);
            }
        }
        #endregion // Private Methods

        #region Event Handlers

        private void OnNodePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Nothing is raised while the control has no Parent. The value sent is re-read through
            // this peer's IsSelected or IsExpanded. Any other property name is ignored.
            if (this.OwningNodeControl != null && this.OwningNodeControl.Parent != null)
            {
                switch (e.PropertyName)
                {
                    case "IsSelected":
                        RaiseIsSelectedPropertyChangedEvent(IsSelected);
                        break;
                    case "IsExpanded":
                        RaiseExpandCollapsePropertyChangedEvent(IsExpanded);
                        break;
                }
            }     
        }

        #endregion

        #region ISelectionItemProvider Members

        /// <summary>
        /// A disabled control throws ElementNotEnabledException before any change is made.
        /// Selection here goes through the chart's SelectNode with the MouseMove action rather than
        /// by setting IsSelected directly.
        /// </summary>
        public void AddToSelection()
        {
            if (this.OwningNodeControl == null)
                return;

            if (!this.OwningNodeControl.IsEnabled)
                throw new ElementNotEnabledException();

            if (this.OwningNodeControl.Node != null)
            {
                this.OwningNodeControl.Node.OrgChart.SelectNode(this.OwningNodeControl.Node, OrgChartInvokeAction.MouseMove);
            }

        }

        /// <summary>
        /// Only the node's own flag is cleared; any other selected nodes stay selected.
        /// </summary>
        public void RemoveFromSelection()
        {
            if (this.OwningNodeControl == null)
                return;

            if (!this.OwningNodeControl.IsEnabled)
                throw new ElementNotEnabledException();

            if (this.OwningNodeControl.Node != null)
            {
                this.OwningNodeControl.Node.IsSelected = false;
            }
        }

        public void Select()
        {
            if (this.OwningNodeControl == null)
                return;

            if (!this.OwningNodeControl.IsEnabled)
                throw new ElementNotEnabledException();

            if (this.OwningNodeControl.Node != null)
            {
                // SelectedNodes is cleared before the flag is set so that this node ends up as the
                // only selection. Reversing the two steps would clear this node too.
                this.OwningNodeControl.Node.OrgChart.SelectedNodes.Clear();
                this.OwningNodeControl.Node.IsSelected = true;
            }
        }

        /// <summary>
        /// This reports false both when there is no control or node and when the node is collapsed.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                if (this.OwningNodeControl == null)
                    return false;

                return this.OwningNodeControl.Node != null ? this.OwningNodeControl.Node.IsExpanded : false;
            }
        }

        public bool IsSelected
        {
            get
            {
                if (this.OwningNodeControl == null)
                    return false;

                return this.OwningNodeControl.Node != null ? this.OwningNodeControl.Node.IsSelected : false;
            }
        }

        /// <summary>
        /// The chart that owns the node serves as the selection container. When the node is null,
        /// the result is null.
        /// </summary>
        public IRawElementProviderSimple SelectionContainer
        {
            get 
            {
                // The chart that holds the node is the container of its selection.
                OrgChartNode node = this.OwningNodeControl.Node;
                AutomationPeer chartPeer = node != null ? UIElementAutomationPeer.CreatePeerForElement(node.OrgChart) : null;
                return chartPeer != null ? this.ProviderFromPeer(chartPeer) : null;
            }
        }

        #endregion

        #region IExpandCollapseProvider Members

        public void Collapse()
        {

            // Unlike the selection methods, expand and collapse make no IsEnabled check. They do
            // nothing when there is no control or node.
            if (this.OwningNodeControl != null && this.OwningNodeControl.Node != null)
            {
                this.OwningNodeControl.Node.IsExpanded = false;
            }
        }

        public void Expand()
        {
            if (this.OwningNodeControl != null && this.OwningNodeControl.Node != null)
            {
                this.OwningNodeControl.Node.IsExpanded = true;
            }
        }

        public ExpandCollapseState ExpandCollapseState
        {
            get 
            {
                // A node with no children is still reported as Collapsed; LeafNode is never
                // returned.
                if (this.OwningNodeControl != null && this.OwningNodeControl.Node != null && this.OwningNodeControl.Node.IsExpanded)
                {
                    return ExpandCollapseState.Expanded;
                }
                return ExpandCollapseState.Collapsed;
            }
        }

        #endregion

        #region IValueProvider Members

        public bool IsReadOnly
        {
            get 
            {
                // The value pattern is read-only, which is consistent with SetValue always
                // throwing InvalidOperationException.
                return true;
            }
        }

        public void SetValue(string value)
        {
            throw new InvalidOperationException();
        }

        public string Value
        {
            get 
            {
                // The value matches the Data.ToString() fallback used by GetNameCore, but here it
                // is an empty string when there is no node or no data.
                return OwningNodeControl.Node != null && OwningNodeControl.Node.Data != null ? OwningNodeControl.Node.Data.ToString() : string.Empty;
            }
        }

        #endregion
    }
}
