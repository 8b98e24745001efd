/*
 * Keeps a set of numeric figures and one flag in the ASP.NET session of the current user, so
 * values written while one request is handled can be read back on later requests of the same
 * session. Each private static property maps to one session key prefixed "tdsForm1_". Its setter
 * stores the value under that key, and its getter reads the stored object back through
 * Conversion.C. The properties hold no data themselves: the state lives in the session dictionary,
 * reached through HttpContext.Current at the moment of each call.
 */
namespace CALDABEX.Model.DAO
{
	public partial class TDSFunctions
	{
        /// <summary>
        /// Each accessor goes through HttpContext.Current, so it works only while a request with
        /// session state is being handled. On a background thread, or with session state turned
        /// off, Current or Session is null and the access throws a NullReferenceException.
        /// </summary>
        private static double Principal
        {
            get
            {
                // The getter passes the raw session object to Conversion.C.Dbl and returns the
                // result, so the value seen for a key that was never set depends on that method.
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_principal"]);
            }
            set
            {
                // The setter boxes the double and stores it under the same key the getter reads.
                // The two literals must stay identical, or the getter reads a different entry from
                // the one written.
                System.Web.HttpContext.Current.Session["tdsForm1_principal"] = value;
            }
        }
        /// <summary>
        /// Although the property is static, values are kept per session, not per process: two users
        /// calling Interest at once read and write separate session dictionaries.
        /// </summary>
        private static double Interest
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_interest"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_interest"] = value;
            }
        }
        /// <summary>
        /// Writing one property does not recompute any other. For example, setting
        /// LateSubmissionFee leaves TotalTaxPayable at whatever was last stored, so callers must
        /// set dependent figures themselves, in the order their calculation needs.
        /// </summary>
        private static double LateSubmissionFee
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_lateSubmissionFee"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_lateSubmissionFee"] = value;
            }
        }
        private static double TdsPayable
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_tdsPayable"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_tdsPayable"] = value;
            }
        }
        private static double TdsSurcharge
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_tdsSurcharge"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_tdsSurcharge"] = value;
            }
        }
        private static double MedicalAllowance
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_medicalAllowance"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_medicalAllowance"] = value;
            }
        }
        private static double EduCess
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_eduCess"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_eduCess"] = value;
            }
        }
        /// <summary>
        /// IncomeTax, Interest and InterestOnTax use the distinct keys "tdsForm1_incomeTax",
        /// "tdsForm1_interest" and "tdsForm1_interestOnTax", so writing one never overwrites
        /// another.
        /// </summary>
        private static double IncomeTax
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_incomeTax"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_incomeTax"] = value;
            }
        }
        private static double Apport
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_apport"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_apport"] = value;
            }
        }
        private static double ShedActReserve
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_shedActReserve"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_shedActReserve"] = value;
            }
        }
        private static double LfcDeduction
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_lfcDeduction"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_lfcDeduction"] = value;
            }
        }
        private static double StdDeduction
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_stdDeduction"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_stdDeduction"] = value;
            }
        }
        private static double CalculatedTax
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_calculatedTax"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_calculatedTax"] = value;
            }
        }
        private static double TaxRebateInSec87A
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_taxRebateInSec87A"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_taxRebateInSec87A"] = value;
            }
        }
        /// <summary>
        /// The key for TaxReliefInSec89 includes the characters "()", so code that reads this
        /// figure straight from the session has to use that exact text.
        /// </summary>
        private static double TaxReliefInSec89
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_taxReliefInSec89()"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_taxReliefInSec89()"] = value;
            }
        }
        private static double NetTaxPayable
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_netTaxPayable"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_netTaxPayable"] = value;
            }
        }
        private static double InterestOnTax
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_interestOnTax"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_interestOnTax"] = value;
            }
        }
        /// <summary>
        /// TotalTaxPayable is a plain stored value like the rest; reading it returns only what some
        /// caller last assigned, never a sum of the other properties.
        /// </summary>
        private static double TotalTaxPayable
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_totalTaxPayable"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_totalTaxPayable"] = value;
            }
        }
        private static double DeferredTax
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_deferredTax"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_deferredTax"] = value;
            }
        }
        /// <summary>
        /// The key here is "tdsForm1_salaryReceivd", which differs from the property name, so a
        /// lookup that builds the key from the property name would miss this entry.
        /// </summary>
        private static double SalaryReceived
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_salaryReceivd"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_salaryReceivd"] = value;
            }
        }
        /// <summary>
        /// The key for CommUnderSec17 is "tdsForm1_commUnDerSec17(1)", with its own spelling and
        /// the "(1)" suffix, and any direct session access must match it character for character.
        /// </summary>
        private static double CommUnderSec17
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_commUnDerSec17(1)"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_commUnDerSec17(1)"] = value;
            }
        }
        private static double PerquisitesOfRepay
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_perquisitesOfRepay"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_perquisitesOfRepay"] = value;
            }
        }
        private static double Profits
        {
            get
            {
                return Conversion.C.Dbl(System.Web.HttpContext.Current.Session["tdsForm1_profits"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["tdsForm1_profits"] = value;
            }
        }
        /// <summary>
        /// This is the only bool in the set. It is stored as a boxed bool and read back through
        /// Conversion.C.Bool rather than Dbl.
        /// </summary>
        private static bool ShowAssessedBlock
        {
            get
            {
                return Conversion.C.Bool(System.Web.HttpContext.Current.Session["tdsForm1_showAsessedBlock"]);
            }
            set
            {
                // The key reads "tdsForm1_showAsessedBlock". Anything that sets or checks this
                // flag outside the property must use that spelling, or it will touch a separate
                // session entry.
                System.Web.HttpContext.Current.Session["tdsForm1_showAsessedBlock"] = value;
            }
        }
    }
}
