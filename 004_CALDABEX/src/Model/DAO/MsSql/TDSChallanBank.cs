/*
 * Reads and updates bank records for the current company through a per-instance MSDataTier,
 * dispatching each call on the EXECUTION_TYPE entry of a HybridDictionary. SelectData returns a
 * table of all the company's banks or of one bank picked by BANK_ID, and UpdateData writes escaped
 * bank details for one BANK_ID. SelectObject returns raw scalar results for a duplicate check or a
 * bank-name ID check. BANK_QUERY_TYPE_SELECt, with a lowercase t, drives both the single-bank
 * select and the update, while BANK_QUERY_TYPE_SELECT drives the duplicate check.
 */
#region NameSpaces...
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
#endregion

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Description : Interact with Database for TDS challan bank specific queries
    /// </summary>
    public class TDSChallanBank : BaseDao, IDao
    {
        #region Variable Declaration

        /// <summary>
        /// The only database access point for this class; each method's out message comes from it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        // #################################################################################################
        #region Constructor
        /// <summary>
        /// Constructor of TDSChallanBank class
        /// </summary>
        public TDSChallanBank()
            : base()
        {
        }

        #endregion

        #region IDao Members

        #region SelectData
        DataTable IDao.SelectData(object criteria, out string message)
        {
            message = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)criteria;

                String query, querys = String.Empty;
                #region BANK_QUERY_TYPE_ALL
                // Lists every bank of the current company; no criteria other than the execution
                // type are read.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.BANK_QUERY_TYPE_ALL)
                {

                    query = Literals.BANK_QUERY_TYPE_ADD + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out message);
                }
                #endregion

                #region bank

                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.BANK_QUERY_TYPE_SELECt)
                {

                    // The single-bank filter follows the company filter: BANK_QUERY_TYPE_ADD_ON
                    // opens the slot for the BANK_ID value.
                    querys = Literals.BANK_QUERY_TYPE_ADD + Users.CompanyID + Literals.BANK_QUERY_TYPE_ADD_ON +
                        Conversion.C.Int(hdic[Literals.BANK_ID]);
                    return dataTier.ExecuteDataTable(querys, out message);

                }

                #endregion

                // Reached for any execution type other than the two listing types.
                return null;
            }
            else
            {
                return null;
            }
        }
        #endregion

       /// <summary>
        /// Updates data in the database
        /// </summary>
        /// <param name="criteria">object of criteria</param>
        /// <returns>status</returns>
        #region "UpdateData"

        int IDao.UpdateData(object criteria, out string message)
        {
            message = string.Empty;

            if (criteria is HybridDictionary)
            {

                #region Declaration

                HybridDictionary hdic = (HybridDictionary)criteria;

                #endregion

                #region BANK_QUERY_TYPE_UPDATE

                // This is the same constant that the single-bank select uses, so whether the
                // caller reads or writes depends only on which interface method it calls.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.BANK_QUERY_TYPE_SELECt)
                {

                    string status;
                    // string.Concat receives the first escaped value joined to its prefix as one
                    // argument, then alternating fragment and value arguments. The values go in
                    // the fixed order location, BSR code, IFSC code, bank name, sent IFSC code,
                    // MICR code, then BANK_ID. Each fragment supplies the column and quoting for
                    // the value after it, so reordering any pair corrupts the statement.
                    status = string.Concat(Literals.BANK_QUERY_TYPE_UPDATE + Literals.NAME_OF_BANK
                    + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_LOCATION])),
                    Literals.BRANCH,
                    SqlEscape(Conversion.C.Str(hdic[Literals.BANK_BSR_CODE])),
                    Literals.IFSC_CODE,
                    SqlEscape(Conversion.C.Str(hdic[Literals.BANK_IFSC_CODE])),
                    Literals.MICR_CODE,
                    SqlEscape(Conversion.C.Str(hdic[Literals.BANK_NAME])),
                    Literals.BANK_IFSC_VERIFIED,
                    SqlEscape(Conversion.C.Str(hdic[Literals.BANK_SENT_IFSC_CODE])),
                    Literals.MICR_CODES,
                    SqlEscape(Conversion.C.Str(hdic[Literals.BANK_MICR_CODE])),
                    Literals.BANK_UPDATION_TYPE,
                    Conversion.C.Int(hdic[Literals.BANK_ID]));
                    // The UpdateDB result is returned as the status; 0 comes back when the
                    // criteria or execution type do not match.
                    return dataTier.UpdateDB(status, out message);

                }
                #endregion
            }

            return 0;
        }


        #endregion

        #region SelectObject
        Object IDao.SelectObject(object criteria, out string message)
        {
            message = string.Empty;
            if (criteria is HybridDictionary)
            {
                #region declaration
                HybridDictionary hdic = (HybridDictionary)criteria;
                #endregion
                #region bankCode

                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.BANK_QUERY_TYPE_SELECT)
                {

                    // The six escaped values are joined by CHECK_DUPLICATE_SEPARATOR in the same
                    // order UpdateData writes them, then closed by CHECK_DUPLICATE_END. The scalar
                    // object is returned unconverted, so the caller decides what counts as a
                    // duplicate.
                    string checkDuplicate = Literals.CHECK_DUPLICATE + Users.CompanyID
                       + Literals.CHECK_DUPLICATE_BSR_CODE
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_LOCATION]))
                       + Literals.CHECK_DUPLICATE_SEPARATOR
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_BSR_CODE]))
                       + Literals.CHECK_DUPLICATE_SEPARATOR
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_IFSC_CODE]))
                       + Literals.CHECK_DUPLICATE_SEPARATOR
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_NAME]))
                       + Literals.CHECK_DUPLICATE_SEPARATOR
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_SENT_IFSC_CODE]))
                       + Literals.CHECK_DUPLICATE_SEPARATOR
                       + SqlEscape(Conversion.C.Str(hdic[Literals.BANK_MICR_CODE]))
                       + Literals.CHECK_DUPLICATE_END;
                    return dataTier.GetExecuteScalar(checkDuplicate, out message);
                }
                #endregion

                #region BANK_NAME

                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.BANK_NAME_INSERT)
                {
                    // BANK_NAME_ID is appended directly after CHECK_DUPLICATE_ND, and the scalar
                    // result is again returned as a raw object.
                    string uniqueName = Literals.CHECK_DUPLICATE_ND
                                        + Conversion.C.Int(hdic[Literals.BANK_NAME_ID]);
                    return dataTier.GetExecuteScalar(uniqueName, out message);
                }
                #endregion
            }
            // Non-HybridDictionary criteria and unmatched execution types both return null.
            return null;
        }
        #endregion
        #endregion

        #region Helpers
        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null value is returned unchanged; otherwise each single quote is doubled, keeping
            // a value such as O'Neil inside its quoted literal as O''Neil.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
