/*
 * Page built from its paired XAML, with a code-behind that adds nothing beyond loading it.
 */
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Display
{
    public partial class MinCalendarMode : SampleContainer
    {
        public MinCalendarMode()
        {
            InitializeComponent();
        }
    }
}
