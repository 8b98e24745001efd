/*
 * Reads and replaces reimbursement setting rows keyed by an HRC_ID value and the signed-in user's
 * company. Every input arrives as a HybridDictionary, and its Constants.DAO_ACTION entry picks the
 * query. Each method builds its SQL by joining converted values into a string and runs it through
 * the class's own MSDataTier. When the argument is not a HybridDictionary, SelectData returns null
 * and the insert and update methods return 0.
 */
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_Settings : BaseDao, IDao
    {
        DAL.MSDataTier mRDT = new DAL.MSDataTier();

        #region IDao Members

        DataTable IDao.SelectData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string sSql = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;
                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_GET_SETTING)
                {
                    // Both filters are numbers, so the integer conversion of the dictionary value
                    // and the company ID go in without quotes. Results cover only the signed-in
                    // user's company.
                    sSql = " SELECT * FROM HR_REIMBURSEMENTSETTING WHERE HRC_ID = "+ValueConverter.Int(HD[StringTable.ResolveString(143151382)])+" AND COMPANY_ID = "+Users.CompanyID;
                }
                return mRDT.ExecuteDataTable(sSql, out RtnValue);
            }
            return null;
        }

        int IDao.InsertData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string sSql = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;

                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_SET_SETTING)
                {
                    // The existing row is deleted first, so the INSERT that follows replaces the
                    // setting for this HRC_ID and company instead of adding a second one.
                    sSql = "DELETE FROM HR_REIMBURSEMENTSETTING WHERE HRC_ID = " + ValueConverter.Int(HD[StringTable.ResolveString(143151382)]) + " AND COMPANY_ID = " + Users.CompanyID + ";";
                    // VALUES is positional, so the order company, HRC_ID, DTO_VARIABLE_ONE,
                    // DTO_VARIABLE_TWO must match the table's column order.
                    sSql += "INSERT INTO HR_REIMBURSEMENTSETTING VALUES(" + Users.CompanyID + "," + ValueConverter.Int(HD[StringTable.ResolveString(143151382)]) + "," + ValueConverter.Int(HD[Constants.DTO_VARIABLE_ONE]) + "," + ValueConverter.Int(HD[Constants.DTO_VARIABLE_TWO]) + ")";

                    sSql += StringTable.ResolveString(145558698);
                }
                // The whole batch runs as a scalar query, and its first returned value is
                // converted to the int result.
                return ValueConverter.Int(mRDT.GetExecuteScalar(sSql, out RtnValue));
            }
            return 0;
        }

        int IDao.UpdateData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string sSql = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;
                return mRDT.UpdateDB(sSql, out RtnValue);
            }
            return 0;
        }

        #endregion
    }
}
