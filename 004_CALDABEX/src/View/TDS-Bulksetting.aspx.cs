/*
 * Loads per-employee TDS settings into a Telerik grid by sending a parameter dictionary through
 * the controller and then flattening the result into one row per employee. ExeQry fills the shared
 * Hash with the GetDataTable action, a procedure name, the session user id and the TanReg and
 * TdsYear values, then hands it to itsController.Load. It runs on first load, whenever the grid
 * asks for data, and after a page change. RenderView, the IView callback, takes the dictionary it
 * is given and branches on its ModelAction. For GetDataTable it expects a DataSet of three tables,
 * adds St_ columns to the first, copies labelled values from the second and third tables into each
 * employee's row, and binds the first table to dgData; for ModelList it drops rows for which
 * TDSFunctions.checkpan is true before binding.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;
using System.Collections.Specialized;
using Telerik.Web.UI;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

namespace CALDABEX.View
{
    public partial class TDS_Bulksetting : BasePage, EasyPay.View.IView
    {
         #region Rendering Methods

        /// <summary>
        /// Created anew in every Page_Load, so each request, postback or not, has a controller with
        /// its data model set before ExeQry or RenderView use it. RenderView reads the loaded
        /// result from its DataModel.DataSource.
        /// </summary>
        private EasyPay.Controller.IController itsController;

        public string PageType
        {
            get
            {
                return QS("pType");
            }
        }

        /// <summary>
        /// Value QS gives for the key TdsYear; it is both handed to Window.SetValue in Page_Load
        /// and sent as a named parameter in ExeQry.
        /// </summary>
        public string TdsYear
        {
            get
            {
                return QS("TdsYear");
            }
        }

        /// <summary>
        /// Value QS gives for the key TanReg, used the same two ways as TdsYear.
        /// </summary>
        public string TanReg
        {
            get
            {
                return QS("TanReg");
            }
        }

        #endregion

        #region Events handling Methods

        /// <summary>
        /// The controller and its M_TDSEmployeePANDetails model are set up on every request and
        /// before anything else, because the grid event handlers below call ExeQry on postbacks and
        /// need both to exist. The four Window.SetValue calls pass TdsYear, TanReg and the
        /// AppManager start and end years to the page under those names.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
            itsController = new C_Default(this);
            this.itsController.DataModel = new M_TDSEmployeePANDetails();
            Window.SetValue(this, "TdsYear", TdsYear);
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "StartYear", AppManager.StartYear);
            Window.SetValue(this, "EndYear", AppManager.EndYear);

            // On a postback the query is not rerun here; dgData_NeedDataSource and
            // dgData_PageIndexChanged rerun it when the grid needs fresh rows.
            if (!IsPostBack)
            {
                
                ExeQry();
            }

           
        }

        #endregion

        #region Other Methods (can be either public,private, but not Protected

        /// <summary>
        /// Builds a fresh HybridDictionary on each call, so no key left from an earlier call, or
        /// from a dictionary RenderView stored in Hash, carries over. The DAO keys drive the load,
        /// while TanReg and TdsYear travel as named parameters holding the strings exactly as QS
        /// returned them, with no check for empty values.
        /// </summary>
        private void ExeQry()
        {
            Hash = new HybridDictionary();
            // GetDataTable is the action RenderView later compares against to choose the
            // three-table flattening path instead of the ModelList path.
            Hash[DAO.ModelAction] = DAO.GetDataTable;
            Hash[DAO.Procedure] = TDSFunctions.Get_EmployeeTDS;
            // The statement code is the logged-in user's id from session. If the session holds
            // none, ValueConverter.Str decides what is sent.
            Hash[DAO.StatementCode] = ValueConverter.Str(SessionValue.GetSessionValue("UserId"));
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            // The page takes no result from this call; RenderView is where a loaded DataSource is
            // read.
            itsController.Load(this.Hash);
        }

        #endregion

        #region IView Members

        void EasyPay.View.IView.Initialize() { }
        /// <summary>
        /// Controller messages are shown in the ActionMessage1 control through ShowMessage, with
        /// the result type and sender passed along.
        /// </summary>
        void EasyPay.View.IView.Notify(string msg1, string msg2, Enums.Result type, string by)
        {
            ShowMessage(ActionMessage1, type, msg1, msg2, by);
        }

        void EasyPay.View.IView.RenderView(object renderObj)
        {
         
            // The cast replaces the page's Hash with the dictionary given here, so the checks
            // below read the action it carries; a renderObj of any other type makes the cast throw
            // InvalidCastException.
            this.Hash = (HybridDictionary)renderObj;

            // Only two actions are handled; for any other ModelAction value the method returns
            // without touching the grid.
            if (ValueConverter.Str(Hash[DAO.ModelAction]) == DAO.ModelList)
            {
                // On this path the DataSource must be a DataTable; its rows are filtered by
                // FnRemoveDeletedEmps before the grid is bound.
                var itsEmployee = FnRemoveDeletedEmps((System.Data.DataTable)itsController.DataModel.DataSource);

                dgData.DataSource = itsEmployee;
                RenderGridCols();
            }
            else if (ValueConverter.Str(Hash[DAO.ModelAction]) == DAO.GetDataTable)
            {
                    // Here the DataSource must be a DataSet with at least three tables; with
                    // fewer, Tables[1] or Tables[2] throws IndexOutOfRangeException. The tables
                    // are renamed by position so the lookups by name below get the first, second
                    // and third result sets whatever names they arrived with.
                    var dataSet = (System.Data.DataSet)itsController.DataModel.DataSource;
                    dataSet.Tables[0].TableName = "Table";
                    dataSet.Tables[1].TableName = "Table1";
                    dataSet.Tables[2].TableName = "TDSdet1";

                    // dt1 holds one row per employee and is what the grid shows; dt2 and dt3 hold
                    // several labelled rows per employee that are folded into dt1.
                    var dt1 = dataSet.Tables["Table"];
                    var dt2 = dataSet.Tables["Table1"];
                    var dt3 = dataSet.Tables["TDSdet1"];
                  
                                // The St_ columns are added before any row is filled, so existing
                                // rows start with DBNull in each, and DBNull is what stays for any
                                // label an employee has no row for. Adding a name dt1 already has
                                // throws DuplicateNameException. Copied values are converted to
                                // the column type (double, int or string) by the DataRow setter.
                                dt1.Columns.Add(new DataColumn("St_BasicAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_BasicTdsAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_BasicTdsDay", typeof(int))); 
                                dt1.Columns.Add(new DataColumn("St_BasicTdsTaxAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_HraAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_HraTdsFlag", typeof(string)));
                                dt1.Columns.Add(new DataColumn("St_HraTdsAmt", typeof(double)));
                                dt1.Columns.Add(new DataColumn("St_HraTdsDay", typeof(int))); 
                                dt1.Columns.Add(new DataColumn("St_HraTdsTaxAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_LtaAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_LtaTdsAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_LtaTdsTaxAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_BonusFlag", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_BonusTdsAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_BonusTdsDay", typeof(int))); 
                                dt1.Columns.Add(new DataColumn("St_BonusTdsTaxAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_ReimbAmt", typeof(double)));
                                dt1.Columns.Add(new DataColumn("St_ReimbFlag", typeof(string)));
                                dt1.Columns.Add(new DataColumn("St_ReimbTdsAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_ReimbTdsDay", typeof(int))); 
                                dt1.Columns.Add(new DataColumn("St_ReimbTdsTaxAmt", typeof(double)));
                                dt1.Columns.Add(new DataColumn("St_LeaveEncAmt", typeof(double)));
                                dt1.Columns.Add(new DataColumn("St_LeaveEncTdsAmt", typeof(double))); 
                                dt1.Columns.Add(new DataColumn("St_LeaveEncTdsTaxAmt", typeof(double)));
                                
                                // This group, all strings, is filled only from dt3 in the second
                                // pass below.
                                dt1.Columns.Add(new DataColumn("St_HraPer", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_HraMetro", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_HraRent", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_HraRentPer", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_HraTdsDur", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_LtaBlkAmt1", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_LtaBlkAmt2", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_LtaCurDesc1", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_LtaCurDesc2", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_LtaTdsDur", typeof(string)));
                                dt1.Columns.Add(new DataColumn("St_BonusTdsDur", typeof(string))); 
                                dt1.Columns.Add(new DataColumn("St_ReimbTdsDur", typeof(string))); 
                                
                            // The row count is taken once; neither pass adds or removes dt1 rows,
                            // so it stays valid.
                            var cnt = dt1.Rows.Count;
                           
                       
                            // First pass: for each employee, reads that employee's dt2 rows, where
                            // column 1 holds a label and columns 2 and 3 hold two values for that
                            // label.
                            for (int kk = 0; kk < cnt; kk++)
                            {
                                
                                // dt1, dt2 and dt3 all need an EmpCode column.
                                var sEmpCode = dt1.Rows[kk]["EmpCode"].ToString();
                                // The code is joined without quotes, so employee code 105 gives
                                // the filter EmpCode=105. The blocks of twelve below are taken by
                                // position in the returned array.
                                var empDetail = dt2.Select("EmpCode=" + sEmpCode);
                                var iMonths = empDetail.Length;
                                // With more than twelve rows the code reads two blocks of twelve,
                                // rows 0 to 11 and rows 12 to 23, and decides separately for
                                // column 2 and for column 3 which block to use.
                                if (iMonths > 12)
                                {
                                    // Sums column 2 of the first block. Example: if all twelve
                                    // values are 0 the sum is 0 and column 2 values come from rows
                                    // 12 to 23; if one is 500 and the rest are 0, the sum is 500
                                    // and the first block is used.
                                    var sBasic = 0;
                                    for (int i = 0; i < 12; i++)
                                    { sBasic = sBasic + ValueConverter.Int(empDetail[i][2]); }

                                    if (sBasic == 0)
                                    {
                                        // The label and the value both come from the employee's
                                        // own row j.
                                        for (int j = 12; j < 24; j++)
                                        {
                                            // The twelve labels map in order to the first twelve
                                            // St_ columns: Basic to St_BasicAmt, BasicEx to
                                            // St_BasicTdsAmt, BasicDay to St_BasicTdsDay, BasicTax
                                            // to St_BasicTdsTaxAmt, HRA to St_HraAmt, HRAEx to
                                            // St_HraTdsFlag, HRADay to St_HraTdsAmt, HRATax to
                                            // St_HraTdsDay, LTA to St_HraTdsTaxAmt, LTAEx to
                                            // St_LtaAmt, LTATax to St_LtaTdsAmt and Bonus to
                                            // St_LtaTdsTaxAmt. Rows with any other label are
                                            // skipped, and when a label repeats, the later row's
                                            // value is kept.
                                            if (empDetail[j][1].ToString() == "Basic")
                                            {
                                                dt1.Rows[kk]["St_BasicAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicEx")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicDay")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsDay"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicTax")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsTaxAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRA")
                                            {
                                                dt1.Rows[kk]["St_HraAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRAEx")
                                            {
                                                dt1.Rows[kk]["St_HraTdsFlag"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRADay")
                                            {
                                                dt1.Rows[kk]["St_HraTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRATax")
                                            {
                                                dt1.Rows[kk]["St_HraTdsDay"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTA")
                                            {
                                                dt1.Rows[kk]["St_HraTdsTaxAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTAEx")
                                            {
                                                dt1.Rows[kk]["St_LtaAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTATax")
                                            {
                                                dt1.Rows[kk]["St_LtaTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "Bonus")
                                            {
                                                dt1.Rows[kk]["St_LtaTdsTaxAmt"] = empDetail[j][2];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same label mapping as above, but read from the first
                                        // block because its column 2 sum was non-zero.
                                        for (int j = 0; j < 12; j++)
                                        {
                                            if (empDetail[j][1].ToString() == "Basic")
                                            {
                                                dt1.Rows[kk]["St_BasicAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicEx")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicDay")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsDay"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicTax")
                                            {
                                                dt1.Rows[kk]["St_BasicTdsTaxAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRA")
                                            {
                                                dt1.Rows[kk]["St_HraAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRAEx")
                                            {
                                                dt1.Rows[kk]["St_HraTdsFlag"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRADay")
                                            {
                                                dt1.Rows[kk]["St_HraTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRATax")
                                            {
                                                dt1.Rows[kk]["St_HraTdsDay"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTA")
                                            {
                                                dt1.Rows[kk]["St_HraTdsTaxAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTAEx")
                                            {
                                                dt1.Rows[kk]["St_LtaAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTATax")
                                            {
                                                dt1.Rows[kk]["St_LtaTdsAmt"] = empDetail[j][2];
                                            }
                                            else if (empDetail[j][1].ToString() == "Bonus")
                                            {
                                                dt1.Rows[kk]["St_LtaTdsTaxAmt"] = empDetail[j][2];
                                            }
                                        }
                                    }

                                    // Column 3 gets its own zero test on the first block,
                                    // independent of column 2. Example: column 2 of rows 0 to 11
                                    // sums to 0 while column 3 sums to 40; then the column 2
                                    // fields come from rows 12 to 23 and the column 3 fields from
                                    // rows 0 to 11.
                                    var sAlw = 0;
                                    for (int i = 0; i < 12; i++)
                                    { sAlw = sAlw + ValueConverter.Int(empDetail[i][3]); }
                                    if (sAlw == 0)
                                    {
                                        for (int j = 12; j < 24; j++)
                                        {
                                            // For column 3 the same labels map to the next twelve
                                            // St_ columns: Basic to St_BonusFlag, BasicEx to
                                            // St_BonusTdsAmt, BasicDay to St_BonusTdsDay, BasicTax
                                            // to St_BonusTdsTaxAmt, HRA to St_ReimbAmt, HRAEx to
                                            // St_ReimbFlag, HRADay to St_ReimbTdsAmt, HRATax to
                                            // St_ReimbTdsDay, LTA to St_ReimbTdsTaxAmt, LTAEx to
                                            // St_LeaveEncAmt, LTATax to St_LeaveEncTdsAmt and
                                            // Bonus to St_LeaveEncTdsTaxAmt.
                                            if (empDetail[j][1].ToString() == "Basic")
                                            {
                                                dt1.Rows[kk]["St_BonusFlag"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicEx")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicDay")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsDay"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicTax")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsTaxAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRA")
                                            {
                                                dt1.Rows[kk]["St_ReimbAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRAEx")
                                            {
                                                dt1.Rows[kk]["St_ReimbFlag"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRADay")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRATax")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsDay"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTA")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsTaxAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTAEx")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTATax")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "Bonus")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncTdsTaxAmt"] = empDetail[j][3];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Column 3 is read from the first block when its sum is
                                        // non-zero, with the same column 3 mapping.
                                        for (int j = 0; j < 12; j++)
                                        {
                                            if (empDetail[j][1].ToString() == "Basic")
                                            {
                                                dt1.Rows[kk]["St_BonusFlag"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicEx")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicDay")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsDay"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "BasicTax")
                                            {
                                                dt1.Rows[kk]["St_BonusTdsTaxAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRA")
                                            {
                                                dt1.Rows[kk]["St_ReimbAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRAEx")
                                            {
                                                dt1.Rows[kk]["St_ReimbFlag"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRADay")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "HRATax")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsDay"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTA")
                                            {
                                                dt1.Rows[kk]["St_ReimbTdsTaxAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTAEx")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "LTATax")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncTdsAmt"] = empDetail[j][3];
                                            }
                                            else if (empDetail[j][1].ToString() == "Bonus")
                                            {
                                                dt1.Rows[kk]["St_LeaveEncTdsTaxAmt"] = empDetail[j][3];
                                            }
                                        }
                                    }
                                }
                                else if (iMonths > 0)
                                {
                                    // The loop is bounded by the employee's own row count. The
                                    // label comes from the employee's own row at the same index.
                                    for (int j = 0; j < iMonths; j++)
                                    {
                                        // With one to twelve rows there is no zero test and every
                                        // row is read, column 2 here with the first mapping. An
                                        // employee with no dt2 rows, so iMonths 0, matches neither
                                        // branch and keeps DBNull in all twenty-four columns of
                                        // the first group.
                                        if (empDetail[j][1].ToString() == "Basic")
                                        {
                                            dt1.Rows[kk]["St_BasicAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicEx")
                                        {
                                            dt1.Rows[kk]["St_BasicTdsAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicDay")
                                        {
                                            dt1.Rows[kk]["St_BasicTdsDay"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicTax")
                                        {
                                            dt1.Rows[kk]["St_BasicTdsTaxAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRA")
                                        {
                                            dt1.Rows[kk]["St_HraAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRAEx")
                                        {
                                            dt1.Rows[kk]["St_HraTdsFlag"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRADay")
                                        {
                                            dt1.Rows[kk]["St_HraTdsAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRATax")
                                        {
                                            dt1.Rows[kk]["St_HraTdsDay"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTA")
                                        {
                                            dt1.Rows[kk]["St_HraTdsTaxAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTAEx")
                                        {
                                            dt1.Rows[kk]["St_LtaAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTATax")
                                        {
                                            dt1.Rows[kk]["St_LtaTdsAmt"] = empDetail[j][2];
                                        }
                                        else if (empDetail[j][1].ToString() == "Bonus")
                                        {
                                            dt1.Rows[kk]["St_LtaTdsTaxAmt"] = empDetail[j][2];
                                        }
                                    }

                                    // Column 3 of the same rows, with the column 3 mapping.
                                    for (int j = 0; j < iMonths; j++)
                                    {
                                        if (empDetail[j][1].ToString() == "Basic")
                                        {
                                            dt1.Rows[kk]["St_BonusFlag"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicEx")
                                        {
                                            dt1.Rows[kk]["St_BonusTdsAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicDay")
                                        {
                                            dt1.Rows[kk]["St_BonusTdsDay"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "BasicTax")
                                        {
                                            dt1.Rows[kk]["St_BonusTdsTaxAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRA")
                                        {
                                            dt1.Rows[kk]["St_ReimbAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRAEx")
                                        {
                                            dt1.Rows[kk]["St_ReimbFlag"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRADay")
                                        {
                                            dt1.Rows[kk]["St_ReimbTdsAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "HRATax")
                                        {
                                            dt1.Rows[kk]["St_ReimbTdsDay"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTA")
                                        {
                                            dt1.Rows[kk]["St_ReimbTdsTaxAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTAEx")
                                        {
                                            dt1.Rows[kk]["St_LeaveEncAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "LTATax")
                                        {
                                            dt1.Rows[kk]["St_LeaveEncTdsAmt"] = empDetail[j][3];
                                        }
                                        else if (empDetail[j][1].ToString() == "Bonus")
                                        {
                                            dt1.Rows[kk]["St_LeaveEncTdsTaxAmt"] = empDetail[j][3];
                                        }
                                    }
                                }
                            }

                            // Second pass: fills the string group from dt3. It writes only columns
                            // the first pass never touches, so running the passes in either order
                            // gives the same row contents.
                            for (int kk = 0; kk < cnt; kk++)
                            {
                                var sEmpCode = dt1.Rows[kk]["EmpCode"].ToString();
                                // Same unquoted EmpCode filter as the first pass, applied to dt3.
                                var empDetail = dt3.Select("EmpCode=" + sEmpCode);
                                var iMonths = empDetail.Length;
                                // Employees with no dt3 rows keep DBNull in the whole string
                                // group. The loop below reads at most twelve rows: with 15 rows,
                                // rows 12 to 14 are ignored, and with 5 rows all 5 are read. There
                                // is no zero test and no second block here.
                                if (iMonths > 0)
                                {

                                    // Label-to-column mapping for this pass: Basic to St_HraPer,
                                    // BasicEx to St_HraMetro, BasicDay to St_HraRent, BasicTax to
                                    // St_HraRentPer, HRA to St_HraTdsDur, HRAEx to St_LtaBlkAmt1,
                                    // HRADay to St_LtaBlkAmt2, HRATax to St_LtaCurDesc1, LTA to
                                    // St_LtaCurDesc2, LTAEx to St_LtaTdsDur, LTATax to
                                    // St_BonusTdsDur and Bonus to St_ReimbTdsDur.
                                    for (int k = 0; k < 12 && k < iMonths; k++)
                                    {
                                        // The label sits in column 5 and the value in column 6,
                                        // both of the employee's row k. As above, the last
                                        // matching label wins.
                                        if (empDetail[k][5].ToString() == "Basic")
                                        {
                                            dt1.Rows[kk]["St_HraPer"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "BasicEx")
                                        {
                                            dt1.Rows[kk]["St_HraMetro"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "BasicDay")
                                        {
                                            dt1.Rows[kk]["St_HraRent"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "BasicTax")
                                        {
                                            dt1.Rows[kk]["St_HraRentPer"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "HRA")
                                        {
                                            dt1.Rows[kk]["St_HraTdsDur"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "HRAEx")
                                        {
                                            dt1.Rows[kk]["St_LtaBlkAmt1"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "HRADay")
                                        {
                                            dt1.Rows[kk]["St_LtaBlkAmt2"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "HRATax")
                                        {
                                            dt1.Rows[kk]["St_LtaCurDesc1"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "LTA")
                                        {
                                            dt1.Rows[kk]["St_LtaCurDesc2"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "LTAEx")
                                        {
                                            dt1.Rows[kk]["St_LtaTdsDur"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "LTATax")
                                        {
                                            dt1.Rows[kk]["St_BonusTdsDur"] = empDetail[k][6];
                                        }
                                        else if (empDetail[k][5].ToString() == "Bonus")
                                        {
                                            dt1.Rows[kk]["St_ReimbTdsDur"] = empDetail[k][6];
                                        }
                                    }
                                }

                            }

                                // The grid is bound to dt1, the widened first table, not to the
                                // DataSet; dt2 and dt3 serve only as sources for the copied
                                // values.
                                dgData.DataSource = dt1;
            }

        }

        /// <summary>
        /// Removes in place each row whose EmpCode makes TDSFunctions.checkpan return true and
        /// returns the same table instance; a null or empty table comes back unchanged.
        /// </summary>
        private System.Data.DataTable FnRemoveDeletedEmps(System.Data.DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows.Count is re-read on every iteration, so the bound shrinks as rows are
                // removed.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    var dr = dt.Rows[i];
                    var empcode = ValueConverter.Str(dr["EmpCode"]);

                    TDSFunctions.checkpan(empcode);
                    if (TDSFunctions.checkpan(empcode))
                    {

                        dt.Rows.RemoveAt(i);
                        // After RemoveAt(i) the next row shifts down into index i, so i is stepped
                        // back and the loop increment lands on that index again. Example: rows A,
                        // B, C with A removed at i = 0 gives i = -1, then 0, which now holds B;
                        // without the step back, B would be skipped.
                        i = i - 1;
                    }
                }
            }
            return dt;
        }


       

        /// <summary>
        /// RadGrid raises NeedDataSource when it needs rows; the handler reruns the whole query,
        /// and dgData.DataSource is assigned only in RenderView.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            ExeQry();
        }
  

        public void RenderGridCols()
        {
        }


        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "Export")
            {
            }
        }

        /// <summary>
        /// The new page index is stored before the query reruns, so the rebound rows are shown at
        /// that page.
        /// </summary>
        protected void dgData_PageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            dgData.CurrentPageIndex = e.NewPageIndex;
            ExeQry();
        }


        #endregion
    }
}
