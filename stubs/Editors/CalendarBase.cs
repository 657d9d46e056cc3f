// Stands in for the outside calendar (not here): a WPF Calendar whose look a resource provider
// can set.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// A calendar drawn in the colours of its <see cref="ResourceProvider"/>'s resource set.
    /// </summary>
    public class CalendarBase : Calendar
    {
        #region ResourceProvider

        /// <summary>
        /// Identifies the <see cref="ResourceProvider"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ResourceProviderProperty = DependencyProperty.Register("ResourceProvider",
            typeof(CalendarResourceProvider), typeof(CalendarBase), new PropertyMetadata(null, OnResourceProviderChanged));

        /// <summary>
        /// Gives the calendar's colours; null (or the Generic set) leaves the calendar to its style.
        /// </summary>
        public CalendarResourceProvider ResourceProvider
        {
            get { return (CalendarResourceProvider)this.GetValue(ResourceProviderProperty); }
            set { this.SetValue(ResourceProviderProperty, value); }
        }

        private static void OnResourceProviderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CalendarBase)d).OnResourceProviderChanged(e);
        }

        /// <summary>
        /// Sets the background and border of the new resource set, or clears them so the style's show.
        /// </summary>
        protected virtual void OnResourceProviderChanged(DependencyPropertyChangedEventArgs e)
        {
            CalendarResourceProvider provider = (CalendarResourceProvider)e.NewValue;
            Brush[] brushes = provider == null ? null : provider.GetBrushes();
            if (brushes == null)
            {
                this.ClearValue(BackgroundProperty);
                this.ClearValue(BorderBrushProperty);
            }
            else
            {
                this.Background = brushes[0];
                this.BorderBrush = brushes[1];
            }
        }

        #endregion
    }
}
