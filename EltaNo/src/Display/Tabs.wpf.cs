/*
 * Code-behind for a sample container whose content is declared entirely in markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Display
{
    public partial class Tabs : SampleContainer
    {
        public Tabs()
        {
            // Loads that markup.
            InitializeComponent();
        }
    }
}
