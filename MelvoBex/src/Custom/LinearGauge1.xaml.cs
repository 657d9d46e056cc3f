using System.Windows.Controls;

namespace MelvoBex.Custom
{
    /// <summary>
    /// Interaction logic for LinearGauge1.xaml
    /// </summary>
    public partial class LinearGauge1 : UserControl
    {
        public LinearGauge1()
        {
            // InitializeComponent loads LinearGauge1.xaml: a linear gauge with a range and a needle.
            InitializeComponent();
        }
    }
}
