using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;

namespace EasyPay.Utils
{
    /// <summary>
    /// The members of the recruitment import page that its pieces call and that none of them holds:
    /// the error-row lists, the error columns of the imported table, column positions, the row status
    /// and the audit names of an import.
    /// </summary>
    public partial class RCR_DataImportUtilityHelper
    {
        /// <summary>Adds the row index to the comma-separated list of rows in error (each index once).</summary>
        private static void AddErrorRowIndex(ref string rows, int index)
        {
            string item = Convert.ToString(index);
            if (("," + rows + ",").Contains("," + item + ",")) return;
            rows = string.IsNullOrEmpty(rows) ? item : rows + "," + item;
        }

        /// <summary>The position of the column in the table; -1 when it has none of that name.</summary>
        private static int GetColIndex(DataTable table, string columnName)
        {
            return table.Columns.IndexOf(columnName);
        }

        /// <summary>Adds to the imported table the two error columns of a field (its colour and its legend), where missing.</summary>
        private static void OnGenerateErrColums(DataTable table, string fieldName)
        {
            foreach (string column in new string[] { fieldName + "_ErrColor", fieldName + "ErrorLegend" })
            {
                if (!table.Columns.Contains(column)) table.Columns.Add(column, typeof(object));
            }
        }

        /// <summary>The status of a row of the value imports: an insert, or an update when the import updates.</summary>
        private static void FETCH(HybridDictionary options, ref string status)
        {
            status = ValueConverter.Str(options[FormElements.MODE]) == ImportActions.UPDATE ? Icons.UPDATEROW : Icons.INSERTROW;
        }

        /// <summary>The audit kind of an import.</summary>
        private static AuditController.AuditTypes GetEnity(HybridDictionary parameters)
        {
            return AuditController.AuditTypes.Data_Import;
        }

        /// <summary>The audit text of an import: the table imported into.</summary>
        private static string GetDescription(HybridDictionary parameters)
        {
            return "Data import: " + ValueConverter.Str(parameters[FormElements.TABLENAME]);
        }
    }
}
