/*
 * Code-behind for a WPF sample page derived from SampleContainer; its only logic is the
 * constructor, which loads the paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Ribbon;

namespace EltaNo.Samples.Styling
{
    /// <summary>
    /// Interaction logic for CreatingCustomThemesAdvanced.xaml
    /// </summary>
    public partial class CreatingCustomThemesAdvanced : Infragistics.Samples.Framework.SampleContainer
    {
        public CreatingCustomThemesAdvanced()
        {
            // Builds the XAML-declared elements; named fields stay null until this call runs.
            this.InitializeComponent();
        }
    }
}
