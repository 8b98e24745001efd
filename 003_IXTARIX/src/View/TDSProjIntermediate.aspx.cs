/*
 * Builds the request for a TDS projection report and opens the report viewer in a new browser
 * window on the first load of the page. All inputs come from the query string through the
 * read-only properties. The session user data for the TAN is always refreshed first. The OffLine
 * value then picks one of two builders: GenerateProjection passes a full projection request to the
 * controller before opening the viewer, while GenerateOffline only packs the TAN, year, employee
 * and report id into the viewer's parameters. Both builders serialize the shared Hash with
 * ReportParameters.SetReportParams, so the viewer receives every key placed in it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Script.Serialization;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.View;
using static EasyPay.Enums;
using static Conversion.ValueConverter;
using Conversion;
using IXTARIX.Model;
using IXTARIX.Rpt;

namespace IXTARIX.View
{
    public partial class TDSProjectionIntermediate : BasePage, IView
    {
        #region Declarations
        /// <summary>
        /// Declare and Instantiate new Controller
        /// </summary>
        private IController controller = null;
        #endregion

        #region Properties
        public string PageType
        {
            get
            {
                return QS("PageType");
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
                return QS("TAN");                
            }
        }

        /// <summary>
        /// Query string value OffLine converted with Int; Page_Load only acts when it is exactly 1
        /// or 0.
        /// </summary>
        public int Offline
        {
            get
            {
                return Int(QS("OffLine"));
            }
        }

        public string EmpID
        {
            get
            {
                return QS("EmpID");
            }
        }

        public string Coverage
        {
            get
            {
                return QS("CoveredUnder");
            }
        }


        /// <summary>
        /// Kept as an integer here and converted with Bool only when it is placed in the projection
        /// request.
        /// </summary>
        public int PrevEmp
        {
            get
            {
                return Int(QS("PrevEmp"));
            }
        }

        public string ReimLimit
        {
            get
            {
                return QS("ReimLimit");
            }
        }   

        /// <summary>
        /// Read from the InvPrevEmplr query key and sent under the HraDeclaredSalary column in
        /// GenerateProjection.
        /// </summary>
        public string Invest
        {
            get
            {
                return QS("InvPrevEmplr");
            }
        }

        public string Temporary
        {
            get
            {
                return QS("Temporary");
            }
        }
        #endregion
        
        #region Page Events

        /// <summary>
        /// The controller and its M_TDSProjection model are created on every request, before any
        /// builder that calls controller.Load runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSProjection();
            if (!IsPostBack)
            {                             
                // Runs on every first load whatever the OffLine value is, so the session data is
                // set before either report builder is called.
                LoadSessionUsers();
                // Any OffLine value other than 1 or 0 opens no report; only the session refresh
                // happens.
                if (Offline == 1)
                {
                    GenerateOffline();
                }
                else if (Offline == 0)
                {
                    GenerateProjection();
                }
            }
        }
        #endregion
        #region Function

        /// <summary>
        /// Sends the full set of projection inputs to the controller as a ProjectionLoad request,
        /// then reuses the same Hash, report id included, as the source of the viewer's parameters.
        /// </summary>
        private void GenerateProjection()
        {
            //OnLoad Projection
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.ProjectionLoad;
            Hash[Columns.TANRegNumber] = TanReg;
            Hash[Columns.TDSYear] = TdsYear;
            Hash[Columns.ReimbursementLimit] = ReimLimit;
            Hash[Columns.HraDeclaredSalary] = Invest;
            Hash[Columns.CoveragUnderPension50] = Coverage;
            // The projection is always dated with the server's current date, not a value from the
            // query string.
            Hash[Columns.ProjectionDate] = DateTime.Today;            
            Hash[Columns.PrevEmployer] = Bool(PrevEmp);
            Hash[Columns.EmpID] = EmpID;
            Hash[Columns.Temporary] = Temporary;
            Hash[Columns.PayrollReportID] = PayrollReports.TDSProjection;
            controller.Load(Hash);
            //Reportparams Calling
            string queryValues = ReportParameters.SetReportParams(Hash);

            // Only the report id is URL-encoded here; queryValues is appended exactly as
            // SetReportParams returned it.
            Window.Execute(this, "window.open('TDSPayRollReportViewer.aspx?ReportName=" + HttpUtility.UrlEncode(Str(Hash[Columns.PayrollReportID])) + "&ReportParams=" + queryValues + "')");
        }
        /// <summary>
        /// No controller call is made: the viewer gets only the TAN, year, employee and report id.
        /// </summary>
        private void GenerateOffline()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.ProjectionOffline;
            Hash[Columns.TANRegNumber] = TanReg;
            Hash[Columns.TDSYear] = TdsYear;
            Hash[Columns.PayrollReportID] = PayrollReports.TDSProjection;
            Hash[Columns.EmpID] = EmpID;
            string queryValues = ReportParameters.SetReportParams(Hash);
            Window.Execute(this, "window.open('TDSPayRollReportViewer.aspx?ReportName=" + HttpUtility.UrlEncode(Str(Hash[Columns.PayrollReportID])) + "&ReportParams=" + queryValues + "')");
        }
        /// <summary>
        /// Queries the DAO directly, not through the controller, for session users with status 0 in
        /// the current company and TAN, and stores a non-null result through SetSessionData.
        /// </summary>
        private void LoadSessionUsers()
        {            
            string dataMessage = string.Empty;
            string tanReg = TanReg;

            Hash = new HybridDictionary();
            Hash[Keys.Type] = DeleteAll.SessionUserLoad;
            Hash[Columns.StatusID] = Int(0);            
            Hash[Columns.CompanyId] = EasyPay.Users.CompanyID;
            Hash[Columns.TANRegNumber] = tanReg;

            // The DAO is created by ObjectFactory from the key "DAO" and cast to IDao.
            IDao dao = (IDao)ObjectFactory.CreateObject("DAO");
            DataTable result = dao.SelectData(Hash, out dataMessage);

            if (result != null)
            {                
                IXTARIX.Core.SetUsersSession.SetSessionData(result);
            }
        }
        #endregion
    }
}
