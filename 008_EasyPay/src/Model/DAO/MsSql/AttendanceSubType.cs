/*
 * Keeps attendance sub types in the atdsubtype table, each linked to an AtdTypeID and a company.
 * In every method, the PostMode entry of a HybridDictionary picks the statement, and the db
 * field's MSDataTier runs it. Selects return a DataTable, update and delete return UpdateDB's
 * value, insert returns GetExecuteScalar's value converted to int, and the existence check returns
 * checkloginexist's boolean.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceSubType : BaseDao, IDao
    {
        /// <summary>
        /// Each AttendanceSubType instance owns its own MSDataTier, and all of its methods use it.
        /// </summary>
        DAL.MSDataTier db = new DAL.MSDataTier();
        public AttendanceSubType()
        {

        }
        DataTable IDao.SelectData(object paraValues, out string retMsg)
        {
            string sql1 = string.Empty;
            retMsg = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;

                // AutoNumber returns at most one row: the largest AtdSubTypeID of the current
                // company. If the company has ids 1, 4 and 9, the row holds 9, and a company with
                // no sub types gets an empty table.
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.AutoNumber)
                {
                    sql1 = "SELECT TOP 1 AtdSubTypeID FROM atdsubtype WHERE CompanyID =" +
                        Users.CompanyID + " ORDER BY AtdSubTypeID DESC";


                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.GetSingleRecord)
                {
                    // GetSingleRecord filters on AtdSubTypeID alone, with no CompanyID condition
                    // in the text.
                    sql1 = "SELECT * FROM atdsubtype WHERE  " +
                    "AtdSubTypeID=" + ValueConverter.Int(htable[DaoAttribute.AtdSubTypeID.Key]);
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.Lookup)
                {
                    // Lookup lists every sub type of one attendance type within the current
                    // company, for example all rows with AtdTypeID 2 and CompanyID 5.
                    sql1 = "SELECT * FROM atdsubtype WHERE  CompanyID=" + Users.CompanyID +
                        " AND AtdTypeID =" + ValueConverter.Int(htable[DaoAttribute.AtdTypeID.Key]);


                }


                return db.ExecuteDataTable(sql1, out retMsg);
            }

            return null;
        }
        int IDao.InsertData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int result = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) ==
                    DaoAttribute.PostMode.PostInsertLookup)
                {
                    // The opening and closing text of the statement come from StringTable. Between
                    // them go Description, IsPresent and the company id, then one integer read
                    // under a resolved key, in that order.
                    sql = StringTable.ResolveString(142995897) +
                        ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + "," +
                        ValueConverter.StrDBSafe(htable[DaoAttribute.IsPresent.Key]) + "," +
                        Users.CompanyID + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(htable[StringTable.ResolveString(142995484)]) + StringTable.ResolveString(143290360);
                }
            }
            result = ValueConverter.Int(db.GetExecuteScalar(sql, out retMsg));
            return result;
        }


        int IDao.UpdateData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int res = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostUpdateLookup)
                {
                    // Updates Description and IsPresent of the row whose AtdSubTypeID matches; the
                    // row is chosen by that id alone.
                    sql = "UPDATE atdsubtype SET " +
                    "Description = " + ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + "," +
                     "IsPresent = " + ValueConverter.StrDBSafe(htable[DaoAttribute.IsPresent.Key]) +
                    " WHERE AtdSubTypeID = " + ValueConverter.Int(htable[DaoAttribute.AtdSubTypeID.Key]);
                }
            }
            res = db.UpdateDB(sql, out retMsg);
            return res;
        }
        /// <summary>
        /// Casts paraValues without checking its type. Any other object type throws
        /// InvalidCastException, and a null argument throws NullReferenceException at the first
        /// dictionary read.
        /// </summary>
        int IDao.DeleteData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            HybridDictionary htable = (HybridDictionary)paraValues;
            string sql = string.Empty;
            if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.DeletePostRecord)
            {
                sql = "DELETE FROM atdsubtype WHERE  " +
                    "AtdSubTypeID=" + ValueConverter.Int(htable[DaoAttribute.AtdSubTypeID.Key]);
            }
            return db.UpdateDB(sql, out retMsg);
        }
        bool IDao.CheckRecordExist(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                string sql = string.Empty;
                // The mode is compared with a resolved string rather than a DaoAttribute constant.
                // The query looks for a payperiod row with the given PRPeriodID and appends a
                // resolved suffix. Every other mode returns false without any database call.
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == StringTable.ResolveString(143011547))
                {
                    sql = "SELECT 1 FROM payperiod WHERE PRPeriodID  =" +
                        ValueConverter.Int(htable[DaoAttribute.PRPeriodID.Key]) + StringTable.ResolveString(143288107);
                    return db.checkloginexist(sql, out retMsg);
                }
            }
            return false;
        }
    }
}
