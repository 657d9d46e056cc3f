// Stands in for the sample host's shared tools (outside code that is not here): keeps theme
// dictionaries from stacking.
using System;
using System.Linq;
using System.Windows;

namespace Infragistics.Samples.Shared.Tools
{
    /// <summary>
    /// Helpers for the theme dictionaries a sample page merges.
    /// </summary>
    public static class ThemeResourceHelper
    {
        /// <summary>
        /// Removes from <paramref name="resources"/> the merged theme dictionaries of the control named:
        /// those whose source file is named "&lt;Theme&gt;.&lt;control&gt;…xaml", so "xamGauge" matches "IG.xamGauges.xaml".
        /// </summary>
        public static void RemoveResourceDictionariesForControl(ResourceDictionary resources, string controlName)
        {
            string part = "." + controlName;
            foreach (ResourceDictionary dictionary in resources.MergedDictionaries.ToList())
            {
                if (dictionary.Source != null &&
                    dictionary.Source.OriginalString.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0)
                    resources.MergedDictionaries.Remove(dictionary);
            }
        }
    }
}
