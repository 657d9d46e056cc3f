/*
 * Markup-driven page where the constructor's single call builds the whole view from the paired
 * XAML file.
 */
using System.Windows.Controls;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Display
{
    public partial class DropDownButtonDisplayMode : SampleContainer
    {
        public DropDownButtonDisplayMode()
        {
            InitializeComponent();
        }
    }
}
