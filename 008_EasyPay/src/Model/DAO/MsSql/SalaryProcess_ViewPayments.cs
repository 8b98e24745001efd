/*
 * Builds a company-scoped query from a HybridDictionary of parameters, runs it through the data
 * tier and returns the resulting table. The query text comes from StringTable lookups joined with
 * Users.CompanyID, and the caller receives the tier's message through the out string.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;

using DAL;
namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryProcess_ViewPayments : BaseDao, IDao
    {
        MSDataTier dt = new MSDataTier();

        public SalaryProcess_ViewPayments()
        {
        }

        /// <summary>
        /// The explicit implementation is reachable only through an IDao reference.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string str)
        {
            str = string.Empty;
            string query = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)obj;

                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144785804))
                {
                    // If the flag equals 1, the company ID is placed between two fragments; any
                    // other value, including an unparsed one, appends it at the end.
                    if(ValueConverter.Int(param[StringTable.jj(143367784)]) == 1)
                    {
                        query = StringTable.jj(144785819) + Users.CompanyID + StringTable.jj(144789479);
                    }
                    else
                        query = StringTable.jj(144789411) + Users.CompanyID;

                    return dt.ExecuteDataTable(query, out str);
                }
            }

            // Reached for a non-dictionary argument or an unmatched entry, with str left empty.
            return null;
        }
    }
}
