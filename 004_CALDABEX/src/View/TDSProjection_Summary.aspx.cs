/*
 * Shows a per-employee TDS projection summary in a Telerik grid and lets the user change the
 * number of remaining months, export the data, and pass selected employees to a report or to the
 * controller. Page_Load builds a C_Default controller over an M_TDSProjection model on every
 * request. LoadGrid asks that controller for the SHOWGRID action, and RenderView handles that
 * action by binding the model's DataTable, storing it in session under SummaryDt and calling
 * GetError. Row editing, the increase and decrease buttons, the offline action and the detail
 * export all work on the tblProjectionData table of the DataSet read from session under
 * SummaryDataset. The detail export depends on GenerateExcelSheetData running first, because that
 * method leaves in ViewState the column map that the export loop reads.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Rpt;
using EasyPay.View;
using FarPoint.Win.Spread;

using C = EasyPay.Controller;
using M = EasyPay.Model;
using System.Web;
using CALDABEX.Rpt;
using CALDABEX.Model;
using System.Web.UI;
using Telerik.Web.UI;
using FarPoint.Win;
using CALDABEX.Mst;
using System.Text;
using System.Collections.Generic;
using CALDABEX.Rpt;

namespace CALDABEX.View
{
    public partial class TDSProjection_Summary : BasePage, IView
    {
        /// <summary>
        /// Created again in Page_Load on each request, so every handler that uses it relies on
        /// Page_Load having run earlier in the same request.
        /// </summary>
        C.IController _Controller;
        /// <summary>
        /// Set by RadToolBar1_InIt and dereferenced in dgData_DataBound, so the toolbar's init must
        /// fire before the grid binds in the same request; until then it is null.
        /// </summary>
        RadToolBar _RadToolBar = null;

        #region URL Getter
        /// <summary>
        /// Gets the Page Type
        /// </summary>
        public string PageType
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Tds Year
        /// </summary>
        public string TdsYear
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Tds Deductor Reg No
        /// </summary>
        public string TanReg
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Report Name
        /// </summary>
        public string RepName
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Report Key
        /// </summary>
        public string RepKey
        {
            get
            {
                return QS("");
            }
        }

        #endregion
        #region Events Begins
        protected void RadToolBar1_InIt(object sender, EventArgs e)
        {
            _RadToolBar = (RadToolBar)sender;
        }

        /// <summary>
        /// Event Called when the page is loaded
        /// </summary>
        /// <param name="sender">Denotes the Sender Object</param>
        /// <param name="e">Event Argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            _Controller = new EasyPay.Controller.C_Default(this);
            _Controller.DataModel = new M_TDSProjection();
            // These calls sit before the IsPostBack check, so the four values are handed to
            // Window.SetValue again on every postback, not only on the first load.
            Window.SetValue(this, "StYear", TdsYear);
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "strStartYear", AppManager.StartYear);
            Window.SetValue(this, "strEndYear", AppManager.EndYear);
            // Only the first request loads data here; later rebinds arrive through
            // dgData_NeedDataSource, which also calls LoadGrid.
            if (!IsPostBack)
            {
                LoadGrid();
            }
        }
        protected void dgData_DataBound(object sender, EventArgs e)
        {
            // Index 6 is positional: this flag shows or hides the seventh toolbar item, so
            // reordering the toolbar items in markup changes which button is toggled.
            if (Users.EnableOfflineProjection)
            {
                _RadToolBar.Items[6].Visible = true;
            }
            else
            {
                _RadToolBar.Items[6].Visible = false;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Load Grid
        /// </summary>
        protected void LoadGrid()
        {
            // A new dictionary replaces the inherited Hash, so keys left over from an earlier
            // action in this request are not sent with SHOWGRID.
            Hash = new HybridDictionary();
            Hash["CallingMethod"] = "GetData";
            Hash["Action"] = "SHOWGRID";
            _Controller.Load(Hash);
        }
        #endregion
        #region Implementing Interface IView
        /// <summary>
        /// Provide an opportunity to programmatically initialize page controls
        /// </summary>
        void IView.Initialize() { }

        /// <summary>
        /// Method to notify the user about the success or failure of certain processes
        /// </summary>
        /// <param name="msg">The Message String</param>
        /// <param name="e">Whether the process in the Controller was Success or Fail</param>
        void IView.Notify(string msg, string msgCode, Enums.Result result, string Status)
        {
            ShowMessage(ActionMessage1, result, msg, msgCode, Status);
        }

        /// <summary>
        /// View renders based on the data obtained from the Controller's method execution 
        /// that has been passed to the View's method.
        /// </summary>
        /// <param name="o">View's method takes a parameter of type Object</param>
        void IView.RenderView(object o)
        {
            // Only the SHOWGRID action is handled here; the view does nothing for any other action
            // passed back.
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash["Action"]) == "SHOWGRID")
            {
                // The same model DataSource is bound to the grid and then stored in session under
                // SummaryDt, which GetError reads back straight away.
                dgData.DataSource = (DataTable)_Controller.DataModel.DataSource;
                DataTable dtProjectionData = (DataTable)_Controller.DataModel.DataSource;
                SessionValue.SetSessionValue("SummaryDt", dtProjectionData);
                GetError();
            }
        }
        /// <summary>
        /// Builds an HTML block listing the employees whose projection gap is too large and writes
        /// it into ltrError. It reads its rows from session rather than from a parameter, so it
        /// shows whatever SummaryDt last held.
        /// </summary>
        public void GetError()
        {
            StringBuilder sb = new StringBuilder("");
            // Opens the outer wrappers and the grey header row. The first qualifying data row
            // closes this header div; if no row qualifies, the closing markup after the loop
            // closes it.
            sb.Append(@"<div style='padding-top:20px; padding-bottom: 20px;'><div style='width: 100%; border: 1px solid #eee;'><div style='background: #F4F4F4;'>");

            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"EmpNo");
            sb.Append(@"</div>");
            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"Employee Name");
            sb.Append(@"</div>");
            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"Actual Computed Projection");
            sb.Append(@"</div>");
            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"Actual Monthly Projection");
            sb.Append(@"</div>");
            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"Required Monthly Projection");
            sb.Append(@"</div>");
            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
            sb.Append(@"Difference");
            sb.Append(@"</div>");

            // The type check covers a session entry that is missing or of another type; in that
            // case only the header row is rendered.
            if (SessionValue.GetSessionValue("SummaryDt") is DataTable)
            {
                DataTable dtProjection = (DataTable)SessionValue.GetSessionValue("SummaryDt");
                if (dtProjection != null && dtProjection.Rows.Count > 0)
                {
                    for (int i = 0; i < dtProjection.Rows.Count; i++)
                    {
                        DataRow dr = dtProjection.Rows[i];
                        double QERAmt = Conversion.C.Dbl(dr["QERAmt"]);
                        double ActMP = Conversion.C.Dbl(dr["ActMP"]);
                        double ReqMp = Conversion.C.Dbl(dr["ReqMp"]);
                        // Diff is the computed projection less the actual monthly projection, and
                        // a row is listed only when Diff exceeds ReqMp by more than 10. Example:
                        // QERAmt 5000 and ActMP 3000 give Diff 2000. ReqMp 1985 leaves 15 and the
                        // row is shown; ReqMp 1995 leaves 5 and it is not.
                        double Diff = QERAmt - ActMP;
                        if (Diff - ReqMp > 10)
                        {
                            // Closes the previous row, whether header or data, before opening a
                            // white row, so the rows sit side by side and are never nested.
                            sb.Append(@"<div style='clear: both;'></div></div><div style='background: #FFF;'>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            // Employee number and name are HTML-encoded before insertion; the four
                            // numeric values are written exactly as Conversion.C.Str returns them.
                            sb.Append(HttpUtility.HtmlEncode(Conversion.C.Str(dr["EMPNO"])));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            sb.Append(HttpUtility.HtmlEncode(Conversion.C.Str(dr["EMPNM"])));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            sb.Append(Conversion.C.Str(QERAmt));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            sb.Append(Conversion.C.Str(ActMP));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            sb.Append(Conversion.C.Str(ReqMp));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='width:295px; float:left; padding:6px 10px;color: #6B6B6B !important;font: 12px Verdana;'>");
                            sb.Append(Conversion.C.Str(Diff));
                            sb.Append(@"</div>");
                            sb.Append(@"<div style='clear: both;'></div>");
                        }
                    }
                }
            }
            // Closes the last open row, then the border and padding wrappers opened at the start.
            sb.Append(@"<div style='clear: both;'></div></div>");
            sb.Append(@"</div></div>");
            ltrError.Text = sb.ToString();
        }
        #endregion

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            // Summary and Cancel do the same work. They set TDSFlag false and an empty EnameList
            // on the parameter dictionary for RepKey, then run the client-side ShowForm().
            if (((RadToolBarButton)e.Item).CommandName == "Summary")
            {
                HybridDictionary Data = ReportParameters.GetReportParams(RepKey);
                Data["TDSFlag"] = false;
                Data["EnameList"] = string.Empty;
                Window.Execute_Sync(this, "ShowForm();");
            }
            else if (((RadToolBarButton)e.Item).CommandName == "PrintSelected")
            {
                string enameList = string.Empty;
                // Each selected item's ItemIndex selects its data-key set, and the first client
                // data key name selects the value within that set.
                for (int i = 0; i < dgData.SelectedItems.Count; i++)
                {
                    // Each key gets a quoted separator in front of it, e.g. for keys A
                    // and B this builds "','A','B".
                    enameList = enameList + "','" + ((System.Collections.Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[i].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]];
                }
                if (enameList != string.Empty)
                {
                    // Substring(3) removes the leading "','" separator; with no
                    // selection the list stays empty and the result is "Enames in ('')".
                    enameList = enameList.Substring(3);
                }
                // Turns the joined keys into IN-clause text, so keys A and B give Enames in
                // ('A','B'). Unlike the Summary and Cancel branches, TDSFlag is set true here.
                enameList = "Enames in ('" + enameList + "')";
                HybridDictionary Data = ReportParameters.GetReportParams(RepKey);
                Data["TDSFlag"] = true;
                Data["EnameList"] = enameList;
                Window.Execute_Sync(this, "ShowForm();");
            }
            else if (((RadToolBarButton)e.Item).CommandName == "Cancel")
            {
                HybridDictionary Data = ReportParameters.GetReportParams(RepKey);
                Data["TDSFlag"] = false;
                Data["EnameList"] = string.Empty;
                Window.Execute_Sync(this, "ShowForm();");
            }
            else if (((RadToolBarButton)e.Item).CommandName == "AllowOffline")
            {
                Hash = new HybridDictionary();
                Hash["CallingMethod"] = "GetData";
                Hash["Action"] = "AllowOffline";
                // Passes the tblProjectionData table from the session DataSet, together with the
                // TDS year, to the controller's Create.
                Hash["dtData"] = ((System.Data.DataSet)SessionValue.GetSessionValue("SummaryDataset")).Tables["tblProjectionData"];
                Hash["TdsYear"] = TdsYear;
                _Controller.Create(Hash);
                Window.Execute_Sync(this, "jsThankYou();");
            }
            else if (((RadToolBarButton)e.Item).CommandName == "PrintAllowOfflineSelected")
            {
                string enameList = string.Empty;
                for (int i = 0; i < dgData.SelectedItems.Count; i++)
                {
                    // Here the keys are joined with plain commas: A and B give "A,B," and TrimEnd
                    // removes the trailing comma. With no selection the list stays empty.
                    enameList = enameList + ((System.Collections.Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[i].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]] + ",";
                }
                enameList = enameList.TrimEnd(',');
                Hash = new HybridDictionary();
                Hash["Action"] = "AllowOfflineSelected";
                Hash["TdsYear"] = TdsYear;
                Hash["TanReg"] = TanReg;
                Hash["EnameList"] = enameList;
                _Controller.Create(Hash);
                Window.Execute_Sync(this, "jsThankYou();");
            }
        }

        /// <summary>
        /// Recomputes one employee's required monthly projection from the month count typed into
        /// the row's txtEdit box. The result is written back only into the session table.
        /// </summary>
        protected void dgData_UpdateCommand(object source, GridCommandEventArgs e)
        {
            DataTable dtdetails = ((DataSet)SessionValue.GetSessionValue("SummaryDataset")).Tables["tblProjectionData"];
            GridEditableItem item = (GridEditableItem)e.Item;
            // The editor is found by position in cell 13 of the row, so moving grid columns
            // changes where this lookup lands.
            RadNumericTextBox tbMonth = (RadNumericTextBox)((System.Web.UI.WebControls.TableRow)e.Item).Cells[13].FindControl("txtEdit");
            int Month = Conversion.C.Int(tbMonth.DbValue);
            int empNo = Conversion.C.Int(((System.Collections.Hashtable)dgData.MasterTableView.DataKeyValues[item.ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]]);

            DataRow[] drResult;
            // Filters the session table by the row's numeric employee number and uses the first
            // matching row.
            drResult = dtdetails.Select("empno= " + empNo + "");
            double monthProjection = Conversion.C.Dbl(drResult[0]["MonthProjection"]);
            // Divides MonthProjection by the month count, treating a count of 0 as 1 and giving 0
            // for a negative count. The result is rounded to a whole number with halves away from
            // zero. Example: 12000 over 7 is 1714.29, giving 1714; 10 over 4 is 2.5, giving 3.
            double actualMonthProjection = Month < 0 ? 0 : Math.Round(monthProjection / (Month == 0 ? 1 : Month), 0, MidpointRounding.AwayFromZero);
            drResult[0]["ReqMnth"] = Month;
            drResult[0]["ReqMp"] = actualMonthProjection < 0 ? 0 : actualMonthProjection; ;
            // AcceptChanges commits the edit, so the row's state reads as unchanged afterwards.
            dtdetails.AcceptChanges();
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Telerik raises this whenever the grid needs data, including after Rebind. Each
            // rebind therefore asks the controller for SHOWGRID again and refreshes SummaryDt and
            // the error block.
            LoadGrid();
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid's own rows to Excel, with structure columns hidden, every page
            // included, data only and the file opened in a new window.
            dgData.ExportSettings.HideStructureColumns = true;
            dgData.ExportSettings.IgnorePaging = true;
            dgData.ExportSettings.ExportOnlyData = true;
            dgData.ExportSettings.OpenInNewWindow = true;
            dgData.ExportSettings.FileName = "tds_projection";
            dgData.MasterTableView.ExportToExcel();
        }

        /// <summary>
        /// Builds a detail workbook with one row per employee and one column per distinct AREA and
        /// TYPECODE pair in tblHeaderCount, saves it on the server and sends it for download.
        /// Nothing is produced when tblProjectionData has no rows.
        /// </summary>
        protected void btnExportDetails_Click(object sender, EventArgs e)
        {
            DataSet dsProjection = (DataSet)SessionValue.GetSessionValue("SummaryDataset");
            DataTable dtHeader = new DataTable();
            dtHeader = dsProjection.Tables["tblHeaderCount"];
            DataTable dtProjection = dsProjection.Tables["tblProjectionData"];
            if (dtProjection.Rows.Count > 0)
            {
                FpSpread fpspread = new FpSpread();

                LineBorder border = new LineBorder(System.Drawing.Color.Black, 1, true, true, true, true);
                // This call must come before the loop, because it writes the header map into
                // ViewState and the loop reads that map back.
                SheetView sheetview = GenerateExcelSheetData(fpspread, border, dtHeader);

                if (dtProjection.Rows.Count > 0)
                {
                    // Rows 1 to 3 hold the company line, the report date and the column headers,
                    // so data starts at row 4 and row 0 stays empty.
                    int iRow = 4;
                    Dictionary<string, int> headerType = (Dictionary<string, int>)ViewState["ExcelColHeaderType"];
                    for (int i = 0; i < dtProjection.Rows.Count; i++)
                    {
                        // The filter is set on the table's shared DefaultView, and ToTable copies
                        // the matching rows. The filter stays on the view after the loop ends.
                        dsProjection.Tables["tblHeaderCount"].DefaultView.RowFilter = "empno= " + Conversion.C.Int(dtProjection.Rows[i]["empno"]);
                        DataTable dt = dsProjection.Tables["tblHeaderCount"].DefaultView.ToTable();

                        // An employee with no detail rows gets no sheet row. Because iRow advances
                        // only when a row is written, the data rows stay contiguous.
                        if (dt.Rows.Count > 0)
                        {
                            sheetview.Cells[iRow, 0].Value = Conversion.C.Str(dtProjection.Rows[i]["EMPNO"]);
                            sheetview.Cells[iRow, 1].Value = Conversion.C.Str(dtProjection.Rows[i]["EMPNM"]);

                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                // Rebuilds the key that GenerateExcelSheetData used for the
                                // header. A blank AREA gives "Flat " plus TYPECODE; otherwise the
                                // key is AREA, "% " and TYPECODE, so AREA 40 with TYPECODE X gives
                                // "40% X".
                                string iAddCol = Conversion.C.Str(dt.Rows[j]["TYPECODE"]);
                                if (Conversion.C.IsBlank(dt.Rows[j]["AREA"]))
                                {
                                    iAddCol = "Flat " + iAddCol;
                                }
                                else
                                {
                                    iAddCol = Conversion.C.Str(dt.Rows[j]["AREA"]) + "% " + iAddCol;
                                }

                                // The key comes from the same table the header map was built from,
                                // so each pair found here has a column.
                                int iColumn = headerType[iAddCol];
                                string strValue = Conversion.C.Str(dt.Rows[j]["AMOUNT"]);
                                sheetview.Cells[iRow, iColumn].Value = strValue;
                            }
                            iRow++;
                        }

                    }
                }
                string strExcelPath = string.Empty;
                // The path joins the assessment year with a timestamp to the second under the
                // app's Data folder, so two exports for the same year within the same second share
                // one path.
                strExcelPath = HttpContext.Current.Server.MapPath("Data/TDS" + AppManager.AssessmentYear + Conversion.C.Str(DateTime.Now.ToString("yyyyMMddHHmmss")) + ".xls");
                fpspread.SaveExcel(strExcelPath, FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat);
                Window.Download_Sync(this, strExcelPath, true);
            }
        }
        /// <summary>
        /// Creates the workbook's only sheet and writes the title and header rows. It also records
        /// in ViewState which column each AREA and TYPECODE pair occupies, starting at column 2.
        /// </summary>
        private SheetView GenerateExcelSheetData(FpSpread fpspread, LineBorder border, DataTable dt)
        {
            Dictionary<string, int> headerType = new Dictionary<string, int>();
            fpspread.Sheets.Clear();
            SheetView st = new SheetView();
            // The Guid gives each export's sheet a distinct name.
            st.SheetName = "TDS_" + Guid.NewGuid();
            fpspread.Sheets.Add(st);
            // Both sheet dimensions come from the header table's row count plus 5, so 10 detail
            // rows give a sheet of 15 rows by 15 columns.
            st.RowCount = Conversion.C.Int(dt.Rows.Count) + 5;
            st.ColumnCount = Conversion.C.Int(dt.Rows.Count) + 5;
            st.Protect = false;
            // If the header table has no columns, nothing is written and no header map is stored
            // in ViewState.
            if (dt.Columns.Count > 0)
            {
                int iRow = 1;
                st.Cells[iRow, 0].Column.Width = 250;
                st.Cells[iRow, 0].RowSpan = 1;
                st.Cells[iRow, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                st.Cells[iRow, 0].VerticalAlignment = CellVerticalAlignment.Center;
                st.Cells[iRow, 0].Border = border;
                st.Cells[iRow, 0].Text = "Company Code : " + Users.CompanyCode + " Company Name : " + Users.CompanyName;

                iRow = 2;
                st.Cells[iRow, 0].Column.Width = 250;
                st.Cells[iRow, 0].RowSpan = 1;
                st.Cells[iRow, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                st.Cells[iRow, 0].VerticalAlignment = CellVerticalAlignment.Center;
                st.Cells[iRow, 0].Border = border;
                st.Cells[iRow, 0].Text = "Report Date : " + DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss");

                iRow = 3;
                st.Cells[iRow, 0].Column.Width = 250;
                st.Cells[iRow, 0].RowSpan = 1;
                st.Cells[iRow, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                st.Cells[iRow, 0].VerticalAlignment = CellVerticalAlignment.Center;
                st.Cells[iRow, 0].Border = border;
                st.Cells[iRow, 0].Text = "EmpNo";

                st.Cells[iRow, 1].Column.Width = 250;
                st.Cells[iRow, 1].RowSpan = 1;
                st.Cells[iRow, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
                st.Cells[iRow, 1].VerticalAlignment = CellVerticalAlignment.Center;
                st.Cells[iRow, 1].Border = border;
                st.Cells[iRow, 1].Text = "Employee Name";

                DataView dv = new DataView(dt);
                // Distinct AREA and TYPECODE pairs become the amount columns, one column per pair.
                DataTable dtGetFyHeader = dv.ToTable(true, "AREA", "TYPECODE");
                int iColumn = 2;
                for (int i = 0; i < dtGetFyHeader.Rows.Count; i++)
                {
                    string strHighHeader = Conversion.C.Str(dtGetFyHeader.Rows[i]["TYPECODE"]);
                    if (Conversion.C.IsBlank(dtGetFyHeader.Rows[i]["AREA"]))
                    {
                        strHighHeader = "Flat " + strHighHeader;
                    }
                    else
                    {
                        strHighHeader = Conversion.C.Str(dtGetFyHeader.Rows[i]["AREA"]) + "% " + strHighHeader;
                    }
                    // If two pairs produce the same text, the later pair overwrites the map entry,
                    // so both map to the later column.
                    headerType[strHighHeader] = iColumn;
                    st.Cells[iRow, iColumn].Column.Width = 150;
                    st.Cells[iRow, iColumn].RowSpan = 1;
                    st.Cells[iRow, iColumn].HorizontalAlignment = CellHorizontalAlignment.Left;
                    st.Cells[iRow, iColumn].VerticalAlignment = CellVerticalAlignment.Center;
                    st.Cells[iRow, iColumn].Border = border;
                    st.Cells[iRow, iColumn].Value = strHighHeader;
                    iColumn++;
                }
                // Stored in ViewState so btnExportDetails_Click can read it back by name in the
                // same request.
                ViewState["ExcelColHeaderType"] = headerType;
            }
            return st;
        }

        /// <summary>
        /// Adds one to every employee's ReqMnth in the session table and recomputes ReqMp and
        /// ReqMonthPro for the new count. It then rebinds the grid and runs the client-side
        /// jsThankYou().
        /// </summary>
        protected void btnIncrease_Click(object sender, EventArgs e)
        {
            DataTable dtdetails = ((DataSet)SessionValue.GetSessionValue("SummaryDataset")).Tables["tblProjectionData"];
            double deductorYTD = 0;
            double radtMonth = 0;
            double monthProjection = 0;
            double actualMonthProjection = 0;
            for (int i = 0; i < dtdetails.Rows.Count; i++)
            {
                dtdetails.Rows[i]["ReqMnth"] = Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) + 1;
                deductorYTD = Conversion.C.Dbl(dtdetails.Rows[i]["MonthProjection"]);
                // Uses the same split as dgData_UpdateCommand: MonthProjection over ReqMnth, with
                // 0 treated as 1 and a negative count giving 0, rounded half away from zero.
                actualMonthProjection = Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) < 0 ? 0 : Math.Round(deductorYTD / (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"])), 0, MidpointRounding.AwayFromZero);
                // radtMonth spreads what is still due evenly over ReqMnth months, where the amount
                // due is ProjectedYTD less TDSPaidYTD and TDSRecovered, passed through
                // CheckNegative. monthProjection multiplies that monthly figure back into a total
                // for the whole period.
                radtMonth = Math.Round(Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(dtdetails.Rows[i]["ProjectedYTD"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSPaidYTD"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSRecovered"])) / (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"])), 0, MidpointRounding.AwayFromZero);
                monthProjection = Math.Round((radtMonth * (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]))), 0, MidpointRounding.AwayFromZero);

                // When the two monthly figures differ, ReqMp is deductorYTD less monthProjection
                // plus radtMonth. Example: ReqMnth 3, MonthProjection 10000 and 11000 still due
                // give radtMonth 3667 and monthProjection 11001. ReqMp is then 10000 - 11001 +
                // 3667 = 2666 before CheckNegative, and ReqMonthPro is that amount less
                // TDSRecovered.
                if (radtMonth != actualMonthProjection)
                {
                    dtdetails.Rows[i]["ReqMp"] = Mst.CommonFunctions.CheckNegative(deductorYTD - monthProjection + radtMonth);
                    dtdetails.Rows[i]["ReqMonthPro"] = Mst.CommonFunctions.CheckNegative((Conversion.C.Dbl(dtdetails.Rows[i]["ReqMp"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSRecovered"])));
                }
                else
                {
                    // When the two figures match, both columns take the monthly figure directly.
                    dtdetails.Rows[i]["ReqMp"] = actualMonthProjection;
                    dtdetails.Rows[i]["ReqMonthPro"] = actualMonthProjection;
                }
            }
            // Rebind raises NeedDataSource, which calls LoadGrid again.
            dgData.Rebind();
            Window.Execute_Sync(this, "jsThankYou();");
        }

        /// <summary>
        /// Mirrors btnIncrease_Click but reduces ReqMnth by one. A count of 0 divides by 1, and a
        /// count below 0 makes actualMonthProjection 0.
        /// </summary>
        protected void btnDecrease_Click(object sender, EventArgs e)
        {
            DataTable dtdetails = ((DataSet)SessionValue.GetSessionValue("SummaryDataset")).Tables["tblProjectionData"];
            double deductorYTD = 0;
            double radtMonth = 0;
            double monthProjection = 0;
            double actualMonthProjection = 0;
            for (int i = 0; i < dtdetails.Rows.Count; i++)
            {
                dtdetails.Rows[i]["ReqMnth"] = Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) - 1;
                deductorYTD = Conversion.C.Dbl(dtdetails.Rows[i]["MonthProjection"]);
                actualMonthProjection = Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) < 0 ? 0 : Math.Round(deductorYTD / (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"])), 0, MidpointRounding.AwayFromZero);
                radtMonth = Math.Round(Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(dtdetails.Rows[i]["ProjectedYTD"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSPaidYTD"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSRecovered"])) / (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"])), 0, MidpointRounding.AwayFromZero);
                monthProjection = Math.Round((radtMonth * (Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]) == 0 ? 1 : Conversion.C.Int(dtdetails.Rows[i]["ReqMnth"]))), 0, MidpointRounding.AwayFromZero);
                if (radtMonth != actualMonthProjection)
                {
                    dtdetails.Rows[i]["ReqMp"] = Mst.CommonFunctions.CheckNegative(deductorYTD - monthProjection + radtMonth);
                    dtdetails.Rows[i]["ReqMonthPro"] = Mst.CommonFunctions.CheckNegative((Conversion.C.Dbl(dtdetails.Rows[i]["ReqMp"]) - Conversion.C.Dbl(dtdetails.Rows[i]["TDSRecovered"])));
                }
                else
                {
                    // Unlike the increase path, this branch passes ReqMp through CheckNegative,
                    // while ReqMonthPro takes the unchecked value.
                    dtdetails.Rows[i]["ReqMp"] = Mst.CommonFunctions.CheckNegative(actualMonthProjection);
                    dtdetails.Rows[i]["ReqMonthPro"] = actualMonthProjection;
                }
            }
            dgData.Rebind();
            Window.Execute_Sync(this, "jsThankYou();");
        }
    }
}
