/*
 * Static helpers for a grid-driven data import page: they copy per-row dropdown choices into a raw
 * data table, build a column-to-value mapping table from a mapping grid, remove duplicate rows,
 * rebuild a RadGrid's columns and store chosen source columns. Shared state is the
 * OrderedDictionary of ImportFieldDefinition objects under the "mapping" key of a HybridDictionary
 * settings object. StoreMapFields writes MapFieldName into those definitions and RenderGrid reads
 * it to decide which columns exist. RemoveDuplicateRows and BuildMappingTable look definitions up
 * in the same dictionary by field code.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI;
using System.Collections;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Model.DAO;

namespace EasyPay.Utils
{
    public partial class RCR_DataImportUtilityHelper : BasePage, IView
    {
        #region "Constructor"
        /// <summary>
        /// The controller is created with this page as its view, and only then given the import
        /// data model.
        /// </summary>
        public RCR_DataImportUtilityHelper()
        {
            controller = new C_Default(this);

            controller.DataModel = new M_DataImportUtility();
        }
        #endregion
        #region "Private Fields"
        private IController controller;

        /// <summary>
        /// AddDescriptionColumns, BuildMappingTable and RemoveDuplicateRows write these suffixes as
        /// literals, so changing a constant does not change them.
        /// </summary>
        public const string ColorColumnSuffix = "_COL";
        public const string DescColumnSuffix = "_COLDESC";

        #endregion


        /// <summary>
        /// Rows are matched by absolute position, i + pageIndex * pageSize. For example, grid item
        /// 3 on page index 2 with RecordCount 20 writes table row 43. This holds only while the
        /// grid's page size equals AppManager.RecordCount and the table keeps the grid's row order.
        /// Nothing happens when either side is empty or when no grid column is bound to the field
        /// resolved from the string table.
        /// </summary>
        public static void ReadRawData(RadGrid dgData, DataTable dtRawData)
        {
            if (dgData.Items.Count > 0 && dtRawData.Rows.Count > 0)
            {
                GridColumn fcol = dgData.Columns.FindByDataField(StringTable.ResolveString(145962314));
                if (fcol != null)
                {
                    int pageIndex = dgData.CurrentPageIndex;//currently selected page
                    int pageSize = AppManager.RecordCount;
                    for (int i = 0; i < dgData.Items.Count; i++)
                    {
                        // The "posType" dropdown is looked up in the third cell (index 2) of each
                        // item.
                        DropDownList Mapp = (DropDownList)((TableRow)dgData.Items[i]).Cells[2].FindControl("posType");
                        dtRawData.Rows[i + pageIndex * pageSize][StringTable.ResolveString(145962314)] = Mapp.SelectedValue;
                    }
                }
            }
        }

        /// <summary>
        /// Joins a resolved prefix, company ID, user ID and session ID with underscores, giving a
        /// separate key per user session per company. It needs a live HttpContext with session
        /// state.
        /// </summary>
        internal static string BuildUserSessionKey()
        {
            return StringTable.ResolveString(145962715) + Users.CompanyID + "_" + Users.UserID + "_" + System.Web.HttpContext.Current.Session.SessionID.ToString();
        }
        /// <summary>
        /// Each original column gets a Color column named name + "_COL" and a string column named
        /// name + "_COLDESC". The count is captured before any column is added, so new columns are
        /// not revisited. Columns A, B become A, B, A_COL, A_COLDESC, B_COL, B_COLDESC.
        /// </summary>
        internal static void AddDescriptionColumns(ref DataTable table)
        {
            for (int count = table.Columns.Count, i = 0; i < count; i++)
            {
                table.Columns.Add(table.Columns[i].ColumnName + "_COL", typeof(System.Drawing.Color));
                table.Columns.Add(table.Columns[i].ColumnName + "_COLDESC", typeof(string));
            }
        }
        /// <summary>
        /// Finds the first row whose "id" equals id and returns the "id" of the row offset places
        /// further down. With ids 10, 11, 12, id "10" and offset 2, it returns "12". No match gives
        /// an empty string. A match too near the end makes the row indexer throw.
        /// </summary>
        internal static string GetRelatedValue(DataTable table, string id, int offset)
        {
            for (int k = 0; k < table.Rows.Count; k++)
            {
                if (id == ValueConverter.Str(table.Rows[k]["id"])) return ValueConverter.Str(table.Rows[k + offset]["id"]);

            }

            return string.Empty;
        }

        /// <summary>
        /// Produces one row per mapping-grid item whose dropdown is not "---NA---", holding the
        /// column name, the selected value and the definition keyed by the item's UniqueName. The
        /// "control" column is left unset here.
        /// </summary>
        internal static DataTable BuildMappingTable(RadGrid grid, OrderedDictionary mapping, string groupName, DataTable relatedValues)
        {
            DataTable result = new DataTable();
            result.Columns.Add("ColumnName", typeof(string));
            result.Columns.Add("value", typeof(string));
            result.Columns.Add("field", typeof(ImportFieldDefinition));
            result.Columns.Add("control", typeof(Object));

            if (grid.Items.Count > 0)
            {


                for (int j = 0; j < grid.Items.Count; j++)
                {
                    // The source column name is the text of the third cell (index 2).
                    string columnName = ValueConverter.Str(((TableRow)grid.Items[j]).Cells[2].Text);
                    // The checkbox is Controls[1] of the seventh cell (index 6). When it is
                    // checked, "_COL" is removed from the name, so "Salary_COL" becomes "Salary".
                    bool isColorColumn = ((CheckBox)((TableRow)grid.Items[j]).Cells[6].Controls[1]).Checked;
                    if (isColorColumn)
                        columnName = columnName.Replace("_COL", string.Empty);

                    DropDownList valueList = (DropDownList)((TableRow)grid.Items[j]).Cells[3].Controls[1];
                    String value = valueList.SelectedValue;

                    // "---NA---" marks an unmapped choice, and such items produce no row.
                    if (value != "---NA---")
                    {
                        string uniqueName = ValueConverter.Str(((GridEditableItem)grid.Items[j])["UniqueName"].Text);
                        DataRow row = result.NewRow();
                        row["ColumnName"] = columnName;
                        row["value"] = value;
                        row["field"] = (ImportFieldDefinition)mapping[uniqueName];
                        result.Rows.Add(row);
                        // Only the TDS declaration group adds "_madeby" and "_Comment" rows, one
                        // for each flag set on the field.
                        if (groupName == EasyPay.Core.GroupName.TDSDeclaration)
                        {
                            ImportFieldDefinition field = (ImportFieldDefinition)mapping[uniqueName];
                            if (field.HasMadeValue)
                            {
                                row = result.NewRow();
                                row["ColumnName"] = columnName + "_madeby";
                                // The value is the id one row after the selected value in
                                // relatedValues, and two rows after it for the comment. This
                                // relies on relatedValues keeping that order.
                                row["value"] = GetRelatedValue(relatedValues, value, 1);
                                row["field"] = (ImportFieldDefinition)mapping[uniqueName];
                                result.Rows.Add(row);
                            }
                            if (field.HasRemarks)
                            {
                                row = result.NewRow();
                                row["ColumnName"] = columnName + "_Comment";
                                row["value"] = GetRelatedValue(relatedValues, value, 2);
                                row["field"] = (ImportFieldDefinition)mapping[uniqueName];
                                result.Rows.Add(row);
                            }
                        }


                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Returns true untouched when ShouldValidateGroup(settings) is false. Otherwise it deletes
        /// rows whose key field repeats, ignoring case, and keeps the earliest row. The result is
        /// false if anything was removed or an exception occurred.
        /// </summary>
        internal static bool RemoveDuplicateRows(DataTable table, HybridDictionary settings)
        {
            if (!ShouldValidateGroup(settings))
                return true;
            OrderedDictionary mapping = (OrderedDictionary)settings["mapping"];
            string dataImportType = ValueConverter.Str(settings["dataImportType"]);
            bool isUnique = true;

            //remove duplicates
            try
	        {
                // The table info for the import type gives a field code. The mapping turns that
                // code into FieldName, which is used as the DataTable column name.
                string tn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(dataImportType).coloumnName);
                ImportFieldDefinition mappingObj = (ImportFieldDefinition)mapping[tn];
                string fieldName = mappingObj.FieldName;
                // Both loops run from the end, and row k is removed only when k > i, i's value is
                // non-empty and the two match ignoring case. Trace for A, b, a, B: at i=1, "B"
                // goes; at i=0, "a" goes; A and b remain. Empty values never cause a removal. Only
                // rows at or above i shift after a removal, and they have already been compared.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    for (int k = table.Rows.Count - 1; k >= i; k--)
                    {
                        if (ValueConverter.Str(table.Rows[i][fieldName]) != string.Empty && ValueConverter.Str(table.Rows[k][fieldName]).ToLower() == ValueConverter.Str(table.Rows[i][fieldName]).ToLower() && k != i)
                        {
                            table.Rows.Remove(table.Rows[k]);
                            // Remove has already taken the row out of the collection.
                            // AcceptChanges commits any other pending edits in the table.
                            table.AcceptChanges();
                            isUnique = false;
                        }
                    }
                }


                // For this import type only, three more passes check PAN, PF number and ESIC
                // number. Each pass is gated by its Users flag and by the definition's FieldCode
                // matching its mapping key. The suffixed fieldName is assigned, but comparisons
                // read the plain FieldName column.
                if (dataImportType == StringTable.ResolveString(143175240))
                {
                    //PAN
                    for (int i = table.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int k = table.Rows.Count - 1; k >= i; k--)
                        {
                            mappingObj = (ImportFieldDefinition)mapping["3_PAN"];
                            fieldName = mappingObj.FieldName+"_COL";
                            if (mappingObj.FieldCode == "3_PAN" && Users.PANDuplicationCheck && ValueConverter.Str(table.Rows[i][mappingObj.FieldName]) != string.Empty && ValueConverter.Str(table.Rows[k][mappingObj.FieldName]).ToLower() == ValueConverter.Str(table.Rows[i][mappingObj.FieldName]).ToLower() && k != i)
                            {
                                table.Rows.Remove(table.Rows[k]);
                                table.AcceptChanges();
                                isUnique = false;
                            }
                        }
                    }
                }
                if (dataImportType == StringTable.ResolveString(143175240))
                {
                    for (int i = table.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int k = table.Rows.Count - 1; k >= i; k--)
                        {
                            // Same pass as the PAN one, keyed on "15_PF-Number" and gated by
                            // Users.PFDuplicationCheck.
                            mappingObj = (ImportFieldDefinition)mapping["15_PF-Number"];
                            fieldName = mappingObj.FieldName + "_COL";
                            if (mappingObj.FieldCode == "15_PF-Number" && Users.PFDuplicationCheck && ValueConverter.Str(table.Rows[i][mappingObj.FieldName]) != string.Empty && ValueConverter.Str(table.Rows[k][mappingObj.FieldName]).ToLower() == ValueConverter.Str(table.Rows[i][mappingObj.FieldName]).ToLower() && k != i)
                            {
                                table.Rows.Remove(table.Rows[k]);
                                table.AcceptChanges();
                                isUnique = false;
                            }
                        }
                    }
                }
                if (dataImportType == StringTable.ResolveString(143175240))
                {
                    //ESIC
                    for (int i = table.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int k = table.Rows.Count - 1; k >= i; k--)
                        {
                            // Same pass again, keyed on "1_ESIC-Number" and gated by
                            // Users.ESICDuplicationCheck.
                            mappingObj = (ImportFieldDefinition)mapping["1_ESIC-Number"];
                            fieldName = mappingObj.FieldName + "_COL";
                            if (mappingObj.FieldCode == "1_ESIC-Number" && Users.ESICDuplicationCheck && ValueConverter.Str(table.Rows[i][mappingObj.FieldName]) != string.Empty && ValueConverter.Str(table.Rows[k][mappingObj.FieldName]).ToLower() == ValueConverter.Str(table.Rows[i][mappingObj.FieldName]).ToLower() && k != i)
                            {
                                table.Rows.Remove(table.Rows[k]);
                                table.AcceptChanges();
                                isUnique = false;
                            }
                        }
                    }
                }
                return isUnique;
	        }
	        catch (Exception w)
	        {
                // An exception, such as a mapping key without a definition, also returns false.
                // Rows removed before the failure stay removed.
                w.ToString();
                return false;               
	        }
        }

        /// <summary>
        /// Renders the datagrid
        /// </summary>
        /// <param name="hash">Import settings holding the mapping and the optional selective column</param>
        public static void RenderGrid(RadGrid dgData, HybridDictionary hash)
        {
           // Before clearing, the Display flag of every named column is saved by UniqueName. It is
           // restored after the columns are rebuilt from the mapping.
           OrderedDictionary tag = (OrderedDictionary)hash["mapping"];
           Hashtable hashofVisibleColumns = new Hashtable();
            for (int i = 0; i < dgData.Columns.Count; i++)
            {
                if (dgData.Columns[i].UniqueName != string.Empty)
                {
                    hashofVisibleColumns[dgData.Columns[i].UniqueName] = dgData.Columns[i].Display;
                }
            }

            dgData.AutoGenerateColumns = false;
            dgData.Columns.Clear();
            dgData.DataSource = null;



			// The template selection column is added only when "selectiveColumn" is present and
			// non-empty. Its UniqueName is that setting, and it is bound to the field resolved
			// from the string table.
			if (hash.Contains("selectiveColumn") && ValueConverter.Str(hash["selectiveColumn"]) != String.Empty)
            {
                GridTemplateColumn col = new GridTemplateColumn();
                col.HeaderText = StringTable.ResolveString(145962314);
                col.DataField = StringTable.ResolveString(145962314); 

				col.UniqueName = ValueConverter.Str(hash["selectiveColumn"]); 
                col.HeaderStyle.Width = Unit.Pixel(30);
	            col.ItemTemplate = new ColumnItemTemplate(StringTable.ResolveString(145962314));
				dgData.MasterTableView.Columns.Add(col);
			}

            foreach (DictionaryEntry item in tag)
            {
                ImportFieldDefinition mappingObj = (ImportFieldDefinition)item.Value;

                // Only fields with a non-empty MapFieldName get columns, so StoreMapFields must
                // have filled the mapping before this runs.
                if (mappingObj.MapFieldName != string.Empty && mappingObj.MapFieldName != null)
                {
                    GridBoundColumn col = new GridBoundColumn();
                    col.DataField = mappingObj.FieldName; 
                    col.HeaderText = mappingObj.FieldName; 
                    col.UniqueName = mappingObj.FieldCode.Trim();

                    col.HeaderStyle.Width = Unit.Pixel(75);
                    dgData.MasterTableView.Columns.Add(col);
                    if (mappingObj.HasMadeValue)
                    {
                        col = new GridBoundColumn();
                        col.DataField = mappingObj.FieldName + "_madeby";
                        col.HeaderText = mappingObj.FieldName + "_madeby";
                        // The "_madeby" and "_Comment" columns reuse the untrimmed FieldCode as
                        // UniqueName, so the saved visibility applies to them under that code.
                        col.UniqueName = mappingObj.FieldCode; 

                        col.HeaderStyle.Width = Unit.Pixel(75);
                        dgData.MasterTableView.Columns.Add(col);
                    }
                    if (mappingObj.HasRemarks)
                    {
                        col = new GridBoundColumn();
                        col.DataField = mappingObj.FieldName + "_Comment";
                        col.HeaderText = mappingObj.FieldName + "_Comment";
                        col.UniqueName = mappingObj.FieldCode; 

                        col.HeaderStyle.Width = Unit.Pixel(75);
                        dgData.MasterTableView.Columns.Add(col);
                    }
                }
            }
            // New columns start visible. A column that was hidden under the same UniqueName before
            // the rebuild is hidden again, and all other columns keep their visibility.
            for (int i = 0; i < dgData.Columns.Count; i++)
            {
                if (hashofVisibleColumns.ContainsKey(dgData.Columns[i].UniqueName) && dgData.Columns[i].Display == true)
                {
                    dgData.Columns[i].Display = ValueConverter.Bool(hashofVisibleColumns[dgData.Columns[i].UniqueName]);
                }
            }
            return;
        }
        /// <summary>
        /// For each mapping-grid row, the text of the "ddlTemplateColumnValues" dropdown in the
        /// second cell becomes the MapFieldName of the definition keyed by the fifth cell's text.
        /// The text is used, not the value. A "---NA---" choice leaves the previous MapFieldName
        /// unchanged.
        /// </summary>
        public static void StoreMapFields(RadGrid dgMapFields, HybridDictionary hash)
        {
            OrderedDictionary tag = (OrderedDictionary)hash["mapping"];
            try
            {
                for (int i = 0; i < dgMapFields.Items.Count; i++)
                {
                    if (((TableRow)dgMapFields.Items[i]).Cells[0] != null)
                    {
                        DropDownList dropDown = (DropDownList)((TableRow)dgMapFields.Items[i]).Cells[1].FindControl("ddlTemplateColumnValues");
                        if (dropDown.SelectedItem.Text != "---NA---")
                        {
                            ((ImportFieldDefinition)tag[((TableRow)dgMapFields.Items[i]).Cells[4].Text]).MapFieldName = dropDown.SelectedItem.Text;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions are swallowed, and rows updated before a failure keep their new
                // MapFieldName.
                err.ToString();
            }
        }
    }
}
