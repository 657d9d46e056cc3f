// Stands in for the outside theme manager: finds a theme's dictionaries in its theme assembly.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Windows.Themes
{
    /// <summary>
    /// Gives the resources of a theme, one dictionary per grouping (the controls it styles), loaded once and shared.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// The grouping of the outlook bar's styles.
        /// </summary>
        internal const string OutlookBarGrouping = "xamOutlookBar";

        // The groupings "*" stands for: those of the controls here.
        private static readonly string[] Groupings = { OutlookBarGrouping };

        private static readonly Dictionary<string, ResourceDictionary> ResourceSets = new Dictionary<string, ResourceDictionary>();

        /// <summary>
        /// Returns the resources of <paramref name="theme"/> for <paramref name="grouping"/>, or, for "*",
        /// a dictionary merging those of every grouping. A theme "NameTheme" lives in the assembly
        /// Infragistics.Themes.NameTheme, a grouping's dictionary in its file "Name.grouping.xaml".
        /// The same set is returned on every call, so resources loaded through one caller are loaded for all.
        /// </summary>
        public static ResourceDictionary GetResourceSet(string theme, string grouping)
        {
            string key = theme + "|" + grouping;
            ResourceDictionary set;
            if (ResourceSets.TryGetValue(key, out set))
                return set;

            set = new ResourceDictionary();
            if (grouping == "*")
            {
                foreach (string name in Groupings)
                    set.MergedDictionaries.Add(GetResourceSet(theme, name));
            }
            else
            {
                string prefix = theme.EndsWith("Theme", StringComparison.Ordinal) ? theme.Substring(0, theme.Length - "Theme".Length) : theme;
                set.Source = new Uri(string.Format("/Infragistics.Themes.{0};component/{1}.{2}.xaml", theme, prefix, grouping), UriKind.Relative);
            }

            ResourceSets[key] = set;
            return set;
        }
    }
}
