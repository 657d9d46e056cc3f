using System.Windows.Controls;

namespace MelvoBex.Custom
{
    /// <summary>
    /// Interaction logic for DigitalGauge.xaml
    /// </summary>
    public partial class DigitalGauge : UserControl
    {
        public DigitalGauge()
        {
            // InitializeComponent loads DigitalGauge.xaml: a segmented display showing a reading.
            InitializeComponent();
        }
    }
}
