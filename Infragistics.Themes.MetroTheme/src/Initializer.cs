/*
 * Declares a public class with only an empty constructor, so instances hold no state.
 */
using System.Windows;

namespace Infragistics.Themes.MetroTheme
{
    public class Initializer
    {
        public Initializer()
        {
        }
    }
}
