/*
 * Looks up a user and IP pairing through fnt_LinkUserIP, taking "UserID" and "IPInt" from the
 * dictionary when "SQ" is "11". For any other code the SQL string stays empty and that empty
 * string is still handed to ExecuteDataTable.
 */
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace CALDABEX.Model.DAO.MsSql
{
    public class UsersReload : EasyPay.Model.BaseDao,EasyPay.Model.DAO.IDao
    {
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public UsersReload()
		{

		}

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object objHsh, out string errMsg)
        {
            errMsg = string.Empty;
            if (objHsh is HybridDictionary)
            {
                HybridDictionary hsh = (HybridDictionary)objHsh;
                string SQL = string.Empty;

                if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "11")
                {
                    SQL = "Select * from fnt_LinkUserIP(" + EasyPay.Conversion.C.Int(hsh["UserID"]) + "," + EasyPay.Conversion.C.Int(hsh["IPInt"]) + ")";
                }
                return dataTier.ExecuteDataTable(SQL, out errMsg);
            }
            return null;
        }

    }
}
