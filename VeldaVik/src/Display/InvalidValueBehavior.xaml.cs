/*
 * Code-behind that only loads its XAML-defined content when the SampleContainer page is
 * constructed.
 */
using System.Windows.Controls;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Display
{
    public partial class InvalidValueBehavior : SampleContainer
    {
        public InvalidValueBehavior()
        {
            InitializeComponent();
        }
    }
}
