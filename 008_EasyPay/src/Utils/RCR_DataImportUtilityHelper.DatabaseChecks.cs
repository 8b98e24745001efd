/*
 * Checks a grid of imported rows against stored records, marks clashing cells in the grid and
 * reports which rows fail. Key values from every row are gathered into quoted, comma-separated
 * lists and passed in a HybridDictionary to the page's controller, which returns matching stored
 * records as a DataTable through controller.DataModel. Each row is then matched against that table
 * with DataView.Find, RowFilter or DataTable.Select. A failing row gets a LegendColor written into
 * InputTable, a counter increase and an AddErrorRowIndex call. Duplicate checks switched on by
 * flags on Users repeat this load-and-compare cycle per field, and ProgressInfo receives a
 * progress update for each row of the main pass.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using Telerik.Web.UI;

#region MASTER PAGE
using EasyPay.View;
using EasyPay.Model.DAO;
using EasyPay.Core;
#endregion

namespace EasyPay.Utils
{

    public partial class RCR_DataImportUtilityHelper : BasePage, IView
    {

        #region ValidateImportRows

        /// <summary>
        /// Validates each imported row against existing records, colours the offending cells in
        /// InputTable and appends to Error through AddErrorRowIndex. It returns false when any row is
        /// flagged or when an exception occurs. InputTable must contain a LegendName column along
        /// with the columns that the field definitions name.
        /// </summary>
        private Boolean ValidateImportRows(ref DataTable InputTable, RadGrid RadGridNames, HybridDictionary moduleConfiguration, ref string Error)
        {

            #region DECLARATIONS

            // Starts true and is set to false by any failed check. It is the return value, so one
            // flagged row makes the whole validation fail, while the remaining rows are still
            // checked and marked.
            Boolean booFlag;
            OrderedDictionary fieldDefinitions;
            HybridDictionary OmissionMapping;
            string moduleName;
            string groupName;
            string progressKey;
            string MNEM;
            string columnNameID;
            int columnNameIndex;
            ImportFieldDefinition ImportFieldDefinitionColumn;
            string FieldName;
            DataTable dataTable;
            int rowcount;
            int strMCount;
            // Holds the row's action token for the current row. It is set per row by FETCH or from
            // the LegendName cell. After the main loop it only holds the last row's value, which
            // is why each duplicate check derives it again per row.
            string status = string.Empty;
            string nationality;
            EntityProgStatus entity;
            // Reused by every lookup. Each check empties it, appends one quoted item per
            // qualifying row, trims the last comma and passes it to controller.Load under
            // UsersSearchString.
            string searchString;
            string mnemonicSearchString;
            string reimbursementKeys = string.Empty;
            string loanKeys = string.Empty;
            string LoanTitle = string.Empty;
            string LoanDateText = string.Empty;
            string LoanDate = string.Empty;
            string BillNo = string.Empty;
            string BillDate = string.Empty;
            string BillDateNew = string.Empty;
            string mandatory = string.Empty;
            string MemNo;
            // Receives the position that DataView.Find returns, or -1 when the key is absent from
            // the sorted and filtered view.
            int dupCountFound;
            // Both counters feed ShowLegendMessage at the end. rowsaffected counts failures marked
            // DATAINDATABASE and rowsnotaffected counts failures marked DATANOTINDATABASE, one per
            // failed check rather than one per row.
            int rowsaffected;
            int rowsnotaffected;
            #endregion

            // These reads run before the try block. If the configuration holds a value of another
            // type under this key, the failed cast reaches the caller instead of producing a false
            // return. A null value passes here and only fails later inside the try.
            // fieldDefinitions maps a field code to its ImportFieldDefinition, and later steps
            // index it by grid column UniqueName.
            fieldDefinitions = (OrderedDictionary)moduleConfiguration[StringTable.Get(143009286)];
            groupName = ValueConverter.Str(moduleConfiguration["GroupName"]);
            moduleName = ValueConverter.Str(moduleConfiguration[StringTable.Get(143009664)]);

            try
            {
                // For this module the method returns true before any progress entity is created.
                // No cell is marked, no legend message is shown and Error is left as it was.
                if (moduleName == TableName.FNFMONTHLYVALUES)
                {
                    return true;
                }

                #region SETTING UP THE ENTITY FOR PROGRESS BAR

                // BuildUserSessionKey supplies the key under which progress is published, so the page can poll
                // this import's progress while it runs.
                progressKey = BuildUserSessionKey();

                // A single entity object serves every progress update. Only its fields change per
                // row before it is handed to ProgressInfo.SetEntityStatus again.
                entity = new EntityProgStatus();
                entity.Count = 0;
                entity.CurrentPosition = 0;
                entity.Name = "NAME";
                entity.Status = 0;
                reimbursementKeys = string.Empty;

                booFlag = true;

                #endregion

                searchString = string.Empty;
                rowsnotaffected = 0;
                rowsaffected = 0;

                // The module's key column comes from DataImportTableDefinitionStore. It is used
                // twice: as the key into fieldDefinitions that yields the input column's name, and
                // as the DefaultView sort column that DataView.Find searches on.
                columnNameID = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(moduleName).coloumnName);

                OmissionMapping = new HybridDictionary();
                // If the key column has no entry in fieldDefinitions, the cast yields null and
                // reading FieldName throws. The outer catch turns that into a false return.
                ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[columnNameID];
                FieldName = ImportFieldDefinitionColumn.FieldName;
                // A legend cell is named after its data column plus the suffix Legend. In the main
                // loop the marked cell belongs to the first InputTable column. Each duplicate
                // check reassigns this name to the legend column of the field it checks.
                var LegendNameColumn = InputTable.Columns[0].ColumnName + "Legend";
                // GetColIndex gives the column index of FieldName in InputTable. The key-column tests
                // below read cells by this index rather than by name, and the duplicate checks
                // later reassign it per field.
                columnNameIndex = GetColIndex(InputTable, FieldName);
                // OmissionMapping carries the query parameters for controller.Load: paging letters
                // copied from the module configuration and an ascending sort on a column named by
                // StringTable.
                OmissionMapping["UsersPagedLetters"] = moduleConfiguration["UsersPagedLetters"];
                OmissionMapping["UsersSortColumns"] = "ASC";
                OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);

                // A first pass over all rows builds the lookup lists. Each value is wrapped in
                // single quotes and followed by a comma, and any quote inside a value is replaced
                // by a backtick so it cannot end the item early. The final comma is trimmed after
                // the loop, so keys A1 and B'2 become 'A1','B`2'.
                for (strMCount = 0; strMCount < InputTable.Rows.Count; strMCount++)
                {

                    MNEM = ValueConverter.Str(InputTable.Rows[strMCount][FieldName]);

                    // Loan rows add one composite item per row: the key, the loan title and the
                    // formatted loan date joined with no separator, so key E1 with title CAR gives
                    // an item starting 'E1CAR. The item is added even when the key is empty.
                    // LoanTitle and LoanDate keep the last row's values once the loop ends.
                    if (groupName == GroupName.LoanTransaction)
                    {
                        LoanTitle = ValueConverter.Str(InputTable.Rows[strMCount][StringTable.Get(142716870)]);
                        LoanDateText = ValueConverter.Str(InputTable.Rows[strMCount][StringTable.Get(143251504)]);
                        LoanDate = ValueConverter.FormatDate(LoanDateText);
                        // ValueConverter.FormatDate normalises the cell text, then
                        // ValueConverter.Date converts it and ToString applies the StringTable
                        // pattern, so the date part of every loan item has the same layout.
                        loanKeys = loanKeys + "'" + MNEM.Replace("'", "`") + LoanTitle.Replace("'", "`") + ValueConverter.Date(LoanDate).ToString(StringTable.Get(143280049)) + "'";
                        loanKeys = loanKeys + ",";
                    }
                    ///// Payroll Reimbrusement
                    else if (groupName == GroupName.ReimbursementBill || groupName == GroupName.ReimbursementOpeningBalance)
                    {
                        // Reimbursement rows build their item from key, bill number and bill date
                        // in the same way. BillDate is only read for ReimbursementBill, so for
                        // opening balances it keeps its initial empty text. mandatory takes the
                        // amount column that fits the group, and only the last row's amount
                        // survives the loop.
                        BillNo = ValueConverter.Str(InputTable.Rows[strMCount]["Bill No"]);

                        if (groupName == GroupName.ReimbursementBill)
                            BillDate = ValueConverter.Str(InputTable.Rows[strMCount]["Bill Date"]);

                        if (groupName == GroupName.ReimbursementBill)
                            mandatory = ValueConverter.Str(InputTable.Rows[strMCount]["Claim Amount"]);

                        else if (groupName == GroupName.ReimbursementOpeningBalance)
                            mandatory = ValueConverter.Str(InputTable.Rows[strMCount]["Total Amount"]);

                        BillDateNew = ValueConverter.FormatDate(BillDate);
                        reimbursementKeys = reimbursementKeys + "'" + MNEM.Replace("'", "`") + BillNo.Replace("'", "`") + ValueConverter.Date(BillDateNew).ToString(StringTable.Get(143280049)) + "'";
                        reimbursementKeys = reimbursementKeys + ",";
                    }
                    // Only keys that are non-empty and differ from StringTable.Get(143272946)
                    // enter searchString. The same test guards the per-row checks further down, so
                    // skipped rows are neither searched for nor flagged.
                    if (MNEM != string.Empty && MNEM != StringTable.Get(143272946))
                    {
                        searchString = searchString + "'" + MNEM.Replace("'", "`") + "'";
                        searchString = searchString + ",";
                    }
                }

                // If no row qualified, a list stays an empty string and is still passed on under
                // its key.
                searchString = searchString.TrimEnd(',');
                reimbursementKeys = reimbursementKeys.TrimEnd(',');
                loanKeys = loanKeys.TrimEnd(',');

                // The three lists go under fixed keys. The single-value entries that follow carry
                // only the last row's loan title, loan date and amount. Five further settings are
                // copied unchanged from moduleConfiguration.
                OmissionMapping["UsersSearchString"] = searchString;
                OmissionMapping["ReimbursementString"] = reimbursementKeys;
                OmissionMapping["ReTransValue"] = loanKeys;

                OmissionMapping[StringTable.Get(143009664)] = moduleName;
                OmissionMapping["GroupName"] = groupName;
                OmissionMapping[StringTable.Get(142716870)] = LoanTitle;
                OmissionMapping[StringTable.Get(143251504)] = LoanDate;
                OmissionMapping[StringTable.Get(145964484)] = mandatory;
                OmissionMapping[StringTable.Get(144229038)] = moduleConfiguration[StringTable.Get(144229038)];
                OmissionMapping[StringTable.Get(144243172)] = moduleConfiguration[StringTable.Get(144243172)];
                OmissionMapping[StringTable.Get(143282541)] = moduleConfiguration[StringTable.Get(143282541)];
                OmissionMapping[StringTable.Get(144221794)] = moduleConfiguration[StringTable.Get(144221794)];
                OmissionMapping[StringTable.Get(144221810)] = moduleConfiguration[StringTable.Get(144221810)];

                // Module StringTable.Get(143175611) skips the key lookup. It runs the bank account
                // check when Users.BankAccountDuplicationCheck is set and the code check at the
                // end otherwise. Every other module takes this branch.
                if (moduleName != StringTable.Get(143175611))

                {

                    #region USERS TABLE DATA
                    // Load fills controller.DataModel from OmissionMapping. If ResultType is
                    // anything but SUCCESS, this whole block is skipped, including the PAN,
                    // Aadhar, PF and ESIC checks, and no row is flagged by it.
                    controller.Load(OmissionMapping);

                    if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                    {
                        dataTable = (DataTable)controller.DataModel.DataSource;
                        // DataView.Find needs a Sort and searches on it, so the view is sorted by
                        // the key column. The two training groups leave the sort unset because
                        // their branches use DataTable.Select, which works on the table and not on
                        // the view's sort or filter.
                        if (groupName != GroupName.TRAININGPROGRAM && groupName != GroupName.TRAININGPROGRAMCALENDER)
                            dataTable.DefaultView.Sort = ValueConverter.Str(columnNameID);

                        for (rowcount = 0; rowcount < InputTable.Rows.Count; rowcount++)

                        {
                            // The total and position are refreshed for each row before its checks
                            // run, so a poller sees the row now being checked.
                            entity.Count = InputTable.Rows.Count;
                            entity.CurrentPosition = rowcount + 1;
                            entity.Description = "PROGRESSMSG";
                            entity.CodeTitle = "BOOKS";
                            entity.Code = "PROGRESSMSG";
                            entity.NameTitle = "NAME";
                            entity.Name = "NAME";

                            // On the last row the position is held one below the total. For 5 rows
                            // the updates read 1, 2, 3, 4 and 4 of 5, so this loop never reports
                            // completion.
                            if (entity.CurrentPosition == entity.Count)
                                entity.CurrentPosition = entity.Count - 1;

                            ProgressInfo.SetEntityStatus(progressKey, entity);

                            // For these three groups status comes from FETCH, which gets
                            // moduleConfiguration and may replace status through its ref parameter
                            // once per row. Other groups read the row's LegendName cell and map
                            // its two known values to the tokens that the branches below compare
                            // against.
                            if (groupName == GroupName.MonthlyValues)
                                FETCH(moduleConfiguration, ref status);
                            else if (groupName == GroupName.FNFMonthlyValues)
                                FETCH(moduleConfiguration, ref status);
                            else if (groupName == GroupName.LoanTransaction)
                                FETCH(moduleConfiguration, ref status);
                            else
                            {
                                status = ValueConverter.Str(InputTable.Rows[rowcount]["LegendName"]);
                                if (status == StringTable.Get(143380346))
                                    status = StringTable.Get(143337862);
                                else if (status == StringTable.Get(143282086))
                                    status = StringTable.Get(145514906);

                            }

                            // The key cell is read by index. When it is empty or equals
                            // StringTable.Get(143272946), the row skips every per-row check.
                            if (ValueConverter.Str(InputTable.Rows[rowcount][columnNameIndex]) != string.Empty && ValueConverter.Str(InputTable.Rows[rowcount][columnNameIndex]) != StringTable.Get(143272946))

                            {
                                if (groupName == GroupName.MonthlyValues)
                                {
                                    // MonthlyValues rows must already exist. The view is filtered
                                    // to the row's key and the configured pay sequence number, and
                                    // an empty result marks the row DATANOTINDATABASE. The loan
                                    // test below is a separate if, so these rows also reach the
                                    // final else branch, where Find runs on this still-filtered
                                    // view with the status FETCH produced.
                                    dataTable.DefaultView.RowFilter = StringTable.Get(145961581) + ValueConverter.Str(InputTable.Rows[rowcount][columnNameIndex]) + "' AND PAYSEQNO=" + ValueConverter.Int(moduleConfiguration[StringTable.Get(143282541)]);
                                    if (dataTable.DefaultView.Count <= 0)
                                    {
                                        InputTable.Rows[rowcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATANOTINDATABASE;
                                        booFlag = false;
                                        rowsnotaffected++;
                                        AddErrorRowIndex(ref Error, rowcount);
                                    }
                                }

                                if (groupName == GroupName.LoanTransaction)
                                {
                                    // The loan branch reads LegendName again without the mapping,
                                    // replacing the status FETCH set. It therefore compares
                                    // against the raw legend values rather than the mapped tokens.
                                    status = ValueConverter.Str(InputTable.Rows[rowcount]["LegendName"]);

                                    // The filter narrows the view to stored rows whose three named
                                    // columns match this row, and Find then searches those rows
                                    // for the key. A match needs all of them to agree: the same
                                    // key and title with another loan date gives -1.
                                    dataTable.DefaultView.RowFilter = StringTable.Get(145961581) + ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143330664)]) + "' AND LoanTITLE='" + ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(142716870)]) + "' AND LoanDATE='" + ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143251504)]) + "'";

                                    dupCountFound = dataTable.DefaultView.Find(ValueConverter.Str(InputTable.Rows[rowcount][columnNameIndex]));
                                    // Rows with the first legend value must not exist yet and are
                                    // marked DATAINDATABASE when found. Rows with the second value
                                    // must already exist and are marked DATANOTINDATABASE when
                                    // Find returns -1.
                                    if (ValueConverter.Str(status) == StringTable.Get(143380346))
                                    {
                                        if (dupCountFound != -1)
                                        {
                                            InputTable.Rows[rowcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                            booFlag = false;
                                            rowsaffected++;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                    else if (ValueConverter.Str(status) == StringTable.Get(143282086))
                                    {
                                        if (dupCountFound == -1)
                                        {
                                            InputTable.Rows[rowcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATANOTINDATABASE;
                                            booFlag = false;
                                            rowsnotaffected++;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                }

                                else if (groupName == GroupName.TRAININGPROGRAM)
                                {
                                    // Training rows are checked only for the token mapped from the
                                    // first legend value. DataTable.Select builds its expression
                                    // from claimNo, courseCode, trainingStatus and trainingDate.
                                    // Any matching stored row marks all four result columns
                                    // DATAINDATABASE.
                                    if (status == StringTable.Get(143337862))
                                    {
                                        try
                                        {
                                            string claimNo = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143023541)]);
                                            string courseCode = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143223449)]);
                                            ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143375784)]);
                                            ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143375326)]);
                                            string trainingStatus = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143375773)]);
                                            ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143023299)]);
                                            DateTime trainingDate = ValueConverter.Date(InputTable.Rows[rowcount][StringTable.Get(143375523)]);

                                            DataRow[] foundRows;
                                            foundRows = dataTable.Select("PAYSEQNO=" + claimNo
                                                + " AND LoanTITLE=" + courseCode + StringTable.Get(145961967) + trainingStatus
                                                + StringTable.Get(145961942) + trainingDate.ToString(StringTable.Get(143263555)) + "'");

                                            if (foundRows.Length > 0)
                                            {
                                                InputTable.Rows[rowcount]["CLAIMNORESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["COURSECODERESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["PROGSEQNORESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["STATUSRESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                booFlag = false;
                                                rowsaffected++;
                                                AddErrorRowIndex(ref Error, rowcount);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            booFlag = false;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                }
                                else if (groupName == GroupName.TRAININGPROGRAMCALENDER)
                                {
                                    if (status == StringTable.Get(143337862))
                                    {
                                        try
                                        {
                                            // Works like the training check above, with
                                            // quarterDate added to the Select expression and a
                                            // fifth result column marked on a match.
                                            string claimNo = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143023541)]);
                                            string courseCode = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143223449)]);
                                            string trainingStatus = ValueConverter.Str(InputTable.Rows[rowcount][StringTable.Get(143375773)]);
                                            DateTime trainingDate = ValueConverter.Date(InputTable.Rows[rowcount][StringTable.Get(143375523)]);
                                            DateTime quarterDate = ValueConverter.Date(InputTable.Rows[rowcount][StringTable.Get(143022996)]);

                                            DataRow[] foundRows;
                                            foundRows = dataTable.Select("PAYSEQNO=" + claimNo
                                                + " AND LoanTITLE=" + courseCode
                                                + StringTable.Get(145961967) + trainingStatus + StringTable.Get(145961942) + trainingDate.ToString(StringTable.Get(143263555))
                                                + StringTable.Get(145964156) + quarterDate.ToString(StringTable.Get(143263555))
                                                + "'");

                                            if (foundRows.Length > 0)
                                            {
                                                InputTable.Rows[rowcount]["CLAIMNORESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["COURSECODERESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["PROGSEQNORESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["STATUSRESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                InputTable.Rows[rowcount]["QUARTERSRESULT"] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                booFlag = false;
                                                rowsaffected++;
                                                AddErrorRowIndex(ref Error, rowcount);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            booFlag = false;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                }


                                else
                                {
                                    // Find looks up the key in the view sorted at the start of
                                    // this block. Only MonthlyValues sets a RowFilter before
                                    // reaching here; for other groups the whole table is searched.
                                    // Rows with the first mapped token are marked DATAINDATABASE
                                    // when found, and rows with the second DATANOTINDATABASE when
                                    // not found.
                                    dupCountFound = dataTable.DefaultView.Find(ValueConverter.Str(InputTable.Rows[rowcount][columnNameIndex]));
                                    if (status == StringTable.Get(143337862))
                                    {
                                        if (dupCountFound != -1)
                                        {
                                            InputTable.Rows[rowcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                            booFlag = false;
                                            rowsaffected++;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                    else if (status == StringTable.Get(145514906))
                                    {
                                        if (dupCountFound == -1)
                                        {
                                            InputTable.Rows[rowcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATANOTINDATABASE;
                                            booFlag = false;
                                            rowsnotaffected++;
                                            AddErrorRowIndex(ref Error, rowcount);
                                        }
                                    }
                                }
                            }
                        }


                        #region PAN DUPLICATION CHECK PROCESS FOR EMPLOYEE MODULE AND ADD/UPDATE GROUP NAMES

                        // Runs after all rows have passed the key checks, only for module
                        // StringTable.Get(143175240) with the PAN flag on. The first pass walks
                        // rows from last to first. For the grid column whose UniqueName equals the
                        // field code, it adds the row's value from column
                        // StringTable.Get(145961650).
                        if (moduleName == StringTable.Get(143175240) && Users.PANDuplicationCheck == true)
                        {
                            searchString = string.Empty;
                            for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                            {
                                for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                {
                                    var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                    if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty && FieldCode == StringTable.Get(143384354))
                                    {
                                        ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];

                                        MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(145961650)]);
                                        if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                        {

                                            searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                            searchString = searchString + ",";

                                        }
                                    }
                                }
                            }

                            // A new dictionary replaces the earlier one, so only these keys reach
                            // Load. FPName names the field the listed values belong to, and
                            // dataTable is replaced by the new result.
                            OmissionMapping = new HybridDictionary();
                            searchString = searchString.TrimEnd(',');
                            OmissionMapping["UsersSearchString"] = searchString;
                            OmissionMapping[StringTable.Get(143009664)] = moduleName;
                            OmissionMapping["GroupName"] = groupName;
                            OmissionMapping["UsersSortColumns"] = "ASC";
                            OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                            OmissionMapping["FPName"] = StringTable.Get(143384354);

                            controller.Load(OmissionMapping);
                            if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                            {
                                dataTable = (DataTable)controller.DataModel.DataSource;

                                for (strMCount = InputTable.Rows.Count - 1; strMCount >= 0; strMCount--)
                                {
                                    // Status is derived again for each row because after the main
                                    // loop the variable only holds the last row's value.
                                    status = ValueConverter.Str(InputTable.Rows[strMCount]["LegendName"]);
                                    if (status == StringTable.Get(143380346))
                                        status = StringTable.Get(143337862);
                                    else if (status == StringTable.Get(143282086))
                                        status = StringTable.Get(145514906);

                                    // Grid columns with an empty UniqueName or one of the two
                                    // legend values are skipped. Every other UniqueName must be a
                                    // key in fieldDefinitions: a missing one yields null, reading
                                    // FieldCode then throws, and the outer catch ends the whole
                                    // method with false.
                                    for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                    {
                                        var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                        if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            // The emptiness test reads InputTable at gridColumn -
                                            // 1, taking grid column n as input column n - 1. The
                                            // value that is then compared is read by name through
                                            // GetColIndex.
                                            if ((ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143384354) && ValueConverter.Str(InputTable.Rows[strMCount][(gridColumn - 1)]) != string.Empty))
                                            {
                                                LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                                columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);

                                                // For the first status, any stored row with the same
                                                // value is a clash. For the second, stored rows
                                                // under the row's own SeqNo are left out: importing
                                                // value X for SeqNo 7 passes if only 7 holds X, but
                                                // is flagged if SeqNo 9 also holds it.
                                                if (status == StringTable.Get(143337862))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        // A row that fails here may already have failed in
                                                        // the main loop. AddErrorRowIndex is called once per
                                                        // failed check, so a row can be passed to it more
                                                        // than once.
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                                else if (status == StringTable.Get(145514906))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "' AND SeqNo<>'" + ValueConverter.Str(InputTable.Rows[strMCount][StringTable.Get(143295965)]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region AADHAR DUPLICATION CHECK PROCESS FOR EMPLOYEE MODULE AND ADD/UPDATE GROUP NAMES
                        if (moduleName == StringTable.Get(143175578) && Users.AadharDuplicationCheck == true)
                        {
                            searchString = string.Empty;
                            for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                            {
                                // Applies to module StringTable.Get(143175578). For the matching
                                // grid column a row adds its value from column
                                // StringTable.Get(145964087). When the lowercased nationality
                                // differs from StringTable.Get(142770667), the row adds that value
                                // once for every eligible grid column instead, so three eligible
                                // columns give three copies.
                                nationality = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143025608)]);
                                for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                {
                                    var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                                    if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                    {
                                        if (FieldCode == StringTable.Get(143199524) || (nationality.ToLower() != StringTable.Get(142770667)))
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(145964087)]);

                                            if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                            {

                                                searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                                searchString = searchString + ",";

                                            }
                                        }
                                    }
                                }
                            }

                            OmissionMapping = new HybridDictionary();
                            searchString = searchString.TrimEnd(',');
                            OmissionMapping["UsersSearchString"] = searchString;
                            OmissionMapping[StringTable.Get(143009664)] = moduleName;
                            OmissionMapping["GroupName"] = groupName;
                            OmissionMapping["UsersSortColumns"] = "ASC";
                            OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                            OmissionMapping["FPName"] = StringTable.Get(143199524);
                            controller.Load(OmissionMapping);
                            if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                            {
                                dataTable = (DataTable)controller.DataModel.DataSource;

                                // This pass does not look at status, does not exclude the row's
                                // own SeqNo and does not test the cell for emptiness. Any stored
                                // row with the same value marks the row DATAINDATABASE.
                                for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                                {
                                    for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                    {
                                        var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                                        if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            if (ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143199524))
                                            {
                                                LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                                columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);
                                                dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[colcount][columnNameIndex]) + "'";
                                                if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                {
                                                    InputTable.Rows[colcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                    booFlag = false;
                                                    rowsaffected++;
                                                    AddErrorRowIndex(ref Error, colcount);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (moduleName == StringTable.Get(143175284) && Users.AadharDuplicationCheck == true)
                        {
                            // A second check on the Aadhar flag, for module
                            // StringTable.Get(143175284). The grid column is chosen by comparing
                            // its lowercased UniqueName, values come from column
                            // StringTable.Get(143025270), and the filter starts with the text from
                            // StringTable.Get(145964038). Both Aadhar blocks run whenever their
                            // module name matches.
                            searchString = string.Empty;
                            for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                            {
                                for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                {
                                    var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                                    if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty && FieldCode.ToLower() == StringTable.Get(142770667))
                                    {
                                        ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                        MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143025270)]);

                                        if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                        {
                                            searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                            searchString = searchString + ",";
                                        }
                                    }
                                }
                            }

                            OmissionMapping = new HybridDictionary();
                            searchString = searchString.TrimEnd(',');
                            OmissionMapping["UsersSearchString"] = searchString;
                            OmissionMapping[StringTable.Get(143009664)] = moduleName;
                            OmissionMapping["GroupName"] = groupName;
                            OmissionMapping["UsersSortColumns"] = "ASC";
                            OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                            OmissionMapping["FPName"] = StringTable.Get(143025270);
                            controller.Load(OmissionMapping);
                            if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                            {
                                dataTable = (DataTable)controller.DataModel.DataSource;

                                for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                                {
                                    for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                    {
                                        var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                                        if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            if (ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143025270))
                                            {
                                                LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                                columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);
                                                // Any stored row whose value equals the cell read
                                                // through GetColIndex marks the row DATAINDATABASE,
                                                // whatever its status.
                                                dataTable.DefaultView.RowFilter = StringTable.Get(145964038) + ValueConverter.Str(InputTable.Rows[colcount][columnNameIndex]) + "'";
                                                if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                {
                                                    InputTable.Rows[colcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                    booFlag = false;
                                                    rowsaffected++;
                                                    AddErrorRowIndex(ref Error, colcount);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region PF DUPLICATION CHECK PROCESS FOR EMPLOYEE MODULE AND ADD/UPDATE GROUP NAMES
                        if (moduleName == StringTable.Get(143175240) && Users.PFDuplicationCheck == true)
                        {
                            // Follows the same two passes as the PAN check, for field code
                            // StringTable.Get(143384445), collecting column
                            // StringTable.Get(143146476). Rows with the second status again
                            // exclude their own SeqNo when looking for clashes.
                            searchString = string.Empty;
                            for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                            {
                                for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                {
                                    var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                    if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty && FieldCode == StringTable.Get(143384445))
                                    {
                                        ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];

                                        MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143146476)]);
                                        if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                        {

                                            searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                            searchString = searchString + ",";

                                        }
                                    }
                                }
                            }

                            OmissionMapping = new HybridDictionary();
                            searchString = searchString.TrimEnd(',');
                            OmissionMapping["UsersSearchString"] = searchString;
                            OmissionMapping[StringTable.Get(143009664)] = moduleName;
                            OmissionMapping["GroupName"] = groupName;
                            OmissionMapping["UsersSortColumns"] = "ASC";
                            OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                            OmissionMapping["FPName"] = StringTable.Get(143384445);
                            controller.Load(OmissionMapping);
                            if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                            {
                                dataTable = (DataTable)controller.DataModel.DataSource;

                                for (strMCount = InputTable.Rows.Count - 1; strMCount >= 0; strMCount--)
                                {
                                    status = ValueConverter.Str(InputTable.Rows[strMCount]["LegendName"]);
                                    if (status == StringTable.Get(143380346))
                                        status = StringTable.Get(143337862);
                                    else if (status == StringTable.Get(143282086))
                                        status = StringTable.Get(145514906);

                                    for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                    {
                                        var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                        if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            if ((ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143384445) && ValueConverter.Str(InputTable.Rows[strMCount][(gridColumn - 1)]) != string.Empty))
                                            {
                                                LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                                columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);
                                                if (status == StringTable.Get(143337862))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                                else if (status == StringTable.Get(145514906))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "' AND SeqNo<>'" + ValueConverter.Str(InputTable.Rows[strMCount][StringTable.Get(143295965)]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region ESIC DUPLICATION CHECK PROCESS FOR EMPLOYEE MODULE AND ADD/UPDATE GROUP NAMES

                        if (moduleName == StringTable.Get(143175240) && Users.ESICDuplicationCheck == true)
                        {
                            // Follows the same two passes as the PAN check, for field code
                            // StringTable.Get(143384404), collecting column
                            // StringTable.Get(143146389), with the same SeqNo exclusion for the
                            // second status.
                            searchString = string.Empty;
                            for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                            {
                                for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                {
                                    var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                    if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty && FieldCode == StringTable.Get(143384404))
                                    {
                                        ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];

                                        MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143146389)]);
                                        if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                        {

                                            searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                            searchString = searchString + ",";

                                        }
                                    }
                                }
                            }

                            OmissionMapping = new HybridDictionary();
                            searchString = searchString.TrimEnd(',');
                            OmissionMapping["UsersSearchString"] = searchString;
                            OmissionMapping[StringTable.Get(143009664)] = moduleName;
                            OmissionMapping["GroupName"] = groupName;
                            OmissionMapping["UsersSortColumns"] = "ASC";
                            OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                            OmissionMapping["FPName"] = StringTable.Get(143384404);
                            controller.Load(OmissionMapping);
                            if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                            {
                                dataTable = (DataTable)controller.DataModel.DataSource;

                                for (strMCount = InputTable.Rows.Count - 1; strMCount >= 0; strMCount--)
                                {
                                    status = ValueConverter.Str(InputTable.Rows[strMCount]["LegendName"]);
                                    if (status == StringTable.Get(143380346))
                                        status = StringTable.Get(143337862);
                                    else if (status == StringTable.Get(143282086))
                                        status = StringTable.Get(145514906);

                                    for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                                    {
                                        var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;

                                        if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                        {
                                            ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                            if ((ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143384404) && ValueConverter.Str(InputTable.Rows[strMCount][(gridColumn - 1)]) != string.Empty))
                                            {
                                                LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                                columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);

                                                if (status == StringTable.Get(143337862))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                                else if (status == StringTable.Get(145514906))
                                                {
                                                    dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[strMCount][columnNameIndex]) + "' AND SeqNo<>'" + ValueConverter.Str(InputTable.Rows[strMCount][StringTable.Get(143295965)]) + "'";
                                                    if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                                    {
                                                        InputTable.Rows[strMCount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                                        booFlag = false;
                                                        rowsaffected++;
                                                        AddErrorRowIndex(ref Error, strMCount);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                    #endregion
                }


                else if (moduleName == StringTable.Get(143175611) && Users.BankAccountDuplicationCheck == true)
                {
                    #region BANK ACCOUNT NO
                    // Each row adds its account value from column StringTable.Get(143025173) to
                    // searchString. It also adds its value from column StringTable.Get(145962452)
                    // to a second list, which is sent to Load under UsersSearchOnlyMnemonics.
                    searchString = string.Empty;
                    mnemonicSearchString = string.Empty;
                    for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                    {
                        for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                        {
                            var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                            if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty && FieldCode == StringTable.Get(143384520))
                            {
                                ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];

                                MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143025173)]);
                                if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                {

                                    searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                    searchString = searchString + ",";

                                }

                                MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(145962452)]);
                                if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                {

                                    mnemonicSearchString = mnemonicSearchString + "'" + MemNo.Replace("'", "`") + "'";
                                    mnemonicSearchString = mnemonicSearchString + ",";

                                }

                            }
                        }
                    }

                    OmissionMapping = new HybridDictionary();
                    searchString = searchString.TrimEnd(',');
                    OmissionMapping["UsersSearchString"] = searchString;
                    OmissionMapping["UsersSearchOnlyMnemonics"] = mnemonicSearchString;
                    OmissionMapping[StringTable.Get(143009664)] = moduleName;
                    OmissionMapping["GroupName"] = groupName;
                    OmissionMapping["UsersSortColumns"] = "ASC";
                    OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                    OmissionMapping["FPName"] = StringTable.Get(143384520);
                    controller.Load(OmissionMapping);
                    if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                    {
                        dataTable = (DataTable)controller.DataModel.DataSource;

                        for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                        {
                            for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                            {
                                var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                                if (FieldCode != StringTable.Get(143380346) && FieldCode != StringTable.Get(143282086) && FieldCode != string.Empty)
                                {
                                    ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];
                                    // This emptiness test reads the cell at gridColumn itself,
                                    // with no offset. The match ignores status: any stored record
                                    // holding the same value flags the row.
                                    if (ImportFieldDefinitionColumn.FieldCode == StringTable.Get(143384520) && ValueConverter.Str(InputTable.Rows[colcount][gridColumn]) != string.Empty)
                                    {
                                        LegendNameColumn = ImportFieldDefinitionColumn.FieldName + "Legend";
                                        columnNameIndex = GetColIndex(InputTable, ImportFieldDefinitionColumn.FieldName);

                                        dataTable.DefaultView.RowFilter = ImportFieldDefinitionColumn.FieldCode + "='" + ValueConverter.Str(InputTable.Rows[colcount][columnNameIndex]) + "'";
                                        if (dataTable.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            InputTable.Rows[colcount][LegendNameColumn] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                            booFlag = false;
                                            rowsaffected++;
                                            AddErrorRowIndex(ref Error, colcount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                else if (moduleName == StringTable.Get(143175611))
                {
                    #region REP CODE
                    // Without the bank account flag, this module collects the values of column
                    // StringTable.Get(143295965) for grid column StringTable.Get(143282392). It
                    // then loads stored records with an empty RepCode entry.
                    searchString = string.Empty;
                    for (int colcount = InputTable.Rows.Count - 1; colcount >= 0; colcount--)
                    {
                        for (int gridColumn = 0; gridColumn < RadGridNames.Columns.Count; gridColumn++)
                        {
                            var FieldCode = RadGridNames.Columns[gridColumn].UniqueName;
                            if (FieldCode == StringTable.Get(143282392))
                            {
                                ImportFieldDefinitionColumn = (ImportFieldDefinition)fieldDefinitions[FieldCode];

                                MemNo = ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143295965)]);
                                if (MemNo != string.Empty && MemNo != StringTable.Get(143272946))
                                {
                                    searchString = searchString + "'" + MemNo.Replace("'", "`") + "'";
                                    searchString = searchString + ",";
                                }

                            }
                        }
                    }

                    OmissionMapping = new HybridDictionary();
                    searchString = searchString.TrimEnd(',');
                    OmissionMapping["UsersSearchString"] = searchString;
                    OmissionMapping[StringTable.Get(143009664)] = moduleName;
                    OmissionMapping["GroupName"] = groupName;
                    OmissionMapping["UsersSortColumns"] = "ASC";
                    OmissionMapping["UsersSortColumn"] = StringTable.Get(144243198);
                    OmissionMapping["FPName"] = StringTable.Get(143384520);
                    OmissionMapping["RepCode"] = "";
                    controller.Load(OmissionMapping);
                    if (controller.DataModel.ResultType == DataHelper.RESULT_TYPE.SUCCESS)
                    {
                        dataTable = (DataTable)controller.DataModel.DataSource;
                        string rep = StringTable.Get(145962470);
                        string empno = StringTable.Get(145962494);

                        // Walks rows from first to last with no emptiness test. The filter keeps
                        // stored records that have the row's value under a CODE other than the
                        // row's own. Value R1 given for code C1 passes when only C1 holds it and
                        // is flagged when C2 also does, marking the two cells named by
                        // StringTable.
                        for (int colcount = 0; colcount < InputTable.Rows.Count; colcount++)
                        {
                            dataTable.DefaultView.RowFilter = StringTable.Get(145961581) + ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(143295965)]) + "' AND CODE<>'" + ValueConverter.Str(InputTable.Rows[colcount][StringTable.Get(145962452)]) + "'";
                            if (dataTable.DefaultView.Count > 0)
                            {
                                InputTable.Rows[colcount][rep] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                InputTable.Rows[colcount][empno] = EasyPay.Core.LegendColor.DATAINDATABASE;
                                booFlag = false;
                                rowsaffected++;
                                AddErrorRowIndex(ref Error, colcount);
                            }
                        }
                    }
                    #endregion
                }


                // The legend messages appear only when the method completes normally, using the
                // counts of rows marked as missing and as present. Failures caught inside the
                // training blocks add nothing to either count.
                ShowLegendMessage(EasyPay.Core.LegendName.DATANOTINDATABASE, rowsnotaffected, moduleConfiguration);
                ShowLegendMessage(EasyPay.Core.LegendName.DATAINDATABASE, rowsaffected, moduleConfiguration);

                return booFlag;
            }
            catch (Exception Ex)
            {
                Ex.ToString();
                // Any exception not handled inside the training blocks ends validation here with
                // false. Cells and Error entries written before the failure remain, and no legend
                // message is shown.
                return false;
            }

        }

        #endregion
    }

}
