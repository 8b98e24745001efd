/*
 * Opens a TDS projection report for one employee, or an offline TDS report, by passing report
 * parameters to a script function on the parent window. On first load it checks the employee ID
 * from the query string, builds a controller over a projection model, and passes a database lookup
 * keyed by company and TAN registration to a session setter. It then takes the offline or online
 * path according to the Offline query value. Both paths fill the Hash dictionary inherited from
 * the base page, serialize it into a parameter string and emit a script call; only the online path
 * first runs the controller's Load on that dictionary. Postbacks do nothing beyond the permission
 * check and controller setup.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using msg;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.View;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

#endregion USING DIRECTIVES

namespace CALDABEX.View
{
    public partial class TDSProjectionIntermediate : BasePage, IView
    {
        # region SET PROPERTIES

        public string PageType
        {
            get { return QS(PageList.C_PGTYPE); }
        }

        public string TdsYear
        {
            get { return QS(TDSPageList.C_TDSYEAR); }
        }

        public string TanReg
        {
            get { return QS(TDSPageList.C_TANREG); }
        }

        public int Offline
        {
            // Page_Load acts only on 1 (offline) and 0 (online), so any other result, for example
            // 2, skips both report paths.
            get { return Conversion.C.Int(QS(TDSPageList.C_OFFLINE)); }
        }

        public string EmpID
        {
            get { return QS(PageList.C_ID); }
        }

        public string Coverage
        {
            get { return QS(TDSPageList.C_PARAM_COVERAGE); }
        }

        public int PrevEmp
        {
            // Kept as an int here; PrintUtility turns it into a bool before putting it in the
            // report parameters.
            get { return Conversion.C.Int(QS(TDSPageList.C_PARAM_PREVEMP)); }
        }

        public string ReimLimit
        {
            get { return QS(TDSPageList.C_REIM_LIMIT); }
        }

        public string Invest
        {
            get { return QS(TDSPageList.C_EMP_INVEST); }
        }

        public string Temporary { get { return QS(TDSPageList.C_PARAM_TEMPORARY); } }
        # endregion SET PROPERTIES

        #region PRIVATE OBJECT DECLARATIONS

        IController impl;

        #endregion PRIVATE OBJECT DECLARATIONS

        # region PAGE LOAD ACTIONS

        protected void Page_Load(object sender, EventArgs e)
        {
            // The permission check runs before the controller is created, so a refused employee
            // gets the unauthorized warning and the method returns with impl still unset and
            // nothing loaded.
            if (!TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(ActionMessage1, Enums.Result.Warning, PageList.C_UNAUTHORIZED, PageList.C_UNAUTHORIZED, string.Empty);
                return;
            }

            impl = new C_Default(this);
            impl.DataModel = new CALDABEX.Model.M_TDSProjection();
            
            if (!IsPostBack)
            {
                // Runs on the first request only, and before either report path.
                LoadUserSession();
                if (Offline == 1)
                {
                    PrintUtilityOffline(); //OFFLINE
                }
                else if (Offline == 0)
                {
                    PrintUtility(); //ONLINE
                }
            }
        }

        # endregion PAGE LOAD ACTIONS

        #region CUSTOM METHODS

        void PrintUtility()
        {
            // A new dictionary replaces whatever the inherited Hash held, so no keys from an
            // earlier call leak into this report.
            Hash = new HybridDictionary();

            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_RPREPORTFROM;
            Hash[CommonObjects.C_TANREG] = TanReg;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            Hash[TDSPageList.C_REIM_LIMIT] = ReimLimit;
            Hash[TDSPageList.C_EMP_INVEST] = Invest;
            Hash[TDSPageList.C_PARAM_COVERAGE] = Coverage;
            // Today's date goes in as a DateTime value, not as formatted text.
            Hash[TDSPageList.C_PARAM_TODAY] = System.DateTime.Today;
            Hash[TDSPageList.C_PARAM_PREVEMP] = Conversion.C.Bool(PrevEmp);
            Hash[TDSPageList.C_ID] = EmpID;
            Hash[TDSPageList.C_PARAM_TEMPORARY] = Temporary;
            Hash[PageList.C_FRMCAPTION] = TDSPageList.C_PRINTPROJ;

            // Only the online path calls the controller's Load with this dictionary before it is
            // serialized; PrintUtilityOffline skips this step.
            impl.Load(Hash);

            string parameter = EasyPay.Rpt.ReportParameters.SetReportParams(Hash);
            
            // The caption is URL-encoded and the parameter string is JavaScript-string-encoded, so
            // quotes in either cannot close the single-quoted arguments of the emitted script call
            // early; the third argument is the literal 'false'.
            Window.Execute(this, "parent.showReports('"
                    + System.Web.HttpUtility.UrlEncode(Conversion.C.Str(Hash[PageList.C_FRMCAPTION]))
                    + "','" + System.Web.HttpUtility.JavaScriptStringEncode(parameter) + "','false');", false);
        }

        void PrintUtilityOffline()
        {
            // The offline dictionary carries only the procedure, TAN, year, caption and employee
            // ID, with none of the projection options used online.
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_OFFLINETDS;
            Hash[CommonObjects.C_TANREG] = TanReg;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            Hash[PageList.C_FRMCAPTION] = TDSPageList.C_PRINTPROJ;
            Hash[TDSPageList.C_ID] = EmpID;

            string parameter = EasyPay.Rpt.ReportParameters.SetReportParams(Hash);

            Window.Execute(this, "parent.showReports('"
                    + System.Web.HttpUtility.UrlEncode(Conversion.C.Str(Hash[PageList.C_FRMCAPTION]))
                    + "','" + System.Web.HttpUtility.JavaScriptStringEncode(parameter) + "','false');", false);
        }

        void LoadUserSession()
        {
            String ErrorMsg = string.Empty;
            Hash = new HybridDictionary();
            Hash[RequestParams.C_PROC] = ProcedureNames.C_SELECTPROC;
            Hash[RequestParams.C_STARTONDEPRECIATION] = 0;
            Hash[RequestParams.C_COMPANYID] = EasyPay.Users.CompanyID;
            Hash[RequestParams.C_TANREG] = TanReg;

            // The data-access object is created by name, from the data-access path joined to a
            // page constant, and used through the IDao interface.
            IDao user = (IDao)EasyPay.ObjectFactory.CreateObject(ProjectList.C_DALPATH + PageList.C_LPROSS);

            // The error message output is not read; a null table leaves the session untouched.
            DataTable dt = user.SelectData(Hash, out ErrorMsg);
            if (dt != null)
            {
                CALDABEX.Core.SetUsersSession.SetSessionData(dt);    //set session value
            }
        }
        #endregion CUSTOM METHODS
    }
}
