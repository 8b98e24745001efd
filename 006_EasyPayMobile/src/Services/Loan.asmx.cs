/*
 * Serves the logged-in employee's loan list to a JSONP client over HTTP GET. GetLoanDetails
 * queries loan distribution rows for the current employee through a DAO. It maps each row into a
 * LoanDetails with a nested LoanBifergation breakdown, then runs a second load per row to fetch
 * the interest rate. The results are wrapped in a single LoanDetailsList inside an outer list,
 * serialized, and written straight to the response as a mycallback(...) call instead of being
 * returned. HelloWorld returns a fixed string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Collections.Specialized;
using System.Web.UI;


namespace EasyPayMobile.Services
{
    /// <summary>
    /// Summary description for Loan
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Loan : System.Web.Services.WebService
    {
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        /// <summary>
        /// Wrapper type, so the serialized payload is an array holding one object whose LoanDetails
        /// property is the array of loans.
        /// </summary>
        public class LoanDetailsList
        {
            public List<LoanDetails> LoanDetails = new List<LoanDetails>();
        }
        public class LoanDetails
        {
            /// <summary>
            /// Holds recovered interest, recovered principal and the outstanding amount for one
            /// loan.
            /// </summary>
            public LoanBifergation LoanBifergation { get; set; }
            public string DateofRelease { get; set; }
            public int LoanDistribution_pid { get; set; }
            public string Loan_Description { get; set; }
            public string InterestType { get; set; }
            public decimal LoanInstallment { get; set; }
            public decimal LoanAmount { get; set; }
            public decimal LoanAmountRecover { get; set; }
            public decimal LoanInterestCover { get; set; }
            public string LoanAccountNumber { get; set; }
            public string IsFromWorkFlow { get; set; }
            /// <summary>
            /// Stays 0 when the per-loan release lookup does not report success.
            /// </summary>
            public double InterestRate { get; set; }
            
        }

        public class LoanBifergation
        {
            public decimal Principal { get; set; }
            public decimal Interest { get; set; }
            public decimal OutStanding { get; set; }
        }

        /// <summary>
        /// The method returns void because it writes its own JSONP response; UseHttpGet lets the
        /// client call it with a plain GET.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void GetLoanDetails()
        {
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                HybridDictionary paramList = new HybridDictionary();
                EasyPay.Model.DAO.IDao loanDetail = new EasyPay.Model.DAO.MsSql.LoanLedgerDetails();
                List<LoanDetails> loanDetailsList = new List<LoanDetails>();
                LoanDetailsList ld = new LoanDetailsList();
                List<LoanDetailsList> ll = new List<LoanDetailsList>();

                paramList["Mode"] = "D";
                paramList["Type"] = "LoanDistributionList";
                // Limits the rows to the employee who is logged in.
                paramList["EmpID"] = EasyPay.Users.LoginEmployeeId;
                string status = "";
                System.Data.DataTable dt = loanDetail.SelectData(paramList, out status);
                // When the query yields no table, ll stays empty and the client receives
                // mycallback([]).
                if (dt != null)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        LoanDetails ldet = new LoanDetails();
                        LoanBifergation lb = new LoanBifergation();
                        
                        // The release date is sent as a day-month-year string, not as a serialized
                        // DateTime.
                        ldet.DateofRelease = Conversion.C.Date(row["dateofrelease"]).ToString("dd-MM-yyyy");
                        ldet.LoanDistribution_pid = Conversion.C.Int(row["loandistribution_pid"]);
                        ldet.Loan_Description = row["loan_description"].ToString();
                        ldet.InterestType = row["InterrestType"].ToString();
                        ldet.LoanInstallment = Conversion.C.Dec(row["loaninstallment"]);
                        ldet.LoanAmount = Conversion.C.Dec(row["loanamount"]);
                        lb.Interest = Conversion.C.Dec(row["loaninterestrecover"]);
                        lb.Principal = Conversion.C.Dec(row["loanamountrecover"]);

                        // Only recovered principal is subtracted, not recovered interest; for
                        // example, a loan amount of 50000 with 20000 principal recovered gives
                        // 30000 outstanding.
                        lb.OutStanding = (Conversion.C.Dec(row["loanamount"]) - Conversion.C.Dec(row["loanamountrecover"]));
                        ldet.LoanBifergation = lb;
                        ldet.LoanAccountNumber = row["loanAccNumber"].ToString();
                        HybridDictionary paramList0 = new HybridDictionary();

                        paramList0["Mode"] = "D";
                        paramList0["Type"] = "LoanReleaseItem";
                        // Each distribution row triggers its own release lookup keyed by its pid,
                        // so a list of N loans runs N extra loads.
                        paramList0["LoanReleaseID"] = Conversion.C.Int(row["loandistribution_pid"]);
                        EasyPay.Model.IModel trans = new EasyPay.Model.M_LoanRelease();
                        trans.Load(paramList0);
                        if (trans.ResultType == EasyPay.Enums.Result.Success)
                        {
                            System.Data.DataTable dt1 = (System.Data.DataTable)trans.DataSource;
                            // Only the first returned row's interestrate is used.
                            ldet.InterestRate = Conversion.C.Dbl(dt1.Rows[0]["interestrate"].ToString());
                        }
                        loanDetailsList.Add(ldet);

                    }
                    ld.LoanDetails = loanDetailsList;
                    ll.Add(ld);
                }

                // Wraps the JSON in a call to mycallback, so the calling page must define a
                // function with that name.
                string result = "mycallback(" + serializer.Serialize(ll) + ")";
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/json";
                // The length is the byte count of the whole wrapped string in the response's own
                // encoding, not its character count.
                HttpContext.Current.Response.AddHeader("content-length", HttpContext.Current.Response.ContentEncoding.GetByteCount(result).ToString());
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.Write(result);
                // Ends the request here so that nothing further is appended after the written
                // payload.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
  }
}
