using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Windows.DataPresenter;
using Infragistics.Samples.Shared.Models;
using GarriRex.Samples.DataModel;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Threading;

namespace GarriRex.Samples.Editing
{
    /// <summary>
	/// Interaction logic for XamDataCardsIntegration.xaml
	/// </summary>
	public partial class XamDataCardsIntegration : Infragistics.Samples.Framework.SampleContainer
    {
        #region Constructor

        /// <summary>
        /// Builds the page from its XAML. The named XamDataCards control exists only after
        /// InitializeComponent has run, so any code that touches it must come after this call.
        /// It then shows the employees of a sample organization.
        /// </summary>
        public XamDataCardsIntegration()
        {
            // Loads the markup that creates xamDataCards1 inside LayoutRoot; skipping this leaves
            // the sample container with no content.
            InitializeComponent();
            // Only ja-JP, in any letter case, selects the JA types, as on the sibling pages.
            if (Thread.CurrentThread.CurrentCulture.Name.ToLower() == "ja-jp")
                this.xamDataCards1.DataSource = new OrganizationJA().Employees;
            else
                this.xamDataCards1.DataSource = new OrganizationEN().Employees;
        }        

        #endregion
    }
}
