/*
 * Builds and runs SQL for line auto-filling settings, timesheet templates and category rules. Each
 * method branches on the "query" entry of a HybridDictionary and sends the finished text to one
 * MSDataTier instance. Some statements are limited to Users.CompanyID. The add and edit branches
 * expand a string array stored in the dictionary into one fragment per item. When "pisfill" is
 * "flow" they repeat that pass twice, numbering the passes 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class TS_TimeSheetConfig : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier object per DAO instance, shared by all methods.
        /// </summary>
        DAL.MSDataTier myDAL = new DAL.MSDataTier();

        /// <summary>
        /// Doubles single quotes so the value fits inside a '...' literal; null stays null and
        /// concatenates as empty text.
        /// </summary>
        private static string SqlText(object p_objValue)
        {
            string strValue = ValueConverter.Str(p_objValue);
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        DataTable IDao.SelectData(object p_objInput, out string p_strErrMsg)
        {
            string strSQL = string.Empty;
            p_strErrMsg = string.Empty;
            // Non-dictionary input returns null with no database call.
            if (p_objInput is HybridDictionary)
            {
                HybridDictionary objdic = (HybridDictionary)p_objInput;
                
                if (ValueConverter.Str(objdic["query"]) == "dept_getnode")
                {
                    //List
                    strSQL = "select id,grp_id as gid,(case when(isteam=1) then 3 else 1 end) as type,deptname as text,deptname as number,seqno from veasv3_timesheet_s1_group where deleted=0";
                    // The parent filter applies only for a positive pid; otherwise all non-deleted
                    // groups are listed.
                    if (ValueConverter.Int(objdic["pid"]) > 0)
                    {
                        strSQL += " and pid=" + ValueConverter.Int(objdic["pid"]);
                    }
                }

                else if (ValueConverter.Str(objdic["query"]) == "gets")
                {
                    // Pairs each auto-fill row with its line through line_id = num_id, and
                    // template_count counts that line's templates with a correlated subquery.
                    strSQL = "select a.line_id as [num_id],b.line_name as [dept_name],a.update_d,a.updater as [updatename],a.remark,a.[user],a.isfull,b.num_id as gid,"
                             + "(select count(0) from timesheet_s1_template where  lineid=a.line_id) as [template_count]"
                             + " from timesheet_s1_lineautofilling a,caldgtgline b"
                             + " where a.line_id=b.num_id";
                }
                else if (ValueConverter.Str(objdic["query"]) == "getbyid")
                {
                    // The "num_id" value is matched against line_id, and deleted rows are not
                    // excluded.
                    strSQL = "select * from timesheet_s1_lineautofilling where line_id=" + ValueConverter.Int(objdic["num_id"]);
                }
                else if (ValueConverter.Str(objdic["query"]) == "categgets")
                {
                    // The category list is limited to the current user's company.
                    strSQL = StringTable.ResolveString(144882975) + Users.CompanyID;
                }
                else if (ValueConverter.Str(objdic["query"]) == "genes_getonebyid")
                {
                    // The category type is compared after ToLower, so "Flow" also matches. Flow
                    // with a flag of "0" and any non-flow type build identical text; only flow
                    // with another flag value ends in a different fragment.
                    if (ValueConverter.Str(objdic["categtype"]).ToLower() == "flow")
                    {
                        if (ValueConverter.Str(objdic[StringTable.ResolveString(145096346)]).ToLower() == "0")
                        {
                            strSQL = StringTable.ResolveString(145096049) + ValueConverter.Int(objdic["num_id"]) + StringTable.ResolveString(145095940)
                                    + SqlText(objdic[StringTable.ResolveString(143323589)]) + StringTable.ResolveString(145096184);
                        }
                        else
                        {
                            strSQL = StringTable.ResolveString(145096049) + ValueConverter.Int(objdic["num_id"]) + StringTable.ResolveString(145095940)
                                    + SqlText(objdic[StringTable.ResolveString(143323589)]) + StringTable.ResolveString(145096153);
                        }
                    }
                    else
                    {
                        strSQL = StringTable.ResolveString(145096049) + ValueConverter.Int(objdic["num_id"]) + StringTable.ResolveString(145095940)
                               + SqlText(objdic[StringTable.ResolveString(143323589)]) + StringTable.ResolveString(145096184);
                    }
                }
                else if (ValueConverter.Str(objdic["query"]) == StringTable.ResolveString(145096126))
                {
                    strSQL = StringTable.ResolveString(145096075);
                }
                else if (ValueConverter.Str(objdic["query"]) == "templates_getlist")
                {
                    // The caller's "type" value is returned as the constant column [select] on
                    // every row, and only types whose class contains sheetRemp are listed.
                    strSQL = "select a.num_id,0 as gid,typenum as [value],typename as [text],'' as [number],[user],'" + SqlText(objdic["type"]) + "' as [select],'' as [remark]"
                            + " from caldgttimesheettype a where class like '%sheetRemp%'";
                }

                else if (ValueConverter.Str(objdic["query"]) == "templates_gets")
                {
                    strSQL = "select 0 as gid,temp_id as [num_id],datalogicstatus as [status],currentprocess,instanceid as pid,userid,tbegindate as bizdate,tenddate,typenum,lineid,modify_d as update_d,tbegindate,tenddate,[user],typename,timetype,capacity,coord_kind,worktype,linename"
                            + " from timesheet_s1_template where typenum=" + ValueConverter.Int(objdic["typenum"]);
                    // The line filter is added only for a positive lineid; otherwise every
                    // template of the typenum is returned.
                    if (ValueConverter.Int(objdic["lineid"]) > 0)
                    {
                        strSQL += " and lineid=" + ValueConverter.Int(objdic["lineid"]);
                    }
                }

                return myDAL.ExecuteDataTable(strSQL, out p_strErrMsg);
            }
            return null;
        }

        int IDao.InsertData(object p_objInput, out string p_strErrMsg)
        {
            p_strErrMsg = string.Empty;
            string strSQL = string.Empty;
            int intNewId = 0;
            if (p_objInput is HybridDictionary)
            {
                HybridDictionary objdic = (HybridDictionary)p_objInput;

                if (ValueConverter.Str(objdic["query"]) == "gets_add")
                {
                    strSQL = StringTable.ResolveString(145095545);
                    strSQL += StringTable.ResolveString(145095505) + ValueConverter.Int(objdic["pid"]) + StringTable.ResolveString(143282692);
                    // dept_name is escaped with StrDBSafe here, while pisfill goes through
                    // SqlText.
                    strSQL += ValueConverter.StrDBSafe(objdic["dept_name"]) + StringTable.ResolveString(143287773);
                    strSQL += SqlText(objdic["pisfill"]) + StringTable.ResolveString(143282923);
                    strSQL += ValueConverter.Int(objdic["remark"]) + StringTable.ResolveString(143290113);
                    strSQL += StringTable.ResolveString(145095603);
                    // Must hold a string array: a missing entry gives null and Length then throws,
                    // and any other type throws InvalidCastException.
                    string[] strIdSplit = (string[])objdic[StringTable.ResolveString(145095579)];
                    int intLoop = 1;
                    // With three items and pisfill "FLOW", the loops emit six fragments: pass t+1
                    // = 1 for the first three, then 2 for the next three.
                    if (ValueConverter.Str(objdic["pisfill"]).ToLower() == "flow")
                    {
                        intLoop = 2;
                    }
                    for (int t = 0; t < intLoop; t++)
                    {
                        for (int i = 0; i < strIdSplit.Length; i++)
                        {
                            strSQL += StringTable.ResolveString(145095273) + (t + 1) + StringTable.ResolveString(143331858) + SqlText(strIdSplit[i]) + StringTable.ResolveString(145095364);
                        }
                    }
                    strSQL += StringTable.ResolveString(145095371);
                }
            }
            // The batch's scalar result, converted to int, is returned as the new id.
            intNewId = ValueConverter.Int(myDAL.GetExecuteScalar(strSQL, out p_strErrMsg));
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
                if (ValueConverter.Str(objdic["query"]) == "gets_edit")
                {
                    // The edit rewrites the record for num_id and then rebuilds its per-item rows
                    // with the same one-or-two-pass loop used by the insert.
                    strSQL = StringTable.ResolveString(145095346);
                    strSQL += StringTable.ResolveString(145095323) + ValueConverter.Int(objdic["num_id"]) + StringTable.ResolveString(143290113);
                    strSQL += StringTable.ResolveString(145094926) + ValueConverter.StrDBSafe(objdic["dept_name"]) + StringTable.ResolveString(145095110);
                    strSQL += SqlText(objdic["pisfill"]) + StringTable.ResolveString(145095044);
                    strSQL += ValueConverter.Int(objdic["remark"]) + StringTable.ResolveString(145095068) + ValueConverter.Int(objdic["num_id"]);
                    strSQL += StringTable.ResolveString(145094751) + SqlText(objdic["pisfill"]) + StringTable.ResolveString(145094704);
                    strSQL += StringTable.ResolveString(145094657) + ValueConverter.Int(objdic["num_id"]);
                    string[] strIdSplit = (string[])objdic[StringTable.ResolveString(145095579)];
                    int intLoop = 1;
                    if (ValueConverter.Str(objdic["pisfill"]).ToLower() == "flow")
                    {
                        intLoop = 2;
                    }
                    for (int t = 0; t < intLoop; t++)
                    {
                        for (int i = 0; i < strIdSplit.Length; i++)
                        {
                            // Each item fragment carries num_id, the pass number and the escaped
                            // item text.
                            strSQL += StringTable.ResolveString(145094858) + ValueConverter.Int(objdic["num_id"]) + StringTable.ResolveString(143331851) + (t + 1)
                                    + StringTable.ResolveString(143331858) + SqlText(strIdSplit[i]) + StringTable.ResolveString(145095364);
                        }
                    }
                    strSQL += StringTable.ResolveString(143333946);
                }
                else if (ValueConverter.Str(objdic["query"]) == "gene_getonebyid_mongyou")
                {
                    // Moves an auto-fill record from line_id to pnum_id, updates type and remark,
                    // and stamps modify_d with the server time from getdate().
                    strSQL = "update timesheet_s1_lineautofilling set line_id=" + ValueConverter.Int(objdic["pnum_id"]) + ",";
                    strSQL += " [type]='" + SqlText(objdic["ptype"]) + "',remark='" + SqlText(objdic["remark"]) + "',modify_d=getdate()";
                    strSQL += "where line_id=" + ValueConverter.Int(objdic["line_id"]);
                    strSQL += StringTable.ResolveString(145081944) + ValueConverter.Int(objdic[StringTable.ResolveString(143941067)]);
                    strSQL += StringTable.ResolveString(145081918) + ValueConverter.Int(objdic[StringTable.ResolveString(143378007)]);
                }
            }
            intAffectedRows = myDAL.UpdateDB(strSQL, out p_strErrMsg);
            return intAffectedRows;
        }



        /// <summary>
        /// The input is cast directly, so non-dictionary input throws InvalidCastException.
        /// </summary>
        int IDao.DeleteData(object p_objInput, out string p_strErrMsg)
        {
            p_strErrMsg = string.Empty;
            HybridDictionary objdic = (HybridDictionary)p_objInput;

            string strSQL = string.Empty;
            if (ValueConverter.Str(objdic["query"]) == "gets_del")
            {
                // Deletion is soft: deleted is set to 1, and only rows of the current company are
                // affected.
                strSQL = "update timesheet_s1_lineautofilling set deleted=1 where num_id=" + ValueConverter.Int(objdic["num_id"]) + " and company_id=" + Users.CompanyID;
            }
            else if (ValueConverter.Str(objdic["query"]) == "categs_del")
            {
                strSQL = "update timesheet_s1_categrule set deleted=1 where num_id=" + ValueConverter.Int(objdic["num_id"]);
                strSQL = strSQL + " and company_id=" + Users.CompanyID;
            }

            return myDAL.UpdateDB(strSQL, out p_strErrMsg);
        }

        /// <summary>
        /// Only "categs_add" runs a query, checking for an existing category name; every other
        /// input reports false.
        /// </summary>
        bool IDao.CheckRecordExist(object p_objInput, out string p_strErrMsg)
        {
            p_strErrMsg = string.Empty;
            if (p_objInput is HybridDictionary)
            {
                HybridDictionary objdic = (HybridDictionary)p_objInput;
                string sqlnew = string.Empty;
                if (ValueConverter.Str(objdic["query"]) == "categs_add")
                {
                    sqlnew = "select count(num_id)from timesheet_s1_lineautofilling where categ_name='" + SqlText(objdic["pname"]) + "'";
                    return myDAL.checkloginexist(sqlnew, out p_strErrMsg);
                }
            }
            return false;
        }
    }
}
