/*
 * Constructs a SampleContainer page whose visual tree is declared wholly in the paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Data
{
    public partial class xamDateTimeInputMasks : SampleContainer
    {
        public xamDateTimeInputMasks()
        {
            InitializeComponent();
        }
    }
}
