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
using CALDABEX.Model.BusComp;
using CALDABEX.Mst;
using CALDABEX.Model.DAO.SQLServer;
using CALDABEX.Mst.DAO;
using CALDABEX.Model.DAO.Oracle;
using CALDABEX.Mst.DAO.Oracle;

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

            // A null assembly name makes Activator look the type up in the calling assembly. A
            // name that does not resolve there throws rather than returning null.
            System.Runtime.Remoting.ObjectHandle oh = System.Activator.CreateInstance(null, AsmNmSpace + "." + className);

            // Unwrap returns the created instance. Callers cast it to the interface they expect,
            // so a type that does not implement it fails at the caller's cast.
            return oh.Unwrap();
        }
        #endregion
    }
}
