/*
 * Lists and replaces reimbursement head rows in HR_REIMBURSEMENTHEADS for the signed-in user's
 * company. The Constants.DAO_ACTION entry of a HybridDictionary argument selects which query is
 * built. SelectData returns either every head for the company or a single HRH_ID. InsertData
 * replaces the row for an HRH_ID by deleting it and inserting it again in one command run through
 * MSDataTier.UpdateDB.
 */
using System;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_ViewHeads : BaseDao, IDao
    {
        DAL.MSDataTier mRDT = new DAL.MSDataTier();

        /// <summary>
        /// Doubles each quote the same way, so a'b becomes a''b and the text can sit between single
        /// quotes. A null string stays null.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = ValueConverter.Str(value);
            return text == null ? null : text.Replace("'", "''");
        }

        #region IDao Members

        DataTable IDao.SelectData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                string sSQL = string.Empty;
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;

                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_GETCLAIMTYPE)
                {
                    sSQL = "SELECT * FROM HR_REIMBURSEMENTHEADS WHERE COMPANY_ID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145561378))
                {
                    // The same integer id is appended twice: once for HRH_ID, and again inside the
                    // resolved fragment that the closing parenthesis ends.
                    sSQL = "SELECT * FROM HR_REIMBURSEMENTHEADS WHERE HRH_ID = " + ValueConverter.Int(HD[StringTable.ResolveString(145558474)]) + " AND COMPANY_ID = " + Users.CompanyID + StringTable.ResolveString(145561309) + ValueConverter.Int(HD[StringTable.ResolveString(145558474)]) + ")";
                }
                return mRDT.ExecuteDataTable(sSQL, out RtnValue);
            }

            return null;
        }

        int IDao.InsertData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string sSQLCommand = string.Empty;

            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;
                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_SET_SERVICE_YEAR)
                {
                    // The DELETE and the INSERT after it go as one batch, so the head is replaced
                    // rather than duplicated. SERVICE_YEARS is the only text value, and it goes
                    // through SqlText.
                    sSQLCommand = "DELETE FROM HR_REIMBURSEMENTHEADS WHERE HRH_ID = " + ValueConverter.Int(HD[StringTable.ResolveString(145558474)]) + " AND COMPANY_ID = " + Users.CompanyID + "";
                    sSQLCommand += StringTable.ResolveString(145561053) + ValueConverter.Int(HD[StringTable.ResolveString(145558474)]) + StringTable.ResolveString(145560662) + SqlText(HD["SERVICE_YEARS"]) + ")";
                }
                return mRDT.UpdateDB(sSQLCommand, out RtnValue);
            }
            return 0;
        }

        #endregion
    }
}
