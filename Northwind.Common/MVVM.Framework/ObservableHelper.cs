using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace MVVM.Framework
{
    public static class ObservableHelper
    {
        /// <summary>
        /// Change args named after the property that the lambda reads, e.g. x => x.City gives "City".
        /// </summary>
        public static PropertyChangedEventArgs CreateArgs<T>(Expression<Func<T, object>> propertyExpression)
        {
            return new PropertyChangedEventArgs(ReflectionUtility.GetMemberName(propertyExpression.Body));
        }
    }
}
