/*
 * Partial code-behind for a SampleContainer-based WPF sample; the layout comes from its XAML,
 * which the constructor loads.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Styling
{
    /// <summary>
    /// Interaction logic for CreatingCustomThemesSimple.xaml
    /// </summary>
    public partial class CreatingCustomThemesSimple : Infragistics.Samples.Framework.SampleContainer
    {
        public CreatingCustomThemesSimple()
        {
            // InitializeComponent is generated from the XAML and builds the element tree, so it
            // must run first.
            this.InitializeComponent();            
        }
    }
}
