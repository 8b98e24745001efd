/*
 * Runs SQL for one kind of record through the instance's DAL.MSDataTier; each IDao method takes a
 * HybridDictionary of values and returns null, 0 or false when given anything else. Except for
 * CheckRecordExist, each method reads a mode string under the key resolved from 143289925 and
 * builds SQL only when it equals the single mode that method handles. Select and delete splice
 * converted values into the SQL text. Insert and update instead hand name/value pairs to
 * ParamaterizedUpdateDB, choosing between two statements depending on whether a byte array is
 * present. CheckRecordExist branches on a CRUDMode entry and passes its text to checkloginexist.
 */
using System.Data;
using System.Collections.Specialized;
using static EasyPay.Enums;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_TestIllustrations : BaseDao, IDao
    {
        /// <summary>
        /// Created with each instance and used by all five methods, so every call on one object
        /// goes through the same data tier object.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public RCR_TestIllustrations()
        {
        }

        /// <summary>
        /// Returns the table from ExecuteDataTable for the one recognised mode, with the data
        /// tier's message passed back through the out parameter.
        /// </summary>
        DataTable IDao.SelectData(object param, out string message)
        {
            string strSQL = string.Empty;
            message = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                // If the mode string differs, strSQL stays empty and that empty text is still
                // passed to ExecuteDataTable, so the caller gets whatever the data tier returns
                // for it. The integer under key 145551818 goes through ValueConverter.DBInt before
                // being spliced between the two resolved fragments.
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145551657))
                {
                    strSQL = StringTable.ResolveString(145551622) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145551818)]) + StringTable.ResolveString(143288242);
                }

                return dataTier.ExecuteDataTable(strSQL, out message);
            }
            return null;
        }

        /// <summary>
        /// Returns the count reported by UpdateDB, or 0 when the mode does not match, because
        /// iRecPosted keeps its initial 0 and nothing is executed.
        /// </summary>
        int IDao.DeleteData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;
            int iRecPosted = 0;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145551780)) 
                {
                    // The value under key 145551439 ends the statement with no closing fragment
                    // after it; UpdateData reads the same key for its last parameter.
                    strSQL = StringTable.ResolveString(145551807) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145551439)]);
                    iRecPosted = dataTier.UpdateDB(strSQL, out message);
                }

                return iRecPosted;
            }
            return 0;
        }

        /// <summary>
        /// Writes through parameters rather than spliced text, returning the count from
        /// ParamaterizedUpdateDB, or 0 for an unmatched mode or a non-dictionary argument.
        /// </summary>
        int IDao.InsertData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;
            int iRecPosted = 0;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145551450))
                {
                    // The entry under key 145657870 decides the statement: when it is a byte[],
                    // the statement from 145551421 also receives it as a parameter; otherwise the
                    // one from 145555426 runs with the other four pairs only, so a missing or null
                    // entry takes the else branch.
                    if (hashParam[StringTable.ResolveString(145657870)] is byte[])
                    {
                        strSQL = StringTable.ResolveString(145551421);
                        // Arguments after the out parameter alternate between a resolved name and
                        // its value; with the byte array this gives five pairs, ten arguments, and
                        // the else branch passes four pairs.
                        iRecPosted = dataTier.ParamaterizedUpdateDB(strSQL, out message, StringTable.ResolveString(145555287), ValueConverter.DBInt(hashParam[StringTable.ResolveString(145551818)])
                                                                                     , StringTable.ResolveString(145555235), (byte[])hashParam[StringTable.ResolveString(145657870)]
                                                                                     , StringTable.ResolveString(143339269), ValueConverter.Str(hashParam[StringTable.ResolveString(143341148)])
                                                                                     , StringTable.ResolveString(145555254), ValueConverter.Int(hashParam[StringTable.ResolveString(145555212)])
                                                                                     , StringTable.ResolveString(145555228), ValueConverter.Int(hashParam[StringTable.ResolveString(145388829)]));
                    }
                    else
                    {
                        strSQL = StringTable.ResolveString(145555426);
                        iRecPosted = dataTier.ParamaterizedUpdateDB(strSQL
                                                                    , out message
                                                                    , StringTable.ResolveString(145555287), ValueConverter.DBInt(hashParam[StringTable.ResolveString(145551818)])
                                                                    , StringTable.ResolveString(143339269), ValueConverter.Str(hashParam[StringTable.ResolveString(143341148)])
                                                                    , StringTable.ResolveString(145555254), ValueConverter.Int(hashParam[StringTable.ResolveString(145555212)])
                                                                    , StringTable.ResolveString(145555228), ValueConverter.Int(hashParam[StringTable.ResolveString(145388829)]));
                    }
                }

                return iRecPosted;
            }
            return 0;
        }

        /// <summary>
        /// Same shape as InsertData, but the first value goes through ValueConverter.Int instead of
        /// DBInt, three parameter names differ, and one more pair carries the value under key
        /// 145551439, the key DeleteData also uses.
        /// </summary>
        int IDao.UpdateData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;
            int iRecPosted = 0;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554991))
                {
                    if (hashParam[StringTable.ResolveString(145657870)] is byte[])
                    {
                        strSQL = StringTable.ResolveString(145554950);
                        // With the byte array present this passes six name/value pairs; the else
                        // branch passes the same pairs minus the byte array, five in all.
                        iRecPosted = dataTier.ParamaterizedUpdateDB(strSQL, out message, StringTable.ResolveString(145555287), ValueConverter.Int(hashParam[StringTable.ResolveString(145551818)])
                                                                                     , StringTable.ResolveString(145555235), (byte[])hashParam[StringTable.ResolveString(145657870)]
                                                                                     , StringTable.ResolveString(145657917), ValueConverter.Str(hashParam[StringTable.ResolveString(143341148)])
                                                                                     , StringTable.ResolveString(145554727), ValueConverter.Int(hashParam[StringTable.ResolveString(145555212)])
                                                                                     , StringTable.ResolveString(145555228), ValueConverter.Int(hashParam[StringTable.ResolveString(145388829)])
                                                                                     , StringTable.ResolveString(145554741), ValueConverter.Int(hashParam[StringTable.ResolveString(145551439)]));

                    }
                    else
                    {
                        strSQL = StringTable.ResolveString(145554700);
                        iRecPosted = dataTier.ParamaterizedUpdateDB(strSQL
                                                                    , out message
                                                                    , StringTable.ResolveString(145555287), ValueConverter.Int(hashParam[StringTable.ResolveString(145551818)])
                                                                    , StringTable.ResolveString(145657917), ValueConverter.Str(hashParam[StringTable.ResolveString(143341148)])
                                                                    , StringTable.ResolveString(145554727), ValueConverter.Int(hashParam[StringTable.ResolveString(145555212)])
                                                                    , StringTable.ResolveString(145555228), ValueConverter.Int(hashParam[StringTable.ResolveString(145388829)])
                                                                    , StringTable.ResolveString(145554741), ValueConverter.Int(hashParam[StringTable.ResolveString(145551439)]));
                    }
                }

                return iRecPosted;
            }
            return 0;
        }

        /// <summary>
        /// Decides by CRUDMode rather than by the mode string; the entry under key 143011686 is
        /// unboxed to CRUDMode, so it has to be present, since unboxing null throws
        /// NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object param, out string message)
        {
            message = string.Empty;
            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;

                string strSQLCount = string.Empty;

                if ((CRUDMode)hashParam[StringTable.ResolveString(143011686)] == CRUDMode.Insert)
                {
                    // Insert checks only the StrDBSafe value under key 143382632, while Update
                    // also splices the integer under key 145548012 ahead of it.
                    strSQLCount = StringTable.ResolveString(145549657) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143382632)]) + StringTable.ResolveString(143288107);
                }
                else if ((CRUDMode)hashParam[StringTable.ResolveString(143011686)] == CRUDMode.Update)
                {
                    strSQLCount = StringTable.ResolveString(145549803) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145549703) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143382632)]) + StringTable.ResolveString(143288107);
                }

                // For any mode other than Insert or Update, strSQLCount stays empty and is still
                // passed to checkloginexist, whose bool becomes the result.
                return dataTier.checkloginexist(strSQLCount, out message);
            }
            return false;
        }
    }//end of class RCR_TestIllustrations
}
