/*
 * Builds a grid of employees with one column per month by merging a master employee table with
 * month-labelled CSV lines that share the same employee number. Page_Load wires a C_Default
 * controller to an M_TDSEmployeePANDetails model. On the first request only, LoadData sends
 * controller.Load a HybridDictionary holding the operation, action, company number, TAN and TDS
 * year. RenderView receives a dictionary whose ACTION entry picks the branch: Upload reads a
 * two-table DataSet, adds month and surcharge columns to the first table and fills them from the
 * second, while Select filters one table through Validation. Grid rebinding and paging call
 * LoadData again, so every such round trip repeats the whole merge.
 */
using System;
using System.Data;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay.Utils;


using Telerik.Web.UI;
using TDS1920.Model;
using TDS1920.Model.DAO;

namespace TDS1920.View
{
    public partial class TDS_Bulksetting : BasePage, IView
    {
        /// <summary>
        /// Created afresh in every Page_Load, and both LoadData and RenderView go through it, so
        /// neither may run before Page_Load.
        /// </summary>
        IController controller;

        public string PageType
        {
            get { return QS("ptype"); }
        }
        /// <summary>
        /// TdsYear and TanReg are read through QS on each access, then passed both to
        /// BasePage.Window.SetValue and into the load dictionary.
        /// </summary>
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        /// <summary>
        /// Runs on every request, postbacks included. The controller, the model and the four window
        /// values are rebuilt each time, but the initial load happens only when IsPostBack is
        /// false. Later loads come from the grid events.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.controller = new C_Default(this);
            controller.DataModel = new M_TDSEmployeePANDetails();
            BasePage.Window.SetValue(this, "TdsYear", TdsYear);
            BasePage.Window.SetValue(this, "TanReg", TanReg);
            BasePage.Window.SetValue(this, "StartYear", AppManager.StartYear);
            BasePage.Window.SetValue(this, "EndYear", AppManager.EndYear);

            if (!IsPostBack)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Builds the request dictionary for the controller. ACTION is "Upload", so RenderView
        /// takes the merge branch. CONO comes from the "Company.CoNo" session value through
        /// Conversion.C.Str.
        /// </summary>
        private void LoadData()
        {
            this.Hash = new System.Collections.Specialized.HybridDictionary();
            this.Hash["OPER"] = "CSV";
            this.Hash["ACTION"] = "Upload";

            this.Hash["CONO"] = Conversion.C.Str(SessionValue.GetSessionValue("Company.CoNo"));
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["TdsYear"] = this.TdsYear;
            // Hash is replaced by whatever object RenderView is later given, so it holds the
            // request only until then.
            controller.Load(this.Hash);
        }


        #region IView Members
        void IView.Initialize()
        {
        }
        /// <summary>
        /// Forwards controller messages, the result code and the by value to the ActionMessage1
        /// control.
        /// </summary>
        void IView.Notify(string msg, string errmsg, Enums.Result result, string by)
        {
            this.ShowMessage(this.ActionMessage1, result, msg, errmsg, by);
        }
        /// <summary>
        /// Expects data to be a HybridDictionary like the one LoadData builds; any other type
        /// throws InvalidCastException at the cast. An ACTION other than "Select" or "Upload"
        /// leaves the grid's DataSource unchanged.
        /// </summary>
        void IView.RenderView(object data)
        {

            this.Hash = (System.Collections.Specialized.HybridDictionary)data;
            if (Conversion.C.Str(this.Hash["ACTION"]) == "Select")
            {
                // Select path: the model's DataSource must be a single DataTable, which Validation
                // filters in place before it is bound.
                DataTable tb = this.Validation((DataTable)controller.DataModel.DataSource);
                this.dgData.DataSource = tb;
                this.RenderGridCols();
            }
            else if (Conversion.C.Str(this.Hash["ACTION"]) == "Upload")
            {
                // Upload path: the model's DataSource must be a DataSet with at least two tables.
                // The first is walked row by row and the second is searched by emp_no; the
                // renaming lets the rest of the branch refer to them by name.
                DataSet ds = (DataSet)controller.DataModel.DataSource;
                ds.Tables[0].TableName = "bulkuploadtable";
                ds.Tables[1].TableName = "csvuploadtable";
                DataTable masterTable = ds.Tables["bulkuploadtable"];
                DataTable csvTable = ds.Tables["csvuploadtable"];

                // Adds twelve month columns (Apr to Mar), Tds_Deducted, and eleven surcharge
                // columns (Apr_Surcharge to Feb_Surcharge). Columns.Add throws
                // DuplicateNameException if a column of the same name already exists, so the
                // DataSet must be fresh on each render. Rows that never receive a value keep
                // DBNull in these columns.
                masterTable.Columns.Add(new DataColumn("Apr", typeof(double)));
                masterTable.Columns.Add(new DataColumn("May", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Jun", typeof(int)));
                masterTable.Columns.Add(new DataColumn("Jul", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Aug", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Sep", typeof(string)));
                masterTable.Columns.Add(new DataColumn("Oct", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Nov", typeof(int)));
                masterTable.Columns.Add(new DataColumn("Dec", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Jan", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Feb", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Mar", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Tds_Deducted", typeof(string)));

                masterTable.Columns.Add(new DataColumn("Apr_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("May_Surcharge", typeof(int)));
                masterTable.Columns.Add(new DataColumn("Jun_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Jul_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Aug_Surcharge", typeof(string)));
                masterTable.Columns.Add(new DataColumn("Sep_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Oct_Surcharge", typeof(int)));
                masterTable.Columns.Add(new DataColumn("Nov_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Dec_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Jan_Surcharge", typeof(double)));
                masterTable.Columns.Add(new DataColumn("Feb_Surcharge", typeof(double)));

                // Each master row is matched to its CSV lines by the value in column index 4,
                // compared against the CSV column emp_no.
                int noOfMasterRows = masterTable.Rows.Count;
                for (int i = 0; i < noOfMasterRows; i++)
                {
                    string emp_no = masterTable.Rows[i][4].ToString();
                    // Single quotes are doubled so the value stays a literal inside the filter:
                    // employee number A'1 becomes emp_no='A''1'. Matched lines are read by
                    // position: index 1 is the month label, index 2 the amount for the month
                    // columns, and index 3 the value for Tds_Deducted and the surcharge columns.
                    DataRow[] csvTableRows = csvTable.Select("emp_no='" + emp_no.Replace("'", "''") + "'");
                    int noOfcsvTableRow = csvTableRows.Length;

                    if (noOfcsvTableRow > 12)  //For CSV Table (Employee with Surcharge)
                    {

                        int total_tax = 0;
                        for (var k = 0; k < 12; k++)
                            total_tax = total_tax + Conversion.C.Int(csvTableRows[k][2]);

                        if (total_tax == 0)
                        {
                            for (int j = 12; j < 24; j++)
                            {
                                // The month label and the amount are read from the j-th line
                                // matched for this employee.
                                if (csvTableRows[j][1].ToString() == "Apr")
                                    masterTable.Rows[i]["Apr"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "May")
                                    masterTable.Rows[i]["May"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jun")
                                    masterTable.Rows[i]["Jun"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jul")
                                    masterTable.Rows[i]["Jul"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Aug")
                                    masterTable.Rows[i]["Aug"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Sep")
                                    masterTable.Rows[i]["Sep"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Oct")
                                    masterTable.Rows[i]["Oct"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Nov")
                                    masterTable.Rows[i]["Nov"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Dec")
                                    masterTable.Rows[i]["Dec"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jan")
                                    masterTable.Rows[i]["Jan"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Feb")
                                    masterTable.Rows[i]["Feb"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Mar")
                                    masterTable.Rows[i]["Mar"] = csvTableRows[j][2];
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 12; j++)
                            {
                                // A label matching none of the twelve names is skipped. If two
                                // lines in the block carry the same label, the later line's value
                                // wins.
                                if (csvTableRows[j][1].ToString() == "Apr")
                                    masterTable.Rows[i]["Apr"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "May")
                                    masterTable.Rows[i]["May"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jun")
                                    masterTable.Rows[i]["Jun"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jul")
                                    masterTable.Rows[i]["Jul"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Aug")
                                    masterTable.Rows[i]["Aug"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Sep")
                                    masterTable.Rows[i]["Sep"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Oct")
                                    masterTable.Rows[i]["Oct"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Nov")
                                    masterTable.Rows[i]["Nov"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Dec")
                                    masterTable.Rows[i]["Dec"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Jan")
                                    masterTable.Rows[i]["Jan"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Feb")
                                    masterTable.Rows[i]["Feb"] = csvTableRows[j][2];
                                else if (csvTableRows[j][1].ToString() == "Mar")
                                    masterTable.Rows[i]["Mar"] = csvTableRows[j][2];
                            }
                        }

                        int total_surcharge = 0;
                        for (var k = 0; k < 12; k++)
                            total_surcharge = total_surcharge + Conversion.C.Int(csvTableRows[k][3]);

                        if (total_surcharge == 0)
                        {
                            for (int j = 12; j < 24; j++)
                            {
                                // The branches below fix the routing of column 3: Apr goes to
                                // Tds_Deducted, May to Apr_Surcharge, and so on through Mar to
                                // Feb_Surcharge. Every later column-3 loop repeats this routing.
                                if (csvTableRows[j][1].ToString() == "Apr")
                                    masterTable.Rows[i]["Tds_Deducted"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "May")
                                    masterTable.Rows[i]["Apr_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jun")
                                    masterTable.Rows[i]["May_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jul")
                                    masterTable.Rows[i]["Jun_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Aug")
                                    masterTable.Rows[i]["Jul_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Sep")
                                    masterTable.Rows[i]["Aug_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Oct")
                                    masterTable.Rows[i]["Sep_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Nov")
                                    masterTable.Rows[i]["Oct_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Dec")
                                    masterTable.Rows[i]["Nov_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jan")
                                    masterTable.Rows[i]["Dec_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Feb")
                                    masterTable.Rows[i]["Jan_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Mar")
                                    masterTable.Rows[i]["Feb_Surcharge"] = csvTableRows[j][3];
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 12; j++)
                            {
                                if (csvTableRows[j][1].ToString() == "Apr")
                                    masterTable.Rows[i]["Tds_Deducted"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "May")
                                    masterTable.Rows[i]["Apr_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jun")
                                    masterTable.Rows[i]["May_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jul")
                                    masterTable.Rows[i]["Jun_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Aug")
                                    masterTable.Rows[i]["Jul_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Sep")
                                    masterTable.Rows[i]["Aug_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Oct")
                                    masterTable.Rows[i]["Sep_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Nov")
                                    masterTable.Rows[i]["Oct_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Dec")
                                    masterTable.Rows[i]["Nov_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Jan")
                                    masterTable.Rows[i]["Dec_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Feb")
                                    masterTable.Rows[i]["Jan_Surcharge"] = csvTableRows[j][3];
                                else if (csvTableRows[j][1].ToString() == "Mar")
                                    masterTable.Rows[i]["Feb_Surcharge"] = csvTableRows[j][3];
                            }
                        }
                    }
                    else if (noOfcsvTableRow > 0) //For CSV Table (Employee without Surcharge)
                    {
                        // With one to twelve matched lines, every line is used in the order Select
                        // returned them, with no block choice. Months without a line keep DBNull.
                        for (int j = 0; j < noOfcsvTableRow; j++)
                        {
                            if (csvTableRows[j][1].ToString() == "Apr")
                                masterTable.Rows[i]["Apr"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "May")
                                masterTable.Rows[i]["May"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Jun")
                                masterTable.Rows[i]["Jun"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Jul")
                                masterTable.Rows[i]["Jul"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Aug")
                                masterTable.Rows[i]["Aug"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Sep")
                                masterTable.Rows[i]["Sep"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Oct")
                                masterTable.Rows[i]["Oct"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Nov")
                                masterTable.Rows[i]["Nov"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Dec")
                                masterTable.Rows[i]["Dec"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Jan")
                                masterTable.Rows[i]["Jan"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Feb")
                                masterTable.Rows[i]["Feb"] = csvTableRows[j][2];
                            else if (csvTableRows[j][1].ToString() == "Mar")
                                masterTable.Rows[i]["Mar"] = csvTableRows[j][2];
                        }

                        // A second pass over the same lines routes column 3 with the
                        // month-to-column mapping used in the block branches.
                        for (int j = 0; j < noOfcsvTableRow; j++)
                        {
                            if (csvTableRows[j][1].ToString() == "Apr")
                                masterTable.Rows[i]["Tds_Deducted"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "May")
                                masterTable.Rows[i]["Apr_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Jun")
                                masterTable.Rows[i]["May_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Jul")
                                masterTable.Rows[i]["Jun_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Aug")
                                masterTable.Rows[i]["Jul_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Sep")
                                masterTable.Rows[i]["Aug_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Oct")
                                masterTable.Rows[i]["Sep_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Nov")
                                masterTable.Rows[i]["Oct_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Dec")
                                masterTable.Rows[i]["Nov_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Jan")
                                masterTable.Rows[i]["Dec_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Feb")
                                masterTable.Rows[i]["Jan_Surcharge"] = csvTableRows[j][3];
                            else if (csvTableRows[j][1].ToString() == "Mar")
                                masterTable.Rows[i]["Feb_Surcharge"] = csvTableRows[j][3];
                        }
                    }
                }
                // Employees with no matched CSV line stay in the table with empty month columns.
                this.dgData.DataSource = masterTable;
            }
        }



        /// <summary>
        /// Filters the table in place, removing each row whose PanNo, read through
        /// Conversion.C.Str, makes TDSFunctions.checkpan return true. Returns the same table
        /// object; a null or empty table is returned as is. Every row must have a PanNo column.
        /// </summary>
        private DataTable Validation(DataTable inputTable)
        {
            if (inputTable != null && inputTable.Rows.Count > 0)
            {
                for (int i = 0; i < inputTable.Rows.Count; i++)
                {
                    DataRow r = inputTable.Rows[i];
                    string txtpan = Conversion.C.Str(r["PanNo"]);
                    TDSFunctions.checkpan(txtpan);
                    if (TDSFunctions.checkpan(txtpan) == true)
                    {
                        inputTable.Rows.RemoveAt(i);
                        // RemoveAt shifts later rows up one position, so the index steps back.
                        // Example: with rows A, B, C, removing A at i 0 sets i to -1, and the loop
                        // increment returns it to 0, where B now sits.
                        i--;
                    }

                }
            }
            return inputTable;
        }

        #endregion
        /// <summary>
        /// The grid raises this when it needs data, such as on a rebind, and each call reruns the
        /// full LoadData round trip.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            this.LoadData();

        }

        public void RenderGridCols()
        {
        }
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "Save")
            {
            }
        }
        /// <summary>
        /// Sets the requested page first, then rebuilds the data through LoadData.
        /// </summary>
        protected void dgData_PageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            this.dgData.CurrentPageIndex = e.NewPageIndex;
            this.LoadData();
        }
    }
}
