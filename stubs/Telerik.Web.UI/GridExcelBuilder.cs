// Stand-in for the Telerik.Web.UI library, written from this project's calls: the ExcelML
// (SpreadsheetML 2003) workbook that RadGrid's Excel export builds, which a page may change in
// ExcelMLWorkBookCreated before it is written out as XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Telerik.Web.UI.GridExcelBuilder
{
    public enum DataType { String, Number, DateTime, Boolean }

    public class DataElement
    {
        public object DataItem { get; set; }
        public DataType DataType { get; set; }
    }

    public class CellElement
    {
        private readonly DataElement _data = new DataElement();

        public CellElement() { }

        internal CellElement(object value, DataType type)
        {
            _data.DataItem = value;
            _data.DataType = type;
        }

        public DataElement Data { get { return _data; } }
        public int MergeAcross { get; set; }

        /// <summary>A cell for exported text: a number or date cell where the column holds those and the text parses.</summary>
        internal static CellElement FromText(string text, Type columnType)
        {
            double d;
            DateTime dt;
            TypeCode code = Type.GetTypeCode(columnType);
            bool numeric = code >= TypeCode.SByte && code <= TypeCode.Decimal;
            if (numeric && double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return new CellElement(d, DataType.Number);
            if (code == TypeCode.DateTime && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)) return new CellElement(dt, DataType.DateTime);
            return new CellElement(text, DataType.String);
        }
    }

    public class RowElement
    {
        private readonly List<CellElement> _cells = new List<CellElement>();
        public List<CellElement> Cells { get { return _cells; } }
    }

    public class TableElement
    {
        private readonly List<RowElement> _rows = new List<RowElement>();
        public List<RowElement> Rows { get { return _rows; } }
    }

    /// <summary>The sheet's filter buttons over an R1C1 range such as "R1C1:R1C5".</summary>
    public class AutoFilterElement
    {
        public string Range { get; set; }
    }

    public class WorksheetElement
    {
        private readonly TableElement _table = new TableElement();
        private readonly AutoFilterElement _autoFilter = new AutoFilterElement();

        public WorksheetElement() : this("Sheet1") { }
        public WorksheetElement(string name) { Name = name; }

        public string Name { get; set; }
        public TableElement Table { get { return _table; } }
        public AutoFilterElement AutoFilter { get { return _autoFilter; } }
    }

    public class WorkBookElement
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private const string X = "urn:schemas-microsoft-com:office:excel";
        private readonly List<WorksheetElement> _sheets = new List<WorksheetElement>();

        public List<WorksheetElement> Worksheets { get { return _sheets; } }

        /// <summary>Writes the workbook as SpreadsheetML, which Excel and LibreOffice open.</summary>
        public void Write(Stream output)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new System.Text.UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(output, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteAttributeString("xmlns", "x", null, X);
                w.WriteStartElement("", "Styles", Ss);
                w.WriteStartElement("", "Style", Ss);
                w.WriteAttributeString("ss", "ID", Ss, "dt");
                w.WriteStartElement("", "NumberFormat", Ss);
                w.WriteAttributeString("ss", "Format", Ss, "Short Date");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                int n = 0;
                foreach (WorksheetElement sheet in _sheets)
                {
                    n++;
                    w.WriteStartElement("", "Worksheet", Ss);
                    string name = string.IsNullOrEmpty(sheet.Name) ? "Sheet" + n : sheet.Name;
                    w.WriteAttributeString("ss", "Name", Ss, name.Length > 31 ? name.Substring(0, 31) : name);
                    w.WriteStartElement("", "Table", Ss);
                    foreach (RowElement row in sheet.Table.Rows)
                    {
                        w.WriteStartElement("", "Row", Ss);
                        foreach (CellElement cell in row.Cells)
                        {
                            w.WriteStartElement("", "Cell", Ss);
                            if (cell.MergeAcross > 0) w.WriteAttributeString("ss", "MergeAcross", Ss, cell.MergeAcross.ToString(CultureInfo.InvariantCulture));
                            object v = cell.Data.DataItem;
                            DataType t = cell.Data.DataType;
                            if (v is DateTime) { w.WriteAttributeString("ss", "StyleID", Ss, "dt"); t = DataType.DateTime; }
                            w.WriteStartElement("", "Data", Ss);
                            string text;
                            if (t == DataType.Number && v is IConvertible && !(v is string))
                                text = Convert.ToDouble(v, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
                            else if (t == DataType.DateTime && v is DateTime)
                                text = ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                            else if (t == DataType.Boolean && v is bool)
                                text = (bool)v ? "1" : "0";
                            else { t = DataType.String; text = Convert.ToString(v, CultureInfo.CurrentCulture) ?? string.Empty; }
                            w.WriteAttributeString("ss", "Type", Ss, t.ToString());
                            w.WriteString(text);
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    if (!string.IsNullOrEmpty(sheet.AutoFilter.Range))
                    {
                        w.WriteStartElement("x", "AutoFilter", X);
                        w.WriteAttributeString("x", "Range", X, sheet.AutoFilter.Range);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }
    }
}

namespace Telerik.Web.UI.Widgets
{
    /// <summary>The file-browser widgets namespace; no member of it is called by the project.</summary>
    internal static class WidgetsNamespace { }
}
