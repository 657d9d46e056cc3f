// Stands in for the outside property grid control (not here): one row of the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// One property of an object shown in a <see cref="XamPropertyGrid"/>; its editor binds to
    /// <see cref="Value"/> or <see cref="Text"/>.
    /// </summary>
    public class PropertyGridPropertyItem : INotifyPropertyChanged
    {
        private readonly XamPropertyGrid _grid;
        private readonly PropertyDescriptor _descriptor;
        private readonly object _component;

        internal PropertyGridPropertyItem(XamPropertyGrid grid, PropertyDescriptor descriptor, object component)
        {
            this._grid = grid;
            this._descriptor = descriptor;
            this._component = component;
        }

        /// <summary>
        /// Raised when the value is set through this row.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property's name.
        /// </summary>
        public string PropertyName
        {
            get { return this._descriptor.Name; }
        }

        /// <summary>
        /// True when the property cannot be set.
        /// </summary>
        public bool IsReadOnly
        {
            get { return this._descriptor.IsReadOnly; }
        }

        /// <summary>
        /// The property's value. A value of another type is converted to the property's type first:
        /// a string by the property's converter, anything else (a slider's double, say) by
        /// <see cref="Convert.ChangeType(object, Type, IFormatProvider)"/>.
        /// </summary>
        public object Value
        {
            get { return this._descriptor.GetValue(this._component); }
            set
            {
                if (value != null && !this._descriptor.PropertyType.IsInstanceOfType(value))
                {
                    value = value is string
                        ? this._descriptor.Converter.ConvertFromString((string)value)
                        : Convert.ChangeType(value, this._descriptor.PropertyType, CultureInfo.CurrentCulture);
                }
                this._descriptor.SetValue(this._component, value);
                this.OnPropertyChanged("Value");
                this.OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// The value as its converter writes it; setting it parses the text back.
        /// </summary>
        public string Text
        {
            get { return this._descriptor.Converter.ConvertToString(this.Value); }
            set { this.Value = value; }
        }

        /// <summary>
        /// The closed set of values the property's converter offers (an enum's members, true and
        /// false), or null.
        /// </summary>
        public ICollection StandardValues
        {
            get
            {
                TypeConverter converter = this._descriptor.Converter;
                return converter.GetStandardValuesSupported() && converter.GetStandardValuesExclusive() ? converter.GetStandardValues() : null;
            }
        }

        /// <summary>
        /// The rows of the value's sub-properties, when the property's converter supplies them; null otherwise.
        /// </summary>
        public List<PropertyGridPropertyItem> Properties
        {
            get
            {
                object value = this.Value;
                return value == null ? null : this._grid.CreateItems(this._descriptor.Converter, value);
            }
        }

        /// <summary>
        /// The template that edits this row, as the grid's template selector chose it.
        /// </summary>
        public DataTemplate EditTemplate
        {
            get { return this._grid.SelectEditTemplate(this); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
