/*
 * Builds SQL text for team (line) and department-group records and runs it through one data-tier
 * object. Every interface method reads the "query" entry of a HybridDictionary to pick a
 * statement. Numbers go through ValueConverter.Int and text through SqlText before they are joined
 * into the SQL, and each method ends in a single DAL call whose error text comes back through
 * p_strErrMsg. For "team_del" and "adds", CheckRecordExist also writes pruned id lists and an
 * error flag back into the same dictionary. DeleteData and InsertData read those same keys, so the
 * pruning only takes effect when CheckRecordExist runs first on that dictionary.
 */
using System;

using System.Collections.Generic;

using System.Collections.Specialized;


using System.Data;

using System.Web;



namespace EasyPay.Model.DAO.MsSql
{
    public class TS_Team : BaseDao, IDao

    {

        /// <summary>
        /// Created once per DAO instance and shared by every method below; all statements built
        /// here go through it.
        /// </summary>
        DAL.MSDataTier myDAL = new DAL.MSDataTier();



        /// <summary>
        /// Escapes text for use inside a '...' SQL literal by doubling each single quote, so O'Neil
        /// becomes O''Neil. A null from ValueConverter.Str stays null, and C# string concatenation
        /// treats that null as empty text.
        /// </summary>
        private static string SqlText(object p_objValue)

        {

            string strValue = ValueConverter.Str(p_objValue);

            return strValue == null ? null : strValue.Replace("'", "''");

        }



        /// <summary>
        /// Input that is not a HybridDictionary returns null without touching the database.
        /// Otherwise one branch sets strSQL and the result table comes straight from
        /// ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object p_objInput, out string p_strErrMsg)

        {

            string strSQL = string.Empty;

            p_strErrMsg = string.Empty;

            if (p_objInput is HybridDictionary)

            {

                HybridDictionary objdic = (HybridDictionary)p_objInput;

               

                // Returns every non-deleted line as a tree node: supid becomes the parent id, and
                // type is 3 for a combined team and 2 for any other line.
                if (ValueConverter.Str(objdic["query"]) == "gets")

                {

                    //List

                    strSQL = "select line_id as [id],gid,line_name as [number],supid as pid,(case when(iscombineteam=1) then 3 else 2 end)as [type] from veasv3_timesheet_s1_line where deleted=0";

                }

                else if (ValueConverter.Str(objdic["query"]) == "team_get_onegroup")

                {

                    // The group id is forced through ValueConverter.Int, so only a number is
                    // placed in the text; icon is returned as an empty column.
                    strSQL = "select line_id as [id],line_name as [text],'' as [icon] from veasv3_timesheet_s1_line where gid=" + ValueConverter.Int(objdic["gid"]) + " and deleted=0";

                }

                else if (ValueConverter.Str(objdic["query"]) == "dept_getnode")

                {

                    //List

                    strSQL = "select id,grp_id as gid,(case when(isteam=1) then 3 else 1 end) as type,deptname as text,deptname as number,seqno,'' as icon from veasv3_timesheet_s1_group where deleted=0";

                    // The parent filter is added only for a positive pid; 0 or a missing value
                    // lists every non-deleted group. Team groups get type 3 and other groups get
                    // type 1.
                    if (ValueConverter.Int(objdic["pid"]) > 0)

                    {

                        strSQL += " and pid=" + ValueConverter.Int(objdic["pid"]);

                    }

                }

                else if (ValueConverter.Str(objdic["query"]) == "getbyid")

                {

                    // Takes the line id from the "gid" key and has no deleted=0 filter, so a
                    // deleted line can still be read by id.
                    strSQL = "select line_id as [id],line_name as [number],supid as [pid],(case when(iscombineteam=1) then 3 else 2 end)as [type] from veasv3_timesheet_s1_line where line_id=" + ValueConverter.Int(objdic["gid"]);

                }

                else if (ValueConverter.Str(objdic["query"]) == "team_gets")

                {

                    //List

                    strSQL = "select line_id as gid,line_name as number from veasv3_timesheet_s1_line where deleted=0";

                    // Here the caller's pid is matched against supid, the line's parent column.
                    if (ValueConverter.Int(objdic["pid"]) > 0)

                    {

                        strSQL += " and supid=" + ValueConverter.Int(objdic["pid"]);

                    }

                }



                return myDAL.ExecuteDataTable(strSQL, out p_strErrMsg);

            }

            return null;

        }



        /// <summary>
        /// Only one "query" value is recognised, and it is compared with a string-table entry
        /// rather than a literal.
        /// </summary>
        DataSet IDao.SelectDataSet(object p_objInput, out string p_strErrMsg)

        {

            string strSQL = string.Empty;

            p_strErrMsg = string.Empty;

            if (p_objInput is HybridDictionary)

            {

                HybridDictionary objdic = (HybridDictionary)p_objInput;

                if (ValueConverter.Str(objdic["query"]) == StringTable.ResolveString(145056037))

                {

                    //List

                    strSQL += "select id,gid,CONCAT('[',number,']',name) as name,type,pid,tktype as TrackType,coord_kind as TrackPattern,[status],remark,isnull(monthprice,0) as FixWorkHour,CONCAT(leaderid,';',leadername) as Leader,modify_d ,createtime,";

                    // Correlated lookups per task row: pnumber joins the parent's SUFFIX and id
                    // with '-', and both pnumber and pname fall back to '' when the task has no
                    // parent.
                    strSQL += "isnull((select SUFFIX+'-'+[id] from veasv3_timesheet_task where id=main.pid),'')as pnumber,";

                    strSQL += "isnull((select [name] from veasv3_timesheet_task where id=main.pid),'')as pname,";

                    // FOR XML PATH('') joins every manager row of the task's gid into one string
                    // of "userid;username" pairs, or '' when there are none.
                    strSQL += "isnull((SELECT CONCAT_WS(';',userid,username) from veasv3_timesheet_s1_manager where line_id=main.gid FOR XML PATH('')),'') as leader";

                    // Only tasks whose status is Open or Close and that are not deleted are
                    // listed.
                    strSQL += " from veasv3_timesheet_task main where ([status]='Open' or status='Close') and deleted=0";

                }



                return myDAL.ExecuteDataSet(strSQL, out p_strErrMsg);

            }

            return null;

        }



        /// <summary>
        /// The database is called only inside a matching branch, so non-dictionary input or an
        /// unknown query returns 0 with no DAL call.
        /// </summary>
        int IDao.InsertData(object p_objInput, out string p_strErrMsg)

        {

            p_strErrMsg = string.Empty;

            string strSQL = string.Empty;

            int intNewId = 0;

            if (p_objInput is HybridDictionary)

            {

                HybridDictionary objdic = (HybridDictionary)p_objInput;

                

                if (ValueConverter.Str(objdic["query"]) == "dept_add")

                {

                    // The insert is assembled from string-table fragments: integer fields are
                    // converted with ValueConverter.Int, and text fields are escaped with SqlText
                    // and placed between the quote-bearing fragments.
                    strSQL += StringTable.ResolveString(145090881) + ValueConverter.Int(objdic[StringTable.ResolveString(145059511)]) + ",'";

                    strSQL += SqlText(objdic["pdopt"]) + "','";

                    strSQL += SqlText(objdic["pdopt_u"]) + "','";

                    strSQL += SqlText(objdic["pmgr"]) + "','";

                    strSQL += SqlText(objdic["pmgr_u"]) + StringTable.ResolveString(143282692);

                    strSQL += SqlText(objdic["pnumber"]) + StringTable.ResolveString(143332080);

                    strSQL += ValueConverter.Int(objdic["pmanid"]) + StringTable.ResolveString(143290360);

                    strSQL += StringTable.ResolveString(143004582);

                    // The scalar result of the batch, converted to int, is returned as the new id.
                    intNewId = ValueConverter.Int(myDAL.GetExecuteScalar(strSQL, out p_strErrMsg));

                }

                else if (ValueConverter.Str(objdic["query"]) == "adds")

                {

                    // Starts from a fixed prefix, then appends three fragments for each usable
                    // line id, all tied to the same pid.
                    strSQL = StringTable.ResolveString(145090814);

                    // For linedata "4,,7", Split gives "4", "", "7". Any entry that
                    // ValueConverter.Int turns into 0 is skipped, so statements are added for 4
                    // and 7 only.
                    string[] strIdSplit = ValueConverter.Str(objdic["linedata"]).Split(',');

                    for (int i = 0; i < strIdSplit.Length; i++)

                    {

                        if (ValueConverter.Int(strIdSplit[i]) != 0)

                        {

                            strSQL += StringTable.ResolveString(145090770) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(strIdSplit[i]) + StringTable.ResolveString(143387411);

                            strSQL += StringTable.ResolveString(143128925);

                            strSQL += StringTable.ResolveString(145094519) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143387862) + ValueConverter.Int(strIdSplit[i]) + StringTable.ResolveString(144356153);

                        }

                    }

                    // For this branch the method returns whatever UpdateDB returns, not a newly
                    // created id.
                    intNewId = ValueConverter.Int(myDAL.UpdateDB(strSQL, out p_strErrMsg));

                }

                else if (ValueConverter.Str(objdic["query"]) == "newpid")

                {

                    // Builds the same statement text as the "adds" branch above, so a change to
                    // one usually has to be repeated in the other.
                    strSQL = StringTable.ResolveString(145090814);

                    string[] strIdSplit = ValueConverter.Str(objdic["linedata"]).Split(',');

                    for (int i = 0; i < strIdSplit.Length; i++)

                    {

                        if (ValueConverter.Int(strIdSplit[i]) != 0)

                        {

                            strSQL += StringTable.ResolveString(145090770) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(strIdSplit[i]) + StringTable.ResolveString(143387411);

                            strSQL += StringTable.ResolveString(143128925);

                            strSQL += StringTable.ResolveString(145094519) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143387862) + ValueConverter.Int(strIdSplit[i]) + StringTable.ResolveString(144356153);

                        }

                    }

                    intNewId = ValueConverter.Int(myDAL.UpdateDB(strSQL, out p_strErrMsg));

                }

            }



            return intNewId;

        }



        int IDao.UpdateData(object p_objInput, out string p_strErrMsg)

        {

            p_strErrMsg = string.Empty;

            string strSQL = string.Empty;

            int intAffectedRows = 0;

            if (p_objInput is HybridDictionary)

            {

                HybridDictionary objdic = (HybridDictionary)p_objInput;

                if (ValueConverter.Str(objdic["query"]) == "gets")

                {



                    // Renames the line from pnumber, then appends a fragment keyed by a
                    // string-table entry; the manager update that follows is chosen by
                    // "setleader".
                    strSQL = "update veasv3_timesheet_s1_line set line_name='" + SqlText(objdic["pnumber"]) + "',";

                    strSQL += ValueConverter.Int(objdic[StringTable.ResolveString(145059511)]) + StringTable.ResolveString(143288242);



                    // A setleader of "0" writes pdopt/pdopt_u into the primary columns, and "1"
                    // writes pmgr/pmgr_u into those same columns. Any other value, including a
                    // missing one, writes both pairs, filling the _2 columns from pmgr.
                    if (ValueConverter.Str(objdic["setleader"]).ToLower() == "0")

                    {

                        strSQL += "update veasv3_timesheet_s1_manager set userid='" + SqlText(objdic["pdopt"]) + "',";

                        strSQL += "username='" + SqlText(objdic["pdopt_u"]) + "'";

                    }

                    else if (ValueConverter.Str(objdic["setleader"]).ToLower() == "1")

                    {

                        strSQL += "update veasv3_timesheet_s1_manager set userid='" + SqlText(objdic["pmgr"]) + "',";

                        strSQL += "username='" + SqlText(objdic["pmgr_u"]) + "'";

                    }

                    else

                    {

                        strSQL += "update veasv3_timesheet_s1_manager set userid='" + SqlText(objdic["pdopt"]) + "',";

                        strSQL += "username='" + SqlText(objdic["pdopt_u"]) + "',";

                        strSQL += "userid_2='" + SqlText(objdic["pmgr"]) + "',";

                        strSQL += "username_2='" + SqlText(objdic["pmgr_u"]) + "'";

                    }



                    // Limits the manager update to the man_id in "pmanid" and appends the gid
                    // through a fixed fragment.
                    strSQL += " where man_id=" + ValueConverter.Int(objdic["pmanid"]) + StringTable.ResolveString(145094384) + ValueConverter.Int(objdic["gid"]);

                }

                else if (ValueConverter.Str(objdic["query"]) == "updatepid")

                {

                    // The pid value is a comma list of "gid|supid" pairs. For "12|3,0|5", only the
                    // first entry is used, giving supid=3 and gid=12. Every entry whose first part
                    // is positive must contain '|', because index [1] is read.
                    string[] strIdSplit = ValueConverter.Str(objdic["pid"]).Split(',');

                    for (int i = 0; i < strIdSplit.Length; i++)

                    {

                        if (ValueConverter.Int(strIdSplit[i].Split('|')[0]) > 0)

                        {

                            strSQL += "update veasv3_timesheet_s1_line set supid=" + ValueConverter.Int(strIdSplit[i].Split('|')[1]) + ",";

                            strSQL += "gid=" + ValueConverter.Int(strIdSplit[i].Split('|')[0]);

                            strSQL += StringTable.ResolveString(143279983);

                        }

                    }

                }

                else if (ValueConverter.Str(objdic["query"]) == "newpid")

                {

                    // Each "linedata" entry is split on '|'. Any entry whose first part is
                    // non-zero must also have a second part, because a[1] is read for it.
                    strSQL = "insert into veasv3_timesheet_s1_tasklink(tasklink_id,lineid,lineno,linename,gid,number,name,type,pid) values";

                    string[] strIdSplit = ValueConverter.Str(objdic["linedata"]).Split(',');

                    for (int i = 0; i < strIdSplit.Length; i++)

                    {

                        string[] a = ValueConverter.Str(strIdSplit[i]).Split('|');

                        if (ValueConverter.Int(a[0]) != 0)

                        {

                            strSQL += StringTable.ResolveString(145094344) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(145094328);

                            strSQL += ValueConverter.Int(ValueConverter.Int(a[1])) + StringTable.ResolveString(143711084) + ValueConverter.Int(a[0]);

                        }

                    }

                }

            }



            intAffectedRows = myDAL.UpdateDB(strSQL, out p_strErrMsg);

            return intAffectedRows;

        }



        /// <summary>
        /// The input is cast directly, so non-HybridDictionary input throws InvalidCastException,
        /// and null input fails at the first dictionary read.
        /// </summary>
        int IDao.DeleteData(object p_objInput, out string p_strErrMsg)

        {

            p_strErrMsg = string.Empty;

            HybridDictionary objdic = (HybridDictionary)p_objInput;





            string strSQL = string.Empty;

            if (ValueConverter.Str(objdic["query"]) == "team_del")

            {

                // Trailing commas and spaces are trimmed, blank entries are dropped and each id is
                // passed through ValueConverter.Int. For example, "5,,8," becomes "5,,8" and then
                // strIds "5,8".
                string[] strIdSplit = (ValueConverter.Str(objdic["gid"]).TrimEnd(new Char[] { ',', ' ' })).Split(',');

                string strIds = string.Empty;

                for (int i = 0; i < strIdSplit.Length; i++)

                {

                    if (strIdSplit[i].Trim() != string.Empty)

                    {

                        strIds += (strIds.Length > 0 ? "," : "") + ValueConverter.Int(strIdSplit[i]);

                    }

                }

                // The joined ids sit between two fixed fragments; when every entry is blank,
                // strIds is empty.
                strSQL = StringTable.ResolveString(145093910) + strIds + StringTable.ResolveString(143290113);

            }

            else if (ValueConverter.Str(objdic["query"]) == "dept_del")

            {

                // Group deletion is delegated to the stored procedure ts_deptgroup_del with the
                // integer group id.
                strSQL = "exec ts_deptgroup_del " + ValueConverter.Int(objdic["gid"]);

            }



            return myDAL.UpdateDB(strSQL, out p_strErrMsg);





        }



        /// <summary>
        /// For "dept_add", "gets" and "dept_del", the result comes from checkloginexist. For
        /// "team_del" and "adds", the result is always false and the real outcome is written into
        /// the dictionary.
        /// </summary>
        bool IDao.CheckRecordExist(object p_objInput, out string p_strErrMsg)

        {

            p_strErrMsg = string.Empty;

            if (p_objInput is HybridDictionary)

            {

                HybridDictionary objdic = (HybridDictionary)p_objInput;

                string sqlnew = string.Empty;

                if (ValueConverter.Str(objdic["query"]) == "dept_add")

                {

                    // Checks whether the escaped pnumber is already present.
                    sqlnew = StringTable.ResolveString(145094102) + SqlText(objdic["pnumber"]) + StringTable.ResolveString(143288107);

                    return myDAL.checkloginexist(sqlnew, out p_strErrMsg);

                }



                else if (ValueConverter.Str(objdic["query"]) == "gets")

                {

                    // Same pnumber check, with the current gid appended through a fixed fragment.
                    sqlnew = StringTable.ResolveString(145094102) + SqlText(objdic["pnumber"]) + StringTable.ResolveString(145093730) + ValueConverter.Int(objdic["gid"]);

                    return myDAL.checkloginexist(sqlnew, out p_strErrMsg);

                }

                else if (ValueConverter.Str(objdic["query"]) == "team_del")

                {

                    // The id list is wrapped in commas so one id can be removed without touching
                    // others. For ",3,13,", removing 3 replaces ",3," with "," and leaves ",13,".
                    string strIdSplit = "," + ValueConverter.Str(objdic["gid"]) + ",";

                    string[] vSplit = ValueConverter.Str(objdic["gid"]).Split(',');

                    int i, num = 0;

                    for (i = 0; i < vSplit.Length; i++)

                    {

                        if (ValueConverter.Int(vSplit[i]) > 0)

                        {

                            // For each positive id, builds a count query that reuses strGid in
                            // several places along with an integer read from a string-table key.
                            string strGid = StringTable.ResolveString(145093755) + ValueConverter.Int(vSplit[i]) + StringTable.ResolveString(143331888);

                            sqlnew = StringTable.ResolveString(145093632) + strGid + StringTable.ResolveString(145093459) + strGid + StringTable.ResolveString(145093424) + strGid;

                            sqlnew += StringTable.ResolveString(145093618) + strGid + StringTable.ResolveString(145093564) + ValueConverter.Int(objdic[StringTable.ResolveString(143167736)]);

                            // p_strErrMsg is reassigned on every pass, so only the last query's
                            // error text remains.
                            num = ValueConverter.Int(myDAL.GetExecuteScalar(sqlnew, out p_strErrMsg));

                            if (num > 0)

                            {

                                //如果组织下有发行任务，则不允许删除

                                strIdSplit = strIdSplit.Replace("," + vSplit[i] + ",", ",");

                                // The flag is written only when an id is dropped; otherwise any
                                // existing "errMSG" entry is left as it was.
                                objdic["errMSG"] = true;

                            }

                        }

                    }

                    // Writes the surviving ids back for DeleteData. For example, ",13," trims to
                    // "13", and dropping every id leaves an empty string.
                    objdic["gid"] = strIdSplit.Trim(new Char[] { ',' });

                    return false;

                }

                else if (ValueConverter.Str(objdic["query"]) == "dept_del")

                {

                    // The existence check here counts child groups whose pid is this group, so a
                    // true result means the group has children.
                    sqlnew = "select count(0) from veasv3_timesheet_s1_group where [pid]=" + ValueConverter.Int(objdic["gid"]);

                    return myDAL.checkloginexist(sqlnew, out p_strErrMsg);

                }

                else if (ValueConverter.Str(objdic["query"]) == "adds")

                {

                    // For each positive line id, runs up to two count queries, the second only
                    // when the first returns 0. A positive count removes the id from linedata and
                    // records it in strLineIdeJoin.
                    bool b_LineCheck = false;

                    string strLineId = "," + ValueConverter.Str(objdic["linedata"]) + ",";

                    string strLineIdeJoin = string.Empty;

                    string[] vSplit = ValueConverter.Str(objdic["linedata"]).Split(',');

                    for (int i = 0; i < vSplit.Length; i++)

                    {

                        int intNum = 0;

                        if (ValueConverter.Int(vSplit[i]) > 0)

                        {

                            sqlnew = StringTable.ResolveString(145093232) + ValueConverter.Int(objdic[StringTable.ResolveString(144973378)]) + StringTable.ResolveString(145093283) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(vSplit[i]);

                            intNum = ValueConverter.Int(myDAL.GetExecuteScalar(sqlnew, out p_strErrMsg));

                            if (intNum == 0)

                            {

                                sqlnew = StringTable.ResolveString(145093232) + ValueConverter.Int(objdic[StringTable.ResolveString(144973378)]) + StringTable.ResolveString(145093278) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(vSplit[i]);

                                intNum = ValueConverter.Int(myDAL.GetExecuteScalar(sqlnew, out p_strErrMsg));

                            }

                            if (intNum > 0)

                            {

                                strLineId = strLineId.Replace("," + vSplit[i] + ",", ",");

                                strLineIdeJoin += ValueConverter.Int(vSplit[i]) + ",";

                                b_LineCheck = true;

                            }

                        }

                    }

                    // Unlike "team_del", this branch always writes the flag, including false.
                    objdic["errMsg"] = b_LineCheck;

                    if (b_LineCheck)

                    {

                        // Only the leading comma is removed. For ",4,7," with 4 dropped, linedata
                        // becomes "7,", and InsertData's zero check skips the empty trailing
                        // entry.
                        objdic["linedata"] = strLineId.TrimStart(new Char[] { ',' });

                        // For the ids that were dropped, a DataTable is loaded and stored under
                        // "chargename"; pid is used twice in that query.
                        string strSQL = StringTable.ResolveString(145092900) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(145092622) + strLineIdeJoin.Trim(new Char[] { ',' }) + StringTable.ResolveString(145096452) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143290360);

                        objdic["chargename"] = myDAL.ExecuteDataTable(strSQL, out p_strErrMsg);

                    }



                    return false;

                }



            }

            // Non-dictionary input and unknown query values report false.
            return false;

        }

    }

}
