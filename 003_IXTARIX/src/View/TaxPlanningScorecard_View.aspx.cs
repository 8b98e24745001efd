/*
 * Prepares a tax-planning scorecard for one employee and passes salary-head totals to the page
 * through generated client script. On first load, GetEmpPANDetails reads employee control data for
 * the TAN through a DAO and stores it in the user session. If the EMP_ID query value converts to a
 * positive number, ExecuteClickRoute then makes three controller calls in order: a Create with
 * audit details, a Load of the TDS projection, and a Load of the deduction master. After that last
 * call succeeds, it totals the session's salary-head rows per head code, flags the rows it
 * counted, and writes the totals as script.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;

using EasyPay;
using EasyPay.Utils;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Controller;
using static Conversion.ValueConverter;
using static IXTARIX.View.TaxPlanningKeys;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;

namespace IXTARIX.View
{
    public partial class TaxPlanningScorecard_View : BasePage, IView
    {
        
        #region Event Handlers..

        private IController _controller;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is rebuilt on every request; everything after it runs only on the
            // first GET, so Page_Load does nothing else on postbacks.
            _controller = new C_Default(this);
            this._controller.DataModel = new IXTARIX.Model.M_TDSProjection();
            if (!IsPostBack) {
                GetEmpPANDetails();
                // Only a positive converted EMP_ID starts the projection: "15" runs it while "0"
                // does not.
                if (Conversion.Int(EmpID) > 0) {
                    ExecuteClickRoute();
                }
            }
        }
        
        public string PageType
        {
            get { 
                return QS(PAGETYPE); 
            }

        }
        public string TdsYear
        {
            get
            {
                return QS(TDSYEAR);
            }
        }
        public string TanReg
        {
            get { return QS(TANREG); }
        }
        /// <summary>
        /// Offline and PrevEmp go through Conversion.Int, so they return numbers rather than raw
        /// query text; PrevEmp is later turned into a bool for the projection hash.
        /// </summary>
        public int Offline
        {
            get { return Conversion.Int(QS(OFFLINE)); }
        }
        public string EmpID
        {
            get
            {
                return QS(EMP_ID);
            }
        }
        public string Coverage
        {
            get
            {
                return QS(COVERAGE);
            }
        }
        public int PrevEmp
        {
            get
            {
                return Conversion.Int(QS(PREVEMP));
            }
        }
        public string ReimLimit
        {
            get
            {
                return QS(REIMLIMIT);
            }
        }
        public string Invest
        {
            get
            {
                return QS(INVEST);
            }
        }
        public String Temporary
        {
            get
            {
              return QS(TEMPORARY);
            }
        
        }

        #endregion

        /// <summary>
        /// Load available records from the database
        /// </summary>
        private void ExecuteClickRoute()
        {
            // Each of the three requests gets its own new hash, so keys set for one call do not
            // reach the next; the shared Hash field ends up holding the last one.
            Hash = new HybridDictionary();
            Hash[KEY_XMLFILE] = XMLPATH_MDISCREEN;
            Hash[KEY_PATH] = TDSPROJ_CREATE;
            Hash[PATH_PAGEMODE] = PAVILION_DEFAULTMODE_EDIT;
            // These entries record when the create is made, from which client address, and by
            // which user and company; the employee is taken straight from the query string.
            Hash[_TIME] = DateTime.Now;
            Hash[USER_HOST] = System.Web.HttpContext.Current.Request.UserHostAddress;
            Hash[USER_ID] = Users.UserID;
            Hash[USER_COMPANY] = Users.CompanyID;
            Hash[USER_EMP_ID] = QS(USER_EMP_ID);
            Hash[TDS_USER_JOINDATE] = TDS_USER_JOINDATE_VALUE;
            _controller.Create(Hash);

            // The projection load takes the TAN, TDS year, limits, coverage and employee id from
            // the query-string properties, plus today's date and PREVEMP converted to a bool.
            Hash = new HybridDictionary();
            Hash[KEY_XMLFILE] = XMLPATH_MDISCREEN;
            Hash[KEY_PATH] = TDSPROJ_PROC;
            Hash[TANREG] = TanReg;
            Hash[TDSYEAR] = TdsYear;
            Hash[REIMLIMIT] = ReimLimit;
            Hash[INVEST] = Invest;
            Hash[COVERAGE] = Coverage;
            Hash[TDS_USER_DATE] = DateTime.Today;
            Hash[PREVEMP] = Conversion.Bool(PrevEmp);
            Hash[TDS_USER_EMPID] = EmpID;
            Hash[TEMPORARY] = Temporary;
            Hash[OTHERS_SALARYHEAD_COL] = OTHERS_SALARYHEAD_COL_VALUE;
            _controller.Load(Hash);

            // Every sum below, as well as basicAmount, reads this single amount column.
            string DeductionAmtCol = DEDUCTION_AMT_5_COL;

            // The global salary data comes from the session, not the controller; if it is missing
            // or not a DataSet, the method ends after the projection load and writes no script.
            object objSession = SessionValue.GetSessionValue(TDS_EMP_GLOBALDATA);
            if (objSession is System.Data.DataSet)
            {
                DataSet dsGlobalSalary = (DataSet)objSession;
                if (dsGlobalSalary != null && dsGlobalSalary.Tables.Count > 0)
                {
                    DataTable dtEmpSalaryHeads = dsGlobalSalary.Tables[OTHERS_SALARYHEAD];

                    Hash = new HybridDictionary();
                    Hash[KEY_XMLFILE] = XMLPATH_MDISCREEN;
                    Hash[KEY_PATH] = PAYREGIMPORTDATA_EMPDEDUCTION;
                    _controller.Load(Hash);
                    // Only a successful deduction-master load leads on; any other result leaves
                    // the page without the script.
                    if (_controller.DataModel.ResultType == Enums.Result.Success)
                    {
                        // Columns are added only when absent, because DataColumnCollection.Add
                        // throws on a duplicate name, for example when the same session table is
                        // processed on a later visit.
                        if (!dtEmpSalaryHeads.Columns.Contains(OTHERS_SALARYHEADCODE_COL))
                        {
                            dtEmpSalaryHeads.Columns.Add(OTHERS_SALARYHEADCODE_COL, typeof(string));
                        }
                        if (!dtEmpSalaryHeads.Columns.Contains(OTHERS_SALARYHEADFLAG_COL))
                        {
                            dtEmpSalaryHeads.Columns.Add(OTHERS_SALARYHEADFLAG_COL, typeof(int));
                        }

                        double basicAmount = 0;
                        int j = 0;
                        string comSalHeadCode = string.Empty;
                        // Each row's trimmed head text is copied into the code column. A row whose
                        // lowercased code equals OTHERS_BASIC_CODE is flagged 1 and supplies
                        // basicAmount, so if several rows match, the last one's amount wins; all
                        // other rows start at 0.
                        for (j = 0; j < dtEmpSalaryHeads.Rows.Count; j++)
                        {
                            comSalHeadCode = Conversion.Str(dtEmpSalaryHeads.Rows[j][OTHERS_SALARYHEAD_COL]).Trim();
                            dtEmpSalaryHeads.Rows[j][OTHERS_SALARYHEADCODE_COL] = comSalHeadCode;
                            if (comSalHeadCode.ToLower() == OTHERS_BASIC_CODE)
                            {
                                basicAmount = Conversion.Dbl(dtEmpSalaryHeads.Rows[j][DEDUCTION_AMT_5_COL]);
                                dtEmpSalaryHeads.Rows[j][OTHERS_SALARYHEADFLAG_COL] = 1;//Process 
                            }
                            else
                            {
                                dtEmpSalaryHeads.Rows[j][OTHERS_SALARYHEADFLAG_COL] = 0; //dont Process                 
                            }
                        }

                        // Read after the deduction-master load, this table gives each head code
                        // the salary codes and components that are summed for it.
                        DataTable dtSalaryMaster = (DataTable)_controller.DataModel.DataSource;
                        string scriptString = string.Empty;
                        string[] arrSalheads = new string[]{OTHER_BASIC_CODE,
                                                            OTHERS_ALLOWANCE_CODE,
                                                            OTHERS_EMPDEDUCTION_CODE,
                                                            OTHERS_NPSEMP_CODE,//code for NPS Emp
                                                            OTHERS_NPSCO_CODE,//code for NPS CO
                                                            OTHERS_NPSERPAYROLL_CODE,//NPS ErPayroll
                                                            OTHERS_REIMB_CODE,
                                                            OTHERS_ARREARSALI_CODE,
                                                            OTHERS_VPF_CODE,
                                                            OTHERS_LTA_CODE,
                                                            OTHERS_GPF_CODE,
                                                            OTHERS_PERQ_INCL_CODE,
                                                            OTHERS_PERQ_EXCL_CODE,
                                                            OTHERS_MPF_CODE,
                                                            OTHERS_L1F_CODE,
                                                            OTHERS_LC1F_CODE,
                                                            OTHERS_AHA_CODE,
                                                            OTHERS_ARREARHRA_CODE,
                                                            OTHERS_TR_CODE
                                                           };
                        // Each head's total is appended to scriptString even when no row matches,
                        // so every listed code produces a fragment, with 0 when nothing is found.
                        foreach (string salHeadCode in arrSalheads)
                        {
                            double amount = 0;
                            if (salHeadCode == OTHERS_ALLOWANCE_CODE)
                            {
                                // The allowance head skips the master table and sums every
                                // employee row matching OTHERS_EMPCODE_FILTER.
                                DataRow[] basicAllowanceRow = dtEmpSalaryHeads.Select(OTHERS_EMPCODE_FILTER);
                                for (int i = 0; i < basicAllowanceRow.Length; i++)
                                {
                                    amount = amount + Conversion.Dbl(basicAllowanceRow[i][DeductionAmtCol]);
                                    basicAllowanceRow[i][OTHERS_SALARYHEADFLAG_COL] = 1;
                                }
                            }
                            else
                            {
                                // The filter is the prefix, the head code and the closing symbol
                                // joined as text. Each master row it finds then selects employee
                                // rows by that row's head code and component.
                                DataRow[] rowComSalCode = dtSalaryMaster.Select(OTHERS_SALHEADIDFILTER + salHeadCode + OTHERS_SALARYHEADCODE_SYMBOL);
                                for(int i = 0; i < rowComSalCode.Length; i++)
                                {
                                    // dtTemp refers to the same table as dtEmpSalaryHeads, so
                                    // setting the flag on the selected rows marks them in
                                    // dtEmpSalaryHeads itself.
                                    DataTable dtTemp = dtEmpSalaryHeads;
                                    DataRow[] selectRow = dtTemp.Select(
                                                                        OTHERS_SALHEADCODE_COL_FILTER +
                                                                        Conversion.Str(rowComSalCode[i][OTHERS_SALARYHEADCODE_COL]) +
                                                                        OTHERS_SALCOMPONENT_COL_FILTER +
                                                                        Conversion.Str(rowComSalCode[i][OTHERS_SALARYCOMPONENT_COL]) +
                                                                        OTHERS_SALARYHEADCODE_SYMBOL);
                                    for (int j1 = 0; j1 < selectRow.Length; j1++)
                                    {
                                        // Amounts add up across all master rows of the head; for
                                        // example, two matching employee rows of 1200 and 300 give
                                        // 1500 for that head.
                                        amount += Conversion.Dbl(selectRow[j1][DeductionAmtCol]);
                                        selectRow[j1][OTHERS_SALARYHEADFLAG_COL] = 1;
                                    }
                                }
                            }
                            // A double joined into a string is formatted with the current culture,
                            // so the decimal separator in the script follows the thread's culture.
                            scriptString += OTHERS_SALHEAD + salHeadCode + OTHERS_SALARYHEADAMT + amount + OTHERS_SALARYHEADVALUE;
                        }
                        // The levy and the four other-allowance totals are each summed with their
                        // own filter; unlike the heads above, these loops leave the flag column
                        // unchanged.
                        double levyAmount = 0;
                        DataRow[] levyAmountRow = dtEmpSalaryHeads.Select(OTHERS_LEVYCODE_FILTER);
                        for (int k = 0; k < levyAmountRow.Length; k++)
                        {
                            levyAmount += Conversion.Dbl(levyAmountRow[k][DeductionAmtCol]);
                        }
                        scriptString += OTHERS_SALHEAD_LEVY + levyAmount + OTHERS_SALARYHEADVALUE;
                        double allowances1Amount = 0;
                        DataRow[] allowances1row = dtEmpSalaryHeads.Select(OTHERS_OTHERALLOWANCE_FILTER);
                        for (int m = 0; m < allowances1row.Length; m++)
                        {
                            allowances1Amount = allowances1Amount + Conversion.Dbl(allowances1row[m][DeductionAmtCol]);
                        }
                        scriptString += OTHERS_SALHEAD_ALLOWANCE1 + allowances1Amount + OTHERS_SALARYHEADVALUE;
                        double allowances1Amount1 = 0;
                        DataRow[] allowances1row1 = dtEmpSalaryHeads.Select(OTHERS_OTHERALLOWANCE1_FILTER);
                        for (int m = 0; m < allowances1row1.Length; m++)
                        {
                            allowances1Amount1 += Conversion.Dbl(allowances1row1[m][DeductionAmtCol]);
                        }
                        scriptString += OTHERS_SALHEAD_ALLOWANCE1_COPY + allowances1Amount1 + OTHERS_SALARYHEADVALUE;
                        double allowances2Amount = 0;
                        DataRow[] allowances2row = dtEmpSalaryHeads.Select(OTHERS_OTHERALLOWANCE2_FILTER);
                        for (int m = 0; m < allowances2row.Length; m++)
                        {
                            allowances2Amount += Conversion.Dbl(allowances2row[m][DeductionAmtCol]);
                        }
                        scriptString += OTHERS_SALHEAD_ALLOWANCE2 + allowances2Amount + OTHERS_SALARYHEADVALUE;
                        double allowances3Amount = 0;
                        DataRow[] allowances3row = dtEmpSalaryHeads.Select(OTHERS_OTHERALLOWANCE3_FILTER);
                        for (int m = 0; m < allowances3row.Length; m++)
                        {
                            allowances3Amount += Conversion.Dbl(allowances3row[m][DeductionAmtCol]);
                        }
                        scriptString += OTHERS_SALHEAD_ALLOWANCE3 + allowances3Amount + OTHERS_SALARYHEADVALUE;

                        string userName = Users.LoginEmployeeFullName.Trim();
                        userName = string.Empty;
                        // Appends the call that carries basicAmount, then the count of all
                        // employee salary-head rows, followed by the closing text.
                        scriptString += OTHERS_POPULATESAL_CODE + userName + OTHERS_POPULATESAL_VALUE + basicAmount + OTHERS_POPULATESAL_IDS;
                        scriptString += OTHERS_POPULATESAL_EMPROWS + dtEmpSalaryHeads.Rows.Count + OTHERS_SCRIPT_ENDS;
                        // The script block is registered first, then the hidden token is set, and
                        // finally the focus script is executed.
                        BasePage.Window.WriteCodeBlock(this, scriptString);
                        hdnToken.Value = OTHERS_HDNTOKEN;
                        BasePage.Window.Execute_Sync(this, OTHERS_FOCUS_ONLOAD);
                    }

                }
            }
        }

        /// <summary>
        /// Loads employee control rows for the current company and TAN through the system-area DAO,
        /// with USER_COMPANY fixed at 0.
        /// </summary>
        private void GetEmpPANDetails()
        {
            string strEmpid = string.Empty;
            Hash = new HybridDictionary();
            Hash[KEY_PATH] = EP_EMPLOYEECONTROL_READ;
            Hash[USER_COMPANY] = 0;//if Fallback mode =1 , else 0.
            Hash[USER_COMPANY_RELATION] = Users.CompanyID;
            Hash[TAN] = TanReg;

            IDao FinControlDao = (IDao)ObjectFactory.CreateObject(AREA_SYSTEM);
            DataTable dtData = FinControlDao.SelectData(Hash, out strEmpid);

            // Only a non-null table is written into the session, so a null result leaves the
            // session data unchanged.
            if (dtData != null)
            {
                IXTARIX.Core.SetUsersSession.SetSessionData(dtData);
            }
        }

        #region IView Members..
        /// <summary>
        /// Initilizes View properties
        /// </summary>
        void IView.Initialize()
        {

        }
        /// <summary>
        /// Notify the user for data operations performed eg:Save();
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="Note"></param>
        /// <param name="Result"></param>
        /// <param name="Title"></param>
        void IView.Notify(string Msg, string Note, EasyPay.Enums.Result Result, string Title)
        {
            base.ShowMessage(ActionMessage1, Result, Msg, Note, Title);
        }
        /// <summary>
        /// Renders the View properties with the contents of the model
        /// </summary>
        /// <param name="parameter"></param>
        void IView.RenderView(object parameter)
        {
            // Only keeps the returned hash; no controls are bound here, so the page's figures come
            // from the script written in ExecuteClickRoute.
            Hash = (HybridDictionary)parameter;
        }
        #endregion

    }
}
