// Stands in for the sample host's shared models (outside code that is not here): a theme a
// sample page can choose.
using System;

namespace Infragistics.Samples.Shared.Models
{
    /// <summary>
    /// A theme a sample page offers: its key, the text shown for it and the dictionary it loads.
    /// </summary>
    public class Theme
    {
        /// <summary>
        /// Creates a theme; a null <paramref name="themeUri"/> is the default theme, which loads no dictionary.
        /// </summary>
        public Theme(string key, string displayName, Uri themeUri)
        {
            this.Key = key;
            this.ThemeName = displayName;
            this.ThemeUri = themeUri;
        }

        /// <summary>
        /// The theme's key.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// The text shown for the theme.
        /// </summary>
        public string ThemeName { get; private set; }

        /// <summary>
        /// The resource dictionary of the theme, or null for the default theme.
        /// </summary>
        public Uri ThemeUri { get; private set; }

        /// <summary>
        /// Returns the text shown for the theme, so a list without a display member shows it too.
        /// </summary>
        public override string ToString()
        {
            return this.ThemeName;
        }
    }
}
