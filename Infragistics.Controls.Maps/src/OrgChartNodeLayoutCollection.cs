using System.Collections.ObjectModel;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// A collection of <see cref="OrgChartNodeLayout"/> objects.
    /// </summary>
    public class OrgChartNodeLayoutCollection : ObservableCollection<OrgChartNodeLayout>
    {
        /// <summary>
        /// Returns the first layout whose <see cref="OrgChartNodeLayout.Key"/> is the given name, or null.
        /// </summary>
        /// <param name="key">The name of a child collection property.</param>
        public OrgChartNodeLayout FromKey(string key)
        {
            foreach (OrgChartNodeLayout layout in this)
            {
                if (layout.Key == key)
                {
                    return layout;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first layout whose <see cref="OrgChartNodeLayout.TargetTypeName"/> is the given
        /// short type name, or null.
        /// </summary>
        /// <param name="shortTypeName">A type name without its namespace.</param>
        public OrgChartNodeLayout FromTargetTypeName(string shortTypeName)
        {
            foreach (OrgChartNodeLayout layout in this)
            {
                if (layout.TargetTypeName == shortTypeName)
                {
                    return layout;
                }
            }
            return null;
        }
    }
}
