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
	/// Interaction logic for XamDataCarouselIntegration.xaml
	/// </summary>
	public partial class XamDataCarouselIntegration : Infragistics.Samples.Framework.SampleContainer        {

		#region Constructor

		/// <summary>
		/// Builds the page from its XAML. The named XamDataCarousel control exists only after
		/// InitializeComponent has run, so any code that touches it must come after this call.
		/// It then shows the employees of a sample organization.
		/// </summary>
		public XamDataCarouselIntegration()
		{
			// required to initialize variables
			this.InitializeComponent();
			// Only ja-JP, in any letter case, selects the JA types, as on the sibling pages.
			if (Thread.CurrentThread.CurrentCulture.Name.ToLower() == "ja-jp")
				this.xamDataCarousel1.DataSource = new OrganizationJA().Employees;
			else
				this.xamDataCarousel1.DataSource = new OrganizationEN().Employees;
		}

		#endregion
	}
}
