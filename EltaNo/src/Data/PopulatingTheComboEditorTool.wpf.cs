namespace EltaNo.Samples.Data
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 
    using Infragistics.Windows.Editors;

    /// <summary>
    /// Interaction logic for PopulatingTheComboEditorTool.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">This sample demonstrates how to populate a <see cref="ComboEditorTool"/> tool. The Font Family list in this sample uses the <see cref="Fonts.SystemFontFamilies"/> values.</para>
	///	<para class="body">In this case, the items are provided through the collection provided from the <see cref="ComboBoxItemsProvider"/>.</para>
	///	</remarks>
    public partial class PopulatingTheComboEditorTool : SampleContainer
    {
        public PopulatingTheComboEditorTool()
        {
            // InitializeComponent must run first, because it creates the XAML-named
            // fontFamilyCombo field; before this call that field is null.
            this.InitializeComponent();

            // The provider holds the item list, so the combo tool itself declares no items; each
            // installed font family becomes one entry.
            var fontSource = new Infragistics.Windows.Editors.ComboBoxItemsProvider();
            fontSource.ItemsSource = Fonts.SystemFontFamilies;

            this.fontFamilyCombo.ItemsProvider = fontSource;
        }
    }
}
