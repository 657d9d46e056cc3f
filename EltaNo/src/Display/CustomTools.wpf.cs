namespace EltaNo.Samples.Display
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 
    using Infragistics.Windows.Editors;

    /// <summary>
    /// Interaction logic for CustomTools.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">A ribbon can contain the following tools.</para>
	///	<para class="code">
    /// ButtonTool - represents a button<br/>
    /// MenuTool - represents a menu item. Can also function as a container for other tools.<br/>
    /// GalleryTool - represents a gallery. <br/>
    /// TextEditorTool - represents an editable textbox<br/>
    /// ToggleButtonTool - represents a button whose state can be toggled<br/>
    /// CustomButtonTool - represents a custom button<br/>
    /// </para>
    /// <para class="body">This sample demonstrates how build a custom tool that can be hosted on a Tab.</para>
	///	</remarks>
    public partial class CustomTools : SampleContainer
    {
        public CustomTools()
            : base()
        {
            // The custom tool is declared in the XAML loaded here; its ribbon behavior comes from
            // CustomButtonTool's static constructor and ToolProxy, not from this page.
            this.InitializeComponent();
        }
    }
}
