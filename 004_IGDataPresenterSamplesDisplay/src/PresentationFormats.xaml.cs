using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Controls;
using Infragistics.Controls.Editors;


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
	}
}
