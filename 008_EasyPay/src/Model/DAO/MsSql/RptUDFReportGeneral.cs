/*
 * Supplies a user-defined-field report: SelectData returns one DataTable joining UDF rows with
 * employee, resource and UDF master rows, and SelectDataSet returns a DataSet from a separate
 * resolved query. Both are triggered by the same command in entry 12000, both filter on
 * Users.CompanyID and both run through the shared MSD data tier. A non-dictionary argument yields
 * null.
 */
using System.Web;
using System.Data;
using System.Collections.Specialized;
using EasyPay;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptUDFReportGeneral : BaseDao, IDao
    {
        private DAL.MSDataTier MSD = new DAL.MSDataTier();

        public RptUDFReportGeneral()
        {
        }

        /// <summary>
        /// Splits the value on commas, trims spaces and then single quotes from each part, drops
        /// empty parts, and wraps the rest in single quotes after ValueConverter.StrDBSafe. For "
        /// 5, '7',,9" the kept parts are 5, 7 and 9, giving '5','7','9' when StrDBSafe leaves
        /// digits unchanged. Text with no non-blank parts gives an empty string.
        /// </summary>
        private static string QuotedInList(object value)
        {
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
            foreach (string part in ValueConverter.Str(value).Split(','))
            {
                string item = part.Trim().Trim('\'');
                if (item.Length > 0)
                    items.Add("'" + ValueConverter.StrDBSafe(item) + "'");
            }
            return string.Join(",", items.ToArray());
        }
        #region IDao Members

        DataTable IDao.SelectData(object tblObj, out string errorMsg)
        {

            errorMsg = string.Empty;
            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                string qry = string.Empty;

                // The comparison is case-sensitive, so the command must match exactly, including
                // its lowercase last letter. Any other command leaves qry empty, and that empty
                // text is still executed below.
                if (ValueConverter.Str(dc[12000]) == "SLTUDFRPTGENERAl")
                {
                    string strUDF;
                    // Each join matches on CompanyID as well as the entity id, and the ModuleID
                    // filter takes the list QuotedInList builds from key 473201.
                    strUDF = "SELECT dbo.EP_tblUDF.UDFID, dbo.EP_tblUDF.CompanyID, dbo.EP_tblUDF.EmpID,dbo.EP_tblUDF.ModuleID," +
                                     "dbo.EP_tblUDF.U_Status,dbo.EP_tblEmployee.EmpCode, dbo.EP_tblEmployee.EmpName, dbo.EP_tblUDF.DataRowID," +
                                     "dbo.EP_tblUDF.TransactionID,dbo.EP_tblUDF.UDFValue,dbo.EP_tblUDF.UDFDate,dbo.EP_tblResource.ResourceDesc, " +
                                     "dbo.EP_tblUDFMaster.UDFLabel,EP_tblEmployee.ActiveYN From dbo.EP_tblUDF " +
                                     "INNER JOIN dbo.EP_tblEmployee ON dbo.EP_tblUDF.CompanyID =  dbo.EP_tblEmployee.CompanyID  and  dbo.EP_tblUDF.EmpID = dbo.EP_tblEmployee.EmpID " +
                                     "INNER JOIN dbo.EP_tblResource  ON dbo.EP_tblUDF.CompanyID  =  dbo.EP_tblResource.CompanyID and dbo.EP_tblUDF.ModuleID  = dbo.EP_tblResource.ResourceID    " +
                                     "INNER JOIN dbo.EP_tblUDFMaster ON dbo.EP_tblUDF.CompanyID = dbo.EP_tblUDFMaster.CompanyID " +
                                     " And dbo.EP_tblUDF.ModuleID = dbo.EP_tblUDFMaster.ModuleID " +
                                     " WHERE dbo.EP_tblUDF.CompanyID = " + Users.CompanyID +
                                     " AND dbo.EP_tblUDF.ModuleID In ( " + QuotedInList(dc[473201]) +
                                     StringTable.ResolveString(143288107);
                        
                    qry = strUDF;
                }

                return MSD.ExecuteDataTable(qry, out errorMsg);
            }
            return null;
        }

        DataSet IDao.SelectDataSet(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;


            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                string qry = string.Empty;

                if (ValueConverter.Str(dc[12000]) == "SLTUDFRPTGENERAl")
                {
                    // The dataset query takes no dictionary values at all; only Users.CompanyID is
                    // spliced between its two resolved fragments.
                    qry = StringTable.ResolveString(144902827) + Users.CompanyID + StringTable.ResolveString(144902521);
                }

                return MSD.ExecuteDataSet(qry, out errorMsg);
            }
            return null;
        }
        #endregion
    }
}
