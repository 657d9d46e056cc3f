namespace EltaNo.Samples.Display
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Infragistics.Samples.Framework;
    using Infragistics.Windows.Ribbon; 

    /// <summary>
    /// Interaction logic for GroupVariants.xaml
    /// </summary>
	/// <remarks>
	/// <para class="body">This sample demonstrates what various groups look like when configured with multiple different configurations.</para>
	///	</remarks>
    public partial class GroupVariants : SampleContainer
    {
        public GroupVariants()
            : base()
        {
            // Each group variant is configured in XAML; this page adds no code of its own.
            this.InitializeComponent();
        }
    }
}
