#region Using

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

#endregion // Using

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Exposes XamOrgChartAutomationPeer type to UI Automation.
    /// </summary>
    public class XamOrgChartAutomationPeer : FrameworkElementAutomationPeer, ISelectionProvider
    {
        /// <summary>
        /// Initializes a new 
        /// <see cref="XamOrgChartAutomationPeer"/> 
        /// class.
        /// </summary>
        /// <param name="orgChart"></param>
        public XamOrgChartAutomationPeer(XamOrgChart orgChart)
            : base(orgChart)
        {   
        }

        #region XamOrgChart

        /// <summary>
        /// Gets the associated <see cref="XamOrgChart"/>
        /// </summary>
        public XamOrgChart XamOrgChart
        {
            // Returns null only when Owner is not a XamOrgChart; the constructor accepts only a
            // chart.
            get
            {
                return this.Owner as XamOrgChart;
            }
        }

        #endregion //XamOrgChart

        #region AutomationPeer Members

        /// <summary>
        /// See <see cref="AutomationPeer.GetChildrenCore()"/>.
        /// </summary>
        protected override List<AutomationPeer> GetChildrenCore()
        {
            // Only the root's direct children are reported here; each node's own peer reports its
            // children, so the automation tree follows the chart hierarchy. RootNode must be
            // non-null.
            IEnumerable<OrgChartNode> childNodes = this.XamOrgChart.RootNode.ChildNodes;
            List<AutomationPeer> childPeers = new List<AutomationPeer>();
            if (childNodes != null)
            {
                foreach (OrgChartNode childNode in childNodes)
                {
                    // Nodes with no realized control have no element to wrap and are left out of
                    // the automation tree.
                    if (childNode.Control != null)
                    {
                        // Reuse the element's existing peer if there is one, so repeated queries
                        // hand back the same peer.
                        AutomationPeer childPeer = UIElementAutomationPeer.FromElement(childNode.Control);
                        if (childPeer == null)
                            childPeer = UIElementAutomationPeer.CreatePeerForElement(childNode.Control);
                        if (childPeer != null)
                            childPeers.Add(childPeer);
                    }
                }
            }
            return childPeers;
        }

        /// <summary>
        /// Returns the object that supports the specified pattern, or null.
        /// </summary>
        /// <param name="patternInterface">An enumeration value that specifies the requested pattern.</param>
        /// <returns></returns>
        public override object GetPattern(PatternInterface patternInterface)
        {
            // The chart itself acts as the selection container, while each node peer supplies
            // SelectionItem.
            if (patternInterface == PatternInterface.Selection)
            {
                return this;
            }
            return base.GetPattern(patternInterface);
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Tree;
        }

        protected override string GetClassNameCore()
        {
            return this.Owner.GetType().Name;
        }

        protected override string GetNameCore()
        {
            // Name fallback order: explicit automation name, then the labeling element's name,
            // then the chart's Name. The result may still be empty.
            string nameCore = base.GetNameCore();
            if (String.IsNullOrEmpty(nameCore))
            {
                AutomationPeer labeledByCore = this.GetLabeledByCore();
                if (labeledByCore != null)
                {
                    nameCore = labeledByCore.GetName();
                }
                if (String.IsNullOrEmpty(nameCore) && this.XamOrgChart.Name != null)
                {
                    nameCore = this.XamOrgChart.Name;
                }
            }
            return nameCore;
        }
        #endregion

        #region ISelectionProvider Members

        /// <summary>
        /// Gets a value indicating whether more than one item can be selected 
        /// </summary>
        public bool CanSelectMultiple
        {
            get
            {
                // Extended and Multiple both allow several selected nodes; every other selection
                // type reports single selection.
                return this.XamOrgChart.SelectionType == OrgChartSelectionType.Extended ||
                       this.XamOrgChart.SelectionType == OrgChartSelectionType.Multiple;
            }
        }

        /// <summary>
        /// Get an array of <see cref="T:System.Windows.Automation.Provider.IRawElementProviderSimple"/> interfaces that represent the selected items in the containing element
        /// </summary>
        /// <returns></returns>
        public System.Windows.Automation.Provider.IRawElementProviderSimple[] GetSelection()
        {
            List<IRawElementProviderSimple> elements = new List<IRawElementProviderSimple>();
            // The result order follows SelectedNodes, with a peer looked up or created for each
            // node; nodes with no realized control have no peer and are left out.
            foreach(OrgChartNode node in this.XamOrgChart.SelectedNodes)
            {
                if (node.Control == null)
                    continue;
                AutomationPeer peer = UIElementAutomationPeer.FromElement(node.Control) ?? 
                                            UIElementAutomationPeer.CreatePeerForElement(node.Control);
                if (peer != null)
                    elements.Add(this.ProviderFromPeer(peer));
            }
            return elements.ToArray();
        }

        /// <summary>
        /// Gets a value indicating if a single property is required.
        /// </summary>
        public bool IsSelectionRequired
        {
            get
            {
                // Automation clients may leave the chart with no node selected.
                return false;
            }
        }

        #endregion
    }
}
