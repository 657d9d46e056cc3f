using Infragistics;
using Infragistics.Controls;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Represents a collection of selected <see cref="OrgChartNode"/>
    /// </summary>
    public class SelectedOrgChartNodesCollection : SelectedCollectionBase<OrgChartNode>
    {
        /// <summary>
        /// Constructs new <see cref="SelectedOrgChartNodesCollection"/>
        /// </summary>
        public SelectedOrgChartNodesCollection(XamOrgChart orgChart)
        {
            // A null chart is allowed; AddItem and OnSelectionChanged both check for it.
            OrgChart = orgChart;
        }

        /// <summary>
        /// The <see cref="XamOrgChart"/> associated with this collection.
        /// </summary>
        public XamOrgChart OrgChart { get; protected internal set; }

        /// <summary>
        /// Creates a new instance of <see cref="SelectedOrgChartNodesCollection"/>
        /// </summary>
        protected override SelectedCollectionBase<OrgChartNode> CreateNewInstance()
        {
            return new SelectedOrgChartNodesCollection(OrgChart);
        }

        /// <summary>
        /// Adds an item at a specific index
        /// </summary>
        /// <param name="index">The index at which to insert the new <see cref="OrgChartNode"/></param>
        /// <param name="item">The item to add</param>
        protected override void AddItem(int index, OrgChartNode item)
        {
            // Without a chart there is nothing to check against or notify, so the item goes
            // straight into the list.
            if (OrgChart != null)
            {
                base.AddItem(index, item);
            }
            else
            {
                // Skip all of the appropriate checks and just insert directly into the list.
                AddItemSilently(index, item);
            }
        }

        /// <summary>
        /// Raised after the changed to the selection.
        /// </summary>
        protected override void OnSelectionChanged(SelectedCollectionBase<OrgChartNode> oldCollection, SelectedCollectionBase<OrgChartNode> newCollection)
        {
            // The change is passed on only when a chart exists; the casts assume both collections
            // are this type, which CreateNewInstance makes sure of.
            if (OrgChart != null)
            {
                OrgChart.OnSelectedNodesCollectionChanged((SelectedOrgChartNodesCollection)oldCollection, (SelectedOrgChartNodesCollection)newCollection);
            }
        }
    }
}
