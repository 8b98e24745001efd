/*
 * Routes import requests that arrive as a HybridDictionary to spreadsheet readers, flat-file
 * helpers and a DAO that ObjectFactory builds from one resolved name. Each interface entry point
 * stores the dictionary in Hash and proceeds only when one guard entry equals a fixed value; a
 * second selector entry then picks the branch. Results go back through the inherited DataSource,
 * ExcMessage, Message and ResultType members. A branch sets Success, and a final check turns the
 * outcome into Error whenever ExcMessage is non-empty. Save, Create and Update all go through
 * SaveModel and differ only in the CRUD mode they pass. The spreadsheet data branch can also
 * reshape a grid of header and row labels into one row per cell.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;
using DAL;
using EasyPay.Model;
using EasyPay.Utils;
using EasyPayDomain;
using System.Collections.Generic;
using EasyPay.Core;
namespace EasyPay.Model
{
    /// <summary>
    /// Declares no fields of its own; Hash and the result members are used here without being
    /// declared, so a call can still see values left by the previous call unless it overwrites
    /// them.
    /// </summary>
    public class M_AttendanceImportUtility : ModelBase, IModel
    {
        public M_AttendanceImportUtility()
        {
        }

        #region IModel Implementation

        void IModel.Save(object c)
        {
            SaveModel(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveModel(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveModel(c, Enums.CRUDMode.Update);
        }
        #endregion

        /// <summary>
        /// Input that is not a HybridDictionary is ignored, and all result members are left
        /// unchanged. The insert runs only when the guard entry matches and the selector equals one
        /// of six accepted values. The CRUD mode does not change which call is made.
        /// </summary>
        private void SaveModel(object c, Enums.CRUDMode CUD)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // All six selector values share the same insert path, so adding a value to
                    // this test routes it to InsertData with no other change.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146577034) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143119890) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143119618) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116997) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143120226) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143119555))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));

                        // InsertData receives the whole dictionary, so every entry the caller put
                        // in Hash reaches the DAO; its error text comes back through ExcMessage.
                        DataSource = dao.InsertData(Hash, out ExcMessage);

                        Message = CUD == Enums.CRUDMode.Save ? StringTable.ResolveString(146576763) : StringTable.ResolveString(146576763);
                        // A null message from the DAO is normalised to empty, so the check below
                        // treats it as no error.
                        ExcMessage = ExcMessage ?? string.Empty;
                        ResultType = Enums.Result.Success;
                    }

                    // This check sits outside the selector test, so when no selector matched,
                    // whatever ExcMessage already holds can still turn the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the guard and selector the same way SaveModel does. Each selector value picks
        /// exactly one branch, and a selector that matches none leaves DataSource and ResultType as
        /// they were.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Collects error text from helpers that return it through an out parameter; only
                // some branches copy it into ExcMessage.
                string strErrorMessage = string.Empty;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146576687))
                    {
                        XLDataTier XlReader = new XLDataTier();
                        string strFileName = ValueConverter.Str(Hash[StringTable.ResolveString(146576698)]);
                        // Contains is tested first, so a missing flag counts as false without its
                        // entry being read.
                        if (Hash.Contains(StringTable.ResolveString(146576662)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576662)]))
                        {
                            // When the flag is set, a fixed suffix is appended to the path. The
                            // data branch below uses the same flag but starts with a different
                            // suffix.
                            strFileName += StringTable.ResolveString(143289908);
                        }
                        DataSource = XlReader.ExecuteSheetNamesDataTable(strFileName, out strErrorMessage);
                        ExcMessage = strErrorMessage;

                        // Success is set even when the reader reports an error; the closing
                        // ExcMessage check then turns it into Error.
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116922))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143117945))
                    {
                        // Loads column names for a flat file from the integer form of one entry
                        // plus the file path. A null table sets Error here, and any message placed
                        // in ExcMessage is also caught by the closing check.
                        DataSource = FlatFileImporting.LoadMappingColumnNames(ValueConverter.Int(Hash[StringTable.ResolveString(143118028)]), ValueConverter.Str(Hash[StringTable.ResolveString(146576698)]), out ExcMessage);
                        if (DataSource != null)
                        {
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146576867))
                    {
                        XLDataTier XlReader = new XLDataTier();
                        string strXLFile = ValueConverter.Str(Hash[StringTable.ResolveString(146576698)]);
                        string strWorkSheet = ValueConverter.Str(Hash[StringTable.ResolveString(146576836)]);

                        // ColumnNames returns no error text, so this branch reports Success unless
                        // ExcMessage already holds text.
                        DataSource = XlReader.ColumnNames(strXLFile, strWorkSheet);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146576863))
                    {
                        // This entry decides the reader. Either of two values leads to the
                        // spreadsheet path; any other value is converted to an int and passed to
                        // the flat-file loader in the else branch. The same two values are the
                        // rows flagged true in the list that a later branch builds.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143120197)]) == StringTable.ResolveString(143121800) || ValueConverter.Str(Hash[StringTable.ResolveString(143120197)]) == StringTable.ResolveString(146576808))
                        {
                            XLDataTier XlReader = new XLDataTier();
                            string strXLFile = ValueConverter.Str(Hash[StringTable.ResolveString(146576698)]);
                            string strWorkSheet = ValueConverter.Str(Hash[StringTable.ResolveString(146576836)]);
                            if (Hash.Contains(StringTable.ResolveString(146576662)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576662)]))
                            {
                                // With the flag set, the first read uses this suffix; the block
                                // below swaps it for the other suffix and reads the same sheet a
                                // second time.
                                strXLFile += StringTable.ResolveString(143289593);
                            }
                            // The column-mapping entry is passed as it is stored in Hash, without
                            // a cast.
                            DataSource = XlReader.ExecuteDataTable(Hash[StringTable.ResolveString(146576818)], strXLFile, strWorkSheet, out strErrorMessage);
                            ExcMessage = strErrorMessage;

                            if (Hash.Contains(StringTable.ResolveString(146576662)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576662)]))
                            {
                                // string.Replace changes every occurrence of the first suffix in
                                // the path, not only the trailing one.
                                strXLFile = strXLFile.Replace(StringTable.ResolveString(143289593), StringTable.ResolveString(143289908));
                                DataTable dt = XlReader.ExecuteDataTable(Hash[StringTable.ResolveString(146576818)], strXLFile, strWorkSheet, out strErrorMessage);
                                // Only a non-empty second error replaces the first, so an error
                                // from the first read survives a clean second read.
                                if (!ValueConverter.IsEmpty(strErrorMessage))
                                    ExcMessage = strErrorMessage;
                                // Column 0 of the first read is copied into the second table one
                                // row lower: first-table row i lands in second-table row i + 1, so
                                // row 1 goes to row 2 and row 5 to row 6. Row 0 is not copied. If
                                // the first read returned null or no rows, DataSource keeps the
                                // first result and the second table is dropped.
                                if (DataSource != null && ((DataTable)DataSource).Rows.Count > 0)
                                {
                                    DataTable dt_temp = (DataTable)DataSource;
                                    for (int i = 1; i < dt_temp.Rows.Count; i++)
                                    {
                                        dt.Rows[i + 1][0] = dt_temp.Rows[i][0];
                                    }
                                    DataSource = dt;
                                }
                            }

                            // Reshapes the grid into one row per data cell, with six string
                            // columns. This runs only when the same flag is set and the table has
                            // rows. If neither orientation flag below is set, the result is this
                            // empty six-column table.
                            if (Hash.Contains(StringTable.ResolveString(146576662)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576662)]) && DataSource != null && ((DataTable)DataSource).Rows.Count > 0)
                            {
                                DataTable dt = new DataTable();
                                DataColumn dt_Employee_Code = new DataColumn(StringTable.ResolveString(143295965), typeof(string));
                                dt.Columns.Add(dt_Employee_Code);
                                DataColumn dt_Date_Val = new DataColumn(StringTable.ResolveString(143339807), typeof(string));
                                dt.Columns.Add(dt_Date_Val);
                                DataColumn dt_Col_Val = new DataColumn(StringTable.ResolveString(143340147), typeof(string));
                                dt.Columns.Add(dt_Col_Val);
                                DataColumn dt_Col_Adr = new DataColumn(StringTable.ResolveString(143329036), typeof(string));
                                dt.Columns.Add(dt_Col_Adr);
                                DataColumn dt_Row_Adr = new DataColumn(StringTable.ResolveString(143328648), typeof(string));
                                dt.Columns.Add(dt_Row_Adr);
                                DataColumn dt_Cell_Address = new DataColumn(StringTable.ResolveString(143328979), typeof(string));
                                dt.Columns.Add(dt_Cell_Address);

                                // First orientation: row 0 holds a header for each column j from
                                // 1, column 0 holds a label for each row, and data starts at row
                                // 2. Each output row puts the header of column j in the first
                                // column, the row label in the second and the cell value in the
                                // third.
                                if (Hash.Contains(StringTable.ResolveString(146576783)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576783)]))
                                {
                                    for (int j = 1; j < ((DataTable)DataSource).Columns.Count; j++)
                                    {
                                        string dt_Date = string.Empty;
                                        for (int i = 2; i < ((DataTable)DataSource).Rows.Count; i++)
                                        {
                                            // The header is reread on every row. A blank header
                                            // ends only the inner loop, so that column yields no
                                            // rows while later columns are still read.
                                            dt_Date = ValueConverter.Str(((DataTable)DataSource).Rows[0][j]);
                                            if (ValueConverter.IsBlank(dt_Date))
                                                break;

                                            DataRow dr = dt.NewRow();
                                            dr[StringTable.ResolveString(143295965)] = dt_Date;
                                            dr[StringTable.ResolveString(143339807)] = ValueConverter.Str(((DataTable)DataSource).Rows[i][0]);
                                            dr[StringTable.ResolveString(143340147)] = ValueConverter.Str(((DataTable)DataSource).Rows[i][j]);
                                            // Addresses are 1-based: the header cell is row 1,
                                            // column j + 1; the label cell is row i + 1, column 1;
                                            // the data cell combines both. For i = 2 and j = 3 the
                                            // three values are prefix 1 separator 4, prefix 3
                                            // separator 1, and prefix 3 separator 4.
                                            dr[StringTable.ResolveString(143329036)] = StringTable.ResolveString(146576794) + 1 + StringTable.ResolveString(146576495) + (j + 1);
                                            dr[StringTable.ResolveString(143328648)] = StringTable.ResolveString(146576794) + (i + 1) + StringTable.ResolveString(146576495) + 1;
                                            dr[StringTable.ResolveString(143328979)] = StringTable.ResolveString(146576794) + (i + 1) + StringTable.ResolveString(146576495) + (j + 1);
                                            dt.Rows.Add(dr);
                                        }
                                    }
                                }
                                else if (Hash.Contains(StringTable.ResolveString(146576508)) && ValueConverter.Bool(Hash[StringTable.ResolveString(146576508)]))
                                {
                                    // Second orientation: data starts at row 1. The row label goes
                                    // to the first column and the cleaned header to the second,
                                    // the reverse of the branch above.
                                    for (int j = 1; j < ((DataTable)DataSource).Columns.Count; j++)
                                    {
                                        string strDate = string.Empty;
                                        for (int i = 1; i < ((DataTable)DataSource).Rows.Count; i++)
                                        {
                                            // The header is lower-cased and trimmed of spaces
                                            // before the blank test, and three fixed substrings
                                            // are then removed from it.
                                            strDate = ValueConverter.Str(((DataTable)DataSource).Rows[0][j]).ToLower().Trim(' ');
                                            if (ValueConverter.IsBlank(strDate))
                                                break;
                                            strDate = strDate.Replace(StringTable.ResolveString(146576458), string.Empty);
                                            strDate = strDate.Replace(StringTable.ResolveString(143566458), string.Empty).Replace(StringTable.ResolveString(146576478), string.Empty);
                                            DataRow dr = dt.NewRow();
                                            dr[StringTable.ResolveString(143295965)] = ValueConverter.Str(((DataTable)DataSource).Rows[i][0]);
                                            dr[StringTable.ResolveString(143339807)] = strDate;
                                            dr[StringTable.ResolveString(143340147)] = ValueConverter.Str(((DataTable)DataSource).Rows[i][j]);
                                            // The two address columns swap roles compared with the
                                            // first orientation: here the first holds the label
                                            // cell (row i + 1, column 1) and the second holds the
                                            // header cell (row 1, column j + 1).
                                            dr[StringTable.ResolveString(143329036)] = StringTable.ResolveString(146576794) + (i + 1) + StringTable.ResolveString(146576495) + 1;
                                            dr[StringTable.ResolveString(143328648)] = StringTable.ResolveString(146576794) + 1 + StringTable.ResolveString(146576495) + (j + 1);
                                            dr[StringTable.ResolveString(143328979)] = StringTable.ResolveString(146576794) + (i + 1) + StringTable.ResolveString(146576495) + (j + 1);
                                            dt.Rows.Add(dr);
                                        }
                                    }
                                }

                                // Replaces the raw grid, so in this case callers receive only the
                                // reshaped rows.
                                DataSource = dt;
                            }

                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // Flat-file path: the mapping entry is cast directly, so it must be a
                            // DataTable or null. The error text stays in the local variable and is
                            // not copied to ExcMessage, so only a null result marks failure.
                            DataSource = FlatFileImporting.LoadDataFromFlatFile((DataTable)Hash[StringTable.ResolveString(146576818)], ValueConverter.Str(Hash[StringTable.ResolveString(146576698)]), ValueConverter.Int(Hash[StringTable.ResolveString(143120197)]), out strErrorMessage);
                            if (DataSource != null)
                            {
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                            }
                        }
                        
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                    {
                        DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));
                        // Returns a DataSet rather than a table, so callers using this selector
                        // must expect that type.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                       
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143117335))
                    {
                        DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));
                        DataTable dataTable = dao.SelectData(Hash, out ExcMessage);
                        // Three rows are placed ahead of the DAO rows, and the DAO table must have
                        // the three columns written here or the assignments throw. Each InsertAt
                        // at index 0 pushes the earlier rows down. The final order is the row
                        // flagged false, then the second value, then the first value, then the DAO
                        // data.
                        DataRow dr = dataTable.NewRow();
                        dr[StringTable.ResolveString(146576422)] = StringTable.ResolveString(143121800);
                        dr[StringTable.ResolveString(146576390)] = StringTable.ResolveString(143121800);

                        dr[StringTable.ResolveString(146576614)] = true;


                        dataTable.Rows.InsertAt(dr, 0);
                        dr = dataTable.NewRow();
                        dr[StringTable.ResolveString(146576422)] = StringTable.ResolveString(146576808);
                        dr[StringTable.ResolveString(146576390)] = StringTable.ResolveString(146576808);

                        dr[StringTable.ResolveString(146576614)] = true;


                        dataTable.Rows.InsertAt(dr, 0);

                        dr = dataTable.NewRow();
                        dr[StringTable.ResolveString(146576422)] = StringTable.ResolveString(143288186);
                        dr[StringTable.ResolveString(146576390)] = StringTable.ResolveString(143289718);
                        dr[StringTable.ResolveString(146576614)] = false;
                        dataTable.Rows.InsertAt(dr, 0);

                        DataSource = dataTable;
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143117643))
                    {
                        // Makes the same call as the other SelectData branches; the only
                        // difference is the selector value that stays in Hash and is passed along.
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));
                        DataSource = dao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143117295))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));
                        DataSource = dao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146576636))
                    {
                        // Builds a fixed three-pair mapping in memory without calling the DAO. It
                        // also clears ExcMessage, so the closing check cannot report an error left
                        // from earlier.
                        Dictionary<string, string> dRelation = new Dictionary<string, string>();
                        dRelation.Add(StringTable.ResolveString(146576599), StringTable.ResolveString(143120212));
                        dRelation.Add(StringTable.ResolveString(146576565), StringTable.ResolveString(143120106));
                        dRelation.Add(StringTable.ResolveString(146576531), StringTable.ResolveString(145194311));
                        DataSource = dRelation;
                        ResultType = Enums.Result.Success;
                        ExcMessage = String.Empty;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146576249))
                    {
                        string str_Comp_Id = ValueConverter.Str(Hash[StringTable.ResolveString(142869198)]);
                        // The same value read from Hash is passed both to the constructor and to
                        // ComputedData.
                        ImportUtility objImport = new ImportUtility(str_Comp_Id);
                        DataSource = objImport.ComputedData(str_Comp_Id);
                        ResultType = Enums.Result.Success;
                    }

                    // Applies to every Load branch: a non-empty ExcMessage replaces the Success
                    // set above with Error and the generic error message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Only one selector value triggers DeleteData. result starts at 0, so a request with any
        /// other selector skips the DAO and still reports Success.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                EasyPay.Model.DAO.IDao dao = null;
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    int result = 0;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554804))
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576741));
                        result = dao.DeleteData(Hash, out ExcMessage);
                    }

                    // A negative count from DeleteData is the only failure signal here. Zero still
                    // counts as success, and ExcMessage is not checked.
                    if (result < 0)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }

                    Message = StringTable.ResolveString(146574924);
                    ResultType = Enums.Result.Success;
                }
            }

        }

    }
}
