/*
 * Code-behind for a sample page. The constructor only calls InitializeComponent to build the page
 * from its XAML markup and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Windows.OutlookBar;
using Infragistics.Samples.Framework;

namespace FenmeVex.Samples.Style
{
    public partial class StylingTheOutlookBarGroups : SampleContainer
    {
        public StylingTheOutlookBarGroups()
        {
            InitializeComponent();
        }
    }
}
