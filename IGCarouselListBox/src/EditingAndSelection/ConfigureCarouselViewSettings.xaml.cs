#if !SILVERLIGHT
using System.Windows.Automation;
using System.Windows.Controls;
#endif

namespace IGCarouselListBox.Samples.EditingAndSelection
{
	public partial class ConfigureCarouselViewSettings
	{
		#region Constructor

		public ConfigureCarouselViewSettings()
		{
			InitializeComponent();
		}

		#endregion // Constructor
	}
}
