using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Controls.Charts;
using Infragistics.Samples.Framework;

namespace MelvoBex.Samples.Display
{
    /// <summary>
    /// Interaction logic for GaugeGalleryPage2.xaml
    /// </summary>

    public partial class GaugeGalleryPage2 : SampleContainer
    {
        /// <summary>
        /// Only builds the page from its XAML; this page has no code-driven behaviour.
        /// </summary>
        public GaugeGalleryPage2()
        {
            // Required to initialize variables
            InitializeComponent();
        }
    }
}
