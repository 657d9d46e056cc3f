using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Infragistics.Samples.Framework;
using Infragistics.Windows.DataPresenter;


namespace IGDataPresenter.Samples.Display
{
	public partial class PresentationFormats : SampleContainer
	{
		#region Constructor

		/// <summary>
		/// Partial class; the grid and view list are declared in the paired XAML file.
		/// </summary>
		public PresentationFormats()
		{
			// Fields xdp and cbXdpView stay null until this call builds the XAML tree.
			InitializeComponent();
		}

		#endregion Constructor

		#region xdp_Loaded

		/// <summary>
		/// Gives the presenter a few records and lists its presentation formats; choosing one switches the presenter to it.
		/// </summary>
		private void xdp_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded comes again each time the page is shown again; it sets the same records and list.
			this.xdp.DataSource = new[]
			{
				new { Product = "Apples", Category = "Fruit", UnitPrice = 1.20m, InStock = 140 },
				new { Product = "Bread", Category = "Bakery", UnitPrice = 2.50m, InStock = 35 },
				new { Product = "Cheddar", Category = "Dairy", UnitPrice = 4.75m, InStock = 60 },
				new { Product = "Coffee", Category = "Beverages", UnitPrice = 7.90m, InStock = 24 },
				new { Product = "Oranges", Category = "Fruit", UnitPrice = 1.60m, InStock = 90 }
			};

			this.cbXdpView.ItemsSource = Enum.GetValues(typeof(PresentationFormat));
			this.cbXdpView.SetBinding(Selector.SelectedItemProperty, new Binding("View") { Source = this.xdp, Mode = BindingMode.TwoWay });
		}

		#endregion xdp_Loaded
	}
}
