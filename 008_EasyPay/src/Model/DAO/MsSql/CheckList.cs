/*
 * Builds SQL text for the I_CheckList table and several stored procedures, then runs it through a
 * single MSDataTier instance. Each IDao method expects a HybridDictionary. The value stored under
 * one shared resolved key picks the statement to build. Other entries, plus the current Users
 * company, user and role, supply the values joined into the text. Reads go to ExecuteDataTable or
 * ExecuteDataSet, writes go to GetExecuteScalar or UpdateDB, and every method hands the error text
 * back through its out parameter. Because the methods are explicit IDao implementations, callers
 * can reach them only through an IDao reference.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// 檢核表(CheckList)
    /// </summary>
    public class CheckList : BaseDao, IDao
    {
        #region "- Members -"

        /// <summary>
        /// Each CheckList object creates its own MSDataTier when it is constructed, and every
        /// statement built by this instance, read or write, runs through this one object.
        /// </summary>
        DAL.MSDataTier dt = new DAL.MSDataTier();

        #endregion

        #region "- Constructors -"

        /// <summary>
        /// 建構
        /// </summary>
        public CheckList()
        {

        }

        #endregion

        #region "- Select -"

        /// <summary>
        /// 取得資料
        /// </summary>
        /// <param name="oData">查詢條件</param>
        /// <param name="sSQLErr">SQL錯誤訊息</param>
        /// <returns>DataTable</returns>
        DataTable IDao.SelectData(object oData, out string sSQLErr)
        {
            string sSql = string.Empty;
            // The out parameter is assigned before any branching because C# requires it on every
            // path, including the early null return below.
            sSQLErr = string.Empty;

            // Any other argument, including null, fails this type test, so no query runs and null
            // comes back; callers must check for null before using the table.
            if (oData is HybridDictionary)
            {
                HybridDictionary Data = (HybridDictionary)oData;

                // The value under this key selects the query. Every method in the class tests the
                // same key. If no branch matches, sSql stays empty and that empty text is still
                // passed to ExecuteDataTable.
                if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144365786))
                {
                    string sSql_Content = " select * from I_CheckList where hide_flag = 1 ";

                    // Users whose role code equals either of these two values see only rows
                    // allotted to them through alloUser. Every other role gets two queries joined
                    // by UNION ALL.
                    if (Users.UserRoleCode == StringTable.ResolveString(143335546) ||
                        Users.UserRoleCode == StringTable.ResolveString(143380346))
                    {
                        sSql = sSql_Content + StringTable.ResolveString(144353252) + Users.CompanyID + " And alloUser = " + Users.UserID;
                    }
                    else
                    {
                        sSql = sSql_Content + StringTable.ResolveString(144352867) + Users.CompanyID + StringTable.ResolveString(144352948) + Users.UserID;


                        // Both halves start from the same hide_flag = 1 base. UNION ALL does not
                        // remove duplicates, so a row matched by both halves appears once per
                        // half.
                        sSql = sSql + " UNION ALL " + sSql_Content + StringTable.ResolveString(144352608) + Users.CompanyID +
                            StringTable.ResolveString(144352693) + Users.UserID;
                    }
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352314))
                {
                    // Looks up one visible checklist row by id. The id passes through
                    // ValueConverter.Int first, so only its numeric form is joined into the SQL.
                    sSql = " select * from I_CheckList where hide_flag = 1 And chk_id = " + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]) + StringTable.ResolveString(144352428);
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352385))
                {
                    // Calls the crm_items_gp procedure with the current company id; whatever
                    // result set it returns becomes the table.
                    sSql = " call crm_items_gp(" + Users.CompanyID + ")";
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352080))
                {
                    // Lists the children of a parent: rows at the requested depth whose p_id
                    // equals the given id. Only hide_flag 2 is excluded, so flags 0, 1 and any
                    // other value pass, while a NULL hide_flag fails the <> test under SQL
                    // comparison rules.
                    sSql = " select * from I_CheckList where hide_flag <> 2 and depth = " + ValueConverter.Int(Data[StringTable.ResolveString(144352235)]) +
                        " and p_id = " + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352165))
                {
                    string Sidx = string.Empty;

                    // Sidx opens a nested derived table over visible rows at the requested depth.
                    // The resolved fragments appended after it must close those parentheses and
                    // define the alias N, because the period filters and the final order by all
                    // refer to N.
                    Sidx = " select * from ( Select distinct e.* from ( select * from I_CheckList ck where ck.hide_flag = 1 and ck.depth = " + ValueConverter.Int(Data[StringTable.ResolveString(143282541)]) +
                        " ) e ";

                    if (Users.UserRoleCode == StringTable.ResolveString(143335546) ||
                        Users.UserRoleCode == StringTable.ResolveString(143380346))
                    {
                        sSql = Sidx + StringTable.ResolveString(144351497) + Users.CompanyID + " and e.alloUser = " + Users.UserID + StringTable.ResolveString(144351326);

                        // Optional period filter: one value keeps period_use = 1, another keeps
                        // period_use = 0, and any other value, including a missing entry, adds no
                        // filter.
                        if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143335501))
                        {
                            sSql += " And N.period_use = 1 ";
                        }
                        else if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143177126))
                        {
                            sSql += " And N.period_use = 0 ";
                        }
                    }
                    else
                    {
                        // For other roles the first arm is built from a different resolved
                        // fragment than the allotted-user arm above, but it starts from the same
                        // Sidx prefix.
                        sSql = Sidx + StringTable.ResolveString(144353252) + Users.CompanyID + StringTable.ResolveString(144351451) + Users.UserID;

                        if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143335501))
                        {
                            sSql += " And N.period_use = 1 ";
                        }
                        else if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143177126))
                        {
                            sSql += " And N.period_use = 0 ";
                        }

                        // The second arm repeats the Sidx prefix and places UserID ahead of
                        // CompanyID in its fragments, so changing either fragment means keeping
                        // this order.
                        sSql = sSql + " UNION ALL " +
                            Sidx + StringTable.ResolveString(144355171) + Users.UserID + StringTable.ResolveString(144355153) + Users.CompanyID + StringTable.ResolveString(144355097);

                        // The filter is appended again for the second arm because a WHERE
                        // condition binds only to the SELECT it follows, not to the whole union.
                        if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143335501))
                        {
                            sSql += " And N.period_use = 1 ";
                        }
                        else if (ValueConverter.Str(Data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143177126))
                        {
                            sSql += " And N.period_use = 0 ";
                        }
                    }

                    // This is appended once, after the last arm, so in the union case it orders
                    // the combined rows by t_id, then depth_order, then chk_id.
                    sSql += " order by N.t_id, N.depth_order, N.chk_id asc;";
                }
                else if (ValueConverter.Str(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354925))
                {
                    // Calls the Check_CopyCheckList procedure with the given id and the company
                    // id. This branch compares with ValueConverter.Str rather than StrDBSafe.
                    sSql = " call Check_CopyCheckList(" + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
                }

                // Every path through the dictionary case ends here, whether or not a branch
                // matched; sSQLErr receives whatever error text the data tier reports.
                return dt.ExecuteDataTable(sSql, out sSQLErr);
            }

            return null;
        }

        /// <summary>
        /// 取得資料集
        /// </summary>
        /// <param name="oData">查詢條件</param>
        /// <param name="sSQLErr">SQL錯誤訊息</param>
        /// <returns>DataSet</returns>
        DataSet IDao.SelectDataSet(object oData, out string sSQLErr)
        {
            string sSql = string.Empty;
            sSQLErr = string.Empty;

            // As in SelectData, input that is not a HybridDictionary returns null without touching
            // the database.
            if (oData is HybridDictionary)
            {
                HybridDictionary Data = (HybridDictionary)oData;

                // Builds a two-statement batch: a statement from resolved fragments carrying the
                // company id and the checklist id, followed by that checklist row with a constant
                // false chkOrder column. Both run in the single ExecuteDataSet call below.
                if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354870))
                {
                    sSql = StringTable.ResolveString(144354818) + Users.CompanyID +
                        StringTable.ResolveString(144355067) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);

                    sSql = sSql + " select chk.*,false as chkOrder from I_CheckList chk where chk.chk_id = " + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144365786))
                {
                    string sSql_Content = " select * from I_CheckList where hide_flag = 1 ";

                    if (Users.UserRoleCode == StringTable.ResolveString(143335546) ||
                        Users.UserRoleCode == StringTable.ResolveString(143380346))
                    {
                        // Same role split as the list query in SelectData. Here, though, the
                        // company fragment and the text joining the two arms come from different
                        // resolved strings.
                        sSql = sSql_Content + StringTable.ResolveString(144354648) + Users.CompanyID + " And alloUser = " + Users.UserID;
                    }
                    else
                    {
                        sSql = sSql_Content + StringTable.ResolveString(144354648) + Users.CompanyID + StringTable.ResolveString(144354623) + Users.UserID;


                        sSql = sSql + StringTable.ResolveString(144354806) + sSql_Content + StringTable.ResolveString(144354757) + Users.CompanyID +
                            StringTable.ResolveString(144352693) + Users.UserID;
                    }
                }

                // If neither mode matches, the empty sSql is still passed to ExecuteDataSet.
                return dt.ExecuteDataSet(sSql, out sSQLErr);
            }

            return null;
        }

        #endregion


        #region "- Insert -"

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="oData">新增內容</param>
        /// <param name="sSQLErr">SQL錯誤訊息</param>
        /// <returns>int</returns>
        int IDao.InsertData(object oData, out string sSQLErr)
        {
            sSQLErr = string.Empty;

            string sSql = string.Empty;

            // Stays 0 when no mode matches. A 0 result therefore cannot tell "nothing ran" apart
            // from a write that changed nothing.
            int iResult = 0;

            if (oData is HybridDictionary)
            {
                HybridDictionary Data = (HybridDictionary)oData;

                if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354776))
                {
                    // Starts a CheckList_Insert procedure call. The company and user come first,
                    // then three text values, the cbSelect flag and one more integer, then the
                    // fragments that follow.
                    sSql = " Call CheckList_Insert ( ";

                    sSql = sSql + StringTable.ResolveString(144354710) + Users.CompanyID +
                        StringTable.ResolveString(143331851) + Users.UserID;

                    sSql = sSql + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144354516)]);
                    sSql = sSql + StringTable.ResolveString(144354464) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143341148)]);
                    sSql = sSql + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144354440)]);

                    sSql = sSql + StringTable.ResolveString(143332080) + ValueConverter.Int(Data["cbSelect"]) +
                        StringTable.ResolveString(143218863) + ValueConverter.Int(Data[StringTable.ResolveString(144354160)]) + StringTable.ResolveString(143290113);

                    sSql += StringTable.ResolveString(144354113);

                    // Only when cbSelect is exactly 1 is the comma list in hidTypeDeptId used.
                    // Non-positive entries are skipped, so "4,0,9" adds fragments for 4 and 9
                    // only.
                    if (ValueConverter.Int(Data["cbSelect"]) == 1)
                    {
                        string[] arrDeptId = ValueConverter.Str(Data["hidTypeDeptId"]).Split(',');

                        sSql += StringTable.ResolveString(144354055);

                        for (int i = 0; i < arrDeptId.Length; i++)
                        {
                            if (ValueConverter.Int(arrDeptId[i]) > 0)
                            {
                                sSql = sSql + StringTable.ResolveString(144354262) + ValueConverter.Int(arrDeptId[i]) + StringTable.ResolveString(143290113);
                            }
                        }
                    }

                    // The closing fragment goes on after the optional department fragments, so it
                    // has to stay last.
                    sSql += StringTable.ResolveString(144353884);

                    // Unlike the other write paths, this one runs through GetExecuteScalar, and
                    // the scalar it returns is cast to int to become the method's result.
                    iResult = (int)dt.GetExecuteScalar(sSql, out sSQLErr);
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144353847))
                {
                    // The second insert mode builds one statement from the id, two text values and
                    // two integers, and returns whatever UpdateDB reports.
                    sSql = StringTable.ResolveString(144353801) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);

                    sSql = sSql + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144353943)]);
                    sSql = sSql + StringTable.ResolveString(144353636) + ValueConverter.Int(Data[StringTable.ResolveString(142938419)]);
                    sSql = sSql + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144353600)]);
                    sSql = sSql + StringTable.ResolveString(143282923) + ValueConverter.Int(Data[StringTable.ResolveString(144353617)]) + StringTable.ResolveString(143290113);

                    iResult = dt.UpdateDB(sSql, out sSQLErr);
                }

                return iResult;
            }

            return 0;
        }

        #endregion

        #region "- Update -"

        /// <summary>
        /// 修改資料
        /// </summary>
        /// <param name="oData">修改內容</param>
        /// <param name="sSQLErr">SQL錯誤訊息</param>
        /// <returns>int</returns>
        int IDao.UpdateData(object oData, out string sSQLErr)
        {
            sSQLErr = string.Empty;

            string sSql = string.Empty;

            int iResult = 0;

            if (oData is HybridDictionary)
            {
                HybridDictionary Data = (HybridDictionary)oData;

                // Edits a checklist by id. sSql is still empty here, so the first resolved
                // fragment opens the statement.
                if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144353581))
                {
                    sSql = sSql + StringTable.ResolveString(144353595) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144354516)]);
                    sSql = sSql + StringTable.ResolveString(144353771) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143341148)]);
                    sSql = sSql + StringTable.ResolveString(144353730) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144354440)]);

                    sSql = sSql + StringTable.ResolveString(144353722) + ValueConverter.Int(Data["cbSelect"]) +
                        StringTable.ResolveString(144353692) + ValueConverter.Int(Data[StringTable.ResolveString(144354160)]);

                    sSql = sSql + StringTable.ResolveString(144353358) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);

                    // When cbSelect is 1, a fragment carrying the checklist id comes first, then
                    // one fragment per positive department id carrying both ids. The list is split
                    // and filtered the same way as in InsertData.
                    if (ValueConverter.Int(Data["cbSelect"]) == 1)
                    {
                        string[] arrDeptId = ValueConverter.Str(Data["hidTypeDeptId"]).Split(',');

                        sSql = sSql + StringTable.ResolveString(144353283) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);

                        for (int i = 0; i < arrDeptId.Length; i++)
                        {
                            if (ValueConverter.Int(arrDeptId[i]) > 0)
                            {
                                sSql = sSql + StringTable.ResolveString(144353481) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]) +
                                    StringTable.ResolveString(143331851) + ValueConverter.Int(arrDeptId[i]) + StringTable.ResolveString(143290113);
                            }
                        }
                    }
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357187))
                {
                    // Writes an integer, a text value and two more integers. The last one is read
                    // from the same key that SelectData uses for its depth filter on child rows.
                    sSql = StringTable.ResolveString(144357157) + ValueConverter.Int(Data[StringTable.ResolveString(142938419)]);

                    sSql = sSql + StringTable.ResolveString(144357142) + ValueConverter.StrDBSafe(Data[StringTable.ResolveString(144353600)]);

                    sSql = sSql + StringTable.ResolveString(144357319) + ValueConverter.Int(Data[StringTable.ResolveString(144353617)]) +
                        StringTable.ResolveString(144357337) + ValueConverter.Int(Data[StringTable.ResolveString(144352235)]);
                }
                else if (ValueConverter.Str(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357276))
                {
                    // Pairs each id in the comma list with its 1-based position: "12,5,9" gives 12
                    // position 1, 5 position 2 and 9 position 3. Unlike the department loops
                    // nothing is skipped, so empty pieces still add a statement.
                    string[] arrChkOrder = ValueConverter.Str(Data[StringTable.ResolveString(144356962)]).Split(',');

                    for (int i = 0; i < arrChkOrder.Length; i++)
                    {
                        sSql = sSql + StringTable.ResolveString(144357157) + (i + 1) +
                            StringTable.ResolveString(144356982) + ValueConverter.Int(arrChkOrder[i]) + StringTable.ResolveString(143290841);
                    }
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144356946))
                {
                    sSql = StringTable.ResolveString(144356918);

                    // hidParentAnswerItemId holds records separated by "@@", and each record holds
                    // fields separated by "$;". Field 3 is read as a boolean, field 1 and field 2
                    // as ids, and field 4 as text.
                    string[] arrChkdAnswerItemId = ValueConverter.Str(Data["hidParentAnswerItemId"]).Split(new string[] { "@@" },
                        System.StringSplitOptions.None);

                    for (int i = 0; i < arrChkdAnswerItemId.Length; i++)
                    {
                        // Empty records, such as the one left after a trailing "@@", are skipped.
                        // Any other record needs at least four fields, and five when field 3 is
                        // true, or the indexing throws IndexOutOfRangeException.
                        if (arrChkdAnswerItemId[i] != string.Empty)
                        {
                            string[] arrAnswerInfo = arrChkdAnswerItemId[i].Split(new string[] { "$;" }, System.StringSplitOptions.None);

                            if (ValueConverter.Bool(arrAnswerInfo[3]))
                            {
                                // A positive field 1 marks an existing record, so only its field 4
                                // text is written against that id. Otherwise new statements are
                                // built instead.
                                if (ValueConverter.Int(arrAnswerInfo[1]) > 0)
                                {
                                    sSql = sSql + StringTable.ResolveString(144357102) + ValueConverter.StrDBSafe(arrAnswerInfo[4]) +
                                        StringTable.ResolveString(144357028) + ValueConverter.Int(arrAnswerInfo[1]) + StringTable.ResolveString(143387411);
                                }
                                else
                                {
                                    // A record without a positive id gets two statements. The
                                    // first uses the Data value that SelectData's joined list
                                    // query uses as depth, plus the user, field 2 and the company.
                                    // The second repeats those ids and adds a timestamp and the
                                    // field 4 text.
                                    sSql = sSql + StringTable.ResolveString(144357010) + ValueConverter.Int(Data[StringTable.ResolveString(143282541)]) +
                                        StringTable.ResolveString(144356635) + Users.UserID +
                                        StringTable.ResolveString(144356774) + ValueConverter.Int(arrAnswerInfo[2]) +
                                        StringTable.ResolveString(144356470) + Users.CompanyID + StringTable.ResolveString(143290360);

                                    sSql += StringTable.ResolveString(144356415);

                                    sSql = sSql + StringTable.ResolveString(144356382) + ValueConverter.Int(arrAnswerInfo[2]) +
                                        StringTable.ResolveString(144356510) + ValueConverter.Int(Data[StringTable.ResolveString(143282541)]) +
                                        StringTable.ResolveString(143331851) + Users.UserID + StringTable.ResolveString(143331858);
                                    // The timestamp is formatted in the application from the web
                                    // server's local clock, not taken from the database's clock.
                                    sSql = sSql + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                        StringTable.ResolveString(144356175) + ValueConverter.StrDBSafe(arrAnswerInfo[4]);
                                    sSql = sSql + StringTable.ResolveString(143205809) + Users.CompanyID + StringTable.ResolveString(144356153);
                                }
                            }
                            else
                            {
                                // A false flag appends a statement keyed only by field 1, whatever
                                // its value, including zero.
                                sSql = sSql + StringTable.ResolveString(144356108) + ValueConverter.Int(arrAnswerInfo[1]);
                            }
                        }
                    }
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144356307))
                {
                    // Single-item form of the loop above: a positive chkdaid updates that item's
                    // chkdaname. Otherwise a new entry is built from two Data values, the user,
                    // the current local time, the name and the company.
                    if (ValueConverter.Int(Data["chkdaid"]) > 0)
                    {
                        sSql = StringTable.ResolveString(144357102) + ValueConverter.StrDBSafe(Data["chkdaname"]);

                        sSql = sSql + StringTable.ResolveString(144356224) + ValueConverter.Int(Data["chkdaid"]);
                    }
                    else
                    {
                        sSql = StringTable.ResolveString(144355919) + ValueConverter.Int(Data[StringTable.ResolveString(144356047)]) +
                            StringTable.ResolveString(144356050) + ValueConverter.Int(Data[StringTable.ResolveString(143282541)]);

                        sSql = sSql + StringTable.ResolveString(143331851) + Users.UserID + StringTable.ResolveString(143331858) +
                            System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        sSql = sSql + StringTable.ResolveString(144356027) + ValueConverter.StrDBSafe(Data["chkdaname"]) +
                            StringTable.ResolveString(143219216) + Users.CompanyID + StringTable.ResolveString(143290360);
                    }
                }

                // All update modes share this one UpdateDB call, so an unmatched mode sends the
                // empty sSql.
                iResult = dt.UpdateDB(sSql, out sSQLErr);

                return iResult;
            }

            return 0;
        }

        #endregion

        #region "- Delete -"

        /// <summary>
        /// 刪除資料
        /// </summary>
        /// <param name="oData">刪除條件</param>
        /// <param name="sSQLErr">SQL錯誤訊息</param>
        /// <returns>int</returns>
        int IDao.DeleteData(object oData, out string sSQLErr)
        {
            sSQLErr = string.Empty;

            string sSql = string.Empty;

            int iResult = 0;

            if (oData is HybridDictionary)
            {
                HybridDictionary Data = (HybridDictionary)oData;

                // The same id fills all four slots across two statements. Both statements
                // therefore act on one checklist id within a single UpdateDB call.
                if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144355693))
                {
                    sSql = StringTable.ResolveString(144355707) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]) +
                        StringTable.ResolveString(144355786) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);

                    sSql = sSql + StringTable.ResolveString(144355736) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]) +
                        StringTable.ResolveString(144355333) + ValueConverter.Int(Data[StringTable.ResolveString(144352466)]);
                }
                else if (ValueConverter.StrDBSafe(Data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144355523))
                {
                    // The second delete mode uses a different key's value twice in one statement.
                    sSql = StringTable.ResolveString(144355493) + ValueConverter.Int(Data[StringTable.ResolveString(144359266)]) +
                        StringTable.ResolveString(144359293) + ValueConverter.Int(Data[StringTable.ResolveString(144359266)]);
                }

                // Returns whatever UpdateDB reports. Input that is not a dictionary returns 0
                // without running anything.
                iResult = dt.UpdateDB(sSql, out sSQLErr);

                return iResult;
            }

            return 0;
        }

        #endregion
    }
}
