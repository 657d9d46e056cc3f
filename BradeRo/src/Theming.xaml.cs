/*
 * Lets the user switch a calendar control between a built-in look and several packaged themes,
 * and, under the built-in look, between color schemes chosen with radio buttons. Picking a theme
 * in the combo box first removes the previous theme's merged dictionaries. A theme with a URI is
 * then merged in and the scheme buttons are disabled; a theme without one clears the resource
 * provider and re-enables them. A scheme button's Tag names a resource-set value, which becomes a
 * new resource provider on the calendar.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;
using Infragistics.Samples.Shared.Models;
using Infragistics.Samples.Shared.Tools;

namespace BradeRo.Samples.Style
{
	/// <summary>
	/// Interaction logic for Theming.xaml
	/// </summary>
	public partial class Theming : SampleContainer
	{
		public Theming()
			: base()
		{
			InitializeComponent();
			InitializeSample();
		}

		void InitializeSample()
		{
			// Only Default has a null URI, which sends the selection handler down its branch that
			// re-enables the color schemes.
			List<Theme> themes = new List<Theme> { 
				new Theme("Default", Infragistics.Samples.Shared.Resources.CommonStrings.XW_ThemeSupport_DefaultTheme, null),
				new Theme("Office2013", Infragistics.Samples.Shared.Resources.CommonStrings.XW_ThemeSupport_Office2013Theme, new Uri("/Infragistics.Themes.Office2013Theme;component/Office2013.xamCalendar.xaml", UriKind.Relative)),
				new Theme("RoyalDark", Infragistics.Samples.Shared.Resources.CommonStrings.XW_ThemeSupport_RoyalDark, new Uri("/Infragistics.Themes.RoyalDarkTheme;component/RoyalDark.xamCalendar.xaml", UriKind.Relative)),
				new Theme("Metro", Infragistics.Samples.Shared.Resources.CommonStrings.XW_ThemeSupport_Metro, new Uri("/Infragistics.Themes.MetroTheme;component/Metro.xamCalendar.xaml", UriKind.Relative)),
				new Theme("MetroDark", Infragistics.Samples.Shared.Resources.CommonStrings.XW_ThemeSupport_MetroDark, new Uri("/Infragistics.Themes.MetroDarkTheme;component/MetroDark.xamCalendar.xaml", UriKind.Relative))
			};

			themeChangeCombo.ItemsSource = themes;
			themeChangeCombo.SelectionChanged += themeChangeCombo_SelectionChanged;
			// The handler is attached before this assignment, so selecting index 0 runs it once at
			// startup.
			themeChangeCombo.SelectedIndex = 0;

			DefaultThemeRadio.IsChecked = true;
		}

		private void ColorScheme_Changed(object sender, RoutedEventArgs e)
		{
			RadioButton rbtn = sender as RadioButton;

			if (rbtn != null)
			{
				// The Tag is parsed ignoring case; a null Tag or a name that isn't a defined value
				// makes Enum.Parse throw.
				CalendarResourceSet colorScheme = (CalendarResourceSet)Enum.Parse(typeof(CalendarResourceSet), rbtn.Tag as string, true);

				ChangeCalendarResourceSet(colorScheme);
			}
		}

		private void ChangeCalendarResourceSet(CalendarResourceSet newCalendarResourceSet)
		{
            xamCalendar.ClearValue(CalendarBase.ResourceProviderProperty);

			xamCalendar.SetValue(CalendarBase.ResourceProviderProperty, new CalendarResourceProvider() { ResourceSet = newCalendarResourceSet });
		}

		private void themeChangeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0)
			{
				// Only the first newly selected item is applied.
				Theme theme = (Theme)e.AddedItems[0];

				// clear the old theme
				ThemeResourceHelper.RemoveResourceDictionariesForControl(Resources, "xamCalendar");

				if (theme.ThemeUri != null)
				{
					NullColorScheme.IsChecked = true;
					this.ChangeRadioButtonsState(this.RBHolder, false);
					xamCalendar.ClearValue(CalendarBase.ResourceProviderProperty);

					// apply the new theme
					Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = theme.ThemeUri });
				}
				else
				{
					xamCalendar.ClearValue(CalendarBase.ResourceProviderProperty);

					this.ChangeRadioButtonsState(this.RBHolder, true);
				}
			}
		}

		/// <summary>
		/// Recurses only through Panel children, so radio buttons nested inside a Border or
		/// ContentControl keep their state.
		/// </summary>
		private void ChangeRadioButtonsState(UIElement node, bool newState)
		{
			if (node is RadioButton)
			{
				((RadioButton)node).IsEnabled = newState;
			}
			else
			{
				if (node is Panel)
				{
					foreach (UIElement child in ((Panel)node).Children)
					{
						this.ChangeRadioButtonsState(child, newState);
					}
				}
			}
		}
	}
}
