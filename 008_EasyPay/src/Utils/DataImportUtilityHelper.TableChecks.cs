/*
 * Checks an imported DataTable row by row against reference data before import. Each failing cell
 * gets a colour and often a message, and its row is recorded in errorRows. After reading field
 * definitions, group and table name from options, it loads the table's stored rows through the
 * page's controller. It then runs group checks for training calendars and FNF monthly values while
 * updating a progress entry. Table-specific passes follow, each chosen by table name, loading its
 * own reference rows through the controller or a DAO and matching with Select or a DefaultView row
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.View;

namespace EasyPay.Utils
{
    public partial class DataImportUtilityHelper : BasePage, IView
    {

        /// <summary>
        /// Validates imported rows in place and returns false if any cell failed a rule. Failures
        /// are written into the row's paired colour and message columns, and each failing row index
        /// goes into errorRows through AddErrorRowIndex. Any exception makes the whole method return false, so a
        /// partial pass never counts as valid.
        /// </summary>
        private bool ValidateImportData(ref DataTable data, Telerik.Web.UI.RadGrid grid, HybridDictionary options, ref string errorRows)
        {
            // options must hold the field definitions, group name and table name under their
            // looked-up keys; without definitions the key-column lookup below throws into the
            // catch. existingData and employeeData start as empty tables, so a skipped or failed
            // load leaves the later Select calls with no rows to match instead of null. isValid
            // only moves from true to false, and errorCount grows by one for every flagged cell,
            // so a row failing two checks adds two.
            var fieldDefinitions = (OrderedDictionary)options[StringTable.jj(143009286)]; var groupName = ValueConverter.Str(options[StringTable.jj(144243285)]); var tableName = ValueConverter.Str(options[StringTable.jj(143009664)]); var action = string.Empty; var isValid = true; var errorCount = 0; var existingData = new DataTable();
            // The key column lookup and every load sit in this try, so an exception also skips
            // SetTheValidationCountMessage and leaves data with whatever colour and message cells
            // were already written.
            try
            {
                // A fresh progress entry is created under the key from GetProgressKey. It is overwritten on
                // every row of the first loop, so only its final state is visible once the method
                // returns.
                var progressKey = GetProgressKey(); var progress = new EntityProgStatus(); progress.Count = 0; progress.CurrentPosition = 0; progress.Name = StringTable.jj(143288242); progress.Status = 0; string cleanValue = string.Empty;

                // AddErrorColumns is called on the key field before any lookups. The key field definition must
                // exist in fieldDefinitions, otherwise field is null and the method throws, which
                // is caught and returns false.
                string keyColumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableName).coloumnName); var field = (ImportFieldDefinition)fieldDefinitions[keyColumn]; var keyField = field.FieldName; AddErrorColumns(data, keyField);
                // This load asks the controller for the rows already stored for this table and
                // group. The code reads controller.DataModel right after each Load and before the
                // next one, so each block works with its own query's result. existingData is
                // replaced only on SUCCESS; otherwise it stays empty, so the training calendar
                // check finds no match and flags nothing, while the FNF existence check flags
                // every non-blank code that reaches it.
                var query = new HybridDictionary(); query[StringTable.jj(143273004)] = StringTable.jj(143281673); query[StringTable.jj(143289925)] = StringTable.jj(144243198); query[StringTable.jj(143009664)] = tableName; query[StringTable.jj(144243285)] = groupName; controller.Load(query);
                if (controller.DataModel.ResultType == RPT.SUCCESS)
                    existingData = (DataTable)controller.DataModel.DataSource;
                var employeeData = new DataTable();
                // A second load, with another looked-up request value, runs only for the FNF
                // monthly values group and fills employeeData, which the per-row FNF branch
                // searches by employee code. Its ResultType is not tested; the DataSource is cast
                // as returned, and a null there makes the later Select throw, so the method
                // returns false.
                if (groupName == GroupName.FNFMonthlyValues)
                {
                    query = new HybridDictionary();
                    query[StringTable.jj(143273004)] = StringTable.jj(143281673);
                    query[StringTable.jj(143289925)] = StringTable.jj(144232459);
                    query[StringTable.jj(143009664)] = tableName;
                    query[StringTable.jj(144243285)] = groupName;
                    controller.Load(query);
                    employeeData = (DataTable)controller.DataModel.DataSource;
                }
                //-------------------------------------------------
                for (int index = 0; index < data.Rows.Count; index++)
                {
                    // The same progress object is filled and handed to
                    // ProgressInfo.SetEntityStatus on each row. Count is the row total and
                    // CurrentPosition is the one-based position of the current row.
                    progress.Count = data.Rows.Count; progress.CurrentPosition = (index + 1); progress.Description = StringTable.jj(145961812); progress.CodeTitle = StringTable.jj(146578014); progress.Code = StringTable.jj(145961812); progress.NameTitle = StringTable.jj(143288242); progress.Name = StringTable.jj(143288242);
                    // The last row is held one short of the total, so the stored position does not
                    // equal Count while the table-specific passes below still run. With 5 rows the
                    // positions stored are 1, 2, 3, 4 and then 4 again instead of 5.
                    if (progress.CurrentPosition == progress.Count)
                        progress.CurrentPosition = progress.Count - 1;
                    ProgressInfo.SetEntityStatus(progressKey, progress);
                    // Training calendar rows are matched against existingData on batch, course and
                    // session codes plus the start date formatted with a looked-up pattern. The
                    // cell values are placed into the Select expression as they stand. Only the
                    // first match is used, and a row with no match is not flagged here.
                    if (groupName == GroupName.TRAININGPROGRAMCALENDER)
                    {
                        string TNG_Batch_Code = ValueConverter.Str(data.Rows[index][StringTable.jj(143023541)]);
                        string TNG_Course_Code = ValueConverter.Str(data.Rows[index][StringTable.jj(143223449)]);
                        string TNG_Session_Code = ValueConverter.Str(data.Rows[index][StringTable.jj(143375773)]);
                        DateTime TNG_Start_Date = ValueConverter.Date(data.Rows[index][StringTable.jj(143375523)]);
                        DateTime TNG_End_Date = ValueConverter.Date(data.Rows[index][StringTable.jj(143022996)]);
                        DataRow[] row_Array = existingData.Select(StringTable.jj(145961776) + TNG_Batch_Code + StringTable.jj(145961748) + TNG_Course_Code + StringTable.jj(145961967) + TNG_Session_Code + StringTable.jj(145961942) + TNG_Start_Date.ToString(StringTable.jj(143263555)) + StringTable.jj(143288107));
                        if (row_Array.Length > 0)
                        {
                            DateTime CLD_Start_Date = ValueConverter.Date(row_Array[0][StringTable.jj(143285083)]);
                            DateTime CLD_End_Date = ValueConverter.Date(row_Array[0][StringTable.jj(143285035)]);
                            // The row's end date must lie between the matched entry's start and
                            // end dates, both ends inclusive. For an entry running from the 1st to
                            // the 10th, an end date on the 10th passes, while one on the 12th, or
                            // on a day before the 1st, is flagged.
                            if ((TNG_End_Date < CLD_Start_Date) || (TNG_End_Date > CLD_End_Date))
                            {
                                // These writes use fixed looked-up column names, so those columns
                                // must exist in data by this point or the assignment throws and
                                // the method returns false.
                                data.Rows[index][StringTable.jj(145962058)] = LegendColor.OTHERERROR;
                                data.Rows[index][StringTable.jj(145961902)] = StringTable.jj(145961858);
                                isValid = false; errorCount++;
                                AddErrorRowIndex(ref errorRows, index);
                            }
                        }
                    }
                    else if (groupName == GroupName.FNFMonthlyValues)
                    {
                        // Rows with a blank employee code are skipped in this group. A non-blank
                        // code is looked up first in employeeData and then in existingData.
                        string EMP_Code = ValueConverter.Str(data.Rows[index][StringTable.jj(143295965)]);
                        if (!ValueConverter.IsBlank(EMP_Code))
                        {
                            DataRow[] rrEx = employeeData.Select(StringTable.jj(145961581) + EMP_Code + StringTable.jj(143288107));
                            // A code missing from employeeData is flagged and the existingData
                            // lookup is not made for that row, so this branch adds at most one
                            // error per row.
                            if (rrEx.Length <= 0)
                            {
                                data.Rows[index][StringTable.jj(145962470)] = LegendColor.OTHERERROR;
                                data.Rows[index][StringTable.jj(145961592)] = StringTable.jj(145961564);
                                isValid = false; errorCount++;
                                AddErrorRowIndex(ref errorRows, index);
                            }
                            else
                            {
                                var status = 0;
                                // status defaults to 0 when options has no entry under the
                                // looked-up key. At 0 an extra looked-up clause is appended to the
                                // existingData filter, narrowing the match, and a failure gets the
                                // status-0 message. Any other status uses the code-only filter and
                                // the other message.
                                if (options.Contains(StringTable.jj(145961531)))
                                    status = ValueConverter.Int(options[StringTable.jj(145961531)]);
                                DataRow[] rr = existingData.Select(StringTable.jj(145961581) + EMP_Code + StringTable.jj(143288107) + (status == 0 ? StringTable.jj(145961494) : string.Empty));
                                if (rr.Length <= 0)
                                {
                                    data.Rows[index][StringTable.jj(145962470)] = LegendColor.OTHERERROR;
                                    data.Rows[index][StringTable.jj(145961592)] = (status == 0 ? StringTable.jj(145961677) : StringTable.jj(145961706));
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, index);
                                }
                            }
                        }
                    }
                }
                //-------------------------------------------------
                if (tableName == StringTable.jj(143175240))
                {
                    cleanValue = string.Empty;
                    //Validate each row for specified columns
                    for (int row = data.Rows.Count - 1; row >= 0; row--)
                    {
                        // Each row walks every grid column, but the filter below lets through only
                        // one column name, so each row gets at most one check per grid column with
                        // that name.
                        for (int col = 0; col < grid.Columns.Count; col++)
                        {
                            string UniqueName = grid.Columns[col].UniqueName;
                            // Only a grid column whose unique name equals the last looked-up name
                            // goes on to the check. The data cell tested below is read from a
                            // fixed column, not from this grid column.
                            if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty) || (UniqueName != StringTable.jj(143384354)))
                                continue;
                            // field comes from fieldDefinitions under the grid column's name. If
                            // no definition is stored there, field is null and reading FieldName
                            // throws when the cell fails the pattern, ending the method with
                            // false.
                            field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                            string number = ValueConverter.Str(data.Rows[row][StringTable.jj(145961650)]);
                            // An empty cell and a cell equal to one looked-up value are both
                            // skipped, so neither is tested against the pattern.
                            if ((number != string.Empty) && (number != StringTable.jj(143272946)))
                            {
                                // Every occurrence of one looked-up string is replaced by another
                                // before matching, so the pattern sees the cleaned text, not the
                                // raw cell. cleanValue is overwritten for each cell and carries
                                // nothing between rows.
                                cleanValue = number.Replace(StringTable.jj(143288107), StringTable.jj(143288115));
                                // Regex.Match succeeds if the pattern matches anywhere in the text
                                // unless the pattern is anchored, so what counts as a valid number
                                // depends wholly on the looked-up pattern string.
                                Regex regex = new Regex(StringTable.jj(145961601));
                                var match = regex.Match(cleanValue);
                                if (!match.Success)
                                {
                                    // The row's action cell decides whether a failed match counts.
                                    // AddErrorColumns runs before the action test, so this field's
                                    // colour and message columns are added even when the action is
                                    // neither of the two values below and nothing is flagged.
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]); var colorColumn = field.FieldName + StringTable.jj(145962677); AddErrorColumns(data, field.FieldName);
                                    // Both action values lead to the same colour, count and row
                                    // index. No message is written in this table's check, only the
                                    // colour cell.
                                    if (action == StringTable.jj(143380346))
                                    {
                                        data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                        isValid = false; errorCount++;
                                        AddErrorRowIndex(ref errorRows, row);
                                    }
                                    else if (action == StringTable.jj(143282086))
                                    {
                                        data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                        isValid = false; errorCount++;
                                        AddErrorRowIndex(ref errorRows, row);
                                    }
                                }
                            }
                        }
                    }
                }
                // For this table only rows whose flag column, lowercased, equals a looked-up value
                // are checked. Because the cell is lowercased before the comparison, the flag
                // matches whatever its case in the file, as long as the looked-up value itself is
                // lowercase.
                if (tableName == StringTable.jj(143175578))
                {
                    // Rows again run from last to first, with the same single-column filter
                    // inside, on a different column name and number column.
                    for (int row = data.Rows.Count - 1; row >= 0; row--)
                    {
                        string EMP_FNF = ValueConverter.Str(data.Rows[row][StringTable.jj(143025608)]);
                        if (EMP_FNF.ToLower() == StringTable.jj(142770667))
                        {
                            //Validate each row for specified columns
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty) || (UniqueName != StringTable.jj(143199524)))
                                    continue;
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                string number = ValueConverter.Str(data.Rows[row][StringTable.jj(143025568)]);
                                if ((number != string.Empty) && (number != StringTable.jj(143272946)))
                                {
                                    cleanValue = number.Replace(StringTable.jj(143288107), StringTable.jj(143288115));
                                    // This table and the next share one looked-up pattern, while
                                    // the first table's check uses a different one.
                                    Regex regex = new Regex(StringTable.jj(145961326));
                                    var match = regex.Match(cleanValue);
                                    // A failed match is flagged whatever the row's action cell
                                    // holds.
                                    if (!match.Success)
                                    {
                                        action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                        var colorColumn = field.FieldName + StringTable.jj(145962677); AddErrorColumns(data, field.FieldName);
                                        data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                        isValid = false; errorCount++;
                                        AddErrorRowIndex(ref errorRows, row);
                                    }
                                }
                            }
                        }
                    }
                }
                // Same shape as the first table's check, on a different number column and with the
                // second pattern. A failure is flagged with no action test and no message.
                if (tableName == StringTable.jj(143175284))
                {
                    cleanValue = string.Empty;
                    //Validate each row for specified columns
                    for (int row = data.Rows.Count - 1; row >= 0; row--)
                    {
                        for (int col = 0; col < grid.Columns.Count; col++)
                        {
                            string UniqueName = grid.Columns[col].UniqueName;
                            if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty) || (UniqueName != StringTable.jj(143025270)))
                                continue;
                            field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                            string number = ValueConverter.Str(data.Rows[row][StringTable.jj(145655259)]);
                            if ((number != string.Empty) && (number != StringTable.jj(143272946)))
                            {
                                cleanValue = number.Replace(StringTable.jj(143288107), StringTable.jj(143288115));
                                Regex regex = new Regex(StringTable.jj(145961326));
                                var match = regex.Match(cleanValue);
                                if (!match.Success)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }
                        }
                    }
                }
                // The manager rating table gets five passes, each loading its own reference rows
                // and comparing one field per row. This first pass sends the codes of all rows as
                // one joined string, so a single controller load covers the whole file instead of
                // one query per row.
                if (tableName == TableName.PMS_Manager_Rating)
                {
                    string DTM_Code_In = string.Empty; string DTS_Code_In = string.Empty;
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        // When data lacks the code column nothing is appended, the joined string
                        // stays empty, and the empty string is still sent to the controller.
                        if (data.Columns.Contains(StringTable.jj(142711516)))
                            DTM_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]) + StringTable.jj(143282923);
                    }
                    // Trim removes ',' characters only from the two ends, so separators between
                    // entries stay and only a leading or trailing one is dropped.
                    var DTM_Code = DTM_Code_In.Trim(new char[] { ',' });
                    // HybridDictionary.Add throws on a duplicate key. If two looked-up keys here
                    // resolved to the same string, the second Add would throw and the method would
                    // return false. The indexer form used elsewhere in this method overwrites
                    // instead.
                    HybridDictionary hshLoadTrainingCourse = new HybridDictionary();
                    hshLoadTrainingCourse.Add(StringTable.jj(143009664), tableName);
                    hshLoadTrainingCourse.Add(StringTable.jj(144243285), groupName);
                    hshLoadTrainingCourse.Add(StringTable.jj(143273004), StringTable.jj(143281673));
                    hshLoadTrainingCourse.Add(StringTable.jj(143289925), StringTable.jj(144243198));
                    hshLoadTrainingCourse.Add(StringTable.jj(143330664), DTM_Code);
                    hshLoadTrainingCourse.Add(StringTable.jj(144231217), StringTable.jj(144231169));
                    controller.Load(hshLoadTrainingCourse);
                    // If the load does not report SUCCESS, the whole pass is skipped and no row is
                    // flagged by it.
                    if (controller.DataModel.ResultType == RPT.SUCCESS)
                    {
                        var To_Day = (DataTable)controller.DataModel.DataSource;
                        for (int row = data.Rows.Count - 1; row >= 0; row--)
                        {
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                // Grid columns with an empty unique name or either of the two
                                // action names are passed over. Every other grid column is
                                // considered, and the FieldCode test below picks the one this pass
                                // checks.
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty))
                                    continue;
                                // Every grid column reaching this line needs an entry in
                                // fieldDefinitions. A missing one leaves field null, and the
                                // FieldCode read throws, which ends the method with false.
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                // The emptiness test reads data by position at col - 1, one place
                                // left of the grid column's index, not by the field's name. If the
                                // matching column is the first grid column, the index is -1 and
                                // the read throws.
                                if (((field.FieldCode == StringTable.jj(143552775)) && (ValueConverter.Str(data.Rows[row][col - 1]) != string.Empty)))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                    // The two raw action values are mapped to two other looked-up
                                    // values; any other action is kept as read. Only the second
                                    // mapped value leads to the lookup below, so rows mapped to
                                    // the first value are not checked in this pass.
                                    if (action == StringTable.jj(143380346))
                                        action = StringTable.jj(143337862);
                                    else if (action == StringTable.jj(143282086))
                                        action = StringTable.jj(145514906);

                                    var DTM_Desc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711459)]).Trim();
                                    DTS_Code_In = ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]).Trim();
                                    if (action == StringTable.jj(145514906))
                                    {
                                        // RowFilter is set on the reference table's DefaultView
                                        // and stays there until the next row replaces it. Count
                                        // then gives the number of matching reference rows. No
                                        // match for the code and description pair flags the row,
                                        // with a message naming the code.
                                        To_Day.DefaultView.RowFilter = StringTable.jj(145961336) + DTS_Code_In + StringTable.jj(145961302) + DTM_Desc + StringTable.jj(143288107);
                                        if (To_Day.DefaultView.Count <= 0)
                                        {
                                            data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                            data.Rows[row][messageColumn] = (StringTable.jj(145961269) + DTS_Code_In + StringTable.jj(143290113));
                                            isValid = false; errorCount++;
                                            AddErrorRowIndex(ref errorRows, row);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //---------------------------------------Check Employee
                if (tableName == TableName.PMS_Manager_Rating)
                {
                    // This pass reads through a DAO created by name through ObjectFactory instead
                    // of the controller. It sends two joined code lists, built the same way as in
                    // the first pass, in one call.
                    string emp_code_Detail_In = string.Empty; string emp_code_In = string.Empty; var flt = 0;
                    var propertyName = StringTable.jj(142712548);
                    var exIDao = (IDao)ObjectFactory.CreateObject(propertyName);
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        if (data.Columns.Contains(StringTable.jj(142711516)))
                            emp_code_Detail_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]) + StringTable.jj(143282923);
                        if (data.Columns.Contains(StringTable.jj(142711223)))
                            emp_code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711223)]) + StringTable.jj(143282923);
                    }
                    var emp_code_Details = emp_code_Detail_In.Trim(new char[] { ',' });
                    var emp_code = emp_code_In.Trim(new char[] { ',' });
                    HybridDictionary exHsh = new HybridDictionary();
                    exHsh.Add(StringTable.jj(143289925), StringTable.jj(144241951));
                    exHsh.Add(StringTable.jj(142977486), emp_code_Details);
                    exHsh.Add(StringTable.jj(144241488), emp_code);
                    string ern;
                    // The returned DataSet must hold at least two tables: the first is read as the
                    // ID rows and the second as the detail rows. Fewer tables, or a null DataSet,
                    // make these lines throw and the method return false.
                    var dataSet = exIDao.SelectDataSet(exHsh, out ern);
                    var IDs = dataSet.Tables[0];
                    var To_Day_Detail = dataSet.Tables[1];
                    if (controller.DataModel.ResultType == RPT.SUCCESS)
                    {
                        for (int row = data.Rows.Count - 1; row >= 0; row--)
                        {
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty))
                                    continue;
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                // Same column filter, positional emptiness test and action mapping
                                // as the first rating pass, for a different field code.
                                if (((field.FieldCode == StringTable.jj(143377819)) && (ValueConverter.Str(data.Rows[row][col - 1]) != string.Empty)))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                    if (action == StringTable.jj(143380346))
                                        action = StringTable.jj(143337862);
                                    else if (action == StringTable.jj(143282086))
                                        action = StringTable.jj(145514906);

                                    var ESLH_Desc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711043)]).Trim();
                                    // emp_code_In now holds this row's code. The joined list it
                                    // held was already sent in the DAO call, so overwriting it
                                    // affects only the filter and message below.
                                    emp_code_In = ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]).Trim();
                                    // The lookup runs only when the ID table has rows. With an
                                    // empty ID table this pass flags no row.
                                    if ((action == StringTable.jj(145514906) && IDs.Rows.Count > 0))
                                    {
                                        IDs.DefaultView.RowFilter = StringTable.jj(145961336) + emp_code_In + StringTable.jj(143288107);
                                        // When the code has no ID row, flt is reset to 0, so the
                                        // detail filter never uses another row's ID.
                                        flt = 0;
                                        if (IDs.DefaultView.Count > 0)
                                            flt = ValueConverter.Int(IDs.DefaultView[0][StringTable.jj(143284824)]);
                                        // The detail filter combines the ID found for this row's
                                        // code with the row's description. For example, if the
                                        // code's ID row holds 7, only detail rows with ID 7 and
                                        // that description count as a match, and finding none
                                        // flags the row.
                                        To_Day_Detail.DefaultView.RowFilter = StringTable.jj(143284880) + flt + StringTable.jj(145961234) + ESLH_Desc + StringTable.jj(143288107);
                                        if (To_Day_Detail.DefaultView.Count <= 0)
                                        {
                                            data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                            data.Rows[row][messageColumn] = (StringTable.jj(145961463) + emp_code_In + StringTable.jj(143290113));
                                            isValid = false; errorCount++;
                                            AddErrorRowIndex(ref errorRows, row);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ///////////Previous CTC
                if (tableName == TableName.PMS_Manager_Rating)
                {
                    // The previous-value pass sends two joined lists, codes and descriptions, with
                    // its own looked-up request type, and compares a number from the file with the
                    // stored one.
                    string DTM_Code_In = string.Empty; string DTD_Code_In = string.Empty;
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        if (data.Columns.Contains(StringTable.jj(142711516)))
                            DTM_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]) + StringTable.jj(143282923);
                        if (data.Columns.Contains(StringTable.jj(142711459)))
                            DTD_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711459)]) + StringTable.jj(143282923);
                    }
                    var DTM_Code = DTM_Code_In.Trim(new char[] { ',' });
                    var DTD_Code = DTD_Code_In.Trim(new char[] { ',' });
                    var hsh = new HybridDictionary();
                    hsh.Add(StringTable.jj(143009664), tableName);
                    hsh.Add(StringTable.jj(144243285), groupName);
                    hsh.Add(StringTable.jj(143273004), StringTable.jj(143281673));
                    hsh.Add(StringTable.jj(143289925), StringTable.jj(144243198));
                    hsh.Add(StringTable.jj(143330664), DTM_Code);
                    hsh.Add(StringTable.jj(144231087), DTD_Code);
                    hsh.Add(StringTable.jj(144231217), StringTable.jj(144231150));
                    controller.Load(hsh);
                    if (controller.DataModel.ResultType == RPT.SUCCESS)
                    {
                        var net = (DataTable)controller.DataModel.DataSource;
                        for (int row = data.Rows.Count - 1; row >= 0; row--)
                        {
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty))
                                    continue;
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                if (((field.FieldCode == StringTable.jj(143553005)) && (ValueConverter.Str(data.Rows[row][col - 1]) != string.Empty)))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                    if (action == StringTable.jj(143380346))
                                        action = StringTable.jj(143337862);
                                    else if (action == StringTable.jj(143282086))
                                        action = StringTable.jj(145514906);

                                    // ps is the number given in the file, read from a fixed column
                                    // of the row. pID keeps 0 unless a reference row is found.
                                    var ps = ValueConverter.Flt(data.Rows[row][StringTable.jj(142711077)]);
                                    var pDesc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711459)]).Trim();
                                    var pSDesc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]).Trim();
                                    var pID = 0F;
                                    if (action == StringTable.jj(145514906))
                                    {
                                        net.DefaultView.RowFilter = StringTable.jj(145961336) + pSDesc + StringTable.jj(145961302) + pDesc + StringTable.jj(143288107);
                                        // A row with no matching reference entry is not flagged
                                        // here. Only a found entry whose value differs is flagged.
                                        if (net.DefaultView.Count > 0)
                                        {
                                            // pID is read from the first matching reference row
                                            // only, even when the filter matches several.
                                            pID = ValueConverter.Flt(net.DefaultView[0][StringTable.jj(143553005)]);
                                            // The comparison is exact float equality, so any
                                            // difference fails. With 1200 stored, a file value of
                                            // 1200.5 is flagged and only 1200 passes.
                                            if (ps != pID)
                                            {
                                                data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                                data.Rows[row][messageColumn] = (StringTable.jj(145961427));
                                                isValid = false; errorCount++;
                                                AddErrorRowIndex(ref errorRows, row);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ///////////--End Of Previous CTC

                ///////////Current CTC
                if (tableName == TableName.PMS_Manager_Rating)
                {
                    // The current-value pass loads with the same keys and values as the previous
                    // pass, then keeps its own table for a different comparison.
                    string DTM_Code_In = string.Empty; string DTD_Code_In = string.Empty;
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        if (data.Columns.Contains(StringTable.jj(142711516)))
                            DTM_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]) + StringTable.jj(143282923);
                        if (data.Columns.Contains(StringTable.jj(142711459)))
                            DTD_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711459)]) + StringTable.jj(143282923);
                    }
                    var DTM_Code = DTM_Code_In.Trim(new char[] { ',' });
                    var DTD_Code = DTD_Code_In.Trim(new char[] { ',' });
                    var hsh = new HybridDictionary();
                    hsh.Add(StringTable.jj(143009664), tableName);
                    hsh.Add(StringTable.jj(144243285), groupName);
                    hsh.Add(StringTable.jj(143273004), StringTable.jj(143281673));
                    hsh.Add(StringTable.jj(143289925), StringTable.jj(144243198));
                    hsh.Add(StringTable.jj(143330664), DTM_Code);
                    hsh.Add(StringTable.jj(144231087), DTD_Code);
                    hsh.Add(StringTable.jj(144231217), StringTable.jj(144231150));
                    controller.Load(hsh);
                    if (controller.DataModel.ResultType == RPT.SUCCESS)
                    {
                        var rct = (DataTable)controller.DataModel.DataSource;
                        for (int row = data.Rows.Count - 1; row >= 0; row--)
                        {
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty))
                                    continue;
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                if (((field.FieldCode == StringTable.jj(143603569)) && (ValueConverter.Str(data.Rows[row][col - 1]) != string.Empty)))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                    if (action == StringTable.jj(143380346))
                                        action = StringTable.jj(143337862);
                                    else if (action == StringTable.jj(143282086))
                                        action = StringTable.jj(145514906);

                                    var cs = ValueConverter.Flt(data.Rows[row][StringTable.jj(142711235)]);
                                    var cDesc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711459)]).Trim();
                                    var cSDesc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]).Trim();
                                    var cID = 0F;
                                    if (action == StringTable.jj(145514906))
                                    {
                                        rct.DefaultView.RowFilter = StringTable.jj(145961336) + cSDesc + StringTable.jj(145961302) + cDesc + StringTable.jj(143288107);
                                        if (rct.DefaultView.Count > 0)
                                        {
                                            cID = ValueConverter.Flt(rct.DefaultView[0][StringTable.jj(143553005)]);
                                            // Here only a value above the stored one fails. With
                                            // 5000 stored, 5200 is flagged and its message carries
                                            // 5000, while 5000 or 4800 pass.
                                            if (cs > cID)
                                            {
                                                data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                                data.Rows[row][messageColumn] = (StringTable.jj(145961403) + cID + StringTable.jj(143290113));
                                                isValid = false; errorCount++;
                                                AddErrorRowIndex(ref errorRows, row);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ///////////--End Of Current CTC

                if (tableName == TableName.PMS_Manager_Rating)
                {
                    // The last rating pass loads by the joined code list alone, with another
                    // request type. It matches each row on its code plus a second description
                    // column.
                    string DTM_Code_In = string.Empty;
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        if (data.Columns.Contains(StringTable.jj(142711516)))
                            DTM_Code_In += StringTable.jj(143288107) + ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]) + StringTable.jj(143282923);
                    }
                    var DTM_Code = DTM_Code_In.Trim(new char[] { ',' });
                    HybridDictionary hsh = new HybridDictionary();
                    hsh[StringTable.jj(143009664)] = tableName;
                    hsh[StringTable.jj(144243285)] = groupName;
                    hsh[StringTable.jj(143273004)] = StringTable.jj(143281673);
                    hsh[StringTable.jj(143289925)] = StringTable.jj(144243198);
                    hsh[StringTable.jj(143330664)] = DTM_Code;
                    hsh[StringTable.jj(144231217)] = StringTable.jj(144231099);
                    controller.Load(hsh);
                    if (controller.DataModel.ResultType == RPT.SUCCESS)
                    {
                        var ST = (DataTable)controller.DataModel.DataSource;
                        for (int row = data.Rows.Count - 1; row >= 0; row--)
                        {
                            for (int col = 0; col < grid.Columns.Count; col++)
                            {
                                string UniqueName = grid.Columns[col].UniqueName;
                                if ((UniqueName == StringTable.jj(143380346)) || (UniqueName == StringTable.jj(143282086)) || (UniqueName == string.Empty))
                                    continue;
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                if (((field.FieldCode == StringTable.jj(143382652)) && (ValueConverter.Str(data.Rows[row][col - 1]) != string.Empty)))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    action = ValueConverter.Str(data.Rows[row][StringTable.jj(145962314)]);
                                    if (action == StringTable.jj(143380346))
                                        action = StringTable.jj(143337862);
                                    else if (action == StringTable.jj(143282086))
                                        action = StringTable.jj(145514906);

                                    var ST_Desc = ValueConverter.Str(data.Rows[row][StringTable.jj(142711223)]).Trim();
                                    // DTM_Code_In now holds this row's code, after the joined list
                                    // was sent, as in the employee pass.
                                    DTM_Code_In = ValueConverter.Str(data.Rows[row][StringTable.jj(142711516)]).Trim();
                                    if (action == StringTable.jj(145514906))
                                    {
                                        ST.DefaultView.RowFilter = StringTable.jj(145961336) + DTM_Code_In + StringTable.jj(145961072) + ST_Desc + StringTable.jj(143288107);
                                        if (ST.DefaultView.Count <= 0)
                                        {
                                            data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                            data.Rows[row][messageColumn] = (StringTable.jj(145961039) + DTM_Code_In + StringTable.jj(143290113));
                                            isValid = false; errorCount++;
                                            AddErrorRowIndex(ref errorRows, row);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // For asset issues the checks are tied to specific grid column names, and rows run
                // from first to last. One grid column can fire more than one check on the same
                // row, and each fired check writes into that field's colour and message columns.
                if (tableName == TableName.ASSETISSUE)
                {
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        for (int col = 0; col < grid.Columns.Count; col++)
                        {
                            string UniqueName = grid.Columns[col].UniqueName;
                            // Salary history is loaded once per row, inside the column loop, so a
                            // file of n rows makes n loads for this column.
                            if (UniqueName == StringTable.jj(143592123))
                            {
                                DataTable EPY_DATA_Employee_SALARY_HISTORY = null;
                                HybridDictionary hshSalLoad = new HybridDictionary();
                                hshSalLoad[StringTable.jj(143273004)] = StringTable.jj(143281673);
                                hshSalLoad[StringTable.jj(143289925)] = StringTable.jj(144235204);
                                hshSalLoad[StringTable.jj(143009664)] = tableName;
                                hshSalLoad[StringTable.jj(144243285)] = groupName;
                                hshSalLoad[StringTable.jj(143380035)] = ValueConverter.Str(data.Rows[row][StringTable.jj(143295965)]);
                                controller.Load(hshSalLoad);
                                EPY_DATA_Employee_SALARY_HISTORY = (DataTable)controller.DataModel.DataSource;
                                DateTime maxSalDate;
                                // maxSalDate comes from the first row of the result. A null or
                                // empty result gives 1 January of year 1, the earliest DateTime
                                // date, so no issue date can be earlier than it and the row is not
                                // flagged by the date check.
                                if (EPY_DATA_Employee_SALARY_HISTORY != null && EPY_DATA_Employee_SALARY_HISTORY.Rows.Count > 0)
                                {
                                    maxSalDate = ValueConverter.Date(EPY_DATA_Employee_SALARY_HISTORY.Rows[0][StringTable.jj(143284944)]);
                                }
                                else
                                    maxSalDate = new DateTime(1, 1, 1);

                                DateTime assetIssue = ValueConverter.Date(ValueConverter.Str(data.Rows[row][StringTable.jj(145961010)]));
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                // A row is flagged only when neither date equals what
                                // ValueConverter.Date gives for a looked-up string and the issue
                                // date is strictly before maxSalDate. With a salary history dated
                                // the 15th, an issue on the 14th is flagged and one on the 15th
                                // passes.
                                if (assetIssue != ValueConverter.Date(StringTable.jj(145584518)) && maxSalDate != ValueConverter.Date(StringTable.jj(145584518)) && assetIssue < maxSalDate)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                    data.Rows[row][messageColumn] = (StringTable.jj(145960974) + (ValueConverter.Str(maxSalDate.ToString(StringTable.jj(143276844)))) + StringTable.jj(145961170));
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                                // A blank issue date is flagged as compulsory data. If the date
                                // check above also fired for this row, these writes replace its
                                // colour and message, and errorCount and AddErrorRowIndex see the
                                // row a second time.
                                if (ValueConverter.Str(data.Rows[row][StringTable.jj(145961010)]).Length == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.COMPULSORYDATA;
                                    data.Rows[row][messageColumn] = StringTable.jj(145961124);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }

                            if (UniqueName == StringTable.jj(143591785))
                            {
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                bool returned = false;
                                string returnDate = string.Empty;
                                // returned is the row's flag. returnDate keeps the raw text so
                                // blankness can be tested, while the two parsed dates are used for
                                // ordering.
                                returned = ValueConverter.Bool(data.Rows[row][StringTable.jj(142712456)]);
                                returnDate = ValueConverter.Str(data.Rows[row][StringTable.jj(145961089)]);

                                DateTime issueDate = ValueConverter.Date(data.Rows[row][StringTable.jj(145961010)]);
                                DateTime returnedDate = ValueConverter.Date(data.Rows[row][StringTable.jj(145961089)]);

                                if (returned && returnDate.Length == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.COMPULSORYDATA;
                                    data.Rows[row][messageColumn] = StringTable.jj(145964897);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                                // The order check runs whenever a return date is given, whether or
                                // not the returned flag is set. A return earlier than the issue
                                // date is flagged, and a return on the same day passes.
                                if (returnDate.Length != 0)
                                {
                                    if (returnedDate < issueDate)
                                    {
                                        var colorColumn = field.FieldName + StringTable.jj(145962677);
                                        var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                        data.Rows[row][colorColumn] = LegendColor.OTHERERROR;
                                        data.Rows[row][messageColumn] = StringTable.jj(145964884);
                                        isValid = false; errorCount++;
                                        AddErrorRowIndex(ref errorRows, row);
                                    }
                                }
                            }

                            if (UniqueName == StringTable.jj(143161769))
                            {
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                var quantiy = 0;
                                string value = string.Empty;
                                // value and quantiy are read from the same cell: the text decides
                                // whether the cell is blank, and the integer decides whether it
                                // holds an acceptable amount.
                                value = ValueConverter.Str(data.Rows[row][StringTable.jj(142712539)]);
                                quantiy = ValueConverter.Int(data.Rows[row][StringTable.jj(142712539)]);
                                if (value.Length == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.COMPULSORYDATA;
                                    data.Rows[row][messageColumn] = StringTable.jj(145964827);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                                // A non-empty cell that ValueConverter.Int turns into 0 is flagged
                                // as a type mismatch, not as missing data.
                                if (value.Length > 0)
                                {
                                    if (quantiy == 0)
                                    {
                                        var colorColumn = field.FieldName + StringTable.jj(145962677);
                                        var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                        data.Rows[row][colorColumn] = LegendColor.DATATYPEMISMATCH;
                                        data.Rows[row][messageColumn] = StringTable.jj(145965049);
                                        isValid = false; errorCount++;
                                        AddErrorRowIndex(ref errorRows, row);
                                    }
                                }
                            }

                            // The employee code and asset code checks below only require a
                            // non-empty cell. Neither code is looked up in this table's checks.
                            if (UniqueName == StringTable.jj(143282392))
                            {
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                string eSalHisCode = string.Empty;
                                eSalHisCode = ValueConverter.Str(data.Rows[row][StringTable.jj(143295965)]);
                                if (eSalHisCode.Length == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.COMPULSORYDATA;
                                    data.Rows[row][messageColumn] = StringTable.jj(145964965);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }

                            if (UniqueName == StringTable.jj(143524672))
                            {
                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                string ast_code = string.Empty;
                                ast_code = ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]);
                                if (ast_code.Length == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.COMPULSORYDATA;
                                    data.Rows[row][messageColumn] = StringTable.jj(145964934);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }
                        }
                    }
                }

                // For asset returns, each row first loads the issues for its asset and employee
                // pair. astIss keeps that table for the whole row, even after the later loads
                // inside the column loop replace the controller's data.
                if (tableName == TableName.ASSETRETURNED)
                {
                    DataTable astIss = null;
                    string ast_Code = string.Empty; string emp_Code = string.Empty;
                    //Validate each row for specified columns
                    for (int row = 0; row < data.Rows.Count; row++)
                    {
                        ast_Code = ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]);
                        emp_Code = ValueConverter.Str(data.Rows[row][StringTable.jj(143295965)]);
                        HybridDictionary hshAstIssloadByEmpCondition = new HybridDictionary();
                        hshAstIssloadByEmpCondition[StringTable.jj(143273004)] = StringTable.jj(143281673);
                        hshAstIssloadByEmpCondition[StringTable.jj(143289925)] = StringTable.jj(144234988);
                        hshAstIssloadByEmpCondition[StringTable.jj(144234780)] = ast_Code;
                        hshAstIssloadByEmpCondition[StringTable.jj(143380035)] = emp_Code;
                        controller.Load(hshAstIssloadByEmpCondition);
                        astIss = (DataTable)controller.DataModel.DataSource;

                        for (int col = 0; col < grid.Columns.Count; col++)
                        {
                            string UniqueName = grid.Columns[col].UniqueName;
                            // The definition is looked up for every grid column before any name
                            // test, so every grid column needs an entry; field is read again under
                            // the same name before the second check.
                            field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                            if (UniqueName == StringTable.jj(143524672))
                            {
                                // No issue for this asset and employee pair is flagged as a
                                // missing master entry.
                                if (astIss.Rows.Count == 0)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.MASTERENTRYNOTFOUND;
                                    data.Rows[row][messageColumn] = StringTable.jj(145964646);
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                                // A second load looks for issues of the asset alone, whatever the
                                // employee. A null result skips this check, and an empty one flags
                                // the row, replacing the colour and message written above if both
                                // fire.
                                DataTable astIss1 = null;
                                HybridDictionary hshAstIssByAstondition = new HybridDictionary();
                                hshAstIssByAstondition[StringTable.jj(143273004)] = StringTable.jj(143281673);
                                hshAstIssByAstondition[StringTable.jj(143289925)] = StringTable.jj(144234858);
                                hshAstIssByAstondition[StringTable.jj(144234780)] = ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]);
                                controller.Load(hshAstIssByAstondition);
                                astIss1 = (DataTable)controller.DataModel.DataSource;

                                field = (ImportFieldDefinition)fieldDefinitions[UniqueName];
                                if ((astIss1 != null && astIss1.Rows.Count == 0))
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.MASTERENTRYNOTFOUND;
                                    data.Rows[row][messageColumn] = (StringTable.jj(145964623) + ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]) + StringTable.jj(145964637));
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }

                            if (UniqueName == StringTable.jj(143591705))
                            {
                                int astIssTot = 0; int bal = 0;
                                // The issued total is computed over every row of astIss with an
                                // empty filter, using a looked-up aggregate expression.
                                // ValueConverter.Int turns the result into an int.
                                astIssTot = ValueConverter.Int(astIss.Compute(StringTable.jj(145964603), string.Empty));

                                DataTable astRtn = null;
                                HybridDictionary hshAstRtnloadByEmpCondition = new HybridDictionary();
                                hshAstRtnloadByEmpCondition[StringTable.jj(143273004)] = StringTable.jj(143281673);
                                hshAstRtnloadByEmpCondition[StringTable.jj(143289925)] = StringTable.jj(144234508);
                                hshAstRtnloadByEmpCondition[StringTable.jj(143380035)] = ValueConverter.Str(data.Rows[row][StringTable.jj(143295965)]);
                                hshAstRtnloadByEmpCondition[StringTable.jj(144234780)] = ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]);
                                controller.Load(hshAstRtnloadByEmpCondition);
                                astRtn = (DataTable)controller.DataModel.DataSource;
                                // bal starts at the issued total. With no return rows it stays
                                // at that total.
                                bal = astIssTot;
                                // Only the first row of the return result is read. For example, 10
                                // issued and 4 already returned give a balance of 6, so a file
                                // return of 7 is flagged and 6 passes.
                                if (astRtn.Rows.Count > 0)
                                {
                                    bal = astIssTot - ValueConverter.Int(astRtn.Rows[0][StringTable.jj(143591705)]);
                                }

                                if (ValueConverter.Int(data.Rows[row][StringTable.jj(142712150)]) > bal)
                                {
                                    var colorColumn = field.FieldName + StringTable.jj(145962677);
                                    var messageColumn = field.FieldName + StringTable.jj(145962686); AddErrorColumns(data, field.FieldName);
                                    data.Rows[row][colorColumn] = LegendColor.MASTERENTRYNOTFOUND;
                                    // The message carries the asset code and the quantity asked
                                    // for in the file.
                                    data.Rows[row][messageColumn] = (StringTable.jj(145964623) + ValueConverter.Str(data.Rows[row][StringTable.jj(142712572)]) + StringTable.jj(145964568) + ValueConverter.Int(data.Rows[row][StringTable.jj(142712150)]) + StringTable.jj(143290084));
                                    isValid = false; errorCount++;
                                    AddErrorRowIndex(ref errorRows, row);
                                }
                            }
                        }
                    }
                }
                // The count message is set once, after all passes, with the total of flagged cells
                // under the other-error legend name, including cells flagged with other legend
                // colours.
                SetTheValidationCountMessage(LegendName.OTHERERROR, errorCount, options);
            }
            catch (Exception ex) { ex.ToString(); return false; }
            // isValid is false once any check has flagged a cell. When no block applies to the
            // table or group and the loads do not throw, nothing is flagged and the result is
            // true.
            return isValid;
        }
    }
}
