// Stands in for the outside data presenter library: the presenters that show the records of a
// data source, each in its presentation format (Themes/generic.xaml holds one template per format).
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Shows the records of <see cref="DataSource"/> through its template.
    /// </summary>
    public abstract class DataPresenterBase : Control
    {
        #region DataSource

        /// <summary>
        /// Identifies the <see cref="DataSource"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            "DataSource", typeof(IEnumerable), typeof(DataPresenterBase),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The records shown, one per item; the template lists them.
        /// </summary>
        public IEnumerable DataSource
        {
            get { return (IEnumerable)this.GetValue(DataSourceProperty); }
            set { this.SetValue(DataSourceProperty, value); }
        }

        #endregion DataSource
    }

    /// <summary>
    /// Shows the records as rows of a grid, one column per field.
    /// </summary>
    public class XamDataGrid : DataPresenterBase
    {
        static XamDataGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDataGrid), new FrameworkPropertyMetadata(typeof(XamDataGrid)));
        }
    }

    /// <summary>
    /// Shows each record as a card listing its fields.
    /// </summary>
    public class XamDataCards : DataPresenterBase
    {
        static XamDataCards()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDataCards), new FrameworkPropertyMetadata(typeof(XamDataCards)));
        }
    }

    /// <summary>
    /// Shows the records as cards in a row, the selected one drawn larger.
    /// </summary>
    public class XamDataCarousel : DataPresenterBase
    {
        static XamDataCarousel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDataCarousel), new FrameworkPropertyMetadata(typeof(XamDataCarousel)));
        }
    }
}
