using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace DAL
{
    /// <summary>
    /// The data tier of the Excel workbooks that the imports read (.xls and .xlsx, through
    /// ExcelDataReader): the sheet names, the column names of a sheet (its first row), and a sheet's
    /// rows with the first row as column names, for all columns or the selected ones.
    /// </summary>
    public class XLDataTier
    {
        /// <summary>One row per sheet, its name in TABLE_NAME.</summary>
        public DataTable ExecuteSheetNamesDataTable(string filePath, out string error)
        {
            DataTable sheets = new DataTable("Sheets");
            sheets.Columns.Add("TABLE_NAME", typeof(string));
            error = string.Empty;
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    do
                    {
                        sheets.Rows.Add(reader.Name);
                    } while (reader.NextResult());
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return sheets;
        }

        /// <summary>One row per column of the sheet (the texts of its first row), the name in COLUMN_NAME.</summary>
        public DataTable ColumnNames(string filePath, string sheetName)
        {
            DataTable names = new DataTable("Columns");
            names.Columns.Add("COLUMN_NAME", typeof(string));
            string error;
            foreach (DataColumn column in ReadSheet(filePath, sheetName, null, false, out error).Columns)
            {
                names.Rows.Add(column.ColumnName);
            }
            return names;
        }

        /// <summary>The sheet's rows under the columns of its first row; selectedColumns names the columns to keep (all when empty or "*").</summary>
        public DataTable ExecuteDataTable(object selectedColumns, string filePath, string sheetName, out string error)
        {
            return ReadSheet(filePath, sheetName, Selection(selectedColumns), true, out error);
        }

        /// <summary>The columns ExecuteDataTable would give, without rows.</summary>
        public DataTable ExecuteSchemaDataTable(object selectedColumns, string filePath, string sheetName, out string error)
        {
            return ReadSheet(filePath, sheetName, Selection(selectedColumns), false, out error);
        }

        private static List<string> Selection(object selectedColumns)
        {
            List<string> names = new List<string>();
            if (selectedColumns is string)
            {
                foreach (string name in ((string)selectedColumns).Split(','))
                {
                    string trimmed = name.Trim().Trim('[', ']');
                    if (trimmed.Length > 0 && trimmed != "*") names.Add(trimmed);
                }
            }
            else if (selectedColumns is IEnumerable)
            {
                foreach (object name in (IEnumerable)selectedColumns) names.Add(Convert.ToString(name).Trim().Trim('[', ']'));
            }
            return names;
        }

        private static DataTable ReadSheet(string filePath, string sheetName, List<string> selection, bool withRows, out string error)
        {
            DataTable table = new DataTable(sheetName);
            error = string.Empty;
            string wanted = (sheetName ?? string.Empty).Trim('\'', '[', ']').TrimEnd('$');
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (wanted.Length > 0 && !string.Equals(reader.Name, wanted, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!reader.NextResult())
                        {
                            error = "No sheet named " + wanted + ".";
                            return table;
                        }
                    }
                    if (!reader.Read()) return table;
                    List<int> kept = new List<int>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = Convert.ToString(reader.GetValue(i)).Trim();
                        if (name.Length == 0) name = "F" + (i + 1);
                        if (table.Columns.Contains(name)) continue;
                        if (selection != null && selection.Count > 0 && !selection.Exists(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase))) continue;
                        table.Columns.Add(name, typeof(object));
                        kept.Add(i);
                    }
                    while (withRows && reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int c = 0; c < kept.Count; c++)
                        {
                            row[c] = reader.GetValue(kept[c]) ?? DBNull.Value;
                        }
                        table.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return table;
        }
    }
}
