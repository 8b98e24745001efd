/*
 * Builds and runs database commands for scheduler dashboards, scheduler resources, resource types,
 * master-wise-time particulars, wise actions and shifts, with one IDao class per record kind. Each
 * method first checks that the parameter is a HybridDictionary and reads its "SQLID" entry to pick
 * a case. It then concatenates a stored-procedure call or SQL text from dictionary values and from
 * the CompanyID, LoginEmployeeId and UserID read through Users. That text goes to the class's own
 * DAL.MSDataTier through ExecuteDataTable, ExecuteDataSet, UpdateDB or checkloginexist. Free text
 * placed inside quoted literals passes through SqlLiteral.Escape, and numbers pass through
 * ValueConverter.Int.
 */
using EasyPayDomain;
using System;
using System.Data;
using System.Text;
using NHibernate;
using System.Collections.Specialized;


namespace EasyPay.Model.DAO.MsSql
{
    #region --CLASS : Scheduler--
    /// <summary>
    /// Handles dashboard queries, the apply-leave transaction-type data set and a composed
    /// connection-plus-command string. It explicitly implements only read members and
    /// CheckRecordExist.
    /// </summary>
    public class Scheduler : BaseDao, IDao
    {
        /// <summary>
        /// Each class creates its own data-tier instance when it is constructed, and every command
        /// from that instance goes through it.
        /// </summary>
        private DAL.MSDataTier p_objScheduler = new DAL.MSDataTier();
        public Scheduler()
        {
        }

        /// <summary>
        /// Compares the SQLID text against each case in order and returns the first match's table.
        /// It returns null when the parameter is not a HybridDictionary or no case matches.
        /// </summary>
        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            // Assigning the out value first satisfies the compiler on every path. A null return
            // with an empty message therefore means no case matched, unless the data tier sets its
            // own message.
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTDASHBOARDPENDINGAPPROVAL")
                {
                    // With CompanyID 12 the command text is "VsprEzGetDashboardPendingApproval
                    // 12". The trailing empty string adds nothing.
                    string SQL1 = "VsprEzGetDashboardPendingApproval " + Users.CompanyID + "";
                    return p_objScheduler.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == StringTable.ResolveString(144802575))
                {
                    // Both halves take CompanyID and LoginEmployeeId and are joined into one
                    // command text. That text goes to the data tier in a single ExecuteDataTable
                    // call.
                    string SQL1 = StringTable.ResolveString(144802790) + Users.CompanyID + "," + Users.LoginEmployeeId + StringTable.ResolveString(144802405);
                    SQL1 += StringTable.ResolveString(144802381) + Users.CompanyID + "," + Users.LoginEmployeeId + StringTable.ResolveString(144802449);
                    return p_objScheduler.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTDASHBOARDSANCTIONED")
                {
                    // The second argument is the dictionary value under a runtime-resolved key,
                    // converted by ValueConverter.Int. With CompanyID 12 and a converted value of
                    // 5 the text ends "12,5".
                    string SQL1 = "VsprEzGetDashboardSanctioned " + Users.CompanyID + "," + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]) + "";
                    return p_objScheduler.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == StringTable.ResolveString(144802283))
                {
                    // With LoginEmployeeId 34, EmpSelected takes the resolved value and
                    // UserIDorEmpID is 34. With LoginEmployeeId 0 and UserID 7, EmpSelected is "0"
                    // and UserIDorEmpID is 7. The same pair feeds the query as a flag and an id.
                    string EmpSelected = ((Users.LoginEmployeeId > 0) ? StringTable.ResolveString(143267790) : "0");
                    int UserIDorEmpID = (Users.LoginEmployeeId > 0) ? Users.LoginEmployeeId : Users.UserID;

                    // The statement is assembled from resolved fragments, so the order of these
                    // appends is the order of the final text. Reordering them changes the
                    // statement.
                    string SQL1 = StringTable.ResolveString(144802240);
                    SQL1 += StringTable.ResolveString(144802034);
                    SQL1 += StringTable.ResolveString(144801932);
                    SQL1 += StringTable.ResolveString(144805704);
                    SQL1 += StringTable.ResolveString(144805771) + Users.CompanyID + StringTable.ResolveString(143286483) + EmpSelected + StringTable.ResolveString(143286638) + UserIDorEmpID + StringTable.ResolveString(144805496);
                    // The same two dictionary values appear twice, each escaped separately. A
                    // value such as O'Neil is embedded as O''Neil in both places.
                    SQL1 += StringTable.ResolveString(144805466) + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(144805381)])) + StringTable.ResolveString(143286483) + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(144805385)]))
                        + StringTable.ResolveString(144805405) + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(144805381)])) + StringTable.ResolveString(143286483) + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(144805385)])) + StringTable.ResolveString(143310060);
                    // The extra filter is appended only when the value under that key, read as a
                    // string, differs from the resolved comparison text. That same value is then
                    // embedded as an integer.
                    if (ValueConverter.Str(dicParm[StringTable.ResolveString(144802076)]) != StringTable.ResolveString(143288186))
                    {
                        SQL1 += StringTable.ResolveString(144805616) + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]) + StringTable.ResolveString(144585808);
                    }
                    return p_objScheduler.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTDASHBOARDSANCTIONEDEMPLOYEE")
                {
                    // Takes the company and the login employee id. With LoginEmployeeId 0 the
                    // procedure still receives 0.
                    string SQL1 = "VsprEzGetDashboardSanctionedEmployee " + Users.CompanyID + "," + Users.LoginEmployeeId + "";
                    return p_objScheduler.ExecuteDataTable(SQL1, out errorMessage);
                }
            }

            // Reached for a non-dictionary parameter or an unrecognised SQLID.
            return null;
        }

        /// <summary>
        /// Returns a DataSet rather than a table so that every result set the procedure produces is
        /// kept. Only one SQLID is recognised.
        /// </summary>
        DataSet IDao.SelectDataSet(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTAPPLEAVETRANTYPE")
                {
                    // The separator between CompanyID and LoginEmployeeId comes from a resolved
                    // string, not a literal comma.
                    string SQL1 = "VsprEzGetApplyLeaveTranTypeResult " + Users.CompanyID + StringTable.ResolveString(144805089) + Users.LoginEmployeeId + "";
                    return p_objScheduler.ExecuteDataSet(SQL1, out errorMessage);
                }

            }
            return null;
        }

        /// <summary>
        /// Runs no query. For its one SQLID it returns a string made of the connection string
        /// followed by composed command fragments, and the caller uses that string as it needs.
        /// </summary>
        string IDao.GetStringData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                string strSQL = string.Empty;

                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTDTATTPARAPRESENTANTS")
                {
                    // The result starts with the connection string from DAL.DBConnStrings, and the
                    // fragments below are appended directly after it.
                    strSQL = DAL.DBConnStrings.GetConnStr();

                    // Applies the same employee-or-user choice as the dashboard case in
                    // SelectData, so the flag and id mean the same thing in both places.
                    string EmpSelected = ((Users.LoginEmployeeId > 0) ? StringTable.ResolveString(143267790) : "0");
                    int UserIDorEmpID = (Users.LoginEmployeeId > 0) ? Users.LoginEmployeeId : Users.UserID;

                    strSQL += StringTable.ResolveString(144805050);
                    // CompanyID, EmpSelected and UserIDorEmpID each appear twice, in different
                    // fragment orders, across these two appends.
                    strSQL += StringTable.ResolveString(144804682) + EmpSelected + StringTable.ResolveString(144804611) + Users.CompanyID + StringTable.ResolveString(143331851) + UserIDorEmpID + StringTable.ResolveString(144804388);
                    strSQL += StringTable.ResolveString(144804201) + Users.CompanyID + StringTable.ResolveString(144803924) + EmpSelected + StringTable.ResolveString(144803877) + UserIDorEmpID + StringTable.ResolveString(144803886);
                    strSQL += StringTable.ResolveString(144803854);
                    return strSQL;
                }
            }
            // Non-matching input yields an empty string rather than null.
            return string.Empty;
        }

        /// <summary>
        /// Always reports that no record exists and runs no query.
        /// </summary>
        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            return false;
        }
    }
    #endregion

    #region --CLASS : SchedulerResources--
    /// <summary>
    /// Reads, inserts, updates and deletes scheduler resources. Insert and update share one SQLID,
    /// and the method the caller invokes decides which procedure runs.
    /// </summary>
    public class SchedulerResources : BaseDao, IDao
    {
        private DAL.MSDataTier p_objSchedulerResources = new DAL.MSDataTier();
        public SchedulerResources()
        {
        }

        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSCHEDULERRESOURCE")
                {
                    // The separator before the last argument is a resolved string. The last
                    // argument is the integer under the same runtime-resolved key used by the
                    // sanctioned dashboard query.
                    string SQL1 = "VsprEzGetSchedulerResource " + Users.CompanyID + "," + Users.LoginEmployeeId + StringTable.ResolveString(144807656) + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]);
                    return p_objSchedulerResources.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSCHEDULERRESOURCESINGLE")
                {
                    // Fetches one resource by NSCHRESID, so the result is expected to hold at most
                    // the row for that id.
                    string SQL1 = "VsprEzGetSchedulerResourceSingle " + ValueConverter.Int(dicParm["NSCHRESID"]) + "";
                    return p_objSchedulerResources.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSCHEDULERRESOURCERESTYPE")
                {
                    // Uses the same SQLID text as SchedulerResourceType.SelectData, but here the
                    // separator comes from a resolved string instead of a literal comma.
                    string SQL1 = "VsprEzGetSchedulerResourceResType " + Users.CompanyID + StringTable.ResolveString(144805089) + Users.LoginEmployeeId + "";
                    return p_objSchedulerResources.ExecuteDataTable(SQL1, out errorMessage);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns whatever UpdateDB returns for the procedure call, or 0 when nothing matches.
        /// </summary>
        int IDao.UpdateData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParm["SQLID"]) == "EDITSCHEDULERRESOURCE")
                {
                    string strsql;
                    // Arguments go in this order: resource type number, two text values through
                    // ValueConverter.StrDBSafe, and the resource id last. The id identifies the
                    // row to change.
                    strsql =
                    "VsprEzUpdateSchedulerResource " + ValueConverter.Int(dicParm["NSCHRESTYPE"]) + "," +
                    ValueConverter.StrDBSafe(dicParm[StringTable.ResolveString(143262103)]) + "," +
                    ValueConverter.StrDBSafe(dicParm["SSCHTYPE"]) + "," +
                    ValueConverter.Int(dicParm["NSCHRESID"]) +"";
                    return p_objSchedulerResources.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        int IDao.InsertData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                // Matches the same SQLID as UpdateData, so one form can use one key for both
                // saving paths.
                if (ValueConverter.Str(dicParm["SQLID"]) == "EDITSCHEDULERRESOURCE")
                {
                    string strsql;
                    // CompanyID comes first, then the type number, then the two escaped text
                    // values. The literal "','" between those values places them in adjacent
                    // quoted literals.
                    strsql =
                    "VsprEzInsertSchedulerResource " + Users.CompanyID + StringTable.ResolveString(143288297) +
                    ValueConverter.Int(dicParm["NSCHRESTYPE"]) + StringTable.ResolveString(143282692) +
                    SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(143262103)])) + "','" +
                    SqlLiteral.Escape(ValueConverter.Str(dicParm["SSCHTYPE"])) + StringTable.ResolveString(143273497);
                    return p_objSchedulerResources.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        int IDao.DeleteData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "DELETESCHEDULERRESOURCE")
                {
                    string strsql;
                    // Deletes by the integer under a runtime-resolved key, not by NSCHRESID.
                    strsql = "VsprEzDeleteSchedulerResource " + ValueConverter.Int(dicParm[StringTable.ResolveString(144807130)]) + "";
                    return p_objSchedulerResources.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                string SQL = string.Empty;
                return p_objSchedulerResources.checkloginexist(SQL, out errorMessage);
            }
            return false;
        }
    }
    #endregion

    #region --CLASS : SchedulerResourceType--
    /// <summary>
    /// Manages resource-type rows, partly through procedures and partly through direct statements
    /// on Sch2. It also checks names for duplicates before saving.
    /// </summary>
    public class SchedulerResourceType : BaseDao, IDao
    {
        private DAL.MSDataTier p_objSchedulerResourceType = new DAL.MSDataTier();
        public SchedulerResourceType()
        {
        }

        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSCHEDULERRESOURCERESTYPE")
                {
                    // Same query as the SchedulerResources case with this SQLID, built here with a
                    // literal comma between CompanyID and LoginEmployeeId.
                    string SQL1 = "VsprEzGetSchedulerResourceResType " + Users.CompanyID + "," + Users.LoginEmployeeId + "";
                    return p_objSchedulerResourceType.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSCHEDULERRESOURCEACTIVERESTYPE")
                {
                    string SQL1 = "VsprEzGetSchedulerResourceResActiveType " + Users.CompanyID + "," + Users.LoginEmployeeId + "";
                    return p_objSchedulerResourceType.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "EDITSCHEDULERRESOURCERESTYPE")
                {
                    // Reads the Sch2 row directly by NSchResTypeID. With an id of 9 the text is
                    // "Select * from Sch2 where NSchResTypeID=9".
                    string SQL1 = "Select * from Sch2 where NSchResTypeID=" + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]) + "";
                    return p_objSchedulerResourceType.ExecuteDataTable(SQL1, out errorMessage);
                }
            }
            return null;
        }

        int IDao.UpdateData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "EDITSCHEDULERRESTYPE")
                {
                    string strsql;
                    strsql =
                    "VsprEzUpdateSchedulerResourceRestype " + Users.CompanyID + "," +
                    ValueConverter.StrDBSafe(dicParm["SSCHRESTYPE"]) + "," +
                    ValueConverter.Int(dicParm["NDEFRESPTYP"]) + "," +
                    ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]) +"";
                   return p_objSchedulerResourceType.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        int IDao.InsertData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "EDITSCHEDULERRESTYPE")
                {
                    string strsql;
                    strsql =
                    "VsprEzInsertSchedulerResourceRestype " + Users.CompanyID + StringTable.ResolveString(143282692) +
                    SqlLiteral.Escape(ValueConverter.Str(dicParm["SSCHRESTYPE"])) + StringTable.ResolveString(143282923) +
                    ValueConverter.Int(dicParm["NDEFRESPTYP"]) + StringTable.ResolveString(143288297) +
                    ValueConverter.Int(Users.LoginEmployeeId) + "";
                    return p_objSchedulerResourceType.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        int IDao.DeleteData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "DELETESCHEDULERRESOURCERESTYPE")
                {
                    string strsql;
                    // Deletes the Sch2 row directly by type id. UpdateDB's return value is passed
                    // back to the caller.
                    strsql = "Delete from Sch2 where NSchResTypeID=" + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]) + "";
                    return p_objSchedulerResourceType.UpdateDB(strsql, out errorMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Reports whether another type with the same name already exists for the company, using a
        /// resolved fragment that includes LoginEmployeeId.
        /// </summary>
        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;

                string SQL = string.Empty;
                // CRUDMODE must be present, because unboxing a null entry throws. The CLR allows a
                // boxed enum to be unboxed as its underlying int and the reverse, so both
                // comparison forms work.
                if ((int)dicParm["CRUDMODE"] == (int)Enums.CRUDMode.Insert)
                {
                    SQL = "Select nSchResTypeId from Sch2 where CompanyID=" + Users.CompanyID + " and sSchResType='" + SqlLiteral.Escape(ValueConverter.Str(dicParm["SSCHRESTYPE"])) + StringTable.ResolveString(143309493) + Users.LoginEmployeeId;
                }
                else if ((Enums.CRUDMode)dicParm["CRUDMODE"] == Enums.CRUDMode.Update)
                {
                    // For updates, the row being edited is excluded by its id. Saving a type under
                    // its current name therefore does not count as a duplicate.
                    SQL = "Select nSchResTypeId from Sch2 where CompanyID=" + Users.CompanyID + " and sSchResType='" + SqlLiteral.Escape(ValueConverter.Str(dicParm["SSCHRESTYPE"])) + StringTable.ResolveString(143309493) + Users.LoginEmployeeId + " and nSchResTypeId!=" + ValueConverter.Int(dicParm[StringTable.ResolveString(144802076)]);
                }
                return p_objSchedulerResourceType.checkloginexist(SQL, out errorMessage);
            }
            return false;
        }
    }
    #endregion

    #region --CLASS : SDLMasterWiseTime--
    /// <summary>
    /// Reads and rewrites wise-action particulars and looks up department-related ids for several
    /// forms, chosen by an SFORM value.
    /// </summary>
    public class SDLMasterWiseTime : BaseDao, IDao
    {
        private DAL.MSDataTier p_objSDLMasterWiseTime = new DAL.MSDataTier();
        public SDLMasterWiseTime()
        {
        }

        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSDLHRMINFO")
                {
                    // Takes the action id first and the company second.
                    string SQL1 = "VsprEzGetSdlhrmInfo " + ValueConverter.Int(dicParm["NWISEACTIONID"]) + "," + Users.CompanyID  + "";
                    return p_objSDLMasterWiseTime.ExecuteDataTable(SQL1, out errorMessage);
                }
                else if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSHIFTAPPLDEPARTMENT")
                {
                    string SQL = string.Empty;
                    // SFORM chooses the procedure. The checks are separate ifs, but their values
                    // are all different, so at most one assignment runs. Every choice receives
                    // CompanyID and the same resolved trailing fragment.
                    if (ValueConverter.Str(dicParm["SFORM"]) == "SHIFTAPPL")
                    {
                        SQL = "VsprEzGetId1456 " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "INTIMATIONS")
                    {
                        SQL = "VsprEzGetSidIntimn " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "FORM4")
                    {
                        SQL = "VsprEzGetSidForm4 " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "ADVANCE")
                    {
                        SQL = "VsprEzGetNidAdvnce " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "BACK")
                    {
                        SQL = "VsprEzGetId1456Back " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "MSTSCH")
                    {
                        SQL = "VsprEzGetNschdlmster " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "SCHSCH")
                    {
                        SQL = "VsprEzGetNschdlschedule " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dicParm["SFORM"]) == "REVIEW")
                    {
                        SQL = "VsprEzGetId1456Review " + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    return p_objSDLMasterWiseTime.ExecuteDataTable(SQL, out errorMessage);
                }
            }
            return null;
        }

        int IDao.DeleteData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            string SQL = string.Empty; int intresult = 0;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "DELETESMREGPARTICULARS")
                {
                    string strsql;
                    // The command starts with a resolved fragment followed by the action id and
                    // the company. UpdateData reuses this same leading text.
                    strsql = StringTable.ResolveString(144808107) + ValueConverter.Int(dicParm["NWISEACTIONID"]) + "," + Users.CompanyID  + "";
                    SQL = strsql;
                }
                intresult = p_objSDLMasterWiseTime.UpdateDB(SQL, out errorMessage);
                return intresult;
            }
            return 0;
        }

        int IDao.UpdateData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "INSERTSMREGPARTICULARS")
                {
                    // ARRSMTABLE must hold a string[,] with at least four columns. A different
                    // type makes the cast throw, and a missing entry makes GetLength throw.
                    string[,] sArray = (string[,])dicParm["ARRSMTABLE"];
                    System.Text.StringBuilder b = new System.Text.StringBuilder();
                    // Starts with the same command text DeleteData sends for this action and
                    // company. The per-row fragments follow, and everything runs in one UpdateDB
                    // call.
                    b.Append(StringTable.ResolveString(144808107) + ValueConverter.Int(dicParm["NWISEACTIONID"]) + "," + Users.CompanyID + "");
                    for (int i = 0; i < sArray.GetLength(0); i++)
                    {
                        // Rows whose third column is null are skipped. With three rows where only
                        // row 1 has a null there, two fragments are appended.
                        if (sArray[i, 2] != null)
                        {
                            // Columns go in the order 2, 0, 1, 3, each escaped, then CompanyID.
                            // The closing "' " leaves a space before the next row's fragment.
                            b.Append(StringTable.ResolveString(145123194) + SqlLiteral.Escape(sArray[i, 2]) + StringTable.ResolveString(143282923) + SqlLiteral.Escape(sArray[i, 0]) + StringTable.ResolveString(143288297) + SqlLiteral.Escape(sArray[i, 1]) + StringTable.ResolveString(143288297) + SqlLiteral.Escape(sArray[i, 3]) + StringTable.ResolveString(143288297) + Users.CompanyID + "' ");
                        }
                    }
                    return p_objSDLMasterWiseTime.UpdateDB(b.ToString(), out errorMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 without running anything.
        /// </summary>
        int IDao.InsertData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            int recordFound = 0;
            return recordFound;
        }

        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                string SQL = string.Empty;
                return p_objSDLMasterWiseTime.checkloginexist(SQL, out errorMessage);
            }
            return false;
        }
    }
    #endregion

    #region --CLASS : Security--
    /// <summary>
    /// Exposes the wise-action list for the company. Its field name matches SDLMasterWiseTime's,
    /// but it is a separate data-tier instance.
    /// </summary>
    public class Security : BaseDao, IDao
    {
        private DAL.MSDataTier p_objSDLMasterWiseTime = new DAL.MSDataTier();
        public Security()
        {
        }

        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTALLWISEACTIONS")
                {
                    // Takes only CompanyID, so every login in the company sees the same list.
                    string SQL1 = "VsprEzGetWiseActions " + Users.CompanyID ;
                    return p_objSDLMasterWiseTime.ExecuteDataTable(SQL1, out errorMessage);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                string SQL = string.Empty;
                return p_objSDLMasterWiseTime.checkloginexist(SQL, out errorMessage);
            }
            return false;
        }
    }
    #endregion

    #region --CLASS : Shift--
    /// <summary>
    /// Lists shifts and checks shift names for duplicates within the company.
    /// </summary>
    public class Shift : BaseDao, IDao
    {
        private DAL.MSDataTier p_objShift = new DAL.MSDataTier();
        public Shift()
        {
        }

        DataTable IDao.SelectData(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;
                if (ValueConverter.Str(dicParm["SQLID"]) == "SELECTSHIFT")
                {
                    // Takes only CompanyID.
                    string SQL1 = "VsprEzGetSid456Collection " + Users.CompanyID;
                    return p_objShift.ExecuteDataTable(SQL1, out errorMessage);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object parameter, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParm = (HybridDictionary)parameter;

                string SQL = string.Empty;
                if ((int)dicParm["CRUDMODE"] == (int)Enums.CRUDMode.Insert)
                {
                    // For inserts, any Sid456 row in the company with the same escaped shift name
                    // counts as existing.
                    SQL = "select Nshiftid from Sid456 where CompanyID=" + Users.CompanyID + " and sshift='" + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(143262103)])) + "'";
                }
                else if ((Enums.CRUDMode)dicParm["CRUDMODE"] == Enums.CRUDMode.Update)
                {
                    // For updates, NSHIFTID excludes the shift being edited, so keeping its own
                    // name is not reported as a duplicate.
                    SQL = "select Nshiftid from Sid456 where CompanyID=" + Users.CompanyID + " and sshift='" + SqlLiteral.Escape(ValueConverter.Str(dicParm[StringTable.ResolveString(143262103)])) + "' and nshiftid !=" + ValueConverter.Int(dicParm["NSHIFTID"]) + "";
                }
                return p_objShift.checkloginexist(SQL, out errorMessage);
            }
            return false;
        }
    }
    #endregion

    #region --CLASS : SqlLiteral--
    /// <summary>
    /// Shared by every class here to embed text inside single-quoted SQL literals.
    /// </summary>
    internal static class SqlLiteral
    {
        internal static string Escape(string value)
        {
            // Doubles each single quote, so "O'Neil" becomes "O''Neil". A null stays null, and
            // string concatenation then adds it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
    #endregion
}
