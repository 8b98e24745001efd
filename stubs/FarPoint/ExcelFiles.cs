// Stand-in for the FarPoint.Win.Spread / FarPoint.Excel library, written from this project's
// calls: the Excel files an FpSpread is saved to and opened from, written and read by hand.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using FarPoint.Win.Spread;

namespace FarPoint.Excel
{
    /// <summary>
    /// Saves and opens a spreadsheet control's workbook files by hand. SheetNames supplies the
    /// Excel-legal unique sheet names and column letters that both writers share. XlsxFile zips an
    /// .xlsx package and SpreadsheetMLFile writes 2003 XML. Each writer walks a sheet's cells row
    /// by row and turns borders and alignment into deduplicated style entries. WorkbookReader reads
    /// only cell values back from either format into new sheets, while FarPoint Spread restores
    /// formatting, spans and column widths when it opens a workbook.
    /// </summary>
    [Flags]
    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0,
        SaveCustomRowHeaders = 1,
        SaveCustomColumnHeaders = 2,
        SaveBothCustomRowAndColumnHeaders = 3,
        DataOnly = 32,
        UseOOXMLFormat = 64
    }

    internal static class SheetNames
    {
        /// <summary>Excel's rules: at most 31 characters, none of []:*?/\ and unique in the book.</summary>
        internal static List<string> For(SheetViewCollection sheets)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < sheets.Count; i++)
            {
                string n = sheets[i].SheetName ?? string.Empty;
                foreach (char c in "[]:*?/\\") n = n.Replace(c, '_');
                if (n.Length == 0) n = "Sheet" + (i + 1);
                if (n.Length > 31) n = n.Substring(0, 31);
                string unique = n;
                for (int k = 2; names.Contains(unique); k++)
                {
                    string suffix = "(" + k + ")";
                    unique = (n.Length + suffix.Length > 31 ? n.Substring(0, 31 - suffix.Length) : n) + suffix;
                }
                names.Add(unique);
            }
            return names;
        }

        internal static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is double || v is float || v is decimal;
        }

        internal static string ColumnLetters(int column)
        {
            string s = string.Empty;
            for (int c = column + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }
    }

    /// <summary>Writes an .xlsx package: inline strings, numbers, merges, borders, alignment, widths.</summary>
    internal static class XlsxFile
    {
        private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>
        /// Only borders and alignment become cell styles here. Every cell uses the single Calibri
        /// 11 font, with no fill and no number format, whereas FarPoint Spread carries a cell's
        /// font, colors and number format into the saved file.
        /// </summary>
        internal static void Write(FpSpread spread, string fileName)
        {
            List<string> names = SheetNames.For(spread.Sheets);
            List<string> borders = new List<string> { "<border><left/><right/><top/><bottom/><diagonal/></border>" };
            List<string> xfs = new List<string> { "<xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>" };
            List<string> sheetXml = new List<string>();
            foreach (SheetView sheet in spread.Sheets) sheetXml.Add(SheetXml(sheet, borders, xfs));

            if (File.Exists(fileName)) File.Delete(fileName);
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                StringBuilder types = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>");
                StringBuilder book = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"" + Main + "\" xmlns:r=\"" + RelNs + "\"><sheets>");
                StringBuilder rels = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
                for (int i = 0; i < sheetXml.Count; i++)
                {
                    int n = i + 1;
                    types.Append("<Override PartName=\"/xl/worksheets/sheet" + n + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    book.Append("<sheet name=\"" + Esc(names[i]) + "\" sheetId=\"" + n + "\" r:id=\"rId" + n + "\"/>");
                    rels.Append("<Relationship Id=\"rId" + n + "\" Type=\"" + RelNs + "/worksheet\" Target=\"worksheets/sheet" + n + ".xml\"/>");
                    Put(zip, "xl/worksheets/sheet" + n + ".xml", sheetXml[i]);
                }
                rels.Append("<Relationship Id=\"rId" + (sheetXml.Count + 1) + "\" Type=\"" + RelNs + "/styles\" Target=\"styles.xml\"/></Relationships>");
                Put(zip, "[Content_Types].xml", types.Append("</Types>").ToString());
                Put(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + RelNs + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Put(zip, "xl/workbook.xml", book.Append("</sheets></workbook>").ToString());
                Put(zip, "xl/_rels/workbook.xml.rels", rels.ToString());
                Put(zip, "xl/styles.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><styleSheet xmlns=\"" + Main + "\"><fonts count=\"1\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts><fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills><borders count=\"" + borders.Count + "\">" + string.Concat(borders.ToArray()) + "</borders><cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs><cellXfs count=\"" + xfs.Count + "\">" + string.Concat(xfs.ToArray()) + "</cellXfs><cellStyles count=\"1\"><cellStyle name=\"Normal\" xfId=\"0\" builtinId=\"0\"/></cellStyles></styleSheet>");
            }
        }

        private static void Put(ZipArchive zip, string name, string content)
        {
            ZipArchiveEntry e = zip.CreateEntry(name);
            using (Stream s = e.Open())
            {
                byte[] b = new UTF8Encoding(false).GetBytes(content);
                s.Write(b, 0, b.Length);
            }
        }

        private static string Esc(string s) { return System.Security.SecurityElement.Escape(s ?? string.Empty); }

        private static int StyleIndex(CellData d, List<string> borders, List<string> xfs)
        {
            int borderId = 0;
            if (d.Border != null)
            {
                string style = d.Border.Thickness >= 2 ? "medium" : "thin";
                string color = "<color rgb=\"FF" + d.Border.Color.R.ToString("X2") + d.Border.Color.G.ToString("X2") + d.Border.Color.B.ToString("X2") + "\"/>";
                Func<bool, string, string> side = (on, tag) => on ? "<" + tag + " style=\"" + style + "\">" + color + "</" + tag + ">" : "<" + tag + "/>";
                string b = "<border>" + side(d.Border.Left, "left") + side(d.Border.Right, "right") + side(d.Border.Top, "top") + side(d.Border.Bottom, "bottom") + "<diagonal/></border>";
                borderId = borders.IndexOf(b);
                if (borderId < 0) { borders.Add(b); borderId = borders.Count - 1; }
            }
            string h = d.HAlign == CellHorizontalAlignment.General ? null : d.HAlign.ToString().ToLowerInvariant();
            string v = d.VAlign == CellVerticalAlignment.General ? null : d.VAlign.ToString().ToLowerInvariant();
            if (borderId == 0 && h == null && v == null) return 0;
            string xf = "<xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"" + borderId + "\" xfId=\"0\"" + (borderId > 0 ? " applyBorder=\"1\"" : string.Empty)
                + (h != null || v != null ? " applyAlignment=\"1\"><alignment" + (h != null ? " horizontal=\"" + h + "\"" : string.Empty) + (v != null ? " vertical=\"" + v + "\"" : string.Empty) + " wrapText=\"1\"/></xf>" : "/>");
            int i = xfs.IndexOf(xf);
            if (i < 0) { xfs.Add(xf); i = xfs.Count - 1; }
            return i;
        }

        private static string SheetXml(SheetView sheet, List<string> borders, List<string> xfs)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"" + Main + "\">");
            if (sheet.ColumnWidths.Count > 0)
            {
                sb.Append("<cols>");
                List<int> cols = new List<int>(sheet.ColumnWidths.Keys);
                cols.Sort();
                foreach (int c in cols)
                {
                    float px = sheet.ColumnWidths[c];
                    sb.Append("<col min=\"" + (c + 1) + "\" max=\"" + (c + 1) + "\" width=\"" + Math.Max(0, px / 7f).ToString("0.##", CultureInfo.InvariantCulture) + "\" customWidth=\"1\"" + (px <= 0 ? " hidden=\"1\"" : string.Empty) + "/>");
                }
                sb.Append("</cols>");
            }
            sb.Append("<sheetData>");
            List<string> merges = new List<string>();
            int currentRow = -1;
            foreach (KeyValuePair<long, CellData> e in sheet.AllCells)
            {
                int r = SheetView.RowOf(e.Key), c = SheetView.ColumnOf(e.Key);
                if (r != currentRow)
                {
                    if (currentRow >= 0) sb.Append("</row>");
                    sb.Append("<row r=\"" + (r + 1) + "\">");
                    currentRow = r;
                }
                CellData d = e.Value;
                string reference = SheetNames.ColumnLetters(c) + (r + 1);
                int s = StyleIndex(d, borders, xfs);
                string sAttr = s > 0 ? " s=\"" + s + "\"" : string.Empty;
                if (d.Value == null || (d.Value is string && ((string)d.Value).Length == 0)) sb.Append("<c r=\"" + reference + "\"" + sAttr + "/>");
                else if (SheetNames.IsNumber(d.Value)) sb.Append("<c r=\"" + reference + "\"" + sAttr + "><v>" + Convert.ToDouble(d.Value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture) + "</v></c>");
                else sb.Append("<c r=\"" + reference + "\"" + sAttr + " t=\"inlineStr\"><is><t xml:space=\"preserve\">" + Esc(Convert.ToString(d.Value, CultureInfo.CurrentCulture)) + "</t></is></c>");
                if (d.RowSpan > 1 || d.ColumnSpan > 1)
                    merges.Add(reference + ":" + SheetNames.ColumnLetters(c + d.ColumnSpan - 1) + (r + d.RowSpan));
            }
            if (currentRow >= 0) sb.Append("</row>");
            sb.Append("</sheetData>");
            if (sheet.Protect) sb.Append("<sheetProtection sheet=\"1\"/>");
            if (merges.Count > 0)
            {
                sb.Append("<mergeCells count=\"" + merges.Count + "\">");
                foreach (string m in merges) sb.Append("<mergeCell ref=\"" + m + "\"/>");
                sb.Append("</mergeCells>");
            }
            return sb.Append("</worksheet>").ToString();
        }
    }

    /// <summary>Writes a SpreadsheetML 2003 workbook (the XML format Excel opens as .xls).</summary>
    internal static class SpreadsheetMLFile
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        internal static void Write(FpSpread spread, string fileName)
        {
            List<string> names = SheetNames.For(spread.Sheets);
            List<string> styles = new List<string>();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            // Styles are collected first, as they must come before the sheets.
            foreach (SheetView sheet in spread.Sheets)
                foreach (KeyValuePair<long, CellData> e in sheet.AllCells) StyleId(e.Value, styles);
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteStartElement("", "Styles", Ss);
                for (int i = 0; i < styles.Count; i++)
                {
                    w.WriteStartElement("", "Style", Ss);
                    w.WriteAttributeString("ss", "ID", Ss, "s" + i);
                    string[] parts = styles[i].Split('|');
                    if (parts[0].Length > 0 || parts[1].Length > 0)
                    {
                        w.WriteStartElement("", "Alignment", Ss);
                        if (parts[0].Length > 0) w.WriteAttributeString("ss", "Horizontal", Ss, parts[0]);
                        if (parts[1].Length > 0) w.WriteAttributeString("ss", "Vertical", Ss, parts[1]);
                        w.WriteAttributeString("ss", "WrapText", Ss, "1");
                        w.WriteEndElement();
                    }
                    if (parts[2].Length > 0)
                    {
                        w.WriteStartElement("", "Borders", Ss);
                        string[] b = parts[2].Split(',');
                        foreach (string pos in b[0].Split(' '))
                        {
                            if (pos.Length == 0) continue;
                            w.WriteStartElement("", "Border", Ss);
                            w.WriteAttributeString("ss", "Position", Ss, pos);
                            w.WriteAttributeString("ss", "LineStyle", Ss, "Continuous");
                            w.WriteAttributeString("ss", "Weight", Ss, b[1]);
                            w.WriteAttributeString("ss", "Color", Ss, b[2]);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                for (int s = 0; s < spread.Sheets.Count; s++)
                {
                    SheetView sheet = spread.Sheets[s];
                    w.WriteStartElement("", "Worksheet", Ss);
                    w.WriteAttributeString("ss", "Name", Ss, names[s]);
                    if (sheet.Protect) w.WriteAttributeString("ss", "Protected", Ss, "1");
                    w.WriteStartElement("", "Table", Ss);
                    List<int> cols = new List<int>(sheet.ColumnWidths.Keys);
                    cols.Sort();
                    foreach (int c in cols)
                    {
                        w.WriteStartElement("", "Column", Ss);
                        w.WriteAttributeString("ss", "Index", Ss, (c + 1).ToString(CultureInfo.InvariantCulture));
                        float px = sheet.ColumnWidths[c];
                        w.WriteAttributeString("ss", "Width", Ss, Math.Max(0, px * 0.75f).ToString("0.##", CultureInfo.InvariantCulture));
                        if (px <= 0) w.WriteAttributeString("ss", "Hidden", Ss, "1");
                        w.WriteEndElement();
                    }
                    int currentRow = -1;
                    foreach (KeyValuePair<long, CellData> e in sheet.AllCells)
                    {
                        int r = SheetView.RowOf(e.Key), c = SheetView.ColumnOf(e.Key);
                        if (r != currentRow)
                        {
                            if (currentRow >= 0) w.WriteEndElement();
                            w.WriteStartElement("", "Row", Ss);
                            w.WriteAttributeString("ss", "Index", Ss, (r + 1).ToString(CultureInfo.InvariantCulture));
                            currentRow = r;
                        }
                        CellData d = e.Value;
                        w.WriteStartElement("", "Cell", Ss);
                        w.WriteAttributeString("ss", "Index", Ss, (c + 1).ToString(CultureInfo.InvariantCulture));
                        int style = StyleId(d, styles);
                        if (style >= 0) w.WriteAttributeString("ss", "StyleID", Ss, "s" + style);
                        if (d.ColumnSpan > 1) w.WriteAttributeString("ss", "MergeAcross", Ss, (d.ColumnSpan - 1).ToString(CultureInfo.InvariantCulture));
                        if (d.RowSpan > 1) w.WriteAttributeString("ss", "MergeDown", Ss, (d.RowSpan - 1).ToString(CultureInfo.InvariantCulture));
                        if (d.Value != null)
                        {
                            w.WriteStartElement("", "Data", Ss);
                            bool number = SheetNames.IsNumber(d.Value);
                            w.WriteAttributeString("ss", "Type", Ss, number ? "Number" : "String");
                            w.WriteString(number ? Convert.ToDouble(d.Value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(d.Value, CultureInfo.CurrentCulture));
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    if (currentRow >= 0) w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private static int StyleId(CellData d, List<string> styles)
        {
            string h = d.HAlign == CellHorizontalAlignment.General ? string.Empty : d.HAlign.ToString();
            string v = d.VAlign == CellVerticalAlignment.General ? string.Empty : d.VAlign.ToString();
            string b = string.Empty;
            if (d.Border != null)
            {
                string sides = (d.Border.Left ? "Left " : string.Empty) + (d.Border.Top ? "Top " : string.Empty) + (d.Border.Right ? "Right " : string.Empty) + (d.Border.Bottom ? "Bottom" : string.Empty);
                b = sides.Trim() + "," + Math.Max(1, Math.Min(3, d.Border.Thickness)) + ",#" + d.Border.Color.R.ToString("X2") + d.Border.Color.G.ToString("X2") + d.Border.Color.B.ToString("X2");
            }
            if (h.Length == 0 && v.Length == 0 && b.Length == 0) return -1;
            string key = h + "|" + v + "|" + b;
            int i = styles.IndexOf(key);
            if (i < 0) { styles.Add(key); i = styles.Count - 1; }
            return i;
        }
    }

    /// <summary>Reads the cell values of an .xlsx or SpreadsheetML workbook into sheets.</summary>
    internal static class WorkbookReader
    {
        internal static List<SheetView> Read(string fileName)
        {
            byte[] head = new byte[5];
            using (FileStream fs = File.OpenRead(fileName)) fs.Read(head, 0, head.Length);
            if (head[0] == 'P' && head[1] == 'K') return ReadXlsx(fileName);
            string start = Encoding.ASCII.GetString(head);
            if (start.StartsWith("<?xml") || start.StartsWith("<")) return ReadSpreadsheetML(fileName);
            // A file that is neither a zip package nor XML, such as a binary .xls, throws here.
            // FarPoint Spread opens binary .xls files.
            throw new NotSupportedException("Binary Excel (.xls) files cannot be opened by this stand-in; save the template as .xlsx or XML Spreadsheet.");
        }

        private static List<SheetView> ReadSpreadsheetML(string fileName)
        {
            const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", Ss);
            List<SheetView> sheets = new List<SheetView>();
            foreach (XmlElement ws in doc.SelectNodes("/ss:Workbook/ss:Worksheet", ns))
            {
                SheetView sheet = new SheetView(ws.GetAttribute("Name", Ss));
                int r = -1;
                foreach (XmlElement row in ws.SelectNodes("ss:Table/ss:Row", ns))
                {
                    string ri = row.GetAttribute("Index", Ss);
                    r = ri.Length > 0 ? int.Parse(ri, CultureInfo.InvariantCulture) - 1 : r + 1;
                    int c = -1;
                    foreach (XmlElement cell in row.SelectNodes("ss:Cell", ns))
                    {
                        string ci = cell.GetAttribute("Index", Ss);
                        c = ci.Length > 0 ? int.Parse(ci, CultureInfo.InvariantCulture) - 1 : c + 1;
                        XmlElement data = (XmlElement)cell.SelectSingleNode("ss:Data", ns);
                        if (data != null) sheet.SetCell(r, c, Typed(data.InnerText, data.GetAttribute("Type", Ss) == "Number"));
                        string across = cell.GetAttribute("MergeAcross", Ss);
                        // MergeAcross only moves the column index past the merged cells; the span
                        // itself is not restored on the sheet.
                        if (across.Length > 0) c += int.Parse(across, CultureInfo.InvariantCulture);
                    }
                }
                sheets.Add(sheet);
            }
            return sheets;
        }

        private static object Typed(string text, bool number)
        {
            double d;
            if (number && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return text;
        }

        /// <summary>
        /// Only cell values and sheet names are read. Styles, merged ranges, column widths and
        /// protection in the package are ignored.
        /// </summary>
        private static List<SheetView> ReadXlsx(string fileName)
        {
            const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            List<SheetView> sheets = new List<SheetView>();
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                List<string> shared = new List<string>();
                XmlDocument sst = Load(zip, "xl/sharedStrings.xml");
                XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
                ns.AddNamespace("m", Main);
                if (sst != null)
                    foreach (XmlElement si in sst.SelectNodes("/m:sst/m:si", ns))
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (XmlNode t in si.SelectNodes(".//m:t", ns)) sb.Append(t.InnerText);
                        shared.Add(sb.ToString());
                    }
                Dictionary<string, string> targets = new Dictionary<string, string>();
                XmlDocument rels = Load(zip, "xl/_rels/workbook.xml.rels");
                if (rels != null)
                    foreach (XmlElement r in rels.DocumentElement.ChildNodes)
                        targets[r.GetAttribute("Id")] = r.GetAttribute("Target").TrimStart('/').Replace("xl/", string.Empty);
                XmlDocument book = Load(zip, "xl/workbook.xml");
                foreach (XmlElement s in book.SelectNodes("/m:workbook/m:sheets/m:sheet", ns))
                {
                    SheetView sheet = new SheetView(s.GetAttribute("name"));
                    string target;
                    if (targets.TryGetValue(s.GetAttribute("id", Rel), out target))
                    {
                        XmlDocument ws = Load(zip, "xl/" + target);
                        if (ws != null)
                            foreach (XmlElement c in ws.SelectNodes("//m:sheetData/m:row/m:c", ns))
                            {
                                int row, col;
                                Position(c.GetAttribute("r"), out row, out col);
                                string type = c.GetAttribute("t");
                                XmlNode v = c.SelectSingleNode("m:v", ns);
                                if (type == "inlineStr")
                                {
                                    StringBuilder sb = new StringBuilder();
                                    foreach (XmlNode t in c.SelectNodes(".//m:t", ns)) sb.Append(t.InnerText);
                                    sheet.SetCell(row, col, sb.ToString());
                                }
                                else if (v == null) continue;
                                else if (type == "s") sheet.SetCell(row, col, shared[int.Parse(v.InnerText, CultureInfo.InvariantCulture)]);
                                else sheet.SetCell(row, col, Typed(v.InnerText, type.Length == 0 || type == "n"));
                            }
                    }
                    sheets.Add(sheet);
                }
            }
            return sheets;
        }

        private static void Position(string reference, out int row, out int col)
        {
            int i = 0;
            col = 0;
            while (i < reference.Length && char.IsLetter(reference[i])) col = col * 26 + (char.ToUpperInvariant(reference[i++]) - 'A' + 1);
            col -= 1;
            row = int.Parse(reference.Substring(i), CultureInfo.InvariantCulture) - 1;
        }

        private static XmlDocument Load(ZipArchive zip, string name)
        {
            ZipArchiveEntry e = zip.GetEntry(name);
            if (e == null) return null;
            XmlDocument doc = new XmlDocument();
            using (Stream s = e.Open()) doc.Load(s);
            return doc;
        }
    }
}
