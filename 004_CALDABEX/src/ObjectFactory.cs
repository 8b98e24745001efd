using System;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay.Model;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Mst;

namespace CALDABEX {
    /// <summary>
    /// Simple class that implements a custom object factory.
    /// </summary>
    public static class ObjectFactory {

        #region Factory Methods
        /// <summary>
        /// Builds a type name from the DBType app setting, so the same class name resolves to a
        /// database-specific implementation. For example, with DBType "SQLServer" and className "X"
        /// the type looked up is "CALDABEX.Model.DAO.SQLServer.X".
        /// </summary>
        public static object CreateObject(string className) {

            string AsmNmSpace = "CALDABEX.Model.DAO." + WebConfigurationManager.AppSettings["DBType"];

            // The callers also name a class by a dotted full name: a class of a loaded assembly
            // (EasyPay's data classes), or one of this module's data classes as
            // "CALDABEX.Model.DAO.<Name>DAO" (its DBType class <Name>).
            Type type = FindType(AsmNmSpace, className);
            if (type != null) return Activator.CreateInstance(type);

            // A null assembly name makes Activator look the type up in the calling assembly. A
            // name that does not resolve there throws rather than returning null.
            System.Runtime.Remoting.ObjectHandle oh = System.Activator.CreateInstance(null, AsmNmSpace + "." + className);

            // Unwrap returns the created instance. Callers cast it to the interface they expect,
            // so a type that does not implement it fails at the caller's cast.
            return oh.Unwrap();
        }

        /// <summary>
        /// The DBType class of that name; else, for a dotted name, the class of that full name in
        /// a loaded assembly, then the DBType class named by its last part, with or without a
        /// trailing "DAO".
        /// </summary>
        private static Type FindType(string asmNmSpace, string className) {
            Type type = typeof(ObjectFactory).Assembly.GetType(asmNmSpace + "." + className);
            if (type != null || !className.Contains(".")) return type;
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies()) {
                type = asm.GetType(className);
                if (type != null) return type;
            }
            string lastPart = className.Substring(className.LastIndexOf('.') + 1);
            type = typeof(ObjectFactory).Assembly.GetType(asmNmSpace + "." + lastPart);
            if (type == null && lastPart.EndsWith("DAO") && lastPart.Length > 3)
                type = typeof(ObjectFactory).Assembly.GetType(asmNmSpace + "." + lastPart.Substring(0, lastPart.Length - 3));
            return type;
        }
        #endregion
    }
}
