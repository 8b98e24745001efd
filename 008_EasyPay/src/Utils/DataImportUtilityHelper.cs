/*
 * Static helpers for a data import page move a user's mapping choices between Telerik RadGrid
 * controls, a raw DataTable and an OrderedDictionary of ImportFieldDefinition objects held in a
 * shared HybridDictionary under HashKey_MapFields. StoreMapFields writes each chosen database
 * column into a definition's MapFieldName, and RenderGrid later adds grid columns only for
 * definitions where that name is set, so the first must run before the second for mapped columns
 * to appear. ReadRawData writes the record type picked on the current grid page back into the raw
 * table. BuildMappingTable turns grid selections into value, position and definition rows.
 * RemoveDuplicateRows prunes the import table on a case-insensitive key, keeping the earliest row.
 */
#region using directives

using System;
using System.Data;
using System.Linq;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Telerik.Web.UI;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;


#endregion

namespace EasyPay.Utils
{
    /// <summary>
    /// Summary description for DataImportUtility.
    /// </summary>
    public partial class DataImportUtilityHelper : BasePage, IView
    {
        // Constants
        public const String ColorColumnSuffix = "_COL";
        /// <summary>
        /// AddColorColumns appends this suffix and ColorColumnSuffix to an existing column name to
        /// name its companion columns, so "Amount" gains "Amount_COL" and "Amount_COLDESC".
        /// </summary>
        public const String DescColumnSuffix = "_COLDESC";

        private IController _defaultController;

        public DataImportUtilityHelper()
            : base()
        {
            // Every page instance gets its own controller, and its data model is set right after
            // construction.
            this._defaultController = new C_Default(this);
            this._defaultController.DataModel = new M_DataImportUtility();
        }

        /// <summary>
        /// Builds the key for the current company, user and session.
        /// </summary>
        /// <returns>The key</returns>
        internal static string BuildSessionKey()
        {
            // Joins a string-table prefix with the company ID, user ID and ASP.NET session ID,
            // separated by underscores, so two sessions of the same user get different keys; it
            // needs a current HTTP context with session state.
            return StringTable.ResolveString(145962715) + Users.CompanyID + "_" + Users.UserID + "_" + HttpContext.Current.Session.SessionID.ToString();
        }
        
        /// <summary>
        /// To Add the Color Columns .
        /// </summary>
        /// <param name="tblRawData">The refernce Variable of  Datatable</param>
        internal static void AddColorColumns(ref DataTable tblRawData)
        {
            // The count is taken before the loop so that columns added inside it are not visited
            // again; a table with columns Name and Code ends up with six columns: Name, Code,
            // Name_COL, Name_COLDESC, Code_COL, Code_COLDESC.
            int columnCount = tblRawData.Columns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                // DataTable rejects duplicate column names, so a table that already holds these
                // companion columns throws DuplicateNameException; call this once per table.
                tblRawData.Columns.Add(tblRawData.Columns[i].ColumnName + EasyPay.Utils.DataImportUtilityHelper.ColorColumnSuffix, typeof(System.Drawing.Color));
                tblRawData.Columns.Add(tblRawData.Columns[i].ColumnName + EasyPay.Utils.DataImportUtilityHelper.DescColumnSuffix, typeof(string));
            }
        }

        /// <summary>
        /// Get the Value based on the Value
        /// </summary>
        /// <param name="tblRawdata"></param>
        /// <param name="FieldValue"></param>
        /// <param name="TyepOfFullFillMent"></param>
        /// <returns>string</returns>
        internal static string FindOffsetValue(DataTable tblRawdata, string FieldValue, int TyepOfFullFillMent)
        {
            // Scans rows in order and stops at the first one whose record-type column, read as a
            // string, equals FieldValue.
            for (int i = 0; i < tblRawdata.Rows.Count; i++)
            {
                if (FieldValue == ValueConverter.Str(tblRawdata.Rows[i][Definitions.RawFileField_RecordType]))
                {
                    // Returns the record type of the row TyepOfFullFillMent places below the
                    // match; with record types "A", "B", "C", a FieldValue of "A" and an offset of
                    // 1 gives "B". The matched row must have at least that many rows after it.
                    return ValueConverter.Str(tblRawdata.Rows[i + TyepOfFullFillMent][Definitions.RawFileField_RecordType]);
                }
            }
            // An empty string means no row carried the requested record type.
            return string.Empty;
        }

        /// <summary>
        /// Get the Table to import data
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="mapFields"></param>
        /// <param name="sourceFileIdentifier"></param>
        /// <param name="tblRawdata"></param>
        /// <returns></returns>
        internal static DataTable BuildMappingTable(Telerik.Web.UI.RadGrid dgData, OrderedDictionary mapFields, string sourceFileIdentifier, DataTable tblRawdata)
        {
            // The row-index column is created but never filled here, so it stays DBNull in every
            // row this method adds.
            DataTable tblDataToImport = new DataTable();
            tblDataToImport.Columns.Add(Definitions.DataToImport_ColumnValue, typeof(string));
            tblDataToImport.Columns.Add(Definitions.DataToImport_ColumnPosition, typeof(string));
            tblDataToImport.Columns.Add(Definitions.DataToImport_ColumnDefinition, typeof(EasyPay.Core.ImportFieldDefinition));
            tblDataToImport.Columns.Add(Definitions.DataToImport_ColumnRowIndex, typeof(object));

            if (dgData.Items.Count > 0)
            {
                for (int i = 0; i < dgData.Items.Count; i++)
                {
                    // The cell positions 2, 3 and 6 and control index 1 depend on the grid's
                    // column and template layout; reordering grid columns changes what is read
                    // here.
                    string RecordTypeValue = ValueConverter.Str(((TableRow)dgData.Items[i]).Cells[2].Text);
                    bool bPergeCheck = ((System.Web.UI.WebControls.CheckBox)((TableRow)dgData.Items[i]).Cells[6].Controls[1]).Checked;
                    if (bPergeCheck)
                    {
                        // When the row's checkbox is ticked, the partial-release identifier is
                        // removed from the value before it is stored.
                        RecordTypeValue = RecordTypeValue.Replace(Definitions.RecordIdentifier_PARTIAL_RELEASE, String.Empty);
                    }                                                           
                    DropDownList ddlRecordType = (DropDownList)((TableRow)dgData.Items[i]).Cells[3].Controls[1];
                    string RecordTypeStoreValue = ddlRecordType.SelectedValue;

                    // Rows left at the "not mapped" choice add nothing to the result table.
                    if (RecordTypeStoreValue != Definitions.CommonCombo_NotMapped)
                    {
                        string MappedColumnName = ValueConverter.Str(((GridEditableItem)dgData.Items[i])[Definitions.DataGridColumn_ColumnName].Text);
                        DataRow row = tblDataToImport.NewRow();
                        row[Definitions.DataToImport_ColumnValue] = RecordTypeValue;
                        row[Definitions.DataToImport_ColumnPosition] = RecordTypeStoreValue;
                        // The definition is looked up by the text in the row's column-name cell,
                        // so that text must match a key in mapFields.
                        row[Definitions.DataToImport_ColumnDefinition] = (EasyPay.Core.ImportFieldDefinition)mapFields[MappedColumnName];
                        tblDataToImport.Rows.Add(row);

                        // Only TDS declaration imports add companion rows; each mapped field can
                        // yield one, two or three rows in total.
                        if (sourceFileIdentifier == EasyPay.Core.GroupName.TDSDeclaration)
                        {
                            EasyPay.Core.ImportFieldDefinition importFirldDef = (EasyPay.Core.ImportFieldDefinition)mapFields[MappedColumnName];

                            if (importFirldDef.HasMadeValue)
                            {
                                row = tblDataToImport.NewRow();
                                row[Definitions.DataToImport_ColumnValue] = RecordTypeValue + Definitions.DataToImport_SuffixValueField;
                                // The value companion's position is the record type found one row
                                // below the selected one in the raw data.
                                row[Definitions.DataToImport_ColumnPosition] = FindOffsetValue(tblRawdata, RecordTypeStoreValue, 1);
                                row[Definitions.DataToImport_ColumnDefinition] = (EasyPay.Core.ImportFieldDefinition)mapFields[MappedColumnName];
                                tblDataToImport.Rows.Add(row);
                            }
                            if (importFirldDef.HasRemarks)
                            {
                                row = tblDataToImport.NewRow();
                                row[Definitions.DataToImport_ColumnValue] = RecordTypeValue + Definitions.DataToImport_SuffixRemarksField;
                                // The remarks companion's position is the record type found two
                                // rows below the selected one.
                                row[Definitions.DataToImport_ColumnPosition] = FindOffsetValue(tblRawdata, RecordTypeStoreValue, 2);
                                row[Definitions.DataToImport_ColumnDefinition] = (EasyPay.Core.ImportFieldDefinition)mapFields[MappedColumnName];
                                tblDataToImport.Rows.Add(row);
                            }     
                        }                   
                    }               
                }         
            }
            return tblDataToImport;
        }

        /// <summary>
        /// Read the Raw Data
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="dtRawData"></param>
        public static void ReadRawData(Telerik.Web.UI.RadGrid dgData, DataTable dtRawData)
        {
            // Does nothing when either the grid or the raw table is empty.
            if (dgData.Items.Count > 0 && dtRawData.Rows.Count > 0)
            {
                GridColumn reportFilteringColumn = dgData.Columns.FindByDataField(Definitions.DataGridColumn_RecordType);
                if (reportFilteringColumn != null)
                {
                    int currentPage = dgData.CurrentPageIndex;
                    // Assumes the grid shows AppManager.RecordCount items per page, because that
                    // size turns an item's position on the page into a raw table row.
                    int pageSize = AppManager.RecordCount;
                    for (int pageIndex = 0; pageIndex < dgData.Items.Count; pageIndex++)
                    {
                        DropDownList ddlRecordType = (DropDownList)((TableRow)dgData.Items[pageIndex]).Cells[2].FindControl(StringTable.ResolveString(145962522));
                        // Maps the item's position on the page to its row in the whole table: item
                        // 3 on page index 2 with a page size of 50 updates row 103.
                        dtRawData.Rows[pageIndex + (currentPage * pageSize)][Definitions.DataGridColumn_RecordType] = ddlRecordType.SelectedValue;
                    }
                }
            }
        }

        /// <summary>
        /// Render the Grid.
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="hash"></param>
        public static void RenderGrid(Telerik.Web.UI.RadGrid dgData, HybridDictionary hash)
        {
            // The cast assumes the shared dictionary already holds the ordered field map.
            OrderedDictionary map = (OrderedDictionary)hash[Definitions.HashKey_MapFields];
            Hashtable htCol = new Hashtable();
            int j;
            for (j = 0; j < dgData.Columns.Count; j++)
            {
                if (dgData.Columns[j].UniqueName != String.Empty)
                {
                    // Saves each named column's visibility before the columns are cleared, so a
                    // column the user hid can be hidden again after the rebuild.
                    htCol[dgData.Columns[j].UniqueName] = dgData.Columns[j].Display;
                }
            }
            dgData.AutoGenerateColumns = false;
            dgData.Columns.Clear();
            // Clearing the data source leaves the grid empty until the caller binds it again.
            dgData.DataSource = null;


            // The record-type template column is added only when a matched column name is stored
            // and not empty, and that name becomes its UniqueName, so its saved visibility can be
            // restored.
            if (hash.Contains(Definitions.HashKey_LoadFile_MatchedColumn) && ValueConverter.Str(hash[Definitions.HashKey_LoadFile_MatchedColumn]) != String.Empty)
            {
                GridTemplateColumn tc = new GridTemplateColumn();
                tc.HeaderText = Definitions.DataGridColumn_RecordType;
                tc.DataField = Definitions.DataGridColumn_RecordType;
                tc.UniqueName = ValueConverter.Str(hash[Definitions.HashKey_LoadFile_MatchedColumn]);
                tc.HeaderStyle.Width = Unit.Pixel(30);
                tc.ItemTemplate = new ColumnTemplate(Definitions.DataGridColumn_RecordType);
                dgData.MasterTableView.Columns.Add(tc);
            }

            foreach (DictionaryEntry d in map)
            {
                EasyPay.Core.ImportFieldDefinition fieldDef = (EasyPay.Core.ImportFieldDefinition)d.Value;
                // Only fields given a MapFieldName by StoreMapFields get a grid column; the rest
                // are skipped.
                if (fieldDef.MapFieldName != String.Empty && fieldDef.MapFieldName != null)
                {
                    GridBoundColumn col = new GridBoundColumn();
                    col.DataField = fieldDef.FieldName;
                    col.HeaderText = fieldDef.FieldName;
                    col.UniqueName = fieldDef.FieldCode.Trim();
                    col.HeaderStyle.Width = Unit.Pixel(75);
                    dgData.MasterTableView.Columns.Add(col);

                    // Value and remarks columns bind to the field name plus a suffix, the same
                    // names BuildMappingTable uses for companion rows.
                    if (fieldDef.HasMadeValue)
                    {
                        col = new GridBoundColumn();
                        col.DataField = fieldDef.FieldName + Definitions.DataToImport_SuffixValueField;
                        col.HeaderText = fieldDef.FieldName + Definitions.DataToImport_SuffixValueField;
                        col.UniqueName = fieldDef.FieldCode;
                        col.HeaderStyle.Width = Unit.Pixel(75);
                        dgData.MasterTableView.Columns.Add(col);
                    }

                    if (fieldDef.HasRemarks)
                    {
                        col = new GridBoundColumn();
                        col.DataField = fieldDef.FieldName + Definitions.DataToImport_SuffixRemarksField;
                        col.HeaderText = fieldDef.FieldName + Definitions.DataToImport_SuffixRemarksField;
                        col.UniqueName = fieldDef.FieldCode;
                        col.HeaderStyle.Width = Unit.Pixel(75);
                        dgData.MasterTableView.Columns.Add(col);
                    }
                }
            }

            for (j = 0; j < dgData.Columns.Count; j++)
            {
                // Only columns that are currently displayed and have a saved entry are reset to
                // their saved visibility, so columns without a saved entry keep their default.
                if (htCol.ContainsKey(dgData.Columns[j].UniqueName) && dgData.Columns[j].Display)
                {
                    dgData.Columns[j].Display = ValueConverter.Bool(htCol[dgData.Columns[j].UniqueName]);
                }
            }
        }

        /// <summary>
        /// Store the MapFields.
        /// </summary>
        /// <param name="dgMapFields"></param>
        /// <param name="hash"></param>
        public static void StoreMapFields(Telerik.Web.UI.RadGrid dgMapFields, HybridDictionary hash)
        {
            // Updates the definitions in the shared map in place, so RenderGrid and
            // BuildMappingTable see these changes.
            OrderedDictionary map = (OrderedDictionary)hash[Definitions.HashKey_MapFields];
            try
            {
                for (int pageIndex = 0; pageIndex < dgMapFields.Items.Count; pageIndex++)
                {
                    if (((TableRow)dgMapFields.Items[pageIndex]).Cells[0] != null)
                    {
                        DropDownList ddlDBColumnName = (DropDownList)((TableRow)dgMapFields.Items[pageIndex]).Cells[1].FindControl(Definitions.DataGridColumn_DBColumnName);
                        // Compares the selected item's display text with the "not mapped" choice;
                        // such rows keep whatever MapFieldName they already had.
                        if (ddlDBColumnName.SelectedItem.Text != Definitions.CommonCombo_NotMapped)
                            ((EasyPay.Core.ImportFieldDefinition)map[((TableRow)dgMapFields.Items[pageIndex]).Cells[4].Text]).MapFieldName = ddlDBColumnName.SelectedItem.Text;
                    }                
                }
            }
            catch (Exception mcsEx)
            {
                // Any exception ends the loop quietly; definitions updated before the failure keep
                // their new names.
                mcsEx.ToString();
            }
        }

        /// <summary>
        /// Removing the Duplicate Records.
        /// </summary>
        /// <param name="tblImportFile"></param>
        /// <param name="hshOption"></param>
        /// <returns></returns>
        internal static bool RemoveDuplicateRows(DataTable tblImportFile, HybridDictionary hshOption)
        {
            // When IsRelatedWithSAPSettings returns false the table is left as is and true is
            // returned.
            if (!IsRelatedWithSAPSettings(hshOption))
                return true;

            OrderedDictionary importTableInfo = (OrderedDictionary)hshOption[Definitions.HashKey_MapFields];
            string loadType = ValueConverter.Str(hshOption[Definitions.HashKey_ActionType]);
            try
            {
                // The key column comes from the table definition stored for the current action
                // type and is resolved through the field map to its column name in the import
                // table.
                string idoname = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(loadType).coloumnName);
                EasyPay.Core.ImportFieldDefinition fieldDef = (EasyPay.Core.ImportFieldDefinition)importTableInfo[idoname];
                string primaryColumn = fieldDef.FieldName;
                bool success = true;
                // Compares every pair of rows from the bottom up and removes the later one. With
                // keys A, b, a in rows 0 to 2, only the pass for row 0 finds a match, removing row
                // 2 and keeping A and b. Rows with an empty key are never removed.
                for (int l = tblImportFile.Rows.Count - 1; l >= 0; l--)
                {
                    for (int m = tblImportFile.Rows.Count - 1; m >= l; m--)
                    {
                        if (ValueConverter.Str(tblImportFile.Rows[l][primaryColumn]) != String.Empty && ValueConverter.Str(tblImportFile.Rows[m][primaryColumn]).ToLower() == ValueConverter.Str(tblImportFile.Rows[l][primaryColumn]).ToLower() && m != l)
                        {
                            // Only rows below l are removed, so l stays valid, and m keeps
                            // counting down past rows already checked.
                            tblImportFile.Rows.Remove(tblImportFile.Rows[m]);
                            // AcceptChanges commits every pending change in the table, not only
                            // this removal, so row states set before this call are lost.
                            tblImportFile.AcceptChanges();
                            // False reports that at least one duplicate was removed; it is not an
                            // error flag.
                            success = false;
                        }
                    }
                }
                // UAN master loads run three more passes, each keeping the earliest row for its
                // number and each active only when its user setting allows it.
                if (loadType == EasyPay.Core.ActionType.IdentifierUANMaster)
                {
                    for (int l = tblImportFile.Rows.Count - 1; l >= 0; l--)
                    {
                        for (int m = tblImportFile.Rows.Count - 1; m >= l; m--)
                        {
                            fieldDef = (EasyPay.Core.ImportFieldDefinition)importTableInfo[EasyPay.View.BaseFixedFieldInformation.UANNo];
                            // The field code check confirms the map entry found is the UAN field;
                            // when PANDuplicationCheck is off, no row is removed in this pass.
                            if (fieldDef.FieldCode == EasyPay.View.BaseFixedFieldInformation.UANNo && Users.PANDuplicationCheck && ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]) != String.Empty && ValueConverter.Str(tblImportFile.Rows[m][fieldDef.FieldName]).ToLower() == ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]).ToLower() && m != l)
                            {
                                tblImportFile.Rows.Remove(tblImportFile.Rows[m]);
                                tblImportFile.AcceptChanges();
                                success = false;
                            }
                        }
                    }
                }

                if (loadType == EasyPay.Core.ActionType.IdentifierUANMaster)
                {
                    for (int l = tblImportFile.Rows.Count - 1; l >= 0; l--)
                    {
                        for (int m = tblImportFile.Rows.Count - 1; m >= l; m--)
                        {
                            fieldDef = (EasyPay.Core.ImportFieldDefinition)importTableInfo[EasyPay.View.BaseFixedFieldInformation.PFNo];
                            // Same pass for the PF number, controlled by PFDuplicationCheck.
                            if (fieldDef.FieldCode == EasyPay.View.BaseFixedFieldInformation.PFNo && Users.PFDuplicationCheck && ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]) != String.Empty && ValueConverter.Str(tblImportFile.Rows[m][fieldDef.FieldName]).ToLower() == ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]).ToLower() && m != l)
                            {
                                tblImportFile.Rows.Remove(tblImportFile.Rows[m]);
                                tblImportFile.AcceptChanges();
                                success = false;
                            }
                        }
                    }
                }

                if (loadType == EasyPay.Core.ActionType.IdentifierUANMaster)
                {
                    for (int l = tblImportFile.Rows.Count - 1; l >= 0; l--)
                    {
                        for (int m = tblImportFile.Rows.Count - 1; m >= l; m--)
                        {
                            fieldDef = (EasyPay.Core.ImportFieldDefinition)importTableInfo[EasyPay.View.BaseFixedFieldInformation.ESICNo];
                            // Same pass for the ESIC number, controlled by ESICDuplicationCheck.
                            if (fieldDef.FieldCode == EasyPay.View.BaseFixedFieldInformation.ESICNo && Users.ESICDuplicationCheck && ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]) != String.Empty && ValueConverter.Str(tblImportFile.Rows[m][fieldDef.FieldName]).ToLower() == ValueConverter.Str(tblImportFile.Rows[l][fieldDef.FieldName]).ToLower() && m != l)
                            {
                                tblImportFile.Rows.Remove(tblImportFile.Rows[m]);
                                tblImportFile.AcceptChanges();
                                success = false;
                            }
                        }
                    }
                }
                return success;
            }
            catch (Exception mcsEx)
            {
                mcsEx.ToString();
                // Any exception returns false, the same result as removed duplicates; rows already
                // removed stay out of the table.
                return false;
            }               

        }
	}
}
