/*
 * Manages rows of T0040_JOB, keyed by SP_NEED_ID and holding SP_NEED_CODE and SP_NEED, for the
 * company in Users.CompanyID, via explicitly implemented IDao members. Callers pass a
 * HybridDictionary in which "DataMode" chooses the operation, "DocumentNo" gives SP_NEED_ID,
 * "ShortName" the code and "Type" the SP_NEED text. Each method concatenates its SQL, runs it
 * through dataTier and hands back the tier's result, with its error text in strErrorMessage.
 * Insert refuses a code the company already uses, and CheckRecordExist looks up the row itself in
 * T0040_JOB.
 */
#region

using System;
using System.Collections.Specialized;
using System.Data;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary> 
    ///     Summary description for TrainingSpecialNeed  
    /// </summary> 
    public class TrainingSpecialNeed : BaseDao, IDao
    {
        #region Declarations

        /// <summary>
        /// One data tier per instance; it is the only state kept between calls.
        /// </summary>
        private readonly DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        #region Methods

        #region Public Methods
        #region IDao Members

        /// <summary>
        /// Returns SP_NEED_ID and SP_NEED for all company rows ("showalltype") or for the single
        /// SP_NEED_ID in DocumentNo ("showById"); returns null when the input isn't a
        /// HybridDictionary.
        /// </summary>
        DataTable IDao.SelectData(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            string strSQL = string.Empty;
            if (objInputStream is HybridDictionary)
            {
                var varHidLib = (HybridDictionary)objInputStream;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "showalltype")
                    strSQL = "select SP_NEED_ID, SP_NEED from T0040_JOB where cmp_id = " + Users.CompanyID;
                if (ValueConverter.Str(varHidLib["DataMode"]) == "showById")
                    strSQL = "select SP_NEED_ID, SP_NEED from T0040_JOB where SP_NEED_ID = " + ValueConverter.Int(varHidLib["DocumentNo"]) + " and cmp_id = " + Users.CompanyID;

                return dataTier.ExecuteDataTable(strSQL, out strErrorMessage);
            }
            return null;
        }

        /// <summary>
        /// Returns the new SP_NEED_ID, or 0 without a query for a non-dictionary input or a
        /// DataMode other than "adddata".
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
                    // The check is per company: SP_NEED_CODE "X" existing for company 2 still lets
                    // company 4 insert "X", while a second "X" for company 2 inserts nothing.
                    strSQL = "if not exists(select SP_NEED_ID from T0040_JOB where SP_NEED_CODE = '" + ValueConverter.DBStr(varHidLib["ShortName"]) + "' and cmp_id = " + Users.CompanyID + ")";
                    strSQL += " insert into T0040_JOB(CMP_ID, SP_NEED_CODE, SP_NEED )";
                    strSQL += " values('" + Users.CompanyID + "', '" + ValueConverter.DBStr(varHidLib["ShortName"]) + "', '" + ValueConverter.DBStr(varHidLib["Type"]) + "')";
                    strSQL += ";";
                    // Read back in the same batch; SCOPE_IDENTITY() is NULL when no row was
                    // inserted.
                    strSQL += " SELECT SCOPE_IDENTITY()";
                    intId = ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out strErrorMessage));
                    return intId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sets only SP_NEED for the row that matches DocumentNo and the current company; the code
        /// column is never rewritten here.
        /// </summary>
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
                    strSQL = "update T0040_JOB set SP_NEED = '" + ValueConverter.DBStr(varHidLib["Type"]) + "' ";
                    strSQL += " where SP_NEED_ID = " + ValueConverter.Int(varHidLib["DocumentNo"]);
                    strSQL += " and CMP_ID = " + Users.CompanyID;
                }
                intRes = dataTier.UpdateDB(strSQL, out strErrorMessage);
                return intRes;
            }
            return 0;
        }

        /// <summary>
        /// The cast is unchecked, so a wrong input type throws InvalidCastException rather than
        /// yielding 0.
        /// </summary>
        int IDao.DeleteData(object objInputStream, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            HybridDictionary varHidLib = (HybridDictionary)objInputStream;
            string strSQL = string.Empty;
            if (ValueConverter.Str(varHidLib["DataMode"]) == "deletedata")
            {
                strSQL = " delete from T0040_JOB where SP_NEED_ID = " + ValueConverter.Int(varHidLib["DocumentNo"]) + " and CMP_ID = " + Users.CompanyID;
            }
            return dataTier.UpdateDB(strSQL, out strErrorMessage);
        }

        /// <summary>
        /// Only DataMode "deletedata" reaches the data tier; the query targets the T0040_JOB row
        /// itself, and all other input gives false.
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
                    strSQL = "select * from T0040_JOB where SP_NEED_ID = " + ValueConverter.Int(varHidLib["DocumentNo"]) + " and cmp_id = " + Users.CompanyID;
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
