/*
 * Finds types by reflection. One helper looks up a type by its simple name. The others narrow the
 * loaded assemblies to those whose full name starts with one of four prefixes, then collect the
 * exported classes assignable to a given type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GlobaleDefinitionen.Extensions
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// Only the simple Name is compared, so with same-named types in different namespaces the
        /// first in GetTypes order wins; no match gives null.
        /// </summary>
        public static Type GetTypeByName(this Assembly assembly, string typeName)
        {
            return assembly.GetTypes().FirstOrDefault(x => x.Name == typeName);
        }

        public static IEnumerable<Assembly> GetFennebexAssemblies(this AppDomain appDomain)
        {
            // Prefixes are tested against the lower-cased full name, so the match ignores case.
            return AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => new
                {
                    assembly,
                    name = assembly.FullName.ToLower()
                })
                .Where(d => d.name.StartsWith("elvonex") ||
                            d.name.StartsWith("globaledefinitionen") ||
                            d.name.StartsWith("implementationen") ||
                            d.name.StartsWith("winwa"))
                .Select(d => d.assembly);
        }

        public static IEnumerable<Type> GetFennebexImplementationsOfType<T>(this AppDomain appDomain)
        {
            return appDomain.GetFennebexAssemblies()
                .GetAllTypes<T>();
        }

        public static IEnumerable<Type> GetAllTypes<T>(this IEnumerable<Assembly> assemblies)
        {
            return assemblies.SelectMany(GetAllTypes<T>);
        }

        public static IEnumerable<Type> GetAllTypes<T>(this Assembly assembly)
        {
            // Only exported types are searched. IsClass drops interfaces and structs, but abstract
            // classes, and T itself if it is a class, still pass.
            return assembly.ExportedTypes
                .Where(type => type.IsClass && typeof(T).IsAssignableFrom(type));
        }
    }
}
