/*
 * Keeps a set of per-user numbers and one flag in ASP.NET session state, so a value written in one
 * request can be read in a later request of the same session. Each getter passes a fixed number to
 * a.j and reads the session entry under the result through Conversion.C.Dbl or Conversion.C.Bool,
 * and its setter writes to that same entry. No two getter/setter pairs pass the same number to
 * a.j. Every call must run inside a request where HttpContext.Current and its Session are
 * available.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Writes under -203152285, a number that none of the getters below pass to a.j, so nothing
        /// here reads this value back.
        /// </summary>
        private static void SetResGrossSalary19(double value) {
            // Assigning a double to the session indexer stores it boxed as an object, which is why
            // each getter has to convert what it reads rather than cast it.
            HttpContext.Current.Session[a.j(-203152285)] = value;
        }
        /// <summary>
        /// Reads back what SetPFLimit stores, since both use key -203152335. A getter and its
        /// setter must always use the same key, so change both together.
        /// </summary>
        private static double GetPFLimit() {
            // The session indexer returns null for a key that was never set, so an unset limit
            // comes back as whatever Conversion.C.Dbl yields for null; this method adds no default
            // of its own.
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203152335)]);
        }
        /// <summary>
        /// The write lands in the session object at once, so a GetPFLimit call later in the same
        /// request already sees the new value.
        /// </summary>
        private static void SetPFLimit(double value) {
            HttpContext.Current.Session[a.j(-203152335)] = value;
        }
        /// <summary>
        /// Pairs with SetPFLimit1819 through key -203151908. The getters come before their
        /// setters throughout: GetPFLimit1819/SetPFLimit1819, GetBalance/SetBalance and so on
        /// through sv/sw.
        /// </summary>
        private static double GetPFLimit1819() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151908)]);
        }
        private static void SetPFLimit1819(double value) {
            HttpContext.Current.Session[a.j(-203151908)] = value;
        }
        /// <summary>
        /// A second SetBalance call replaces the first, so GetBalance returns only the latest value
        /// written in the session, with no history kept.
        /// </summary>
        private static double GetBalance() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151898)]);
        }
        private static void SetBalance(double value) {
            HttpContext.Current.Session[a.j(-203151898)] = value;
        }
        /// <summary>
        /// Match each short-named getter to its setter by the number passed to a.j rather than by
        /// the name; rp and rq both use -203151990.
        /// </summary>
        private static double rp() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151990)]);
        }
        private static void rq(double value) {
            HttpContext.Current.Session[a.j(-203151990)] = value;
        }
        private static double rr() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203152052)]);
        }
        private static void rs(double value) {
            HttpContext.Current.Session[a.j(-203152052)] = value;
        }
        private static double rt() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203152105)]);
        }
        private static void ru(double value) {
            HttpContext.Current.Session[a.j(-203152105)] = value;
        }
        private static double rv() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203152072)]);
        }
        private static void rw(double value) {
            HttpContext.Current.Session[a.j(-203152072)] = value;
        }
        /// <summary>
        /// The numbers are not in numeric order: rx uses -203151625, lower than the -203152072 of
        /// rv just above, so a pair's key cannot be inferred from its neighbours.
        /// </summary>
        private static double rx() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151625)]);
        }
        private static void ry(double value) {
            HttpContext.Current.Session[a.j(-203151625)] = value;
        }
        private static double rz() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151715)]);
        }
        private static void sa(double value) {
            HttpContext.Current.Session[a.j(-203151715)] = value;
        }
        private static double sb() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151807)]);
        }
        private static void sc(double value) {
            HttpContext.Current.Session[a.j(-203151807)] = value;
        }
        private static double sd() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151746)]);
        }
        private static void se(double value) {
            HttpContext.Current.Session[a.j(-203151746)] = value;
        }
        private static double sf() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151815)]);
        }
        private static void sg(double value) {
            HttpContext.Current.Session[a.j(-203151815)] = value;
        }
        private static double sh() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151398)]);
        }
        private static void si(double value) {
            HttpContext.Current.Session[a.j(-203151398)] = value;
        }
        private static double sj() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151463)]);
        }
        private static void sk(double value) {
            HttpContext.Current.Session[a.j(-203151463)] = value;
        }
        private static double sl() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151435)]);
        }
        private static void sm(double value) {
            HttpContext.Current.Session[a.j(-203151435)] = value;
        }
        private static double sn() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151537)]);
        }
        private static void so(double value) {
            HttpContext.Current.Session[a.j(-203151537)] = value;
        }
        private static double sp() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151505)]);
        }
        private static void sq(double value) {
            HttpContext.Current.Session[a.j(-203151505)] = value;
        }
        private static double sr() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203151565)]);
        }
        private static void ss(double value) {
            HttpContext.Current.Session[a.j(-203151565)] = value;
        }
        /// <summary>
        /// Reusing any of the 22 numbers in this class for a new pair would make two pairs share
        /// one session entry, each overwriting the other's value.
        /// </summary>
        private static double st() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203153198)]);
        }
        private static void su(double value) {
            HttpContext.Current.Session[a.j(-203153198)] = value;
        }
        private static double sv() {
            return Conversion.C.Dbl(HttpContext.Current.Session[a.j(-203153165)]);
        }
        private static void sw(double value) {
            HttpContext.Current.Session[a.j(-203153165)] = value;
        }
        /// <summary>
        /// An unset key gives null from the session indexer, so the result then depends on what
        /// Conversion.C.Bool returns for null, not on any default chosen here.
        /// </summary>
        private static bool IsHigherRateApplied() {
            return Conversion.C.Bool(HttpContext.Current.Session[a.j(-203153257)]);
        }
        /// <summary>
        /// Stores a boxed bool under key -203153257, which IsHigherRateApplied reads back. A
        /// double written to this key would still go through the Bool conversion on read.
        /// </summary>
        private static void SetHigherRateApplied(bool value) {
            // The flag stays in the session until a later call overwrites it or the session ends;
            // nothing here clears it.
            HttpContext.Current.Session[a.j(-203153257)] = value;
        }
    }
}
