// Stand-in for the Telerik.Web.UI library, written from this project's calls: RadGrid and its
// MasterTableView, built on ASP.NET's GridView, which renders the table, pages it, keeps the rows
// (and the controls in template cells) across postbacks and routes row commands. RadGrid adds
// Telerik's data flow (NeedDataSource on first load, Rebind and paging), auto-generated columns
// with ColumnCreated, ItemDataBound / ItemCommand / UpdateCommand / PageIndexChanged, data keys
// by name, row selection posted back from the browser, FilterExpression, column group headers
// and the Excel export (SpreadsheetML written from the grid's rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI.GridExcelBuilder;

namespace Telerik.Web.UI
{
    public enum GridEditMode { EditForms, InPlace, PopUp }

    public enum GridRebindReason { InitialLoad, PostBackEvent, ExplicitRebind, PostbackViewStateNotPersisted }

    public class GridNeedDataSourceEventArgs : EventArgs
    {
        private readonly GridRebindReason _reason;
        public GridNeedDataSourceEventArgs(GridRebindReason reason) { _reason = reason; }
        public GridRebindReason RebindReason { get { return _reason; } }
        /// <summary>
        /// This is always false in this stub, which has no detail tables. In Telerik it is true
        /// when the event asks for a detail table's data.
        /// </summary>
        public bool IsFromDetailTable { get { return false; } }
    }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);

    public class GridItemEventArgs : EventArgs
    {
        private readonly GridItem _item;
        public GridItemEventArgs(GridItem item) { _item = item; }
        public GridItem Item { get { return _item; } }
    }

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public class GridCommandEventArgs : CommandEventArgs
    {
        private readonly GridItem _item;
        private readonly object _source;

        public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs)
            : base(originalArgs)
        {
            _item = item;
            _source = commandSource;
        }

        public GridItem Item { get { return _item; } }
        public object CommandSource { get { return _source; } }
        public bool Canceled { get; set; }
    }

    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public class GridPageChangedEventArgs : EventArgs
    {
        private readonly int _newPageIndex;
        public GridPageChangedEventArgs(int newPageIndex) { _newPageIndex = newPageIndex; }
        public int NewPageIndex { get { return _newPageIndex; } }
    }

    public delegate void GridPageChangedEventHandler(object sender, GridPageChangedEventArgs e);

    public class GridColumnCreatedEventArgs : EventArgs
    {
        private readonly GridColumn _column;
        private readonly GridTableView _owner;
        public GridColumnCreatedEventArgs(GridColumn column, GridTableView owner) { _column = column; _owner = owner; }
        public GridColumn Column { get { return _column; } }
        public GridTableView OwnerTableView { get { return _owner; } }
    }

    public delegate void GridColumnCreatedEventHandler(object sender, GridColumnCreatedEventArgs e);

    public class GridExcelMLWorkBookCreatedEventArgs : EventArgs
    {
        private readonly WorkBookElement _workBook;
        public GridExcelMLWorkBookCreatedEventArgs(WorkBookElement workBook) { _workBook = workBook; }
        public WorkBookElement WorkBook { get { return _workBook; } }
    }

    public delegate void GridExcelMLWorkBookCreatedEventHandler(object sender, GridExcelMLWorkBookCreatedEventArgs e);

    // ------------------------------------------------------------------ settings
    public class GridClientSelecting
    {
        public bool AllowRowSelect { get; set; }
    }

    public class GridScrolling
    {
        public bool AllowScroll { get; set; }
        public bool UseStaticHeaders { get; set; }
        public Unit ScrollHeight { get; set; }
    }

    public class GridClientSettings
    {
        private readonly GridClientSelecting _selecting = new GridClientSelecting();
        private readonly GridScrolling _scrolling = new GridScrolling();

        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public GridClientSelecting Selecting { get { return _selecting; } }

        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public GridScrolling Scrolling { get { return _scrolling; } }
    }

    public class GridExportSettings
    {
        public GridExportSettings() { FileName = "RadGridExport"; }
        public string FileName { get; set; }
        public bool IgnorePaging { get; set; }
        public bool OpenInNewWindow { get; set; }
        public bool ExportOnlyData { get; set; }
        public bool HideStructureColumns { get; set; }
    }

    /// <summary>Data keys of the page's rows, by item index: a Hashtable of key name to value.</summary>
    public class GridDataKeyArray
    {
        private readonly GridTableView _owner;
        internal GridDataKeyArray(GridTableView owner) { _owner = owner; }

        public Hashtable this[int itemIndex] { get { return _owner.Grid.KeysOf(itemIndex); } }
        public int Count { get { return _owner.Grid.KeyCount; } }
    }

    /// <summary>The grid's table: columns, data keys, groups, filter, items and export.</summary>
    [ParseChildren(true)]
    public class GridTableView
    {
        private readonly RadGrid _grid;
        private readonly GridColumnCollection _columns;
        private readonly GridColumnGroupCollection _groups = new GridColumnGroupCollection();
        private readonly GridDataKeyArray _keys;

        internal GridTableView(RadGrid grid)
        {
            _grid = grid;
            _columns = new GridColumnCollection(this);
            _keys = new GridDataKeyArray(this);
        }

        internal RadGrid Grid { get { return _grid; } }
        public RadGrid OwnerGrid { get { return _grid; } }

        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false)]
        public GridColumnCollection Columns { get { return _columns; } }

        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false)]
        public GridColumnGroupCollection ColumnGroups { get { return _groups; } }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames
        {
            get { return (string[])_grid.State["DataKeyNames"] ?? new string[0]; }
            set { _grid.State["DataKeyNames"] = value; }
        }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] ClientDataKeyNames
        {
            get { return (string[])_grid.State["ClientDataKeyNames"] ?? new string[0]; }
            set { _grid.State["ClientDataKeyNames"] = value; }
        }

        public GridDataKeyArray DataKeyValues { get { return _keys; } }

        /// <summary>A DataView RowFilter applied to table data at binding.</summary>
        public string FilterExpression
        {
            get { return (string)_grid.State["FilterExpression"] ?? string.Empty; }
            set { _grid.State["FilterExpression"] = value; }
        }

        /// <summary>Kept for the markup; rows are always edited in place here.</summary>
        public GridEditMode EditMode
        {
            get { object o = _grid.State["EditMode"]; return o == null ? GridEditMode.EditForms : (GridEditMode)o; }
            set { _grid.State["EditMode"] = value; }
        }

        public bool AutoGenerateColumns { get { return _grid.AutoGenerateColumns; } set { _grid.AutoGenerateColumns = value; } }
        public bool AllowPaging { get { return _grid.AllowPaging; } set { _grid.AllowPaging = value; } }
        public int PageSize { get { return _grid.PageSize; } set { _grid.PageSize = value; } }
        public int CurrentPageIndex { get { return _grid.CurrentPageIndex; } set { _grid.CurrentPageIndex = value; } }
        public bool ShowFooter { get { return _grid.ShowFooter; } set { _grid.ShowFooter = value; } }
        public bool ShowHeader { get { return _grid.ShowHeader; } set { _grid.ShowHeader = value; } }

        public string NoMasterRecordsText
        {
            get { return (string)_grid.State["NoMasterRecordsText"] ?? "No records to display."; }
            set { _grid.State["NoMasterRecordsText"] = value; }
        }

        public GridDataItemCollection Items { get { return _grid.Items; } }

        /// <summary>The columns the grid generated from the data's fields.</summary>
        public GridColumn[] AutoGeneratedColumns { get { return _grid.AutoColumns.ToArray(); } }

        public GridColumn GetColumn(string columnName)
        {
            GridColumn c = GetColumnSafe(columnName);
            if (c == null) throw new GridException("Cannot find a column with UniqueName '" + columnName + "'");
            return c;
        }

        public GridColumn GetColumnSafe(string columnName)
        {
            foreach (GridColumn c in _grid.Fields) if (c.KeyName == columnName) return c;
            return null;
        }

        internal int CellIndexOf(string uniqueName)
        {
            List<GridColumn> fields = _grid.Fields;
            for (int i = 0; i < fields.Count; i++) if (fields[i].KeyName == uniqueName) return i;
            return -1;
        }

        /// <summary>Reads the values of the item's cells (edited values in edit mode) into the dictionary.</summary>
        public void ExtractValuesFromItem(IDictionary newValues, GridEditableItem editedItem)
        {
            List<GridColumn> fields = _grid.Fields;
            OrderedDictionary values = new OrderedDictionary();
            for (int i = 0; i < fields.Count && i < editedItem.Cells.Count; i++)
            {
                DataControlFieldCell cell = editedItem.Cells[i] as DataControlFieldCell;
                if (cell != null) fields[i].ExtractValuesFromCell(values, cell, editedItem.RowState, true);
            }
            foreach (DictionaryEntry e in values) newValues[e.Key] = e.Value;
        }

        /// <summary>Sends the grid's rows to the browser as an Excel (SpreadsheetML) file.</summary>
        public void ExportToExcel() { _grid.RequestExport(); }

        public void Rebind() { _grid.Rebind(); }

        internal void ColumnsChanged() { _grid.FieldsChanged(); }
    }

    /// <summary>The ASP.NET GridView that does the rendering, paging and row state for a RadGrid.</summary>
    internal class RadGridView : GridView
    {
        private readonly RadGrid _owner;
        public RadGridView(RadGrid owner) { _owner = owner; }

        protected override ICollection CreateColumns(PagedDataSource dataSource, bool useDataSource)
        {
            return _owner.CreateFieldsFor(dataSource, useDataSource);
        }

        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState)
        {
            GridTableView view = _owner.MasterTableView;
            switch (rowType)
            {
                case DataControlRowType.DataRow:
                    return new GridDataItem(view, rowIndex, dataSourceIndex, rowType, rowState,
                        (rowState & DataControlRowState.Alternate) != 0 ? GridItemType.AlternatingItem : GridItemType.Item);
                case DataControlRowType.Header: return new GridHeaderItem(view, rowIndex, dataSourceIndex, rowType, rowState);
                case DataControlRowType.Footer: return new GridFooterItem(view, rowIndex, dataSourceIndex, rowType, rowState);
                case DataControlRowType.Pager: return new GridPagerItem(view, rowIndex, dataSourceIndex, rowType, rowState);
                case DataControlRowType.EmptyDataRow: return new GridItem(view, rowIndex, dataSourceIndex, rowType, rowState, GridItemType.NoRecordsItem);
                default: return new GridItem(view, rowIndex, dataSourceIndex, rowType, rowState, GridItemType.Separator);
            }
        }

        protected override void CreateChildControls()
        {
            _owner.ApplySettings();
            base.CreateChildControls();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            _owner.PrepareRender(this);
            base.Render(writer);
        }
    }

    /// <summary>A data grid: a table of rows bound from a DataSource, with paging, selection and editing.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackDataHandler
    {
        private static readonly object EventNeedDataSource = new object();
        private static readonly object EventItemDataBound = new object();
        private static readonly object EventItemCreated = new object();
        private static readonly object EventItemCommand = new object();
        private static readonly object EventUpdateCommand = new object();
        private static readonly object EventEditCommand = new object();
        private static readonly object EventCancelCommand = new object();
        private static readonly object EventDeleteCommand = new object();
        private static readonly object EventPageIndexChanged = new object();
        private static readonly object EventColumnCreated = new object();
        private static readonly object EventWorkBookCreated = new object();
        private static readonly object EventDataBound = new object();

        private readonly GridTableView _master;
        private readonly GridClientSettings _clientSettings = new GridClientSettings();
        private readonly GridExportSettings _exportSettings = new GridExportSettings();
        private RadGridView _inner;
        private object _dataSource;
        private bool _dataSourceSet, _bound, _exportRequested;
        private List<GridBoundColumn> _autoColumns;
        private string _autoSignature;
        private List<GridColumn> _fields;

        public RadGrid() : base(HtmlTextWriterTag.Div)
        {
            _master = new GridTableView(this);
        }

        internal StateBag State { get { return ViewState; } }

        // ---------------------------------------------------------------- properties
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get { return _master; } }

        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false)]
        public GridColumnCollection Columns { get { return _master.Columns; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridClientSettings ClientSettings { get { return _clientSettings; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridExportSettings ExportSettings { get { return _exportSettings; } }

        [Browsable(false)]
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _dataSourceSet = true; }
        }

        public bool AutoGenerateColumns { get { return GetBool("AutoGenerateColumns", true); } set { ViewState["AutoGenerateColumns"] = value; } }
        public bool AllowPaging { get { return GetBool("AllowPaging", false); } set { ViewState["AllowPaging"] = value; } }
        public bool AllowSorting { get { return GetBool("AllowSorting", false); } set { ViewState["AllowSorting"] = value; } }
        /// <summary>
        /// This setting is only stored and no filter row is rendered, unlike Telerik, which adds a
        /// filtering row under the header when it is on.
        /// </summary>
        public bool AllowFilteringByColumn { get { return GetBool("AllowFilteringByColumn", false); } set { ViewState["AllowFilteringByColumn"] = value; } }
        public bool AllowMultiRowSelection { get { return GetBool("AllowMultiRowSelection", false); } set { ViewState["AllowMultiRowSelection"] = value; } }
        public bool ShowFooter { get { return GetBool("ShowFooter", false); } set { ViewState["ShowFooter"] = value; } }
        public bool ShowHeader { get { return GetBool("ShowHeader", true); } set { ViewState["ShowHeader"] = value; } }

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 0 : (int)o; }
            set { ViewState["CurrentPageIndex"] = Math.Max(0, value); }
        }

        public int PageCount { get { return Inner.PageCount; } }

        public string Skin
        {
            get { return (string)ViewState["Skin"] ?? string.Empty; }
            set { ViewState["Skin"] = value; }
        }

        private bool GetBool(string key, bool dflt) { object o = ViewState[key]; return o == null ? dflt : (bool)o; }

        private RadGridView Inner { get { EnsureChildControls(); return _inner; } }

        public GridDataItemCollection Items
        {
            get
            {
                List<GridDataItem> items = new List<GridDataItem>();
                foreach (GridViewRow row in Inner.Rows)
                {
                    GridDataItem item = row as GridDataItem;
                    if (item != null) items.Add(item);
                }
                return new GridDataItemCollection(items);
            }
        }

        public GridItemCollection SelectedItems
        {
            get
            {
                List<GridItem> items = new List<GridItem>();
                foreach (GridDataItem item in Items) if (item.Selected) items.Add(item);
                return new GridItemCollection(items);
            }
        }

        public int[] SelectedIndexes { get { return Selection.ToArray(); } }

        public void ClearSelectedItems() { ViewState["Selection"] = new int[0]; }

        private List<int> Selection
        {
            get { return new List<int>((int[])ViewState["Selection"] ?? new int[0]); }
            set { ViewState["Selection"] = value.ToArray(); }
        }

        internal bool IsSelected(int itemIndex) { return Selection.Contains(itemIndex); }

        internal void SetSelected(int itemIndex, bool selected)
        {
            List<int> sel = Selection;
            if (selected && !sel.Contains(itemIndex))
            {
                if (!AllowMultiRowSelection) sel.Clear();
                sel.Add(itemIndex);
            }
            else if (!selected) sel.Remove(itemIndex);
            Selection = sel;
        }

        internal void SetEditIndex(int itemIndex) { ViewState["EditIndex"] = itemIndex; }
        private int EditIndex { get { object o = ViewState["EditIndex"]; return o == null ? -1 : (int)o; } }

        // ---------------------------------------------------------------- events
        public event GridNeedDataSourceEventHandler NeedDataSource { add { Events.AddHandler(EventNeedDataSource, value); } remove { Events.RemoveHandler(EventNeedDataSource, value); } }
        public event GridItemEventHandler ItemDataBound { add { Events.AddHandler(EventItemDataBound, value); } remove { Events.RemoveHandler(EventItemDataBound, value); } }
        public event GridItemEventHandler ItemCreated { add { Events.AddHandler(EventItemCreated, value); } remove { Events.RemoveHandler(EventItemCreated, value); } }
        public event GridCommandEventHandler ItemCommand { add { Events.AddHandler(EventItemCommand, value); } remove { Events.RemoveHandler(EventItemCommand, value); } }
        public event GridCommandEventHandler UpdateCommand { add { Events.AddHandler(EventUpdateCommand, value); } remove { Events.RemoveHandler(EventUpdateCommand, value); } }
        public event GridCommandEventHandler EditCommand { add { Events.AddHandler(EventEditCommand, value); } remove { Events.RemoveHandler(EventEditCommand, value); } }
        public event GridCommandEventHandler CancelCommand { add { Events.AddHandler(EventCancelCommand, value); } remove { Events.RemoveHandler(EventCancelCommand, value); } }
        public event GridCommandEventHandler DeleteCommand { add { Events.AddHandler(EventDeleteCommand, value); } remove { Events.RemoveHandler(EventDeleteCommand, value); } }
        public event GridPageChangedEventHandler PageIndexChanged { add { Events.AddHandler(EventPageIndexChanged, value); } remove { Events.RemoveHandler(EventPageIndexChanged, value); } }
        public event GridColumnCreatedEventHandler ColumnCreated { add { Events.AddHandler(EventColumnCreated, value); } remove { Events.RemoveHandler(EventColumnCreated, value); } }
        public event EventHandler DataBound { add { Events.AddHandler(EventDataBound, value); } remove { Events.RemoveHandler(EventDataBound, value); } }
        public event GridExcelMLWorkBookCreatedEventHandler ExcelMLWorkBookCreated { add { Events.AddHandler(EventWorkBookCreated, value); } remove { Events.RemoveHandler(EventWorkBookCreated, value); } }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e)
        {
            GridNeedDataSourceEventHandler h = (GridNeedDataSourceEventHandler)Events[EventNeedDataSource];
            if (h != null) h(this, e);
        }

        private void RaiseCommand(object key, GridCommandEventArgs e)
        {
            GridCommandEventHandler h = (GridCommandEventHandler)Events[key];
            if (h != null) h(this, e);
        }

        // ---------------------------------------------------------------- binding
        /// <summary>Raises NeedDataSource and binds the grid to the DataSource it sets.</summary>
        public void Rebind() { Rebind(GridRebindReason.ExplicitRebind); }

        private void Rebind(GridRebindReason reason)
        {
            OnNeedDataSource(new GridNeedDataSourceEventArgs(reason));
            BindData();
        }

        public override void DataBind()
        {
            if (_dataSource == null) OnNeedDataSource(new GridNeedDataSourceEventArgs(GridRebindReason.ExplicitRebind));
            BindData();
        }

        private void BindData()
        {
            _bound = true;
            IEnumerable data = Filtered(_dataSource);
            BuildAutoColumns(data);
            ApplySettings();
            RadGridView inner = Inner;
            inner.DataSource = data;
            inner.DataBind();
            EventHandler h = (EventHandler)Events[EventDataBound];
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>The data as rows, with FilterExpression applied to table data.</summary>
        private IEnumerable Filtered(object source)
        {
            if (source == null) return null;
            DataView view = null;
            if (source is DataSet && ((DataSet)source).Tables.Count > 0) view = new DataView(((DataSet)source).Tables[0]);
            else if (source is DataTable) view = new DataView((DataTable)source);
            else if (source is DataView) view = new DataView(((DataView)source).Table, ((DataView)source).RowFilter, ((DataView)source).Sort, ((DataView)source).RowStateFilter);
            if (view != null)
            {
                string filter = _master.FilterExpression;
                if (filter.Length > 0) view.RowFilter = view.RowFilter.Length > 0 ? "(" + view.RowFilter + ") AND (" + filter + ")" : filter;
                return view;
            }
            if (source is IListSource) return ((IListSource)source).GetList();
            return source as IEnumerable;
        }

        internal List<GridBoundColumn> AutoColumns
        {
            get
            {
                if (_autoColumns == null) RestoreAutoColumns();
                return _autoColumns;
            }
        }

        /// <summary>Makes one bound column per field of the data and raises ColumnCreated for each.</summary>
        private void BuildAutoColumns(IEnumerable data)
        {
            List<string> names = new List<string>();
            List<string> types = new List<string>();
            if (AutoGenerateColumns && data != null)
            {
                PropertyDescriptorCollection props = null;
                if (data is ITypedList) props = ((ITypedList)data).GetItemProperties(null);
                else foreach (object first in data) { props = TypeDescriptor.GetProperties(first); break; }
                if (props != null)
                    foreach (PropertyDescriptor p in props)
                    {
                        names.Add(p.Name);
                        types.Add(p.PropertyType.AssemblyQualifiedName);
                    }
            }
            ViewState["AutoColumns"] = names.ToArray();
            ViewState["AutoColumnTypes"] = types.ToArray();
            string signature = string.Join("\n", names.ToArray()) + "|" + string.Join("\n", types.ToArray());
            if (_autoColumns == null || signature != _autoSignature) MakeAutoColumns(names.ToArray(), types.ToArray());
        }

        private void RestoreAutoColumns()
        {
            MakeAutoColumns((string[])ViewState["AutoColumns"] ?? new string[0], (string[])ViewState["AutoColumnTypes"] ?? new string[0]);
        }

        private void MakeAutoColumns(string[] names, string[] types)
        {
            _autoSignature = string.Join("\n", names) + "|" + string.Join("\n", types);
            _autoColumns = new List<GridBoundColumn>();
            for (int i = 0; i < names.Length; i++)
            {
                GridBoundColumn col = new GridBoundColumn();
                col.DataField = names[i];
                col.HeaderText = names[i];
                col.UniqueName = names[i];
                col.SortExpression = names[i];
                Type t = i < types.Length ? Type.GetType(types[i], false) : null;
                if (t != null) col.DataType = Nullable.GetUnderlyingType(t) ?? t;
                _autoColumns.Add(col);
                GridColumnCreatedEventHandler h = (GridColumnCreatedEventHandler)Events[EventColumnCreated];
                if (h != null) h(this, new GridColumnCreatedEventArgs(col, _master));
            }
            _fields = null;
        }

        internal void FieldsChanged() { _fields = null; }

        /// <summary>The fields the rows are built from: two hidden structure cells, declared columns, generated columns.</summary>
        internal List<GridColumn> Fields
        {
            get
            {
                if (_fields == null)
                {
                    List<GridColumn> f = new List<GridColumn>();
                    f.Add(new GridStructureColumn("ExpandColumn"));
                    f.Add(new GridStructureColumn("RowIndicator"));
                    f.AddRange(_master.Columns.List);
                    if (AutoGenerateColumns) foreach (GridBoundColumn c in AutoColumns) f.Add(c);
                    _fields = f;
                }
                return _fields;
            }
        }

        internal ICollection CreateFieldsFor(PagedDataSource dataSource, bool useDataSource)
        {
            return Fields.ToArray();
        }

        /// <summary>Copies the grid's settings onto the inner GridView before it builds its rows.</summary>
        internal void ApplySettings()
        {
            if (_inner == null) return;
            _inner.AutoGenerateColumns = false;
            _inner.AllowPaging = AllowPaging && !_exporting;
            _inner.PageSize = PageSize;
            _inner.PageIndex = CurrentPageIndex;
            _inner.AllowSorting = AllowSorting;
            _inner.ShowFooter = ShowFooter;
            _inner.ShowHeader = ShowHeader;
            _inner.EditIndex = EditIndex;
            _inner.EmptyDataText = HttpUtility.HtmlEncode(_master.NoMasterRecordsText);
            List<string> keys = new List<string>(_master.DataKeyNames);
            foreach (string k in _master.ClientDataKeyNames) if (!keys.Contains(k)) keys.Add(k);
            _inner.DataKeyNames = keys.ToArray();
            _inner.CssClass = "rgMasterTable";
            _inner.GridLines = GridLines.Both;
            _inner.AlternatingRowStyle.CssClass = "rgAltRow";
            _inner.RowStyle.CssClass = "rgRow";
            _inner.HeaderStyle.CssClass = "rgHeader";
            _inner.FooterStyle.CssClass = "rgFooter";
            _inner.PagerStyle.CssClass = "rgPager";
        }

        internal Hashtable KeysOf(int itemIndex)
        {
            DataKeyArray keys = Inner.DataKeys;
            if (itemIndex < 0 || itemIndex >= keys.Count) return null;
            Hashtable h = new Hashtable();
            foreach (DictionaryEntry e in keys[itemIndex].Values) h[e.Key] = e.Value;
            return h;
        }

        internal int KeyCount { get { return Inner.DataKeys.Count; } }

        // ---------------------------------------------------------------- lifecycle
        protected override void CreateChildControls()
        {
            Controls.Clear();
            _inner = new RadGridView(this);
            _inner.ID = "GV";
            _inner.RowDataBound += delegate(object s, GridViewRowEventArgs e)
            {
                GridItemEventHandler h = (GridItemEventHandler)Events[EventItemDataBound];
                if (h != null && e.Row is GridItem) h(this, new GridItemEventArgs((GridItem)e.Row));
            };
            _inner.RowCreated += delegate(object s, GridViewRowEventArgs e)
            {
                GridItemEventHandler h = (GridItemEventHandler)Events[EventItemCreated];
                if (h != null && e.Row is GridItem) h(this, new GridItemEventArgs((GridItem)e.Row));
            };
            _inner.RowCommand += OnInnerRowCommand;
            _inner.RowEditing += delegate(object s, GridViewEditEventArgs e) { e.Cancel = true; };
            _inner.RowUpdating += delegate(object s, GridViewUpdateEventArgs e) { e.Cancel = true; };
            _inner.RowCancelingEdit += delegate(object s, GridViewCancelEditEventArgs e) { e.Cancel = true; };
            _inner.RowDeleting += delegate(object s, GridViewDeleteEventArgs e) { e.Cancel = true; };
            _inner.SelectedIndexChanging += delegate(object s, GridViewSelectEventArgs e) { e.Cancel = true; };
            // Sorting is always cancelled and no sort is applied or raised here, so AllowSorting
            // only makes the headers clickable. Telerik sorts the rows by the clicked column and
            // raises SortCommand.
            _inner.Sorting += delegate(object s, GridViewSortEventArgs e) { e.Cancel = true; };
            _inner.PageIndexChanging += delegate(object s, GridViewPageEventArgs e)
            {
                e.Cancel = true;
                CurrentPageIndex = e.NewPageIndex;
                ClearSelectedItems();
                GridPageChangedEventHandler h = (GridPageChangedEventHandler)Events[EventPageIndexChanged];
                if (h != null) h(this, new GridPageChangedEventArgs(e.NewPageIndex));
                Rebind(GridRebindReason.PostBackEvent);
            };
            Controls.Add(_inner);
        }

        private void OnInnerRowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridItem item = FindItem(e);
            GridCommandEventArgs args = new GridCommandEventArgs(item, e.CommandSource, e);
            RaiseCommand(EventItemCommand, args);
            if (args.Canceled) return;
            switch (e.CommandName)
            {
                case "Edit":
                    GridCommandEventArgs edit = new GridCommandEventArgs(item, e.CommandSource, e);
                    RaiseCommand(EventEditCommand, edit);
                    if (!edit.Canceled && item != null) { SetEditIndex(item.ItemIndex); Rebind(GridRebindReason.PostBackEvent); }
                    break;
                case "Update":
                    GridCommandEventArgs update = new GridCommandEventArgs(item, e.CommandSource, e);
                    RaiseCommand(EventUpdateCommand, update);
                    if (!update.Canceled) { SetEditIndex(-1); Rebind(GridRebindReason.PostBackEvent); }
                    break;
                case "Cancel":
                    RaiseCommand(EventCancelCommand, new GridCommandEventArgs(item, e.CommandSource, e));
                    SetEditIndex(-1);
                    Rebind(GridRebindReason.PostBackEvent);
                    break;
                case "Delete":
                    RaiseCommand(EventDeleteCommand, new GridCommandEventArgs(item, e.CommandSource, e));
                    Rebind(GridRebindReason.PostBackEvent);
                    break;
                case "Select":
                    if (item != null) SetSelected(item.ItemIndex, true);
                    break;
            }
        }

        private GridItem FindItem(GridViewCommandEventArgs e)
        {
            Control c = e.CommandSource as Control;
            while (c != null && !(c is GridItem)) c = c.Parent;
            if (c != null) return (GridItem)c;
            int index;
            if (int.TryParse(Convert.ToString(e.CommandArgument, CultureInfo.InvariantCulture), out index) && index >= 0 && index < _inner.Rows.Count)
                return _inner.Rows[index] as GridItem;
            return null;
        }

        /// <summary>
        /// Binds at first load (NeedDataSource), and on a postback when the page set a new
        /// DataSource or the rows were not kept; then runs a requested export.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!_bound && (Page == null || !Page.IsPostBack || _dataSourceSet || Inner.Rows.Count == 0 && Inner.DataKeys.Count == 0))
                Rebind(Page != null && Page.IsPostBack ? GridRebindReason.PostbackViewStateNotPersisted : GridRebindReason.InitialLoad);
            if (_exportRequested) Export();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            List<int> sel = new List<int>();
            foreach (string part in posted.Split(','))
            {
                int i;
                if (int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) && !sel.Contains(i)) sel.Add(i);
            }
            Selection = sel;
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        // ---------------------------------------------------------------- rendering
        /// <summary>Rows are selectable in the browser: AllowRowSelect, or a GridClientSelectColumn.</summary>
        private bool ClientSelection
        {
            get
            {
                if (ClientSettings.Selecting.AllowRowSelect) return true;
                foreach (GridColumn c in Fields) if (c is GridClientSelectColumn) return true;
                return false;
            }
        }

        internal void PrepareRender(RadGridView inner)
        {
            bool rowSelect = ClientSettings.Selecting.AllowRowSelect;
            List<int> sel = Selection;
            List<GridColumn> fields = Fields;
            string call = "RadGridStandIn.select({0},'" + ClientID + "_Selection',{1}," + (AllowMultiRowSelection ? "true" : "false") + ")";
            foreach (GridViewRow row in inner.Rows)
            {
                GridDataItem item = row as GridDataItem;
                if (item == null) continue;
                bool selected = sel.Contains(item.ItemIndex);
                if (selected) item.CssClass = (item.CssClass + " rgSelectedRow").Trim();
                if (rowSelect) item.Attributes["onclick"] = string.Format(call, "this", item.ItemIndex);
                for (int i = 0; i < fields.Count && i < item.Cells.Count; i++)
                    if (fields[i] is GridClientSelectColumn)
                        item.Cells[i].Text = "<input type=\"checkbox\" class=\"rgSelectBox\"" + (selected ? " checked=\"checked\"" : string.Empty)
                            + " onclick=\"event.stopPropagation();" + HttpUtility.HtmlAttributeEncode(string.Format(call, "this.parentNode.parentNode", item.ItemIndex)) + "\" />";
            }
            AddGroupHeaderRow(inner);
        }

        /// <summary>Adds a header row above the columns that belong to a column group.</summary>
        private void AddGroupHeaderRow(RadGridView inner)
        {
            if (_master.ColumnGroups.Count == 0 || inner.HeaderRow == null || inner.Controls.Count == 0) return;
            Table table = inner.Controls[0] as Table;
            if (table == null) return;
            TableRow groupRow = new TableRow();
            groupRow.CssClass = "rgMultiHeaderRow";
            TableHeaderCell current = null;
            string currentGroup = null;
            foreach (GridColumn field in Fields)
            {
                if (!field.Visible) continue;
                string g = field.ColumnGroupName;
                if (current != null && g.Length > 0 && g == currentGroup) { current.ColumnSpan = Math.Max(1, current.ColumnSpan) + 1; continue; }
                current = new TableHeaderCell();
                currentGroup = g;
                if (!field.Display) current.Style[HtmlTextWriterStyle.Display] = "none";
                GridColumnGroup group = g.Length > 0 ? _master.ColumnGroups.FindGroupByName(g) : null;
                if (group != null)
                {
                    current.Text = HttpUtility.HtmlEncode(group.HeaderText ?? group.Name);
                    current.ApplyStyle(group.HeaderStyle);
                    if (group.HeaderStyle.HorizontalAlign != HorizontalAlign.NotSet) current.HorizontalAlign = group.HeaderStyle.HorizontalAlign;
                }
                groupRow.Cells.Add(current);
            }
            table.Rows.AddAt(table.Rows.GetRowIndex(inner.HeaderRow), groupRow);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            CssClass = ("RadGrid " + (Skin.Length > 0 ? "RadGrid_" + Skin : string.Empty)).Trim();
            // Only AllowScroll is used, as overflow:auto on the outer div. ScrollHeight and
            // UseStaticHeaders are never read here, whereas Telerik sizes the scroll area by
            // ScrollHeight and keeps the header row fixed when UseStaticHeaders is on.
            if (ClientSettings.Scrolling.AllowScroll) Style[HtmlTextWriterStyle.Overflow] = "auto";
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ClientSelection)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_Selection");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Join(",", Selection.ConvertAll(i => i.ToString(CultureInfo.InvariantCulture)).ToArray()));
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.Write("<script type=\"text/javascript\">window.RadGridStandIn=window.RadGridStandIn||{select:function(r,h,i,m){var f=document.getElementById(h),s=f.value?f.value.split(','):[],p=s.indexOf(String(i)),re=/\\s*rgSelectedRow/g;if(p>=0){s.splice(p,1);r.className=r.className.replace(re,'');}else{if(!m){var rs=r.parentNode.rows;for(var k=0;k<rs.length;k++)rs[k].className=rs[k].className.replace(re,'');s=[];}s.push(String(i));r.className+=' rgSelectedRow';}f.value=s.join(',');var all=r.parentNode.rows;for(var q=0;q<all.length;q++){var b=all[q].querySelector('input.rgSelectBox');if(b)b.checked=/rgSelectedRow/.test(all[q].className);}}};</script>");
                writer.Write("<style type=\"text/css\">.rgSelectedRow td{background-color:#cfe3f7;}</style>");
            }
            base.RenderContents(writer);
        }

        // ---------------------------------------------------------------- export
        private bool _exporting;

        internal void RequestExport() { _exportRequested = true; }

        /// <summary>
        /// Writes the grid's visible columns and rows (every page when IgnorePaging) as a
        /// SpreadsheetML workbook, raises ExcelMLWorkBookCreated, and ends the response with it.
        /// </summary>
        private void Export()
        {
            _exportRequested = false;
            _exporting = ExportSettings.IgnorePaging;
            if (_exporting || !_bound) Rebind(GridRebindReason.PostBackEvent);
            _exporting = false;

            WorkBookElement book = BuildWorkBook();
            GridExcelMLWorkBookCreatedEventHandler h = (GridExcelMLWorkBookCreatedEventHandler)Events[EventWorkBookCreated];
            if (h != null) h(this, new GridExcelMLWorkBookCreatedEventArgs(book));

            HttpResponse response = Page.Response;
            response.Clear();
            response.ContentType = "application/vnd.ms-excel";
            string name = (ExportSettings.FileName ?? "RadGridExport") + ".xls";
            response.AddHeader("Content-Disposition", (ExportSettings.OpenInNewWindow ? "attachment" : "inline") + "; filename=\"" + name + "\"");
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms);
                response.BinaryWrite(ms.ToArray());
            }
            response.End();
        }

        internal WorkBookElement BuildWorkBook()
        {
            List<GridColumn> columns = new List<GridColumn>();
            List<int> cellIndexes = new List<int>();
            List<GridColumn> fields = Fields;
            for (int i = 0; i < fields.Count; i++)
            {
                GridColumn f = fields[i];
                // ExportOnlyData and HideStructureColumns are not read in this stub. These column
                // kinds, and hidden columns, are left out of every export, while Telerik ties
                // their removal to those settings.
                if (f is GridStructureColumn || f is GridEditCommandColumn || f is GridClientSelectColumn || !f.Visible || !f.Display) continue;
                columns.Add(f);
                cellIndexes.Add(i);
            }
            WorkBookElement book = new WorkBookElement();
            WorksheetElement sheet = new WorksheetElement(string.IsNullOrEmpty(ExportSettings.FileName) ? "Sheet1" : ExportSettings.FileName);
            book.Worksheets.Add(sheet);
            if (ShowHeader)
            {
                RowElement header = new RowElement();
                foreach (GridColumn c in columns) header.Cells.Add(new CellElement(c.HeaderText, DataType.String));
                sheet.Table.Rows.Add(header);
            }
            foreach (GridDataItem item in Items)
            {
                RowElement row = new RowElement();
                for (int k = 0; k < columns.Count; k++)
                {
                    string text = cellIndexes[k] < item.Cells.Count ? columns[k].CellText(item.Cells[cellIndexes[k]]) : string.Empty;
                    row.Cells.Add(CellElement.FromText(text, columns[k].DataType));
                }
                sheet.Table.Rows.Add(row);
            }
            if (columns.Count > 0 && ShowHeader)
                sheet.AutoFilter.Range = "R1C1:R1C" + columns.Count.ToString(CultureInfo.InvariantCulture);
            return book;
        }
    }
}
