/*
 * Applies a theme to xamOutlookBar once the sample has loaded, after first reading every entry in
 * that theme's resource set. The constructor attaches the Loaded handler. The handler calls the
 * static hydration method, which walks the resource set and all of its merged dictionaries, and
 * only then sets the Theme property, so the resources are read before the control switches to the
 * theme.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using Infragistics.Windows.OutlookBar;
using Infragistics.Windows.Themes;

namespace FenmeVex.Samples.Style
{
    public partial class Theming : SampleContainer
    {
        #region Constructor

        public Theming()
        {
            this.InitializeComponent();

            this.Loaded += OnSampleLoaded;
        }

        #endregion // Constructor

        #region OnSampleLoaded

        public void OnSampleLoaded(object sender, RoutedEventArgs e)
        {
            Theming.HydrateAllThemeResources("IGTheme");

            xamOutlookBar.Theme = "IGTheme";
        }

        #endregion //OnSampleLoaded

        #region HydrateAllThemeResources

        // Theme resources are loaded lazily, only when they are first referenced,
        // so every resource is accessed here to load the whole theme up front.
        public static void HydrateAllThemeResources(string theme)
        {
            ResourceDictionary resources = ThemeManager.GetResourceSet(theme, "*");

            Theming.AccessAllThemeResources(resources);
        }

        private static void AccessAllThemeResources(ResourceDictionary resources)
        {
            foreach (System.Collections.DictionaryEntry de in resources)
            {
                // Reading Value is the only purpose of this loop, and the local variable is thrown
                // away.
                object value = de.Value;
            }

            // Recursion reaches merged dictionaries nested at any depth.
            foreach (ResourceDictionary rd in resources.MergedDictionaries)
                Theming.AccessAllThemeResources(rd);
        }

        #endregion //HydrateAllThemeResources
    }
}
