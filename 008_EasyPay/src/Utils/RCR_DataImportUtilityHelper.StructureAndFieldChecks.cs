/*
 * Validates an imported DataTable cell by cell against a RadGrid's column list and the field
 * definitions, client and table name carried in objInput. Three checks return a bool. Each colours
 * a companion cell, named after the column plus SHOWDATE_Column, with a legend colour, passes each
 * failing row index to AddErrorRowIndex through the shared fileLoggerInfo string, and reports its
 * count through ShowLegendMessage. CheckCrossTableReferences instead writes text into a
 * FIELD_ERRORTRACEMESSAGE column it adds on demand, and returns a message. The database-backed
 * checks send a HybridDictionary to controller.Load and then read controller.DataModel, so each
 * load's result must be read before the next load replaces it. Exceptions inside each check are
 * swallowed and become a failed result, and whatever was already written to dt stays in place.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.View;
using Telerik.Web.UI;

namespace EasyPay.Utils
{
    public partial class RCR_DataImportUtilityHelper : BasePage, IView
    {
        /// <summary>
        /// Marks rows whose value is already present in the database
        /// </summary>
        private bool MarkSalaryStructureRows(ref DataTable dt, RadGrid rgResult, HybridDictionary objInput, ref string fileLoggerInfo)
        {
            // Field definitions, client and table name are read before the try. A wrongly typed
            // FIELDDEFINITION entry therefore throws InvalidCastException out of this method
            // instead of reaching its catch.
            OrderedDictionary a_objFieldDefination = (OrderedDictionary)objInput[Constants.FIELDDEFINITION];
            string clientID = ValueConverter.Str(objInput[(StringEnum.CLIENTID)]);
            string tableName = ValueConverter.Str(objInput[(StringEnum.TABLENAME)]);
            try
            {
                BuildUserSessionKey();
                bool validateStatus = true;
                string tdsRentAgreementNumber = string.Empty;
                int count = 0;

                // The table definition names the column whose field definition is used, and that
                // definition's FieldName is the dt column whose values are gathered. An
                // OrderedDictionary returns null for a missing key, so an unknown column makes the
                // next line throw, and the catch turns that into false.
                string tableColumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableName).coloumnName);
                ImportFieldDefinition rentAgreementFieldInfo = (ImportFieldDefinition)a_objFieldDefination[tableColumn];

                string gridRentAgreementField = rentAgreementFieldInfo.FieldName;

                string columnShowResult = dt.Columns[0].ColumnName + Constants.SHOWDATE_Column;
                int rentagreement = GetColIndex(dt, gridRentAgreementField);

                // Builds a list of every non-empty, non-NULL value of that column. Each value is
                // wrapped on both sides in StringTable.Get(143288107), any occurrence of that
                // string inside it is replaced by StringTable.Get(143288115), and
                // Constants.LINE_DELIMITER follows it. For values a and b the list is wrapped a,
                // delimiter, wrapped b, delimiter.
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    string gridCellvalue = ValueConverter.Str(dt.Rows[row][gridRentAgreementField]);
                    if (gridCellvalue != string.Empty && gridCellvalue != DatabaseConstants.NULL)
                    {
                        tdsRentAgreementNumber = tdsRentAgreementNumber + StringTable.Get(143288107) + gridCellvalue.Replace(StringTable.Get(143288107), StringTable.Get(143288115)) + StringTable.Get(143288107);
                        tdsRentAgreementNumber += Constants.LINE_DELIMITER;
                    }
                }
                // Only trailing ',' characters are removed, so the final delimiter is dropped only
                // when it ends in commas.
                tdsRentAgreementNumber = tdsRentAgreementNumber.TrimEnd(',');

                // The database lookup and row marking run only for this table. For any other table
                // no row is flagged, count stays 0, and the method reports that zero count and
                // returns true.
                if (tableName == TableName.TDSBASICSALARYDETAILS)
                {
                    HybridDictionary input = new HybridDictionary();
                    tdsRentAgreementNumber = tdsRentAgreementNumber.TrimEnd(',');
                    // The value list goes to the controller with the table, client, a value-type
                    // lookup and a fixed cache key. The entry under StringTable.Get(144243172) is
                    // passed through from objInput unchanged.
                    input[StringTable.Get(144242997)] = tdsRentAgreementNumber;
                    input[(StringEnum.TABLENAME)] = tableName;
                    input[(StringEnum.CLIENTID)] = clientID;
                    input[(StringEnum.TYPE)] = ValidationKeyEnum.VALUE;
                    input[(StringEnum.CACHEKEY)] = StringTable.Get(144243326);
                    input[StringTable.Get(144231217)] = StringTable.Get(143307725);
                    input[StringTable.Get(144243172)] = objInput[StringTable.Get(144243172)];
                    controller.Load(input);

                    // If the load does not succeed, nothing is flagged and the method still
                    // returns true.
                    if (controller.DataModel.ResultType == OperationResult.Success)
                    {
                        DataTable dbData = (DataTable)controller.DataModel.DataSource;

                        // Rows are visited from last to first. This sets the order in which
                        // AddErrorRowIndex receives row indexes.
                        for (int tempRow = dt.Rows.Count - 1; tempRow >= 0; tempRow--)
                        {
                            // Every grid column is examined for each row, except two excluded
                            // unique names and blank ones. Only columns whose definition carries
                            // the rent agreement field code and whose cell is non-empty are looked
                            // up. A grid column missing from the definitions yields null here and
                            // throws into the catch.
                            for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                            {
                                string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                                if (gridColumName != StringTable.Get(143380346) && gridColumName != StringTable.Get(143282086) && gridColumName != string.Empty)
                                {
                                    rentAgreementFieldInfo = (ImportFieldDefinition)a_objFieldDefination[gridColumName];
                                    if (rentAgreementFieldInfo.FieldCode == TDSMasterStoreField.TDSRENTAGREEMENT && ValueConverter.Str(dt.Rows[tempRow][rentAgreementFieldInfo.FieldName]) != string.Empty)
                                    {
                                        string legendColumn = rentAgreementFieldInfo.FieldName + Constants.SHOWDATE_Column;
                                        // GetColIndex returns the column index of the field. The
                                        // filter value below is read by that index, not by the
                                        // grid column index.
                                        rentagreement = GetColIndex(dt, rentAgreementFieldInfo.FieldName);
                                        // The filter compares the database column named by
                                        // FieldCode with the row's value, quoted the same way as
                                        // in the value list above. Any matching database row means
                                        // the value already exists.
                                        dbData.DefaultView.RowFilter = rentAgreementFieldInfo.FieldCode + StringTable.Get(145491531) + ValueConverter.Str(dt.Rows[tempRow][rentagreement]).Replace(StringTable.Get(143288107), StringTable.Get(143288115)) + StringTable.Get(143288107);

                                        // ToTable copies the filtered view only so its rows can be
                                        // counted. A match colours the field's SHOWDATE_Column
                                        // companion cell, which must exist in dt, and adds one to
                                        // count per matching cell.
                                        if (dbData.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            dt.Rows[tempRow][legendColumn] = Core.LegendColor.SALARYSTRUCTURE;
                                            validateStatus = false;
                                            count++;
                                            AddErrorRowIndex(ref fileLoggerInfo, tempRow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The count is reported even when it is zero. The catch path returns false without
                // reporting, so the caller sees a failed check with no legend message.
                ShowLegendMessage(LegendName.SALARYSTRUCTURE, count, objInput);
                return validateStatus;
            }
            catch (Exception exc)
            {
                exc.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes per-row messages into FIELD_ERRORTRACEMESSAGE and returns only the last message
        /// produced, or the message of an exception. It returns an empty string if nothing was
        /// flagged or if the first lookup fails.
        /// </summary>
        private string CheckCrossTableReferences(ref DataTable dt, RadGrid rgResult, HybridDictionary objInput)
        {
            // fileLoggerInfo is local here, unlike the ref parameter of the boolean checks. It
            // holds the latest message written and is what the method returns.
            string fileLoggerInfo = string.Empty;

            OrderedDictionary a_objFieldDefination = (OrderedDictionary)objInput[Constants.FIELDDEFINITION];
            string clientID = ValueConverter.Str(objInput[(StringEnum.CLIENTID)]);
            string tableName = ValueConverter.Str(objInput[(StringEnum.TABLENAME)]);
            try
            {
                DataTable dbData = new DataTable();
                HybridDictionary outputFromDbHybridDict = new HybridDictionary();
                // At most one of five branches runs, chosen by tableName. Any other table leaves
                // dt untouched.
                if (tableName == StringTable.Get(143175240))
                {
                    // rentAgreementFieldInfo is fixed for the whole branch, so its FieldCode test
                    // in both row loops below gives the same answer for every cell. If the table
                    // definition's column does not carry the rent agreement code, neither loop
                    // flags anything.
                    string tableColumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableName).coloumnName);
                    ImportFieldDefinition rentAgreementFieldInfo = (ImportFieldDefinition)a_objFieldDefination[tableColumn];

                    // The first lookup runs only when objInput's VALIDATE entry equals
                    // StringTable.Get(143282086). The second lookup below runs either way, and the
                    // same flag then decides how it filters.
                    if (ValueConverter.Str(objInput[TDSImportLabels.VALIDATE]) == StringTable.Get(143282086))
                    {
                        outputFromDbHybridDict[(StringEnum.TYPE)] = ValidationKeyEnum.VALUE;
                        outputFromDbHybridDict[(StringEnum.CACHEKEY)] = StringTable.Get(144233078);
                        outputFromDbHybridDict[(StringEnum.TABLENAME)] = tableName;
                        outputFromDbHybridDict[(StringEnum.CLIENTID)] = clientID;

                        controller.Load(outputFromDbHybridDict);

                        if (controller.DataModel.ResultType == OperationResult.Success)
                        {
                            dbData = (DataTable)controller.DataModel.DataSource;

                            for (int tempRow = dt.Rows.Count - 1; tempRow >= 0; tempRow--)
                            {
                                for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                                {
                                    string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                                    string gridColHeaderName = rgResult.Columns[gridColIndex].HeaderText;
                                    if (gridColumName.ToLower().Contains(ImportUtilityArea.RENTAGREEMENT) && rentAgreementFieldInfo.FieldCode == TDSMasterStoreField.TDSRENTAGREEMENT && ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) != string.Empty)
                                    {
                                        // The filter is built from the cell read as a date,
                                        // inserted twice between fixed string-table pieces. On a
                                        // match the message is the first matching row's
                                        // StringTable.Get(143262986) column plus a fixed suffix.
                                        // It replaces, rather than adds to, any earlier message in
                                        // that row.
                                        dbData.DefaultView.RowFilter = StringTable.Get(143288107) + ValueConverter.Date(dt.Rows[tempRow][gridColHeaderName]) + StringTable.Get(145964198) + ValueConverter.Date(dt.Rows[tempRow][gridColHeaderName]) + StringTable.Get(143288107);
                                        if (dbData.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            fileLoggerInfo = dbData.DefaultView[0][StringTable.Get(143262986)] + StringTable.Get(145964177);
                                            // The message column is created on first use, so dt
                                            // gains FIELD_ERRORTRACEMESSAGE only once some cell is
                                            // flagged.
                                            if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                            {
                                                dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                            }
                                            dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = fileLoggerInfo;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The same dictionary is reused. Its four keys are overwritten, a different
                    // cache key selects other data, and dbData is replaced by the new result.
                    outputFromDbHybridDict[(StringEnum.TYPE)] = ValidationKeyEnum.VALUE;
                    outputFromDbHybridDict[(StringEnum.CACHEKEY)] = StringTable.Get(144232566);
                    outputFromDbHybridDict[(StringEnum.TABLENAME)] = tableName;
                    outputFromDbHybridDict[(StringEnum.CLIENTID)] = clientID;

                    controller.Load(outputFromDbHybridDict);

                    if (controller.DataModel.ResultType == OperationResult.Success)
                    {
                        dbData = (DataTable)controller.DataModel.DataSource;

                        for (int tempRow = dt.Rows.Count - 1; tempRow >= 0; tempRow--)
                        {
                            for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                            {
                                string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                                string gridColHeaderName = rgResult.Columns[gridColIndex].HeaderText;
                                // Here the cell of each column whose unique name contains RENTEE
                                // is checked. With the VALIDATE flag set, the filter needs
                                // RENTAGRREMENT to equal that cell and RENTEE to equal the row's
                                // Employee Code, which must then be a dt column. Without the flag
                                // only RENTAGRREMENT is compared. Single quotes are doubled
                                // because the value sits inside a quoted DataView filter literal,
                                // so O'Neil becomes O''Neil.
                                if (gridColumName.ToLower().Contains(@ImportUtilityArea.RENTEE) && rentAgreementFieldInfo.FieldCode == @TDSMasterStoreField.TDSRENTAGREEMENT && ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) != string.Empty)
                                {
                                    if (ValueConverter.Str(objInput[TDSImportLabels.VALIDATE]) == StringTable.Get(143282086))
                                    {
                                        dbData.DefaultView.RowFilter = "RENTAGRREMENT = '" + ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]).Replace("'", "''") + "' AND RENTEE = '" + ValueConverter.Str(dt.Rows[tempRow]["Employee Code"]).Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        dbData.DefaultView.RowFilter = "RENTAGRREMENT = '" + ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]).Replace("'", "''") + "'";
                                    }
                                    if (dbData.DefaultView.ToTable().Rows.Count > 0)
                                    {
                                        // This message replaces whatever the first lookup wrote
                                        // for the row, so a row flagged by both keeps only this
                                        // one.
                                        fileLoggerInfo = ("Duplication Found For : " + ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) + "  " + "Already Present In Db!");
                                        if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                        {
                                            dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                        }
                                        dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = fileLoggerInfo;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (tableName == StringTable.Get(143340358))
                {
                    // This lookup passes through objInput's StringTable.Get(144239129) entry and
                    // expects a DataSet. Table 1 is searched for a column's header, and table 0
                    // for that header together with the row's agreement value. A null result
                    // returns the still-empty message, and a set with fewer than two tables throws
                    // into the catch.
                    outputFromDbHybridDict[(StringEnum.TYPE)] = ValidationKeyEnum.VALUE;
                    outputFromDbHybridDict[(StringEnum.CACHEKEY)] = StringTable.Get(144239386);
                    outputFromDbHybridDict[(StringEnum.TABLENAME)] = tableName;
                    outputFromDbHybridDict[(StringEnum.CLIENTID)] = clientID;
                    outputFromDbHybridDict[StringTable.Get(144239129)] = objInput[StringTable.Get(144239129)];

                    controller.Load(outputFromDbHybridDict);
                    if (controller.DataModel.ResultType == OperationResult.Success)
                    {
                        DataSet dbDataSet = (DataSet)controller.DataModel.DataSource;
                        if (dbDataSet == null)
                        {
                            return fileLoggerInfo;
                        }
                        DataTable empData = dbDataSet.Tables[0];
                        DataTable showFrequentyBlankColumn = dbDataSet.Tables[1];

                        // dtRentAgreementValue is reset for each row and set only when the scan
                        // reaches the column whose lowercased unique name equals TDSRENTAGREEMENT.
                        // Columns visited before that one are matched against an empty agreement
                        // value, so the grid's column order changes the result.
                        for (int tempRow = dt.Rows.Count - 1; tempRow >= 0; tempRow--)
                        {
                            string dtRentAgreementValue = string.Empty;

                            for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                            {
                                string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                                string gridColHeaderName = rgResult.Columns[gridColIndex].HeaderText;

                                if (gridColHeaderName.ToLower() != StringTable.Get(144225723))
                                {
                                    if (gridColumName.ToLower() == TDSMasterStoreField.TDSRENTAGREEMENT)
                                    {
                                        dtRentAgreementValue = ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]);
                                    }
                                    else if (ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) != string.Empty)
                                    {
                                        // A non-empty cell is checked only against table 1's list
                                        // of headers. If its header is listed, table 0 must hold a
                                        // row for this header and agreement value; otherwise a
                                        // message is appended after any existing text with
                                        // LINE_DELIMITER. If the header is not listed, a different
                                        // message replaces whatever the row held.
                                        showFrequentyBlankColumn.DefaultView.RowFilter = StringTable.Get(145963791) + gridColHeaderName + StringTable.Get(143288107);
                                        if (showFrequentyBlankColumn.DefaultView.Count > 0)
                                        {
                                            empData.DefaultView.RowFilter = StringTable.Get(145963791) + gridColHeaderName + StringTable.Get(145964006) + dtRentAgreementValue.Replace("'", "''") + "'";

                                            if (empData.DefaultView.Count == 0)
                                            {
                                                fileLoggerInfo = StringTable.Get(145963973) + gridColHeaderName + StringTable.Get(145963984);
                                                if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                                {
                                                    dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                                }
                                                if (!ValueConverter.IsBlank(dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE]))
                                                {
                                                    dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = ValueConverter.Str(dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE]) + Constants.LINE_DELIMITER + fileLoggerInfo;
                                                }
                                                else
                                                {
                                                    dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = fileLoggerInfo;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            fileLoggerInfo = StringTable.Get(145963951) + gridColHeaderName + StringTable.Get(145963963);
                                            if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                            {
                                                dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                            }
                                            dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = fileLoggerInfo;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (tableName == TableName.TDSRENTINFORMATION)
                {
                    // Rows run first to last here. In each row, the first column whose lowercased
                    // unique name contains StringTable.Get(144220514) and whose non-empty
                    // lowercased value is neither of two allowed strings gets a fixed message.
                    // break then stops the column scan, so a row receives at most one such
                    // message.
                    for (int tempRow = 0; tempRow < dt.Rows.Count; tempRow++)
                    {
                        for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                        {
                            string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                            string gridColHeaderName = rgResult.Columns[gridColIndex].HeaderText;
                            if (gridColumName.ToLower().Contains(StringTable.Get(144220514)) && ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) != string.Empty)
                            {
                                string gridCellvalue = ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]).ToLower();
                                if (gridCellvalue != StringTable.Get(145963927) && gridCellvalue != StringTable.Get(145963931))
                                {
                                    fileLoggerInfo = StringTable.Get(145963624);
                                    if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                    {
                                        dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                    }
                                    // Appending to a new DBNull cell works because
                                    // object-plus-string concatenation turns DBNull into an empty
                                    // string. Messages are joined with no delimiter, so text
                                    // already in the row is followed directly by this one.
                                    dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] + fileLoggerInfo;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (tableName == TableName.TDSPROJECTIONSETTING)
                {
                    for (int tempRow = 0; tempRow < dt.Rows.Count; tempRow++)
                    {
                        for (int gridColIndex = 0; gridColIndex < rgResult.Columns.Count; gridColIndex++)
                        {
                            string gridColumName = rgResult.Columns[gridColIndex].UniqueName;
                            string gridColHeaderName = rgResult.Columns[gridColIndex].HeaderText;
                            // Only three columns are checked, each by its own rule. A row can
                            // collect one message per failing column, appended with no delimiter.
                            // The first column needs one of two fixed values, and the second needs
                            // the same pair of values as the rent information check.
                            if (gridColumName == StringTable.Get(143021303) || gridColumName == StringTable.Get(143021236) || gridColumName == StringTable.Get(143020793))
                            {
                                if (ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]) != string.Empty)
                                {
                                    string gridCellvalue = ValueConverter.Str(dt.Rows[tempRow][gridColHeaderName]).ToLower();
                                    string cellMessage = string.Empty;
                                    if (gridColumName == StringTable.Get(143021303))
                                    {
                                        if (gridCellvalue != StringTable.Get(143266433) && gridCellvalue != StringTable.Get(143167622))
                                        {
                                            cellMessage = StringTable.Get(145963612);
                                        }
                                    }
                                    else if (gridColumName == StringTable.Get(143021236))
                                    {
                                        if (gridCellvalue != StringTable.Get(145963927) && gridCellvalue != StringTable.Get(145963931))
                                        {
                                            cellMessage = StringTable.Get(145963545);
                                        }
                                    }
                                    else if (gridColumName == StringTable.Get(143020793) && gridCellvalue != FormConstants.FALSE)
                                    {
                                        // The third column is skipped when its lowercased value
                                        // equals FormConstants.FALSE. Otherwise it is flagged when
                                        // ValueConverter.Int reads it as 0, or when it contains
                                        // StringTable.Get(143290084).
                                        if (ValueConverter.Int(gridCellvalue) == 0 || gridCellvalue.Contains(StringTable.Get(143290084)))
                                        {
                                            cellMessage = StringTable.Get(145963722);
                                        }
                                    }
                                    if (!ValueConverter.IsBlank(cellMessage))
                                    {
                                        fileLoggerInfo = cellMessage;
                                        if (!dt.Columns.Contains(Constants.FIELD_ERRORTRACEMESSAGE))
                                        {
                                            dt.Columns.Add(Constants.FIELD_ERRORTRACEMESSAGE, typeof(string));
                                        }
                                        dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] = dt.Rows[tempRow][Constants.FIELD_ERRORTRACEMESSAGE] + fileLoggerInfo;
                                    }
                                }
                            }
                        }
                    }
                }
                // The returned string is the last message assigned. Where rows run last to first,
                // that is normally the lowest flagged row's message: with rows 2 and 5 flagged,
                // row 5 is written first and row 2's message is returned.
                return fileLoggerInfo;
            }
            catch (Exception exc)
            {
                // On an exception, the messages already written to dt are kept and the
                // exception's message is returned, so the caller reports the check as failed.
                exc.ToString();
                return exc.Message;
            }
        }

        /// <summary>
        /// For Validating DATETIME,DOUBLE,BOOLEAN AND STRING Fields
        /// </summary>
        private bool ValidateFieldDataTypes(ref DataTable dt, RadGrid rgResult, HybridDictionary objInput, ref string fileLoggerInfo)
        {
            // mistMatchDataType counts flagged cells across all columns and is reported at the
            // end. checkFinalStatus turns false on the first flag and stays false.
            OrderedDictionary a_objFieldDefination = (OrderedDictionary)objInput[Constants.FIELDDEFINITION];
            int mistMatchDataType = 0;
            try
            {
                // progressKey ties the progress entries to the current user session. One
                // progStatus object is reused and published again for every column.
                string progressKey = BuildUserSessionKey();
                EntityProgStatus progStatus = new EntityProgStatus();
                progStatus.Count = 0;
                progStatus.CurrentPosition = 0;
                progStatus.Name = ProgressStatusMessage.LOADINGGRIDWITHVALIDATION;
                progStatus.Status = 0;

                DateTime date;
                date = new DateTime();
                double number;
                string cellValue = string.Empty;
                bool b;

                bool checkFinalStatus = true;
                for (int colCounter = 0; colCounter < rgResult.Columns.Count; colCounter++)
                {
                    progStatus.Count = rgResult.Columns.Count;
                    progStatus.CurrentPosition = colCounter + 1;
                    progStatus.Description = ProgressStatusMessage.VALIDATIONOFDATATYPEFOR;
                    progStatus.CodeTitle = ProgressStatusMessage.CODETITLE;
                    progStatus.Code = ProgressStatusMessage.VALIDATIONOFDATATYPEFOR;
                    progStatus.NameTitle = ProgressStatusMessage.NAMETITLE;
                    progStatus.Name = rgResult.Columns[colCounter].HeaderText;

                    // The position is held one short of the total on the last column. With 10
                    // columns the published positions are 1 to 9 and then 9 again, so this check
                    // never publishes a position equal to the count.
                    if (progStatus.CurrentPosition == progStatus.Count)
                    {

                        progStatus.CurrentPosition = progStatus.Count - 1;

                    }


                    ProgressInfo.SetEntityStatus(progressKey, progStatus);
                    // The column whose header equals StringTable.Get(145962314) is skipped. For
                    // the rest, the definition is found by unique name, the cell is read by header
                    // text, and the legend goes to header plus SHOWDATE_Column. dt must have both
                    // columns, or the method throws and returns false.
                    if (rgResult.Columns[colCounter].HeaderText != StringTable.Get(145962314))
                    {
                        ImportFieldDefinition fList = (ImportFieldDefinition)a_objFieldDefination[ValueConverter.Str(rgResult.Columns[colCounter].UniqueName)];
                        string headerName = rgResult.Columns[colCounter].HeaderText;
                        string dataTableColumnName = rgResult.Columns[colCounter].HeaderText + Constants.SHOWDATE_Column;

                        // Each field type has its own if, and a definition has one FieldType, so
                        // at most one block runs per column.
                        if (fList.FieldType == typeof(System.DateTime))
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                cellValue = ValueConverter.Str(dt.Rows[row][headerName]);
                                // Empty and NULL cells are skipped, and parsing uses the current
                                // culture. A cell that parses is still flagged when
                                // ValueConverter.Date gives a year before 1900, for example
                                // 15/06/1899 under a day-first culture.
                                if (cellValue != string.Empty && cellValue != DatabaseConstants.NULL)
                                {
                                    b = DateTime.TryParse(cellValue, out date);
                                    if ((b == true))
                                    {
                                        if (ValueConverter.Date(cellValue).Year < 1900)
                                        {
                                            mistMatchDataType++;
                                            checkFinalStatus = false;
                                            AddErrorRowIndex(ref fileLoggerInfo, row);

                                            dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;
                                        }
                                    }
                                    else
                                    {
                                        mistMatchDataType++;
                                        checkFinalStatus = false;
                                        AddErrorRowIndex(ref fileLoggerInfo, row);
                                        dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;
                                    }
                                }
                            }
                        }
                        if (fList.FieldType == typeof(System.Double))
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                cellValue = ValueConverter.Str(dt.Rows[row][headerName]);
                                // Only the empty string is skipped here, so a cell holding
                                // DatabaseConstants.NULL goes to double.TryParse and is flagged
                                // unless it parses. TryParse with default styles accepts thousands
                                // separators, so 1,250.50 passes under an English culture while
                                // 12abc is flagged.
                                if (cellValue != string.Empty)
                                {
                                    b = double.TryParse(cellValue, out number);
                                    if (b == false)
                                    {
                                        mistMatchDataType++;
                                        checkFinalStatus = false;
                                        AddErrorRowIndex(ref fileLoggerInfo, row);
                                        dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;
                                    }
                                }
                            }
                        }
                        if (fList.FieldType == typeof(System.Boolean))
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                cellValue = ValueConverter.Str(dt.Rows[row][headerName]);
                                // Boolean cells are rewritten in place. Empty or NULL becomes
                                // FormConstants.FALSE, the accepted true spellings become
                                // FormConstants.TRUE, and the false spellings become
                                // FormConstants.FALSE. TRUE and FALSE match only exactly, while
                                // the other spellings match in any case. Anything else is flagged
                                // and left as it is, and code reading dt after this check sees the
                                // normalized values.
                                if (cellValue == string.Empty || cellValue == DatabaseConstants.NULL)
                                {
                                    dt.Rows[row][headerName] = FormConstants.FALSE;
                                }
                                else if (cellValue == FormConstants.TRUE || string.Compare(cellValue.ToLower(), FormConstants.YES, true) == 0 || string.Compare(cellValue.ToLower(), FormConstants.YESSHORTCUT, true) == 0 || string.Compare(cellValue.ToLower(), FormConstants.Y, true) == 0)
                                {
                                    dt.Rows[row][headerName] = FormConstants.TRUE;
                                }
                                else if (cellValue == FormConstants.FALSE || string.Compare(cellValue.ToLower(), FormConstants.NO, true) == 0 || string.Compare(cellValue.ToLower(), FormConstants.NOSHORTCUT, true) == 0 || string.Compare(cellValue.ToLower(), FormConstants.N, true) == 0)
                                {
                                    dt.Rows[row][headerName] = FormConstants.FALSE;
                                }
                                else
                                {
                                    mistMatchDataType++;
                                    checkFinalStatus = false;
                                    AddErrorRowIndex(ref fileLoggerInfo, row);
                                    dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;

                                }
                            }
                        }
                        if (fList.FieldType == typeof(System.String))
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {

                                // The value is upper-cased before comparing. A text field holding
                                // any of the four DatabaseConstants TRUE, FALSE, Yes or No values
                                // is flagged. That test comes first, so such a value in a
                                // CATEGORYCODE or GENDER column is counted here and the scan goes
                                // on.
                                cellValue = ValueConverter.Str(dt.Rows[row][headerName]).ToUpper();
                                if (cellValue == DatabaseConstants.TRUE || cellValue == DatabaseConstants.FALSE || cellValue == DatabaseConstants.Yes || cellValue == DatabaseConstants.No)
                                {
                                    mistMatchDataType++;
                                    checkFinalStatus = false;
                                    AddErrorRowIndex(ref fileLoggerInfo, row);
                                    dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;

                                }
                                else if (headerName == TDSImportLabels.CATEGORYCODE || headerName == TDSImportLabels.GENDER)
                                {
                                    // In CATEGORYCODE and GENDER columns the value must match one
                                    // of five codes. break ends the row loop at the first failing
                                    // cell, so later rows of that column are neither flagged nor
                                    // counted. In a column with bad rows 3 and 7, only row 3 is
                                    // marked.
                                    if (cellValue != TDSImportLabels.D && cellValue != TDSImportLabels.F
                                        && cellValue != TDSImportLabels.M && cellValue != TDSImportLabels.T
                                        && cellValue != TDSImportLabels.P)
                                    {
                                        mistMatchDataType++;
                                        checkFinalStatus = false;
                                        AddErrorRowIndex(ref fileLoggerInfo, row);
                                        dt.Rows[row][dataTableColumnName] = Core.LegendColor.DATATYPEMISMATCH;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                ShowLegendMessage(LegendName.DATATYPEMISMATCH, mistMatchDataType, objInput);
                return checkFinalStatus;
            }
            catch (Exception exc)
            {
                // An exception abandons the remaining columns and returns false. Cells already
                // coloured keep their colour, and boolean values already normalized stay written.
                exc.ToString();
                return false;
            }
        }

        /// <summary>
        /// For Validating ISMANDATORY Fields
        /// </summary>
        private bool ValidateCompulsoryFields(ref DataTable dt, RadGrid rgResult, HybridDictionary objInput, ref string fileLoggerInfo)
        {
            // Setup matches the type check. The definitions and table name come from objInput, the
            // progress entry is published again per column with the last position held one short,
            // and compulsaryColNumber counts flagged cells rather than columns.
            OrderedDictionary a_objFieldDefination = (OrderedDictionary)objInput[Constants.FIELDDEFINITION];
            string tableName = ValueConverter.Str(objInput[(StringEnum.TABLENAME)]);
            try
            {
                string progressKey = BuildUserSessionKey();
                EntityProgStatus progStatus = new EntityProgStatus();
                progStatus.Count = 0;
                progStatus.CurrentPosition = 0;
                progStatus.Name = ProgressStatusMessage.LOADINGGRIDWITHVALIDATION;
                progStatus.Status = 0;

                int compulsaryColNumber = 0;
                bool checkFinalStatus = true;
                for (int headerCounter = 0; headerCounter < rgResult.Columns.Count; headerCounter++)
                {
                    progStatus.Count = rgResult.Columns.Count;
                    progStatus.CurrentPosition = headerCounter + 1;
                    progStatus.Description = ProgressStatusMessage.VALIDATIONOFISMANDATORYFIELDFOR;
                    progStatus.CodeTitle = StringTable.Get(145963309);
                    progStatus.Code = ProgressStatusMessage.VALIDATIONOFISMANDATORYFIELDFOR;
                    progStatus.NameTitle = ProgressStatusMessage.NAMETITLE;
                    progStatus.Name = rgResult.Columns[headerCounter].HeaderText;

                    if (progStatus.CurrentPosition == progStatus.Count)
                    {
                        progStatus.CurrentPosition = progStatus.Count - 1;
                    }


                    ProgressInfo.SetEntityStatus(progressKey, progStatus);

                    if (rgResult.Columns[headerCounter].HeaderText != StringTable.Get(145962314))
                    {
                        ImportFieldDefinition fList = (ImportFieldDefinition)a_objFieldDefination[ValueConverter.Str(rgResult.Columns[headerCounter].UniqueName)];
                        // For the EMPLOYEE table, a column whose unique name contains JOINDATE
                        // gets its compulsory flag set here, overriding the definition. It is
                        // never compulsory for the HOURLY category. Otherwise it is compulsory
                        // only when dt has the derived column: the lowercased FieldName with
                        // EMPLOYMENT removed, trimmed, followed by EMPLOYMENTTYPE.
                        if (tableName == TableName.EMPLOYEE && ValueConverter.Str(rgResult.Columns[headerCounter].UniqueName).Contains(TDSImportLabels.JOINDATE) && ValueConverter.Str(objInput[(StringEnum.CATEGORY)]) == FormConstants.HOURLY)
                        {
                            fList.IsFieldCompulsory = false;
                        }
                        else if (tableName == TableName.EMPLOYEE && ValueConverter.Str(rgResult.Columns[headerCounter].UniqueName).Contains(TDSImportLabels.JOINDATE) && ValueConverter.Str(objInput[(StringEnum.CATEGORY)]) != FormConstants.HOURLY)
                        {
                            string contractedEmpColumn = fList.FieldName.ToLower().Replace(TDSImportLabels.EMPLOYMENT, string.Empty).Trim() + TDSImportLabels.EMPLOYMENTTYPE;
                            if (dt.Columns.Contains(contractedEmpColumn))
                            {
                                fList.IsFieldCompulsory = true;
                            }
                            else
                            {
                                fList.IsFieldCompulsory = false;
                            }
                        }

                        string headerName = rgResult.Columns[headerCounter].HeaderText;
                        string dataTableColumnName = rgResult.Columns[headerCounter].HeaderText + Constants.SHOWDATE_Column;
                        // For Depent Column
                        string dependantColumnName = fList.DependantColumnName;
                        string dependantValueData = fList.DependantCheckValue;
                        if (!fList.IsFieldCompulsory)
                        {
                            // A field that is not compulsory is still value-checked for the
                            // EMPLOYEE table. The SEX, short-tag and presumptive columns accept
                            // only their listed values, compared lowercased, or an empty cell. Any
                            // other table or column passes every row.
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                string dtvalue = ValueConverter.Str(dt.Rows[row][headerName]);
                                bool isValidValue = true;

                                if (tableName == @TableName.EMPLOYEE)
                                {
                                    if (headerName.ToLower() == @TDSImportLabels.SEX || headerName.ToLower() == @Prospective.EMP_PRIVATE_SHORT_TAGNAME || headerName.ToLower() == @Prospective.EMP_PRIVATE_PRESUMPTIVE)
                                    {
                                        if (headerName.ToLower() == @TDSImportLabels.SEX)
                                        {
                                            if (dtvalue.ToLower() != @TDSImportLabels.CAPS_M && dtvalue.ToLower() != @TDSImportLabels.SMALLM && dtvalue.ToLower() != StringTable.Get(145963456) && dtvalue.ToLower() != @TDSImportLabels.SMALLF && dtvalue.ToLower() != @TDSImportLabels.TEXT_MALE && dtvalue.ToLower() != @TDSImportLabels.TEXT_FEMALE && dtvalue.ToLower() != StringTable.Get(145963401) && dtvalue.ToLower() != @TDSImportLabels.SMALLT && dtvalue.ToLower() != @TDSImportLabels.TG && dtvalue.ToLower() != @TDSImportLabels.TEXT_TRANSGENDER && dtvalue.ToLower() != string.Empty)
                                            {
                                                isValidValue = false;
                                            }
                                        }
                                        else if (headerName.ToLower() == @Prospective.EMP_PRIVATE_SHORT_TAGNAME)
                                        {
                                            if (dtvalue.ToLower() != @TDSImportLabels.Y && dtvalue.ToLower() != @TDSImportLabels.N && dtvalue.ToLower() != string.Empty)
                                            {
                                                isValidValue = false;
                                            }
                                        }
                                        else if (headerName.ToLower() == @Prospective.EMP_PRIVATE_PRESUMPTIVE)
                                        {
                                            if (dtvalue.ToLower() != @Prospective.PRESUMPTIVEINCOME && dtvalue.ToLower() != @Prospective.PRESUMPTIVEINCOME_R && dtvalue.ToLower() != @Prospective.NOPRESUMPTIVEINCOME && dtvalue.ToLower() != string.Empty)
                                            {
                                                isValidValue = false;
                                            }
                                        }
                                    }
                                }
                                // A failing cell colours its legend companion, adds one to the
                                // count and passes its row to AddErrorRowIndex. This happens once
                                // per failing cell, so a row with two bad columns is passed twice.
                                if (!isValidValue)
                                {
                                    checkFinalStatus = false;
                                    dt.Rows[row][dataTableColumnName] = Core.LegendColor.COMPULSORYDATA;
                                    compulsaryColNumber++;
                                    AddErrorRowIndex(ref fileLoggerInfo, row);
                                }
                            }
                        }
                        else if (fList.IsFieldCompulsory)
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                bool skipValidation = false;
                                // skipValidation decides whether the empty check below runs; true
                                // means it runs. Without a usable dependant column the check runs
                                // for every row. Otherwise it runs when DependantCheckValue
                                // contains the row's dependant value as a substring. With check
                                // value A,B, a row holding B is checked and one holding C is not.
                                // An empty dependant value is always contained, so that row is
                                // checked.
                                if (dependantColumnName.Length > 0 && dt.Columns.Contains(dependantColumnName))
                                {
                                    string dependantData = ValueConverter.Str(dt.Rows[row][dependantColumnName]);
                                    skipValidation = dependantValueData.Contains(dependantData);
                                }
                                else
                                {
                                    skipValidation = true;
                                }

                                bool isValidValue;
                                string dtvalue = ValueConverter.Str(dt.Rows[row][headerName]);
                                // For the EMPLOYEEKYC table, the DOCTYPE column is compared
                                // lowercased against seven allowed document types, and the
                                // dependant setting is not consulted.
                                if (tableName == TableName.EMPLOYEEKYC && headerName.ToLower() == ImportUtilityArea.DOCTYPE)
                                {
                                    if (dtvalue.ToLower() != ImportUtilityArea.PAN && dtvalue.ToLower() != ImportUtilityArea.PASSPORT && dtvalue.ToLower() != ImportUtilityArea.DRIVINGLICENSE && dtvalue.ToLower() != ImportUtilityArea.VOTERID && dtvalue.ToLower() != ImportUtilityArea.ELECTRICITYBILLBILL && dtvalue.ToLower() != ImportUtilityArea.BANKDETAILS && dtvalue.ToLower() != ImportUtilityArea.ADHAAR)
                                    {
                                        isValidValue = false;
                                    }
                                    else
                                    {
                                        isValidValue = true;
                                    }
                                }
                                else
                                {
                                    isValidValue = true;
                                    if (skipValidation == true)
                                    {
                                        // For any other compulsory column, a cell fails only when
                                        // the dependant rule applies to the row and the cell is
                                        // empty or equals DatabaseConstants.NULL.
                                        if (dtvalue == string.Empty || dtvalue == DatabaseConstants.NULL)
                                        {
                                            isValidValue = false;
                                        }
                                    }
                                }

                                if (!isValidValue)
                                {
                                    checkFinalStatus = false;
                                    dt.Rows[row][dataTableColumnName] = Core.LegendColor.COMPULSORYDATA;
                                    compulsaryColNumber++;
                                    AddErrorRowIndex(ref fileLoggerInfo, row);
                                }
                            }
                        }
                    }
                }
                // As in the other boolean checks, the count is reported even when zero. An
                // exception anywhere in the try returns false without a legend message and leaves
                // earlier marks in dt.
                ShowLegendMessage(LegendName.COMPULSORYDATA, compulsaryColNumber, objInput);
                return checkFinalStatus;
            }
            catch (Exception exc)
            {
                exc.ToString();
                return false;
            }
        }
    }
}
