// Stand-in for the CrystalDecisions (Crystal Reports) library, written from this project's calls:
// writes a ReportDocument's held data (title, parameter values, then each table with its column
// names and rows) in the export format asked for. The PDF is written by hand (Courier text pages).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Turns a report into export bytes using only the data it holds. Write picks a writer by
    /// format. The HTML, RTF and PDF writers put the report name and each parameter as "name:
    /// value" above the tables. The CSV, text, spreadsheet and XML writers write only the tables.
    /// Extension and ContentType give the matching file suffix and MIME type, and Cell is shared
    /// with the web viewer for turning values into text. Crystal Reports renders the designed
    /// layout with its sections, fields and formatting, but no layout is drawn here, only plain
    /// rows of data.
    /// </summary>
    internal static class ReportWriter
    {
        internal static string Extension(ExportFormatType f)
        {
            switch (f)
            {
                case ExportFormatType.PortableDocFormat: return ".pdf";
                case ExportFormatType.Excel: case ExportFormatType.ExcelRecord: case ExportFormatType.ExcelWorkbook: return ".xls";
                case ExportFormatType.HTML32: case ExportFormatType.HTML40: return ".htm";
                case ExportFormatType.WordForWindows: return ".doc";
                case ExportFormatType.RichText: case ExportFormatType.EditableRTF: return ".rtf";
                case ExportFormatType.CharacterSeparatedValues: return ".csv";
                case ExportFormatType.Xml: return ".xml";
                default: return ".txt";
            }
        }

        internal static string ContentType(ExportFormatType f)
        {
            switch (f)
            {
                case ExportFormatType.PortableDocFormat: return "application/pdf";
                case ExportFormatType.Excel: case ExportFormatType.ExcelRecord: case ExportFormatType.ExcelWorkbook: return "application/vnd.ms-excel";
                case ExportFormatType.HTML32: case ExportFormatType.HTML40: return "text/html";
                case ExportFormatType.WordForWindows: return "application/msword";
                case ExportFormatType.RichText: case ExportFormatType.EditableRTF: return "application/rtf";
                case ExportFormatType.CharacterSeparatedValues: return "text/csv";
                case ExportFormatType.Xml: return "text/xml";
                default: return "text/plain";
            }
        }

        internal static void Write(ReportDocument report, ExportFormatType format, Stream output)
        {
            List<DataTable> tables = report.SelectedTables();
            switch (format)
            {
                case ExportFormatType.PortableDocFormat: WritePdf(report, tables, output); break;
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                // Every Excel format, ExcelWorkbook included, is written as SpreadsheetML 2003
                // XML. Crystal Reports writes binary .xls for these, and an .xlsx workbook for
                // ExcelWorkbook.
                case ExportFormatType.ExcelWorkbook: WriteSpreadsheet(report, tables, output); break;
                case ExportFormatType.HTML32:
                case ExportFormatType.HTML40: WriteText(output, Html(report, tables, true)); break;
                case ExportFormatType.WordForWindows:
                case ExportFormatType.RichText:
                case ExportFormatType.EditableRTF: WriteText(output, Rtf(report, tables)); break;
                case ExportFormatType.CharacterSeparatedValues: WriteText(output, Separated(tables, ",")); break;
                case ExportFormatType.Text:
                case ExportFormatType.TabSeperatedText: WriteText(output, Separated(tables, "\t")); break;
                case ExportFormatType.Xml:
                    DataSet ds = new DataSet(report.Name);
                    foreach (DataTable t in tables) ds.Tables.Add(t.Copy());
                    // The tables are written as DataSet XML with an inline schema, named after the
                    // report. Crystal Reports' XML export instead follows its own
                    // report-structured schema.
                    ds.WriteXml(output, XmlWriteMode.WriteSchema);
                    break;
                default:
                    // ExportFormatType.CrystalReport ends here along with NoFormat, so it throws.
                    // Crystal Reports can export a report in that format as an .rpt file.
                    throw new NotSupportedException("This report stand-in cannot write " + format + " exports.");
            }
        }

        private static void WriteText(Stream output, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }

        internal static string Cell(object v)
        {
            if (v == null || v == DBNull.Value) return string.Empty;
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static List<string> Heading(ReportDocument report)
        {
            List<string> lines = new List<string>();
            lines.Add(report.Name);
            foreach (KeyValuePair<string, object> p in report.Parameters) lines.Add(p.Key + ": " + Cell(p.Value));
            return lines;
        }

        // ---------------------------------------------------------------- HTML
        /// <summary>The report as HTML tables; whole page or just the body for the web viewer.</summary>
        internal static string Html(ReportDocument report, List<DataTable> tables, bool wholePage)
        {
            StringBuilder sb = new StringBuilder();
            List<string> heading = Heading(report);
            if (wholePage) sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(HttpUtility.HtmlEncode(heading[0])).Append("</title></head><body>");
            sb.Append("<div class=\"crReport\"><h2>").Append(HttpUtility.HtmlEncode(heading[0])).Append("</h2>");
            for (int i = 1; i < heading.Count; i++) sb.Append("<div class=\"crParameter\">").Append(HttpUtility.HtmlEncode(heading[i])).Append("</div>");
            foreach (DataTable t in tables) AppendHtmlTable(sb, t, 0, t.Rows.Count);
            sb.Append("</div>");
            if (wholePage) sb.Append("</body></html>");
            return sb.ToString();
        }

        internal static void AppendHtmlTable(StringBuilder sb, DataTable t, int first, int count)
        {
            sb.Append("<h3>").Append(HttpUtility.HtmlEncode(t.TableName)).Append("</h3><table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><thead><tr>");
            foreach (DataColumn c in t.Columns) sb.Append("<th>").Append(HttpUtility.HtmlEncode(c.ColumnName)).Append("</th>");
            sb.Append("</tr></thead><tbody>");
            for (int r = first; r < t.Rows.Count && r < first + count; r++)
            {
                sb.Append("<tr>");
                foreach (DataColumn c in t.Columns)
                {
                    object v = t.Rows[r][c];
                    bool number = v is decimal || v is double || v is float || v is int || v is long || v is short;
                    sb.Append(number ? "<td style=\"text-align:right\">" : "<td>").Append(HttpUtility.HtmlEncode(Cell(v))).Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</tbody></table>");
        }

        // ---------------------------------------------------------------- CSV / text
        private static string Separated(List<DataTable> tables, string sep)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataTable t in tables)
            {
                List<string> cells = new List<string>();
                foreach (DataColumn c in t.Columns) cells.Add(Quote(c.ColumnName, sep));
                sb.Append(string.Join(sep, cells.ToArray())).Append("\r\n");
                foreach (DataRow row in t.Rows)
                {
                    cells.Clear();
                    foreach (DataColumn c in t.Columns) cells.Add(Quote(Cell(row[c]), sep));
                    sb.Append(string.Join(sep, cells.ToArray())).Append("\r\n");
                }
            }
            return sb.ToString();
        }

        private static string Quote(string s, string sep)
        {
            if (sep == "\t") return s.Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ");
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }

        // ---------------------------------------------------------------- RTF (Word)
        private static string Rtf(ReportDocument report, List<DataTable> tables)
        {
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            List<string> heading = Heading(report);
            sb.Append(@"{\b\fs28 ").Append(RtfText(heading[0])).Append(@"}\par ");
            for (int i = 1; i < heading.Count; i++) sb.Append(RtfText(heading[i])).Append(@"\par ");
            foreach (DataTable t in tables)
            {
                sb.Append(@"\par {\b ").Append(RtfText(t.TableName)).Append(@"}\par ");
                int n = t.Columns.Count;
                string rowDef = @"\trowd\trgaph60";
                for (int c = 1; c <= n; c++) rowDef += @"\cellx" + (c * Math.Max(600, 9600 / Math.Max(1, n))).ToString(CultureInfo.InvariantCulture);
                sb.Append(rowDef).Append(' ');
                foreach (DataColumn c in t.Columns) sb.Append(@"\intbl{\b ").Append(RtfText(c.ColumnName)).Append(@"}\cell ");
                sb.Append(@"\row ");
                foreach (DataRow row in t.Rows)
                {
                    sb.Append(rowDef).Append(' ');
                    foreach (DataColumn c in t.Columns) sb.Append(@"\intbl ").Append(RtfText(Cell(row[c]))).Append(@"\cell ");
                    sb.Append(@"\row ");
                }
                sb.Append(@"\pard ");
            }
            return sb.Append('}').ToString();
        }

        private static string RtfText(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch > 127) sb.Append(@"\u").Append(((int)(short)ch).ToString(CultureInfo.InvariantCulture)).Append('?');
                else if (ch == '\n') sb.Append(@"\line ");
                else if (ch != '\r') sb.Append(ch);
            }
            return sb.ToString();
        }

        // ---------------------------------------------------------------- Excel (SpreadsheetML)
        private static void WriteSpreadsheet(ReportDocument report, List<DataTable> tables, Stream output)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(output, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                HashSet<string> names = new HashSet<string>();
                int n = 0;
                foreach (DataTable t in tables.Count > 0 ? tables : new List<DataTable> { new DataTable(report.Name) })
                {
                    n++;
                    string name = string.IsNullOrEmpty(t.TableName) ? "Sheet" + n : t.TableName;
                    if (name.Length > 31) name = name.Substring(0, 31);
                    while (!names.Add(name)) name = "Sheet" + (++n);
                    w.WriteStartElement("", "Worksheet", ss);
                    w.WriteAttributeString("ss", "Name", ss, name);
                    w.WriteStartElement("", "Table", ss);
                    w.WriteStartElement("", "Row", ss);
                    foreach (DataColumn c in t.Columns) SheetCell(w, ss, c.ColumnName);
                    w.WriteEndElement();
                    foreach (DataRow row in t.Rows)
                    {
                        w.WriteStartElement("", "Row", ss);
                        foreach (DataColumn c in t.Columns) SheetCell(w, ss, row[c]);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private static void SheetCell(XmlWriter w, string ss, object v)
        {
            w.WriteStartElement("", "Cell", ss);
            w.WriteStartElement("", "Data", ss);
            bool number = v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;
            w.WriteAttributeString("ss", "Type", ss, number ? "Number" : "String");
            w.WriteString(number ? Convert.ToString(v, CultureInfo.InvariantCulture) : Cell(v));
            w.WriteEndElement();
            w.WriteEndElement();
        }

        // ---------------------------------------------------------------- PDF
        private const int PageWidth = 842, PageHeight = 595, Margin = 30, FontSize = 7, Leading = 9;

        /// <summary>A plain PDF: landscape A4 pages of Courier text, one line per row, columns padded.</summary>
        private static void WritePdf(ReportDocument report, List<DataTable> tables, Stream output)
        {
            List<string> lines = Heading(report);
            lines.Add(string.Empty);
            foreach (DataTable t in tables)
            {
                int n = t.Columns.Count;
                int[] width = new int[n];
                for (int c = 0; c < n; c++)
                {
                    width[c] = t.Columns[c].ColumnName.Length;
                    foreach (DataRow row in t.Rows) width[c] = Math.Max(width[c], Cell(row[c]).Length);
                    width[c] = Math.Min(width[c], 40);
                }
                lines.Add(t.TableName);
                lines.Add(PdfLine(t.Columns, width, null));
                foreach (DataRow row in t.Rows) lines.Add(PdfLine(t.Columns, width, row));
                lines.Add(string.Empty);
            }
            int perPage = (PageHeight - 2 * Margin) / Leading;
            int maxChars = (int)((PageWidth - 2 * Margin) / (FontSize * 0.6));
            List<string> pages = new List<string>();
            for (int start = 0; start < lines.Count || pages.Count == 0; start += perPage)
            {
                StringBuilder content = new StringBuilder();
                content.Append("BT /F1 ").Append(FontSize).Append(" Tf ").Append(Leading).Append(" TL ")
                       .Append(Margin).Append(' ').Append(PageHeight - Margin).Append(" Td\n");
                for (int i = start; i < lines.Count && i < start + perPage; i++)
                {
                    string line = lines[i].Length > maxChars ? lines[i].Substring(0, maxChars) : lines[i];
                    content.Append('(').Append(PdfEscape(line)).Append(") Tj T*\n");
                }
                content.Append("ET");
                pages.Add(content.ToString());
                if (lines.Count == 0) break;
            }

            List<long> offsets = new List<long>();
            MemoryStream ms = new MemoryStream();
            Action<string> put = s => { byte[] b = Latin1(s); ms.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            int pageObjStart = 4;
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pages.Count; p++) kids.Append(pageObjStart + 2 * p).Append(" 0 R ");
            offsets.Add(ms.Length); put("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            offsets.Add(ms.Length); put("2 0 obj << /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >> endobj\n");
            offsets.Add(ms.Length); put("3 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >> endobj\n");
            for (int p = 0; p < pages.Count; p++)
            {
                int pageObj = pageObjStart + 2 * p;
                byte[] stream = Latin1(pages[p]);
                offsets.Add(ms.Length);
                put(pageObj + " 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 " + PageWidth + " " + PageHeight + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObj + 1) + " 0 R >> endobj\n");
                offsets.Add(ms.Length);
                put((pageObj + 1) + " 0 obj << /Length " + stream.Length + " >> stream\n");
                ms.Write(stream, 0, stream.Length);
                put("\nendstream endobj\n");
            }
            long xref = ms.Length;
            put("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) put(o.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
            put("trailer << /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            ms.WriteTo(output);
        }

        /// <summary>One byte a character (Latin-1); others become '?'.</summary>
        private static byte[] Latin1(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = s[i] <= 255 ? (byte)s[i] : (byte)'?';
            return b;
        }

        private static string PdfLine(DataColumnCollection columns, int[] width, DataRow row)
        {
            StringBuilder sb = new StringBuilder();
            for (int c = 0; c < columns.Count; c++)
            {
                string s = row == null ? columns[c].ColumnName : Cell(row[c]);
                s = s.Replace('\r', ' ').Replace('\n', ' ');
                if (s.Length > width[c]) s = s.Substring(0, width[c]);
                bool right = row != null && (row[c] is decimal || row[c] is double || row[c] is int || row[c] is long);
                sb.Append(right ? s.PadLeft(width[c]) : s.PadRight(width[c]));
                if (c < columns.Count - 1) sb.Append("  ");
            }
            return sb.ToString().TrimEnd();
        }

        private static string PdfEscape(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\\' || ch == '(' || ch == ')') sb.Append('\\').Append(ch);
                else if (ch < 32) sb.Append(' ');
                else sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
