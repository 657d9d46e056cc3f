// Stands in for the sample host's shared strings (outside code that is not here): the theme
// names the Theming pages show.
namespace Infragistics.Samples.Shared.Resources
{
    /// <summary>
    /// Texts shared by the sample pages.
    /// </summary>
    public static class CommonStrings
    {
        public static string XW_ThemeSupport_IGTheme { get { return "IG"; } }

        public static string XW_ThemeSupport_DefaultTheme { get { return "Default"; } }

        public static string XW_ThemeSupport_Office2010BlueTheme { get { return "Office 2010 Blue"; } }

        public static string XW_ThemeSupport_Office2013Theme { get { return "Office 2013"; } }

        public static string XW_ThemeSupport_Metro { get { return "Metro"; } }

        public static string XW_ThemeSupport_MetroDark { get { return "Metro Dark"; } }

        public static string XW_ThemeSupport_RoyalDark { get { return "Royal Dark"; } }
    }
}
