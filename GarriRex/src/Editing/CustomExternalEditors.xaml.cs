using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;
using GarriRex.Samples.DataModel;
using System.Threading;

namespace GarriRex.Samples.Editing
{
    public partial class CustomExternalEditors : SampleContainer
    {
        /// <summary>
        /// Shows an organization, whose Employees the grid expands through
        /// EmployeeCollectionCustomizer.
        /// </summary>
        public CustomExternalEditors()
        {
            InitializeComponent();
            // Only ja-JP, in any letter case, selects the JA types, as on the sibling pages.
            if (Thread.CurrentThread.CurrentCulture.Name.ToLower() == "ja-jp")
                xamPropertyGrid1.SelectedObject = new OrganizationJA();
            else
                xamPropertyGrid1.SelectedObject = new OrganizationEN();
        }
    }
}
