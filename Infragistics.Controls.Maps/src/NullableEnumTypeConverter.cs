using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics
{
    /// <summary>
    /// Converts text to a nullable enumeration value: an empty text gives null, any other text is
    /// parsed as a member name of <typeparamref name="T"/>, ignoring case.
    /// </summary>
    /// <typeparam name="T">The enumeration type.</typeparam>
    public class NullableEnumTypeConverter<T> : TypeConverter where T : struct
    {
        /// <summary>
        /// Returns true for strings.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts a string to a <typeparamref name="T"/> value, or to null when it is empty.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            if (text.Trim().Length == 0)
            {
                return null;
            }

            return (T)Enum.Parse(typeof(T), text.Trim(), true);
        }
    }
}
