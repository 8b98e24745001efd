// Stand-in for the FarPoint.Win.Spread / FarPoint.Excel library, written from this project's
// calls: a workbook of sheets whose cells hold values, text, spans, alignment and borders, and
// whose columns have widths. SaveExcel writes it for real, by hand: an .xlsx package
// (UseOOXMLFormat) or a SpreadsheetML 2003 workbook (Excel and LibreOffice open both).
// OpenExcel reads those two formats back; old binary .xls files are not read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace FarPoint.Win
{
    /// <summary>A cell border: a color, a thickness and which sides are drawn.</summary>
    public class LineBorder
    {
        public LineBorder(Color color) : this(color, 1, true, true, true, true) { }

        public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom)
        {
            Color = color; Thickness = thickness; Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public Color Color { get; private set; }
        public int Thickness { get; private set; }
        public bool Left { get; private set; }
        public bool Top { get; private set; }
        public bool Right { get; private set; }
        public bool Bottom { get; private set; }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    public class Column
    {
        private readonly SheetView _sheet;
        private readonly int _index;
        internal Column(SheetView sheet, int index) { _sheet = sheet; _index = index; }

        public int Index { get { return _index; } }

        /// <summary>Width in pixels (0 hides the column).</summary>
        public float Width
        {
            get { float w; return _sheet.ColumnWidths.TryGetValue(_index, out w) ? w : SheetView.DefaultColumnWidth; }
            set { _sheet.ColumnWidths[_index] = value; }
        }

        public bool Visible
        {
            get { return Width > 0; }
            set { if (!value) Width = 0; else if (Width == 0) Width = SheetView.DefaultColumnWidth; }
        }
    }

    public class Cell
    {
        private readonly SheetView _sheet;
        private readonly int _row, _column;

        internal Cell(SheetView sheet, int row, int column) { _sheet = sheet; _row = row; _column = column; }

        private CellData Data { get { return _sheet.DataAt(_row, _column, true); } }
        private CellData Existing { get { return _sheet.DataAt(_row, _column, false); } }

        public int Row { get { return _row; } }
        public Column Column { get { return new Column(_sheet, _column); } }

        public object Value
        {
            get { CellData d = Existing; return d == null ? null : d.Value; }
            set { Data.Value = value; }
        }

        /// <summary>The value as text; setting it stores the text as the value.</summary>
        public string Text
        {
            get { CellData d = Existing; return d == null || d.Value == null ? string.Empty : Convert.ToString(d.Value, System.Globalization.CultureInfo.CurrentCulture); }
            set { Data.Value = value; }
        }

        public int RowSpan
        {
            get { CellData d = Existing; return d == null ? 1 : d.RowSpan; }
            set { Data.RowSpan = Math.Max(1, value); }
        }

        public int ColumnSpan
        {
            get { CellData d = Existing; return d == null ? 1 : d.ColumnSpan; }
            set { Data.ColumnSpan = Math.Max(1, value); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { CellData d = Existing; return d == null ? CellHorizontalAlignment.General : d.HAlign; }
            set { Data.HAlign = value; }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { CellData d = Existing; return d == null ? CellVerticalAlignment.General : d.VAlign; }
            set { Data.VAlign = value; }
        }

        public FarPoint.Win.LineBorder Border
        {
            get { CellData d = Existing; return d == null ? null : d.Border; }
            set { Data.Border = value; }
        }
    }

    internal class CellData
    {
        public object Value;
        public int RowSpan = 1, ColumnSpan = 1;
        public CellHorizontalAlignment HAlign;
        public CellVerticalAlignment VAlign;
        public FarPoint.Win.LineBorder Border;
    }

    public class Cells
    {
        private readonly SheetView _sheet;
        internal Cells(SheetView sheet) { _sheet = sheet; }
        public Cell this[int row, int column] { get { return _sheet.CellAt(row, column); } }
    }

    public class Columns
    {
        private readonly SheetView _sheet;
        internal Columns(SheetView sheet) { _sheet = sheet; }
        public Column this[int column] { get { return new Column(_sheet, column); } }
        public int Count { get { return _sheet.ColumnCount; } set { _sheet.ColumnCount = value; } }
    }

    /// <summary>One sheet: cells by row and column, with column widths.</summary>
    public class SheetView
    {
        internal const float DefaultColumnWidth = 60f;
        internal readonly SortedDictionary<long, CellData> CellMap = new SortedDictionary<long, CellData>();
        internal readonly Dictionary<int, float> ColumnWidths = new Dictionary<int, float>();
        private int _rowCount = 500, _columnCount = 26;

        public SheetView() { SheetName = "Sheet1"; }
        public SheetView(string name) { SheetName = name; }

        public string SheetName { get; set; }
        public bool Protect { get; set; }

        public int RowCount { get { return _rowCount; } set { _rowCount = Math.Max(0, value); } }
        public int ColumnCount { get { return _columnCount; } set { _columnCount = Math.Max(0, value); } }

        public Cells Cells { get { return new Cells(this); } }
        public Columns Columns { get { return new Columns(this); } }

        internal Cell CellAt(int row, int column)
        {
            if (row < 0 || column < 0) throw new ArgumentOutOfRangeException(row < 0 ? "row" : "column");
            return new Cell(this, row, column);
        }

        private static long Key(int row, int column) { return ((long)row << 20) | (uint)column; }
        internal static int RowOf(long key) { return (int)(key >> 20); }
        internal static int ColumnOf(long key) { return (int)(key & 0xFFFFF); }

        internal CellData DataAt(int row, int column, bool create)
        {
            CellData d;
            long k = Key(row, column);
            if (!CellMap.TryGetValue(k, out d) && create)
            {
                d = new CellData();
                CellMap[k] = d;
                if (row >= _rowCount) _rowCount = row + 1;
                if (column >= _columnCount) _columnCount = column + 1;
            }
            return d;
        }

        /// <summary>Inserts count empty rows before row; the rows below move down.</summary>
        public void AddRows(int row, int count)
        {
            if (count <= 0) return;
            List<KeyValuePair<long, CellData>> moved = new List<KeyValuePair<long, CellData>>();
            foreach (KeyValuePair<long, CellData> e in CellMap)
                if (RowOf(e.Key) >= row) moved.Add(e);
            foreach (KeyValuePair<long, CellData> e in moved) CellMap.Remove(e.Key);
            foreach (KeyValuePair<long, CellData> e in moved) CellMap[Key(RowOf(e.Key) + count, ColumnOf(e.Key))] = e.Value;
            _rowCount += count;
        }

        internal IEnumerable<KeyValuePair<long, CellData>> AllCells { get { return CellMap; } }

        internal void SetCell(int row, int column, object value) { DataAt(row, column, true).Value = value; }
    }

    public class SheetViewCollection : IEnumerable
    {
        private readonly List<SheetView> _list = new List<SheetView>();
        public int Count { get { return _list.Count; } }
        public SheetView this[int index] { get { return _list[index]; } }
        public int Add(SheetView sheet) { _list.Add(sheet); return _list.Count - 1; }
        public void Clear() { _list.Clear(); }
        public void Remove(SheetView sheet) { _list.Remove(sheet); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>A workbook of sheets that is saved to, and opened from, Excel files.</summary>
    public class FpSpread
    {
        private readonly SheetViewCollection _sheets = new SheetViewCollection();

        public SheetViewCollection Sheets { get { return _sheets; } }

        public bool SaveExcel(string fileName) { return SaveExcel(fileName, FarPoint.Excel.ExcelSaveFlags.NoFlagsSet); }

        /// <summary>Writes the workbook: .xlsx with UseOOXMLFormat, else SpreadsheetML 2003.</summary>
        public bool SaveExcel(string fileName, FarPoint.Excel.ExcelSaveFlags saveFlags)
        {
            if ((saveFlags & FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat) != 0) FarPoint.Excel.XlsxFile.Write(this, fileName);
            else FarPoint.Excel.SpreadsheetMLFile.Write(this, fileName);
            return true;
        }

        /// <summary>Replaces the sheets with those of an .xlsx or SpreadsheetML file.</summary>
        public bool OpenExcel(string fileName)
        {
            _sheets.Clear();
            foreach (SheetView s in FarPoint.Excel.WorkbookReader.Read(fileName)) _sheets.Add(s);
            return true;
        }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>Cell types namespace; no type of it is called by the project.</summary>
    internal static class CellTypeNamespace { }
}

namespace FarPoint.Win.Spread.UndoRedo
{
    /// <summary>Undo/redo namespace; no type of it is called by the project.</summary>
    internal static class UndoRedoNamespace { }
}
