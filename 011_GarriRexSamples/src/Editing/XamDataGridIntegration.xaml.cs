using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Editors.Events;
using Infragistics.Samples.Shared.Models;
using Infragistics.Samples.Shared.Services;
using Infragistics.Windows.Helpers;
using GarriRex.Samples.DataModel;
using System.Windows.Markup;
using System.Windows.Media.Effects;

namespace GarriRex.Samples.Editing
{
    /// <summary>
    /// Interaction logic for XamDataGridIntegration.xaml
    /// </summary>
    public partial class XamDataGridIntegration : Infragistics.Samples.Framework.SampleContainer        
    {
		#region Constructor

		/// <summary>
		/// Builds the page from its XAML. The named XamDataGrid control exists only after
		/// InitializeComponent has run, so any code that touches it must come after this call.
		/// </summary>
		public XamDataGridIntegration()
		{
			// required to initialize variables
			this.InitializeComponent();
		}

		#endregion 
    }
}
