/*
 * Reads appraisal-event data for the logged-in employee through a shared MSDataTier instance,
 * behind the IDao interface. SelectData takes a HybridDictionary and uses its Key.Event entry to
 * choose the query. The query is built by joining resolved text fragments with escaped session
 * values. The other IDao members follow the same pattern of an optional HybridDictionary check
 * before they call the data tier.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class PMS_AppraisalEvents_Employee : BaseDao, IDao
    {
        MSDataTier MSDataTier = new MSDataTier();

        public PMS_AppraisalEvents_Employee()
        {

        }

        /// <summary>
        /// Converts any value to text and doubles each single quote so it can sit inside a quoted
        /// SQL literal; for example O'Neil becomes O''Neil, and a null object becomes an empty
        /// string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        DataTable IDao.SelectData(object obj, out string strErr)
        {
            string strSQL = string.Empty;
            strErr = string.Empty;

            if (obj is HybridDictionary)
            {

                HybridDictionary HybridDic = (HybridDictionary)obj;

                // Only this event assigns strSQL; any other event leaves it empty, and that empty
                // text still goes to ExecuteDataTable.
                if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.GetAppraisalAssignEmpAZMS)
                {
                    // The login employee id is joined in twice and the company id once. Each
                    // fragment continues the text of the one before it, so the order of the pieces
                    // must not change.
                    strSQL = StringTable.ResolveString(143922479) + SqlText(Users.LoginEmployeeId) +
                             StringTable.ResolveString(143922318) + SqlText(Users.LoginEmployeeId) +
                             StringTable.ResolveString(143921978) + SqlText(Users.CompanyID) +
                             StringTable.ResolveString(143922124);
                }

                return MSDataTier.ExecuteDataTable(strSQL, out strErr);
            }
            // A non-HybridDictionary argument gives null, not an empty table, so callers must
            // check for null.
            return null;
        }

        int IDao.InsertData(object obj, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary HybridDic = (HybridDictionary)obj;

                result = ValueConverter.Int(MSDataTier.GetExecuteScalar(strSQL, out strErr));

                return result;
            }
            return 0;
        }

        int IDao.UpdateData(object obj, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {

                HybridDictionary HybridDic = (HybridDictionary)obj;

                result = MSDataTier.UpdateDB(strSQL, out strErr);

                // On a positive affected-row count, the caller-supplied NewPK value replaces the
                // count as the return value. Zero or a negative count is returned unchanged.
                if (result > 0)
                {
                    result = ValueConverter.Int(HybridDic[Key.NewPK]);
                }

                return result;
            }
            return 0;
        }

        int IDao.DeleteData(object obj, out string strErr)
        {
            strErr = string.Empty;
            // This is a direct cast, so a non-null argument of another type throws
            // InvalidCastException.
            HybridDictionary HybridDic = (HybridDictionary)obj;

            string strSQL = string.Empty;

            return MSDataTier.UpdateDB(strSQL, out strErr);
        }


        bool IDao.CheckRecordExist(object obj, out string strErr)
        {

            strErr = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary HybridDictionary = (HybridDictionary)obj;
            }

            // Returns false for every input.
            return false;
        }

    }
}
