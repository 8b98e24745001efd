/*
 * Reads and updates attendance types in the atdtype table through the IDao interface. Each method
 * takes a HybridDictionary whose PostMode entry chooses the statement. SelectData and
 * CheckRecordExist filter by Users.CompanyID, while UpdateData picks its row by AtdTypeID alone.
 * ToSqlFlag is the helper UpdateData uses to turn the IsMultipleRecord input into numeric text for
 * the UPDATE statement.
 */
using System;
using EasyPayDomain;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceType : BaseDao, IDao
    {
        DAL.MSDataTier db = new DAL.MSDataTier();
        public AttendanceType()
        {
        }

        /// <summary>
        /// Converts a flag value to SQL text. A boxed bool gives "1" or "0", and so does any string
        /// that bool.TryParse accepts, such as "True" or " false ". Anything else goes to
        /// ValueConverter.Int; for example, the string "1" fails TryParse and reaches
        /// ValueConverter.Int.
        /// </summary>
        private static string ToSqlFlag(object value)
        {
            bool flag;
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (bool.TryParse(ValueConverter.Str(value), out flag))
                return flag ? "1" : "0";
            return ValueConverter.Int(value).ToString();
        }

        DataTable IDao.SelectData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql1 = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.SelectAtdType)
                {
                    // SelectAtdType returns all types of the current company, ordered by
                    // AtdTypeID.
                    sql1 = "SELECT * from atdtype WHERE CompanyID = " + Users.CompanyID +
                        " ORDER BY AtdTypeID;  ";
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.ExecuteGrid)
                    {
                        // ExecuteGrid returns only the current company's row whose AtdTypeID is 7.
                        sql1 = "SELECT * from atdtype WHERE CompanyID = " + Users.CompanyID +" AND AtdTypeID=7;  ";
                    }
                
                return db.ExecuteDataTable(sql1, out retMsg);
            }

            return null;
        }
        /// <summary>
        /// Runs SQL only for PostUpdate. Any other mode, or an argument that is not a dictionary,
        /// returns 0 without a database call.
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
                    // IsMultipleRecord goes through ToSqlFlag, so either a bool or a
                    // "true"/"false" string becomes 1 or 0. One more column fragment and its
                    // integer value come from StringTable. The WHERE clause uses AtdTypeID only.
                    sql = "UPDATE atdtype SET " +
                    "Description = " + ValueConverter.StrDBSafe(htable[DaoAttribute.Description.Key]) + "," +
                    "CurrentPeriod = " + ValueConverter.StrDBSafe(htable[DaoAttribute.CurrentPeriod.Key]) + "," +
                    "PreviousPeriod = " + ValueConverter.Int(htable[DaoAttribute.PreviousPeriod.Key]) + "," +
                    "PreviousYear = " + ValueConverter.Int(htable[StringTable.ResolveString(142998582)]) + "," +
                    "PreviousYearPeriod = " + ValueConverter.Int(htable[StringTable.ResolveString(142998761)]) + "," +
                    "IsMultipleRecord = " + ToSqlFlag(htable[DaoAttribute.IsMultipleRecord.Key]) + 
                    StringTable.ResolveString(142998664) + ValueConverter.Int(htable[StringTable.ResolveString(143332054)]) +
                    " WHERE AtdTypeID = " + ValueConverter.Int(htable[DaoAttribute.AtdTypeID.Key]);
                    res = db.UpdateDB(sql, out retMsg);
                    return res;
                }
            }
            return 0;
        }
        bool IDao.CheckRecordExist(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
                string sql = string.Empty;
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.PostUpdate)
                {
                    // Unboxes the Screen.CRUD entry as Enums.CRUDMode. A missing entry throws
                    // NullReferenceException, and a boxed value that is neither the enum nor its
                    // underlying integer type throws InvalidCastException.
                    if ((Enums.CRUDMode)htable[DaoAttribute.Screen.CRUD] == Enums.CRUDMode.Update)
                    {
                        // The query matches company, AtdTypeID and TypeCode; the last two are read
                        // under keys resolved from StringTable.
                        sql = "SELECT 1 FROM atdtype WHERE CompanyID='" + Users.CompanyID 
                            + "' AND  AtdTypeID=" + ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142999010)]) 
                            + " AND TypeCode='" + ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142998955)]) + "' "
                            + " AND CompanyID=" + Users.CompanyID;
                    }
                    return db.checkloginexist(sql, out retMsg);

                }
            }
            return false;
        }
    }
}
