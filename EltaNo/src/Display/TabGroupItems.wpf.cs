/*
 * Code-behind for a sample container that adds no logic of its own; its constructor only loads the
 * content declared in markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Infragistics.Samples.Framework;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Display
{
    /// <summary>
    /// Interaction logic for TabGroupItems.xaml
    /// </summary>
    public partial class TabGroupItems : SampleContainer
    {

        #region Constructor

        public TabGroupItems()
        {
            // Must run before any named element from the markup is used.
            InitializeComponent();
        }

        #endregion	//Constructor
    }
}
