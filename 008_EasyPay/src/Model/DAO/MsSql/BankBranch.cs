/*
 * Returns the branches of one bank for filling a dropdown, limited to the current company, through
 * the IDao interface and the class's own MSDataTier.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class BankBranch : BaseDao, IDao
    {
        MSDataTier odal = new MSDataTier();

        public BankBranch() { }

        DataTable IDao.SelectData(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                // Here the ID entry holds the parent BankID, not a branch ID. Any other qryType or
                // parameter type returns null.
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.FillCombo)
                {
                    string strQuery;
                    strQuery = "select ID,BankName from ep_Bank_Branch where BankID=" + ValueConverter.Int(objParam1[Entity.ID]) + " and ExCompanyID = " + Users.CompanyID;
                    return odal.ExecuteDataTable(strQuery, out Error);
                }
            }
            return null;
        }
    }
}
