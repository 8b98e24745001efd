/*
 * Lists report definitions (code, title, link, page parameters, type, department) from RPT_DETAIL
 * for the current company. It answers only the Constants.CommandName_RPT_REPORTS command. Any
 * other command name, or input that is not a HybridDictionary, returns null.
 */
using System.Data;
using EasyPay.Model.DAO;
using DAL;
using System.Collections.Specialized;
using EasyPay.Core;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for MasterReports
    /// </summary>
    public class MasterReports : BaseDao, IDao
    {
        /// <summary>
        /// Every query this DAO builds runs through this data tier, which also sets strError.
        /// </summary>
        MSDataTier msDataTier = new MSDataTier();
        public MasterReports()
        {
        }

        DataTable IDao.SelectData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if ((ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_RPT_REPORTS))
                {
                    string CommandText = "SELECT RPTD_CODE,REPORT_TITLE,RPT_LINK,PAGE_PARAMETERS,REPORT_TYPE,REPORT_DEPT ";
                    // The only filter is CO_ID, which ties the list to Users.CompanyID. Rows are
                    // returned in the order the database yields them.
                    CommandText = CommandText + " FROM RPT_DETAIL WHERE CO_ID=" + Users.CompanyID + "";
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
            }
            return null;
        }

    }
}
