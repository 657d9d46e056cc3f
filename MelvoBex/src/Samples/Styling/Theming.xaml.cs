/*
 * Switches the page's gauge theme from a combo box and from next and previous buttons. On load it
 * fills the combo with a list of themes, each with an optional resource dictionary URI, selects
 * the first one and wires up the buttons. A selection change removes the gauge dictionaries from
 * the page resources and merges in the chosen one. The Default entry has no URI, so choosing it
 * adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Samples.Framework;
using Infragistics.Samples.Shared.Models;

using Res = Infragistics.Samples.Shared.Resources;
using Infragistics.Samples.Shared.Tools;

namespace MelvoBex.Samples.Styling
{
    /// <summary>
    /// Interaction logic for Theming.xaml
    /// </summary>

    public partial class Theming : SampleContainer
    {
        #region Members
        /// <summary>
        /// Not set by this page; the theme list is a local in the load handler.
        /// </summary>
        protected List<Theme> GaugeThemes = null;
        #endregion // Members

        #region Constructor
        public Theming()
        {
            // Required to initialize variables
            InitializeComponent();
            this.SampleLoaded += new System.EventHandler(Theming_SampleLoaded);
        }

        private void Theming_SampleLoaded(object sender, System.EventArgs e)
        {
            // The order of this list is the order the buttons cycle through. The Default entry has
            // a null URI, which means no theme dictionary is added for it.
            var gaugeThemes = new List<Theme>()
            {                
                    new Theme("IG", Res.CommonStrings.XW_ThemeSupport_IGTheme, new Uri("/Infragistics.Themes.IGTheme;component/IG.xamGauges.xaml", UriKind.Relative)),
                    new Theme("Default", Res.CommonStrings.XW_ThemeSupport_DefaultTheme, null),
                    new Theme("Blue", Res.CommonStrings.XW_ThemeSupport_Office2010BlueTheme, new Uri("/Infragistics.Themes.Office2010BlueTheme;component/Office2010Blue.xamGauges.xaml", UriKind.Relative)),
                    new Theme("Metro", Res.CommonStrings.XW_ThemeSupport_Metro, new Uri("/Infragistics.Themes.MetroTheme;component/Metro.xamGauges.xaml", UriKind.Relative)),
                    new Theme("MetroDark", Res.CommonStrings.XW_ThemeSupport_MetroDark, new Uri("/Infragistics.Themes.MetroDarkTheme;component/MetroDark.xamGauges.xaml", UriKind.Relative)),
                    new Theme("RoyalDark", Res.CommonStrings.XW_ThemeSupport_RoyalDark, new Uri("/Infragistics.Themes.RoyalDarkTheme;component/RoyalDark.xamGauges.xaml", UriKind.Relative)),
            };

            this.themeComboBox.ItemsSource = gaugeThemes;
            // Selecting index 0 shows the first theme in the combo before either button is used.
            this.themeComboBox.SelectedIndex = 0;

            btnNext.Click += new RoutedEventHandler(OnNextItemButtonClick);
            btnPrevious.Click += new RoutedEventHandler(OnPreviousItemButtonClick);
        }

        private void themeChangeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the newly selected item matters. When nothing is added, as when the selection
            // is cleared, the resources are left alone.
            if (e.AddedItems.Count > 0)
            {
                var theme = (Theme)e.AddedItems[0];
                // Runs even for Default, whose URI is null, so that choice goes through the same
                // removal and then merges nothing new.
                ThemeResourceHelper.RemoveResourceDictionariesForControl(Resources, "xamGauge");                
                if (theme.ThemeUri != null)
                {
                    this.Resources.MergedDictionaries.Add(new ResourceDictionary()
                    {
                        Source = theme.ThemeUri
                    });
                }               
            }
        }

        private void OnPreviousItemButtonClick(object sender, RoutedEventArgs e)
        {
            // Wraps backwards: from index 0 it jumps to the last item, which is index 5 with six
            // themes.
            if (themeComboBox.SelectedIndex == 0)
            {
                themeComboBox.SelectedIndex = themeComboBox.Items.Count - 1;
            } 
            else
            {
                themeComboBox.SelectedIndex--;
            }
        }

        private void OnNextItemButtonClick(object sender, RoutedEventArgs e)
        {
            // Wraps forward with modulo: with six themes, index 5 goes to (5+1)%6 = 0.
            themeComboBox.SelectedIndex = (themeComboBox.SelectedIndex + 1) % themeComboBox.Items.Count;
        }
        #endregion // Constructor
    }
}
