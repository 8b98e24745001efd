using System.ComponentModel;

namespace SuperGrid
{
    // The advanced properties of one DataGrid that GridExtender hands to the client script.
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridProps
    {
        public enum EditModes { None, Cell, Row }
        public enum SaveModes { Manual, Auto }
        public enum ToolBarPositions { Top, Bottom }

        internal GridExtender HostingControl { get; set; }

        [Browsable(false)]
        public string GridId { get; set; }
        public bool EnableExtender { get; set; } = true;
        public bool HasFooter { get; set; }
        public bool HasPager { get; set; }
        public string ActiveDataKey { get; set; }
        public string SortedCols { get; set; }
        public string[] SelectedKeys { get; set; }
        public bool ShowRowHeader { get; set; }
        public bool RowHeaderSelectable { get; set; }
        public string RowHeaderCheckEvent { get; set; }
        public string RowHeaderCss { get; set; }
        public int GridHeight { get; set; }
        public int GridWidth { get; set; }
        public bool AutoWidth { get; set; }
        public int RowHeight { get; set; }
        public bool Resizable { get; set; }
        public string NoRecordsMessage { get; set; }
        public string NoRecordsMessageCss { get; set; }
        public string SelectType { get; set; }
        public string RowHoverCss { get; set; }
        public string CellHoverCss { get; set; }
        public string RowSelectCss { get; set; }
        public string CellSelectCss { get; set; }
        public string CellClickEvent { get; set; }
        public string CellDoubleClickEvent { get; set; }
        public string CellMouseOver { get; set; }
        public string CellMouseOut { get; set; }
        public EditModes EditMode { get; set; }
        public string CellEndEditEvent { get; set; }
        public string BeforeCellEndEditEvent { get; set; }
        public string BeginCellEditEvent { get; set; }
        public string BeforeCellEditEvent { get; set; }
        public string OnSaveDataEvent { get; set; }
        public string OnAddDataEvent { get; set; }
        public string OnDeleteDataEvent { get; set; }
        public string OnError { get; set; }
        public SaveModes SaveMode { get; set; }
        public bool FirstRecordIsTemplate { get; set; }
        public bool ToolBar_Enabled { get; set; }
        public ToolBarPositions ToolBar_Position { get; set; }
        public bool ToolBar_PagerButtons { get; set; }
        public bool ToolBar_AddButton { get; set; }
        public bool ToolBar_InsertButton { get; set; }
        public bool ToolBar_DeleteButton { get; set; }
        public bool ToolBar_SaveButton { get; set; }
        public string AddedRowCss { get; set; }
        public string DeleteRowCss { get; set; }
        public bool EnableSorting { get; set; }
        public string Title { get; set; }
        public string BeforeSaveData { get; set; }
        public string GridLoaded { get; set; }
    }
}
