/*
 * Code-behind for a sample container; the partial class is completed by generated code that
 * supplies the markup loader called here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Display
{
    /// <summary>
    /// Interaction logic for TabGroups.xaml
    /// </summary>
    public partial class TabGroups : SampleContainer
    {
        #region Constructor
        public TabGroups()
        {
            // Loads the declared layout.
            InitializeComponent();
        }
        #endregion
    }
}
