using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MVVM.Framework
{
    public static class DataWrapperHelper
    {
        /// <summary>
        /// The values of T's public DataWrapper properties on parentObject, in declaration order.
        /// </summary>
        public static IEnumerable<INotifyPropertyChanged> GetWrapperProperties<T>(this T parentObject)
        {
            return typeof(T).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DataWrapper<>))
                .Select(p => (INotifyPropertyChanged)p.GetValue(parentObject, null));
        }
    }
}
