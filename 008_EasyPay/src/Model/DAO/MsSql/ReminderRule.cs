/*
 * Reads and writes rows of tblScheduledReport through an MSDataTier, with each operation driven by
 * a HybridDictionary whose DBACTION entry picks the SQL to build. Callers pass the dictionary
 * through the IDao interface. The SQL text is built by string concatenation, with string values
 * passed through ValueConverter.StrDBSafe and ids through ValueConverter.Int, and is then handed
 * to MSClass. Select returns a DataTable, insert returns the new ScheduleId, and errors come back
 * in sErrMsg.
 */
using System.Data;
using System.Web;
using System.Collections.Specialized;
using System.Drawing.Imaging;

namespace EasyPay.Model.DAO.MsSql
{
    public class ReminderRule : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per instance, shared by every method below.
        /// </summary>
        DAL.MSDataTier MSClass = new DAL.MSDataTier();
        public ReminderRule()
        {

        }

        #region IDao Members

        DataTable IDao.SelectData(object oHash, out string sErrMsg)
        {
            string sSQL = string.Empty;
            sErrMsg = string.Empty;

            string sql = "SELECT a.* FROM tblScheduledReport a";

            // Input that is not a HybridDictionary, including null, yields null with sErrMsg left
            // empty.
            if (oHash is HybridDictionary)
            {
                HybridDictionary oHashTable = (HybridDictionary)oHash;

                //SELECT ALL
                if (ValueConverter.Str(oHashTable[DBFieldName.DBACTION]) == ActionName.ACT_SELECT_ALL)
                {
                    sSQL = sql;
                }
                else if (ValueConverter.Str(oHashTable[DBFieldName.DBACTION]) == ActionName.ACT_SELECT_BY_ID)
                { 
                    // The schedule id is read from the DBFIELD_USERID entry and ValueConverter.Int
                    // turns it into a number before it is appended, so 42 gives "where
                    // a.ScheduleId=42".
                    sSQL = sql + " where a.ScheduleId=" + ValueConverter.Int(oHashTable[DBFieldName.DBFIELD_USERID]);
                }

                return MSClass.ExecuteDataTable(sSQL, out sErrMsg);
            }
            else
                return null;
        }

        int IDao.InsertData(object oHash, out string sErrMsg)
        {
            sErrMsg = string.Empty;
            string sSQL = string.Empty;
            int iReturnValue = 0;

            if (oHash is HybridDictionary)
            {
                HybridDictionary oHashTable = (HybridDictionary)oHash;

                //INSERT....
                if (ValueConverter.Str(oHashTable[DBFieldName.DBACTION]) == ActionName.ACT_SAVE)
                {
                    // Dictionary entries map onto columns as follows: DBFIELD_OT_RULENAME fills
                    // both Service and ReportID, DBFIELD_OT_PRIORITY fills STime and
                    // DBFIELD_OT_DESCRIPTION fills ETime, while Company is written unquoted from
                    // Users.CompanyID.
                    sSQL += "insert into tblScheduledReport(Service,Company";
                    sSQL += ",ReportID";
                    sSQL += ",STime";
                    sSQL += ",ETime";
                    sSQL += ")";
                    sSQL += " Values('" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_RULENAME]) + "',";
                    sSQL += Users.CompanyID + ",";
                    sSQL += "'" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_RULENAME]) + "',";
                    sSQL += "'" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_PRIORITY]) + "',";
                    sSQL += "'" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_DESCRIPTION]) + "'";
                    sSQL += ")";
                    // SCOPE_IDENTITY returns the identity generated by the insert in the same
                    // batch, so the scalar converted below is the new row's id.
                    sSQL += " select SCOPE_IDENTITY();";
                }
            }
            iReturnValue = ValueConverter.Int(MSClass.GetExecuteScalar(sSQL, out sErrMsg));
            return iReturnValue;
        }

        int IDao.UpdateData(object oHash, out string sErrMsg)
        {
            sErrMsg = string.Empty;
            string sSQL = string.Empty;
            int iReturnValue = 0;

            if (oHash is HybridDictionary)
            {
                HybridDictionary oHashTable = (HybridDictionary)oHash;
                //UPDATE....
                if (ValueConverter.Str(oHashTable[DBFieldName.DBACTION]) == ActionName.ACT_UPDATE)
                {
                    sSQL += "update tblScheduledReport set";
                    // Same key-to-column mapping as the insert: priority goes to STime and
                    // description to ETime, and the row is picked by the DBFIELD_USERID entry.
                    sSQL += " STime='" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_PRIORITY]) + "',";
                    sSQL += " ETime='" + ValueConverter.StrDBSafe(oHashTable[DBFieldName.DBFIELD_OT_DESCRIPTION]) + "'";
                    sSQL += " where ScheduleId=" + ValueConverter.Int(oHashTable[DBFieldName.DBFIELD_USERID]);
                }
            }
            iReturnValue = ValueConverter.Int(MSClass.GetExecuteScalar(sSQL, out sErrMsg));
            return iReturnValue;
        }

        int IDao.DeleteData(object oHash, out string sErrMsg)
        {
            sErrMsg = string.Empty;
            // This cast is unconditional, unlike the type checks in the other methods, so an
            // argument that is not a HybridDictionary throws InvalidCastException.
            HybridDictionary oHashTable = (HybridDictionary)oHash;
            string sSQL = string.Empty;
            return MSClass.UpdateDB(sSQL, out sErrMsg);
        }
        bool IDao.CheckRecordExist(object oHash, out string sErrMsg)
        {
            sErrMsg = string.Empty;

            if (oHash is HybridDictionary)
            {
                HybridDictionary oHashTable = (HybridDictionary)oHash;
            }

            // The result is false for every input.
            return false;
        }
        #endregion
    }
}
