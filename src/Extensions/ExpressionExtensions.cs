/*
 * Reads member names out of lambda expressions such as () => x.Name or x => x.Name, and reads a
 * value along a dot-separated property path by reflection.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace GlobaleDefinitionen.Extensions
{
    public static class ExpressionExtensions
    {
        public static MemberInfo GetMemberInfo<T>(this Expression<Func<T>> property)
        {
            // The direct cast throws InvalidCastException when the body is not a member access.
            return ((MemberExpression)property.Body).Member;
        }

        public static MemberInfo GetMemberInfo<T>(this Expression<Func<T, object>> property)
        {
            if (property.Body is MemberExpression)
            {
                return ((MemberExpression)property.Body).Member;
            }
            // For a value-type member, Func<T, object> wraps the access in a Convert node, so the
            // member is the operand; x => x.Count for an int property takes this branch.
            return ((MemberExpression)((UnaryExpression)property.Body).Operand).Member;
        }

        public static string GetPropertyName<T>(this object obj, Expression<Func<T>> property)
        {
            return property.GetMemberInfo().Name;
        }

        public static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            return property.GetMemberInfo().Name;
        }

        /// <summary>
        /// Walks the path one step at a time: for "A.B.C", it reads A from target, then B from
        /// that, then C. It returns null when a step yields null or names no public property.
        /// </summary>
        public static object ErmittlePropertyWert(this object target, string compoundProperty)
        {
            string[] bits = compoundProperty.Split('.');
            for (int i = 0; i < bits.Length - 1; i++)
            {
                if (target == null) return null;
                // get the PropertyInfo
                PropertyInfo prop = target.GetType().GetProperty(bits[i]);
                // use it, and move on to the next sub-object
                if (prop == null) return null;
                target = prop.GetValue(target, null);
            }
            if (target == null) return null;
            // at the end, we should be at the right-most item
            PropertyInfo last = target.GetType().GetProperty(bits.Last());
            return last == null ? null : last.GetValue(target, null);
        }
    }
}
