/*
 * Builds SQL text by joining fragments from StringTable.ResolveString with values read from a
 * HybridDictionary, then hands that text to a per-instance MSDataTier to run. Each IDao method
 * first checks that the argument is a HybridDictionary. It then reads a mode value from a shared
 * key and picks a statement by comparing that mode with resolved constants. CheckRecordExist is
 * the exception: its mode key holds an Enums.CRUDMode. The methods share only the objDT field and
 * set lastExecutedSqlStatement to empty before branching, so every return path leaves the out
 * parameter assigned.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_TestResult : BaseDao, IDao
    {
        /// <summary>
        /// Created along with the object; every method here sends its SQL through this one
        /// instance.
        /// </summary>
        DAL.MSDataTier objDT = new DAL.MSDataTier();
        public RCR_TestResult()
        { }

        /// <summary>
        /// Returns null when the argument is not a HybridDictionary; otherwise runs the assembled
        /// query and returns the DataSet that objDT.ExecuteDataSet produces.
        /// </summary>
        DataSet IDao.SelectDataSet(object myObject, out string lastExecutedSqlStatement)
        {
            string sSQL = string.Empty;
            lastExecutedSqlStatement = string.Empty;
            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;

                // Only one mode value builds a query here; the value under key 145707885 is
                // inserted twice, and Users.CompanyID is appended at the very end.
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145547676))
                {
                    sSQL = StringTable.ResolveString(145532751) + ValueConverter.DBInt(hd[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145547683) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145707885)]) + StringTable.ResolveString(143274813);
                    sSQL += StringTable.ResolveString(145532198);
                    sSQL += StringTable.ResolveString(145532161) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145707885)]) + StringTable.ResolveString(145532302) + Users.CompanyID;
                }
                return objDT.ExecuteDataSet(sSQL, out lastExecutedSqlStatement);
            }
            else return null;
        }

        /// <summary>
        /// Returns 0 for a non-dictionary argument or an unmatched mode; otherwise returns the
        /// result of whichever execution path the mode selected.
        /// </summary>
        Int32 IDao.InsertData(object myObject, out string lastExecutedSqlStatement)
        {
            lastExecutedSqlStatement = string.Empty;
            string sSQL = string.Empty;
            Int32 nStatus = 0;

            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145550891))
                {
                    sSQL += StringTable.ResolveString(145532023) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143382632)]) + StringTable.ResolveString(145550707) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143332080) + ValueConverter.Int(hd[StringTable.ResolveString(144354160)]) + StringTable.ResolveString(143331858) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145707885)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(hd[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143141830);
                    sSQL += StringTable.ResolveString(145550654);
                    // This branch reads back a single scalar and converts it with
                    // ValueConverter.Int, while the other branch returns the value from UpdateDB.
                    nStatus = ValueConverter.Int(objDT.GetExecuteScalar(sSQL, out lastExecutedSqlStatement));
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145532145))
                {
                    // DateTime.Now is read three separate times, each formatted with the same
                    // resolved pattern, so if the clock crosses a unit boundary between reads the
                    // three stamped values can differ.
                    sSQL = StringTable.ResolveString(145532096) + ValueConverter.Int(hd[StringTable.ResolveString(145554294)]) + StringTable.ResolveString(143288297) + ValueConverter.DBInt(hd[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(143288297) + ValueConverter.DBInt(hd[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(142893157) + ValueConverter.Int(hd[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(143282692) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142968962) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142968962) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145531736);
                    nStatus = objDT.UpdateDB(sSQL, out lastExecutedSqlStatement);
                }
                return nStatus;
            }
            return 0;
        }

        /// <summary>
        /// Only one mode value produces a statement, keyed by the integer under key 145548012; for
        /// any other mode, 0 comes back without a database call.
        /// </summary>
        Int32 IDao.DeleteData(object myObject, out string lastExecutedSqlStatement)
        {
            lastExecutedSqlStatement = string.Empty;
            string sSQL = string.Empty;
            Int32 nStatus = 0;

            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145550272))
                {
                    sSQL = StringTable.ResolveString(145550291) + ValueConverter.DBInt(hd[StringTable.ResolveString(145548012)]);
                    nStatus = objDT.UpdateDB(sSQL, out lastExecutedSqlStatement);
                }
                return nStatus;
            }
            return 0;
        }

        /// <summary>
        /// Here the mode is read from key 143011686 and unboxed to Enums.CRUDMode, so that entry
        /// must hold a CRUDMode (or a boxed value of its underlying type); a missing entry makes
        /// the unboxing throw NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(Object myObject, out string lastExecutedSqlStatement)
        {
            lastExecutedSqlStatement = string.Empty;
            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;
                string sSQL = string.Empty;

                // Insert checks using the string under key 143382632 alone, Update combines the id
                // under key 145548012 with that same string, and Delete uses only the id.
                if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)
                {
                    sSQL = StringTable.ResolveString(145549657) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143382632)]) + StringTable.ResolveString(143288107);
                }
                else if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    sSQL = StringTable.ResolveString(145549803) + ValueConverter.DBInt(hd[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145549703) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143382632)]) + StringTable.ResolveString(143288107);
                }
                else if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {
                    sSQL = StringTable.ResolveString(145549714) + ValueConverter.DBInt(hd[StringTable.ResolveString(145548012)]);
                }
                // The result is whatever objDT.checkloginexist reports for the built statement; a
                // non-dictionary argument returns false with no call.
                return objDT.checkloginexist(sSQL, out lastExecutedSqlStatement);

            }
            return false;
        }
    }
}
