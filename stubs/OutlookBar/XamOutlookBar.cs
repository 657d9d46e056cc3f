// Stands in for the outside outlook bar library: a bar of groups, each a header button; the
// selected group's header shows on top and its content below it.
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Themes;

namespace Infragistics.Windows.OutlookBar
{
    /// <summary>
    /// An outlook bar: a tab control whose tabs are <see cref="OutlookBarGroup"/> buttons stacked at the bottom,
    /// the selected group's header (a <see cref="SelectedGroupHeader"/>) on top and its content between them.
    /// </summary>
    public class XamOutlookBar : TabControl
    {
        private ResourceDictionary _themeResources;

        static XamOutlookBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamOutlookBar), new FrameworkPropertyMetadata(typeof(XamOutlookBar)));
        }

        #region Theme

        /// <summary>
        /// Identifies the <see cref="Theme"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThemeProperty = DependencyProperty.Register(
            "Theme", typeof(string), typeof(XamOutlookBar),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnThemeChanged)));

        /// <summary>
        /// The name of the theme the bar is drawn in (as "IGTheme"), or null for its default look.
        /// </summary>
        public string Theme
        {
            get { return (string)this.GetValue(ThemeProperty); }
            set { this.SetValue(ThemeProperty, value); }
        }

        private static void OnThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOutlookBar)d).OnThemeChanged((string)e.NewValue);
        }

        /// <summary>
        /// Replaces the previous theme's styles in the bar's resources by those of <paramref name="theme"/>,
        /// which apply to the bar and its groups.
        /// </summary>
        protected virtual void OnThemeChanged(string theme)
        {
            if (this._themeResources != null)
                this.Resources.MergedDictionaries.Remove(this._themeResources);

            this._themeResources = string.IsNullOrEmpty(theme) ? null : ThemeManager.GetResourceSet(theme, ThemeManager.OutlookBarGrouping);
            if (this._themeResources != null)
                this.Resources.MergedDictionaries.Add(this._themeResources);
        }

        #endregion Theme
    }

    /// <summary>
    /// A group of an outlook bar: its header is the button that selects it, its content shows while selected.
    /// </summary>
    public class OutlookBarGroup : TabItem
    {
        static OutlookBarGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OutlookBarGroup), new FrameworkPropertyMetadata(typeof(OutlookBarGroup)));
        }
    }

    /// <summary>
    /// The strip at the top of an outlook bar that shows the selected group's header.
    /// </summary>
    public class SelectedGroupHeader : ContentControl
    {
        static SelectedGroupHeader()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectedGroupHeader), new FrameworkPropertyMetadata(typeof(SelectedGroupHeader)));
        }
    }
}
