/*
 * Partial code-behind class whose page content comes entirely from its XAML half, which is loaded
 * once at construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Data
{
    public partial class xamCurrencyInputMasks : SampleContainer
    {
        public xamCurrencyInputMasks()
        {
            InitializeComponent();            
        }
    }
}
