/*
 * Runs company-scoped lookups, existence checks and a delete for one kind of record. Each method
 * reads a HybridDictionary and chooses its SQL from the mode entry. Text criteria are embedded
 * through ValueConverter.StrDBSafe and numeric ids through ValueConverter.Int. The delete check in
 * CheckRecordExist and DeleteData use the same mode value, table-name fragment and id key, so one
 * dictionary can drive the check and then the delete.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class CostCategory : BaseDao, IDao
    {
        /// <summary>
        /// Shared by all three methods for executing the SQL they build.
        /// </summary>
        DAL.MSDataTier msDataTire = new DAL.MSDataTier();

        public CostCategory()
        {
        }

        /// <summary>
        /// Three modes, and each returns as soon as it has run its query. An unmatched mode, or an
        /// argument that is not a dictionary, returns null without a database call.
        /// </summary>
        DataTable IDao.SelectData(Object argument, out String msg)
        {
            msg = string.Empty;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;
                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144387018))
                {
                    // The one text criterion is passed through StrDBSafe and placed between the
                    // company-ID fragment and a closing fragment.
                    string strSQL = StringTable.ResolveString(144386979) + Users.CompanyID + StringTable.ResolveString(144386661) +
                        ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144386680)]) + StringTable.ResolveString(144386647);
                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144386621))
                {
                    // The id goes through ValueConverter.Int, so it enters the SQL as a number,
                    // not as quoted text. The same id key is used by the update and delete checks
                    // in CheckRecordExist and by DeleteData.
                    string strSQL = string.Concat(StringTable.ResolveString(144386576), ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386775)]),
                           StringTable.ResolveString(143310428), Users.CompanyID, StringTable.ResolveString(142870285));
                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144386722))
                {
                    // This branch uses a different id key. That key is also read by the update
                    // branch of the second existence check.
                    string strSQL = StringTable.ResolveString(144386746) + ValueConverter.Int(hdcriteria[StringTable.ResolveString(142869496)]) +
                        StringTable.ResolveString(143310428) + Users.CompanyID;
                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses a query by mode and then by the CRUD mode stored in the dictionary. The CRUD
        /// entry is unboxed with a direct cast, so it must hold a boxed Enums.CRUDMode: a missing
        /// entry throws NullReferenceException. If no branch matches, checkloginexist receives an
        /// empty string.
        /// </summary>
        Boolean IDao.CheckRecordExist(Object argument, out String msg)
        {
            msg = string.Empty;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;
                string strSQL = string.Empty;

                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143205503))
                {
                    // The Insert and Update variants share a prefix. The Update variant adds one
                    // more fragment and the record's own id, so that id becomes part of the check.
                    if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Insert)
                    {
                        strSQL = StringTable.ResolveString(144386316) + Users.CompanyID + StringTable.ResolveString(144386486) +
                            ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(143288107);
                    }
                    else if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Update)
                    {
                        strSQL = StringTable.ResolveString(144386316) + Users.CompanyID + StringTable.ResolveString(144386486) +
                            ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144386454) +
                            ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386775)]);
                    }
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143139997))
                {
                    // Both variants include an extra integer criterion. The Update variant also
                    // inserts the second id key between the name and that criterion.
                    if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Insert)
                    {
                        strSQL = StringTable.ResolveString(144386161) + Users.CompanyID + StringTable.ResolveString(144386079) +
                            ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144386301) +
                            ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386269)]);
                    }
                    else if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Update)
                    {
                        strSQL = StringTable.ResolveString(144386161) + Users.CompanyID + StringTable.ResolveString(144386079) +
                            ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144386219) +
                            ValueConverter.Int(hdcriteria[StringTable.ResolveString(142869496)]) + StringTable.ResolveString(144386184) +
                            ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386269)]);
                    }
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144389993))
                {
                    // Insert and Update build identical SQL from three text criteria plus the
                    // company ID.
                    if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Insert ||
                        ((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Update)
                    {
                        strSQL = StringTable.ResolveString(144390015) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143193825)]) +
                            StringTable.ResolveString(144389949) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143193809)]) +
                            StringTable.ResolveString(144389911) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143183851)]) +
                            StringTable.ResolveString(143307410) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144390132))
                {
                    if (((Enums.CRUDMode)hdcriteria[StringTable.ResolveString(143011686)]) == Enums.CRUDMode.Delete)
                    {
                        // QueryConstants.SQLCheckMasterDelete produces a leading query from a
                        // fixed table-name fragment and the id. A company-scoped condition on the
                        // same id is then appended.
                        string strSQLtmp = QueryConstants.SQLCheckMasterDelete(StringTable.ResolveString(144390095), ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386775)]));
                        strSQL = string.Concat(strSQLtmp, StringTable.ResolveString(144390104), ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386775)]), StringTable.ResolveString(143254392), Users.CompanyID);
                    }
                }
                // The boolean from checkloginexist is returned directly as the existence result.
                return msDataTire.checkloginexist(strSQL, out msg);
            }
            return false;
        }

        /// <summary>
        /// Only the delete mode builds SQL. It calls QueryConstants.SQLDeleteMaster with the same
        /// table fragment and id key as the delete check, plus two false flags whose meaning lies
        /// in that helper. For any other mode, UpdateDB still receives the empty string, and its
        /// result is returned.
        /// </summary>
        int IDao.DeleteData(Object argument, out String msg)
        {
            msg = string.Empty;
            string strSQL = string.Empty;
            int value = 0;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;
                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144390132))
                {
                    strSQL = QueryConstants.SQLDeleteMaster(StringTable.ResolveString(144390095), ValueConverter.Int(hdcriteria[StringTable.ResolveString(144386775)]), false, false);
                }
                value = msDataTire.UpdateDB(strSQL, out msg);
                return value;
            }
            return 0;
        }
    }
}
