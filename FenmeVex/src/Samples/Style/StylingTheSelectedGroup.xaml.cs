/*
 * Code-behind for a sample page whose constructor only loads the XAML markup through
 * InitializeComponent and adds no further logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using Infragistics.Windows.OutlookBar;

namespace FenmeVex.Samples.Style
{
    public partial class StylingTheSelectedGroup : SampleContainer
    {
        public StylingTheSelectedGroup()
        {
            InitializeComponent();
        }
    }
}
