/*
 * Builds T-SQL text for the TS_Project table and its detail rows from a HybridDictionary, runs it
 * through one MSDataTier instance, and returns a table, a data set, a count or a flag. Each IDao
 * method reads a mode entry (SEL_MODE, INS_MODE, UPD_MODE or DEL_MODE) and picks one branch.
 * Dictionary values are passed through ValueConverter.Int or StrDBSafe and concatenated between
 * literal text and StringTable.ResolveString fragments. Some branches also read Users.UserID,
 * CompanyID or CompanyGroup at call time. CheckRecordExist reads the same mode and key names as
 * InsertData and DeleteData.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;
using DAL;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every IDao member is implemented explicitly, so callers can reach these methods only through
    /// an IDao reference, not through a TS_Project variable.
    /// </summary>
    public class TS_Project : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns one data tier, and every query and update in the class runs through
        /// it.
        /// </summary>
        MSDataTier DataTier = new MSDataTier();

        public TS_Project()
        {
        }

        /// <summary>
        /// Returns null for any argument that is not a HybridDictionary. Every HybridDictionary
        /// reaches ExecuteDataTable, and the branch chosen by SEL_MODE decides the command text.
        /// </summary>
        DataTable IDao.SelectData(object pobjHashTable, out string rstrErrMsg)
        {
            string strSQLCommand = string.Empty;
            rstrErrMsg = string.Empty;


            if (pobjHashTable is HybridDictionary)
            {
                HybridDictionary htbSelect = (HybridDictionary)pobjHashTable;

                // Here the key "acqid" filters T0.companyid and "studentid" filters
                // T0.acquisitionid. For example, acqid = 5 and studentid = 0 goes to the second
                // branch and filters only companyid = 5, while acqid = 0 and studentid = 7 falls
                // to the else branch and filters acquisitionid = 7.
                if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.SEL_BY_TITLEANDLEVEL)
                {
                    strSQLCommand = @"SELECT T0.* from TS_Project T0  ";
                    if (ValueConverter.Int(htbSelect["acqid"]) > 0 && ValueConverter.Int(htbSelect["studentid"]) > 0)
                    {
                        strSQLCommand = strSQLCommand + @" where T0.activeflag =1  and T0.companyid = " + ValueConverter.Int(htbSelect["acqid"]) +
                        @" and T0.acquisitionid =  " + ValueConverter.Int(htbSelect["studentid"]);
                    }
                    else if (ValueConverter.Int(htbSelect["acqid"]) > 0)
                    {
                        strSQLCommand = strSQLCommand + @" where T0.activeflag =1  and T0.companyid = " + ValueConverter.Int(htbSelect["acqid"]);
                    }
                    else
                    {
                        strSQLCommand = strSQLCommand + @" where T0.activeflag =1  and T0.acquisitionid = " + ValueConverter.Int(htbSelect["studentid"]);
                    }
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.SEL_INDETAIL)
                {
                    // The top 1 clause returns at most one row for the given acquisition id.
                    strSQLCommand = @"SELECT top 1 T0.* from TS_Project T0 ";
                    strSQLCommand += @" where T0.acquisitionid =  " + ValueConverter.Int(htbSelect["studentid"]);
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_LIST_SEL_BY_KEY)
                {
                    strSQLCommand = @"SELECT top 1 T0.* from TS_Project T0 ";
                    // The project id is read from the key SQL.UPDATE + "projectid", the same key
                    // that UpdateData, DeleteData and CheckRecordExist use for the record key.
                    strSQLCommand = strSQLCommand + "Where T0.PROJectID  = " + ValueConverter.Int(htbSelect[SQL.UPDATE + "projectid"]) + "";
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_LIST_SEL_UNDER_BRANCH)
                {
                    strSQLCommand = @"SELECT T0.* from TS_Project T0 ";
                    strSQLCommand = strSQLCommand + " where T0.activeflag =1  and T0.CONSTANTID = " + ValueConverter.Int(htbSelect["CONSTANTID"]);
                    // TABLE_KEY1 is lower-cased before it is compared with ALL_COMPANY. In that
                    // case the appended fragments wrap the current Users.UserID; any other value
                    // appends a fixed fragment.
                    if (ValueConverter.Str(htbSelect[SQLGenValue.TABLE_KEY1]).ToLower() == SQLGenValue.ALL_COMPANY)
                    {
                        strSQLCommand = strSQLCommand + StringTable.ResolveString(145057247) + Users.UserID + StringTable.ResolveString(145057152);
                    }
                    else
                    {
                        strSQLCommand += StringTable.ResolveString(145056864);
                    }
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_LIST_SEL_UNDER_SGROUP)
                {
                    // This mode takes a complete command from the string table and reads nothing
                    // from the dictionary.
                    strSQLCommand = StringTable.ResolveString(145056860);
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == StringTable.ResolveString(145056770))
                {
                    // The mode value itself comes from the string table. The command is a fragment
                    // followed by the integer project id.
                    strSQLCommand = StringTable.ResolveString(145056999) + ValueConverter.Int(htbSelect[SQL.UPDATE + "projectid"]);
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_LIST_SEL_FOR_TABLE)
                {
                    // The TS_Constant join admits rows whose companyid is '0' or is in the user's
                    // company group. When CompanyGroup is blank, it admits '0' and the single
                    // CompanyID instead.
                    strSQLCommand = "SELECT T0.* ";
                    if (!ValueConverter.IsBlank(Users.CompanyGroup))
                    {
                        strSQLCommand = strSQLCommand + @", cs.constanttype, cs.constantseq from TS_Project T0 left outer join TS_Constant cs on cs.companyid in
             ('0'," + Users.CompanyGroup + ")";
                    }
                    else
                    {
                        strSQLCommand = strSQLCommand + @", cs.constanttype, cs.constantseq from TS_Project T0 left outer join TS_Constant cs on cs.companyid in
             ('0'," + Users.CompanyID + ")";
                    }

                    // The companyid filter is appended right after the join's closing parenthesis,
                    // so it becomes part of the ON condition, not a WHERE clause.
                    if (ValueConverter.Int(htbSelect["companyid"]) > 0)
                    {
                        strSQLCommand = strSQLCommand + " and T0.companyid = " + ValueConverter.Int(htbSelect["companyid"]);
                    }
                }
                else if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_LIST_SEL_BY_CD)
                {
                    // Returns ProjectID and ProjectCode as cValue and cCaption, sorted by code.
                    // The ALL_COMPANY value limits rows to Users.CompanyID, and any other
                    // TABLE_KEY1 returns active projects of every company.
                    if (ValueConverter.Str(htbSelect[SQLGenValue.TABLE_KEY1]).ToLower() == SQLGenValue.ALL_COMPANY)
                    {
                        strSQLCommand = @"SELECT T0.ProjectID as cValue, T0.ProjectCode as cCaption from TS_Project T0 where T0.activeflag =1 and T0.companyid = " + Users.CompanyID + @" Order by T0.projectCode";
                    }
                    else
                    {
                        strSQLCommand = @"SELECT T0.ProjectID as cValue, T0.ProjectCode as cCaption from TS_Project T0 where T0.activeflag =1  Order by T0.projectCode";
                    }
                }
                // The data tier fills rstrErrMsg; its error handling is not done here.
                return this.DataTier.ExecuteDataTable(strSQLCommand, out rstrErrMsg);
            }

            return null;
        }

        /// <summary>
        /// Only the CONSTANT_PRI_SETUP mode builds a command, and it concatenates six string-table
        /// fragments in a fixed order. Any other mode still calls ExecuteDataSet, with an empty
        /// command.
        /// </summary>
        DataSet IDao.SelectDataSet(object pobjHashTable, out string rstrErrMsg)
        {
            string strSQLCommand = string.Empty;
            rstrErrMsg = string.Empty;

            if (pobjHashTable is HybridDictionary)
            {
                HybridDictionary htbSelect = (HybridDictionary)pobjHashTable;

                if (ValueConverter.Str(htbSelect[SQLGenValue.SEL_MODE]) == SQLGenValue.CONSTANT_PRI_SETUP)
                {
                    strSQLCommand += StringTable.ResolveString(145021262);
                    strSQLCommand += StringTable.ResolveString(145056055);
                    strSQLCommand += StringTable.ResolveString(145056198);
                    strSQLCommand += StringTable.ResolveString(145056148);
                    strSQLCommand += StringTable.ResolveString(145602860);
                    strSQLCommand += StringTable.ResolveString(145055834);
                }
                return this.DataTier.ExecuteDataSet(strSQLCommand, out rstrErrMsg);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when the argument is not a HybridDictionary or the mode matches neither
        /// branch. Otherwise it returns the scalar or row count produced by the data tier.
        /// </summary>
        int IDao.InsertData(object pobjHashTable, out string rstrErrMsg)
        {
            rstrErrMsg = string.Empty;
            string InsertStr = string.Empty;
            int inlRevNo = 0;

            if (pobjHashTable is HybridDictionary)
            {
                HybridDictionary htbInsert = (HybridDictionary)pobjHashTable;

                if (ValueConverter.Str(htbInsert[SQLGenValue.INS_MODE]) == SQLGenValue.INS_NEWRECSET)
                {
                    // Values are appended in a fixed order: companyid, constantid, acquisitionid
                    // and activeFlag as integers, then text fields through StrDBSafe, then eight
                    // integer fields, updatedby, and the current time. Integers are inserted
                    // unquoted, and string values sit between fragments that carry the quoting.
                    // Reordering these lines changes which value lands in which column.
                    InsertStr += StringTable.ResolveString(145055772);
                    InsertStr += @" Values ( "
                    + ValueConverter.Int(htbInsert[SQL.INSERT + "companyid"]) + @", "
                    + ValueConverter.Int(htbInsert[SQL.INSERT + "constantid"]) + @", "
                    + ValueConverter.Int(htbInsert[SQL.INSERT + "acquisitionid"]) + @", "
                    + ValueConverter.Int(htbInsert[SQL.INSERT + "activeFlag"]) + StringTable.ResolveString(143282692)
                    + ValueConverter.StrDBSafe(htbInsert[SQL.INSERT + "projectCode"]) + StringTable.ResolveString(143287773)
                    + ValueConverter.StrDBSafe(htbInsert[StringTable.ResolveString(143306992)]) + StringTable.ResolveString(143282923)
                    + ValueConverter.StrDBSafe(htbInsert[StringTable.ResolveString(143285083)]) + @", "
                    + ValueConverter.StrDBSafe(htbInsert[StringTable.ResolveString(143285035)]) + StringTable.ResolveString(143282692)
                    + ValueConverter.StrDBSafe(htbInsert[StringTable.ResolveString(143171557)]) + StringTable.ResolveString(143282923)
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059397)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059415)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059367)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059383)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059340)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059553)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059581)]) + @", "
                    + ValueConverter.Int(htbInsert[StringTable.ResolveString(145059542)]) + @", "
                    + ValueConverter.Int(htbInsert[SQL.INSERT + "updatedby"]) + StringTable.ResolveString(145059467)
                    + DateTime.Now.ToString(ValueConverter.FULL_DBDATE_TIME) + StringTable.ResolveString(144223865);

                    InsertStr += StringTable.ResolveString(145059168);
                    // Empty entries are dropped by the split, so "3,,5" yields two entries, "3"
                    // and "5". An empty or missing employeeCode yields none and skips the block
                    // below.
                    string[] tkd = ValueConverter.Str(htbInsert[SQL.INSERT + "employeeCode"]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    if (tkd.Length > 0)
                    {
                        // Two header fragments are appended once, before the per-employee
                        // statements.
                        InsertStr += StringTable.ResolveString(145059148);
                        InsertStr += StringTable.ResolveString(145059111);

                        for (int i = 0; i < tkd.Length; i++)
                        {
                            if (!ValueConverter.IsBlank(tkd[i]))
                            {
                                // Each remaining entry adds one statement: a fragment, the entry
                                // converted to an integer, then ");".
                                InsertStr += StringTable.ResolveString(145059309) + ValueConverter.Int(tkd[i]) + ");";
                            }
                        }
                    }
                    // A closing fragment completes the batch. The whole batch goes to
                    // GetExecuteScalar in one call, and the returned scalar, converted with Int,
                    // becomes the method's result.
                    InsertStr += StringTable.ResolveString(145059259);
                    inlRevNo = ValueConverter.Int(this.DataTier.GetExecuteScalar(InsertStr, out rstrErrMsg));
                }
                else if (ValueConverter.Str(htbInsert[SQLGenValue.INS_MODE]) == SQLGenValue.CONSTANT_LIST_INS_DETAIL)
                {
                    #region "INSERT NEW DETAIL"
                    // Uses INSERT ... SELECT. The header names four columns, and each employee
                    // appends its own select text after it.
                    InsertStr = @"INSERT INTO TS_ProjectDETAIL (companyid,acquisitionid,projectid, employeeid ) ";

                    // This split keeps empty entries, but those and any entry that converts to 0
                    // are skipped by the check below. For example, "4,0,9" processes only 4 and 9.
                    string[] employeeIds = ValueConverter.Str(htbInsert[SQL.INSERT + SQLGenValue.EMPSALID]).Split(',');

                    for (int j = 0; j < employeeIds.Length; j++)
                    {
                        if (ValueConverter.Int(employeeIds[j]) != 0)
                        {
                            // TABLE_KEY1 selects one of two variants. The
                            // CONSTANT_LIST_INSSP_DETAIL variant also appends the quoted
                            // Users.UserID. When neither matches, nothing is added for the
                            // employee, and only the INSERT header is sent.
                            if (ValueConverter.Str(htbInsert[SQLGenValue.TABLE_KEY1]) == StringTable.ResolveString(145058933))
                            {
                                InsertStr += "select " + ValueConverter.Int(htbInsert["CONSTANTID"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(employeeIds[j]) + "";
                            }
                            else if (ValueConverter.Str(htbInsert[SQLGenValue.TABLE_KEY1]) == SQLGenValue.CONSTANT_LIST_INSSP_DETAIL)
                            {
                                InsertStr += "select " + ValueConverter.Int(htbInsert["CONSTANTID"]) + StringTable.ResolveString(143711084) + ValueConverter.Int(employeeIds[j]) + ", '" + Users.UserID + "'";
                            }

                            if (ValueConverter.Str(htbInsert[SQLGenValue.TABLE_KEY1]) == StringTable.ResolveString(145058933))
                            {
                                // A separator fragment follows the select, then a second statement
                                // built from CONSTANTID and the employee id.
                                InsertStr += StringTable.ResolveString(145058994);
                                InsertStr += StringTable.ResolveString(145058967) + ValueConverter.Int(htbInsert["CONSTANTID"]) + @", " + ValueConverter.Int(employeeIds[j]) + StringTable.ResolveString(145058566);
                            }
                            else if (ValueConverter.Str(htbInsert[SQLGenValue.TABLE_KEY1]) == SQLGenValue.CONSTANT_LIST_INSSP_DETAIL)
                            {
                                // Same layout as the branch above, with a different fragment and
                                // Users.UserID added before the closing fragment.
                                InsertStr += StringTable.ResolveString(145058994);
                                InsertStr += StringTable.ResolveString(145058583) + ValueConverter.Int(htbInsert["CONSTANTID"]) + @", " + ValueConverter.Int(employeeIds[j]) + @", " + Users.UserID + StringTable.ResolveString(144356153);
                            }
                        }
                    }

                    // The full text, with all employees, is sent in one UpdateDB call, and that
                    // call's integer result is returned.
                    inlRevNo = ValueConverter.Int(this.DataTier.UpdateDB(InsertStr, out rstrErrMsg));
                    #endregion
                }
            }

            return inlRevNo;
        }

        /// <summary>
        /// UpdateDB runs even when the argument is not a HybridDictionary or no mode matches. In
        /// that case the command is empty.
        /// </summary>
        int IDao.UpdateData(object pobjHashTable, out string rstrErrMsg)
        {
            rstrErrMsg = string.Empty;
            string strSQLCommand = string.Empty;
            int inlResult = 0;

            if (pobjHashTable is HybridDictionary)
            {
                HybridDictionary htbOri = (HybridDictionary)pobjHashTable;

                if (ValueConverter.Str(htbOri[SQLGenValue.UPD_MODE]) == StringTable.ResolveString(145058691))
                {
                    // Field values come from the same SQL.INSERT keys that InsertData reads, so
                    // one dictionary layout serves both. The project being updated is identified
                    // by the SQL.UPDATE + "projectid" key appended at the end.
                    strSQLCommand = StringTable.ResolveString(145058715)
                    + ValueConverter.StrDBSafe(htbOri[StringTable.ResolveString(143306992)]) + StringTable.ResolveString(145058376)
                    + ValueConverter.Int(htbOri[SQL.INSERT + "companyid"]) + ",constantid = "
                    + ValueConverter.Int(htbOri[SQL.INSERT + "constantid"]) + ",acquisitionid = "
                    + ValueConverter.Int(htbOri[SQL.INSERT + "acquisitionid"]) + ",activeflag = "
                    + ValueConverter.Int(htbOri[SQL.INSERT + "activeFlag"]) + StringTable.ResolveString(145058544)
                    + ValueConverter.StrDBSafe(htbOri[StringTable.ResolveString(143285083)]) + StringTable.ResolveString(144990330)
                    + ValueConverter.StrDBSafe(htbOri[StringTable.ResolveString(143285035)]) + StringTable.ResolveString(145058509)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059397)]) + StringTable.ResolveString(145058520)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059415)]) + StringTable.ResolveString(145058474)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059367)]) + StringTable.ResolveString(145058439)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059383)]) + StringTable.ResolveString(145058462)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059340)]) + StringTable.ResolveString(145058172)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059553)]) + StringTable.ResolveString(145058122)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059581)]) + StringTable.ResolveString(145058088)
                    + ValueConverter.Int(htbOri[StringTable.ResolveString(145059542)]) + StringTable.ResolveString(145058059)
                    + ValueConverter.StrDBSafe(htbOri[StringTable.ResolveString(143171557)]) + ", updatedby = "
                    + ValueConverter.Int(htbOri[SQL.INSERT + "updatedby"]) + ", updateddate ='"
                    + DateTime.Now.ToString(ValueConverter.FULL_DBDATE_TIME) + StringTable.ResolveString(145058226)
                    + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]);

                    // String.Split always returns at least one element, so the block below runs on
                    // every call. An empty employeeCode gives one empty entry, which is passed
                    // through ValueConverter.Int like any other.
                    string[] tkl = ValueConverter.Str(htbOri[SQL.INSERT + "employeeCode"]).Split(',');

                    if (tkl.Length > 0)
                    {
                        strSQLCommand += StringTable.ResolveString(144343373);
                        // A fragment with the project id comes first, then one statement per entry
                        // pairing the project id with the entry's integer value.
                        strSQLCommand = strSQLCommand + StringTable.ResolveString(145058192) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]);
                        for (int i = 0; i < tkl.Length; i++)
                        {
                            strSQLCommand += StringTable.ResolveString(145057877) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]) + @", " + ValueConverter.Int(tkl[i]) + ");";
                        }
                    }
                }
                else if (ValueConverter.Str(htbOri[SQLGenValue.UPD_MODE]) == SQLGenValue.CONSTANT_LIST_UPD_PERMIT)
                {
                    // Each non-blank entry must look like "status|id". Part [0] goes to
                    // active_Status and part [1] goes to ouid, so "1|42" sets ouid='42' and
                    // active_Status='1'. An entry without '|' makes the [1] index throw
                    // IndexOutOfRangeException.
                    string[] tkd = ValueConverter.Str(htbOri[StringTable.ResolveString(145058036)]).Split(',');
                    for (int i = 0; i < tkd.Length; i++)
                    {
                        if (!ValueConverter.IsBlank(tkd[i]))
                        {
                            strSQLCommand += @"Update TS_Project set "
                            + @" ouid='" + ValueConverter.Int(tkd[i].Split('|')[1]) + @"', active_Status='" + ValueConverter.Int(tkd[i].Split('|')[0]) + @"'';";
                        }
                    }
                }
            }

            inlResult = this.DataTier.UpdateDB(strSQLCommand, out rstrErrMsg);
            return inlResult;
        }

        /// <summary>
        /// The argument is cast directly, so anything other than a HybridDictionary throws
        /// InvalidCastException instead of returning a default. A mode that matches no branch sends
        /// an empty command to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object pobjHashTable, out string rstrErrMsg)
        {
            rstrErrMsg = string.Empty;

            HybridDictionary htbOri = (HybridDictionary)pobjHashTable;
            string strSQLCommand = string.Empty;

            if (ValueConverter.Str(htbOri[SQLGenValue.DEL_MODE]) == SQLGenValue.UPD_RECBYKEY)
            {
                // Four fragments are joined into one batch, and three of them take the same
                // project id.
                strSQLCommand = StringTable.ResolveString(145057934) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]);
                strSQLCommand = strSQLCommand + StringTable.ResolveString(145061727) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]);
                strSQLCommand += StringTable.ResolveString(145027079);
                strSQLCommand = strSQLCommand + StringTable.ResolveString(145061642) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]);
            }
            else if (ValueConverter.Str(htbOri[SQLGenValue.DEL_MODE]) == SQLGenValue.CONSTANT_LIST_UPD_INACTIVE)
            {
                // One group of three fragments is added for each id in APPROVEDLIST, and each
                // group uses that id twice. Entries are not filtered, so an empty entry is still
                // passed through ValueConverter.Int.
                if (ValueConverter.Str(htbOri[SQLGenValue.TABLE_KEY1]) == StringTable.ResolveString(145058933))
                {
                    string[] tkd = ValueConverter.Str(htbOri[SQLGenValue.APPROVEDLIST]).Split(',');
                    strSQLCommand = string.Empty;
                    for (int i = 0; i < tkd.Length; i++)
                    {
                        strSQLCommand = strSQLCommand + StringTable.ResolveString(145061799) + ValueConverter.Int(tkd[i]);

                        strSQLCommand += StringTable.ResolveString(145061477);

                        strSQLCommand = strSQLCommand + StringTable.ResolveString(145061445) + ValueConverter.Int(tkd[i]);
                    }
                }
                else if (ValueConverter.Str(htbOri[SQLGenValue.TABLE_KEY1]) == SQLGenValue.CONSTANT_LIST_INSSP_DETAIL)
                {
                    // This variant builds one statement from the project id, closed with ");".
                    strSQLCommand = StringTable.ResolveString(145061437) + ValueConverter.Int(htbOri[SQL.UPDATE + "projectid"]) + ");";
                }
            }

            // The whole batch runs in one UpdateDB call, and that call's integer result is
            // returned.
            return this.DataTier.UpdateDB(strSQLCommand, out rstrErrMsg);
        }

        /// <summary>
        /// Returns false for a non-HybridDictionary argument or a mode that matches no branch.
        /// Every check asks checkloginexist whether its query finds a row.
        /// </summary>
        Boolean IDao.CheckRecordExist(object pobjHashTable, out string rstrErrMsg)
        {
            rstrErrMsg = string.Empty;

            if (pobjHashTable is HybridDictionary)
            {
                HybridDictionary htbInsert = (HybridDictionary)pobjHashTable;
                string strSQLCommand = string.Empty;

                if (ValueConverter.Str(htbInsert[SQLGenValue.INS_MODE]) == SQLGenValue.INS_NEWRECSET)
                {
                    // Looks for an active project with the same code. It reads the same
                    // INS_NEWRECSET mode and projectCode key that InsertData uses for a new
                    // project.
                    strSQLCommand = "Select ProjectCode from TS_Project where  activeflag =1 and projectcode = '" + ValueConverter.StrDBSafe(htbInsert[SQL.INSERT + "projectCode"]) + @"'";

                    return this.DataTier.checkloginexist(strSQLCommand, out rstrErrMsg);
                }
                else if (ValueConverter.Str(htbInsert[SQLGenValue.INS_MODE]) == SQLGenValue.CONSTANT_LIST_UPD_INACTIVE)
                {
                    // If the project is still active, the answer is true at once. Otherwise only
                    // the TABLE_KEY1 variant in the nested branch runs a second check, and every
                    // other variant returns false.
                    strSQLCommand = "Select projectid from TS_Project where  activeflag =1 and PROJECTID = " + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]) + "";

                    if (!this.DataTier.checkloginexist(strSQLCommand, out rstrErrMsg))
                    {
                        if (ValueConverter.Str(htbInsert[SQLGenValue.TABLE_KEY1]) == StringTable.ResolveString(145058933))
                        {
                            string oul = ValueConverter.Str(htbInsert[SQLGenValue.APPROVEDLIST]);

                            // Normalizes the approved list before it is placed in the query. Outer
                            // commas are trimmed, empty entries are dropped, and each entry is
                            // rewritten through Int, so ",12,,7," becomes "12,7".
                            string osd = string.Join(",", oul.Trim(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(s => ValueConverter.Int(s).ToString()).ToArray());
                            strSQLCommand = StringTable.ResolveString(145061799) + osd;

                            return this.DataTier.checkloginexist(strSQLCommand, out rstrErrMsg);
                        }
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (ValueConverter.Str(htbInsert[SQLGenValue.INS_MODE]) == SQLGenValue.UPD_RECBYKEY)
                {
                    string asz = string.Empty;
                    // The row from this table decides which fragments are appended below. Its
                    // error text goes into a local, not into rstrErrMsg.
                    DataTable tBANK = this.DataTier.ExecuteDataTable("", out asz);

                    // The base query takes the project id twice.
                    strSQLCommand = StringTable.ResolveString(145061306) + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]);
                    strSQLCommand = strSQLCommand + StringTable.ResolveString(145060938) + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]);

                    // Only the first row is read. Each of three flag and type pairs appends a
                    // project-id fragment when the flag converts to true and the type is "m",
                    // compared without regard to case.
                    if (tBANK.Rows.Count > 0)
                    {
                        DataRow drow = tBANK.Rows[0];
                        if ((ValueConverter.Bool(drow[StringTable.ResolveString(145061093)])) && ValueConverter.Str(drow[StringTable.ResolveString(145061111)]).ToLower() == "m")
                        {
                            strSQLCommand = strSQLCommand + StringTable.ResolveString(145061067) + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]) + StringTable.ResolveString(143288242);
                        }
                        if ((ValueConverter.Bool(drow[StringTable.ResolveString(145060705)])) && ValueConverter.Str(drow[StringTable.ResolveString(145060723)]).ToLower() == "m")
                        {
                            strSQLCommand = strSQLCommand + StringTable.ResolveString(145060695) + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]) + StringTable.ResolveString(143288242);
                        }
                        if ((ValueConverter.Bool(drow[StringTable.ResolveString(145060845)])) && ValueConverter.Str(drow[StringTable.ResolveString(145060863)]).ToLower() == "m")
                        {
                            strSQLCommand = strSQLCommand + StringTable.ResolveString(145060695) + ValueConverter.Int(htbInsert[SQL.UPDATE + "projectid"]) + StringTable.ResolveString(143288242);
                        }
                    }
                    // The combined query is true when checkloginexist finds a row for any of its
                    // parts.
                    return this.DataTier.checkloginexist(strSQLCommand, out rstrErrMsg);
                }
            }

            return false;
        }
    }
}
