/*
 * Reflection helpers that convert and create values by runtime type. Parsing calls the type's own
 * public static TryParse(string, out ...) through Invoke, and TryCast falls back to parsing a
 * decimal and converting it for the numeric types IsNumericType lists. Instances are built by
 * filling the public constructor with the most parameters, creating each argument recursively and
 * mapping an interface parameter to an implementing type first.
 */
using System;
using System.Linq;
using System.Reflection;

namespace GlobaleDefinitionen.Extensions
{
    public static class TypeExtensionsBasis
    {
        private static MethodInfo TryParseMethod(this Type type)
        {
            // The two-parameter TryParse whose first parameter is a string, the one the value is
            // passed to; Single throws if the type has none.
            return type.GetMethods().
                Where(p => p.Name == "TryParse" && p.GetParameters().Count() == 2 && p.GetParameters()[0].ParameterType == typeof(string)).Single();
        }

        public static Boolean TryParse(this Type type, object value, out object result)
        {
            // Invoke writes the out argument back into parameters[1], which is where the parsed
            // value is read from.
            var parameters = new object[] { value, null };
            // A type without a matching TryParse makes Single throw here, so TryCast throws as
            // well and never reaches its fallback.
            if ((bool)type.TryParseMethod().Invoke(null, parameters))
            {
                result = parameters[1];
                return true;
            }

            result = null;
            return false;
        }

        public static Boolean TryCast(this Type type, object value, out object result)
        {
            if (type.TryParse(value, out result))
                return true;

            // Covers text the type's own parser rejects but decimal accepts: int with "1.5" gives
            // 2 once Convert.ChangeType rounds the decimal.
            if (type.IsNumericType() && value is string && value.ToString().IsNumeric())
            {
                result = Convert.ChangeType(decimal.Parse(value.ToString()), type);
                return true;
            }

            result = null;
            return false;
        }

        public static bool IsNumericType(this Type type)
        {
            var numerics = new[] { typeof(Byte), typeof(SByte), typeof(UInt16), typeof(UInt32), typeof(UInt64), typeof(Int16), typeof(Int32), typeof(Int64), typeof(Decimal), typeof(Double), typeof(Single) };
            return numerics.Contains(type);
        }

        public static object CreateInstanceUsingConstructorWithMaxParameter(this Type type)
        {
            if (type == null)
            {
                return null;
            }
            var constructors = type.GetConstructors();
            if (constructors.HatElemente())
            {
                // The constructor with the most parameters is chosen. Each argument is built
                // recursively the same way; a string gets an empty text and a parameter of the
                // type itself gets null.
                var constructor = constructors.OrderByDescending(x => x.GetParameters().Count()).First();
                var parameter = constructor.GetParameters();
                // An interface without an implementation in its assembly yields null from
                // _InstanceType, and the recursion then passes null for that argument.
                var parameterInstance = parameter.Select(x => x.ParameterType == typeof(string) ? string.Empty : x.ParameterType == type ? null : _InstanceType(x.ParameterType).CreateInstanceUsingConstructorWithMaxParameter()).ToList();

                return Activator.CreateInstance(type, parameterInstance.ToArray());
            }

            // Reached when no public constructor is found, for example for a struct without
            // declared constructors, which Activator creates with its default value.
            return Activator.CreateInstance(type);
        }

        private static Type _InstanceType(Type type)
        {
            if (!type.IsInterface)
            {
                return type;
            }

            // Searches only the interface's own assembly and takes the first type assignable to it
            // that is not an interface, or null.
            var instanceType =
                type.Assembly.GetTypes().Where(x => type.IsAssignableFrom(x) && !x.IsInterface).FirstOrDefault();

            return instanceType;
        }
        /// <summary>
        /// Only the eight built-in integer types count; decimal, float and double do not.
        /// </summary>
        public static bool IsIntegralNumber(this Type type)
        {
            return type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort) || type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong);
        }
    }
}
