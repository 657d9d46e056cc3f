/*
 * Code-behind for a sample container with no code-side logic beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Display
{  
    public partial class TabItemAreaToolbarSample : SampleContainer
    {
        #region Constructor
        public TabItemAreaToolbarSample()
        {
            // Creates and connects the elements declared in markup.
            InitializeComponent();
        }
        #endregion
    }
}
