/*
 * Merges values from an uploaded spreadsheet into a salary-processing grid. It either writes those
 * values into the grid table or builds update data for a DAO. Save, Create and Update all pass the
 * caller's HybridDictionary to ProcessImport, which reads every input from Hash. ProcessImport
 * picks a DAO and a session key by Source, gets the grid, reads and then deletes the upload, and
 * matches each grid row to sheet rows by the employee ID in the sheet's first column. Outcomes are
 * reported only through the ModelBase Message, ExcMessage, ResultType and DataSource properties.
 * Load returns the stored grid for a source mapped from Action, and Delete only keeps the
 * dictionary in Hash.
 */
namespace EasyPay.Model
{
    using EasyPay.Model.DAO;
    using EasyPay.Utils;
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Each IModel entry point first stores its argument in the inherited Hash, so Hash always
    /// reflects the most recent call's dictionary.
    /// </summary>
    public class M_SalaryProcess_ImportData : ModelBase, IModel
    {
        public M_SalaryProcess_ImportData()
        {
        }

        /// <summary>
        /// Save passes the OverWrite mode, Create passes Save, and Update passes Update, so the
        /// CRUD names do not line up one-to-one.
        /// </summary>
        void IModel.Save(object c)
        {
            ProcessImport(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ProcessImport(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ProcessImport(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Does nothing unless c is a HybridDictionary and Action is "Attendance", "Loan" or
        /// "Claim". It reads the keys Source, Control, Upload, Sheet, FingerControl and
        /// HasChangeValue from Hash.
        /// </summary>
        private void ProcessImport(object c, Enums.CRUDMode crudMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                string errorMessage = string.Empty;
                if ((ValueConverter.Str(Hash["Action"]) == "Attendance") || (ValueConverter.Str(Hash["Action"]) == "Loan") || (ValueConverter.Str(Hash["Action"]) == "Claim"))
                {
                    int updatedCount;
                    DataTable gridTable = null;
                    IDao dao = null;
                    string sessionName = string.Empty;
                    // Source picks the DAO and the session key. Any other Source leaves dao null
                    // and sessionName empty, and then none of the three merge branches below runs.
                    if (ValueConverter.Str(Hash["Source"]) == "Excel")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("SalaryProcess.EffectiveSalary.SHT_Excel_Temp");
                        sessionName = "SalaryProcessImportData_Excel";
                    }
                    else if (ValueConverter.Str(Hash["Source"]) == "MobileExcel")
                    {
                        sessionName = "SalaryProcessImportData_MobileExcel";
                        dao = (IDao)ObjectFactory.CreateObject("SalaryProcess.EffectiveSalary.EffectiveSalaryMobile");
                    }
                    else if (ValueConverter.Str(Hash["Source"]) == "Fingerprint")
                    {
                        sessionName = "SalaryProcessImportData_Fingerprint";
                        dao = (IDao)ObjectFactory.CreateObject("SalaryProcess.ImportData.EffectiveSalaryFpSystem");
                    }
                    // One dictionary is shared by every GetStringData call and by the final
                    // UpdateData call. A key set for one cell, such as PayCodeID in the
                    // Fingerprint branch, stays in it for later calls unless it is overwritten.
                    HybridDictionary dictionary = new HybridDictionary();
                    // With Control "Attendance", the store is rebuilt from Hash before the grid
                    // for this Source is fetched. Otherwise the grid is whatever the session holds
                    // under sessionName.
                    if (ValueConverter.Str(Hash["Control"]) == "Attendance")
                    {
                        SalaryProcessImportDataStore.CreateDataStore(Hash);
                        gridTable = (DataTable)SalaryProcessImportDataStore.GetDataStore(ValueConverter.Str(Hash["Source"]));
                    }
                    else
                    {
                        gridTable = (DataTable)SessionValue.GetSessionValue(sessionName);
                    }
                    // Reads the sheet named by Hash["Sheet"] from the file path in Hash["Upload"].
                    // Any read error comes back through errorMessage instead of an exception.
                    DataTable dt = new DAL.XLDataTier().ExecuteDataTable(StringTable.ResolveString(145893171), ValueConverter.Str(Hash["Upload"]), ValueConverter.Str(Hash["Sheet"]), out errorMessage);
                    // The upload is deleted before dt is checked, so the file is removed even when
                    // reading it produced no table.
                    FileInfo info = new FileInfo(ValueConverter.Str(Hash["Upload"]));

                    // Delete the uploaded file to free up disk space.
                    try
                    {
                        // Exceptions from the delete are caught and dropped, so a locked or
                        // already-missing file does not stop the import.
                        info.Delete();
                    }
                    catch (Exception exception)
                    {
                        exception.ToString();
                    }

                    // A failed read returns at this point without setting Message or ResultType,
                    // so the caller sees whatever result values the model already held.
                    if (dt == null)
                    {
                        return;
                    }
                    StringBuilder messageBuilder = new StringBuilder();
                    StringBuilder dataBuilder = new StringBuilder();
                    string columnList = string.Empty;
                    // Builds a lookup string of lowercase grid column names, each wrapped in "]"
                    // marks. For example, columns EmployeeID and OT give "]employeeid]]ot]".
                    // Searching for "]ot]" then matches only a whole name and does not match
                    // "]total]".
                    for (int i = 0; i < gridTable.Columns.Count; i++)
                    {
                        columnList = columnList + "]" + gridTable.Columns[i].ColumnName.ToLower() + "]";
                    }
                    // mode is the Control value. "Attendance" builds DAO update strings, while the
                    // source-named modes ("Excel", "MobileExcel") and "Payment" write straight
                    // into the grid.
                    string mode = ValueConverter.Str(Hash["Control"]);
                    if (ValueConverter.Str(Hash["Source"]) == "Excel")
                    {
                        // headerCount makes the Add_New header string get appended once per
                        // import, before the first UpdateGrid entry.
                        int headerCount = 0;
                        for (int row = 0; row < gridTable.Rows.Count; row++)
                        {
                            string employeeId = ValueConverter.Str(gridTable.Rows[row]["EmployeeID"]);
                            // Column 0 of the sheet is treated as the employee ID key. The ID is
                            // placed inside single quotes in a DataView filter expression.
                            string filter = "[" + dt.Columns[0].ColumnName + "]='" + employeeId + "'";
                            dt.DefaultView.RowFilter = filter;
                            // Grid rows with no matching sheet row are left untouched. For a
                            // match, Select is set, and only the first filtered sheet row
                            // (DefaultView[0]) supplies values.
                            if (dt.DefaultView.Count != 0)
                            {
                                gridTable.Rows[row]["Select"] = true;
                                // The loop starts at index 2, so sheet columns 0 and 1 are never
                                // copied as values.
                                for (int col = 2; col < dt.Columns.Count; col++)
                                {
                                    string columnName = string.Empty;
                                    string trimmedName = string.Empty;
                                    columnName = dt.Columns[col].ColumnName;
                                    // trimmedName is used to match and index grid columns, while
                                    // the untrimmed columnName reads the sheet cell. A sheet
                                    // header such as " OT " still maps to grid column OT.
                                    trimmedName = dt.Columns[col].ColumnName.Trim();
                                    if (columnList.Contains("]" + trimmedName.ToLower() + "]"))
                                    {
                                        if (dt.DefaultView.Count == 0)
                                        {
                                            gridTable.Rows[row][columnName] = DBNull.Value;
                                        }
                                        else if (ValueConverter.IsEmpty(dt.DefaultView[0][columnName]))
                                        {
                                            // An empty sheet cell becomes 0 in the grid, except in
                                            // Attendance mode, where the grid keeps its value.
                                            if (mode != "Attendance")
                                            {
                                                gridTable.Rows[row][trimmedName] = 0;
                                            }
                                        }
                                        else
                                        {
                                            double excelValue = ValueConverter.Dbl(dt.DefaultView[0][columnName]);
                                            // Each matched column needs a companion grid column
                                            // "<name>_Original" holding the value to compare
                                            // against.
                                            double originalValue = ValueConverter.Dbl(gridTable.Rows[row][trimmedName + "_Original"]);
                                            // A sheet value below the original is not applied and
                                            // adds a message line instead. For example, original 8
                                            // and sheet 6 gives a message, while sheet 10 goes on.
                                            // Any message turns the whole result into an Error,
                                            // but grid cells already written for other columns
                                            // stay changed.
                                            if (originalValue > excelValue)
                                            {
                                                messageBuilder.Append("Control '" + employeeId + "' have different value with Excel file, the columns is '" + columnName + "' and the value in grid make it '" + excelValue + "' less then the Excel file '" + originalValue + "'.\n");
                                            }
                                            else if (mode == "Attendance")
                                            {
                                                // In Attendance mode each accepted cell becomes one
                                                // UpdateGrid string built from the employee, the
                                                // sheet column name, the value and the row's
                                                // Mini_SerialID. The header string comes first.
                                                if (headerCount == 0)
                                                {
                                                    dictionary["Action"] = "Add_New";
                                                    dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                                    headerCount++;
                                                }
                                                dictionary["Action"] = "UpdateGrid";
                                                dictionary["EmployeeID"] = employeeId;
                                                dictionary["ActiveCodeField"] = columnName;
                                                dictionary["EnterValue"] = excelValue;
                                                dictionary["SerialID"] = ValueConverter.Int(gridTable.Rows[row]["Mini_SerialID"]);
                                                dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                            }
                                            else if (mode == "Excel")
                                            {
                                                // The value is written into the grid only when
                                                // Control is "Excel". Other Control values leave the
                                                // cell as it is.
                                                gridTable.Rows[row][trimmedName] = excelValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash["Source"]) == "MobileExcel")
                    {
                        // Same row-by-row merge as the Excel branch, but here a failed row filter
                        // is caught, and empty cells are zeroed only when Control is
                        // "MobileExcel".
                        int headerCount = 0;
                        for (int row = 0; row < gridTable.Rows.Count; row++)
                        {
                            string employeeId = ValueConverter.Str(gridTable.Rows[row]["EmployeeID"]);
                            string filter = "[" + dt.Columns[0].ColumnName + "]='" + employeeId + "'";
                            try
                            {
                                // If the filter expression cannot be applied, the grid row is
                                // skipped, with Select unchanged and no values copied.
                                dt.DefaultView.RowFilter = filter;
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            if (dt.DefaultView.Count != 0)
                            {
                                gridTable.Rows[row]["Select"] = true;
                                for (int col = 2; col < dt.Columns.Count; col++)
                                {
                                    string columnName = string.Empty;
                                    string trimmedName = string.Empty;
                                    trimmedName = dt.Columns[col].ColumnName.Trim();
                                    columnName = dt.Columns[col].ColumnName;
                                    if (columnList.Contains("]" + trimmedName.ToLower() + "]"))
                                    {
                                        if (dt.DefaultView.Count == 0)
                                        {
                                            gridTable.Rows[row][trimmedName] = DBNull.Value;
                                        }
                                        else if (ValueConverter.IsEmpty(dt.DefaultView[0][columnName]))
                                        {
                                            // An empty sheet cell resets the grid cell to 0 only
                                            // in MobileExcel mode. In every other mode the grid
                                            // keeps its current value.
                                            if (mode == "MobileExcel")
                                            {
                                                gridTable.Rows[row][trimmedName] = 0;
                                            }
                                        }
                                        else
                                        {
                                            double excelValue = ValueConverter.Dbl(dt.DefaultView[0][columnName]);
                                            double originalValue = ValueConverter.Dbl(gridTable.Rows[row][trimmedName + "_Original"]);
                                            if (originalValue > excelValue)
                                            {
                                                messageBuilder.Append("Control '" + employeeId + "' have different value with Excel file, the columns is '" + columnName + "' and the value in grid make it '" + excelValue + "' less then the Excel file '" + originalValue + "'.\n");
                                            }
                                            else if (mode == "Attendance")
                                            {
                                                if (headerCount == 0)
                                                {
                                                    dictionary["Action"] = "Add New";
                                                    dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                                    headerCount++;
                                                }
                                                dictionary["Action"] = "UpdateGrid";
                                                dictionary["EmployeeID"] = employeeId;
                                                dictionary["ActiveCodeField"] = columnName;
                                                dictionary["EnterValue"] = excelValue;
                                                dictionary["SerialID"] = ValueConverter.Int(gridTable.Rows[row]["Mini_SerialID"]);
                                                dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                            }
                                            else if (mode == "MobileExcel")
                                            {
                                                // The value is copied into the grid only when
                                                // Control is "MobileExcel".
                                                gridTable.Rows[row][trimmedName] = excelValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash["Source"]) == "Fingerprint")
                    {
                        // Leave-encashment data is loaded only in Attendance mode. Otherwise the
                        // table stays empty and is never filtered.
                        DataTable encashmentTable = new DataTable();
                        int headerCount = 0;
                        if (mode == "Attendance")
                        {
                            encashmentTable = EasyPay.Core.LeaveEncashment.GetLeaveEncashmentData();
                        }
                        for (int row = 0; row < gridTable.Rows.Count; row++)
                        {
                            string employeeId = ValueConverter.Str(gridTable.Rows[row]["EmployeeID"]);
                            string filter = "[" + dt.Columns[0].ColumnName + "]='" + employeeId + "'";
                            dt.DefaultView.RowFilter = filter;
                            if (dt.DefaultView.Count != 0)
                            {
                                gridTable.Rows[row]["Select"] = true;
                                // Per-row flag, reset for every grid row and set once any sheet
                                // column of that row matches a grid column. The checks below read
                                // it after it has been set.
                                bool columnMatched = false;
                                for (int col = 2; col < dt.Columns.Count; col++)
                                {
                                    string columnName = string.Empty;
                                    string lowerName = string.Empty;
                                    columnName = dt.Columns[col].ColumnName;
                                    // The grid is indexed by this lowercased name, relying on
                                    // DataTable's column lookup matching names without regard to
                                    // case.
                                    lowerName = columnName.ToLower().Trim();
                                    if (columnList.Contains("]" + lowerName + "]"))
                                    {
                                        columnMatched = true;
                                        if (ValueConverter.IsEmpty(dt.DefaultView[0][columnName]))
                                        {
                                            // Empty cells are acted on only in Payment mode. If
                                            // the grid held a nonzero value, the row is flagged
                                            // with K_HasChange = 1 and the column name is appended
                                            // to HasChangeColumn in the same "]name]" form. For
                                            // example, "]ot]" plus payin gives "]ot]]payin]".
                                            if (mode == "Payment")
                                            {
                                                if (ValueConverter.Dbl(gridTable.Rows[row][lowerName]) != 0.0)
                                                {
                                                    gridTable.Rows[row]["K_HasChange"] = 1;
                                                    gridTable.Rows[row]["HasChangeColumn"] = (ValueConverter.Str(gridTable.Rows[row]["HasChangeColumn"]) + "]" + lowerName + "]");
                                                }
                                                // For the payin column the value itself is cleared.
                                                // For other matched columns the companion
                                                // "<name>_IsRole" cell is cleared instead.
                                                if (columnName.ToLower() == "payin")
                                                {
                                                    gridTable.Rows[row][lowerName] = DBNull.Value;
                                                }
                                                else if (columnMatched)
                                                {
                                                    gridTable.Rows[row][lowerName + "_IsRole"] = DBNull.Value;
                                                }
                                                else
                                                {
                                                    gridTable.Rows[row][lowerName] = DBNull.Value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            double excelValue = ValueConverter.Dbl(dt.DefaultView[0][columnName]);
                                            // In Attendance mode an employee missing from the
                                            // encashment data produces no update string at all,
                                            // even though the grid row was marked Select.
                                            if (mode == "Attendance")
                                            {
                                                encashmentTable.DefaultView.RowFilter = "EmployeeID='" + employeeId + "'";
                                                if (encashmentTable.DefaultView.Count > 0)
                                                {
                                                    // Multiplies the employee's BasicPay by the sheet
                                                    // value. For example, BasicPay 500 and a sheet value
                                                    // of 2 give 1000, which is sent as BasicPay below.
                                                    double basicPayAmount = ValueConverter.Dbl(encashmentTable.DefaultView[0]["BasicPay"]) * ValueConverter.Dbl(dt.DefaultView[0][columnName]);
                                                    if (headerCount == 0)
                                                    {
                                                        dictionary["Action"] = "Add_New";
                                                        dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                                        headerCount++;
                                                    }
                                                    dictionary["Action"] = "UpdateGrid";
                                                    dictionary["EmployeeID"] = employeeId;
                                                    // A name like "OT_Original" is sent as "OT" by
                                                    // cutting at "_Original". The test lowercases the
                                                    // name, but IndexOf looks for the exact text
                                                    // "_Original".
                                                    if (columnName.ToLower().Contains("original"))
                                                    {
                                                        dictionary["ActiveCodeField"] = columnName.Remove(columnName.IndexOf("_Original"));
                                                    }
                                                    else
                                                    {
                                                        dictionary["ActiveCodeField"] = columnName;
                                                    }
                                                    dictionary["EnterValue"] = excelValue;
                                                    dictionary["IsCount"] = columnMatched;
                                                    // FingerControl is copied from the caller's Hash as
                                                    // an integer into every entry.
                                                    dictionary["FingerControl"] = ValueConverter.Int(Hash["FingerControl"]);
                                                    dictionary["SerialID"] = ValueConverter.Int(gridTable.Rows[row]["Mini_SerialID"]);
                                                    // The encashment fields are added only when
                                                    // columnMatched is set. Once added, they stay in the
                                                    // shared dictionary for every later entry.
                                                    if (columnMatched)
                                                    {
                                                        dictionary["PayCodeCalculationID"] = ValueConverter.Int(encashmentTable.DefaultView[0]["PayCodeCalculationID"]);
                                                        dictionary["PayCodeID"] = ValueConverter.Int(encashmentTable.DefaultView[0]["PayCodeID"]);
                                                        dictionary["BasicPay"] = basicPayAmount;
                                                        dictionary["TotalHour"] = ValueConverter.Dbl(encashmentTable.DefaultView[0]["PayCodeID"]);
                                                        dictionary["ToleranceTypeID"] = ValueConverter.Int(encashmentTable.DefaultView[0]["ToleranceTypeID"]);
                                                    }
                                                    dataBuilder.Append(dao.GetStringData(dictionary, out errorMessage));
                                                }
                                            }
                                            else if ((ValueConverter.Dbl(gridTable.Rows[row][lowerName]) != excelValue) || ValueConverter.Bool(Hash["HasChangeValue"]))
                                            {
                                                // Outside Attendance mode a cell is written only
                                                // when the sheet value differs from the grid or
                                                // Hash["HasChangeValue"] forces it. Each write marks
                                                // the row with K_HasChange and adds the column to
                                                // HasChangeColumn.
                                                gridTable.Rows[row]["K_HasChange"] = 1;
                                                gridTable.Rows[row]["HasChangeColumn"] = (ValueConverter.Str(gridTable.Rows[row]["HasChangeColumn"]) + "]" + lowerName + "]");
                                                if (columnName.ToLower() == "payin")
                                                {
                                                    gridTable.Rows[row][lowerName] = excelValue;
                                                }
                                                else if (columnMatched)
                                                {
                                                    gridTable.Rows[row][lowerName] = excelValue;
                                                    // For matched non-payin columns, a nonzero value
                                                    // also sets a second flag column to 1. That column's
                                                    // name is resolved through StringTable.
                                                    if (excelValue != 0.0)
                                                    {
                                                        gridTable.Rows[row][StringTable.ResolveString(144765968)] = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    gridTable.Rows[row][lowerName] = excelValue;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Message lines take priority: any message makes the result an Error, and
                    // DataSource is left unset. Without messages, non-Attendance modes report
                    // Success with DataSource 1 and never call the DAO.
                    if (messageBuilder.Length > 0)
                    {
                        base.Message = messageBuilder.ToString();
                        base.ExcMessage = string.Empty;
                        base.ResultType = Enums.Result.Error;
                    }
                    else if (mode != "Attendance")
                    {
                        base.Message = "Process completed successfully";
                        base.ExcMessage = string.Empty;
                        base.ResultType = Enums.Result.Success;
                        base.DataSource = 1;
                    }
                    else
                    {
                        // The action combines the Source name, for example
                        // "Import_ExcelAttendance". Data receives the StringBuilder object itself,
                        // not its text.
                        dictionary["Action"] = "Import_" + ValueConverter.Str(Hash["Source"]) + "Attendance";
                        dictionary["Data"] = dataBuilder;
                        updatedCount = dao.UpdateData(dictionary, out errorMessage);
                        // The store key is built from Source, for example
                        // "ImportData_Excel_Attendance". That store entry is cleared whether or
                        // not the update succeeded.
                        string storeKey = "ImportData_" + ValueConverter.Str(Hash["Source"]) + "_Attendance";
                        SalaryProcessImportDataStore.Clear(storeKey);
                        // A positive count from UpdateData means Success with DataSource 2. A
                        // count of 0 or less means Error, with the DAO's error text placed in
                        // ExcMessage.
                        if (updatedCount > 0)
                        {
                            base.ResultType = Enums.Result.Success;
                            base.DataSource = 2;
                            base.Message = "Update success";
                            base.ExcMessage = string.Empty;
                        }
                        else
                        {
                            base.ResultType = Enums.Result.Error;
                            base.DataSource = 0;
                            base.Message = "Update failure";
                            base.ExcMessage = errorMessage;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when Control is "Load". Action picks the stored grid: Attendance reads the
        /// Excel store, Loan reads MobileExcel, and Claim reads Fingerprint.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Control"]) == "Load")
                {
                    if ((ValueConverter.Str(Hash["Action"]) == "Attendance") || (ValueConverter.Str(Hash["Action"]) == "Loan") || (ValueConverter.Str(Hash["Action"]) == "Claim"))
                    {
                        string source = string.Empty;
                        if (ValueConverter.Str(Hash["Action"]) == "Attendance")
                        {
                            source = "Excel";
                        }
                        else if (ValueConverter.Str(Hash["Action"]) == "Loan")
                        {
                            source = "MobileExcel";
                        }
                        else if (ValueConverter.Str(Hash["Action"]) == "Claim")
                        {
                            source = "Fingerprint";
                        }
                        base.DataSource = SalaryProcessImportDataStore.GetDataStore(source);
                        base.ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage at this point replaces the Success set above with an
                    // Error and the message "Loading failure".
                    if (!ValueConverter.IsEmpty(base.ExcMessage))
                    {
                        base.Message = "Loading failure";
                        base.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete only records the dictionary in Hash and sets no result values.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
            }
        }
    }
}
