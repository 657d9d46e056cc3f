// Stands in for the outside data presenter library: the presenter whose presentation format can be
// switched (Themes/generic.xaml swaps its template when View changes).
using System.Windows;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// The presentation formats a <see cref="XamDataPresenter"/> offers.
    /// </summary>
    public enum PresentationFormat
    {
        /// <summary>Rows of a grid, one column per field.</summary>
        Grid,

        /// <summary>A card per record, listing its fields.</summary>
        Cards,

        /// <summary>Cards in a row, the selected one drawn larger.</summary>
        Carousel
    }

    /// <summary>
    /// Shows the records of its data source in the presentation format <see cref="View"/> names.
    /// </summary>
    public class XamDataPresenter : DataPresenterBase
    {
        static XamDataPresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDataPresenter), new FrameworkPropertyMetadata(typeof(XamDataPresenter)));
        }

        #region View

        /// <summary>
        /// Identifies the <see cref="View"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(
            "View", typeof(PresentationFormat), typeof(XamDataPresenter),
            new FrameworkPropertyMetadata(PresentationFormat.Grid));

        /// <summary>
        /// The presentation format shown; the default style's triggers pick the template for it.
        /// </summary>
        public PresentationFormat View
        {
            get { return (PresentationFormat)this.GetValue(ViewProperty); }
            set { this.SetValue(ViewProperty, value); }
        }

        #endregion View
    }
}
