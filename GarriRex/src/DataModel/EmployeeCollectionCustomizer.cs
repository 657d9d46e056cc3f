using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace GarriRex.Samples.DataModel
{
    /// <summary>
    /// Lets a property grid show an organization's Employees: the collection shows its count and
    /// expands into one row per employee, named after the employee, which expands into the
    /// employee's own properties. Serves the EN and the JA collections alike.
    /// </summary>
    public class EmployeeCollectionCustomizer : TypeConverter
    {
        /// <summary>
        /// Always true: the collection expands into its employees.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// One read-only property per employee of the collection <paramref name="value"/>, in list order.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            IList employees = (IList)value;
            PropertyDescriptor[] properties = new PropertyDescriptor[employees.Count];
            for (int i = 0; i < employees.Count; i++)
                properties[i] = new EmployeeDescriptor(employees, i);
            return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// Writes a collection as its number of employees.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ICollection employees = value as ICollection;
            if (destinationType == typeof(string) && employees != null)
                return employees.Count.ToString(culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// The employee at one index of a collection, as a read-only, expandable property.
        /// </summary>
        private class EmployeeDescriptor : PropertyDescriptor
        {
            private readonly IList _employees;
            private readonly int _index;

            public EmployeeDescriptor(IList employees, int index)
                : base(FullName(employees[index]), null)
            {
                this._employees = employees;
                this._index = index;
            }

            private static string FullName(object employee)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(employee);
                return properties["FirstName"].GetValue(employee) + " " + properties["LastName"].GetValue(employee);
            }

            public override Type ComponentType
            {
                get { return this._employees.GetType(); }
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override Type PropertyType
            {
                get { return this._employees[this._index].GetType(); }
            }

            public override TypeConverter Converter
            {
                get { return new ExpandableObjectConverter(); }
            }

            public override object GetValue(object component)
            {
                return ((IList)component)[this._index];
            }

            public override void SetValue(object component, object value)
            {
                throw new NotSupportedException();
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }
    }
}
