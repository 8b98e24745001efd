// Stand-in for the Telerik.Web.UI library, written from this project's calls: the RadGrid
// columns (bound, template, edit-command) built on ASP.NET's DataControlField, the column
// groups that add a header row above grouped columns, and the grid items (rows), which are
// ASP.NET GridViewRow objects with Telerik's indexer by column UniqueName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum GridItemType { Header, Item, AlternatingItem, Footer, Pager, EditItem, SelectedItem, NoRecordsItem, Separator }

    /// <summary>A grid row: an ASP.NET GridViewRow that knows its table view and item type.</summary>
    public class GridItem : GridViewRow
    {
        private readonly GridTableView _owner;
        private readonly GridItemType _itemType;

        public GridItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState, GridItemType itemType)
            : base(itemIndex, dataSetIndex, rowType, rowState)
        {
            _owner = owner;
            _itemType = itemType;
        }

        public GridTableView OwnerTableView { get { return _owner; } }
        public GridItemType ItemType { get { return _itemType; } }

        /// <summary>The row's position among the data rows of the page (-1 for other rows).</summary>
        public int ItemIndex { get { return RowType == DataControlRowType.DataRow ? RowIndex : -1; } }
        public int DataSetIndex { get { return DataItemIndex; } }
        public bool IsInEditMode { get { return (RowState & DataControlRowState.Edit) != 0; } }

        /// <summary>The cell of the column with this UniqueName.</summary>
        public TableCell this[string columnUniqueName]
        {
            get
            {
                int i = _owner.CellIndexOf(columnUniqueName);
                if (i < 0 || i >= Cells.Count) throw new GridException("Cannot find a cell bound to column name '" + columnUniqueName + "'");
                return Cells[i];
            }
        }

        public TableCell this[GridColumn column] { get { return this[column.UniqueName]; } }

        public virtual bool Selected
        {
            get { return RowType == DataControlRowType.DataRow && _owner.Grid.IsSelected(ItemIndex); }
            set { if (RowType == DataControlRowType.DataRow) _owner.Grid.SetSelected(ItemIndex, value); }
        }

        /// <summary>Puts the row into edit mode (or out of it) at the next binding.</summary>
        public bool Edit
        {
            get { return IsInEditMode; }
            set { _owner.Grid.SetEditIndex(value ? ItemIndex : -1); }
        }
    }

    public class GridEditableItem : GridItem
    {
        public GridEditableItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState, GridItemType itemType)
            : base(owner, itemIndex, dataSetIndex, rowType, rowState, itemType) { }

        /// <summary>Copies the row's edited values into the dictionary, keyed by data field.</summary>
        public void ExtractValues(IDictionary newValues) { OwnerTableView.ExtractValuesFromItem(newValues, this); }
    }

    public class GridDataItem : GridEditableItem
    {
        public GridDataItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState, GridItemType itemType)
            : base(owner, itemIndex, dataSetIndex, rowType, rowState, itemType) { }

        public object GetDataKeyValue(string keyName)
        {
            Hashtable keys = OwnerTableView.DataKeyValues[ItemIndex];
            return keys == null ? null : keys[keyName];
        }
    }

    public class GridHeaderItem : GridItem
    {
        public GridHeaderItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(owner, itemIndex, dataSetIndex, rowType, rowState, GridItemType.Header) { }
    }

    public class GridFooterItem : GridItem
    {
        public GridFooterItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(owner, itemIndex, dataSetIndex, rowType, rowState, GridItemType.Footer) { }
    }

    public class GridPagerItem : GridItem
    {
        public GridPagerItem(GridTableView owner, int itemIndex, int dataSetIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(owner, itemIndex, dataSetIndex, rowType, rowState, GridItemType.Pager) { }
    }

    public class GridException : Exception
    {
        public GridException(string message) : base(message) { }
    }

    /// <summary>The data rows of the current page.</summary>
    public class GridDataItemCollection : IEnumerable
    {
        private readonly List<GridDataItem> _items;
        internal GridDataItemCollection(List<GridDataItem> items) { _items = items; }
        public int Count { get { return _items.Count; } }
        public GridDataItem this[int index] { get { return _items[index]; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>The selected data rows.</summary>
    public class GridItemCollection : IEnumerable
    {
        private readonly List<GridItem> _items;
        internal GridItemCollection(List<GridItem> items) { _items = items; }
        public int Count { get { return _items.Count; } }
        public GridItem this[int index] { get { return _items[index]; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    // ------------------------------------------------------------------ columns

    /// <summary>Base of the RadGrid columns: an ASP.NET DataControlField with a UniqueName.</summary>
    public abstract class GridColumn : DataControlField
    {
        public virtual string UniqueName
        {
            get { return (string)ViewState["UniqueName"] ?? string.Empty; }
            set { ViewState["UniqueName"] = value; }
        }

        /// <summary>False hides the column's cells with CSS; they are still rendered and posted.</summary>
        public bool Display
        {
            get { object o = ViewState["Display"]; return o == null || (bool)o; }
            set { ViewState["Display"] = value; }
        }

        public Type DataType
        {
            get { return (Type)ViewState["DataType"] ?? typeof(string); }
            set { ViewState["DataType"] = value; }
        }

        public string ColumnGroupName
        {
            get { return (string)ViewState["ColumnGroupName"] ?? string.Empty; }
            set { ViewState["ColumnGroupName"] = value; }
        }

        public virtual string DataField
        {
            get { return (string)ViewState["DataField"] ?? string.Empty; }
            set { ViewState["DataField"] = value; }
        }

        public virtual bool ReadOnly
        {
            get { object o = ViewState["ReadOnly"]; return o != null && (bool)o; }
            set { ViewState["ReadOnly"] = value; }
        }

        /// <summary>The name the cells are found by: UniqueName, else the data field.</summary>
        internal string KeyName { get { return UniqueName.Length > 0 ? UniqueName : DataField; } }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (!Display) cell.Style[HtmlTextWriterStyle.Display] = "none";
        }

        /// <summary>The text the cell shows, for exports.</summary>
        internal virtual string CellText(TableCell cell)
        {
            if (cell.Controls.Count == 0) return HttpUtility.HtmlDecode(cell.Text).Replace("\u00a0", " ").Trim();
            return ControlText(cell);
        }

        internal static string ControlText(Control c)
        {
            ITextControl t = c as ITextControl;
            if (t != null && c.Visible) return t.Text;
            ICheckBoxControl chk = c as ICheckBoxControl;
            if (chk != null) return chk.Checked ? "True" : "False";
            DataBoundLiteralControl dbl = c as DataBoundLiteralControl;
            if (dbl != null) return HttpUtility.HtmlDecode(dbl.Text).Trim();
            string s = string.Empty;
            foreach (Control child in c.Controls)
            {
                if (child is LiteralControl && !(child is DataBoundLiteralControl)) continue;
                string part = ControlText(child);
                if (part.Length > 0) s += (s.Length > 0 ? " " : string.Empty) + part;
            }
            return s;
        }
    }

    /// <summary>Shows one data field as text, formatted with DataFormatString; a text box when editing.</summary>
    public class GridBoundColumn : GridColumn
    {
        public string DataFormatString
        {
            get { return (string)ViewState["DataFormatString"] ?? string.Empty; }
            set { ViewState["DataFormatString"] = value; }
        }

        public bool HtmlEncode
        {
            get { object o = ViewState["HtmlEncode"]; return o == null || (bool)o; }
            set { ViewState["HtmlEncode"] = value; }
        }

        public string EmptyDataText
        {
            get { return (string)ViewState["EmptyDataText"] ?? "&nbsp;"; }
            set { ViewState["EmptyDataText"] = value; }
        }

        public override string UniqueName
        {
            get { string u = base.UniqueName; return u.Length > 0 ? u : DataField; }
            set { base.UniqueName = value; }
        }

        protected override DataControlField CreateField() { return new GridBoundColumn(); }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType != DataControlCellType.DataCell) return;
            if ((rowState & DataControlRowState.Edit) != 0 && !ReadOnly)
            {
                TextBox box = new TextBox();
                box.ID = "EditFormControl_" + UniqueName;
                box.DataBinding += OnDataBindField;
                cell.Controls.Add(box);
            }
            else cell.DataBinding += OnDataBindField;
        }

        private void OnDataBindField(object sender, EventArgs e)
        {
            Control target = (Control)sender;
            object row = DataBinder.GetDataItem(target.NamingContainer);
            object value = row == null || DataField.Length == 0 ? null : DataBinder.GetPropertyValue(row, DataField);
            TextBox box = sender as TextBox;
            if (box != null) { box.Text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture); return; }
            ((TableCell)sender).Text = FormatValue(value);
        }

        internal string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value) return EmptyDataText;
            string s = DataFormatString.Length > 0 ? string.Format(CultureInfo.CurrentCulture, DataFormatString, value) : Convert.ToString(value, CultureInfo.CurrentCulture);
            if (s.Length == 0) return EmptyDataText;
            return HtmlEncode ? HttpUtility.HtmlEncode(s) : s;
        }

        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            if (DataField.Length == 0) return;
            TextBox box = cell.Controls.Count > 0 ? cell.Controls[0] as TextBox : null;
            if (box != null) dictionary[DataField] = box.Text;
            else if (includeReadOnly) dictionary[DataField] = HttpUtility.HtmlDecode(cell.Text);
        }
    }

    /// <summary>Shows its ItemTemplate (EditItemTemplate when editing; FooterTemplate in the footer).</summary>
    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem), BindingDirection.TwoWay), Browsable(false), DefaultValue(null)]
        public ITemplate ItemTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem), BindingDirection.TwoWay), Browsable(false), DefaultValue(null)]
        public ITemplate EditItemTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false), DefaultValue(null)]
        public ITemplate HeaderTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false), DefaultValue(null)]
        public ITemplate FooterTemplate { get; set; }

        protected override DataControlField CreateField() { return new GridTemplateColumn(); }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            if (cellType == DataControlCellType.Header && HeaderTemplate != null)
            {
                HeaderTemplate.InstantiateIn(cell);
                if (!Display) cell.Style[HtmlTextWriterStyle.Display] = "none";
                return;
            }
            if (cellType == DataControlCellType.Footer && FooterTemplate != null)
            {
                FooterTemplate.InstantiateIn(cell);
                if (!Display) cell.Style[HtmlTextWriterStyle.Display] = "none";
                return;
            }
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType != DataControlCellType.DataCell) return;
            ITemplate t = (rowState & DataControlRowState.Edit) != 0 && EditItemTemplate != null ? EditItemTemplate : ItemTemplate;
            if (t != null) t.InstantiateIn(cell);
        }

        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            ITemplate t = (rowState & DataControlRowState.Edit) != 0 && EditItemTemplate != null ? EditItemTemplate : ItemTemplate;
            IBindableTemplate bindable = t as IBindableTemplate;
            if (bindable != null)
            {
                IOrderedDictionary values = bindable.ExtractValues(cell.BindingContainer);
                foreach (DictionaryEntry entry in values) dictionary[entry.Key] = entry.Value;
            }
            else if (DataField.Length > 0 && includeReadOnly)
                dictionary[DataField] = ControlText(cell);
        }
    }

    /// <summary>Edit link on a row; Update and Cancel links while the row is edited.</summary>
    public class GridEditCommandColumn : GridColumn
    {
        public string EditText { get { return (string)ViewState["EditText"] ?? "Edit"; } set { ViewState["EditText"] = value; } }
        public string UpdateText { get { return (string)ViewState["UpdateText"] ?? "Update"; } set { ViewState["UpdateText"] = value; } }
        public string CancelText { get { return (string)ViewState["CancelText"] ?? "Cancel"; } set { ViewState["CancelText"] = value; } }

        public override string UniqueName
        {
            get { string u = base.UniqueName; return u.Length > 0 ? u : "EditCommandColumn"; }
            set { base.UniqueName = value; }
        }

        protected override DataControlField CreateField() { return new GridEditCommandColumn(); }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType != DataControlCellType.DataCell) return;
            if ((rowState & DataControlRowState.Edit) != 0)
            {
                cell.Controls.Add(Link(UpdateText, "Update", rowIndex, true));
                cell.Controls.Add(new LiteralControl("&nbsp;"));
                cell.Controls.Add(Link(CancelText, "Cancel", rowIndex, false));
            }
            else cell.Controls.Add(Link(EditText, "Edit", rowIndex, false));
        }

        private static LinkButton Link(string text, string command, int rowIndex, bool validate)
        {
            LinkButton b = new LinkButton();
            b.Text = text;
            b.CommandName = command;
            b.CommandArgument = rowIndex.ToString(CultureInfo.InvariantCulture);
            b.CausesValidation = validate;
            return b;
        }

        internal override string CellText(TableCell cell) { return string.Empty; }
    }

    /// <summary>A checkbox on each row that selects it (posted back with the grid's selection).</summary>
    public class GridClientSelectColumn : GridColumn
    {
        public override string UniqueName
        {
            get { string u = base.UniqueName; return u.Length > 0 ? u : "ClientSelectColumn"; }
            set { base.UniqueName = value; }
        }

        /// <summary>
        /// This stub renders no checkbox, because it does not override InitializeCell. Telerik's
        /// GridClientSelectColumn renders a selection checkbox in each data row.
        /// </summary>
        protected override DataControlField CreateField() { return new GridClientSelectColumn(); }
        internal override string CellText(TableCell cell) { return string.Empty; }
    }

    /// <summary>The hidden cells Telerik puts first in every row (expand column and row indicator).</summary>
    internal class GridStructureColumn : GridColumn
    {
        public GridStructureColumn(string name) { UniqueName = name; Display = false; }
        protected override DataControlField CreateField() { return new GridStructureColumn(UniqueName); }
        internal override string CellText(TableCell cell) { return string.Empty; }
    }

    /// <summary>The columns of a table view, in display order.</summary>
    public class GridColumnCollection : IList
    {
        private readonly List<GridColumn> _list = new List<GridColumn>();
        private readonly GridTableView _owner;
        internal GridColumnCollection(GridTableView owner) { _owner = owner; }

        public GridColumn this[int index] { get { return _list[index]; } }
        public int Count { get { return _list.Count; } }
        public void Add(GridColumn column) { _list.Add(column); _owner.ColumnsChanged(); }
        public void AddAt(int index, GridColumn column) { _list.Insert(index, column); _owner.ColumnsChanged(); }
        public void Insert(int index, GridColumn column) { AddAt(index, column); }
        public void Remove(GridColumn column) { _list.Remove(column); _owner.ColumnsChanged(); }
        public void RemoveAt(int index) { _list.RemoveAt(index); _owner.ColumnsChanged(); }
        public void Clear() { _list.Clear(); _owner.ColumnsChanged(); }
        public bool Contains(GridColumn column) { return _list.Contains(column); }
        public int IndexOf(GridColumn column) { return _list.IndexOf(column); }

        /// <summary>
        /// Unlike Telerik, whose FindByUniqueName throws a GridException when no column has the
        /// name, this stub returns null, the same as FindByUniqueNameSafe. KeyName is compared, so
        /// a column with no UniqueName is found by its DataField.
        /// </summary>
        public GridColumn FindByUniqueName(string uniqueName)
        {
            foreach (GridColumn c in _list) if (c.KeyName == uniqueName) return c;
            return null;
        }

        public GridColumn FindByUniqueNameSafe(string uniqueName) { return FindByUniqueName(uniqueName); }

        public GridColumn FindByDataField(string dataField)
        {
            foreach (GridColumn c in _list) if (c.DataField == dataField) return c;
            return null;
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        internal List<GridColumn> List { get { return _list; } }

        int IList.Add(object value) { Add((GridColumn)value); return _list.Count - 1; }
        bool IList.Contains(object value) { return _list.Contains(value as GridColumn); }
        int IList.IndexOf(object value) { return _list.IndexOf(value as GridColumn); }
        void IList.Insert(int index, object value) { AddAt(index, (GridColumn)value); }
        void IList.Remove(object value) { Remove((GridColumn)value); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        object IList.this[int index] { get { return _list[index]; } set { _list[index] = (GridColumn)value; _owner.ColumnsChanged(); } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    /// <summary>A header that spans the adjacent columns whose ColumnGroupName is its Name.</summary>
    public class GridColumnGroup
    {
        private TableItemStyle _headerStyle;
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public string ParentGroupName { get; set; }
        public TableItemStyle HeaderStyle { get { return _headerStyle ?? (_headerStyle = new TableItemStyle()); } }
    }

    public class GridColumnGroupCollection : List<GridColumnGroup>
    {
        public GridColumnGroup FindGroupByName(string name)
        {
            foreach (GridColumnGroup g in this) if (g.Name == name) return g;
            return null;
        }
    }
}
