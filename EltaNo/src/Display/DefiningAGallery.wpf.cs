namespace EltaNo.Samples.Display
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 
    using Infragistics.Windows.Editors;

    /// <summary>
    /// Interaction logic for DefiningAGallery.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">This sample illustrates how to define a gallery within a <see cref="XamRibbon"/>.</para>
    /// </remarks>
    public partial class DefiningAGallery : SampleContainer
    {
        public DefiningAGallery()
        {
            // The gallery and its items are defined entirely in the XAML that this call loads.
            this.InitializeComponent();
        }
    }
}
