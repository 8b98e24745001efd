/*
 * Maintains attendance status rows in the atdstatus table through the IDao interface, and every
 * statement is scoped to Users.CompanyID. Each method takes a HybridDictionary. Its PostMode entry
 * picks the statement, and its AtdStatusID and Description entries supply the values. The SQL text
 * is run through the db field's MSDataTier: selects return a DataTable, deletes and updates return
 * UpdateDB's value, inserts return GetExecuteScalar's value converted to int, and the existence
 * check returns checkloginexist's boolean. Several pairs of modes produce identical SQL:
 * GetSingleRecord and ElementGrid, PostDeleteRecord and DeletePostRecord, PostInsert and
 * PostInsertLookup, and PostUpdate and PostUpdateLookup.
 */
using EasyPayDomain;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceStatus : BaseDao, IDao
    {
        /// <summary>
        /// Each AttendanceStatus instance owns its own MSDataTier, and all of its methods use it.
        /// </summary>
        DAL.MSDataTier db = new DAL.MSDataTier();
        public AttendanceStatus()
        {
        }
        /// <summary>
        /// Returns null for anything other than a HybridDictionary; any dictionary argument reaches
        /// ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql1 = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == string.Empty)
                {
                    sql1 = "SELECT * from atdstatus WHERE CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.GetSingleRecord)
                {
                    // Example: AtdStatusID 3 and company 5 give SELECT * FROM atdstatus WHERE
                    // AtdStatusID=3 AND CompanyID=5. A status that belongs to another company is
                    // not returned even when its id matches.
                    sql1 = "SELECT * FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                    "CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.Lookup)
                {
                    // Lookup returns only two columns, AtdStatusCode and RemarksCode, for every
                    // status of the current company.
                    sql1 = "SELECT AtdStatusCode,RemarksCode from atdstatus WHERE CompanyID = "
                        + Users.CompanyID;

                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.ElementGrid)
                {
                    // ElementGrid produces the same text as GetSingleRecord, so both modes return
                    // the same row.
                    sql1 = "SELECT * FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key])
                    + " AND " +
                  "CompanyID=" + Users.CompanyID;

                }

                return db.ExecuteDataTable(sql1, out retMsg);
            }

            return null;
        }
        /// <summary>
        /// Deletes one status of the current company. An AtdStatusID that belongs to another
        /// company matches no row. An argument that is not a HybridDictionary returns 0 without any
        /// database call.
        /// </summary>
        int IDao.DeleteData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int res = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostDeleteRecord)
                {
                    sql = "DELETE FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                   "CompanyID=" + Users.CompanyID; 
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.DeletePostRecord)
                {
                    sql = "DELETE FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                   "CompanyID=" + Users.CompanyID;
                }
                res = db.UpdateDB(sql, out retMsg);
                return res;
            }
            return 0;
        }
        /// <summary>
        /// Uses SELECT 1 with the same AtdStatusID and CompanyID filter as DeleteData, so the check
        /// tests exactly the row a delete would remove. checkloginexist turns the query result into
        /// a boolean.
        /// </summary>
        bool IDao.CheckRecordExist(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                string sql = string.Empty;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostDeleteRecord)
                {
                    sql = "SELECT 1 FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                   "CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.DeletePostRecord)
                {
                    sql = "SELECT 1 FROM atdstatus WHERE  AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                   "CompanyID=" + Users.CompanyID;

                }
                return db.checkloginexist(sql, out retMsg);

            }
            return false;
        }
        /// <summary>
        /// Only the Description and CompanyID columns are given values. Both PostInsert and
        /// PostInsertLookup produce the same statement. The return value is GetExecuteScalar's
        /// result passed through ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int result = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) ==
                    DaoAttribute.PostMode.PostInsert)
                {
                    sql = "INSERT INTO atdstatus(" +
                    "Description, " +
                    "CompanyID)  " +
                    "values(" +
                    ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + "," +
                    Users.CompanyID + ") ";
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) ==
                    DaoAttribute.PostMode.PostInsertLookup)
                {
                    sql = "INSERT INTO atdstatus(" +
                    "Description, " +
                    "CompanyID)  " +
                    "values(" +
                    ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + "," +
                    Users.CompanyID + ") ";
                }
            }
            result = ValueConverter.Int(db.GetExecuteScalar(sql, out retMsg));
            return result;
        }
        /// <summary>
        /// The two mode checks are separate ifs, not else-if. Because both build the same
        /// statement, which one wins makes no difference to the result.
        /// </summary>
        int IDao.UpdateData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int res = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostUpdate)
                {
                    // Only Description changes. The row is chosen by AtdStatusID within the
                    // current company, so an id from another company updates nothing.
                    sql = "UPDATE atdstatus SET " +
                        "Description = " + ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + 
                        " WHERE AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                        "CompanyID=" + Users.CompanyID; 
                }
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostUpdateLookup)
                {
                    sql = "UPDATE atdstatus SET " +
                        "Description = " + ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + 
                        " WHERE AtdStatusID=" + ValueConverter.Int(htable[DaoAttribute.AtdStatusID.Key]) + " AND " +
                   "CompanyID=" + Users.CompanyID;
                }

            }
            res = db.UpdateDB(sql, out retMsg);
            return res;
        }
    }
}
