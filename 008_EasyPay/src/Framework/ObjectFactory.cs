using System;
using System.Collections.Generic;
using System.Reflection;

namespace EasyPay
{
    /// <summary>
    /// Creates the models and DAOs by class name. A name is looked up as a type name (with an
    /// assembly after a comma, "Namespace.Class, Assembly"); else as the name of a class of the
    /// loaded assemblies, matched on the full name, then on the name's last part, then on the
    /// last part without the "DAO_"/"Dao"/"D_"/"G_" prefixes that the callers put before the class
    /// name, then also without a "Dao"/"DAO" after it (case ignored). A name that matches no class
    /// is an error.
    /// </summary>
    public static class ObjectFactory
    {
        private static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public static object CreateObject(string className)
        {
            Type type;
            lock (cache)
            {
                if (!cache.TryGetValue(className, out type))
                {
                    type = Resolve(className);
                    if (type != null) cache[className] = type;
                }
            }
            if (type == null)
                throw new TypeLoadException("No class found for '" + className + "'.");
            return Activator.CreateInstance(type);
        }

        private static Type Resolve(string className)
        {
            string name = className.Trim();
            Type type = Type.GetType(name, false, true);
            if (type != null) return type;

            string typeName = name.Split(',')[0].Trim();
            string lastPart = typeName.Substring(typeName.LastIndexOf('.') + 1);
            string[] candidates = { typeName, lastPart, StripPrefix(lastPart), StripSuffix(StripPrefix(lastPart)) };
            foreach (string candidate in candidates)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t == null || !t.IsClass || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) continue;
                        if (string.Equals(t.FullName, candidate, StringComparison.OrdinalIgnoreCase) ||
                            ((candidate != typeName || lastPart == typeName) && string.Equals(t.Name, candidate, StringComparison.OrdinalIgnoreCase)))
                            return t;
                    }
                }
            }
            return null;
        }

        private static string StripPrefix(string name)
        {
            foreach (string prefix in new string[] { "DAO_", "Dao_", "DAO", "Dao", "D_", "G_" })
                if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && name.Length > prefix.Length)
                    return name.Substring(prefix.Length);
            return name;
        }

        private static string StripSuffix(string name)
        {
            if (name.EndsWith("Dao", StringComparison.OrdinalIgnoreCase) && name.Length > 3)
                return name.Substring(0, name.Length - 3);
            return name;
        }
    }
}
