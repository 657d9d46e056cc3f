/*
 * Code-behind that only loads its paired XAML markup into a SampleContainer-derived page.
 */
using System.Windows.Controls;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Data
{
    public partial class DataModes : SampleContainer
    {
        public DataModes()
        {
            InitializeComponent();
        }
    }
}
