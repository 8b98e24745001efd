/*
 * Returns the payroll-group filter rows for one user in the session company, but only when the
 * argument is a HybridDictionary whose mode equals mode_CompanyPayGroupSelectByUserID. Every other
 * case returns null.
 */
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyPayrollGroupFilter : BaseDao, IDao
    {
        // Create Data Tier object
        private DAL.MSDataTier oDataTier = new DAL.MSDataTier();


        public CompanyPayrollGroupFilter()
        {
        }

        DataTable IDao.SelectData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_CompanyPayGroupSelectByUserID)
                {

                    // UserId is converted to an integer, and the session Users.CompanyID is
                    // appended last.
                    string sSelectQuery = StringTable.ResolveString(144399997) + ValueConverter.Int(odic_params["UserId"]) +
                                          StringTable.ResolveString(144400095) + Users.CompanyID;
                    return oDataTier.ExecuteDataTable(sSelectQuery, out arg_sErrDesc);

                }
            }

            return null;
        }
    }
}
