namespace EltaNo.Samples.Display
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 
    using Infragistics.Windows.Editors;

    /// <summary>
    /// Interaction logic for MenuTools.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">A <see cref="MenuTool"/> is a tool that represents a menu item, as well
	/// as a container to other Ribbon related tools.</para>
	///	</remarks>
    public partial class MenuTools : SampleContainer
    {
        public MenuTools() : base()
        {
            // The menu tools and the tools nested in them are declared in the XAML this call
            // loads.
            this.InitializeComponent();
        }
    }
}
