/*
 * Builds a page that switches the theme applied to a xamPropertyGrid and lists five WPF control
 * instances. The constructor loads the XAML, then fills a combo box with seven themes and a list
 * with the controls. When a theme is selected, the page's resources lose any dictionaries tied to
 * xamPropertyGrid and gain the chosen theme's dictionary, if the theme has one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Infragistics.Samples.Shared.Tools;
using Infragistics.Samples.Shared.Models;
using CommonStrings = Infragistics.Samples.Shared.Resources.CommonStrings;

namespace GarriRex.Samples.Styling
{
    public partial class Theming : Infragistics.Samples.Framework.SampleContainer
    {
        #region Constructor
        /// <summary>
        /// Theming constructor.
        /// </summary>
        public Theming()
        {
            // InitializeComponent must run first, since both helpers below use named controls from
            // the XAML.
            InitializeComponent();
            this.InitializeSample();
            this.InitializeSampleData();
        }

        /// <summary>
        /// Initializes sample library and all its UI controls.
        /// </summary>
        public void InitializeSample()
        {
            // Populate the available themes
            List<Theme> allThemes = new List<Theme>() { 
				new Theme("IG", CommonStrings.XW_ThemeSupport_IGTheme, new Uri("/Infragistics.Themes.IGTheme;component/IG.xamPropertyGrid.xaml", UriKind.Relative)),
                new Theme("Default", CommonStrings.XW_ThemeSupport_DefaultTheme, null),
                new Theme("Office2010", CommonStrings.XW_ThemeSupport_Office2010BlueTheme, new Uri("/Infragistics.Themes.Office2010BlueTheme;component/Office2010Blue.xamPropertyGrid.xaml", UriKind.Relative)),
                new Theme("Office2013", CommonStrings.XW_ThemeSupport_Office2013Theme, new Uri("/Infragistics.Themes.Office2013Theme;component/Office2013.xamPropertyGrid.xaml", UriKind.Relative)),
                new Theme("RoyalDark", CommonStrings.XW_ThemeSupport_RoyalDark, new Uri("/Infragistics.Themes.RoyalDarkTheme;component/RoyalDark.xamPropertyGrid.xaml", UriKind.Relative)),
                new Theme("Metro", CommonStrings.XW_ThemeSupport_Metro, new Uri("/Infragistics.Themes.MetroTheme;component/Metro.xamPropertyGrid.xaml", UriKind.Relative)), 
                new Theme("MetroDark", CommonStrings.XW_ThemeSupport_MetroDark, new Uri("/Infragistics.Themes.MetroDarkTheme;component/MetroDark.xamPropertyGrid.xaml", UriKind.Relative))
			};

            // Each Theme pairs a key, a display string and a dictionary URI; Default has a null
            // URI, so choosing it only removes the previous theme's dictionaries.
            themeChangeCombo.ItemsSource = allThemes;
            // Index 0 is the IG theme.
            themeChangeCombo.SelectedIndex = 0;
        }

        
        private void themeChangeCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // AddedItems can be empty, for example when the selection is cleared, and then the
            // resources are left unchanged.
            if (e.AddedItems.Count > 0)
            {
                Theme selectedTheme = (Theme)e.AddedItems[0];

                // Old theme dictionaries are removed before a new one is merged, so switching from
                // Office2013 to Metro does not leave both merged.
                ThemeResourceHelper.RemoveResourceDictionariesForControl(this.Resources, "xamPropertyGrid");

                if (selectedTheme.ThemeUri != null)
                {
                    // The URIs are relative pack paths into separate theme assemblies, which must
                    // be referenced for this load to succeed.
                    this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = selectedTheme.ThemeUri });
                }
            }
        }

        /// <summary>
        /// Fills ListOfTypes with one new instance each of five WPF control types and selects the
        /// first, the Button.
        /// </summary>
        private void InitializeSampleData()
        {
            var dataSource = new ArrayList();
            dataSource.Add(new System.Windows.Controls.Button());
            dataSource.Add(new System.Windows.Controls.Grid());
            dataSource.Add(new System.Windows.Controls.Page());
            dataSource.Add(new System.Windows.Controls.StackPanel());
            dataSource.Add(new System.Windows.Controls.TextBox());
            this.ListOfTypes.ItemsSource = dataSource;
            this.ListOfTypes.SelectedIndex = 0;
        }
        #endregion
    }
}
