/*
 * Code-behind for a sample container whose whole layout is defined in its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;

namespace EltaNo.Samples.Display
{
    public partial class ApplicationMenu2010 : SampleContainer
    {
        public ApplicationMenu2010()
        {
            // Loads the content declared in markup.
            InitializeComponent();
        }
    }
}
