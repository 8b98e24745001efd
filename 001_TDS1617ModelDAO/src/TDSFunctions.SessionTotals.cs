/*
 * Keeps per-user running totals and payment figures for the partial class TDSFunctions in ASP.NET
 * session state, not in fields. Each property reads and writes one session entry, with its key
 * built by a.j from a fixed integer. Because the storage is the session, these static properties
 * hold separate values for each user session and keep them across requests until a setter
 * overwrites them. Every getter passes the stored object through a Conversion.C method, Dbl or
 * Bool, and returns its result. Calls need a live request, since HttpContext.Current is null on
 * threads outside one.
 */
using System.Web;


namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// The getter and setter must pass the same integer to a.j, or a write lands under one key
        /// and the next read looks under another. Each property here uses its own integer, and all
        /// of them are distinct, so no two properties share an entry.
        /// </summary>
        private static double total_earning
        {
            // If nothing has been stored yet, the session indexer yields null, and that null is
            // what Conversion.C.Dbl receives.
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686526)]);
            }
            set
            {
                // The double is boxed into the session as an object, so each read has to convert
                // it back rather than cast the stored value directly.
                HttpContext.Current.Session[a.j(1272686526)] = value;
            }
        }
        private static double total_deduction
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686560)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686560)] = value;
            }
        }
        /// <summary>
        /// A value written here is not worked out from the earning and deduction totals; whoever
        /// sets it must keep the three in step.
        /// </summary>
        private static double total_net
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686349)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686349)] = value;
            }
        }
        private static double total_days
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686380)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686380)] = value;
            }
        }
        private static double total_works
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686445)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686445)] = value;
            }
        }
        /// <summary>
        /// The name is kept as it stands; the code shows only that it holds a double in session
        /// under its own key.
        /// </summary>
        private static double H_T_R
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686259)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686259)] = value;
            }
        }
        private static double H_P_P
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686327)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686327)] = value;
            }
        }
        private static double VI_II_Instalment_Recovered
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686098)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686098)] = value;
            }
        }
        private static double HBA_Recovered
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686127)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686127)] = value;
            }
        }
        private static double MCA_Recovered
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686158)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686158)] = value;
            }
        }
        /// <summary>
        /// This property and Arrears_Interest below use separate keys, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private static double Arrears_deduction
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685967)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685967)] = value;
            }
        }
        private static double Interest_deduction
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685995)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685995)] = value;
            }
        }
        private static double Arrears_Interest
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272686053)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272686053)] = value;
            }
        }
        /// <summary>
        /// The payment figures from here through Govt_Group_Ins_Payment follow the same
        /// read-convert and box-write pattern as the totals above.
        /// </summary>
        private static double GPF_Payment
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685829)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685829)] = value;
            }
        }
        private static double CPF_Payment
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685865)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685865)] = value;
            }
        }
        private static double Govt_Ins_Payment
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685894)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685894)] = value;
            }
        }
        private static double Govt_Group_Ins_Payment
        {
            get
            {
                return Conversion.C.Dbl(HttpContext.Current.Session[a.j(1272685929)]);
            }
            set
            {
                HttpContext.Current.Session[a.j(1272685929)] = value;
            }
        }
        /// <summary>
        /// This is the only property that is not a double. Its stored value goes through
        /// Conversion.C.Bool instead of Dbl, and a bool is boxed on write.
        /// </summary>
        private static bool IS_Payment
        {
            get
            {
                return Conversion.C.Bool(HttpContext.Current.Session[a.j(1272685709)]);
            }
            set
            {
                // If session state is turned off for the page, HttpContext.Current.Session is null
                // and this write throws instead of storing the flag.
                HttpContext.Current.Session[a.j(1272685709)] = value;
            }
        }
    }
}
