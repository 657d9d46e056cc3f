// Stands in for the outside carousel list box library: the settings of the carousel's view.
using System.Windows;

namespace Infragistics.Windows.Controls
{
    /// <summary>
    /// How a <see cref="XamCarouselListBox"/> lays out its items; a change re-arranges the carousel
    /// that holds these settings, which a Freezable tells its owner of.
    /// </summary>
    public class CarouselViewSettings : Freezable
    {
        #region ItemsPerPage

        /// <summary>
        /// Identifies the <see cref="ItemsPerPage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsPerPageProperty = DependencyProperty.Register(
            "ItemsPerPage", typeof(int), typeof(CarouselViewSettings), new PropertyMetadata(5));

        /// <summary>
        /// How many items the ring shows at once, the selected one in front; the rest are hidden.
        /// </summary>
        public int ItemsPerPage
        {
            get { return (int)this.GetValue(ItemsPerPageProperty); }
            set { this.SetValue(ItemsPerPageProperty, value); }
        }

        #endregion ItemsPerPage

        #region ScaleItems

        /// <summary>
        /// Identifies the <see cref="ScaleItems"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ScaleItemsProperty = DependencyProperty.Register(
            "ScaleItems", typeof(bool), typeof(CarouselViewSettings), new PropertyMetadata(true));

        /// <summary>
        /// Whether items further back on the ring are drawn smaller.
        /// </summary>
        public bool ScaleItems
        {
            get { return (bool)this.GetValue(ScaleItemsProperty); }
            set { this.SetValue(ScaleItemsProperty, value); }
        }

        #endregion ScaleItems

        #region FadeItems

        /// <summary>
        /// Identifies the <see cref="FadeItems"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FadeItemsProperty = DependencyProperty.Register(
            "FadeItems", typeof(bool), typeof(CarouselViewSettings), new PropertyMetadata(true));

        /// <summary>
        /// Whether items further back on the ring are drawn fainter.
        /// </summary>
        public bool FadeItems
        {
            get { return (bool)this.GetValue(FadeItemsProperty); }
            set { this.SetValue(FadeItemsProperty, value); }
        }

        #endregion FadeItems

        /// <summary>
        /// Creates an empty instance, as Freezable cloning needs.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CarouselViewSettings();
        }
    }
}
