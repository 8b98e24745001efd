/*
 * Reads and updates challan bank rows for a HybridDictionary of parameters, choosing each query by
 * its operationName entry and running it on the shared MSDataTier. SelectData returns section data
 * for the company, optionally narrowed to one PID. UpdateData writes paid, serial, payment mode,
 * major head, number and date back to a PID. SelectObject either looks up a PID by those same six
 * values or runs the save-serial-number statement for a challan PID. Text values are quoted via
 * SqlText, while PIDs are appended without quotes.
 */
using System.Collections.Specialized;
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSChallanBank : BaseDao, IDao
    {
        /// <summary>
        /// Shared data tier for every query in this class; each call returns its error text through
        /// the out string.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public TDSChallanBank()
        {

        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted literal, e.g. a'b becomes a''b;
        /// null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #region "IDAO Members"
        System.Data.DataTable IDao.SelectData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;
                string strQuery = string.Empty;

                // Both cases start from SectionData plus the company. Any other name leaves the
                // switch and returns null.
                switch (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]))
                {
                    #region UpdateQueryProcessing.updateTDSChallanBankData
                    case UpdateQueryProcessing.updateTDSChallanBankData:
                        strQuery = UpdateQuery.SectionData + EasyPay.Users.CompanyID;
                        return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                    #endregion

                    #region UpdateQueryProcessing.updateTDSChallanBank
                    case UpdateQueryProcessing.updateTDSChallanBank:
                        // Adds SectionDataPID and the PID parameter; e.g. company 5, PID 9 gives
                        // SectionData + "5" + SectionDataPID + "9".
                        string strQuerynew = string.Concat(UpdateQuery.SectionData, EasyPay.Users.CompanyID, UpdateQuery.SectionDataPID, Conversion.C.Int(paramValues[TDSQueryConstants.PID]));
                        return msDataTier.ExecuteDataTable(strQuerynew, out pErrorMsg);
                    #endregion
                }
            }
            return null;
        }

        #region IDao UpdateData
        /// <summary>
        /// Only updateTDSChallanBank writes anything; an unmatched name and non-dictionary input
        /// both return 0.
        /// </summary>
        int IDao.UpdateData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;

                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateTDSChallanBank)
                {
                    // Fragment order decides which column gets each value. PAID, CHALLAN_SERIAL,
                    // PAYMENT_MODE, MAJOR_HEAD, CHALLAN_NUMBER and CHALLAN_DATE each follow their
                    // own update constant, and PID closes the statement unquoted.
                    string strQuery = UpdateQuery.updatePaid
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.PAID]))
                        + UpdateQuery.updatePlusChallanSerialNumber
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL]))
                        + UpdateQuery.updatePlusPayment
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.PAYMENT_MODE]))
                        + UpdateQuery.updatePlusMajor
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.MAJOR_HEAD]))
                        + UpdateQuery.updatePlusChallanNumber
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER]))
                        + UpdateQuery.updatePlusChallanDate
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE]))
                        + UpdateQuery.updatePlusPID + Conversion.C.Int(paramValues[TDSQueryConstants.PID]);
                    return msDataTier.UpdateDB(strQuery, out pErrorMsg);
                }
                return 0;
            }
            return 0;
        }
        #endregion

        #region IDao SelectObject
        /// <summary>
        /// Returns the raw scalar object from the data tier, or null for non-dictionary input or an
        /// unmatched operation.
        /// </summary>
        object IDao.SelectObject(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;

                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateNotPIDTDSChallanBankData)
                {
                    // Matches on the same six values, in the same order as UpdateData, each
                    // separated by SelectPidFormChallanBankAnd and scoped to the current company;
                    // updatePIDPlus ends the statement.
                    string strQuery = UpdateQuery.SelectPidFormChallanBank + EasyPay.Users.CompanyID
                        + UpdateQuery.SelectPidFormChallanBankPaid
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.PAID]))
                        + UpdateQuery.SelectPidFormChallanBankAnd
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL]))
                        + UpdateQuery.SelectPidFormChallanBankAnd
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.PAYMENT_MODE]))
                        + UpdateQuery.SelectPidFormChallanBankAnd
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.MAJOR_HEAD]))
                        + UpdateQuery.SelectPidFormChallanBankAnd
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER]))
                        + UpdateQuery.SelectPidFormChallanBankAnd
                        + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE]))
                        + UpdateQuery.updatePIDPlus;
                    return msDataTier.GetExecuteScalar(strQuery, out pErrorMsg);
                }
                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateSaveSerialNoZeroWithTanMasterIs1)
                {

                    // Runs UpdateSaveSerialNo for CHALLAN_PID through the scalar call, so the
                    // caller gets an object back rather than a row count.
                    string strQuery = UpdateQuery.UpdateSaveSerialNo + Conversion.C.Int(paramValues[TDSQueryConstants.CHALLAN_PID]);
                    return msDataTier.GetExecuteScalar(strQuery, out pErrorMsg);
                }

            }
            return null;
        }
        #endregion
        #endregion
    }
}
