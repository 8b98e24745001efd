/*
 * Shows a TDS projection summary grid and lets the user adjust, check, export and report on it.
 * Each request builds a C_Default controller over an M_TDSProjection model. Loads and saves go
 * through the controller, which calls back into RenderView. The handlers share data through
 * session state: RenderView stores the grid table under "dtSummary" for the gross check in
 * GetError, while the month-shift, edit, allowance and detail-export handlers work on the
 * "Summary" and "TDSDetails" tables of the DataSet held under "dsSummary". The detail export
 * passes its column map through ViewState.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Text;
using EasyPay.Controller;
using IXTARIX.Model;
using EasyPay;
using EasyPay.View;
using Conversion;
using EasyPay.Utils;

using System.IO;
using IXTARIX.Rpt;
using System.Drawing;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Convert = Conversion.C;

namespace IXTARIX.View
{
    public partial class TDSProjection_Summary : BasePage, IView
    {
        #region Variables

        /// <summary>
        /// Rebuilt in Page_Load on every request, postbacks included, because every handler calls
        /// through it.
        /// </summary>
        IController _myController;
        /// <summary>
        /// Captured by RadToolBar1_InIt; dgData_DataBound reads it, so the toolbar's Init must run
        /// before the grid binds.
        /// </summary>
        RadToolBar _excelToolbar;

        #endregion

        #region Properties

        /// <summary>
        /// Each of these properties reads the query string again on every access, with no caching
        /// or validation.
        /// </summary>
        public string PageType
        {
            get { return QS("pfu"); }
        }

        public string TdsYear
        {
            get { return QS("ydf"); }
        }

        public string TanReg
        {
            get { return QS("tna"); }
        }
        public string RepName
        {
            get { return QS("rnf"); }
        }
        public string RepKey
        {
            get { return QS("rkf"); }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Keeps a reference to the toolbar so later grid events can reach its items by index.
        /// </summary>
        protected void RadToolBar1_InIt(object sender, EventArgs e)
        {
            _excelToolbar = (RadToolBar)sender;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The model must be set before any Load or Create call, since RenderView reads
            // DataModel.DataSource.
            _myController = new C_Default(this);
            _myController.DataModel = new M_TDSProjection();

            // Only the first request loads here; later rebinds go through dgData_NeedDataSource.
            if (!this.IsPostBack)
            {
                LoadGrid();
            }
        }

        /// <summary>
        /// Shows or hides toolbar item 6 after each bind, based on the user's
        /// EnableOfflineProjection flag; the toolbar must have at least seven items.
        /// </summary>
        protected void dgData_DataBound(object sender, EventArgs e)
        {
            if (Users.EnableOfflineProjection)
            {
                _excelToolbar.Items[6].Visible = true;
            }
            else
            {
                _excelToolbar.Items[6].Visible = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Asks the controller for the grid data; the controller answers through IView.RenderView
        /// with the same "pAa" value, which picks the grid branch there.
        /// </summary>
        protected void LoadGrid()
        {
            //Load Grid
            Hash = new HybridDictionary();
            Hash["fQry"] = "rfm";
            Hash["pAa"] = "gf";
            _myController.Load(Hash);
        }

        #endregion

        #region IView

        void IView.Initialize()
        {
        }

        void IView.Notify(string Message, string Redirect, Enums.Result Result, string OriginTable)
        {
            ShowMessage(ActionMessage1, Result, Message, Redirect, OriginTable);
        }

        /// <summary>
        /// Called back by the controller after a Load or Create; only the "gf" reply is handled,
        /// and other replies are ignored.
        /// </summary>
        void IView.RenderView(object ViewData)
        {
            Hash = (HybridDictionary)ViewData;


            if (Convert.Str(Hash["pAa"]) == "gf")
            {

                this.dgData.DataSource = (DataTable)_myController.DataModel.DataSource;
                DataTable dt = (DataTable)_myController.DataModel.DataSource;

                // Stored in session so GetError, called next, reads the same table.
                SessionValue.SetSessionValue("dtSummary", dt);

                GetError();

            }

        }
        /// <summary>
        /// Builds an inline-styled HTML table in ltrError that lists employees whose converted
        /// gross falls short of Gross minus GrossWpf by more than 10. If the session holds no
        /// DataTable, or the table is empty, only the header row is rendered.
        /// </summary>
        public void GetError()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<fieldset class='fieldStyle'><style type='text/css'> .errTable {background-color: #f2f2f2; font-family:Arial; font-size:8.5pt; color:#000000; border-width: 1px;border-style: solid;border-color: #ada6a6; border-collapse: collapse;} .errTable td {border-width: 1px;border-style: solid;border-color: #ada6a6;} .errTable thead th {border-width: 1px;padding: 3px;border-style: solid;border-color: #ada6a6;background-color: #DFDFDF;color: #000000;}</style>");
            sb.Append("<table class='errTable' border='1' width='65%' cellpadding='3' cellspacing='3'><thead><tr><th colspan='5'>Gross&nbsp;Check&nbsp;/&nbsp;Official&nbsp;Display</th></tr><tr>");
            sb.Append("<th>");
            sb.Append("Employee ID");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("Employee Name");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("Gross");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("Gross&nbsp;W/P");
            sb.Append("</th>");
            sb.Append("<th>");
            sb.Append("Converted&nbsp;Gross");
            sb.Append("</th>");
            sb.Append("<th nowrap='nowrap'>");
            sb.Append("Difference");
            sb.Append("</th>");

            object o = SessionValue.GetSessionValue("dtSummary");

            if (o is DataTable)
            {
                DataTable dt = (DataTable)SessionValue.GetSessionValue("dtSummary");

                // Each row needs Gross, GrossWpf, ConvGross, EmpId and EmpName columns.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow drow = dt.Rows[i];

                        double Gross = Convert.Dbl(drow["Gross"]);
                        double GrossWpf = Convert.Dbl(drow["GrossWpf"]);
                        double ConvGross = Convert.Dbl(drow["ConvGross"]);
                        double Difference = Gross - GrossWpf;

                        // Example: Gross 50000, GrossWpf 20000 and ConvGross 29985 give Difference
                        // 30000; 30000 - 29985 = 15 > 10, so the row is listed. With ConvGross
                        // 29995 the gap is 5 and the row is skipped.
                        if ((Difference - ConvGross) > 10)
                        {
                            sb.Append("<tbody><tr>");
                            sb.Append("<td>");
                            // Text fields are HTML-encoded; the numeric cells come from doubles
                            // and are written as is.
                            sb.Append(HttpUtility.HtmlEncode(Convert.Str(drow["EmpId"])));
                            sb.Append("</td>");
                            sb.Append("<td>");
                            sb.Append(HttpUtility.HtmlEncode(Convert.Str(drow["EmpName"])));
                            sb.Append("</td>");
                            sb.Append("<td align='right'>");
                            sb.Append(Convert.Str(Gross));
                            sb.Append("</td>");
                            sb.Append("<td align='right'>");
                            sb.Append(Convert.Str(GrossWpf));
                            sb.Append("</td>");
                            sb.Append("<td align='right'>");
                            sb.Append(Convert.Str(ConvGross));
                            sb.Append("</td>");
                            sb.Append("<td align='right' nowrap='nowrap'>");
                            sb.Append(Convert.Str(Difference));
                            sb.Append("</td>");
                            sb.Append("</tr></tbody>");
                        }
                    }
                }
            }

            sb.Append("</table>");
            sb.Append("</fieldset>");

            this.ltrError.Text = sb.ToString();
        }

        /// <summary>
        /// Dispatches on the toolbar button's CommandName, and each branch returns once handled.
        /// The three report branches set MultiTable and EmpId on the dictionary returned for
        /// RepKey, then open a report page.
        /// </summary>
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "REP")
            {
                HybridDictionary hashReport = ReportParameters.GetReportParams(RepKey);

                //Multiple Tables
                hashReport["MultiTable"] = false;

                hashReport["EmpId"] = String.Empty;

                Window.Execute_Sync(this, "TDSProjection_Report.aspx");
                return;

            }

            if (((RadToolBarButton)e.Item).CommandName == "REPEMP")
            {
                string strfilter = string.Empty;

                // Builds a comma list of the first client data key of each selected row. For keys
                // 5 and 9 the loop yields " , 5  , 9 ", and Substring(3) trims the leading " , ".
                for (int idx = 0; idx < dgData.SelectedItems.Count; idx++)
                {
                    strfilter += " , " + ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[idx].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]] + " ";
                }

                if (strfilter != string.Empty)
                {
                    strfilter = strfilter.Substring(3);
                }

                // With no rows selected the filter becomes "EMP_ID in ()".
                strfilter = "EMP_ID in (" + strfilter + ")";

                HybridDictionary hashReport = ReportParameters.GetReportParams(RepKey);

                //Multiple Tables
                hashReport["MultiTable"] = true;

                hashReport["EmpId"] = strfilter;

                Window.Execute_Sync(this, "TDSProjection_Report_Multiple.aspx");
                return;

            }




            if (((RadToolBarButton)e.Item).CommandName == "REPBLANK")
            {
                HybridDictionary hashReport = ReportParameters.GetReportParams(RepKey);

                //Multiple Tables
                hashReport["MultiTable"] = false;

                hashReport["EmpId"] = string.Empty;

                Window.Execute_Sync(this, "TDSProjection_Report_Blank.aspx");
                return;

            }

            // Sends the current Summary table from the session DataSet to the controller's Create,
            // along with the tax year.
            if (((RadToolBarButton)e.Item).CommandName == "ALLOW")
            {
                Hash = new HybridDictionary();
                Hash["fQry"] = "rfm";
                Hash["pAa"] = "ALLOW";
                Hash["CountTable"] = ((DataSet)SessionValue.GetSessionValue("dsSummary")).Tables["Summary"];
                Hash["TdsYear"] = TdsYear;
                _myController.Create(Hash);
                Window.Execute_Sync(this, "MessageBox.aspx");
                return;
            }

            //RePopulate Rate Changes
            if (((RadToolBarButton)e.Item).CommandName == "POPSALARYRATE")
            {
                string strSelEmpId = "";

                // Joins the selected keys as "5,9,", and TrimEnd then drops the trailing comma;
                // with no selection the result is an empty string.
                for (int idx = 0; idx < dgData.SelectedItems.Count; idx++)
                {
                    strSelEmpId = strSelEmpId + ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[idx].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]] + ",";

                }

                strSelEmpId = strSelEmpId.TrimEnd(',');

                Hash = new HybridDictionary();
                Hash["pAa"] = "POPI";
                Hash["TdsYear"] = TdsYear;
                Hash["CompCode"] = TanReg;
                Hash["SelEmpId"] = strSelEmpId;
                _myController.Create(Hash);
                Window.Execute_Sync(this, "MessageBox.aspx");

            }
        }

        /// <summary>
        /// Recomputes one employee's converted gross after an inline edit of the pay-month box. The
        /// edited key must exist in the session Summary table, because dr[0] is read without a
        /// check.
        /// </summary>
        protected void dgData_UpdateCommand(object source, GridCommandEventArgs e)
        {

            DataTable dt = ((DataSet)SessionValue.GetSessionValue("dsSummary")).Tables["Summary"];

            GridEditableItem editItem = ((GridEditableItem)e.Item);

            // The pay-month editor is found in cell 13 of the edited row, so this depends on the
            // grid's column layout.
            RadNumericTextBox txtPayMonth = ((RadNumericTextBox)((TableRow)e.Item).Cells[13].FindControl("txtPayMonth"));

            int payMonth = Convert.Int(txtPayMonth.DbValue);
            int empID = Convert.Int(((Hashtable)dgData.MasterTableView.DataKeyValues[editItem.ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]]);

            DataRow[] dr = dt.Select("EmpId = " + empID);

            double Gross = Convert.Dbl(dr[0]["Gross"]);

            double Converted;


            // Example: Gross 120000 with 12 months gives 10000. Zero months divides by 1 and gives
            // 120000, and a negative count gives 0.
            if (payMonth < 0)
            {
                Converted = 0;
            }
            else
            {
                Converted = Math.Round((Gross / (payMonth == 0 ? 1 : payMonth)), 0, MidpointRounding.AwayFromZero);
            }

            dr[0]["PayMonth"] = payMonth;
            dr[0]["ConvGross"] = (Converted < 0 ? 0 : Converted);


            // Commits the edits so the rows no longer show as modified in the session table.
            dt.AcceptChanges();
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Exports only the data of every page, without structure columns, to a workbook named
        /// TDS_Projection_Result.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            dgData.ExportSettings.HideStructureColumns = true;
            dgData.ExportSettings.IgnorePaging = true;
            dgData.ExportSettings.ExportOnlyData = true;
            dgData.ExportSettings.OpenInNewWindow = true;
            dgData.ExportSettings.FileName = "TDS_Projection_Result";

            dgData.MasterTableView.ExportToExcel();
        }

        /// <summary>
        /// Writes one sheet row per employee with TDS detail values, in the columns that
        /// CreateSpreadSheet assigned, then saves the workbook under the site root and sends it for
        /// download.
        /// </summary>
        protected void btnExportDetails_Click(object sender, EventArgs e)
        {
            DataSet ds;
            DataTable drow = new DataTable();
            DataTable dt;
            ds = ((DataSet)SessionValue.GetSessionValue("dsSummary"));
            drow = ds.Tables["TDSDetails"];
            dt = ds.Tables["Summary"];

            if (dt.Rows.Count > 0)
            {
                FpSpread activeSheet = new FpSpread();

                LineBorder lineBorder = new LineBorder(Color.Black, 1, true, true, true, true);

                // CreateSpreadSheet must run first, because it stores the name-to-column map in
                // ViewState and this method reads it right after.
                SheetView sheet1 = CreateSpreadSheet(activeSheet, lineBorder, drow);

                int RowColumn;
                Dictionary<string, int> dictAllowerance;

                if (dt.Rows.Count > 0)
                {
                    // Data starts at row 4, under the two title lines and the header row 3.
                    RowColumn = 4;

                    dictAllowerance = (Dictionary<string, int>)this.ViewState["dictAllowerance"];

                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Filters the detail rows to this employee. Employees with no detail rows
                        // are skipped and do not use up a sheet row.
                        ds.Tables["TDSDetails"].DefaultView.RowFilter = "EmpId = " + Convert.Int(dt.Rows[j]["EmpID"]);
                        DataTable dtable = ds.Tables["TDSDetails"].DefaultView.ToTable();

                        if (dtable.Rows.Count > 0)
                        {
                            sheet1.Cells[RowColumn, 0].Value = Convert.Str(dt.Rows[j]["EmpId"]);
                            sheet1.Cells[RowColumn, 1].Value = Convert.Str(dt.Rows[j]["EmpName"]);

                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                string ColName = Convert.Str(dtable.Rows[i]["ColID"]);

                                if (Convert.IsBlank(dtable.Rows[i]["ColumnName"]))
                                {
                                    // The key must be built exactly as in CreateSpreadSheet; a key
                                    // missing from the map throws on the dictionary lookup.
                                    ColName = "OTHERS" + " - " + ColName;
                                }
                                else
                                {
                                    ColName = Convert.Str(dtable.Rows[i]["ColumnName"]) + " - " + ColName;
                                }

                                int ColInt = dictAllowerance[ColName];

                                string TDSValue = Convert.Str(dtable.Rows[i]["TDSValue"]);

                                sheet1.Cells[RowColumn, ColInt].Value = TDSValue;

                            }

                            RowColumn = RowColumn + 1;
                        }
                    }
                }

                string path = string.Empty;
                // The file name joins the assessment year and a timestamp, so repeated exports do
                // not overwrite each other.
                path = Server.MapPath("Perquisites FY " + AppManager.AssessmentYear + Convert.Str(DateTime.Now.ToString("ddMMyyyHHmmss")) + ".xlsx");
                activeSheet.SaveExcel(path, FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat);

                Window.Download_Sync(this, path, true);

            }
        }

        /// <summary>
        /// Clears the spread and adds one sheet with a unique name. Row 1 gets the company line,
        /// row 2 the export time, row 3 the headers: ID and Name in columns 0 and 1, then one
        /// column per distinct ColumnName/ColID pair from column 2. Returns the sheet and leaves
        /// the key-to-column map in ViewState.
        /// </summary>
        private SheetView CreateSpreadSheet(FpSpread spread, LineBorder lineBorder, DataTable dt)
        {
            Dictionary<string, int> dictAllowerance = new Dictionary<string, int>();

            spread.Sheets.Clear();

            SheetView sheetView1 = new SheetView();
            sheetView1.SheetName = "TDS_Projection_" + Guid.NewGuid().ToString();
            spread.Sheets.Add(sheetView1);

            // Both sizes come from the detail row count plus 5. The distinct pairs never outnumber
            // the detail rows, so the header columns from 2 fit, and so do employee rows from 4,
            // since each written employee has at least one detail row.
            sheetView1.RowCount = (Convert.Int(dt.Rows.Count) + 5);
            sheetView1.ColumnCount = (Convert.Int(dt.Rows.Count) + 5);
            sheetView1.Protect = false;

            // A detail table without columns gets no headers, and no map is stored.
            if (dt.Columns.Count > 0)
            {
                // Title
                int j = 1;

                sheetView1.Cells[j, 0].Column.Width = 250;
                sheetView1.Cells[j, 0].RowSpan = 1;
                sheetView1.Cells[j, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheetView1.Cells[j, 0].VerticalAlignment = CellVerticalAlignment.Center;
                sheetView1.Cells[j, 0].Border = lineBorder;
                sheetView1.Cells[j, 0].Text = "Corporate ID : " + Users.CompanyCode + " - " + Users.CompanyName;


                j = 2;
                sheetView1.Cells[j, 0].Column.Width = 250;
                sheetView1.Cells[j, 0].RowSpan = 1;
                sheetView1.Cells[j, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheetView1.Cells[j, 0].VerticalAlignment = CellVerticalAlignment.Center;
                sheetView1.Cells[j, 0].Border = lineBorder;
                sheetView1.Cells[j, 0].Text = "Export Date : " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt");


                j = 3;
                sheetView1.Cells[j, 0].Column.Width = 250;
                sheetView1.Cells[j, 0].RowSpan = 1;
                sheetView1.Cells[j, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheetView1.Cells[j, 0].VerticalAlignment = CellVerticalAlignment.Center;
                sheetView1.Cells[j, 0].Border = lineBorder;
                sheetView1.Cells[j, 0].Text = "Employee ID";

                sheetView1.Cells[j, 1].Column.Width = 250;
                sheetView1.Cells[j, 1].RowSpan = 1;
                sheetView1.Cells[j, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheetView1.Cells[j, 1].VerticalAlignment = CellVerticalAlignment.Center;
                sheetView1.Cells[j, 1].Border = lineBorder;
                sheetView1.Cells[j, 1].Text = "Employee Name";

                DataView dvColumn = new DataView(dt);
                // Removes duplicates over both fields, so the same ColID under two column names
                // gets two sheet columns.
                DataTable dtDistinctColumn = dvColumn.ToTable(true, new string[] { "ColumnName", "ColID" });

                int ColInc = 2;

                for (int k = 0; k < dtDistinctColumn.Rows.Count; k++)
                {
                    string ColName;
                    ColName = Convert.Str(dtDistinctColumn.Rows[k]["ColID"]);

                    // A blank ColumnName is grouped under "OTHERS". Example: ColID 7 with name
                    // "HRA" becomes "HRA - 7", and with a blank name it becomes "OTHERS - 7".
                    if (Convert.IsBlank(dtDistinctColumn.Rows[k]["ColumnName"]))
                    {
                        ColName = "OTHERS" + " - " + ColName;
                    }
                    else
                    {
                        ColName = Convert.Str(dtDistinctColumn.Rows[k]["ColumnName"]) + " - " + ColName;
                    }

                    dictAllowerance[ColName] = ColInc;

                    sheetView1.Cells[j, ColInc].Column.Width = 150;
                    sheetView1.Cells[j, ColInc].RowSpan = 1;
                    sheetView1.Cells[j, ColInc].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheetView1.Cells[j, ColInc].VerticalAlignment = CellVerticalAlignment.Center;
                    sheetView1.Cells[j, ColInc].Border = lineBorder;
                    sheetView1.Cells[j, ColInc].Value = ColName;

                    ColInc = ColInc + 1;
                }

                this.ViewState["dictAllowerance"] = dictAllowerance;
            }

            return sheetView1;
        }

        /// <summary>
        /// Adds one pay month to every Summary row in the session table, recomputes ConvGross and
        /// ConvGrossWpf, rebinds the grid and opens the message page.
        /// </summary>
        protected void btnIncrease_Click(object sender, EventArgs e)
        {
            DataTable dt = ((DataSet)SessionValue.GetSessionValue("dsSummary")).Tables["Summary"];

            double Gross = 0;
            double Converted = 0;
            double ConvertedNo = 0;
            double ConvertedGross = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["PayMonth"] = (Convert.Int(dt.Rows[i]["PayMonth"]) + 1);
                Gross = Convert.Dbl(dt.Rows[i]["Gross"]);
                // Converted is Gross spread over the new month count, with the same rules as the
                // inline edit: zero counts as 1, and a negative count gives 0.
                Converted = (Convert.Int(dt.Rows[i]["PayMonth"]) < 0 ? 0 : Math.Round((Gross / (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"]))), 0, MidpointRounding.AwayFromZero));
                // ConvertedNo spreads the amount left after taking SalRate and Allowances from
                // GrossWpf (passed through CheckNegative) over the months. ConvertedGross
                // multiplies it back, so with ConvertedNo 4167 and 12 months it is 50004, and the
                // rounding remainder shows in the next step.
                ConvertedNo = Math.Round(IXTARIX.Mst.CommonFunctions.CheckNegative(Convert.Dbl(dt.Rows[i]["GrossWpf"]) - Convert.Dbl(dt.Rows[i]["SalRate"]) - Convert.Dbl(dt.Rows[i]["Allowances"])) / (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"])), 0, MidpointRounding.AwayFromZero);
                ConvertedGross = Math.Round(ConvertedNo * (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"])), 0, MidpointRounding.AwayFromZero);


                // When the two per-month figures differ, ConvGross is set to Gross minus
                // ConvertedGross plus one ConvertedNo, and ConvGrossWpf is that minus SalRate.
                // Otherwise both columns take Converted.
                if (ConvertedNo != Converted)
                {
                    dt.Rows[i]["ConvGross"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Gross - ConvertedGross + ConvertedNo);
                    dt.Rows[i]["ConvGrossWpf"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Convert.Dbl(dt.Rows[i]["ConvGross"]) - Convert.Dbl(dt.Rows[i]["SalRate"]));
                }
                else
                {
                    dt.Rows[i]["ConvGross"] = Converted;
                    dt.Rows[i]["ConvGrossWpf"] = Converted;
                }
            }

            this.dgData.Rebind();
            Window.Execute_Sync(this, "MessageBox.aspx");
        }

        /// <summary>
        /// Mirror of btnIncrease that takes one month away. Unlike btnIncrease, its equal-value
        /// branch also passes Converted through CheckNegative for ConvGross.
        /// </summary>
        protected void btnDecrease_Click(object sender, EventArgs e)
        {
            DataTable dt = ((DataSet)SessionValue.GetSessionValue("dsSummary")).Tables["Summary"];

            double Gross = 0;
            double Converted = 0;
            double ConvertedNo = 0;
            double ConvertedGross = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The month count can fall below zero here, and later steps then treat it as
                // described in btnIncrease.
                dt.Rows[i]["PayMonth"] = (Convert.Int(dt.Rows[i]["PayMonth"]) - 1);
                Gross = Convert.Dbl(dt.Rows[i]["Gross"]);
                Converted = (Convert.Int(dt.Rows[i]["PayMonth"]) < 0 ? 0 : Math.Round((Gross / (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"]))), 0, MidpointRounding.AwayFromZero));
                ConvertedNo = Math.Round(IXTARIX.Mst.CommonFunctions.CheckNegative(Convert.Dbl(dt.Rows[i]["GrossWpf"]) - Convert.Dbl(dt.Rows[i]["SalRate"]) - Convert.Dbl(dt.Rows[i]["Allowances"])) / (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"])), 0, MidpointRounding.AwayFromZero);
                ConvertedGross = Math.Round(ConvertedNo * (Convert.Int(dt.Rows[i]["PayMonth"]) == 0 ? 1 : Convert.Int(dt.Rows[i]["PayMonth"])), 0, MidpointRounding.AwayFromZero);

                if (ConvertedNo != Converted)
                {
                    dt.Rows[i]["ConvGross"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Gross - ConvertedGross + ConvertedNo);
                    dt.Rows[i]["ConvGrossWpf"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Convert.Dbl(dt.Rows[i]["ConvGross"]) - Convert.Dbl(dt.Rows[i]["SalRate"]));
                }
                else
                {
                    dt.Rows[i]["ConvGross"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Converted);
                    dt.Rows[i]["ConvGrossWpf"] = Converted;
                }

            }

            this.dgData.Rebind();
            Window.Execute_Sync(this, "MessageBox.aspx");
        }

        #endregion
    }
}
