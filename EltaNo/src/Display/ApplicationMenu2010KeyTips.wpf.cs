/*
 * Code-behind for another sample container, whose visible content all comes from its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;

namespace EltaNo.Samples.Display
{
    public partial class ApplicationMenu2010KeyTips : SampleContainer
    {
        public ApplicationMenu2010KeyTips()
        {
            // Builds the element tree from the markup.
            InitializeComponent();
        }
    }
}
