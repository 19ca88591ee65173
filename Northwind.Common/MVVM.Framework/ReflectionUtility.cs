using System;
using System.Linq.Expressions;

namespace MVVM.Framework
{
    public static class ReflectionUtility
    {
        /// <summary>
        /// The name of the property or field that the lambda reads, e.g. () => IsSelected gives "IsSelected".
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return GetMemberName(propertyExpression.Body);
        }

        internal static string GetMemberName(Expression body)
        {
            var unary = body as UnaryExpression;
            var member = (MemberExpression)(unary != null ? unary.Operand : body);
            return member.Member.Name;
        }
    }
}
