using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics
{
    /// <summary>
    /// Data helpers shared by the data-bound controls.
    /// </summary>
    public static class DataManagerBase
    {
        /// <summary>
        /// Returns the item type of a collection: the T of the <see cref="IEnumerable{T}"/> it
        /// implements, unless that is <see cref="object"/>; otherwise the type of its first item;
        /// null when it has neither.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public static Type ResolveItemType(IEnumerable collection)
        {
            Type type = collection.GetType();
            foreach (Type contract in type.GetInterfaces())
            {
                if (contract.IsGenericType && contract.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    Type itemType = contract.GetGenericArguments()[0];
                    if (itemType != typeof(object))
                    {
                        return itemType;
                    }
                }
            }

            foreach (object item in collection)
            {
                return item != null ? item.GetType() : null;
            }
            return null;
        }
    }
}
