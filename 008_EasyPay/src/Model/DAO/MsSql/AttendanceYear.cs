/*
 * Returns every row of the atdyear table when PostMode is SelectAtdYear. Any other mode, or an
 * argument that is not a dictionary, returns null.
 */
using EasyPayDomain;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceYear : BaseDao, IDao
    {
        DAL.MSDataTier db = new DAL.MSDataTier();
        public AttendanceYear()
        {
        }
        DataTable IDao.SelectData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql1 = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.SelectAtdYear)
                {
                    // Unlike the selects of the other attendance DAOs, this one has no CompanyID
                    // filter, so rows of all companies come back.
                    sql1 = "select * from atdyear ";
                    return db.ExecuteDataTable(sql1, out retMsg);
                }
               
            }

            return null;
        }
    }
}
