/*
 * SampleContainer-derived page whose constructor only runs the generated loader for its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;

namespace VeldaVik.Samples.Data
{
    public partial class xamNumericInputMasks : SampleContainer
    {
        public xamNumericInputMasks()
        {
            // Loads the markup and assigns any named elements to their generated fields.
            InitializeComponent();            
        }
    }
}
