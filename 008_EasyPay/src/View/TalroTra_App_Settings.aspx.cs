/*
 * Serves one page in two modes picked by the "pgty" query value: with no value it shows the
 * device-unlock panel, whose buttons call scripts in the parent window, and "VIEWSUBDEVICE" shows
 * an employee grid with a check-all option. Every action packs a "cmde" command into the Hash
 * dictionary and passes it to the controller. For "LOAD_GRID" the controller hands the data back
 * through IView.RenderView, which binds the grid and sets which controls show.
 */
using CustomizedValidators;
namespace EasyPay.View
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Web.UI.WebControls;
    using Controller;
    using CustomizedValidators;
    using EasyPay.Model;
    using EasyPay.Utils;
    using msg;
    using Telerik.Web.UI;

    public class TalroTra_App_Settings : BasePage, IView
    {
        #region Fields (18) 

        /// <summary>
        /// Rebuilt in Page_Load on every request, which ASP.NET runs before postback click
        /// handlers, so the handlers always find it set.
        /// </summary>
        private IController controller_;
        private CheckForm myCheckForm;
        protected ActionMessage ActionMessage1;
        protected Panel pnlUnlockDevice;
        protected Label lblHRM;
        protected Button btnEmployeeFilter;
        protected Button btnderegister;
        protected Button btnCancel;
        protected HiddenField hdnOpen;
        protected HiddenField hdnFileName;
        protected HiddenField hdnAdvanceFilter;
        protected HiddenField hdnAdvanceFilterComplex;
        protected Panel pnlApp;
        protected CheckBox chkAll;
        protected Button btnSubmitEmployees;
        protected CheckBox chkRefresh;
        protected RadGrid dgData;
        protected Button btnSubmit;

        #endregion Fields 

        #region Constructors (1) 

        public TalroTra_App_Settings()
        {
        }

        #endregion Constructors 

        #region Properties (3) 

        public string EmpID
        {
            get { return QS("empid"); }
        }

        /// <summary>
        /// An empty or absent "pgty" selects the unlock-device mode in Page_Load.
        /// </summary>
        public string PageType
        {
            get { return Conversion.C.Str(QS("pgty")); }
        }

        public string ItemID
        {
            get { return Conversion.C.Str(QS("itid")); }
        }

        #endregion Properties 

        #region Methods (15) 

        // Protected Methods (9) 

        protected void Page_Load(object sender, EventArgs e)
        {
            controller_ = new C_Default(this);
            controller_.DataModel = new M_TalroTra_App_Settings();
            // Panels are hidden and set up only on the first request; on postbacks they keep their
            // state from view state.
            if (!IsPostBack)
            {
                pnlApp.Visible = false;
                pnlUnlockDevice.Visible = false;

                if (PageType == string.Empty)
                {
                    pnlUnlockDevice.Visible = true;
                    // These handlers run in the parent window, so the page is expected to sit
                    // inside a dialog there.
                    btnCancel.Attributes.Add("onclick", "parent.DialogHide()");
                    btnderegister.Attributes.Add("onclick", "parent.empResetConfirmMessage_Alert()");
                    btnEmployeeFilter.Attributes.Add("onclick", "parent.DialogShow('Employee Filter', 'HRM_Empfiltergswise.aspx?ref=SUBDEVICE',700, 500)");
                }
                else
                {
                    if (PageType == "VIEWSUBDEVICE")
                    {
                        pnlApp.Visible = true;
                        FillControlDetails();
                    }
                }
            }
        }

        protected void btnderegister_Click(object sender, EventArgs e)
        {
            string regempid = string.Empty;
            // The device owner comes from session state, not the query string; with nothing
            // stored, the request stops before reaching the controller.
            regempid = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue("regempid"));

            if (regempid == string.Empty)
            {
                ShowMessage(ActionMessage1, Enums.Result.Error, string.Empty, "No Device Registered", string.Empty);
                return;
            }

            Hash = new HybridDictionary();
            Hash["cmde"] = "DEREGISTER_DEVICE";
            Hash["empid"] = regempid;
            controller_.Update(Hash);
        }

        protected void btnSubmitEmployees_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["cmde"] = "SAVE_CHKALL";
            Hash["chvl"] = GetBoolData(chkAll);
            controller_.Update(Hash);
            // Mirrors RenderView: when all employees are selected, the per-employee grid and
            // refresh option are hidden.
            if (chkAll.Checked)
            {
                dgData.Visible = false;
                chkRefresh.Visible = false;
            }
            else
            {
                dgData.Visible = true;
                chkRefresh.Visible = true;
            }
        }
        void IView.Initialize()
        {
        }

        void IView.Notify(string title, string message, Enums.Result result, string param)
        {
            ShowMessage(ActionMessage1, result, title, message, param);
        }

        void IView.RenderView(object data)
        {
            // Every notification passes through here, so only the "LOAD_GRID" command with a data
            // source set changes the controls.
            Hash = (HybridDictionary)data;

            if (Conversion.C.Str(Hash["cmde"]) == "LOAD_GRID" && controller_.DataModel.DataSource != null)
            {
                DataSet dSet = (DataSet)controller_.DataModel.DataSource;

                // Table 0 holds the grid rows and table 1 holds the saved check-all flag in its
                // first row.
                dgData.DataSource = dSet.Tables[0];
                if (dSet.Tables[1].Rows.Count > 0)
                {
                    // With no flag row, the checkbox keeps its current state. For example, a row
                    // with chkall true hides the grid and the refresh box.
                    chkAll.Checked = Conversion.C.Bool(dSet.Tables[1].Rows[0]["chkall"]);
                }
                if (chkAll.Checked)
                {
                    dgData.Visible = false;
                    chkRefresh.Visible = false;
                }
                else
                {
                    dgData.Visible = true;
                    chkRefresh.Visible = true;
                }
            }
            
        }

        /// <summary>
        /// Shared by the first load and NeedDataSource; ItemID from "itid" is sent as "empid", and
        /// the result arrives through RenderView.
        /// </summary>
        private void FillControlDetails()
        {
            Hash = new HybridDictionary();
            Hash["clie"] = "DETAIL";
            Hash["cmde"] = "LOAD_GRID";
            Hash["empid"] = ItemID;
            controller_.Load(Hash);
        }

        protected void btnSubmit_Onclick(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["clie"] = "DETAIL";
            Hash["cmde"] = "ADD_ITEM";
            // The employee comes from session state, probably set by the filter dialog; a blank
            // value shows an error and nothing is added.
            Hash["emid"] = SessionValue.GetSessionValue("tc_empid");
            if (Conversion.C.IsBlank(Hash["emid"]))
            {
                ShowMessage(ActionMessage1,Enums.Result.Error, "Please select employee", string.Empty, string.Empty);
                return;
            }

            controller_.Update(Hash);
            // Rebind raises NeedDataSource, which reloads the grid through FillControlDetails so
            // the new row appears.
            dgData.Rebind();
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            FillControlDetails();
        }

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "DETAIL")
            {
                Hash = new HybridDictionary();
                Hash["clie"] = "DETAIL";
                Hash["cmde"] = "DELETE_ITEM";
                String keyIdList = String.Empty;
                // The keys of the selected rows, read by the first client key name, are joined
                // with commas. For example, keys 12 and 15 give "12,15,", and Trim(',') makes it
                // "12,15".
                for (int x = 0; x < dgData.SelectedItems.Count; x++)
                {
                    keyIdList += ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[x].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]] + ",";
                }
                Hash["empid"] = keyIdList.Trim(',');
                controller_.Delete(Hash);
                // Runs even when no rows were selected, in which case an empty "empid" is sent to
                // Delete.
                dgData.Rebind();
            }
        }

        #endregion Methods 
    }
}
