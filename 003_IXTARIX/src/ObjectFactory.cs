using System;
using System.Configuration;
using System.Web.Configuration;

namespace IXTARIX
{
    /// <summary>
    /// Class having CreateObject method
    /// </summary>
    public static class ObjectFactory
    {
        /// <summary>
        /// Invoke an object in the DataLayer assembly and create its instance
        /// </summary>
        /// <param name="className">String holding ClassName fully NameSpace Qualified</param>
        /// <returns>Object into the fully namespace qualified caller can typecast the object</returns>
        public static object CreateObject(string className)
        {
            // The module's own models and DAOs are found in this assembly (deployed as the
            // TDSKernel.DLL setting names it, IXTARIX.dll) by the key's last part, without a
            // "Dao" suffix; any other key is left to the EasyPay factory.
            string name = className.Substring(className.LastIndexOf('.') + 1);
            if (name.EndsWith("Dao") && name.Length > 3) name = name.Substring(0, name.Length - 3);
            foreach (Type type in typeof(ObjectFactory).Assembly.GetTypes())
                if (type.Namespace != null && type.Namespace.StartsWith("IXTARIX.Model") && string.Equals(type.Name, name, StringComparison.OrdinalIgnoreCase))
                    return Activator.CreateInstance(type);
            return EasyPay.ObjectFactory.CreateObject(className);
        }
    }
}
