/*
 * Code-behind for a XAML-defined view; the constructor does nothing beyond loading the
 * markup-declared content.
 */
using Infragistics.Samples.Framework;
using System.Windows.Controls;

namespace IGCarouselListBox.Samples.Styling
{
	public partial class CustomCarouselListBoxItemStyle
	{
		#region Constructor

		public CustomCarouselListBoxItemStyle( )
		{
            InitializeComponent();
		}

		#endregion // Constructor

	}
}
