/*
 * Shows a salary report DataTable, taken from session state, in a RadGrid built in code, and
 * exports the same table to an Excel file. The PAGECALL query value picks the table: R030401 and
 * the default branch read fixed session keys, while R030202 and R030204 read the key given by the
 * CALLER query value. OnInit builds the grid's columns with dgData_Load and adds it to the
 * placeholder, then OnLoad, NeedDataSource and PageIndexChanged rebind it through Prepare_Data,
 * which repeats the same session lookup. btnExport_Click writes the rows under header rows from
 * Prepare_SheetView, saves the workbook under the server path and sends it as a download.
 */
using CustomizedValidators;
namespace EasyPay.View
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Linq;
    using FarPoint.Excel;
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using EasyPay.Controller;
    using EasyPay.Model;
    using Telerik.Web.UI;
    using Telerik.Web.UI.GridExcelBuilder;
    using msg;
    using CustomizedValidators;
    using EasyPay.Utils;

    /// <summary>
    /// Implements IView so the C_Default controller made in Page_Load can send messages and models
    /// back to the page. The grid exists only in code, so it is rebuilt in OnInit on every request.
    /// </summary>
    public class RptSalaryAnalysis_Display : BasePage, IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.PlaceHolder GridPlaceHolder;
        protected Telerik.Web.UI.RadAjaxManager RadAjaxManager;
        protected System.Web.UI.WebControls.Button btnExport;
        protected System.Web.UI.WebControls.Button btnCancel;

        /// <summary>
        /// Session key holding the table for the R030202 and R030204 reports, read from the CALLER
        /// query value.
        /// </summary>
        public string GUID
        {
            get { return  ValueConverter.Str(QS("CALLER")); }
        }

        /// <summary>
        /// Title text from the PGHEADER query value; the label gets it HTML-encoded, but the export
        /// sheet gets it as given.
        /// </summary>
        public string pgHeader
        {
            get { return ValueConverter.Str(QS("PGHEADER")); }
        }

        public string PageCall
        {
            get { return ValueConverter.Str(QS("PAGECALL")); }
        }

        /// <summary>
        /// Created anew in each Page_Load, with an M_RptSalarySummary model.
        /// </summary>
        IController controller;
        /// <summary>
        /// Grid built in OnInit; stays null when session holds no DataTable under the chosen key,
        /// and OnLoad then skips all grid work.
        /// </summary>
        RadGrid gridData;
        /// <summary>
        /// Page index restored from the posted CurrentPageNo field; it stays 0, the first page,
        /// when the field is empty.
        /// </summary>
        int currentPageIndex;
        CheckForm checkForm;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new M_RptSalarySummary();
            // Returning the script's result from onclick lets closeDialog cancel the button's
            // postback by returning false.
            btnCancel.Attributes.Add("onclick", "javascript:return closeDialog()");
            // With no header given, the label keeps the text it already has.
            if (!ValueConverter.IsBlank(pgHeader))
            {
                lblTitle.Text = HttpUtility.HtmlEncode(pgHeader);
            }
        }

        protected override void OnInit(System.EventArgs e)
        {
            DataTable dt = null;
            // The base init runs before the grid is added, and the grid is added during init so it
            // exists before posted data reaches controls.
            base.OnInit(e);
            
            // The three branches choose the same session table that Prepare_Data and
            // btnExport_Click choose, so the grid and the export show the same rows.
            if (ValueConverter.Str(QS("PAGECALL")) == "R030401")
            {
                if (SessionValue.GetSessionValue("REPORT_RS030401") is DataTable)
                {
                    dt = (DataTable)SessionValue.GetSessionValue("REPORT_RS030401");
                    gridData = dgData_Load(gridData, dt);
                    this.GridPlaceHolder.Controls.Add(gridData);
                }
            }
            else if (this.PageCall == "R030202" || this.PageCall == "R030204")
            {
                // The is-check also rejects a missing or expired session entry, so no grid is
                // created and the placeholder stays empty.
                if (SessionValue.GetSessionValue(GUID) is DataTable)
                {
                    DataTable Table = (DataTable)SessionValue.GetSessionValue(GUID);
                    gridData = dgData_Load(gridData, Table);
                    this.GridPlaceHolder.Controls.Add(gridData);
                }
            }
            else
            {
                if (SessionValue.GetSessionValue("REPORT_RS030101") is DataTable)
                {
                    DataTable Table = (DataTable)SessionValue.GetSessionValue("REPORT_RS030101");
                    gridData = dgData_Load(gridData, Table);
                    this.GridPlaceHolder.Controls.Add(gridData);
                }
            }

            // The raw field is checked first; JSValue then reads the entry named
            // gridDetail_ClientState out of it, and Int converts that to the page index.
            string garrCurrPageNo = ValueConverter.Str(Request.Form["CurrentPageNo"]);
            if (garrCurrPageNo != string.Empty)
            {
                currentPageIndex = ValueConverter.Int(ValueConverter.JSValue(Request.Form["CurrentPageNo"], "gridDetail_ClientState"));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The Load event, and with it Page_Load, is raised inside the base call, so the
            // controller exists before the grid is bound.
            base.OnLoad(e);
            if (gridData == null)
            {
                return;
            }
            // The grid is both the source and the target of its own AJAX requests, so paging
            // refreshes only the grid.
            RadAjaxManager.AjaxSettings.AddAjaxSetting(gridData, gridData);
            // The restored index is set before binding so the grid opens on the page the user last
            // viewed.
            gridData.CurrentPageIndex = currentPageIndex;
            Prepare_Data(gridData);
            gridData.Rebind();
        }

        /// <summary>
        /// The grid raises this when it asks for data. It keeps the page index from
        /// currentPageIndex, not from the grid's own paging state.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            gridData = (RadGrid)source;
            // currentPageIndex is set again after Prepare_Data, so the grid keeps the restored
            // page whatever the data assignment does to it.
            gridData.CurrentPageIndex = currentPageIndex;
            Prepare_Data(gridData);
            gridData.CurrentPageIndex = currentPageIndex;
        }

        /// <summary>
        /// Looks up the same session table that OnInit chose and assigns it to the gridData field;
        /// every caller passes that same field. If session holds no DataTable, the current
        /// DataSource is left as it is.
        /// </summary>
        private void Prepare_Data(RadGrid grid)
        {
            if (ValueConverter.Str(QS("PAGECALL")) == "R030401")
            {
                if (SessionValue.GetSessionValue("REPORT_RS030401") is DataTable)
                {
                    DataTable Table = (DataTable)SessionValue.GetSessionValue("REPORT_RS030401");
                    this.gridData.DataSource = Table;
                }
            }
            else if (this.PageCall == "R030202" || this.PageCall == "R030204")
            {
                if (SessionValue.GetSessionValue(GUID) is DataTable)
                {
                    System.Data.DataTable Table = (System.Data.DataTable)SessionValue.GetSessionValue(GUID);
                    this.gridData.DataSource = Table;
                }
            }
            else
            {
                if (SessionValue.GetSessionValue("REPORT_RS030101") is DataTable)
                {
                    DataTable Table = (DataTable)SessionValue.GetSessionValue("REPORT_RS030101");
                    this.gridData.DataSource = Table;
                }
            }
        }

        #region IView Members

        void IView.Initialize() { }

        /// <summary>
        /// Controller messages go to the ActionMessage1 control through BasePage's ShowMessage.
        /// </summary>
        void IView.Notify(string MsgPhrase, string XtraWords, Enums.Result Result, string MsgCode)
        {
            ShowMessage(ActionMessage1, Result, MsgPhrase, XtraWords, MsgCode);
        }

        void IView.RenderView(object targetModel)
        {
            // The cast throws InvalidCastException for any model that is not a HybridDictionary.
            Hash = (System.Collections.Specialized.HybridDictionary)targetModel;
        }

        #endregion

        /// <summary>
        /// Rebuilds the chosen session table as an Excel sheet, saves it on the server and sends it
        /// as a download. A null table gives an alert. A table with no rows does nothing and shows
        /// no message.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();

            // These are direct casts, so a session value that is present but not a DataTable
            // throws here instead of reaching the null check.
            if (ValueConverter.Str(QS("PAGECALL")) == "R030401")
            {
                dt = (DataTable)SessionValue.GetSessionValue("REPORT_RS030401");
            }
            else if (this.PageCall == "R030202" || this.PageCall == "R030204")
            {
                dt = (DataTable)SessionValue.GetSessionValue(GUID);
            }
            else
            {
                dt = (DataTable)SessionValue.GetSessionValue("REPORT_RS030101");
            }

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    FpSpread spreadData = new FpSpread();
                    // A black border of thickness 1 on all four sides, used for every header cell.
                    LineBorder borderStyle = new LineBorder(Color.Black, 1, true, true, true, true);
                    // Returns a sheet already sized to the table plus three rows and three
                    // columns, with its header rows filled in.
                    SheetView masterSheet = Prepare_SheetView(spreadData, borderStyle, dt);

                    if (dt.Rows.Count > 0)
                    {
                        // Rows 0 to 2 hold the headers, so data starts at row 3; with 5 data rows
                        // it fills rows 3 to 7 of the 8 rows the sheet was given.
                        int rowIndex = 3;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            //update cell values
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                // The sheet column index always equals the DataTable column index.
                                // A skipped column just leaves its cells empty, and
                                // Prepare_SheetView gives that column zero width.
                                if (ValueConverter.Str(dt.Columns[j].ColumnName) != Const.C_HEALTHDEFAULT_SSN)
                                {
                                    // A cell whose whole text is "X" is written as empty; any
                                    // other value keeps its text.
                                    string cell_value = ValueConverter.Str(dt.Rows[i][ValueConverter.Str(dt.Columns[j].ColumnName)]) == "X" ? string.Empty : ValueConverter.Str(dt.Rows[i][ValueConverter.Str(dt.Columns[j].ColumnName)]);
                                    // Date, int, float and double columns are written as converted
                                    // values; a blank date stays blank instead of being parsed.
                                    if (dt.Columns[j].DataType == typeof(DateTime))
                                    {
                                        masterSheet.Cells[rowIndex, j].Value = ValueConverter.IsBlank(cell_value) ? cell_value : ValueConverter.Date(cell_value).ToString(AppManager.DateFormat);
                                    }
                                    else if (dt.Columns[j].DataType == typeof(int))
                                    {
                                        masterSheet.Cells[rowIndex, j].Value = ValueConverter.Int(cell_value);
                                    }
                                    else if (dt.Columns[j].DataType == typeof(float))
                                    {
                                        masterSheet.Cells[rowIndex, j].Value = ValueConverter.Flt(cell_value);
                                    }
                                    else if (dt.Columns[j].DataType == typeof(double))
                                    {
                                        masterSheet.Cells[rowIndex, j].Value = ValueConverter.Dbl(cell_value);
                                    }
                                    else
                                    {
                                        masterSheet.Cells[rowIndex, j].Value = cell_value;
                                        // For text columns, a value that has both [B] and [/B]
                                        // loses both tags. Otherwise any X is removed and the
                                        // value gets a [B] prefix, so "12.50X" becomes "[B]12.50".
                                        if (cell_value.Contains("[B]") && cell_value.Contains("[/B]"))
                                        {
                                            masterSheet.Cells[rowIndex, j].Value = cell_value.Replace("[B]", string.Empty).Replace("[/B]", string.Empty);
                                        }
                                        else if (cell_value.Contains("X"))
                                        {
                                            masterSheet.Cells[rowIndex, j].Value = "[B]" + cell_value.Replace("[B]", string.Empty).Replace("[/B]", string.Empty).Replace("X", string.Empty);
                                        }
                                        else
                                        {
                                            masterSheet.Cells[rowIndex, j].Value = cell_value;
                                        }
                                    }
                                }
                            }
                            rowIndex++;
                        }
                    }

                    // Each report has its own string-table path prefix. The suffix is a
                    // dd_MMM_yy_HHmmss timestamp plus .xls, so two exports of one report in the
                    // same second map to the same file.
                    string file_saved = string.Empty;
                    if (ValueConverter.Str(QS("PAGECALL")) == "R030401")
                    {
                        file_saved = HttpContext.Current.Server.MapPath(StringTable.ResolveString(146168396) + ValueConverter.Str(DateTime.Now.ToString("dd_MMM_yy_HHmmss") + @".xls"));
                    }
                    else if (PageCall == "R030202")
                    {
                        file_saved = HttpContext.Current.Server.MapPath(StringTable.ResolveString(146168374) + ValueConverter.Str(DateTime.Now.ToString("dd_MMM_yy_HHmmss") + @".xls"));
                    }
                    else if (PageCall == "R030204")
                    {
                        file_saved = HttpContext.Current.Server.MapPath(StringTable.ResolveString(146168346) + ValueConverter.Str(DateTime.Now.ToString("dd_MMM_yy_HHmmss") + @".xls"));
                    }
                    else
                    {
                        file_saved = HttpContext.Current.Server.MapPath(StringTable.ResolveString(146168515) + ValueConverter.Str(DateTime.Now.ToString("dd_MMM_yy_HHmmss") + @".xls"));
                    }

                    // DataOnly saves the cell values; the file then goes to the client through
                    // Window.Download_Sync.
                    spreadData.SaveExcel(file_saved, FarPoint.Excel.ExcelSaveFlags.DataOnly);
                    Window.Download_Sync(this, file_saved, true);
                }
            }
            else
            {
                ShowMessage(ActionMessage1, Enums.Result.Alert, "Must exist at least 1 record to perform this action", string.Empty, "STD00013");
            }

            // The grid is bound again after the export so the postback response still shows the
            // report rows.
            if (gridData != null)
            {
                Prepare_Data(gridData);
                gridData.Rebind();
            }
        }

        /// <summary>
        /// Clears the spread and adds one sheet named for the report, sized to the table's rows and
        /// columns plus three. For R030401, R030202 and R030204 it writes the title at A1 and
        /// column names in row 1. For other reports it puts group names in row 0 and item labels in
        /// row 1, grouping columns by the second space-separated token of their names.
        /// </summary>
        private SheetView Prepare_SheetView(FpSpread spreadData, LineBorder borderStyle, DataTable dt)
        {
            //initial variable
            spreadData.Sheets.Clear();
            SheetView sheetView = new SheetView();

            if (ValueConverter.Str(QS("PAGECALL")) == "R030401")
            {
                sheetView.SheetName = "Salary Summary(Consolidated)";

            }
            else if (PageCall == "R030202")
            {
                sheetView.SheetName = "Contribution to CPF";
            }
            else if (PageCall == "R030204")
            {
                sheetView.SheetName = "Contribution to CPF Summary at Position Level";
            }
            else
            {
                sheetView.SheetName = "Contribution to CPF";
            }
            spreadData.Sheets.Add(sheetView);

            // The three extra rows hold the header rows written below, and the export loop starts
            // its data at row 3.
            sheetView.RowCount = ValueConverter.Int(dt.Rows.Count) + 3;
            sheetView.ColumnCount = ValueConverter.Int(dt.Columns.Count) + 3;

            // Labels for item codes, used to name row-1 cells in grouped columns. The session
            // value is used only when its string form is not empty.
            Dictionary<string, string> additionInfo = null;
            if (ValueConverter.Str(SessionValue.GetSessionValue("ADDITIONALINFO")) != string.Empty)
            {
                additionInfo = (Dictionary<string, string>)SessionValue.GetSessionValue("ADDITIONALINFO");
                // For a title containing "inward payment" in any letter case, the labels are
                // dropped. Grouped columns then get a one-cell group header and no row-1 label,
                // unless they are employee-rate columns.
                if (lblTitle.Text.ToLower().Contains("inward payment"))
                {
                    additionInfo = null;
                }
            }


            // lastID holds the group token of the previous grouped column, so the group header is
            // written only at the first column of each run; a token that comes back after another
            // group starts a new header.
            string lastID = string.Empty;
            // Row 1 holds the per-column labels and row 0 the group headers.
            int tableRowIndex = 1;
            sheetView.Protect = false;
            int tableColumnGroupLevel = 0;
            if (dt.Columns.Count > 0)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The name is lower-cased before the comparison, and a zero width hides the
                    // column in the workbook.
                    if (ValueConverter.Str(dt.Columns[i].ColumnName).ToLower() == Const.C_HEALTHDEFAULT_SSN)
                    {
                        sheetView.Cells[0, i].Column.Width = 0f;
                    }
                    else if ((ValueConverter.Str(QS("PAGECALL")) == "R030401") || (this.PageCall == "R030202" || this.PageCall == "R030204"))
                    {
                        // The title block runs on every pass. Column 0 is reset to 250 wide after
                        // the i = 0 pass set it to 150, so with two or more columns it ends at
                        // 250.
                        if (!ValueConverter.IsBlank(pgHeader))
                        {
                            sheetView.Cells[0, 0].Column.Width = 250f;
                            sheetView.Cells[0, 0].RowSpan = 1;
                            sheetView.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                            sheetView.Cells[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
                            sheetView.Cells[0, 0].Border = borderStyle;
                            sheetView.Cells[0, 0].Text = pgHeader;
                        }
                        sheetView.Cells[tableColumnGroupLevel, i].Column.Width = 150f;

                        // Column names take rows 1 and 2 for R030401 and R030202, but only row 1
                        // for R030204, which leaves row 2 blank there.
                        if (this.PageCall != "R030204")
                        {
                            sheetView.Cells[tableRowIndex, i].RowSpan = 2;
                        }
                        else
                        {
                            sheetView.Cells[tableRowIndex, i].RowSpan = 1;
                        }
                        sheetView.Cells[tableRowIndex, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                        sheetView.Cells[tableRowIndex, i].VerticalAlignment = CellVerticalAlignment.Center;
                        sheetView.Cells[tableRowIndex, i].Border = borderStyle;
                        sheetView.Cells[tableRowIndex, i].Value = ValueConverter.Str(dt.Columns[i].ColumnName);
                    }
                    else
                    {
                        // Because this runs on every pass, column 0 ends hidden once any later
                        // column reaches this branch, even though the i = 0 pass sets its width to
                        // 150.
                        sheetView.Cells[0, 0].Column.Width = 0f;
                        sheetView.Cells[tableColumnGroupLevel, i].Column.Width = 150f;
                        // A name such as "P1 G1" splits into the item token P1 and the group token
                        // G1; a name without a space gives one token and takes the single-token
                        // path below.
                        string[] columnSet = ValueConverter.Str(dt.Columns[i].ColumnName).Split(' ');
                        if (columnSet.Length >= 2)
                        {
                            // Rate-code-O, STN and DIF columns stand alone and belong to no group.
                            if ((ValueConverter.Str(columnSet[0]) == EXTENDEDConst.C_RATE_CODE_O || ValueConverter.Str(columnSet[0]) == FixedString.C_STN_CODE || ValueConverter.Str(dt.Columns[i].ColumnName).Contains(FixedString.C_DIF_CODE)))
                            {
                                // STN and DIF names fill rows 0 and 1, while a rate-code-O name is
                                // written only in row 1.
                                if (ValueConverter.Str(columnSet[0]) == FixedString.C_STN_CODE || ValueConverter.Str(dt.Columns[i].ColumnName).Contains(FixedString.C_DIF_CODE))
                                {
                                    sheetView.Cells[tableColumnGroupLevel, i].RowSpan = 2;
                                    sheetView.Cells[tableColumnGroupLevel, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                                    sheetView.Cells[tableColumnGroupLevel, i].VerticalAlignment = CellVerticalAlignment.Center;
                                    sheetView.Cells[tableColumnGroupLevel, i].Border = borderStyle;
                                    sheetView.Cells[tableColumnGroupLevel, i].Value = ValueConverter.Str(dt.Columns[i].ColumnName);
                                }
                                else
                                {
                                    sheetView.Cells[tableRowIndex, i].Border = borderStyle;
                                    sheetView.Cells[tableRowIndex, i].Value = ValueConverter.Str(dt.Columns[i].ColumnName);
                                }

                            }
                            else
                            {
                                if (lastID != ValueConverter.Str(columnSet[1]))
                                {
                                    lastID = ValueConverter.Str(columnSet[1]);
                                    // The group header spans one cell plus one for each
                                    // additional-info entry; with 3 entries it covers 4 columns
                                    // starting at this one.
                                    sheetView.Cells[tableColumnGroupLevel, i].ColumnSpan = (additionInfo == null ? 0 : additionInfo.Count) + 1;
                                    sheetView.Cells[tableColumnGroupLevel, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                                    sheetView.Cells[tableColumnGroupLevel, i].Border = borderStyle;
                                    sheetView.Cells[tableColumnGroupLevel, i].Value = ValueConverter.Str(columnSet[1]);
                                }
                                sheetView.Cells[tableRowIndex, i].Border = borderStyle;
                                // Employee-rate columns show their raw item token. Others use the
                                // additional-info label when the dictionary is loaded, and are
                                // left blank when it is not.
                                if (ValueConverter.Str(dt.Columns[i].ColumnName).Contains(EXTENDEDConst.C_RATE_CODE_EMPL) || ValueConverter.Str(dt.Columns[i].ColumnName).Contains(EXTENDEDConst.C_RATE_CODE_EMPL_SUMMARY)) 
                                {
                                    sheetView.Cells[tableRowIndex, i].Value = ValueConverter.Str(columnSet[0]);
                                }
                                else if (additionInfo != null)
                                {
                                    // When the first token is not a key of the additional-info
                                    // dictionary, the code itself is shown.
                                    sheetView.Cells[tableRowIndex, i].Value = additionInfo.ContainsKey(ValueConverter.Str(columnSet[0])) ? ValueConverter.Str(additionInfo[ValueConverter.Str(columnSet[0])]) : ValueConverter.Str(columnSet[0]);
                                }
                                
                            }
                        }
                        else
                        {
                            // Single-token names fill rows 0 and 1.
                            sheetView.Cells[tableColumnGroupLevel, i].RowSpan = 2;
                            sheetView.Cells[tableColumnGroupLevel, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                            sheetView.Cells[tableColumnGroupLevel, i].VerticalAlignment = CellVerticalAlignment.Center;
                            sheetView.Cells[tableColumnGroupLevel, i].Border = borderStyle;
                            sheetView.Cells[tableColumnGroupLevel, i].Value = ValueConverter.Str(dt.Columns[i].ColumnName);
                        }
                    }
                }

                // Only an empty PageCall gets this extra title row.
                if (PageCall == string.Empty)
                {
                    if (!ValueConverter.IsBlank(pgHeader))
                    {
                        // Inserting a row at the top moves every header row written above down by
                        // one before the title goes into A1 across 15 columns.
                        sheetView.AddRows(0, 1);
                        sheetView.Cells[0, 0].ColumnSpan = 15;
                        sheetView.Cells[0, 0].RowSpan = 1;
                        sheetView.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                        sheetView.Cells[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
                        sheetView.Cells[0, 0].Border = borderStyle;
                        sheetView.Cells[0, 0].Value = "[B]" + pgHeader;
                        sheetView.Cells[0, 0].Text = "[B]" + pgHeader;
                    }
                }
            }
            return sheetView;
        }

        /// <summary>
        /// For the PAYOUT call only, adds a title row at the top of the grid's ExcelML export.
        /// </summary>
        protected void RadGrid1_ExcelMLWorkBookCreated(object sender, GridExcelMLWorkBookCreatedEventArgs e)
        {
            string title = string.Empty;

            if (PageCall == "PAYOUT")
            {
                title = "Non 365 Calendar Days";
            }

            if (!ValueConverter.IsBlank(title))
            {
                RowElement headingRow = new RowElement();
                CellElement headingCell = new CellElement();

                headingCell.Data.DataItem = title;

                headingRow.Cells.Add(headingCell);
                // The title row goes in at index 0, pushing the grid's own header row down by one.
                e.WorkBook.Worksheets[0].Table.Rows.Insert(0, headingRow);
                // The filter range moves down with the header; for example "R2C1:R2C5" becomes
                // "R3C1:R3C5".
                e.WorkBook.Worksheets[0].AutoFilter.Range = e.WorkBook.Worksheets[0].AutoFilter.Range.Replace("R2", "R3");
            }
        }

        /// <summary>
        /// Always builds a new grid, replacing the one passed in, with paging, fixed size, static
        /// headers and columns made from the table. The default report leaves out two columns and
        /// groups the rest by their second token.
        /// </summary>
        private RadGrid dgData_Load(RadGrid grid, DataTable dataTableSource)
        {
            grid = new RadGrid();
            grid.Columns.Clear();
            grid.MasterTableView.ColumnGroups.Clear();

            //set properties 
            grid.AllowPaging = true;
            // 30 rows per page; 95 rows give four pages of 30, 30, 30 and 5.
            grid.PageSize = 30;
            grid.SkinID = Const.C_RADGRIDSKIN;
            grid.Height = Unit.Pixel(400);
            grid.Width = Unit.Pixel(750);
            grid.AutoGenerateColumns = false;
            grid.AllowFilteringByColumn = false;
            grid.ClientSettings.Selecting.AllowRowSelect = true;
            grid.ClientSettings.Scrolling.AllowScroll = true;
            grid.ClientSettings.Scrolling.UseStaticHeaders = true;
            //add event
            grid.NeedDataSource += new GridNeedDataSourceEventHandler(dgData_NeedDataSource);
            // A page change binds the gridData field again from session, not the grid that raised
            // the event.
            grid.PageIndexChanged += new GridPageChangedEventHandler((sender, val) =>
            {
                Prepare_Data(gridData);
                this.gridData.Rebind();
            });

            //reset column
            if (ValueConverter.Str(QS("PAGECALL")) != "R030401" && this.PageCall != "R030202" && this.PageCall != "R030204")
            {
                // Only the default report keys rows on the HARI column, which it does not show as
                // a column.
                grid.MasterTableView.DataKeyNames = new string[] { Const.C_COMMON_HARI };
            }
            
            GridColumnGroupCollection ColumnGroups = new GridColumnGroupCollection();
            GridColumnGroup gridColGrp = null;
            Dictionary<string, string> additionInfo = null;
            int addtionalColumnCount = 0;
            // A loaded dictionary with entries makes grouped column headers use its labels; a
            // count of zero keeps the raw item tokens.
            if (ValueConverter.Str(SessionValue.GetSessionValue("ADDITIONALINFO")) != string.Empty)
            {
                additionInfo = (Dictionary<string, string>)SessionValue.GetSessionValue("ADDITIONALINFO");
                addtionalColumnCount = additionInfo.Count;
            }

            if (dataTableSource.Columns.Count > 0)
            {
                ColumnGroups.Clear();
                for (int i = 0; i < dataTableSource.Columns.Count; i++)
                {
                    GridBoundColumn colItem = null;
                    // These three reports bind every column, in order, under its own name as
                    // header.
                    if (ValueConverter.Str(QS("PAGECALL")) == "R030401" || this.PageCall == "R030202" || this.PageCall == "R030204")
                    {
                        colItem = new GridBoundColumn();
                        colItem.DataField = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                        colItem.HeaderText = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                        colItem.HeaderStyle.Width = Unit.Pixel(100);
                        // A unique name cannot contain spaces, so "Basic Pay" becomes "Basic_Pay".
                        colItem.UniqueName = ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Replace(' ', '_');  //Required on runtime binding

                        // Date columns use the system date format; every column keeps the
                        // DataTable's data type.
                        if (dataTableSource.Columns[i].DataType == typeof(DateTime))
                        {
                            colItem.DataFormatString = Const.C_SYSTEM_DATE;
                        }
                        colItem.DataType = (dataTableSource.Columns[i].DataType);

                    }
                    else
                    {
                        // continue skips the Columns.Add at the end of the loop, so these columns
                        // are not shown.
                        if ((ValueConverter.Str(dataTableSource.Columns[i].ColumnName) == Const.C_COMMON_HARI || ValueConverter.Str(dataTableSource.Columns[i].ColumnName) == Const.C_HEALTHDEFAULT_POSNO))
                        {
                            continue;  //leave it
                        }
                        else if (ValueConverter.Str(dataTableSource.Columns[i].ColumnName) == Const.C_COMMON_NAME || ValueConverter.Str(dataTableSource.Columns[i].ColumnName) == StringTable.ResolveString(143435176))
                        {
                            // The name column, and the one named by the string table, get a plain
                            // 100-pixel column without a set UniqueName.
                            colItem = new GridBoundColumn();
                            colItem.DataField = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                            colItem.HeaderText = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                            colItem.HeaderStyle.Width = Unit.Pixel(100);
                        }
                        else
                        {
                            // Any other column splits on spaces; the first token is its item code
                            // and the second its group name.
                            string[] columnSet = ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Split(' ');
                            colItem = new GridBoundColumn();
                            if (columnSet.Length >= 2)
                            {
                                // STN and DIF columns show their full name and join no group.
                                if ((ValueConverter.Str(columnSet[0]) == FixedString.C_STN_CODE) || (ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Contains(FixedString.C_DIF_CODE)))
                                {
                                    colItem.HeaderText = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                                }
                                else
                                {
                                    // Groups are looked up by name in a local collection, so a
                                    // group token seen again does not create a second group.
                                    GridColumnGroup gridColGroup = ColumnGroups.FindGroupByName(ValueConverter.Str(columnSet[1]));

                                    // A new group goes into both the local collection and the
                                    // grid, which draws it as a centred header over its columns.
                                    if (gridColGroup == null) //If GridColumnGroup is not existed create new one.
                                    {
                                        gridColGrp = new GridColumnGroup();
                                        gridColGrp.HeaderText = ValueConverter.Str(columnSet[1]);
                                        gridColGrp.Name = ValueConverter.Str(columnSet[1]);
                                        gridColGrp.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                                        ColumnGroups.Add(gridColGrp);
                                        grid.MasterTableView.ColumnGroups.Add(gridColGrp);
                                    }
                                    // With additional info, the header is the label for the item
                                    // token, or the token itself when there is no such key.
                                    if (addtionalColumnCount > 0)
                                    {
                                        if (additionInfo.ContainsKey(ValueConverter.Str(columnSet[0])))
                                        {
                                            colItem.HeaderText = ValueConverter.Str(additionInfo[ValueConverter.Str(columnSet[0])]);
                                        }
                                        else
                                        {
                                            colItem.HeaderText = ValueConverter.Str(columnSet[0]);
                                        }
                                        colItem.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                    }
                                    else
                                    {
                                        colItem.HeaderText = ValueConverter.Str(columnSet[0]);
                                        colItem.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                    }
                                    // The column joins the group held in gridColGrp, which is the
                                    // group most recently created in this loop.
                                    colItem.ColumnGroupName = gridColGrp.Name;
                                }
                            }
                            else
                            {
                                // Single-token names keep their full name and join no group.
                                colItem.HeaderText = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                            }
                            colItem.UniqueName = ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Replace(' ', '_');  //Required on runtime binding
                            colItem.DataField = ValueConverter.Str(dataTableSource.Columns[i].ColumnName);
                            colItem.HeaderStyle.Width = Unit.Pixel(100);

                            // Employee-rate and STN columns are right-aligned even when they are
                            // outside any group.
                            if (ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Contains(EXTENDEDConst.C_RATE_CODE_EMPL) || ValueConverter.Str(dataTableSource.Columns[i].ColumnName).Contains(FixedString.C_STN_CODE))
                            {
                                colItem.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            }
                        }
                    }
                    // Columns are added in DataTable order.
                    grid.MasterTableView.Columns.Add(colItem);
                }
            }
            return grid;
        }
    }
}
