/*
 * Answers one action, check_row_no, by running a fixed query from the string table and returning
 * its DataTable. Any other action, and criteria that is not a HybridDictionary, gets null.
 */
using System.Data;

using System.Data.SqlClient;
using System.Web;

using System.Collections.Specialized;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;
using CrystalDecisions.ReportSource;

namespace EasyPay.Model.DAO.MsSql
{
    public class Employee_View : BaseDao, IDao
    {
        DAL.MSDataTier ObjMsSql = new DAL.MSDataTier();

        public Employee_View()
        { }


        DataTable IDao.SelectData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;
                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "check_row_no")
                {

                    // No input is spliced in, so the query text is the same on every call.
                    string strQry = StringTable.ResolveString(144667356);
                    return ObjMsSql.ExecuteDataTable(strQry, out errorMsg);
                }
            }

            return null;

        }

    }
}
