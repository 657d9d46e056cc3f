/*
 * Holds no logic of its own: constructing the page loads its XAML-declared content into the
 * SampleContainer.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Display
{
    public partial class SpinButtons : SampleContainer
    {
        public SpinButtons()
        {
            InitializeComponent();
        }
    }
}
