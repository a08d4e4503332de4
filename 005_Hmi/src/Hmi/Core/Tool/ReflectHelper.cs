using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Hmi.Core.Tool
{
    /// <summary>
    /// Creates classes named in settings (menus, locators) by assembly and full type name. The
    /// parts are built into one assembly here, so a type is looked up in this assembly first, then
    /// in the named assembly and the others already loaded.
    /// </summary>
    public static class ReflectHelper
    {
        private static readonly Dictionary<string, object> instances = new Dictionary<string, object>();

        public static Type GetType(string assemblyName, string fullType)
        {
            var type = typeof(ReflectHelper).Assembly.GetType(fullType);
            if (type != null) return type;
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
            type = assembly?.GetType(fullType);
            return type ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullType)).FirstOrDefault(t => t != null);
        }

        /// <summary>
        /// A new instance, or default when the type is missing or is not a T.
        /// </summary>
        public static T CreateInstance<T>(string assemblyName, string fullType) where T : class
        {
            var type = GetType(assemblyName, fullType);
            return type == null ? null : Activator.CreateInstance(type) as T;
        }

        /// <summary>
        /// One shared instance per type, created on first use.
        /// </summary>
        public static T GetClassInstance<T>(string assemblyName, string fullType) where T : class
        {
            lock (instances)
            {
                if (!instances.TryGetValue(fullType, out var obj))
                {
                    obj = CreateInstance<object>(assemblyName, fullType);
                    if (obj != null) instances[fullType] = obj;
                }
                return obj as T;
            }
        }

        /// <summary>
        /// Runs the named method of a shared instance of the type with the given arguments.
        /// </summary>
        public static object RunRfectMethod(string assemblyName, string fullType, string methodName, params object[] args)
        {
            var obj = GetClassInstance<object>(assemblyName, fullType);
            var method = obj?.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (args?.Length ?? 0));
            return method?.Invoke(obj, args);
        }
    }
}
