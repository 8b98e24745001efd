/*
 * Checks that M_DataImportUtility reads the chosen columns from an uploaded Excel sheet. Workbook
 * writes a minimal .xlsx to the temp folder with DotNetZip: the content types, the package
 * relationship to the workbook, a workbook naming one sheet Salary, its relationship to the sheet,
 * and the sheet of inline-string cells. The test passes the file and sheet in a HybridDictionary
 * to Load, checks the result type and the returned table, and deletes the file in finally.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using EasyPay.Model;
using Ionic.Zip;
using Xunit;

namespace EasyPay.Tests
{
    public class EasyPayTests
    {
        /// <summary>
        /// Namespace URIs for SpreadsheetML, package relationships and office-document
        /// relationships, shared by the parts built below.
        /// </summary>
        private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string Rels = "http://schemas.openxmlformats.org/package/2006/relationships";
        private const string Doc = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>A one-sheet workbook ("Salary") whose rows are the given cells, all texts.</summary>
        private static string Workbook(params string[][] rows)
        {
            var sheet = new StringBuilder("<worksheet xmlns=\"" + Main + "\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                // The package relationship points at xl/workbook.xml; without it a reader finds no
                // workbook.
                zip.AddEntry("_rels/.rels", "<Relationships xmlns=\"" + Rels + "\"><Relationship Id=\"rId1\" Type=\"" + Doc + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                // The sheet's r:id rId1 is resolved through xl/_rels/workbook.xml.rels, whose
                // target worksheets/sheet1.xml is relative to the xl folder.
                zip.AddEntry("xl/workbook.xml", "<workbook xmlns=\"" + Main + "\" xmlns:r=\"" + Doc + "\"><sheets><sheet name=\"Salary\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                zip.AddEntry("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + Rels + "\"><Relationship Id=\"rId1\" Type=\"" + Doc + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                zip.AddEntry("xl/worksheets/sheet1.xml", sheet.ToString());
                zip.Save(path);
            }
            return path;
        }

        [Fact]
        public void DataImportReadsTheSelectedColumnsOfTheUploadedSheet()
        {
            string file = Workbook(
                new[] { "EmployeeCode", "Name", "Amount" },
                new[] { "E001", "Asha", "1500" },
                new[] { "E002", "Ravi", "2750" });
            try
            {
                IModel model = new M_DataImportUtility();
                var request = new HybridDictionary();
                request["Decide"] = Constants.WSE_TRANSACTIONS;
                request["Action"] = Constants.DataImport.GetExecuteDataTable;
                request["FilePath"] = file;
                // The sheet is given by the workbook's sheet name, Salary, followed by a $.
                request["SheetName"] = "Salary$";
                // Name is left out, so the returned table should hold just these two columns, in
                // this order.
                request["SelectedColumns"] = "EmployeeCode,Amount";

                model.Load(request);

                Assert.Equal(Enums.Result.Success, model.ResultType);
                var rows = (DataTable)model.DataSource;
                // The first sheet row becomes the column names, and cell values come back as text.
                Assert.Equal(new[] { "EmployeeCode", "Amount" }, new[] { rows.Columns[0].ColumnName, rows.Columns[1].ColumnName });
                Assert.Equal(2, rows.Columns.Count);
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal("E002", rows.Rows[1]["EmployeeCode"]);
                Assert.Equal("2750", rows.Rows[1]["Amount"]);
            }
            finally
            {
                // Runs whether or not an assert fails, so no workbook is left in the temp folder.
                File.Delete(file);
            }
        }
    }
}
