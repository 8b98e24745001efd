/*
 * Builds a query text, runs it through dataTier and returns the resulting DataSet. The layout is
 * chosen by comparing one selector entry of a HybridDictionary against a series of constants. All
 * literal text comes from StringTable.jj; between those pieces the code splices dictionary values
 * converted by ValueConverter, fields of Users such as CompanyID and UserID, and the formatted
 * current time. A few layouts run a helper query first and write its result back into the caller's
 * dictionary, where later text or the caller reads it, so one dictionary carries inputs in and
 * results out. A non-dictionary argument or an unmatched selector returns null without calling the
 * data tier.
 */
#region NameSpace

using System;
using System.Data;
using System.Collections.Specialized;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Data.Odbc;
using System.Data.OleDb;
using NHibernate;
using NHibernate.Criterion;
using System.Resources; 

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public partial class WF_LAConfig : BaseDao, IDao
    {
        /// <summary>
        /// This explicitly implements IDao.SelectDataSet, so it is reachable only through an IDao
        /// reference. The jj(143289925) entry is read as a string and compared with one constant
        /// per branch, from top to bottom. The first equal branch builds its text, executes it and
        /// returns, so at most one branch runs per call. The DataSet returned is the one from that
        /// branch's final ExecuteDataSet call.
        /// </summary>
        DataSet IDao.SelectDataSet(object p_cObject, out string p_cError)
        {
            #region Local Variables
            // An out parameter must be assigned on every path, including the null return at the
            // end. It stays empty when no dataTier call is made, for example when the argument is
            // not a HybridDictionary or when no selector constant matches.
            p_cError = string.Empty;
            #endregion
            // The is test is false for null as well as for any other type. Either case skips every
            // branch and reaches the final return null.
            if (p_cObject is HybridDictionary)
            {
                // The cast keeps the caller's own dictionary instance. Entries this method writes
                // (the lookup table, the joined list, the count and the reset start date) are
                // therefore still visible to the caller after the call returns.
                HybridDictionary lcParameters = (HybridDictionary)p_cObject;
                // This is the shortest shape of branch: one fixed text with Users.CompanyID
                // spliced in, executed directly. It needs no dictionary entry other than the
                // selector.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(144070698))
                {
                    string ls_sql = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146523727);
                    // Users.CompanyID appears twice: inside the opening part and again at the very
                    // end after jj(146523697). The branch selected by jj(146292654) further down
                    // has the same shape and changes only its middle constant.
                    ls_sql = ls_sql + StringTable.jj(146523697) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch builds the text in stages. It starts with a prefix scoped by
                // Users.CompanyID, adds an optional narrowing by one of two ids and a flag-chosen
                // variant, then fixed middle parts and an optional large block. A separate lookup
                // query runs before the main text is executed. The jj(143282841) integer and the
                // jj(145471340) and jj(145471287) strings recur in nearly every stage, so all
                // three should be supplied.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146523850))
                {
                    string ls_sql = string.Empty;
                    // The same two-part opening, jj(143228316) followed by jj(143392615) +
                    // Users.CompanyID + jj(143279983), starts several other branches too. A change
                    // to it usually has to be repeated in each of them.
                    ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    // At most one of the two narrowing fragments is added. The jj(143389106) entry
                    // wins when it is present and above zero; otherwise jj(143289972) is used
                    // under the same test. Example: jj(143389106)=0 and jj(143289972)=12 fails the
                    // first test and appends the second fragment with 12. If both are absent, zero
                    // or negative, nothing is added.
                    if (lcParameters.Contains(StringTable.jj(143389106)) && ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) > 0)
                    {
                        // Both alternatives end with jj(143331888) but open with different
                        // constants. The chosen id therefore lands in a different fragment
                        // depending on which key supplied it.
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    // The flag picks one of two variants. Both splice the integer and the two
                    // strings, but only the true variant also adds Users.CompanyID and the
                    // jj(146523119) string, closed by jj(146523133).
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(145449554)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146523808) + Users.CompanyID + StringTable.jj(143123125) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                            + StringTable.jj(146522955) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143286483) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)])
                            + StringTable.jj(146522936) + ValueConverter.Str(lcParameters[StringTable.jj(146523119)]) + StringTable.jj(146523133);
                    }
                    else
                    {
                        // The false variant splices only the integer and the two strings, with
                        // jj(144091559) between the integer and the first string.
                        ls_sql = ls_sql + StringTable.jj(146522478) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(144091559)
                            + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143286483) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]);
                    }
                    // The middle parts are always appended, in this order, after whichever variant
                    // the flag chose. They reuse the same integer and string pair but put
                    // jj(143166498) between the strings, where the variants used jj(143286483).
                    ls_sql = ls_sql + StringTable.jj(146526028) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525934)
                        + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]);
                    ls_sql += StringTable.jj(146525907);
                    // This second middle part follows the first one's pattern and closes with
                    // jj(146525238). The part after it adds only the integer, closed by
                    // jj(143290113).
                    ls_sql = ls_sql + StringTable.jj(146525666) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256)
                        + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146525238);
                    ls_sql = ls_sql + StringTable.jj(146525413) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143290113);
                    // Everything from here up to the lookup is added only when the jj(143174654)
                    // entry equals the constant; otherwise the text goes straight from the middle
                    // parts to execution. Inside the block, four near-identical segments follow
                    // one another, each with its own opening and closing constants.
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143174654)]) == StringTable.jj(146524519))
                    {
                        // The block opens with the two strings and Users.CompanyID but not the
                        // integer, followed by the fixed connector jj(146524276).
                        ls_sql = ls_sql + StringTable.jj(146524540) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(146524545)
                            + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146524572) + Users.CompanyID;
                        ls_sql += StringTable.jj(146524276);
                        ls_sql = ls_sql + StringTable.jj(146524219) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146530138);
                        // Each of the four segments ends with the same optional piece, added when
                        // the jj(146530239) entry equals jj(143289167). The dictionary does not
                        // change between the four tests, so either every segment gets the piece or
                        // none does.
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146529832);
                        // jj(146529942) separates consecutive segments. It follows the first,
                        // second and third closing constants, while the fourth segment is followed
                        // by jj(146518737) instead.
                        ls_sql += StringTable.jj(146529942);
                        ls_sql = ls_sql + StringTable.jj(146529572) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146530138);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146515350);
                        ls_sql += StringTable.jj(146529942);
                        ls_sql = ls_sql + StringTable.jj(146515192) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146530138);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146516778);
                        ls_sql += StringTable.jj(146529942);
                        ls_sql = ls_sql + StringTable.jj(146516892) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146530138);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146518737);
                        // ls_Sub is built from three constants and spliced twice. The first copy
                        // follows jj(143105129) bare; the second follows jj(143105144) and is
                        // closed by jj(143290113). Building it once keeps the two copies
                        // identical.
                        string ls_Sub = StringTable.jj(146518331);
                        ls_Sub += StringTable.jj(146518126);
                        ls_Sub += StringTable.jj(146518238);
                        ls_sql = ls_sql + StringTable.jj(143105129) + ls_Sub;
                        ls_sql = ls_sql + StringTable.jj(143105144) + ls_Sub + StringTable.jj(143290113);
                        ls_sql = ls_sql + StringTable.jj(143852779) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143290113);
                        // The block's tail repeats the integer-and-strings pattern of the middle
                        // parts with different closing constants. The last line splices the
                        // integer alone and closes with jj(146521299).
                        ls_sql = ls_sql + StringTable.jj(146518167) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256)
                            + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146522047);
                        ls_sql = ls_sql + StringTable.jj(146521815) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256)
                            + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146521598);
                        ls_sql = ls_sql + StringTable.jj(146521104) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146521299);
                    }
                    // A second, separate query is built here for a lookup table. It combines the
                    // integer, Users.CompanyID and two dates from jj(144153024) and jj(144152971),
                    // each formatted with its own format constant. The same pair of format
                    // constants is used again in the date-range branch below.
                    string ls_Lookup = StringTable.jj(146520938) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146521085) + Users.CompanyID
                        + StringTable.jj(146521020) + ValueConverter.Date(lcParameters[StringTable.jj(144153024)]).ToString(StringTable.jj(143263549))
                        + StringTable.jj(145190307) + ValueConverter.Date(lcParameters[StringTable.jj(144152971)]).ToString(StringTable.jj(146520987)) + StringTable.jj(143274813);
                    // The lookup runs before the main query, and its DataTable is stored in the
                    // caller's dictionary under jj(146520701). Nothing later in this method reads
                    // that entry, so it is there for the caller. Both calls write p_cError, so
                    // after return it holds what the main ExecuteDataSet wrote.
                    lcParameters[StringTable.jj(146520701)] = dataTier.ExecuteDataTable(ls_Lookup, out p_cError);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch first collects a list of values from a helper query. It then splices
                // that list into many places of a main text laid out much like the previous
                // branch.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146520653))
                {
                    // The list entry is reset before the loop because the dictionary belongs to
                    // the caller. Without the reset, a value left from an earlier call would be
                    // prefixed to the new list.
                    lcParameters[StringTable.jj(146520619)] = string.Empty;
                    // The helper query depends only on the jj(143282841) integer, closed by
                    // jj(144407647).
                    string tsql = StringTable.jj(146520576) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(144407647);
                    DataTable th = dataTier.ExecuteDataTable(tsql, out p_cError);
                    // Each row appends the separator jj(143288297) and then the row's
                    // jj(143285948) column, in DataTable row order. Example: rows holding 4 then 9
                    // give the separator, 4, the separator, 9, before trimming.
                    for (int tI = 0; tI < th.Rows.Count; tI++)
                    {
                        lcParameters[StringTable.jj(146520619)] = ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(143288297) + ValueConverter.Str(th.Rows[tI][StringTable.jj(143285948)]);
                    }
                    // Trim(',') removes comma characters from both ends of the accumulated text
                    // and leaves the middle alone. With no rows the entry stays empty, and every
                    // later splice of it inserts nothing.
                    lcParameters[StringTable.jj(146520619)] = ValueConverter.Str(lcParameters[StringTable.jj(146520619)]).Trim(',');
                    string ls_sql = string.Empty;
                    // This branch opens with jj(146520788), where the others use jj(143228316),
                    // before the shared company fragment and the same optional narrowing.
                    ls_sql = StringTable.jj(146520788);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143389106)) && ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    // The flag choice matches the previous branch, except that the joined list is
                    // inserted ahead of the integer in both variants.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(145449554)]))
                    {
                        // The list is spliced right after jj(146520436) and before jj(146507547).
                        // An empty list leaves those two constants adjacent.
                        ls_sql = ls_sql + StringTable.jj(146520436) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(146507547)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146522955) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                            + StringTable.jj(143286483) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146522936)
                            + ValueConverter.Str(lcParameters[StringTable.jj(146523119)]) + StringTable.jj(146523133);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146507717) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(146507547)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(144091559) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                            + StringTable.jj(143286483) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]);
                    }
                    // Each middle part splices the list before the integer, with jj(144449084)
                    // between them, and then the two strings.
                    ls_sql = ls_sql + StringTable.jj(146507168) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(144449084)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525934) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                        + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]);
                    // This part splices only the list, framed by jj(146506606) and jj(146506709).
                    ls_sql = ls_sql + StringTable.jj(146506606) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(146506709);
                    ls_sql = ls_sql + StringTable.jj(146506339) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(144449084)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                        + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146525238);
                    ls_sql = ls_sql + StringTable.jj(146506481) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(146509671)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143290113);
                    // As in the previous branch, the large block is added only when jj(143174654)
                    // equals the constant. Here each segment also repeats the list between many
                    // constants.
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143174654)]) == StringTable.jj(146524519))
                    {
                        // This block opens with the two strings and closes with jj(146509421),
                        // instead of ending with Users.CompanyID as the previous branch does.
                        ls_sql = ls_sql + StringTable.jj(146509659) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)]) + StringTable.jj(146524545)
                            + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146509421);
                        ls_sql += StringTable.jj(146524276);
                        ls_sql = ls_sql + StringTable.jj(146509389) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146509135);
                        // In this segment the list appears ten times and the integer once, after
                        // jj(146510096). The list is read from the dictionary at each splice, so
                        // all ten copies are identical.
                        ls_sql = ls_sql + StringTable.jj(146508935) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146508467) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146508092) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146511840) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146511563) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510741) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510418) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510096) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                            + StringTable.jj(146510293) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510219) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509904) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509842);
                        // The optional piece and the jj(146529942) separators follow the same
                        // order as in the previous branch.
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146509952);
                        ls_sql += StringTable.jj(146529942);
                        // The second segment keeps the first segment's order of list and integer
                        // with a few constants swapped, and it also carries ten copies of the
                        // list.
                        ls_sql = ls_sql + StringTable.jj(146513896) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146513652);
                        ls_sql = ls_sql + StringTable.jj(146512950) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146508467) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146512429) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146511889) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146302917) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146302171) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301798) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301530) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                            + StringTable.jj(146510293) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301470) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509904) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301606);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146515350);
                        ls_sql += StringTable.jj(146529942);
                        // The third segment has the same layout with its own opening constants and
                        // again ten copies of the list.
                        ls_sql = ls_sql + StringTable.jj(146301271) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146301011);
                        ls_sql = ls_sql + StringTable.jj(146304922) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146508467) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146304402) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146511840) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146303558) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146302171) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146306853) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301530) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                            + StringTable.jj(146510293) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510219) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509904) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509842);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146516778);
                        ls_sql += StringTable.jj(146529942);
                        // The fourth segment follows the same layout, closes with jj(146509842),
                        // and is followed by jj(146518737) rather than a separator.
                        ls_sql = ls_sql + StringTable.jj(146306585) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146306533);
                        ls_sql = ls_sql + StringTable.jj(146305831) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146305373) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146305497) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146309005) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146308465) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146302171) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146307675) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146510096) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                            + StringTable.jj(146510293) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146301470) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509904) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)])
                            + StringTable.jj(146509842);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(146530239)]) == StringTable.jj(143289167))
                        {
                            ls_sql += StringTable.jj(146530196);
                        }
                        ls_sql += StringTable.jj(146518737);
                        string ls_Sub = StringTable.jj(146518331);
                        ls_Sub += StringTable.jj(146518126);
                        // Unlike the previous branch, the third part of ls_Sub ends with the list
                        // closed by jj(143290113). Both splices below therefore carry the list as
                        // well.
                        ls_Sub = ls_Sub + StringTable.jj(146307359) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(143290113);
                        ls_sql = ls_sql + StringTable.jj(143105129) + ls_Sub;
                        ls_sql = ls_sql + StringTable.jj(143105144) + ls_Sub + StringTable.jj(143290113);
                        ls_sql = ls_sql + StringTable.jj(143852779) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143290113);
                        // The tail parts here put the list before the integer and the strings,
                        // mirroring the tail of the previous branch.
                        ls_sql = ls_sql + StringTable.jj(146307534) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(144449084)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                            + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146522047);
                        ls_sql = ls_sql + StringTable.jj(146307324) + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(144449084)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146525256) + ValueConverter.Str(lcParameters[StringTable.jj(145471340)])
                            + StringTable.jj(143166498) + ValueConverter.Str(lcParameters[StringTable.jj(145471287)]) + StringTable.jj(146521598);
                        // The list is appended once more on this last line before execution,
                        // closed by jj(146294720).
                        ls_sql = ls_sql + StringTable.jj(146521104) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146294765)
                            + ValueConverter.Str(lcParameters[StringTable.jj(146520619)]) + StringTable.jj(146294720);
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch formats a date range and a scope value once, then reuses them
                // throughout one long text.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143385234))
                {
                    string ls_sql = string.Empty;
                    // Each bound is the formatted date wrapped in jj(143288107) on both sides. The
                    // format is AppManager.DbDateFormat rather than a StringTable constant, and
                    // because the wrapping is already done, ls_From and ls_To can be spliced
                    // without adding delimiters again.
                    string ls_From = StringTable.jj(143288107) + ValueConverter.Date(lcParameters[StringTable.jj(143327691)]).ToString(AppManager.DbDateFormat) + StringTable.jj(143288107);
                    string ls_To = StringTable.jj(143288107) + ValueConverter.Date(lcParameters[StringTable.jj(143327635)]).ToString(AppManager.DbDateFormat) + StringTable.jj(143288107);
                    // ls_Branch starts as the text of Users.CompanyID. A positive jj(143385511)
                    // replaces it with that entry's string. Otherwise a positive jj(143289972)
                    // replaces it with jj(142871135) + the number + jj(143331888). Example: with
                    // jj(143385511) absent and jj(143289972)=5, ls_Branch becomes that composite
                    // fragment around 5, and every splice below receives the fragment rather than
                    // a bare id.
                    string ls_Branch = ValueConverter.Str(Users.CompanyID);
                    if (lcParameters.Contains(StringTable.jj(143385511)) && ValueConverter.Int(lcParameters[StringTable.jj(143385511)]) > 0)
                    {
                        ls_Branch = ValueConverter.Str(lcParameters[StringTable.jj(143385511)]);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_Branch = StringTable.jj(142871135) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    // A fixed opening comes first, then two parts that each splice the
                    // jj(143311421) integer and ls_Branch, each closed by jj(143331888).
                    ls_sql += StringTable.jj(146294672);
                    ls_sql = ls_sql + StringTable.jj(146294364) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146294127) + ls_Branch + StringTable.jj(143331888);
                    ls_sql = ls_sql + StringTable.jj(146294096) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146294127) + ls_Branch + StringTable.jj(143331888);
                    // The default ls_Range is assembled from both bounds, the jj(143331355)
                    // integer and ls_Branch.
                    string ls_Range = StringTable.jj(146293857) + ls_From + StringTable.jj(143288242);
                    ls_Range = ls_Range + StringTable.jj(146293996) + ls_To + StringTable.jj(146293588);
                    ls_Range = ls_Range + StringTable.jj(146293567) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(142935789) + ls_Branch;
                    // When the jj(143385086) key exists and is true, ls_Range is rebuilt with
                    // different constants. The first assignment replaces the default text instead
                    // of extending it. The same test is made twice more below to pick matching
                    // prefixes, so all three choices agree.
                    if (lcParameters.Contains(StringTable.jj(143385086)) && ValueConverter.Bool(lcParameters[StringTable.jj(143385086)]))
                    {
                        ls_Range = StringTable.jj(146293675) + ls_From + StringTable.jj(143288242);
                        ls_Range = ls_Range + StringTable.jj(146293300) + ls_To + StringTable.jj(146293588);
                        ls_Range = ls_Range + StringTable.jj(143284752) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146293402) + ls_Branch;
                    }
                    // This part splices ls_Branch and the jj(143311421) integer, closed by
                    // jj(143290841). The prefix chosen next must match the ls_Range form built
                    // above.
                    ls_sql = ls_sql + StringTable.jj(146293077) + ls_Branch + StringTable.jj(143159978) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143290841);
                    if (lcParameters.Contains(StringTable.jj(143385086)) && ValueConverter.Bool(lcParameters[StringTable.jj(143385086)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146296599) + ls_Range;
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(142946425) + ls_Range;
                    }
                    // The run of parts that follows splices ls_Branch, the integer and the bounds
                    // repeatedly. ls_To appears twice on one line and ls_From twice on the next.
                    ls_sql = ls_sql + StringTable.jj(146296734) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143290841);
                    ls_sql = ls_sql + StringTable.jj(146296405) + ls_Branch + StringTable.jj(143268979) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143286483);
                    ls_sql = ls_sql + StringTable.jj(146296104) + ls_From + StringTable.jj(146296114) + ls_To + StringTable.jj(146296089);
                    ls_sql = ls_sql + StringTable.jj(146296260) + ls_From + StringTable.jj(146296270) + ls_To + StringTable.jj(146296244);
                    ls_sql = ls_sql + StringTable.jj(146296260) + ls_From + StringTable.jj(146296211) + ls_To + StringTable.jj(146295928) + ls_To + StringTable.jj(146295844);
                    ls_sql = ls_sql + StringTable.jj(146296260) + ls_From + StringTable.jj(146295821) + ls_To + StringTable.jj(146296043) + ls_From + StringTable.jj(146296022);
                    ls_sql = ls_sql + StringTable.jj(146295986) + ls_Branch + StringTable.jj(143159978) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143290841);
                    // Both long lines use ls_From and ls_To in the same pattern and splice the
                    // jj(143311421) integer twice. They differ only in the opening constant and in
                    // the constant that follows the last ls_To.
                    ls_sql = ls_sql + StringTable.jj(146295121) + ls_Branch + StringTable.jj(146294909) + ls_From + StringTable.jj(146294825) + ls_From
                        + StringTable.jj(146294795) + ls_To + StringTable.jj(146294825) + ls_To + StringTable.jj(146294795) + ls_From + StringTable.jj(146294998) + ls_To
                        + StringTable.jj(146294960) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146298703)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146298843);
                    ls_sql = ls_sql + StringTable.jj(146298799) + ls_Branch + StringTable.jj(146294909) + ls_From + StringTable.jj(146294825) + ls_From
                        + StringTable.jj(146294795) + ls_To + StringTable.jj(146294825) + ls_To + StringTable.jj(146294795) + ls_From + StringTable.jj(146294998) + ls_To
                        + StringTable.jj(146298615) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146298703)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146298843);
                    ls_sql += StringTable.jj(146298509);
                    // The flag is tested a third time here to pick the prefix in front of
                    // ls_Range. Both forms close with jj(143290113).
                    ls_sql = ls_sql + StringTable.jj(146298259) + ls_Branch + StringTable.jj(143286099) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]);
                    if (lcParameters.Contains(StringTable.jj(143385086)) && ValueConverter.Bool(lcParameters[StringTable.jj(143385086)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146297924) + ls_Range + StringTable.jj(143290113);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146298027) + ls_Range + StringTable.jj(143290113);
                    }
                    // The jj(143331355) integer joins ls_Branch and the jj(143311421) integer in
                    // this part.
                    ls_sql = ls_sql + StringTable.jj(146297691) + ls_Branch + StringTable.jj(144389248) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)])
                        + StringTable.jj(146297545) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146297500);
                    ls_sql = ls_sql + StringTable.jj(146297149) + ls_Branch;
                    ls_sql += StringTable.jj(146297310);
                    ls_sql = ls_sql + StringTable.jj(146297015) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146300881) + ls_Branch + StringTable.jj(146300419);
                    ls_sql += StringTable.jj(146300668);
                    // ls_Detail depends on the jj(143384610) entry. Any of three constants gives
                    // one layout, a fourth gives another, and anything else leaves it empty.
                    // Whatever the case, one of two flag-dependent endings is appended next, so
                    // even the empty case ends up with text.
                    string ls_Detail = string.Empty;
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(143384633) || ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(143384588) || ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(143384595))
                    {
                        // Besides the bounds, ls_Branch and the integer, this layout also splices
                        // the jj(143385592) entry as a string.
                        ls_Detail = StringTable.jj(146300553) + ls_From + StringTable.jj(143286483) + ls_To + StringTable.jj(146300057) + ls_From + StringTable.jj(143286483) + ls_To
                            + StringTable.jj(146299739) + ls_From + StringTable.jj(146299879) + ls_To + StringTable.jj(146299828) + ls_Branch + StringTable.jj(143159978)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146299444) + ValueConverter.Str(lcParameters[StringTable.jj(143385592)]) + StringTable.jj(146299419);
                        // The extra piece is added when jj(143331526) equals jj(146299261). The
                        // first layout then closes with jj(146299198), while the second layout has
                        // no closing constant.
                        if (ValueConverter.Str(lcParameters[StringTable.jj(143331526)]) == StringTable.jj(146299261))
                        {
                            ls_Detail += StringTable.jj(146299206);
                        }
                        ls_Detail += StringTable.jj(146299198);
                    }
                    else if (ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(146299363))
                    {
                        // The fourth layout splices the bounds the same way as the first but ends
                        // its scope part with jj(146286552) and never uses jj(143385592).
                        ls_Detail = StringTable.jj(146299383) + ls_From + StringTable.jj(143286483) + ls_To + StringTable.jj(146300057) + ls_From + StringTable.jj(143286483) + ls_To
                            + StringTable.jj(146299739) + ls_From + StringTable.jj(146299879) + ls_To + StringTable.jj(146286386) + ls_Branch + StringTable.jj(143159978)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146286552);
                        if (ValueConverter.Str(lcParameters[StringTable.jj(143331526)]) == StringTable.jj(146299261))
                        {
                            ls_Detail += StringTable.jj(146299206);
                        }
                    }
                    // One ending is appended for every value of the selector entry, chosen by the
                    // jj(143329985) flag.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143329985)]))
                    {
                        ls_Detail += StringTable.jj(146286136);
                    }
                    else
                    {
                        ls_Detail += StringTable.jj(146286316);
                    }
                    // The exact comparison with 0.5 works because 0.5 is exactly representable as
                    // a double, so the branch runs only when ValueConverter.Dbl yields exactly
                    // that value. In that case ls_Detail is spliced twice with different closings,
                    // plus five fixed parts. Otherwise ls_Detail appears once, closed by
                    // jj(143290113).
                    if (ValueConverter.Dbl(lcParameters[StringTable.jj(143329562)]) == 0.5)
                    {
                        ls_sql = ls_sql + ls_Detail + StringTable.jj(146286288);
                        ls_sql += StringTable.jj(146286261);
                        ls_sql = ls_sql + ls_Detail + StringTable.jj(146286218);
                        ls_sql += StringTable.jj(146285934);
                        ls_sql += StringTable.jj(146285903);
                        ls_sql += StringTable.jj(142878806);
                        ls_sql += StringTable.jj(146285857);
                        ls_sql += StringTable.jj(143333946);
                    }
                    else
                    {
                        ls_sql = ls_sql + ls_Detail + StringTable.jj(143290113);
                    }
                    // Three fixed parts precede one more use of the integer, ls_Branch and both
                    // bounds.
                    ls_sql += StringTable.jj(146285827);
                    ls_sql += StringTable.jj(143554247);
                    ls_sql += StringTable.jj(146286057);
                    ls_sql = ls_sql + StringTable.jj(146286026) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146285572) + ls_Branch
                        + StringTable.jj(146285596) + ls_From + StringTable.jj(146285801) + ls_To + StringTable.jj(146285816);
                    ls_sql += StringTable.jj(146285744);
                    // Only the first two of the three constants that selected the first detail
                    // layout add this fragment with the jj(143384806) integer. The third constant
                    // and the fourth layout skip it.
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(143384633) || ValueConverter.Str(lcParameters[StringTable.jj(143384610)]) == StringTable.jj(143384588))
                    {
                        ls_sql = ls_sql + StringTable.jj(146287466) + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(143290841);
                    }
                    ls_sql = ls_sql + StringTable.jj(146287285) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143310428) + ls_Branch + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146286903) + ls_Branch + StringTable.jj(146287020);
                    ls_sql = ls_sql + StringTable.jj(146287006) + ls_Branch + StringTable.jj(143159978) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)])
                        + StringTable.jj(146286827) + ls_From + StringTable.jj(146286812) + ls_To + StringTable.jj(146286755);
                    ls_sql = ls_sql + StringTable.jj(146286739) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143290841);
                    // The two raw dates are formatted again here with the StringTable format pair,
                    // so this part uses neither AppManager.DbDateFormat nor the wrapped bounds.
                    ls_sql = ls_sql + StringTable.jj(146290684) + ls_Branch + StringTable.jj(146290197) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146290378)
                        + ValueConverter.Date(lcParameters[StringTable.jj(143327691)]).ToString(StringTable.jj(143263549)) + StringTable.jj(145190307)
                        + ValueConverter.Date(lcParameters[StringTable.jj(143327635)]).ToString(StringTable.jj(146520987)) + StringTable.jj(146290333);
                    // The closing parts splice ls_Branch twice more before two fixed endings.
                    ls_sql = ls_sql + StringTable.jj(146289987) + ls_Branch + StringTable.jj(144163923) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143290113);
                    ls_sql = ls_sql + StringTable.jj(146289781) + ls_Branch;
                    ls_sql += StringTable.jj(146289716);
                    ls_sql += StringTable.jj(146289010);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146292654))
                {
                    string ls_sql = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146292621);
                    ls_sql = ls_sql + StringTable.jj(146523697) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // The jj(143333753) integer is spliced three times alongside Users.CompanyID.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146292345))
                {
                    string ls_sql = StringTable.jj(146292298) + Users.CompanyID + StringTable.jj(146292433) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)])
                        + StringTable.jj(146292394) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146292091) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch combines up to seven subqueries that share ls_Join, ls_Range and
                // ls_Filter, so those pieces are worked out first.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146487547))
                {
                    string ls_Range = string.Empty;
                    string ls_Join = string.Empty;
                    // ls_Range is filled only when the jj(143701590) entry converts to exactly 1.
                    // Any other value leaves it empty, and no subquery gets range text.
                    if (ValueConverter.Int(lcParameters[StringTable.jj(143701590)]) == 1)
                    {
                        // The range text splices the jj(143263602) and jj(143263525) entries as
                        // strings, with jj(143286483) between them.
                        ls_Range = StringTable.jj(143701539) + ValueConverter.Str(lcParameters[StringTable.jj(143263602)]) + StringTable.jj(143286483) + ValueConverter.Str(lcParameters[StringTable.jj(143263525)]);
                    }
                    string ls_sql = string.Empty;
                    // The prefix and ls_Join are set only when the jj(143336208) key exists, is
                    // not blank, and the jj(146291992) flag is true; otherwise ls_Join stays
                    // empty. This test runs before the possible overwrite of jj(143336208) further
                    // down, so it sees the caller's own value.
                    if (lcParameters.Contains(StringTable.jj(143336208)) && !ValueConverter.IsBlank(lcParameters[StringTable.jj(143336208)]) && ValueConverter.Bool(lcParameters[StringTable.jj(146291992)]))
                    {
                        ls_sql += StringTable.jj(146292207);
                        // The date entry is reformatted with jj(143288094) instead of being
                        // spliced as received.
                        ls_sql = ls_sql + StringTable.jj(146292172) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143388122);
                        ls_Join = StringTable.jj(146292190);
                    }
                    string ls_Filter = string.Empty;
                    string ls_Type1 = string.Empty;
                    string ls_Type2 = string.Empty;
                    string ls_Type3 = string.Empty;
                    string ls_Type4 = string.Empty;
                    string ls_Type5 = string.Empty;
                    // The five candidate fragments are chosen by case-sensitive Contains tests on
                    // the raw jj(146291836) string. A fragment stays empty unless its test
                    // matched.
                    string ls_Types = ValueConverter.Str(lcParameters[StringTable.jj(146291836)]);
                    if (ls_Types.Contains(StringTable.jj(143333303)))
                    {
                        ls_Type1 = StringTable.jj(146291779);
                    }
                    if (ls_Types.Contains(StringTable.jj(143177126)))
                    {
                        ls_Type2 = StringTable.jj(146291934);
                    }
                    if (ls_Types.Contains(StringTable.jj(143385436)))
                    {
                        ls_Type3 = StringTable.jj(146291567);
                    }
                    if (ls_Types.Contains(StringTable.jj(146291542)))
                    {
                        ls_Type4 = StringTable.jj(146291489);
                    }
                    if (ls_Types.Contains(StringTable.jj(142712383)))
                    {
                        ls_Type5 = StringTable.jj(146291467);
                    }
                    bool lbSecondType = false;
                    bool lbFirstType = false;
                    // A second set of tests, on the lowercased string and with different
                    // constants, decides which fragments enter ls_Filter. A fragment becomes the
                    // whole filter while ls_Filter is still blank; otherwise it is joined on with
                    // jj(146419424). Example: if only the first and third tests match, the filter
                    // is ls_Type1, the joiner, then ls_Type3.
                    if (ls_Types.ToLower().Contains(StringTable.jj(146291710)))
                    {
                        lbFirstType = true;
                        ls_Filter += ls_Type1;
                    }
                    if (ls_Types.ToLower().Contains(StringTable.jj(143376975)))
                    {
                        lbSecondType = true;
                        if (ValueConverter.IsBlank(ls_Filter))
                        {
                            ls_Filter = ls_Type2;
                        }
                        else
                        {
                            ls_Filter = ls_Filter + StringTable.jj(146419424) + ls_Type2;
                        }
                    }
                    if (ls_Types.ToLower().Contains(StringTable.jj(145247113)))
                    {
                        if (ValueConverter.IsBlank(ls_Filter))
                        {
                            ls_Filter = ls_Type3;
                        }
                        else
                        {
                            ls_Filter = ls_Filter + StringTable.jj(146419424) + ls_Type3;
                        }
                    }
                    if (ls_Types.ToLower().Contains(StringTable.jj(146291650)))
                    {
                        if (ValueConverter.IsBlank(ls_Filter))
                        {
                            ls_Filter = ls_Type4;
                        }
                        else
                        {
                            ls_Filter = ls_Filter + StringTable.jj(146419424) + ls_Type4;
                        }
                    }
                    // The fifth fragment gets special handling when the filter already has text.
                    // If the second type was added, jj(146291617) is removed first; otherwise, if
                    // the first type was added, jj(146291604) is removed. The second-type test
                    // wins when both flags are set, and Replace removes every occurrence, not just
                    // the first.
                    if (ls_Types.ToLower().Contains(StringTable.jj(146291677)))
                    {
                        if (ValueConverter.IsBlank(ls_Filter))
                        {
                            ls_Filter = ls_Type5;
                        }
                        else if (lbSecondType)
                        {
                            ls_Filter = ls_Filter.Replace(StringTable.jj(146291617), string.Empty) + StringTable.jj(146419424) + ls_Type5;
                        }
                        else if (lbFirstType)
                        {
                            ls_Filter = ls_Filter.Replace(StringTable.jj(146291604), string.Empty) + StringTable.jj(146419424) + ls_Type5;
                        }
                        else
                        {
                            ls_Filter = ls_Filter + StringTable.jj(146419424) + ls_Type5;
                        }
                    }
                    // When this flag is true, the caller's jj(143336208) entry is overwritten with
                    // the current time minus 30 days, formatted with jj(143288094). Every subquery
                    // below reads the new value, while the join decision above already used the
                    // old one. The new value also stays in the caller's dictionary.
                    if (lcParameters.Contains(StringTable.jj(143661204)) && ValueConverter.Bool(lcParameters[StringTable.jj(143661204)]))
                    {
                        lcParameters[StringTable.jj(143336208)] = DateTime.Now.AddDays(-30d).ToString(StringTable.jj(143288094));
                    }
                    // A non-blank filter is wrapped in jj(143169504) and jj(143290113) so it can
                    // be dropped in as one piece. A blank filter becomes empty, so the subqueries
                    // get nothing.
                    ls_Filter = ValueConverter.IsBlank(ls_Filter) ? string.Empty : StringTable.jj(143169504) + ls_Filter + StringTable.jj(143290113);
                    // ls_Group wraps Users.CompanyGroup and is shared by the later subqueries.
                    string ls_Group = StringTable.jj(142868831) + Users.CompanyGroup + StringTable.jj(143273497);
                    // The first three subqueries are always present. Each combines ls_Join, user
                    // or employee ids, ls_Range, ls_Filter and the formatted jj(143336208) date.
                    ls_sql = ls_sql + StringTable.jj(146291323) + ls_Join + StringTable.jj(146276952) + Users.LoginEmployeeId + StringTable.jj(146277035) + Users.CompanyID
                        + ls_Range + ls_Filter + StringTable.jj(146276713) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(146276669);
                    ls_sql += StringTable.jj(146276859);
                    ls_sql = ls_sql + StringTable.jj(146276821) + ls_Join + StringTable.jj(146278672) + ls_Group + StringTable.jj(144608395) + Users.UserID
                        + ls_Range + ls_Filter + StringTable.jj(146278830) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143274813);
                    ls_sql += StringTable.jj(144375754);
                    ls_sql = ls_sql + StringTable.jj(146278811) + ls_Join + StringTable.jj(146281442) + ls_Group + StringTable.jj(143700091) + Users.UserID
                        + ls_Range + ls_Filter + StringTable.jj(146281382) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(146281363);
                    // The last four subqueries are added only when the jj(143661204) key is absent
                    // altogether. This test uses Contains alone, so a key that is present with a
                    // false value still drops them.
                    if (!lcParameters.Contains(StringTable.jj(143661204)))
                    {
                        ls_sql = ls_sql + StringTable.jj(146281045) + ls_Join + StringTable.jj(146283654) + Users.LoginEmployeeId + StringTable.jj(146283267) + ls_Group
                            + ls_Range + ls_Filter + StringTable.jj(146283471) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143274813);
                        ls_sql = ls_sql + StringTable.jj(146283428) + ls_Join + StringTable.jj(146335129) + Users.LoginEmployeeId + StringTable.jj(146334733) + ls_Group
                            + ls_Range + ls_Filter + StringTable.jj(146334925) + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(146334908);
                        // This subquery leaves out ls_Range, unlike the others, and uses
                        // Users.UserID twice.
                        ls_sql = ls_sql + StringTable.jj(146334576) + ls_Join + StringTable.jj(146337440) + Users.UserID + StringTable.jj(146337127) + Users.UserID
                            + StringTable.jj(146337251) + ls_Group + ls_Filter + StringTable.jj(146334925)
                            + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(146337197);
                        ls_sql = ls_sql + StringTable.jj(146336870) + ls_Join + StringTable.jj(146338991) + Users.UserID + StringTable.jj(146338593) + Users.LoginEmployeeId
                            + StringTable.jj(146338791) + ls_Group + ls_Range + ls_Filter + StringTable.jj(146283471)
                            + ValueConverter.Date(lcParameters[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143274813);
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // The opening here narrows only by jj(143289972). After it, the jj(143327498) flag
                // chooses between paired fragments at four points, so the whole text follows a
                // single mode.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143327538))
                {
                    string ls_sql = string.Empty;
                    ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146338768) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146338456);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146338768) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143387411);
                    }
                    // The jj(143330351) integer is spliced across several parts, with
                    // jj(143331355) the other main numeric input.
                    ls_sql = ls_sql + StringTable.jj(146338171) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146338184);
                    ls_sql = ls_sql + StringTable.jj(146337874) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146341732);
                    ls_sql += StringTable.jj(143073165);
                    ls_sql = ls_sql + StringTable.jj(146341651) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146341407);
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146341513) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146340952);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146340920) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143290841);
                    }
                    ls_sql = ls_sql + StringTable.jj(146340768) + Users.CompanyID + StringTable.jj(143288242);
                    ls_sql = ls_sql + StringTable.jj(146340266) + Users.CompanyGroup + StringTable.jj(146327519) + Users.CompanyID;
                    ls_sql += StringTable.jj(146327088);
                    // The jj(143329612) and jj(143329570) entries are concatenated as raw objects
                    // rather than through ValueConverter. Their own ToString text is used, and a
                    // null entry contributes an empty string.
                    ls_sql = ls_sql + StringTable.jj(146327283) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146326808)
                        + lcParameters[StringTable.jj(143329612)] + StringTable.jj(144955494) + lcParameters[StringTable.jj(143329570)] + StringTable.jj(146327034);
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        // DateTime.Now is formatted with jj(143270829) when the text is built. The
                        // two flag variants differ only in their opening and middle constants.
                        ls_sql = ls_sql + StringTable.jj(146326935) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146326711)
                            + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146326306) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146326422);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146326215) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146326014)
                            + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146326306) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146326422);
                    }
                    // TrimEnd(',') strips trailing commas from the fixed jj(146435727) text before
                    // it is spliced. The same trimmed text is used again in the branch selected by
                    // jj(143388721).
                    ls_sql = ls_sql + StringTable.jj(146325625) + StringTable.jj(146435727).TrimEnd(',') + StringTable.jj(146325693)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146329131);
                    // The count entry is cleared before the flag check. When the flag is false,
                    // the caller therefore finds it empty rather than a value left by an earlier
                    // call.
                    lcParameters[StringTable.jj(143332613)] = string.Empty;
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        // In flag mode, two extra parts carrying the jj(143331355) and
                        // jj(143330351) integers are appended before execution.
                        ls_sql = ls_sql + StringTable.jj(146329118) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146328932)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146329059);
                        ls_sql = ls_sql + StringTable.jj(146328647) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146328595)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146328714);
                        // The count query runs at once, before the main text executes, and its
                        // scalar result is stored as a string in the caller's dictionary. Its
                        // p_cError is then replaced by the one from the main execution.
                        string ls_Count = StringTable.jj(146328361) + ValueConverter.Int(lcParameters[StringTable.jj(143330351)]) + StringTable.jj(146328470) + Users.CompanyID;
                        lcParameters[StringTable.jj(143332613)] = ValueConverter.Str(dataTier.GetExecuteScalar(ls_Count, out p_cError));
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch first settles which company id and group text to use, then splices
                // liCompany throughout.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143333696))
                {
                    string ls_Group = StringTable.jj(142868831) + Users.CompanyGroup + StringTable.jj(143273497);
                    int liCompany = 0;
                    // When jj(143385548) is true, the id comes from jj(143285492), and the group
                    // from jj(143378052) through StrDBSafe, closed by jj(143185084) instead of
                    // jj(143273497). Otherwise a positive jj(143385511) supplies the id, or
                    // failing that Users.CompanyID, and the group stays built from
                    // Users.CompanyGroup. Example: flag false with jj(143385511)=0 gives
                    // Users.CompanyID.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143385548)]))
                    {
                        liCompany = ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                        ls_Group = StringTable.jj(142868831) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143378052)]) + StringTable.jj(143185084);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143385511)) && ValueConverter.Int(lcParameters[StringTable.jj(143385511)]) > 0)
                    {
                        liCompany = ValueConverter.Int(lcParameters[StringTable.jj(143385511)]);
                    }
                    else
                    {
                        liCompany = Users.CompanyID;
                    }
                    string ls_sql = string.Empty;
                    // The opening form depends on the jj(143327498) flag. The true form closes
                    // with jj(146328051), while the false form ends on the jj(143331355) integer.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = StringTable.jj(146328130) + liCompany + StringTable.jj(146327828) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146328051);
                    }
                    else
                    {
                        ls_sql = StringTable.jj(146328019) + liCompany + StringTable.jj(146331488) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]);
                    }
                    // The jj(143391889) entry is lowercased before the comparison, so its case
                    // does not matter. Combined with the flag this gives four variants, and the
                    // two non-matching variants share the closing jj(146333415).
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143391889)]).ToLower() == StringTable.jj(143391585))
                    {
                        if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                        {
                            ls_sql = ls_sql + StringTable.jj(146331459) + liCompany + StringTable.jj(146331089) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(146331052);
                        }
                        else
                        {
                            ls_sql = ls_sql + StringTable.jj(146330690) + liCompany + StringTable.jj(146331089) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(146330104);
                        }
                    }
                    else if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146329716) + liCompany + StringTable.jj(146331089) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(146333415);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146333372) + liCompany + StringTable.jj(146331089) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(146333415);
                    }
                    // The parts that follow mix liCompany and ls_Group with the jj(143388221)
                    // integer.
                    ls_sql = ls_sql + StringTable.jj(146332214) + liCompany + StringTable.jj(146331970) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(143290113);
                    ls_sql = ls_sql + StringTable.jj(146332148) + ls_Group + StringTable.jj(146331700) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(146331815);
                    // Only this part of the branch uses jj(143388173) instead of jj(143388221).
                    ls_sql = ls_sql + StringTable.jj(146331792) + ls_Group + StringTable.jj(146319314) + ValueConverter.Int(lcParameters[StringTable.jj(143388173)]) + StringTable.jj(146319255);
                    ls_sql = ls_sql + StringTable.jj(146318916) + ls_Group + StringTable.jj(146318908) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(143141830);
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146319053) + liCompany + StringTable.jj(146318722) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(146318412);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146318383) + liCompany + StringTable.jj(146318722) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143290841);
                    }
                    ls_sql = ls_sql + StringTable.jj(146318276) + liCompany + StringTable.jj(143288242);
                    // Users.CompanyGroup and Users.CompanyID are spliced here directly, even when
                    // the flag above replaced the group and the id.
                    ls_sql = ls_sql + StringTable.jj(146317961) + Users.CompanyGroup + StringTable.jj(146327519) + Users.CompanyID;
                    ls_sql = ls_sql + StringTable.jj(146317390) + liCompany;
                    ls_sql = ls_sql + StringTable.jj(146321265) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143310428) + liCompany + StringTable.jj(146321153);
                    ls_sql = ls_sql + StringTable.jj(146321346) + liCompany + StringTable.jj(146320900) + ValueConverter.Int(lcParameters[StringTable.jj(143388221)]) + StringTable.jj(143554301);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // Both openings and both joins depend on the same jj(143389048) flag. Only
                // Users.CompanyID is used for the company; this branch has no dictionary override
                // for it.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143389340))
                {
                    string ls_sql = string.Empty;
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143389048)]))
                    {
                        ls_sql = StringTable.jj(146321069) + Users.CompanyID + StringTable.jj(146327828) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143387411);
                    }
                    else
                    {
                        ls_sql = StringTable.jj(146320484) + Users.CompanyID + StringTable.jj(146331488) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143387411);
                    }
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143389048)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146320183) + Users.CompanyID + StringTable.jj(146320008) + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(143290841);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146319717) + Users.CompanyID + StringTable.jj(146320008) + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(143290841);
                    }
                    // The jj(143384806) integer is spliced a third time here, then the
                    // jj(143331355) integer follows with Users.CompanyID.
                    ls_sql = ls_sql + StringTable.jj(146319593) + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(146319524);
                    ls_sql = ls_sql + StringTable.jj(146323300) + Users.CompanyID + StringTable.jj(146318722) + ValueConverter.Int(lcParameters[StringTable.jj(143331355)]) + StringTable.jj(143290841);
                    ls_sql = ls_sql + StringTable.jj(146322977) + Users.CompanyID;
                    // As in the two previous branches, Users.CompanyGroup and Users.CompanyID are
                    // spliced together here.
                    ls_sql = ls_sql + StringTable.jj(146322851) + Users.CompanyGroup + StringTable.jj(146327519) + Users.CompanyID + StringTable.jj(146322256);
                    ls_sql = ls_sql + StringTable.jj(146317390) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143384767))
                {
                    // Only Users.CompanyID is needed, spliced twice.
                    string ls_sql = StringTable.jj(143116889) + Users.CompanyID + StringTable.jj(142899136) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch uses the shared opening and narrowing pattern with jj(143333753) as
                // the first candidate, then one fixed closing.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146322182))
                {
                    string ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143333753)) && ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    ls_sql += StringTable.jj(146322193);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch picks one of four middle forms from the jj(143329985) integer and a
                // flag. A ledger part produced by QueryConstants.SQL_QueryLedger is appended after
                // them.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143377364))
                {
                    string ls_sql = string.Empty;
                    ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143333753)) && ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    // Values 1 and 3 are checked first. Only for other values does the
                    // jj(143377285) flag matter, and when it is not set the default form adds the
                    // jj(146310417) integer if it is positive. Example: jj(143329985)=2, flag
                    // false and jj(146310417)=0 appends jj(146323866) then jj(146325386) only.
                    if (ValueConverter.Int(lcParameters[StringTable.jj(143329985)]) == 1)
                    {
                        // Inside this branch the converted value equals 1, so 1 is what gets
                        // spliced back into the text.
                        ls_sql = ls_sql + StringTable.jj(146321957) + ValueConverter.Int(lcParameters[StringTable.jj(143329985)]) + StringTable.jj(146325483);
                        ls_sql += StringTable.jj(146325386);
                    }
                    else if (ValueConverter.Int(lcParameters[StringTable.jj(143329985)]) == 3)
                    {
                        // For 3, two fixed parts are added with no dictionary values.
                        ls_sql += StringTable.jj(146325065);
                        ls_sql += StringTable.jj(146324333);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143377285)) && ValueConverter.Bool(lcParameters[StringTable.jj(143377285)]))
                    {
                        // The flagged form splices the jj(143377322) entry as a string, closed by
                        // jj(143290360).
                        ls_sql = ls_sql + StringTable.jj(146324264) + ValueConverter.Str(lcParameters[StringTable.jj(143377322)]) + StringTable.jj(143290360);
                        ls_sql += StringTable.jj(146325386);
                    }
                    else
                    {
                        ls_sql += StringTable.jj(146323866);
                        if (lcParameters.Contains(StringTable.jj(146310417)) && ValueConverter.Int(lcParameters[StringTable.jj(146310417)]) > 0)
                        {
                            ls_sql = ls_sql + StringTable.jj(146327828) + ValueConverter.Int(lcParameters[StringTable.jj(146310417)]);
                        }
                        ls_sql += StringTable.jj(146325386);
                    }
                    // When jj(143377370) is 1, both this choice and the next one use the
                    // jj(143333753) integer; otherwise both use jj(143282841).
                    if (ValueConverter.Int(lcParameters[StringTable.jj(143377370)]) == 1)
                    {
                        ls_sql = ls_sql + StringTable.jj(146310630) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146310541);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(144496400) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]);
                    }
                    ls_sql += StringTable.jj(146310269);
                    if (ValueConverter.Int(lcParameters[StringTable.jj(143377370)]) == 1)
                    {
                        ls_sql = ls_sql + StringTable.jj(146310231) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146310347);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146310330) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143290841);
                    }
                    // The three part constants are passed to QueryConstants.SQL_QueryLedger
                    // together with two more constants. They are also spliced again in the lines
                    // that follow, so changing one of them affects both places.
                    string ls_Part1 = StringTable.jj(146310292);
                    string ls_Part2 = StringTable.jj(146310090);
                    string ls_Part3 = StringTable.jj(146309882);
                    ls_sql += QueryConstants.SQL_QueryLedger(ls_Part1, ls_Part2, StringTable.jj(146309499), ls_Part3, StringTable.jj(146309454));
                    ls_sql = ls_sql + StringTable.jj(146309470) + ls_Part1 + StringTable.jj(146313123) + ls_Part2 + StringTable.jj(146313146);
                    ls_sql += StringTable.jj(146313114);
                    ls_sql += StringTable.jj(146314103);
                    ls_sql = ls_sql + StringTable.jj(146314121) + ls_Part3 + StringTable.jj(143290113);
                    ls_sql += StringTable.jj(146368241);
                    ls_sql += StringTable.jj(146367994);
                    ls_sql = ls_sql + StringTable.jj(146367592) + ls_Part1 + StringTable.jj(146313123) + ls_Part2 + StringTable.jj(146366989);
                    ls_sql += StringTable.jj(146367213);
                    ls_sql += StringTable.jj(146314103);
                    ls_sql = ls_sql + StringTable.jj(146368859) + ls_Part3 + StringTable.jj(143290113);
                    ls_sql += StringTable.jj(146374092);
                    // ls_Sub formats DateTime.Now twice with jj(143270829) and then appends
                    // ls_Part3. It is spliced twice below in the same bare-then-closed pattern as
                    // earlier.
                    string ls_Sub = StringTable.jj(142946924) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(142947061);
                    ls_Sub = ls_Sub + StringTable.jj(142947071) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(142946599);
                    ls_Sub = ls_Sub + StringTable.jj(143852627) + ls_Part3 + StringTable.jj(146373841);
                    ls_sql = ls_sql + StringTable.jj(143105129) + ls_Sub;
                    ls_sql = ls_sql + StringTable.jj(143105144) + ls_Sub + StringTable.jj(143290113);
                    ls_sql += StringTable.jj(146373769);
                    ls_sql = ls_sql + StringTable.jj(143852717) + ls_Part3 + StringTable.jj(143290113);
                    ls_sql += StringTable.jj(146373453);
                    ls_sql += StringTable.jj(146373385);
                    // The closing fragment with Users.CompanyID is added only when the
                    // jj(143661204) key exists and is true.
                    if (lcParameters.Contains(StringTable.jj(143661204)) && ValueConverter.Bool(lcParameters[StringTable.jj(143661204)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146373152) + Users.CompanyID + StringTable.jj(146373296);
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch puts jj(146372904) in front of the shared opening.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143388721))
                {
                    string ls_sql = StringTable.jj(146372904);
                    ls_sql += StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    // A positive jj(143385511) appends jj(143392615) and that value, but without
                    // the jj(143279983) closing that follows Users.CompanyID in the shared
                    // opening.
                    if (lcParameters.Contains(StringTable.jj(143385511)) && ValueConverter.Int(lcParameters[StringTable.jj(143385511)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143392615) + ValueConverter.Int(lcParameters[StringTable.jj(143385511)]);
                    }
                    // The jj(143327498) flag is tested four times in this branch, and each test
                    // picks the same side.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146372879) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143141830);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146373082) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143141830);
                    }
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql += StringTable.jj(146372712);
                    }
                    else
                    {
                        ls_sql += StringTable.jj(146360064);
                    }
                    // Three parts splice the jj(143388926) integer. The middle two reuse the
                    // constants that frame the jj(143330351) integer in the branch selected by
                    // jj(143327538).
                    ls_sql = ls_sql + StringTable.jj(146360012) + ValueConverter.Int(lcParameters[StringTable.jj(143388926)]) + StringTable.jj(146338184);
                    ls_sql = ls_sql + StringTable.jj(146337874) + ValueConverter.Int(lcParameters[StringTable.jj(143388926)]) + StringTable.jj(146341732);
                    ls_sql += StringTable.jj(143073165);
                    ls_sql = ls_sql + StringTable.jj(146359581) + ValueConverter.Int(lcParameters[StringTable.jj(143388926)]) + StringTable.jj(146341407);
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql += StringTable.jj(146359320);
                    }
                    else
                    {
                        ls_sql += StringTable.jj(146359231);
                    }
                    // Users.CompanyGroup is spliced between jj(146358597) and jj(145531736),
                    // followed by a fixed part.
                    ls_sql = ls_sql + StringTable.jj(146358597) + Users.CompanyGroup + StringTable.jj(145531736);
                    ls_sql += StringTable.jj(146358442);
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143327498)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146362331) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]);
                        ls_sql += StringTable.jj(146361991);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146361710) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]);
                        ls_sql += StringTable.jj(146361991);
                    }
                    // The trimmed jj(146435727) text appears twice, once paired with the
                    // jj(143388926) integer and once with jj(143388695).
                    ls_sql = ls_sql + StringTable.jj(146361468) + StringTable.jj(146435727).TrimEnd(',') + StringTable.jj(146361509) + ValueConverter.Int(lcParameters[StringTable.jj(143388926)]);
                    ls_sql = ls_sql + StringTable.jj(146361468) + StringTable.jj(146435727).TrimEnd(',') + StringTable.jj(146360937) + ValueConverter.Int(lcParameters[StringTable.jj(143388695)]);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146360633))
                {
                    // ldYearStart is midnight on January 1 of the current year by the local clock.
                    // It is formatted with jj(143288094) and used as a lower bound.
                    DateTime ldYearStart = new DateTime(DateTime.Now.Year, 1, 1);
                    string ls_sql = string.Empty;
                    ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143333753)) && ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    ls_sql = ls_sql + StringTable.jj(146360599) + ValueConverter.Date(ldYearStart).ToString(StringTable.jj(143288094)) + StringTable.jj(146360442);
                    ls_sql += StringTable.jj(145455432);
                    // The final id comes from a three-step fallback: the jj(143333753) integer
                    // when jj(143377370) is 1, else a positive jj(143289972), else
                    // Users.LoginEmployeeId. Example: jj(143377370)=0 with jj(143289972) absent
                    // uses Users.LoginEmployeeId.
                    if (ValueConverter.Int(lcParameters[StringTable.jj(143377370)]) == 1)
                    {
                        ls_sql = ls_sql + StringTable.jj(146360545) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143290360);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247762) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(143247762) + Users.LoginEmployeeId;
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146360510))
                {
                    string ls_sql = string.Empty;
                    // The jj(143117084) entry is lowercased before the comparison. Both forms
                    // splice the jj(146364370) and jj(143384806) integers; only the second adds
                    // jj(143384806) again with Users.CompanyID.
                    if (ValueConverter.Str(lcParameters[StringTable.jj(143117084)]).ToLower() == StringTable.jj(144384238))
                    {
                        ls_sql = StringTable.jj(146360470) + ValueConverter.Int(lcParameters[StringTable.jj(146364370)]) + StringTable.jj(146364334)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(146364019) + Users.CompanyID;
                    }
                    else
                    {
                        ls_sql = StringTable.jj(146364156) + ValueConverter.Int(lcParameters[StringTable.jj(146364370)]) + StringTable.jj(146364334)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(146363849) + Users.CompanyID + StringTable.jj(146363618)
                            + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    // This shared tail repeats both integers and Users.CompanyID twice, whichever
                    // form was chosen.
                    ls_sql = ls_sql + StringTable.jj(146363205) + ValueConverter.Int(lcParameters[StringTable.jj(146364370)]) + StringTable.jj(146363329)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143384806)]) + StringTable.jj(146363354) + Users.CompanyID + StringTable.jj(146363283)
                        + ValueConverter.Int(lcParameters[StringTable.jj(146364370)]) + StringTable.jj(146363329) + ValueConverter.Int(lcParameters[StringTable.jj(143384806)])
                        + StringTable.jj(146363092) + Users.CompanyID + StringTable.jj(146363020);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146362733))
                {
                    // ls_Where is built once and spliced into all three parts, so all three share
                    // the same company restriction.
                    string ls_Where = StringTable.jj(146362745) + Users.CompanyID + StringTable.jj(143288242);
                    string ls_sql = StringTable.jj(146362842) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146362760) + ls_Where;
                    // The two company parts differ only in their middle constant. Each wraps
                    // ls_Where and closes with jj(143290360).
                    ls_sql = ls_sql + StringTable.jj(146362480) + Users.CompanyID + StringTable.jj(146362572) + ls_Where + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146362480) + Users.CompanyID + StringTable.jj(146366314) + ls_Where + StringTable.jj(143290360);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143377945))
                {
                    // The company id comes from the dictionary here rather than from Users, and it
                    // is spliced five times.
                    int liCompany = ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    string ls_sql = StringTable.jj(146366226) + liCompany;
                    ls_sql = ls_sql + StringTable.jj(146365749) + liCompany;
                    ls_sql += StringTable.jj(146365487);
                    ls_sql = ls_sql + StringTable.jj(146365197) + liCompany + StringTable.jj(146364998) + ValueConverter.Str(lcParameters[StringTable.jj(143378161)]) + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146364942) + liCompany + StringTable.jj(146365129) + liCompany;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // After the shared opening, the jj(143333753) integer is spliced five times and
                // Users.UserID closes the text.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143116073))
                {
                    string ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143333753)) && ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143289972)) && ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143289972)]) + StringTable.jj(143331888);
                    }
                    ls_sql = ls_sql + StringTable.jj(146364779) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146351827);
                    ls_sql = ls_sql + StringTable.jj(146351773) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146351000);
                    ls_sql = ls_sql + StringTable.jj(146350828) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146350763)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143551607);
                    ls_sql = ls_sql + StringTable.jj(146350459) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146350148) + Users.UserID;
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This uses the same opening pattern, but the fallback narrowing uses
                // jj(143282841) instead of jj(143289972). That integer also drives the rest of the
                // text.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146350131))
                {
                    string ls_sql = StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143333753)) && ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(143331888);
                    }
                    else if (lcParameters.Contains(StringTable.jj(143282841)) && ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(143331888);
                    }
                    ls_sql = ls_sql + StringTable.jj(146350096) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146354172);
                    ls_sql = ls_sql + StringTable.jj(146353689) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]);
                    ls_sql += StringTable.jj(146353848);
                    // The integer and Users.CompanyID appear twice each in this part.
                    ls_sql = ls_sql + StringTable.jj(146353661) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146353195) + Users.CompanyID
                        + StringTable.jj(146353406) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]) + StringTable.jj(146353195) + Users.CompanyID + StringTable.jj(146352938);
                    ls_sql = ls_sql + StringTable.jj(144164905) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)]);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // The jj(143285430) and jj(143285411) entries go through ValueConverter.StrDBSafe
                // wherever they are spliced. jj(143285460), jj(143285479) and jj(143285513) go
                // through ValueConverter.Str.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143285249))
                {
                    string ls_sql = string.Empty;
                    ls_sql = StringTable.jj(146353100) + ValueConverter.Str(lcParameters[StringTable.jj(143285460)]) + StringTable.jj(145132616) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143105869) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)]) + StringTable.jj(146352295) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)])
                        + StringTable.jj(143288242);
                    ls_sql += StringTable.jj(146352269);
                    // This part, with the jj(143285444) and company integers, recurs in the same
                    // form in several branches below.
                    ls_sql = ls_sql + StringTable.jj(146356094) + ValueConverter.Int(lcParameters[StringTable.jj(143285444)]) + StringTable.jj(143142616) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    // The fragment opened by jj(146365197), holding the company integer and one
                    // string entry, recurs across several branches; only the string entry changes.
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143285479)]) + StringTable.jj(143290360);
                    // The two StrDBSafe values alternate across ten splices, ahead of the company
                    // integer.
                    ls_sql = ls_sql + StringTable.jj(146356016) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143270532) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)])
                        + StringTable.jj(143270557) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143270234) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)])
                        + StringTable.jj(143270194) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143270393) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)])
                        + StringTable.jj(143270353) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143270313) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143270234) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)])
                        + StringTable.jj(143270007) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)])
                        + StringTable.jj(146355807) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146355718);
                    ls_sql = ls_sql + StringTable.jj(146355524) + ValueConverter.Str(lcParameters[StringTable.jj(143285460)]) + StringTable.jj(145132616) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285430)])
                        + StringTable.jj(143105869) + ValueConverter.StrDBSafe(lcParameters[StringTable.jj(143285411)]) + StringTable.jj(146352295) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)])
                        + StringTable.jj(146355124);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143285513)]) + StringTable.jj(143290360);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // This branch has the same structure as the previous one but uses
                // ValueConverter.Str and different keys. Its long alternating part is optional.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143270906))
                {
                    string ls_sql = string.Empty;
                    // DateTime.Now is formatted twice here with jj(143288094), and each call reads
                    // the clock separately.
                    ls_sql = StringTable.jj(146354757) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)]) + StringTable.jj(146358091) + ValueConverter.Str(lcParameters[StringTable.jj(143271143)])
                        + StringTable.jj(146358025) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146358228) + DateTime.Now.ToString(StringTable.jj(143288094))
                        + StringTable.jj(146358157) + DateTime.Now.ToString(StringTable.jj(143288094)) + StringTable.jj(146357839);
                    ls_sql = ls_sql + StringTable.jj(146356094) + ValueConverter.Int(lcParameters[StringTable.jj(143285444)]) + StringTable.jj(143142616) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143285479)]) + StringTable.jj(143290360);
                    // The jj(143270876) and jj(143270791) strings are paired with the company
                    // integer in two parts that differ only in their constants.
                    ls_sql = ls_sql + StringTable.jj(146357810) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)]) + StringTable.jj(145147935)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143270791)]) + StringTable.jj(146357909) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    ls_sql = ls_sql + StringTable.jj(146357629) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)]) + StringTable.jj(145147935)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143270791)]) + StringTable.jj(143015930) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    ls_sql = ls_sql + StringTable.jj(146357742) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)]) + StringTable.jj(146356962) + ValueConverter.Str(lcParameters[StringTable.jj(143271143)])
                        + StringTable.jj(146358025) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146356896) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)])
                        + StringTable.jj(146358228) + DateTime.Now.ToString(StringTable.jj(143288094)) + StringTable.jj(146358157) + DateTime.Now.ToString(StringTable.jj(143288094))
                        + StringTable.jj(146356585);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143285513)]) + StringTable.jj(143290360);
                    // When jj(143285383) is false, the alternating part is replaced by the single
                    // constant jj(144165089).
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143285383)]))
                    {
                        ls_sql = ls_sql + StringTable.jj(146356016) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)])
                            + StringTable.jj(143270532) + ValueConverter.Str(lcParameters[StringTable.jj(143270791)])
                            + StringTable.jj(143270557) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)])
                            + StringTable.jj(143270234) + ValueConverter.Str(lcParameters[StringTable.jj(143270791)])
                            + StringTable.jj(143270194) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)])
                            + StringTable.jj(143270393) + ValueConverter.Str(lcParameters[StringTable.jj(143270791)])
                            + StringTable.jj(143270353) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)])
                            + StringTable.jj(143270313) + ValueConverter.Str(lcParameters[StringTable.jj(143270876)])
                            + StringTable.jj(143270234) + ValueConverter.Str(lcParameters[StringTable.jj(143270791)])
                            + StringTable.jj(143270007) + ValueConverter.Str(lcParameters[StringTable.jj(143270791)])
                            + StringTable.jj(146355807) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146355718);
                    }
                    else
                    {
                        ls_sql += StringTable.jj(144165089);
                    }
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                // The text is built up from empty. It starts with the jj(143272069) string, then
                // jj(143272075) and jj(143272090), each paired with the company integer.
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143271982))
                {
                    string ls_sql = string.Empty;
                    ls_sql = ls_sql + StringTable.jj(146356562) + ValueConverter.Str(lcParameters[StringTable.jj(143272069)]) + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146356509) + ValueConverter.Str(lcParameters[StringTable.jj(143272075)]) + StringTable.jj(143064134)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146356634);
                    ls_sql = ls_sql + StringTable.jj(146356293) + ValueConverter.Str(lcParameters[StringTable.jj(143272090)]) + StringTable.jj(143064134)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143288242);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143271938)]) + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143271954)]) + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143272162)]) + StringTable.jj(143290360);
                    // Each DateTime.Now here is a separate clock read formatted with
                    // jj(143270829). All copies carry the same text as long as the clock does not
                    // pass a point that changes the formatted value while the string is being
                    // built.
                    ls_sql = ls_sql + StringTable.jj(146356287) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146343865) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146343474) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146343605) + DateTime.Now.ToString(StringTable.jj(143270829));
                    // Each of the following lines repeats one pattern: a leading constant,
                    // DateTime.Now twice, the jj(143272111) integer, then DateTime.Now again. Only
                    // the leading constant changes from line to line.
                    ls_sql = ls_sql + StringTable.jj(146342657) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342449) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342611) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342265) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342377) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146341997) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146341919) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342079) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146345775) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146345945) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    // This last line of the first run uses jj(146345711) and ends with the company
                    // integer, closing that run.
                    ls_sql = ls_sql + StringTable.jj(146345595) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146345711) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146345695)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143288242);
                    // The second run opens with the company integer and two DateTime.Now values.
                    ls_sql = ls_sql + StringTable.jj(146345319) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146344881) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146344570) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)])
                        + StringTable.jj(143290360);
                    ls_sql = ls_sql + StringTable.jj(146344501) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146347889) + DateTime.Now.ToString(StringTable.jj(143270829));
                    // The second run repeats the same leading constants in a different order. Its
                    // first line uses jj(146347824) and its last uses jj(146348017).
                    ls_sql = ls_sql + StringTable.jj(146342657) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146347824) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342449) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342265) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342377) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146341997) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146341919) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342079) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146345775) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146345945) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146342611) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146342512) + DateTime.Now.ToString(StringTable.jj(143270829));
                    ls_sql = ls_sql + StringTable.jj(146345595) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342825) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146348017) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)])
                        + StringTable.jj(146347559) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146344570) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342809) + ValueConverter.Int(lcParameters[StringTable.jj(143272111)]) + StringTable.jj(146347544)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146347698);
                    // The closing company fragment uses the jj(143275880) string.
                    ls_sql = ls_sql + StringTable.jj(146365197) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146364998)
                        + ValueConverter.Str(lcParameters[StringTable.jj(143275880)]) + StringTable.jj(143290360);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143274044))
                {
                    string ls_sql = string.Empty;
                    ls_sql += StringTable.jj(146347664);
                    // Both flag variants splice the same negated offset and two DateTime.Now
                    // values. They differ only in two constants.
                    if (ValueConverter.Bool(lcParameters[StringTable.jj(143274224)]))
                    {
                        // The offset is negated before splicing, so an entry of 30 becomes -30. In
                        // the default unchecked context, negating int.MinValue leaves
                        // int.MinValue.
                        ls_sql = ls_sql + StringTable.jj(146347460) + (-ValueConverter.Int(lcParameters[StringTable.jj(143274211)])) + StringTable.jj(146347395)
                            + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146347409) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146347096);
                    }
                    else
                    {
                        ls_sql = ls_sql + StringTable.jj(146347460) + (-ValueConverter.Int(lcParameters[StringTable.jj(143274211)])) + StringTable.jj(146347395)
                            + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146347068) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146347034);
                    }
                    // The jj(143274013) string and the company integer follow, then the recurring
                    // jj(143285444) part.
                    ls_sql = ls_sql + StringTable.jj(146347251) + ValueConverter.Str(lcParameters[StringTable.jj(143274013)]) + StringTable.jj(144244676)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146347698);
                    ls_sql = ls_sql + StringTable.jj(146356094) + ValueConverter.Int(lcParameters[StringTable.jj(143285444)]) + StringTable.jj(143142616) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143277088))
                {
                    string ls_sql = string.Empty;
                    // Here the company integer is spliced five times and DateTime.Now eight times,
                    // all inside one text.
                    ls_sql = ls_sql + StringTable.jj(146347168) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143290841);
                    ls_sql = ls_sql + StringTable.jj(146346768) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146346931) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146346554) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146346314) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146342611) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146346261) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146346433) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146342265) + DateTime.Now.ToString(StringTable.jj(143270829))
                        + StringTable.jj(146346261) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(146346385);
                    ls_sql = ls_sql + StringTable.jj(146346088) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143290841);
                    ls_sql = ls_sql + StringTable.jj(146346029) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143290841);
                    ls_sql = ls_sql + StringTable.jj(146346216) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(143290841);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143276193))
                {
                    string ls_sql = string.Empty;
                    // A single part with the company integer is followed by the recurring
                    // jj(143285444) part.
                    ls_sql = ls_sql + StringTable.jj(146349871) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]) + StringTable.jj(146350056);
                    ls_sql = ls_sql + StringTable.jj(146356094) + ValueConverter.Int(lcParameters[StringTable.jj(143285444)]) + StringTable.jj(143142616) + ValueConverter.Int(lcParameters[StringTable.jj(143285492)]);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146350025))
                {
                    string ls_sql = string.Empty;
                    // The two dates are formatted with jj(143288094). The jj(143935602) and
                    // jj(146349112) integers are each spliced twice, in alternation.
                    ls_sql = ls_sql + StringTable.jj(146350007) + ValueConverter.Date(lcParameters[StringTable.jj(143166033)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146349630) + ValueConverter.Date(lcParameters[StringTable.jj(143903580)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146349812) + ValueConverter.Int(lcParameters[StringTable.jj(143935602)]) + StringTable.jj(146349122) + ValueConverter.Int(lcParameters[StringTable.jj(146349112)])
                        + StringTable.jj(146349068) + ValueConverter.Int(lcParameters[StringTable.jj(143935602)]) + StringTable.jj(146348643) + ValueConverter.Int(lcParameters[StringTable.jj(146349112)])
                        + StringTable.jj(146348582);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143376996))
                {
                    string ls_sql = string.Empty;
                    ls_sql += StringTable.jj(146348571);
                    // The date from jj(143278071) is formatted first. Users.CompanyID then appears
                    // seven times, and the jj(143385001) and jj(143377019) integers three times
                    // each.
                    ls_sql = ls_sql + StringTable.jj(146348391) + ValueConverter.Date(lcParameters[StringTable.jj(143278071)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143185442);
                    ls_sql = ls_sql + StringTable.jj(146348409) + Users.CompanyID + StringTable.jj(143332002);
                    ls_sql = ls_sql + StringTable.jj(146348491) + Users.CompanyID + StringTable.jj(143332002);
                    ls_sql = ls_sql + StringTable.jj(146348121) + ValueConverter.Int(lcParameters[StringTable.jj(143385001)]) + StringTable.jj(146401077) + Users.CompanyID
                        + StringTable.jj(146401261) + Users.CompanyID + StringTable.jj(146401163) + DateTime.Now.ToString(StringTable.jj(143288094))
                        + StringTable.jj(146400831) + ValueConverter.Int(lcParameters[StringTable.jj(143377019)]) + StringTable.jj(146400611);
                    ls_sql = ls_sql + StringTable.jj(146400711) + ValueConverter.Int(lcParameters[StringTable.jj(143377019)]) + StringTable.jj(146400129) + Users.CompanyID;
                    ls_sql = ls_sql + StringTable.jj(146399808) + ValueConverter.Int(lcParameters[StringTable.jj(143385001)]) + StringTable.jj(146399932) + Users.CompanyID;
                    ls_sql = ls_sql + StringTable.jj(146399894) + Users.CompanyID + StringTable.jj(146399331) + ValueConverter.Int(lcParameters[StringTable.jj(143377019)])
                        + StringTable.jj(146399268) + ValueConverter.Int(lcParameters[StringTable.jj(143385001)]) + StringTable.jj(146399456);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146403199))
                {
                    string ls_sql = string.Empty;
                    ls_sql += StringTable.jj(143228316);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    // The shared opening is narrowed by a positive jj(143311421) value, then three
                    // fixed parts follow.
                    if (lcParameters.Contains(StringTable.jj(143311421)) && ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143247473) + ValueConverter.Int(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(143331888);
                    }
                    ls_sql += StringTable.jj(146403144);
                    ls_sql += StringTable.jj(146403085);
                    ls_sql += StringTable.jj(146403218);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(143376823))
                {
                    // The current date, formatted with jj(143288094), comes ahead of the company
                    // fragment, and only jj(143389106) can narrow.
                    string ls_sql = StringTable.jj(146402904) + DateTime.Now.ToString(StringTable.jj(143288094)) + StringTable.jj(146403052);
                    ls_sql = ls_sql + StringTable.jj(143392615) + Users.CompanyID + StringTable.jj(143279983);
                    if (lcParameters.Contains(StringTable.jj(143389106)) && ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) > 0)
                    {
                        ls_sql = ls_sql + StringTable.jj(143883204) + ValueConverter.Int(lcParameters[StringTable.jj(143389106)]) + StringTable.jj(143331888);
                    }
                    // Users.CompanyGroup and Users.UserID (twice) are spliced ahead of the
                    // jj(143333753) integer.
                    ls_sql = ls_sql + StringTable.jj(146403004) + Users.CompanyGroup + StringTable.jj(146404537) + Users.UserID + StringTable.jj(146404178) + Users.UserID
                        + StringTable.jj(146404151) + ValueConverter.Int(lcParameters[StringTable.jj(143333753)]) + StringTable.jj(146404308);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146404234))
                {
                    string ls_sql = string.Empty;
                    // The bounds are wrapped the same way as in the earlier range branch.
                    string ls_From = StringTable.jj(143288107) + ValueConverter.Date(lcParameters[StringTable.jj(143327691)]).ToString(AppManager.DbDateFormat) + StringTable.jj(143288107);
                    string ls_To = StringTable.jj(143288107) + ValueConverter.Date(lcParameters[StringTable.jj(143327635)]).ToString(AppManager.DbDateFormat) + StringTable.jj(143288107);
                    // Both parts splice the bounds, Users.CompanyID and jj(143311421), in
                    // different orders. Here jj(143311421) goes through ValueConverter.Str rather
                    // than Int.
                    ls_sql = ls_sql + StringTable.jj(146403956) + ls_From + StringTable.jj(146404058) + ls_To + StringTable.jj(146403971) + Users.CompanyID
                        + StringTable.jj(146403711) + ValueConverter.Str(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146403637);
                    ls_sql = ls_sql + StringTable.jj(146403799) + ValueConverter.Str(lcParameters[StringTable.jj(143311421)]) + StringTable.jj(146403469) + Users.CompanyID
                        + StringTable.jj(146407232) + ls_From + StringTable.jj(146407182) + ls_To + StringTable.jj(143545537);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
                if (ValueConverter.Str(lcParameters[StringTable.jj(143289925)]) == StringTable.jj(146407409))
                {
                    // ldFactor is twice the jj(146407377) value. Concatenating a double uses
                    // ToString with the current culture, so 1.25 yields 2.5, written with the
                    // thread culture's decimal separator. It is spliced twice.
                    double ldFactor = ValueConverter.Dbl(lcParameters[StringTable.jj(146407377)]) * 2d;
                    // Two dates from jj(143278071) and jj(143278023) are followed by ldFactor
                    // twice. The jj(143102601) and jj(143282841) integers and Users.CompanyID come
                    // last.
                    string ls_sql = StringTable.jj(146407328) + ValueConverter.Date(lcParameters[StringTable.jj(143278071)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146406965) + ValueConverter.Date(lcParameters[StringTable.jj(143278023)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146407159) + ldFactor + StringTable.jj(146407091) + ldFactor + StringTable.jj(146406781)
                        + ValueConverter.Int(lcParameters[StringTable.jj(143102601)]) + StringTable.jj(144704169) + ValueConverter.Int(lcParameters[StringTable.jj(143282841)])
                        + StringTable.jj(143142616) + Users.CompanyID + StringTable.jj(146406419);
                    return dataTier.ExecuteDataSet(ls_sql, out p_cError);
                }
            }
            // This is reached only when p_cObject is not a HybridDictionary or the selector
            // matches none of the constants above. The caller then gets null with p_cError still
            // empty.
            return null;
        }
    }
}
