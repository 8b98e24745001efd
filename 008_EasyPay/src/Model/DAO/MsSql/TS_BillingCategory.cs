/*
 * Serves one data area by building SQL from string-table templates chosen by a mode string in a
 * HybridDictionary and running it through a per-instance MSDataTier. Selects offer eight modes,
 * several of which append a filter only when an id is positive. One insert mode loops over a
 * comma-separated id list, running one statement per id and writing an audit entry through
 * AuditController for each positive scalar result. The private IntList helper rewrites a
 * comma-separated list so that only integer text goes into the set-based delete. Existence checks
 * share their mode strings with the insert, update and delete modes.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// This class is used for TS_BillingCategory
    /// </summary>
    /// 
    public class TS_BillingCategory : BaseDao, IDao
    {
        #region Constructor
        /// <summary>
        /// TS_BillingCategory
        /// </summary>
        /// 
        private DAL.MSDataTier objMFT = new DAL.MSDataTier();
        /// <summary>
        /// Empty constructor; the data-tier field initializer supplies the MSDataTier that every
        /// method here uses.
        /// </summary>
        public TS_BillingCategory()
        {
        }
        #endregion
        
        #region IDao Members
        /// <summary>
        /// Returns null for a non-HybridDictionary argument. Otherwise it checks eight modes in
        /// order, and the first match builds the query that ExecuteDataTable runs.
        /// </summary>
        DataTable IDao.SelectData(object ValueObject, out string Error)
        {
            string sQuery = string.Empty;
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary obj = (HybridDictionary)ValueObject;
                if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145602897))
                {
                    sQuery = StringTable.ResolveString(145602860);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144970692))
                {
                    // The base query is always used, and the condition fragment plus id is added
                    // only when the converted id is above zero. An id of 0 therefore gives the
                    // unfiltered base query, while 5 appends the fragment and "5".
                    sQuery = StringTable.ResolveString(144970718);
                    if (ValueConverter.Int(obj[StringTable.ResolveString(143167736)]) > 0)
                        sQuery += StringTable.ResolveString(144970322) + ValueConverter.Int(obj[StringTable.ResolveString(143167736)]);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144970296))
                {
                    // This mode shares the base query with the previous mode but always appends
                    // its filter with a different id, even when that id is zero.
                    sQuery = StringTable.ResolveString(144970718);
                    sQuery += StringTable.ResolveString(144970263) + ValueConverter.Int(obj[StringTable.ResolveString(144970483)]);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144970444))
                {
                    // A positive id selects a query that embeds the id between two templates; zero
                    // or a negative id selects a separate fixed query with no id.
                    if (ValueConverter.Int(obj[StringTable.ResolveString(144970456)]) > 0)
                    {
                        sQuery = StringTable.ResolveString(144970413) + ValueConverter.Int(obj[StringTable.ResolveString(144970456)]) + StringTable.ResolveString(144970040);
                    }
                    else
                        sQuery = StringTable.ResolveString(144970015);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144969825))
                {
                    // The base query embeds one id, then is optionally narrowed by the same
                    // positive-id rule and the same key as the second mode.
                    sQuery = StringTable.ResolveString(144969805) + ValueConverter.Int(obj[StringTable.ResolveString(145637664)]) + StringTable.ResolveString(143290113);
                    if (ValueConverter.Int(obj[StringTable.ResolveString(143167736)]) > 0)
                        sQuery += StringTable.ResolveString(144969887) + ValueConverter.Int(obj[StringTable.ResolveString(143167736)]);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973691))
                {
                    // Two integer ids are spliced into one query, each after its own template
                    // fragment, with no suffix after the second.
                    sQuery = StringTable.ResolveString(144973658) + ValueConverter.Int(obj[StringTable.ResolveString(144973378)])
                        + StringTable.ResolveString(144973405) + ValueConverter.Int(obj[StringTable.ResolveString(145637664)]);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973364))
                {
                    sQuery = StringTable.ResolveString(144973312);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452))
                {
                    sQuery = StringTable.ResolveString(144973467) + ValueConverter.Int(obj[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(144970040);
                }
                return objMFT.ExecuteDataTable(sQuery, out Error);
            }
            return null;
        }

        /// <summary>
        /// Returns the last scalar obtained, converted to int, or 0 when the argument is not a
        /// HybridDictionary or no mode matches.
        /// </summary>
        int IDao.InsertData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            string query = string.Empty;
            int inscount = 0;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsQueries = (HybridDictionary)ValueObject;
                string[] arrListeID, arrListTask;
                int intListCount;

                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973282))
                {
                    // The statement is built from an integer, two text values and another integer,
                    // and a further template is then appended. It runs through GetExecuteScalar,
                    // so the returned scalar, rather than a row count, becomes the result.
                    query = StringTable.ResolveString(144973254) + ValueConverter.Int(hsQueries[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(143282692)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(144972837)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(144972848)]) + StringTable.ResolveString(143282923)
                        + ValueConverter.Int(hsQueries[StringTable.ResolveString(144972815)]) + StringTable.ResolveString(143290113);

                    query += StringTable.ResolveString(144156439);

                    inscount = ValueConverter.Int(objMFT.GetExecuteScalar(query, out Error));
                }
                else if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972825))
                {
                    // These are parallel comma-separated lists where item i of the id list pairs
                    // with item i of the task list for auditing. The loop runs over the id list's
                    // length, so the task list must hold at least as many items or
                    // arrListTask[intListCount] throws.
                    arrListeID = (ValueConverter.Str(hsQueries[StringTable.ResolveString(143376834)])).Split(',');
                    arrListTask = (ValueConverter.Str(hsQueries[StringTable.ResolveString(144734868)])).Split(',');

                    for (intListCount = 0; intListCount < arrListeID.Length; intListCount++)
                    {
                        // One statement runs per listed id. Each statement pairs that id with the
                        // same outer id read once from the dictionary, and a second template is
                        // appended before execution.
                        query = StringTable.ResolveString(144973050) + ValueConverter.Int(hsQueries[StringTable.ResolveString(145637664)]) + StringTable.ResolveString(143288297)
                            + ValueConverter.Int(arrListeID[intListCount]) + StringTable.ResolveString(143141830);

                        query += StringTable.ResolveString(142894234);

                        // inscount is overwritten on every pass, so the method returns the scalar
                        // from the last id in the list; with ids "4,9" only the result for 9 is
                        // returned.
                        inscount = ValueConverter.Int(objMFT.GetExecuteScalar(query, out Error));

                        // An audit entry is written only for a positive scalar. The entry receives
                        // that scalar as text, a value from the dictionary, the paired task text,
                        // null, Save mode and the Project_Billing_Category audit type.
                        if (inscount > 0)
                        {
                            EasyPay.Core.AuditController.WriteAudit(
                     ValueConverter.Str(inscount)
                    , ValueConverter.Str(hsQueries[StringTable.ResolveString(144734884)])
                    ,
                   ValueConverter.Str(arrListTask[intListCount])
                    , null
                    , Enums.CRUDMode.Save,
                    Core.AuditController.AuditTypes.Project_Billing_Category);
                        }
                    }
                }
            }
            return inscount;
        }

        int IDao.UpdateData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            string query = string.Empty;
            int inscount = 0;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsQueries = (HybridDictionary)ValueObject;
                // There is a single update mode: a text value and an integer are set, and the
                // target row id is appended last.
                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972669))
                {
                    query = StringTable.ResolveString(144972625) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(144972848)]) + StringTable.ResolveString(144972560)
                        + ValueConverter.Int(hsQueries[StringTable.ResolveString(144972815)]) + StringTable.ResolveString(144972750)
                        + ValueConverter.Int(hsQueries[StringTable.ResolveString(144970483)]);
                }
            }
            inscount = objMFT.UpdateDB(query, out Error);
            return inscount;
        }

        /// <summary>
        /// Deletes either one row by integer id or, in the second mode, a set of rows whose ids
        /// come from a comma-separated list.
        /// </summary>
        int IDao.DeleteData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            HybridDictionary hsQueries = (HybridDictionary)ValueObject;
            string query = string.Empty;
            if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972681))
            {
                query = StringTable.ResolveString(144972386) + ValueConverter.Int(hsQueries[StringTable.ResolveString(144970483)]);
            }
            else if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972329))
            {
                // The raw list is rebuilt through IntList before it is placed between the prefix
                // and the suffix, so " 4, 9" enters the SQL as "4,9".
                query = StringTable.ResolveString(144972310) + IntList(hsQueries[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290113);
            }
            return objMFT.UpdateDB(query, out Error);

        }

        /// <summary>
        /// Splits on commas, trims each piece and replaces it with the text of ValueConverter.Int's
        /// result, then rejoins with commas. The output therefore holds only integer text, in the
        /// original order and count; " 3, 15" becomes "3,15".
        /// </summary>
        private static string IntList(object value)
        {
            string[] parts = ValueConverter.Str(value).Split(',');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = ValueConverter.Int(parts[i].Trim()).ToString();
            return string.Join(",", parts);
        }

        /// <summary>
        /// Returns false for a non-HybridDictionary argument or an unmatched mode. Otherwise it
        /// returns checkloginexist's result for the query built for the mode.
        /// </summary>
        bool IDao.CheckRecordExist(object ValueObject, out string Error)
        {
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsCond = (HybridDictionary)ValueObject;
                string sQuery = string.Empty;
                if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973282))
                {
                    // The insert-mode check tests a text value together with an integer. Its mode
                    // string is the same one InsertData uses for the scalar insert, so a caller
                    // can detect a duplicate before inserting.
                    sQuery = string.Concat(StringTable.ResolveString(144972462), ValueConverter.StrDBSafe(hsCond[StringTable.ResolveString(144972837)]), StringTable.ResolveString(144972069), ValueConverter.Int(hsCond[StringTable.ResolveString(143167736)]));
                    return objMFT.checkloginexist(sQuery, out Error);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972669))
                {
                    // The update-mode check reuses the same two fragments and values as the insert
                    // check, then adds a further condition on the row id read under the update
                    // key.
                    sQuery = string.Concat(StringTable.ResolveString(144972462), ValueConverter.StrDBSafe(hsCond[StringTable.ResolveString(144972837)]), StringTable.ResolveString(144972069), ValueConverter.Int(hsCond[StringTable.ResolveString(143167736)]),
                        StringTable.ResolveString(144972038), ValueConverter.Int(hsCond[StringTable.ResolveString(144970483)]));
                    return objMFT.checkloginexist(sQuery, out Error);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144972681))
                {
                    // The delete-mode check looks only at the row id, using the same mode string
                    // as DeleteData's single-row delete.
                    sQuery = string.Concat(StringTable.ResolveString(144972257), ValueConverter.Int(hsCond[StringTable.ResolveString(144970483)]));
                    return objMFT.checkloginexist(sQuery, out Error);
                }
            }
            return false;
        }
        #endregion
    }
}
