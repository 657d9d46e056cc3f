/*
 * Code-behind whose constructor only builds the view from its XAML markup.
 */
namespace IGCarouselListBox.Samples.Styling
{
	public partial class ProvidingAnItemTemplate
	{
		#region Constructor

		public ProvidingAnItemTemplate()
		{
			this.InitializeComponent();
		}

		#endregion // Constructor
	}
}
