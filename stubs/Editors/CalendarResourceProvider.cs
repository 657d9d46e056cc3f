// Stands in for the outside calendar's resource sets (not here): the colours each set draws the
// calendar in.
using System.Collections.Generic;
using System.Windows.Media;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// The colour schemes a calendar's resource provider offers.
    /// </summary>
    public enum CalendarResourceSet
    {
        /// <summary>The default scheme.</summary>
        IGTheme,

        /// <summary>No scheme: the calendar's own style.</summary>
        Generic,

        /// <summary>Office 2010, blue.</summary>
        Office2010Blue,

        /// <summary>Office 2010, black.</summary>
        Office2010Black,

        /// <summary>Office 2010, silver.</summary>
        Office2010Silver,

        /// <summary>Office 2007, blue.</summary>
        Office2k7Blue,

        /// <summary>Office 2007, black.</summary>
        Office2k7Black,

        /// <summary>Office 2007, silver.</summary>
        Office2k7Silver
    }

    /// <summary>
    /// Gives a calendar the colours of its <see cref="ResourceSet"/>.
    /// </summary>
    public class CalendarResourceProvider
    {
        // Background and border of each set; Generic has none.
        private static readonly Dictionary<CalendarResourceSet, string[]> Colors = new Dictionary<CalendarResourceSet, string[]>
        {
            { CalendarResourceSet.IGTheme, new[] { "#FFF5F9FC", "#FF1BA1E2" } },
            { CalendarResourceSet.Office2010Blue, new[] { "#FFDDE8F5", "#FF8DB2E3" } },
            { CalendarResourceSet.Office2010Black, new[] { "#FFD0D0D0", "#FF3B3B3B" } },
            { CalendarResourceSet.Office2010Silver, new[] { "#FFF0F1F2", "#FFA5ACB5" } },
            { CalendarResourceSet.Office2k7Blue, new[] { "#FFD5E4F7", "#FF6593CF" } },
            { CalendarResourceSet.Office2k7Black, new[] { "#FFC6C6C6", "#FF1E1E1E" } },
            { CalendarResourceSet.Office2k7Silver, new[] { "#FFEDEEF2", "#FF9199A4" } }
        };

        /// <summary>
        /// The colour scheme given.
        /// </summary>
        public CalendarResourceSet ResourceSet { get; set; }

        /// <summary>
        /// The background and border brushes of <see cref="ResourceSet"/>, or null for Generic.
        /// </summary>
        internal Brush[] GetBrushes()
        {
            string[] colors;
            if (!Colors.TryGetValue(this.ResourceSet, out colors))
                return null;

            BrushConverter converter = new BrushConverter();
            return new[] { (Brush)converter.ConvertFromString(colors[0]), (Brush)converter.ConvertFromString(colors[1]) };
        }
    }
}
