/*
 * Code-behind whose constructor only builds the view from its XAML markup.
 */
namespace IGCarouselListBox.Samples.EditingAndSelection
{
	public partial class XmlDataBinding
	{
		public XmlDataBinding()
		{
			InitializeComponent();
		}
	}
}
