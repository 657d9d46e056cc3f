namespace EltaNo.Samples.Display
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 
    using Infragistics.Windows.Editors;

    /// <summary>
    /// Interaction logic for ApplicationMenu.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">This sample shows you how to customize the application menu of a <see cref="XamRibbon"/>.
	///</para>
	/// <para class="body">The Application Menu is a dropdown menu that appears when the application menu button is clicked. You
	///populate the application menu by adding items to its Items collection.
	///	</para>
	///	</remarks>
    public partial class ApplicationMenu : SampleContainer
    {
        public ApplicationMenu() : base()
        {
            // All application menu content is declared in XAML, and this call builds it, so the
            // page needs no other setup code.
            this.InitializeComponent();
        }
    }
}
