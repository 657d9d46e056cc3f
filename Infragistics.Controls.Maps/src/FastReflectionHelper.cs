using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Infragistics
{
    /// <summary>
    /// Reads the value at a dotted property path, such as "Manager.Name", from objects of any type.
    /// The property looked up for each type and name is kept for later reads.
    /// </summary>
    public class FastReflectionHelper
    {
        #region Members

        private static readonly ConcurrentDictionary<Tuple<Type, string>, PropertyInfo> Properties = new ConcurrentDictionary<Tuple<Type, string>, PropertyInfo>();

        private readonly bool _throwOnMissingProperty;
        private readonly string[] _propertyNames;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FastReflectionHelper"/> class.
        /// </summary>
        /// <param name="throwOnMissingProperty">True to throw when an object on the path lacks the named
        /// property; false to give null instead.</param>
        /// <param name="propertyPath">Property names separated by dots.</param>
        public FastReflectionHelper(bool throwOnMissingProperty, string propertyPath)
        {
            this._throwOnMissingProperty = throwOnMissingProperty;
            this._propertyNames = propertyPath.Split('.');
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Follows the path from the item. A null anywhere on the path gives null.
        /// </summary>
        /// <param name="item">The object the path starts at.</param>
        public object GetPropertyValue(object item)
        {
            foreach (string name in this._propertyNames)
            {
                if (item == null)
                {
                    return null;
                }

                Type type = item.GetType();
                PropertyInfo property = Properties.GetOrAdd(Tuple.Create(type, name), key => key.Item1.GetProperty(key.Item2, BindingFlags.Public | BindingFlags.Instance));
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    if (this._throwOnMissingProperty)
                    {
                        throw new MissingMemberException(type.FullName, name);
                    }
                    return null;
                }

                item = property.GetValue(item, null);
            }
            return item;
        }

        #endregion Methods
    }
}
