using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.View;

namespace EasyPay.Utils
{
    /// <summary>
    /// The members of the data import page that its pieces call and that none of them holds: the
    /// error-row lists, the error columns of the imported table, the progress key, the legend
    /// counts, the row status and the audit names of an import.
    /// </summary>
    public partial class DataImportUtilityHelper
    {
        /// <summary>The status texts of an imported row (StatusCol) on this page; each holds its own name.</summary>
        private static class LegendColor
        {
            public const string ADD = "ADD";
            public const string UPDATE = "UPDATE";
            public const string COMPULSORYDATA = "COMPULSORYDATA";
            public const string DATAINDATABASE = "DATAINDATABASE";
            public const string DATANOTINDATABASE = "DATANOTINDATABASE";
            public const string DATATYPEMISMATCH = "DATATYPEMISMATCH";
            public const string DUPLICATEENTRY = "DUPLICATEENTRY";
            public const string MASTERENTRYNOTFOUND = "MASTERENTRYNOTFOUND";
            public const string NEGATIVEPAY_NO = "NEGATIVEPAY_NO";
            public const string NEGATIVEPAY_YES = "NEGATIVEPAY_YES";
            public const string OTHERERROR = "OTHERERROR";
            public const string PROPERDATA = "PROPERDATA";
            public const string SALARYSTRUCTURE = "SALARYSTRUCTURE";
        }

        /// <summary>The result kinds as this page names them.</summary>
        private static class ResultType
        {
            public const Enums.Result Success = Enums.Result.Success;
        }

        /// <summary>The page's controller, under the name its pieces use (it is held in _defaultController).</summary>
        private IController controller
        {
            get { return _defaultController; }
        }

        /// <summary>Adds the row index to the comma-separated list of rows in error (each index once).</summary>
        private static void AddErrorRowIndex(ref string rows, int index)
        {
            string item = Convert.ToString(index);
            if (("," + rows + ",").Contains("," + item + ",")) return;
            rows = string.IsNullOrEmpty(rows) ? item : rows + "," + item;
        }

        /// <summary>The position of the column in the table; -1 when it has none of that name.</summary>
        private static int returnColPos(DataTable table, string columnName)
        {
            return table.Columns.IndexOf(columnName);
        }

        private int GetColIndex(DataTable table, string columnName) { return returnColPos(table, columnName); }

        /// <summary>Adds to the imported table the two error columns of a field (its colour and its legend), where missing.</summary>
        private static void AddErrorColumns(DataTable table, string fieldName)
        {
            foreach (string column in new string[] { fieldName + StringTable.jj(145962677), fieldName + StringTable.jj(145962686) })
            {
                if (!table.Columns.Contains(column)) table.Columns.Add(column, typeof(object));
            }
        }

        /// <summary>The key under which this user's import keeps its progress.</summary>
        private static string GetProgressKey()
        {
            return BuildSessionKey() + "ImportProgress";
        }

        /// <summary>A new, empty progress entry under the import's progress key; returns the key.</summary>
        private static string CreateORUpdateProgressStatusBar()
        {
            string key = GetProgressKey();
            ProgressInfo.SetEntityStatus(key, new EntityProgStatus());
            return key;
        }

        /// <summary>Keeps the count of rows under a legend in the import's options, under the legend's name.</summary>
        private void SetTheValidationCountMessage(string legendName, int count, HybridDictionary options)
        {
            options[legendName] = count;
        }

        /// <summary>The status of a row of the value imports: an insert, or an update when the import updates.</summary>
        private static void getStatus(HybridDictionary options, ref string status)
        {
            status = ValueConverter.Str(options[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE ? Icons.UPDATEROW : Icons.INSERTROW;
        }

        /// <summary>The audit kind of an import.</summary>
        private static AuditController.AuditTypes GetEnity(HybridDictionary parameters)
        {
            return AuditController.AuditTypes.Data_Import;
        }

        /// <summary>The audit text of an import: the table imported into.</summary>
        private static string GetDescription(HybridDictionary parameters)
        {
            return "Data import: " + ValueConverter.Str(parameters[HashTableKeys.IMPORTTABLENAME]);
        }

        /// <summary>Whether the import is the one of the statutory identifiers (UAN, PF, ESIC), whose duplicates are removed.</summary>
        private static bool IsRelatedWithSAPSettings(HybridDictionary options)
        {
            return ValueConverter.Str(options[Definitions.HashKey_ActionType]) == ActionType.IdentifierUANMaster;
        }
    }

    /// <summary>The bank payment statements an import of payment information builds for one employee.</summary>
    public class BankPaymentInfo
    {
        public string EmployeeCode { get; set; }
        public bool IsERA { get; set; }
        public string SqlQuery { get; set; }
        public string ERASqlQuery { get; set; }
    }

    /// <summary>The record-type cell of the raw data grid: a list holding the row's record type.</summary>
    public class ColumnTemplate : ITemplate
    {
        private readonly string columnName;
        private readonly string listId;

        public ColumnTemplate(string columnName) : this(columnName, StringTable.ResolveString(145962522)) { }

        protected ColumnTemplate(string columnName, string listId)
        {
            this.columnName = columnName;
            this.listId = listId;
        }

        public void InstantiateIn(Control container)
        {
            DropDownList list = new DropDownList();
            list.ID = listId;
            list.DataBinding += delegate
            {
                string value = ValueConverter.Str(DataBinder.Eval(((IDataItemContainer)list.NamingContainer).DataItem, columnName));
                list.Items.Clear();
                list.Items.Add(new ListItem(value, value));
            };
            container.Controls.Add(list);
        }
    }

    /// <summary>The record-type cell of the recruitment import grid (the list is "posType").</summary>
    public class ColumnItemTemplate : ColumnTemplate
    {
        public ColumnItemTemplate(string columnName) : base(columnName, "posType") { }
    }
}

namespace EasyPay.Core
{
    public static class ActionType
    {
        public const string IdentifierUANMaster = "IdentifierUANMaster";
    }
}

namespace EasyPay.View
{
    public static class BaseFixedFieldInformation
    {
        public const string UANNo = "UANNo";
        public const string PFNo = "PFNo";
        public const string ESICNo = "ESICNo";
    }
}
