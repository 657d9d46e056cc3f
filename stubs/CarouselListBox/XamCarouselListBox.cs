// Stands in for the outside carousel list box library: a list box whose items turn on a ring, the
// selected one in front.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Windows.Controls
{
    /// <summary>
    /// A list box laid out by a <see cref="CarouselPanel"/>: selecting an item turns the ring to bring it to the front.
    /// </summary>
    public class XamCarouselListBox : ListBox
    {
        static XamCarouselListBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamCarouselListBox), new FrameworkPropertyMetadata(typeof(XamCarouselListBox)));
        }

        #region ViewSettings

        /// <summary>
        /// Identifies the <see cref="ViewSettings"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewSettingsProperty = DependencyProperty.Register(
            "ViewSettings", typeof(CarouselViewSettings), typeof(XamCarouselListBox),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnViewSettingsChanged)));

        /// <summary>
        /// How the ring lays out the items; null uses the settings' defaults.
        /// </summary>
        public CarouselViewSettings ViewSettings
        {
            get { return (CarouselViewSettings)this.GetValue(ViewSettingsProperty); }
            set { this.SetValue(ViewSettingsProperty, value); }
        }

        private static void OnViewSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamCarouselListBox)d).OnViewSettingsChanged(e);
        }

        /// <summary>
        /// Called when the settings are replaced or one of them changes (the settings are a Freezable,
        /// so a change of theirs comes here too): the ring is laid out again.
        /// </summary>
        protected virtual void OnViewSettingsChanged(DependencyPropertyChangedEventArgs e)
        {
            this.InvalidateItemsHost();
        }

        #endregion ViewSettings

        /// <summary>
        /// Turns the ring so the newly selected item comes to the front.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            this.InvalidateItemsHost();
        }

        private void InvalidateItemsHost()
        {
            // The panel holding the item containers is the one that lays out the ring.
            UIElement container = this.ItemContainerGenerator.ContainerFromIndex(0) as UIElement;
            UIElement host = container == null ? null : VisualTreeHelper.GetParent(container) as UIElement;
            if (host != null)
                host.InvalidateArrange();
        }
    }
}
