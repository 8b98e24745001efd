using EasyPay;
using EasyPay.Core;

namespace IXTARIX
{
    /// <summary>
    /// The audit records of the TDS module: each call is handed to the core's AuditController
    /// as it stands.
    /// </summary>
    public class Audit
    {
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditController.AuditTypes type)
        {
            AuditController.WriteAudit(entityID, entityCode, entityDescription, parentID, action, type);
        }

        public static void WriteAuditWithFromCondn(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditController.AuditTypes type, string preSql, string fromTableSql)
        {
            AuditController.WriteAuditWithFromCondn(entityID, entityCode, entityDescription, parentID, action, type, preSql, fromTableSql);
        }
    }
}
