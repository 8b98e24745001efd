/*
 * Checks imported rows against master data and per-table rules, and marks each failing cell in the
 * grid's data table instead of throwing. The validator runs one first pass over every row for the
 * training-calendar and cycle groups, then one block per target table (employee, overtime, leave,
 * asset issue, asset return), each loading lookup tables through the shared controller as it needs
 * them. Failures set an error colour and sometimes a message in columns that OnGenerateErrColums
 * adds, and record the row with AppendErrorPage. The error count is reported once at the end with
 * ShowLegendMessage. A static helper strips rows in which every cell is empty or holds a
 * placeholder value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Common;
using Telerik.Web.UI;
using EasyPay.Core;
using EasyPay.Controller;
using EasyPay.Model.DAO;

using EasyPayDomain;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using NHibernate;
using EasyPay.View;
using NHibernate.Cfg;
using NHibernate.Criterion;

namespace EasyPay.Utils
{
    public partial class RCR_DataImportUtilityHelper : BasePage, IView
    {
        /// <summary>
        /// Returns true only when no rule flags a row and nothing throws. Errors are written into
        /// dtContent itself and row indices are appended to strErrColoumsList, so the caller reads
        /// both after the call. The grid is consulted only for its column UniqueNames, which decide
        /// which per-column rules run.
        /// </summary>
        private bool ValidateImportRows2(ref DataTable dtContent, Telerik.Web.UI.RadGrid grid, HybridDictionary item, ref string strErrColoumsList)
        {
            // The field-definition map is keyed by column name; later blocks cast its entries to
            // ImportFieldDefinition, and OrderedDictionary yields null for a key it lacks.
            OrderedDictionary odFieldDefinitions = (OrderedDictionary)item[ImportParams.FieldDefinitions];
            string strGroupName = ValueConverter.Str(item[ImportParams.ImportGroupName]);
            string strTableName = ValueConverter.Str(item[ImportParams.TableName]);
            string strWithoutChange = "";
            bool isValid = true;
            // Counts flags rather than rows: a row that breaks two rules adds 2, and that total is
            // what ShowLegendMessage receives at the end.
            int isLoaded = 0;

            // If the master query does not succeed this stays an empty table with no columns, so
            // any Select against it that names a column throws and falls into the catch below.
            DataTable dtMasterData = new DataTable();
            try
            {
                // Progress is published under a per-user session key so that a separate request
                // can poll it while this loop runs.
                string progressKey = BuildUserSessionKey();
                var progress = new EntityProgStatus();
                progress.Count = 0;
                progress.CurrentPosition = 0;
                progress.Name = StringTable.ResolveString(143288242);
                progress.Status = 0;

                string strErrMsg = "";
                // The table's key column name selects the field definition whose FieldName gets
                // error columns up front; if that name is not in the map, field is null, the next
                // line throws, and the method returns false.
                string Code = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(strTableName).coloumnName);
                ImportFieldDefinition field = (ImportFieldDefinition)odFieldDefinitions[Code];
                string strCodeFieldName = field.FieldCode;
                string strNameFieldCode = field.FieldName;
                OnGenerateErrColums(dtContent, strNameFieldCode);

                // Master rows for the table and group are fetched once and shared by every row in
                // the first loop, not re-queried per row.
                HybridDictionary CP = new HybridDictionary();
                CP.Add(ZActivity.ActionType, TE_Actions.Retreive);
                CP.Add(ZActivity.BusinessEntity, BE_Objects.ImportQuery);
                CP.Add(ImportParams.TableName, strTableName);
                CP.Add(ImportParams.ImportGroupName, strGroupName);
                controller.Load(CP);
                if (ResultTypes.Success == controller.DataModel.ResultType)
                {
                    dtMasterData = (DataTable)controller.DataModel.DataSource;
                }

                // The cycle lookup is loaded only for the FNF monthly group, the only branch that
                // reads it; its result is used without a ResultType check.
                DataTable dtCyclePeriod = new DataTable();
                if (strGroupName == GroupName.FNFMonthlyValues)
                {
                    CP = new HybridDictionary();
                    CP.Add(ZActivity.ActionType, TE_Actions.Retreive);
                    CP.Add(ZActivity.BusinessEntity, StringTable.ResolveString(144232459));
                    CP.Add(ImportParams.TableName, strTableName);
                    CP.Add(ImportParams.ImportGroupName, strGroupName);
                    controller.Load(CP);
                    dtCyclePeriod = (DataTable)controller.DataModel.DataSource;
                }

                // This first pass updates the progress record on every row; none of the
                // table-specific blocks after it do.
                for (int i = 0; i < dtContent.Rows.Count; i++)
                {
                    progress.Count = (dtContent.Rows.Count);
                    progress.CurrentPosition = i + 1;
                    progress.Description = ("Validating the condition(s)");
                    progress.CodeTitle = ("Current Code");
                    progress.Code = ("Validating the condition(s)");
                    progress.NameTitle = StringTable.ResolveString(143288242);
                    progress.Name = StringTable.ResolveString(143288242);
                    // Caps the reported position one short of the total: with 5 rows the last row
                    // reports 4 of 5.
                    if (progress.CurrentPosition == progress.Count)
                    {
                        progress.CurrentPosition = progress.Count - 1;
                    }
                    ProgressInfo.SetEntityStatus(progressKey, progress);

                    // Training calendar rows are matched against master data on duration id,
                    // programme id, employee id and appraisal date together.
                    if (strGroupName == GroupName.TRAININGPROGRAMCALENDER)
                    {
                        string strAppraisalCode = ValueConverter.Str(dtContent.Rows[i]["AppraisalCode"]);
                        string strTrainingProgCode = ValueConverter.Str(dtContent.Rows[i]["TrainingProgCode"]);
                        string strIntroducerCode = ValueConverter.Str(dtContent.Rows[i]["TP-EmpCode"]);
                        DateTime dtmAppraisalDate = ValueConverter.Date(dtContent.Rows[i]["AppraisalDate"]);
                        DateTime dtmTrainingDate = ValueConverter.Date(dtContent.Rows[i]["TrainingDate"]);

                        // The codes are inserted unquoted, so the filter parses only when they are
                        // numeric-style literals; the date goes between # delimiters in
                        // dd-MMM-yyyy form. A row with no match is not flagged here.
                        DataRow[] d = dtMasterData.Select("TP_Duration_ID = " + strAppraisalCode + " and TP_ID = " + strTrainingProgCode + " and Emp_ID = " + strIntroducerCode + " and AppraisalDate = #" + dtmAppraisalDate.ToString("dd-MMM-yyyy") + StringTable.ResolveString(143288107));
                        if (d.Length > 0)
                        {
                            DateTime dtmDurationFrom = ValueConverter.Date(d[0]["TP_Duration_From"]);
                            DateTime dtmDurationTo = ValueConverter.Date(d[0]["TP_Duration_To"]);
                            // The duration window is inclusive at both ends and only the first
                            // matching master row is used: with From 01-Mar and To 31-Mar, a
                            // training date of 31-Mar passes and 01-Apr is flagged.
                            if (dtmTrainingDate < dtmDurationFrom || dtmTrainingDate > dtmDurationTo)
                            {
                                dtContent.Rows[i]["ErrorLegend"] = LegendColor.OTHERERROR;
                                dtContent.Rows[i]["Error Description"] = "Training Date, Invalid";
                                isValid = false;
                                isLoaded++;
                                AppendErrorPage(ref strErrColoumsList, i);
                            }
                        }
                    }

                    else if (strGroupName == GroupName.FNFMonthlyValues)
                    {
                        // A blank cycle code is skipped entirely, so it raises no cycle error in
                        // this pass.
                        string strCycle = ValueConverter.Str(dtContent.Rows[i]["Emp Code/Branch Code/BA name"]);
                        if (!ValueConverter.IsBlank(strCycle))
                        {
                            // The code is quoted here, unlike the training filter, so it is
                            // compared as text.
                            DataRow[] drCyclePeriod = dtCyclePeriod.Select("FNF_CYCLE_CODE = '" + strCycle + StringTable.ResolveString(143288107));
                            if (drCyclePeriod.Length <= 0)
                            {
                                dtContent.Rows[i]["Cycle_ErrColor"] = LegendColor.OTHERERROR;
                                dtContent.Rows[i]["CycleError"] = StringTable.ResolveString(145961564);
                                isValid = false;
                                isLoaded++;
                                AppendErrorPage(ref strErrColoumsList, i);
                            }
                            else
                            {
                                // CurrCursor is optional in the parameters; when it is absent or 0
                                // an extra condition is appended to the master filter and the
                                // not-found message reads as a missing cycle rather than a
                                // reactivation failure.
                                int iCursor = 0;
                                if (item.Contains(ImportParams.CurrCursor))
                                {
                                    iCursor = ValueConverter.Int(item[ImportParams.CurrCursor]);
                                }
                                // This second check runs only once the cycle exists in the cycle
                                // table, so each row gets at most one CycleError from this branch.
                                DataRow[] drEmp = dtMasterData.Select("FNF_CYCLE_CODE = '" + strCycle + StringTable.ResolveString(143288107) + (iCursor == 0 ? StringTable.ResolveString(145961494) : ""));
                                if (drEmp.Length <= 0)
                                {
                                    dtContent.Rows[i]["Cycle_ErrColor"] = LegendColor.OTHERERROR;
                                    dtContent.Rows[i]["CycleError"] = (iCursor == 0 ? "Cycle don't exist" : "Cycle not reactivate");
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }
                        }
                    }
                }
                // Of all grid columns only "Employee Code" does anything here; its field
                // definition supplies the error column name while the value itself is read from
                // the "TO EmpCode" cell.
                if (strTableName == "T_EMPLOYEE")
                {
                    strErrMsg = "";
                    for (int i = dtContent.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int j = 0; j < grid.Columns.Count; j++)
                        {
                            string columnName = grid.Columns[j].UniqueName;
                            // The first three tests are implied by the last one and do not change
                            // which column qualifies.
                            if (columnName != "Command" && columnName != "rgcFAKEPK" && columnName != "" && columnName == "Employee Code")
                            {
                                field = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                string strColVal = ValueConverter.Str(dtContent.Rows[i]["TO EmpCode"]);
                                // Empty cells and cells equal to the resolved placeholder string
                                // are not validated, so a missing address is not an error in this
                                // block.
                                if (strColVal != "" && strColVal != StringTable.ResolveString(143272946))
                                {
                                    // The resolved substring is stripped from the value before
                                    // matching, so only the remaining text is tested.
                                    strErrMsg = strColVal.Replace(StringTable.ResolveString(143288107), "");
                                    Regex rgxEmail = new Regex(@"^(?("")(""[^""]+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
                                    Match rgmEmail = rgxEmail.Match(strErrMsg);
                                    if (rgmEmail.Success == false)
                                    {
                                        // An address that fails the pattern is coloured, as the
                                        // column is neither "Command" nor "rgcFAKEPK".
                                        strWithoutChange = (ValueConverter.Str(dtContent.Rows[i]["Error Description"]));
                                        // The colour column is created before it is written,
                                        // because writing to a DataRow column that does not exist
                                        // throws.
                                        string strColumnName = field.FieldName + "_ErrColor";
                                        OnGenerateErrColums(dtContent, field.FieldName);
                                        if (columnName != "Command")
                                        {
                                            dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                            isValid = false;
                                            isLoaded++;
                                            AppendErrorPage(ref strErrColoumsList, i);
                                        }
                                        else
                                        {
                                            if (columnName != "rgcFAKEPK")
                                            {
                                                dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                                isValid = false;
                                                isLoaded++;
                                                AppendErrorPage(ref strErrColoumsList, i);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Overtime rows are checked only when Status is "accept" in any letter case, so
                // "Accept" and "ACCEPT" both qualify and other statuses are ignored.
                if (strTableName == "T_OT")
                {
                    strErrMsg = "";
                    for (int i = dtContent.Rows.Count - 1; i >= 0; i--)
                    {
                        string strStatus = ValueConverter.Str(dtContent.Rows[i]["Status"]);
                        if (strStatus.ToLower() == "accept")
                        {
                            for (int j = 0; j < grid.Columns.Count; j++)
                            {
                                string columnName = grid.Columns[j].UniqueName;
                                if (columnName != "Command" && columnName != "rgcFAKEPK" && columnName != "" && columnName == "Calculated Amount")
                                {
                                    field = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                    // The "Calculated Amount" definition names the error column,
                                    // but the value tested is the "Approved Hrs." cell, after the
                                    // same empty and placeholder skip used for employees.
                                    string strColVal = ValueConverter.Str(dtContent.Rows[i]["Approved Hrs."]);
                                    if (strColVal != "" && strColVal != StringTable.ResolveString(143272946))
                                    {
                                        strErrMsg = strColVal.Replace(StringTable.ResolveString(143288107), "");
                                        // The pattern text comes from the string table; the leave
                                        // block below tests against the same resolved pattern.
                                        Regex rgxEmail = new Regex(StringTable.ResolveString(145961326));
                                        Match rgmEmail = rgxEmail.Match(strErrMsg);
                                        if (rgmEmail.Success == false)
                                        {
                                            string strColumnName = field.FieldName + "_ErrColor";
                                            OnGenerateErrColums(dtContent, field.FieldName);
                                            dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                            isValid = false;
                                            isLoaded++;
                                            AppendErrorPage(ref strErrColoumsList, i);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Leave rows follow the same shape as overtime without a status filter: the "Leave
                // Tran" definition names the error column and the "ReminderLeaveTran" cell is the
                // value tested.
                if (strTableName == "T_LEAVE")
                {
                    strErrMsg = "";
                    for (int i = dtContent.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int j = 0; j < grid.Columns.Count; j++)
                        {
                            string columnName = grid.Columns[j].UniqueName;
                            if (columnName != "Command" && columnName != "rgcFAKEPK" && columnName != "" && columnName == "Leave Tran")
                            {
                                field = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                string strColVal = ValueConverter.Str(dtContent.Rows[i]["ReminderLeaveTran"]);
                                if (strColVal != "" && strColVal != StringTable.ResolveString(143272946))
                                {
                                    strErrMsg = strColVal.Replace(StringTable.ResolveString(143288107), "");
                                    Regex rgxEmail = new Regex(StringTable.ResolveString(145961326));
                                    Match rgmEmail = rgxEmail.Match(strErrMsg);
                                    if (rgmEmail.Success == false)
                                    {
                                        string strColumnName = field.FieldName + "_ErrColor";
                                        OnGenerateErrColums(dtContent, field.FieldName);
                                        dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                        isValid = false;
                                        isLoaded++;
                                        AppendErrorPage(ref strErrColoumsList, i);
                                    }
                                }
                            }
                        }
                    }
                }
                // For asset issue each rule is tied to a grid column name, so a rule runs only
                // when the grid shows that column, once per row per matching column.
                if (strTableName == TableName.ASSETISSUE)
                {
                    for (int i = 0; i < dtContent.Rows.Count; i++)
                    {
                        for (int j = 0; j < grid.Columns.Count; j++)
                        {
                            string columnName = grid.Columns[j].UniqueName;
                            if (columnName == "Expected Return Date")
                            {
                                // The expected-return lookup is a controller call per row, keyed
                                // by the row's issued-to code.
                                DataTable dtRetDate = null;
                                CP = new HybridDictionary();
                                CP.Add(ZActivity.ActionType, TE_Actions.Retreive);
                                CP.Add(ZActivity.BusinessEntity, StringTable.ResolveString(144235204));
                                CP.Add(ImportParams.TableName, strTableName);
                                CP.Add(ImportParams.ImportGroupName, strGroupName);
                                CP.Add(ImportFields.IssuedToCode, ValueConverter.Str(dtContent.Rows[i]["Emp Code/Branch Code/BA name"]));
                                controller.Load(CP);
                                dtRetDate = (DataTable)controller.DataModel.DataSource;
                                DateTime dtClosedOn;
                                // Only the first returned row is used; with no rows the date
                                // becomes DateTime(1,1,1), the smallest DateTime, so no issue date
                                // can be earlier and the row passes this rule.
                                if (dtRetDate != null && dtRetDate.Rows.Count > 0)
                                {
                                    dtClosedOn = ValueConverter.Date(dtRetDate.Rows[0]["ExpectedReturnDate"]);
                                }
                                else
                                {
                                    dtClosedOn = new DateTime(1, 1, 1);
                                }
                                // The date compared against the looked-up return date is read from
                                // the "Issue Date" cell.
                                DateTime dtExpectedDate = ValueConverter.Date(ValueConverter.Str(dtContent.Rows[i]["Issue Date"]));
                                ImportFieldDefinition vField = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                // Either date equal to the value converted from "01-Jan-1754"
                                // skips the comparison entirely.
                                if (dtExpectedDate != ValueConverter.Date("01-Jan-1754"))
                                {
                                    if (dtClosedOn != ValueConverter.Date("01-Jan-1754"))
                                    {
                                        // Flags when the row's date is earlier than the looked-up
                                        // one: with a looked-up 10-May and a row date of 05-May
                                        // the row is flagged and the message carries the looked-up
                                        // date in dd-MMM-yyyy form.
                                        if (dtExpectedDate < dtClosedOn)
                                        {
                                            string strColumnName = vField.FieldName + "_ErrColor";
                                            string erroeCol = vField.FieldName + "ErrorLegend";
                                            OnGenerateErrColums(dtContent, vField.FieldName);
                                            dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                            dtContent.Rows[i][erroeCol] = "Expected Date Should be Less than " + ValueConverter.Str(dtClosedOn.ToString("dd-MMM-yyyy")) + StringTable.ResolveString(145961170);
                                            isValid = false;
                                            isLoaded++;
                                            AppendErrorPage(ref strErrColoumsList, i);
                                        }
                                    }
                                }
                                // An empty "Issue Date" is flagged on its own as compulsory data,
                                // so a row can get both this flag and the earlier one in the same
                                // pass.
                                if (ValueConverter.Str(dtContent.Rows[i]["Issue Date"]).Length == 0)
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.COMPULSORYDATA;
                                    dtContent.Rows[i][erroeCol] = "Expected date is Empty";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }

                            // The two follow-up rules are exclusive, since one needs an empty
                            // follow-up date and the other a non-empty one, so this column adds at
                            // most one flag per row.
                            if (columnName == "Follow Up")
                            {
                                ImportFieldDefinition vField = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                bool vIsFollowUp = false;
                                String vFollowUpDate = String.Empty;
                                vIsFollowUp = ValueConverter.Bool(dtContent.Rows[i]["Is Follow Up"]);
                                vFollowUpDate = ValueConverter.Str(dtContent.Rows[i]["Follow Up Date"]);
                                DateTime vExpRetDate = ValueConverter.Date(dtContent.Rows[i]["Issue Date"]);
                                DateTime vFolUpDate = ValueConverter.Date(dtContent.Rows[i]["Follow Up Date"]);

                                // A follow-up marked true with no date is missing compulsory data;
                                // a false flag with no date passes.
                                if ((vIsFollowUp == true) && (vFollowUpDate.Length == 0))
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.COMPULSORYDATA;
                                    dtContent.Rows[i][erroeCol] = "FollowUp Date values empty";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }

                                // A follow-up date earlier than the issue date is flagged: issue
                                // 10-Jun and follow-up 09-Jun fails, the same day passes.
                                if ((vFollowUpDate.Length != 0) && (vFolUpDate < vExpRetDate))
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.OTHERERROR;
                                    dtContent.Rows[i][erroeCol] = "FollowUp Date Less than Issue Date";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }
                            // "Team Id" is read twice, as text to detect emptiness and as an
                            // integer to detect a value that converts to 0.
                            if (columnName == "Team")
                            {
                                ImportFieldDefinition vField = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                int vTeam = 0;
                                String vTeamId = String.Empty;
                                vTeam = ValueConverter.Int(dtContent.Rows[i]["Team Id"]);
                                vTeamId = ValueConverter.Str(dtContent.Rows[i]["Team Id"]);
                                // Empty text is reported as compulsory data.
                                if (vTeamId.Length == 0)
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.COMPULSORYDATA;
                                    dtContent.Rows[i][erroeCol] = "Team ID Invalid";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                                // Non-empty text whose integer conversion gives 0 is reported as a
                                // data type mismatch; the two checks cannot both fire on the same
                                // row.
                                if ((vTeamId.Length > 0) && (vTeam == 0))
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.DATATYPEMISMATCH;
                                    dtContent.Rows[i][erroeCol] = "Invalid Team Id Entered";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }

                            }
                            // The dispatcher rule only requires the shared emp/branch/name cell to
                            // be non-empty; it does no master lookup.
                            if (columnName == "DispatcherType")
                            {
                                ImportFieldDefinition vField = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                String vDispTypeCode = String.Empty;
                                vDispTypeCode = ValueConverter.Str(dtContent.Rows[i]["Emp Code/Branch Code/BA name"]);
                                if (vDispTypeCode.Length == 0)
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.COMPULSORYDATA;
                                    dtContent.Rows[i][erroeCol] = "Dispatcher Type Invalid";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }
                            // An empty asset code is flagged as compulsory data, with the message
                            // taken from the string table.
                            if (columnName == "Asset Code")
                            {
                                ImportFieldDefinition vField = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                String vAssetCode = String.Empty;

                                vAssetCode = ValueConverter.Str(dtContent.Rows[i]["Asset Code"]);

                                if (vAssetCode.Length == 0)
                                {
                                    string strColumnName = vField.FieldName + "_ErrColor";
                                    string erroeCol = vField.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, vField.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.COMPULSORYDATA;
                                    dtContent.Rows[i][erroeCol] = StringTable.ResolveString(145964934);
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }

                            }
                        }
                    }
                }
                // Each returned-asset row triggers one lookup of its issue records by asset code
                // and issued-to code, made before the column loop so the Asset Code and Qty rules
                // share the same result.
                if (strTableName == TableName.ASSETRETURNED)
                {
                    DataTable dtValid = null;

                    string strAssetCode = "";
                    string strEmpBranchCode = "";
                    for (int i = 0; i < dtContent.Rows.Count; i++)
                    {
                        // These two values key the issue lookup; a row with no match leaves
                        // dtValid with zero rows.
                        strAssetCode = ValueConverter.Str(dtContent.Rows[i]["Asset Code"]);
                        strEmpBranchCode = ValueConverter.Str(dtContent.Rows[i]["Emp Code/Branch Code/BA name"]);

                        HybridDictionary issueLookup = new HybridDictionary();
                        issueLookup.Add(ZActivity.ActionType, TE_Actions.Retreive);
                        issueLookup.Add(ZActivity.BusinessEntity, StringTable.ResolveString(144234988));
                        issueLookup.Add(ImportFields.AssetCode, strAssetCode);
                        issueLookup.Add(ImportFields.IssuedToCode, strEmpBranchCode);
                        // dtValid is read without a null check, unlike the physical-asset result
                        // below.
                        controller.Load(issueLookup);
                        dtValid = (DataTable)controller.DataModel.DataSource;
                        for (int j = 0; j < grid.Columns.Count; j++)
                        {
                            string columnName = grid.Columns[j].UniqueName;
                            // The definition is fetched for every grid column, but only the two
                            // named branches below read it.
                            field = (ImportFieldDefinition)odFieldDefinitions[columnName];
                            if (columnName == "Asset Code")
                            {
                                // No issue record for this asset and holder means the return has
                                // nothing to match, so the asset code is marked as not found.
                                if (dtValid.Rows.Count == 0)
                                {
                                    string strColumnName = field.FieldName + "_ErrColor";
                                    string erroeCol = field.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, field.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.MASTERENTRYNOTFOUND;
                                    dtContent.Rows[i][erroeCol] = "Asset Code doesn't Exist";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }

                                // The physical-asset check runs whether or not the issue check
                                // failed and is keyed by asset code alone, so one row can get two
                                // not-found flags and add 2 to the count.
                                DataTable dtPhysicalRet = null;
                                HybridDictionary physicalAssetLookup = new HybridDictionary();
                                physicalAssetLookup.Add(ZActivity.ActionType, TE_Actions.Retreive);
                                physicalAssetLookup.Add(ZActivity.BusinessEntity, StringTable.ResolveString(144234858));
                                physicalAssetLookup.Add(ImportFields.AssetCode, ValueConverter.Str(dtContent.Rows[i]["Asset Code"]));
                                controller.Load(physicalAssetLookup);
                                dtPhysicalRet = (DataTable)controller.DataModel.DataSource;
                                field = (ImportFieldDefinition)odFieldDefinitions[columnName];
                                // A null result skips the check; only an empty table is treated as
                                // "not a physical asset".
                                if (dtPhysicalRet != null && dtPhysicalRet.Rows.Count == 0)
                                {
                                    string strColumnName = field.FieldName + "_ErrColor";
                                    string erroeCol = field.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, field.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.MASTERENTRYNOTFOUND;
                                    dtContent.Rows[i][erroeCol] = StringTable.ResolveString(145964623) + ValueConverter.Str(dtContent.Rows[i]["Asset Code"]) + " is Not a Physical Asset";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }

                            // The quantity limit is the total issued less the quantity on the
                            // first returned-record row.
                            if (columnName == "Qty")
                            {
                                int qtyattheTimeOfIssue = 0;
                                int qtyAlreadyReturned = 0;
                                // Sums Qty across all matching issue rows, so several partial
                                // issues of one asset to one holder add up.
                                qtyattheTimeOfIssue = ValueConverter.Int(dtValid.Compute("Sum(Qty)", string.Empty));
                                DataTable returnedRecords = null;
                                HybridDictionary returnLookup = new HybridDictionary();
                                returnLookup.Add(ZActivity.ActionType, TE_Actions.Retreive);
                                returnLookup.Add(ZActivity.BusinessEntity, StringTable.ResolveString(144234508));
                                returnLookup.Add(ImportFields.AssetCode, ValueConverter.Str(dtContent.Rows[i]["Asset Code"]));
                                returnLookup.Add(ImportFields.IssuedToCode, ValueConverter.Str(dtContent.Rows[i]["Emp Code/Branch Code/BA name"]));
                                controller.Load(returnLookup);
                                returnedRecords = (DataTable)controller.DataModel.DataSource;
                                // With no returned-record row the limit is the summed issued Qty.
                                qtyAlreadyReturned = qtyattheTimeOfIssue;
                                // Only the first returned-record row is subtracted: issued 10 with
                                // a returned row of 4 gives a limit of 6, so a quantity of 7 is
                                // flagged and 6 passes.
                                if (returnedRecords.Rows.Count > 0)
                                {
                                    qtyAlreadyReturned = qtyattheTimeOfIssue - ValueConverter.Int(returnedRecords.Rows[0]["Qty"]);
                                }
                                // The cell is read as "qty"; DataTable column lookup falls back to
                                // a case-insensitive name match, so a column named "Qty" satisfies
                                // it.
                                if (ValueConverter.Int(dtContent.Rows[i]["qty"]) > qtyAlreadyReturned)
                                {
                                    string strColumnName = field.FieldName + "_ErrColor";
                                    string erroeCol = field.FieldName + "ErrorLegend";
                                    OnGenerateErrColums(dtContent, field.FieldName);
                                    dtContent.Rows[i][strColumnName] = LegendColor.MASTERENTRYNOTFOUND;
                                    dtContent.Rows[i][erroeCol] = StringTable.ResolveString(145964623) + ValueConverter.Str(dtContent.Rows[i]["Asset Code"]) + " in Qty" + ValueConverter.Int(dtContent.Rows[i]["qty"]) + " not a valid code";
                                    isValid = false;
                                    isLoaded++;
                                    AppendErrorPage(ref strErrColoumsList, i);
                                }
                            }
                        }
                    }

                }
                // Runs only when no exception reached the catch, so the legend count is not shown
                // when validation aborts part way.
                ShowLegendMessage(LegendName.OTHERERROR, isLoaded, item);
            }
            catch (Exception)
            {
                // Any exception ends validation as invalid; flags written to dtContent before the
                // failure stay in place.
                isValid = false;
            }
            // A true result means every block ran to completion and no rule set a flag.
            return isValid;
        }

        /// <summary>
        /// Delete all the empty rows from the datatable.
        /// </summary>
        /// <param name="dt">DataTable to work on</param>
        public static void DeleteEmptyData(ref DataTable dt)
        {
            // A null table is left untouched and nothing is thrown.
            if (dt != null)
            {
                // Walking backwards means removing row i does not shift rows that still have to be
                // visited.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    bool bIsValid = false;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        string strVal = ValueConverter.Str(dt.Rows[i][j]);
                        // A row survives as soon as one cell is non-empty and differs from the
                        // resolved placeholder: a row of "" and the placeholder is removed, while
                        // "" and "x" is kept.
                        if (strVal != "" && strVal != StringTable.ResolveString(143272946))
                        {
                            bIsValid = true;
                            break;
                        }
                    }
                    if (!bIsValid)
                    {
                        // Remove takes the row out of the collection at once rather than only
                        // marking it deleted.
                        dt.Rows.Remove(dt.Rows[i]);
                    }
                }
                // Commits the remaining rows so that later consumers see no pending changes on the
                // table.
                dt.AcceptChanges();
            }
        }
    }
}
