// Stands in for the outside data presenter library: gives the cards the fields of a record.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Converts a record into its fields, as name/value pairs in the order its type declares them.
    /// </summary>
    public class RecordFieldsConverter : IValueConverter
    {
        /// <summary>
        /// Returns the fields of <paramref name="value"/>, or null for no record.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            return TypeDescriptor.GetProperties(value).Cast<PropertyDescriptor>()
                .Select(p => new KeyValuePair<string, object>(p.DisplayName, p.GetValue(value))).ToList();
        }

        /// <summary>
        /// Not supported: the cards only show fields.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
