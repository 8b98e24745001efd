using EasyPay.Core;
using EasyPay;

namespace CALDABEX
{
    /// <summary>
    /// Class for Audit
    /// </summary>
    public class Audit
    {
        #region Write Audit Methods

        /// <summary>
        /// Write Audit Record from TDS Module
        /// </summary>
        public static void WriteAudit(string entityID, string entityCode,string entityDescription,string parentID, Enums.CRUDMode action, AuditController.AuditTypes type)
        {
            // This passes every argument to AuditController unchanged and adds no checks or
            // defaults of its own.
            AuditController.WriteAudit(entityID, entityCode, entityDescription, parentID, action, type);
        }

        /// <summary>
        /// Write Audit Record from TDS Module
        /// </summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditController.AuditTypes type,string PreSql)
        {
            // Same as above, with PreSql also handed through as given.
            AuditController.WriteAudit(entityID, entityCode, entityDescription, parentID, action, type,PreSql);
        }

        /// <summary>
        /// Write Audit Record from TDS Module
        /// </summary>
        public static void WriteAuditWithFromCondn(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditController.AuditTypes type, string PreSql, string FromTableSql)
        {
            // This adds FromTableSql, forwarded right after PreSql.
            AuditController.WriteAuditWithFromCondn(entityID, entityCode, entityDescription, parentID, action, type, PreSql,FromTableSql);
        }

        #endregion
    }

}
