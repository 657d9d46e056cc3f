/*
 * Code-behind whose constructor only calls InitializeComponent to load the page's XAML markup,
 * adding no further behavior.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;

namespace FenmeVex.Samples.Style
{
    public partial class StylingTheSelectedGroupHeader : SampleContainer
    {
        public StylingTheSelectedGroupHeader()
        {
            InitializeComponent();
        }
    }
}
