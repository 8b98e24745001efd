/*
 * Reads and writes rows of the T0040_CASTE table for the company in Users.CompanyID, through IDao
 * members that are implemented explicitly and so can be called only through an IDao reference.
 * Each method takes a HybridDictionary whose "DataMode" entry selects the statement, while
 * "DocumentNo", "ShortName", "Type", "DReportMargin" and "AReportMargin" supply the id and the
 * column values. Every statement is built as a string and run through the dataTier field, and that
 * tier's error text comes back in strErrorMessage. CheckRecordExist, tied to the "deletedata"
 * mode, looks for T0050_SHIFT_MASTER rows that hold the same ct_id_no.
 */
#region

using System;
using System.Collections.Specialized;
using System.Data;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    ///     Summary description for TrainingProgramDayType  
    /// </summary>
    public class TrainingProgramDayType : BaseDao, IDao
    {
        #region Declarations

        /// <summary>
        /// Created once per DAO instance; every method sends its SQL through this object and takes
        /// its error message from it.
        /// </summary>
        private readonly DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        #region Methods
        #region Public Methods

        #region IDao Members

        /// <summary>
        /// For "showalltype" returns CT_TYPE and CT_ID_NO of all the company's rows, and for
        /// "showById" only the row whose ct_id_no equals DocumentNo after ValueConverter.Int; a
        /// non-dictionary input returns null, not an empty table.
        /// </summary>
        DataTable IDao.SelectData(object objInputStream, out string strErrorMessage)
        {
            // Assigned first because an out parameter must be set before the null return below can
            // be reached.
            strErrorMessage = string.Empty;
            string strSQL = string.Empty;

            if (objInputStream is HybridDictionary)
            {
                var varHidLib = (HybridDictionary)objInputStream;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "showalltype")
                    strSQL = "select CT_TYPE, CT_ID_NO from T0040_CASTE where cmp_id = " + Users.CompanyID;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "showById")
                    strSQL = "select CT_TYPE, CT_ID_NO from T0040_CASTE where ct_id_no = " + ValueConverter.Int(varHidLib["DocumentNo"]) + " and cmp_id = " + Users.CompanyID;
                return dataTier.ExecuteDataTable(strSQL, out strErrorMessage);
            }
            return null;
        }

        /// <summary>
        /// Returns the new row's identity, or 0 without any query when the input isn't a dictionary
        /// or DataMode isn't "adddata".
        /// </summary>
        int IDao.InsertData(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            string strSQL = string.Empty;
            int intId = 0;
            if (objInputStream is HybridDictionary)
            {
                var varHidLib = (HybridDictionary)objInputStream;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "adddata")
                {
                    // The duplicate test runs in the same batch and matches CT_CODE only within
                    // the current company, so ShortName "A1" in company 3 doesn't block "A1" in
                    // company 5.
                    strSQL = "if not exists(select CT_ID_NO from T0040_CASTE where CT_CODE = '" + ValueConverter.DBStr(varHidLib["ShortName"]) + "' and cmp_id = " + Users.CompanyID + ")";
                    strSQL += " insert into T0040_CASTE(CMP_ID, CT_CODE, CT_TYPE, CT_D_RATE, CT_A_RATE )";
                    // DReportMargin goes through ValueConverter.Int and AReportMargin through
                    // DBStr; both end up as quoted literals in the VALUES list.
                    strSQL += " values('" + Users.CompanyID + "', '" + ValueConverter.DBStr(varHidLib["ShortName"]) + "', '" + ValueConverter.DBStr(varHidLib["Type"]) + "', '" + ValueConverter.Int(varHidLib["DReportMargin"]) + "', '" + ValueConverter.DBStr(varHidLib["AReportMargin"]) + "')";
                    strSQL += ";";
                    // SCOPE_IDENTITY() yields the identity made by this batch's insert, or NULL
                    // when IF NOT EXISTS skipped it; ValueConverter.Int converts whatever
                    // GetExecuteScalar returns.
                    strSQL += " SELECT SCOPE_IDENTITY()";
                    intId = ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out strErrorMessage));  
                    return intId;
                }
            }
            return 0;
        }

        int IDao.UpdateData(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            string strSQL = string.Empty;
            int intRes = 0;
            if (objInputStream is HybridDictionary)
            {
                var varHidLib = (HybridDictionary)objInputStream;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "updatedata")
                {
                    strSQL = "update T0040_CASTE set CT_TYPE = '" + ValueConverter.DBStr(varHidLib["Type"]) + "'";
                    strSQL += ", CT_D_RATE = '" + ValueConverter.Int(varHidLib["DReportMargin"]) + "', CT_A_RATE = '" + ValueConverter.DBStr(varHidLib["AReportMargin"]) + "' ";
                    strSQL += " where ct_id_no = " + ValueConverter.Int(varHidLib["DocumentNo"]);
                    strSQL += " and CMP_ID = " + Users.CompanyID;
                }
                intRes = dataTier.UpdateDB(strSQL, out strErrorMessage);
                return intRes;
            }
            return 0;
        }

        /// <summary>
        /// Casts without an is check, so input of another type throws InvalidCastException, and
        /// null input fails at the indexer with NullReferenceException.
        /// </summary>
        int IDao.DeleteData(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            HybridDictionary varHidLib = (HybridDictionary)objInputStream;
            string strSQL = string.Empty;
            if (ValueConverter.Str(varHidLib["DataMode"]) == "deletedata")
            {
                strSQL = " delete from T0040_CASTE where ct_id_no = " + ValueConverter.Int(varHidLib["DocumentNo"]) + " and CMP_ID = " + Users.CompanyID;
            }
            return dataTier.UpdateDB(strSQL, out strErrorMessage);
        }

        /// <summary>
        /// Under DataMode "deletedata" returns checkloginexist's verdict on T0050_SHIFT_MASTER rows
        /// of this company that carry the given ct_id_no; every other input returns false without a
        /// query.
        /// </summary>
        bool IDao.CheckRecordExist(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            if (objInputStream is HybridDictionary)
            {
                var varHidLib = (HybridDictionary)objInputStream;
                string strSQL = string.Empty;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "deletedata")
                {
                    strSQL = "select * from T0050_SHIFT_MASTER where cmp_id = " + Users.CompanyID + " and ct_id_no = " + ValueConverter.Int(varHidLib["DocumentNo"]);
                    return dataTier.checkloginexist(strSQL, out strErrorMessage);
                }
            }
            return false;
        }

        #endregion
        #endregion

        #endregion
    }
}
