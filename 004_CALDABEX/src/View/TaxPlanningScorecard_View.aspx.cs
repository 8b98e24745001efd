/*
 * Shows an employee's projected tax as a scorecard and passes the figures to client-side script.
 * Each request first checks access for EmpID and then builds a C_Default controller over an
 * M_TDSProjection model. On the first request only, it stores user policy data in the session and,
 * when C.Int(EmpID) is positive, runs the projection. The projection makes two controller.Load
 * calls that share the Hash dictionary. It then takes the DataSet stored under session key "TDS"
 * and sums its employee rows by setting group into one script block.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay;
using EasyPay.Core;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Controller;
using EasyPay.Utils;
using static EasyPay.Enums;
using CALDABEX.Core;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using Conversion;
using static CALDABEX.View.TaxPlanningKeys;

namespace CALDABEX.View
{
    public partial class TaxPlanningScorecard_View : BasePage, IView
    {
        /// <summary>
        /// Every status and access message on this page is shown through this control.
        /// </summary>
        protected msg.ActionMessage ActionMessage1;
        /// <summary>
        /// Set to _JSKeyEasypay once the scorecard script has been written.
        /// </summary>
        protected HiddenField hdnToken;

        /// <summary>
        /// Each parameter property below returns the QS value for its key and has no fallback, so a
        /// missing key yields whatever QS returns.
        /// </summary>
        public string PageType
        {
            get
            {
                return QS("Page");
            }
        }

        public string TdsYear
        {
            get
            {
                return QS("Year");
            }
        }

        public string TanReg
        {
            get
            {
                return QS("Tan");
            }
        }

        public int Offline
        {
            get
            {
                return C.Int(this.QS("Offline"));
            }
        }

        public string EmpID
        {
            get
            {
                return QS("Emp");
            }
        }

        public string Coverage
        {
            get
            {
                return QS("Coverage");
            }
        }
        public int PrevEmp
        {
            get
            {
                return C.Int(this.QS("PrevEmp"));
            }
        }
        public string ReimLimit
        {
            get
            {
                return this.QS("ReimLimit");
            }
        }
        public string Invest
        {
            get
            {
                return this.QS("Invest");
            }
        }
        public string Temporary
        {
            get
            {
                return this.QS("Temporary");
            }
        }

        /// <summary>
        /// Created on every request, postbacks included, after the access check passes, so the
        /// IView callbacks can reach it.
        /// </summary>
        IController controller;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A denied request returns before the controller exists, so no data is loaded and no
            // script is written.
            if (!TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(ActionMessage1, Result.Danger, strAccessDenied_ID, strAccessDenied_ID, string.Empty);
                return;
            }
            controller = new C_Default(this);
            controller.DataModel = new CALDABEX.Model.M_TDSProjection();

            if (!IsPostBack)
            {
                SaveUserDetails();
                // SaveUserDetails runs before the projection so that the user session data is in
                // place when the projection loads.
                if (C.Int(EmpID) > 0)
                    LoadProjectedTax();
            }
        }

        private void LoadCacheData()
        {
            object objDs = SessionValue.GetSessionValue("TDS");
        }

        private void LoadProjectedTax()
        {
            // The first request carries every page parameter and today's date, so the same
            // parameters can give different projections on different days.
            Hash = new HybridDictionary();
            Hash[modelConstant.ACTION] = modelConstant.ACTION_PROCESS;
            Hash[modelConstant.INPUT] = inputConstant.PROJECTED;

            Hash[modelConstant.TANNumber] = TanReg;
            Hash[modelConstant.TDSYear] = TdsYear;
            Hash[modelConstant.REIM_LIMIT] = ReimLimit;
            Hash[modelConstant.INDI_SAVING] = Invest;
            Hash[modelConstant.COVERAGE] = Coverage;
            Hash[modelConstant.PROC_DATE] = DateTime.Today;
            Hash[modelConstant.PREF_EMP] = C.Bool(PrevEmp);
            Hash[modelConstant.EMPLOYEE_ID] = EmpID;
            Hash[modelConstant.TEMP_CALCULATION] = Temporary;
            Hash[modelConstant.ENTITY_KEY] = Entity.TDSProjection;

            // The result is not read from the controller. The figures are taken from the DataSet
            // stored under session key "TDS".
            controller.Load(Hash);
            string strAmtCol = (Coverage == nysc) ? colTaxAmt : colTaxAmt_Other;
            strAmtCol = colSavingAmt;

            object objDs = SessionValue.GetSessionValue("TDS");
            // If no DataSet is found there, the method ends without writing any script.
            if (objDs is DataSet)
            {
                DataSet ds = (DataSet)objDs;
                if (ds != null && ds.Tables.Count > 0)
                {
                    DataTable dtCompo = ds.Tables[tbEmployee];

                    // Hash is replaced by a second request with the NYSC input. Only a Success
                    // result leads on to the totals and the script.
                    Hash = new HybridDictionary();
                    Hash[modelConstant.ACTION] = modelConstant.ACTION_PROCESS;
                    Hash[modelConstant.INPUT] = inputConstant.NYSC;
                    controller.Load(Hash);

                    if (controller.DataModel.ResultType == Result.Success)
                    {
                        // The columns are added only when absent, because adding a column name
                        // that already exists throws.
                        if (!dtCompo.Columns.Contains(colParticulars))
                            dtCompo.Columns.Add(colParticulars, typeof(string));
                        if (!dtCompo.Columns.Contains(colIsUpdate))
                            dtCompo.Columns.Add(colIsUpdate, typeof(int));

                        // If several rows match the regime id, the last one wins; with no match it
                        // stays 0. For example, matching rows of 500 and 700 leave affect at 700.
                        double affect = 0;

                        // Each row gets its trimmed setting_name copied into Particulars. It is
                        // flagged 1 when the lowercased name equals the regime id and 0 otherwise.
                        for (int i = 0; i < dtCompo.Rows.Count; i++)
                        {
                            string TypeCode = C.Str(dtCompo.Rows[i]["setting_name"]).Trim();
                            dtCompo.Rows[i][colParticulars] = TypeCode;
                            if (TypeCode.ToLower() == settingConstant.SETTING_REGIME_ID)
                            {
                                affect = C.Dbl(dtCompo.Rows[i][strAmtCol]);
                                dtCompo.Rows[i][colIsUpdate] = 1;
                            }
                            else dtCompo.Rows[i][colIsUpdate] = 0;
                        }

                        // The second load's DataSource gives the mapping rows that link each
                        // parent setting to the OL and child setting ids.
                        DataTable compo = (DataTable)controller.DataModel.DataSource;

                        string tbjs = "tbjsData";
                        // Each id produces one script entry, appended in this order.
                        string[] arrFilter = new string[] { settingConstant.TAX_AMT_ID, settingConstant.SETTING_REGIME_ID, settingConstant.SETTING_SALARYU_DEDUC_ID, settingConstant.SETTING_NPS_CENT_ID, settingConstant.SETTING_80CCD1B_ID,
                            settingConstant.SETTING_80CCD2_ID, settingConstant.SETTING_80CCD2_OL_ID, settingConstant.SETTING_HOME_SELFOCC_ID, settingConstant.SETTING_HOME_OTHER_ID, settingConstant.SETTING_HOME_LETOUT_ID,
                            settingConstant.SETTING_HOME_SELFOCC_OL_ID, settingConstant.SETTING_HOME_OTHER_OL_ID, settingConstant.SETTING_HOME_LETOUT_OL_ID,
                            settingConstant.SETTING_A_80_CHAPTER_VIA_DED_ID, settingConstant.SETTING_B_80_CHAPTER_VIA_DED_ID, settingConstant.SETTING_C_80_CHAPTER_VIA_DED_ID,
                            settingConstant.SETTING_TOTAL_89, settingConstant.SETTING_CENTGOVTEMP_DEPUTE_IND, settingConstant.SETTING_DOCTOR_ID };

                        string strJsAdd = tbjs;
                        for (int i = 0; i < arrFilter.Length; i++)
                        {
                            double amount = 0;

                            // For the regime id, the amount is the sum of the employee rows
                            // matched by AFFECT_TOTAL_89. Every row counted is flagged 1.
                            if (arrFilter[i].ToString() == settingConstant.SETTING_REGIME_ID)
                            {
                                DataRow[] totalAff = dtCompo.Select(modelConstant.AFFECT_TOTAL_89);
                                for (int j = 0; j < totalAff.Length; j++)
                                {
                                    amount += C.Dbl(totalAff[j][strAmtCol]);
                                    totalAff[j][colIsUpdate] = 1;
                                }
                            }
                            else
                            { 
                                // For the other ids, each mapping row under the id selects
                                // employee rows by its OL and child setting ids, and all of them
                                // are summed and flagged. For example, matches of 1200 and 300
                                // give 1500.
                                DataRow[] TypeCompos = compo.Select(modelConstant.COMPO_PARENT_ID + arrFilter[i] + modelConstant.DESC_ON);
                                for (int j = 0; j < TypeCompos.Length; j++)
                                {
                                    DataRow[] affectedRows = dtCompo.Select(modelConstant.OL_SETTING_FILTER + C.Str(TypeCompos[j][colOLSettingID])
                                        + modelConstant.CHILD_SETTING_FILTER + C.Str(TypeCompos[j][colChildSettingID]) + modelConstant.DESC_ON);
                                    for (int k = 0; k < affectedRows.Length; k++)
                                    {
                                        amount += C.Dbl(affectedRows[k][strAmtCol]);
                                        affectedRows[k][colIsUpdate] = 1;
                                    }
                                }
                            }

                            // The entry is colJs_22, then the id, then colJs_21, then the amount,
                            // ended with a semicolon.
                            strJsAdd += colJs_22 + arrFilter[i] + colJs_21 + amount + ";";
                        }

                        // The five group totals below each restart at 0 and read the same amount
                        // column, but they leave the IsUpdate flags as they are.
                        double total = 0;
                        DataRow[] rowSetTot = dtCompo.Select(modelConstant.FILTER_SETTING_TOTAL);
                        for (int i = 0; i < rowSetTot.Length; i++)
                            total += C.Dbl(rowSetTot[i][strAmtCol]);
                        strJsAdd += colJsTotal + total + ";";

                        total = 0;
                        DataRow[] row17 = dtCompo.Select(modelConstant.FILTER_SETTING_17);
                        for (int i = 0; i < row17.Length; i++)
                            total += C.Dbl(row17[i][strAmtCol]);
                        strJsAdd += colJs17 + total + ";";

                        total = 0;
                        DataRow[] row15Pre = dtCompo.Select(modelConstant.FILTER_SETTING_15_PREV);
                        for (int i = 0; i < row15Pre.Length; i++)
                            total += C.Dbl(row15Pre[i][strAmtCol]);
                        strJsAdd += colJs15Pre + total + ";";

                        total = 0;
                        DataRow[] row15Cur = dtCompo.Select(modelConstant.FILTER_SETTING_15_CUR);
                        for (int i = 0; i < row15Cur.Length; i++)
                            total += C.Dbl(row15Cur[i][strAmtCol]);
                        strJsAdd += colJs15Cur + total + ";";

                        total = 0;
                        DataRow[] row4 = dtCompo.Select(modelConstant.FILTER_SETTING_4);
                        for (int i = 0; i < row4.Length; i++)
                            total += C.Dbl(row4[i][strAmtCol]);
                        strJsAdd += colJs4 + total + ";";

                        string employeeName = EasyPay.Users.LoginEmployeeFullName.Trim();
                        employeeName = string.Empty;
                        // The deduction field holds the affect value found in the row loop above.
                        strJsAdd = strJsAdd + colJsData + employeeName + "\",deduction:" + affect + "}";

                        // The step value is the number of employee rows, appended after the data
                        // object and before colJsEnd.
                        strJsAdd += colJsStep + dtCompo.Rows.Count + colJsEnd;
                        // The script is written before hdnToken is set and before the fixed call
                        // runs through Execute_Sync.
                        Window.WriteCodeBlock(this, strJsAdd);

                        hdnToken.Value = _JSKeyEasypay;
                        Window.Execute_Sync(this, "?der();");
                    }
                }
            }
        }
        private void SaveUserDetails()
        {
            string hasError = string.Empty;
            // The select request sends OPERATION_ID 0 along with the company id and the TAN from
            // the page parameters.
            Hash = new HybridDictionary();
            Hash[modelConstant.INPUT] = modelConstant.ACTION_SELECT;
            Hash[modelConstant.OPERATION_ID] = 0;
            Hash[modelConstant.COMPANY_ID] = Users.CompanyID;
            Hash[modelConstant.TANNO] = TanReg;
            // The DAO comes from ObjectFactory under the UserPolicy code.
            IDao dao = (IDao)ObjectFactory.CreateObject(ObjCodes.UserPolicy);
            DataTable dt = dao.SelectData(Hash, out hasError);
            // A null table leaves the session untouched, and the error text returned through
            // hasError is not checked.
            if (dt != null)
            {
                SetUsersSession.SetSessionData(dt);
            }
        }

        /// <summary>
        /// No setup is needed here, because Page_Load already builds the controller and model.
        /// </summary>
        void IView.Initialize()
        {
        }

        /// <summary>
        /// Controller notifications are shown through the same ActionMessage1 control that the
        /// access check uses.
        /// </summary>
        void IView.Notify(string message, string messageEn, Result result, string detail)
        {
            ShowMessage(ActionMessage1, result, message, messageEn, detail);
        }

        void IView.RenderView(object data)
        {
            // The cast throws if data is not a HybridDictionary. Otherwise the page's current Hash
            // is replaced.
            Hash = (HybridDictionary)data;
        }
    }
}
