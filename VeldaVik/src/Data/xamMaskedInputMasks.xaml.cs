/*
 * Code-behind with no logic of its own: construction loads the paired XAML, which defines
 * everything shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Data
{
    public partial class xamMaskedInputMasks : SampleContainer
    {
        public xamMaskedInputMasks()
        {
            InitializeComponent();            
        }
    }
}
