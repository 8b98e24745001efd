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
            //Fetchs the DLLPath from the Configuration File
            string dllPath = @"bin\" + WebConfigurationManager.AppSettings["TDSKernel.DLL"];
            // The type name is "bin\" + the TDSKernel.DLL setting + ".IXTARIX." + className. A
            // null assembly name makes Activator search the executing assembly.
            return Activator.CreateInstance(null, dllPath + ".IXTARIX." + className).Unwrap();
        }
    }
}
