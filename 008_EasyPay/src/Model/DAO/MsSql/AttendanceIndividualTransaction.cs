/*
 * Builds database command text from a HybridDictionary of request values and runs it through one
 * data-tier object. Each of the four interface methods reads the same selector entry from the
 * dictionary and picks a branch by comparing it with resolved string constants. The branch
 * concatenates resolved fragments with values converted by ValueConverter and with Users.CompanyID
 * or Users.UserID, then sends the text to the data tier. SelectData and SelectDataSet return a
 * table or data set, InsertData returns a scalar converted to int, and UpdateData returns
 * UpdateDB's int. The private static builders produce the repeated row and update fragments, so
 * many rows and updates travel in a single command text.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Web;

    /// <summary>
    /// Implements IDao explicitly, so the four data methods can be reached only through an IDao
    /// reference. Every method takes an object and acts only when it is a HybridDictionary. Any
    /// other argument, null included, gives null or 0 with an empty error message, and the data
    /// tier is not called.
    /// </summary>
    public class AttendanceIndividualTransaction : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object, shared by all four methods. Every command text
        /// built in this class leaves through it.
        /// </summary>
        private DAL.MSDataTier objDAL = new DAL.MSDataTier();

        public AttendanceIndividualTransaction()
        {
        }

        /// <summary>
        /// Returns one DataTable for the branch the selector entry chooses. Branches are tested in
        /// order with ==, so the selector must match a resolved constant exactly, including case.
        /// Most branches begin with the fragment from ReportConstants.GetCompanyIDSql(dic). A few
        /// skip it and embed Users.CompanyID directly.
        /// </summary>
        DataTable IDao.SelectData(object eventArgs, out string errMsg)
        {
            // Assigned first so the out parameter is empty whenever the argument is not a
            // dictionary and the data tier is never reached.
            errMsg = string.Empty;
            if (eventArgs is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary) eventArgs;
                StringBuilder strSQL = new StringBuilder();
                // First branch: company prefix, a fixed fragment, two raw entries, an integer
                // condition, an optional text condition, then a closing fragment.
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143107165))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143107124));
                    // These two entries are appended as raw objects joined by a separator
                    // fragment. Their default ToString form goes into the text, unlike the
                    // neighbouring values, which pass through ValueConverter.
                    strSQL.Append(dic[StringTable.ResolveString(143106126)] + StringTable.ResolveString(143286483) + dic[StringTable.ResolveString(143106141)]);
                    strSQL.Append(StringTable.ResolveString(143106086));
                    // The entry is converted with ValueConverter.Int before concatenation, so the
                    // text gets a number and not the raw object.
                    strSQL.Append(StringTable.ResolveString(143106057) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]));
                    strSQL.Append(StringTable.ResolveString(143106287));
                    // The text condition is added only when the entry converts to a non-empty
                    // string. The closing fragment after it is appended either way.
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143160635)]) != string.Empty)
                    {
                        strSQL.Append(StringTable.ResolveString(143109997) + ValueConverter.Str(dic[StringTable.ResolveString(143160635)]) + StringTable.ResolveString(143288107));
                    }
                    strSQL.Append(StringTable.ResolveString(143109963));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143109904))
                {
                    // This branch appends only a fragment wrapping Users.CompanyID. One form is
                    // used when the entry is empty, another when it equals any of three resolved
                    // constants. Any other value appends nothing in this branch.
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == string.Empty)
                    {
                        strSQL.Append(StringTable.ResolveString(143110123) + Users.CompanyID);
                    }
                    else if ((ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346)) || (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086)) || (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143281850)))
                    {
                        strSQL.Append(StringTable.ResolveString(143109794) + Users.CompanyID);
                    }
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143130028))
                {
                    // Besides the main text, this branch builds and runs a second, separate
                    // command before the main one is sent.
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // Contains is checked before Bool, so the extra integer condition is appended
                    // only when the flag key exists and converts to true.
                    if (dic.Contains(StringTable.ResolveString(143130059)) && ValueConverter.Bool(dic[StringTable.ResolveString(143130059)]))
                    {
                        strSQL.Append(StringTable.ResolveString(143084387) + ValueConverter.Int(dic[StringTable.ResolveString(143285492)]));
                    }
                    // Same test as the previous branch: an empty entry or one of the same three
                    // constants chooses between two fragments, each wrapping Users.CompanyID.
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == string.Empty)
                    {
                        strSQL.Append(StringTable.ResolveString(143109157) + Users.CompanyID + StringTable.ResolveString(143109081));
                    }
                    else if ((ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346)) || (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086)) || (ValueConverter.Str(dic[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143281850)))
                    {
                        strSQL.Append(StringTable.ResolveString(143108801) + Users.CompanyID + StringTable.ResolveString(143108222));
                    }
                    // Starts the separate command text. Across these three lines the integer from
                    // one entry is embedded five times and Users.CompanyID eleven times. A change
                    // to either must be repeated at every place to stay consistent.
                    string strSQLE = StringTable.ResolveString(143111976) + ValueConverter.Int(dic[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143111725) + Users.CompanyID + StringTable.ResolveString(143111907) + ValueConverter.Int(dic[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143111725) + Users.CompanyID + StringTable.ResolveString(143111438);
                    strSQLE = strSQLE + StringTable.ResolveString(143111678) + ValueConverter.Int(dic[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143111311) + Users.CompanyID + StringTable.ResolveString(143110984) + Users.CompanyID + StringTable.ResolveString(143110695) + Users.CompanyID + StringTable.ResolveString(143110492) + Users.CompanyID + StringTable.ResolveString(143110645) + Users.CompanyID + StringTable.ResolveString(143110323) + Users.CompanyID + StringTable.ResolveString(143114152) + Users.CompanyID + StringTable.ResolveString(143113792);
                    strSQLE = strSQLE + StringTable.ResolveString(143113955) + ValueConverter.Int(dic[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143113720) + Users.CompanyID + StringTable.ResolveString(143113662) + ValueConverter.Int(dic[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143113382) + Users.CompanyID + StringTable.ResolveString(143113077);
                    // The extra command runs before the main one, and its DataSet is written back
                    // into the caller's dictionary, which is how its result leaves the method. The
                    // errMsg it sets is overwritten by the final ExecuteDataTable call, so the
                    // returned message belongs to the main query.
                    dic[StringTable.ResolveString(143112981)] = objDAL.ExecuteDataSet(strSQLE, out errMsg);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143113186))
                {
                    // This branch and the two after it differ only in the single fixed fragment
                    // appended after the company prefix.
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143113155));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143081860))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143112734));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143112840));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143112487))
                {
                    // No company prefix here. The text is two parallel parts built from the same
                    // connecting fragments. Each part carries the integer from one shared entry, a
                    // different second integer and Users.CompanyID.
                    strSQL.Append(StringTable.ResolveString(143112500) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143112269) + ValueConverter.Int(dic[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(143112219) + Users.CompanyID
                        + StringTable.ResolveString(143112364) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143112269) + ValueConverter.Int(dic[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(143112219) + Users.CompanyID + StringTable.ResolveString(143099869));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143099790))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // A text entry goes in through ValueConverter.Str, followed by the integer
                    // condition reused from the first branch, all after the company prefix.
                    strSQL.Append(StringTable.ResolveString(143099495) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143106057) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143099522));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143099225))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // Combines a text entry, an integer and a second text entry between fixed
                    // fragments, closed by a shared closing fragment.
                    strSQL.Append(StringTable.ResolveString(143099196) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143367952) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143099277) + ValueConverter.Str(dic[StringTable.ResolveString(143098957)]) + StringTable.ResolveString(143290113));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143098962))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // Same tail as the previous branch, with one extra integer condition placed in
                    // front of it.
                    strSQL.Append(StringTable.ResolveString(143098920) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)]) + StringTable.ResolveString(143099079) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143367952) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143099277) + ValueConverter.Str(dic[StringTable.ResolveString(143098957)]) + StringTable.ResolveString(143290113));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143099041))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // TrimEnd(',') removes every trailing comma from the list entry before it is
                    // wrapped. For example "4,9,12," becomes "4,9,12" and "4,," becomes "4", while
                    // leading and inner commas stay.
                    strSQL.Append(StringTable.ResolveString(143099012) + ValueConverter.Str(dic[StringTable.ResolveString(143098588)]).TrimEnd(',') + StringTable.ResolveString(143290113));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116922))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143098537));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169373))
                {
                    // Built from two integers and Users.CompanyID, without the prefix from
                    // ReportConstants.
                    strSQL.Append(StringTable.ResolveString(143098237) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143098129) + ValueConverter.Int(dic[StringTable.ResolveString(143385001)]) + StringTable.ResolveString(143543527) + Users.CompanyID);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143085237))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // The integer entry is wrapped between two fragments, and one more fixed
                    // fragment is appended after it.
                    strSQL.Append(StringTable.ResolveString(143098322) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143098008));
                    strSQL.Append(StringTable.ResolveString(143084714));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143196066))
                {
                    // The last two branches read nothing from the dictionary except the selector
                    // and wrap Users.CompanyID in fixed fragments.
                    strSQL.Append(StringTable.ResolveString(143101718) + Users.CompanyID + StringTable.ResolveString(143101915));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143101835))
                {
                    // SelectDataSet's branch for the same selector value opens with this same
                    // fragment pair.
                    strSQL.Append(StringTable.ResolveString(143101538) + Users.CompanyID + StringTable.ResolveString(143545537));
                }
                // Every branch ends here. The accumulated text goes to the data tier in one call,
                // and that call sets errMsg.
                return objDAL.ExecuteDataTable(strSQL.ToString(), out errMsg);
            }
            return null;
        }

        /// <summary>
        /// Returns a DataSet for the chosen branch. Some branches append several fragment groups,
        /// and the whole text goes to ExecuteDataSet in one call.
        /// </summary>
        DataSet IDao.SelectDataSet(object eventArgs, out string errMsg)
        {
            errMsg = string.Empty;
            if (eventArgs is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary) eventArgs;
                StringBuilder strSQL = new StringBuilder();
                // Follows SelectData's first branch (raw entries, integer condition, optional text
                // condition) but uses its own fixed fragments and adds one more closing fragment.
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143101475))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143101444));
                    strSQL.Append(dic[StringTable.ResolveString(143106126)] + StringTable.ResolveString(143286483) + dic[StringTable.ResolveString(143106141)]);
                    strSQL.Append(StringTable.ResolveString(143106086));
                    strSQL.Append(StringTable.ResolveString(143106057) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]));
                    strSQL.Append(StringTable.ResolveString(143100895));
                    // The optional text condition appears only for a non-empty entry, and it is
                    // wrapped by different fragments than in SelectData.
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143160635)]) != string.Empty)
                    {
                        strSQL.Append(StringTable.ResolveString(143100809) + ValueConverter.Str(dic[StringTable.ResolveString(143160635)]) + StringTable.ResolveString(143333937));
                    }
                    strSQL.Append(StringTable.ResolveString(143100383));
                    strSQL.Append(StringTable.ResolveString(143100007));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143100141))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // The same text entry is embedded three times across these two appends, each
                    // time through ValueConverter.Str.
                    strSQL.Append(StringTable.ResolveString(143100097) + ValueConverter.Str(dic[StringTable.ResolveString(143098588)]) + StringTable.ResolveString(143141830));
                    strSQL.Append(StringTable.ResolveString(143103496) + ValueConverter.Str(dic[StringTable.ResolveString(143098588)]) + StringTable.ResolveString(143103275) + ValueConverter.Str(dic[StringTable.ResolveString(143098588)]) + StringTable.ResolveString(143103367));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143103102))
                {
                    strSQL.Length = 0;
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    strSQL.Append(StringTable.ResolveString(143103070));
                    // The date entry is converted with ValueConverter.Date and formatted with a
                    // resolved format string, so the text carries the formatted date next to the
                    // integer condition.
                    strSQL.Append(StringTable.ResolveString(143102928) + ValueConverter.Date(dic[StringTable.ResolveString(143083899)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143102494) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143102685));
                    // Only a positive integer adds the extra condition. Zero or a negative value
                    // leaves it out, and the closing fragment follows either way.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(143102601)]) > 0)
                    {
                        strSQL.Append(StringTable.ResolveString(143041851) + ValueConverter.Int(dic[StringTable.ResolveString(143102601)]));
                    }
                    strSQL.Append(StringTable.ResolveString(143102617));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143102276))
                {
                    strSQL.Length = 0;
                    strSQL.Append(StringTable.ResolveString(143102303) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143102355) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143102038) + Users.CompanyID);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143101835))
                {
                    // The end date falls back to the start date when its entry is blank, giving a
                    // one-day range: a start of day D with a blank end yields D to D. Otherwise
                    // each bound comes from its own entry.
                    DateTime fromDate = ValueConverter.Date(dic[StringTable.ResolveString(143191287)]);
                    DateTime toDate;
                    if (ValueConverter.IsBlank(dic[StringTable.ResolveString(143129718)]))
                    {
                        toDate = fromDate;
                    }
                    else
                    {
                        toDate = ValueConverter.Date(dic[StringTable.ResolveString(143129718)]);
                    }
                    // Opens with the same fragment pair as SelectData's matching branch. It then
                    // appends a part bounded by the two formatted dates and an integer, again
                    // wrapping Users.CompanyID.
                    strSQL.Append(StringTable.ResolveString(143101538) + Users.CompanyID + StringTable.ResolveString(143545537));
                    strSQL.Append(StringTable.ResolveString(143102206) + fromDate.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105869) + toDate.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105875) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143106022) + Users.CompanyID + StringTable.ResolveString(143545537));
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143105961))
                {
                    // Reads the start date from a different entry than the previous branch but
                    // keeps the same blank-end fallback.
                    DateTime fromDate = ValueConverter.Date(dic[StringTable.ResolveString(143105920)]);
                    DateTime toDate;
                    if (ValueConverter.IsBlank(dic[StringTable.ResolveString(143129718)]))
                    {
                        toDate = fromDate;
                    }
                    else
                    {
                        toDate = ValueConverter.Date(dic[StringTable.ResolveString(143129718)]);
                    }
                    // The date filter is built once and appended twice below, so both parts share
                    // the identical range and integer. Editing this string changes both.
                    string dateFilter = StringTable.ResolveString(143105947) + fromDate.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105791) + toDate.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105316) + ValueConverter.Int(dic[StringTable.ResolveString(143129679)]) + StringTable.ResolveString(143105461);
                    strSQL.Length = 0;
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // Same guard as in SelectData: the extra integer condition needs the flag key
                    // to exist and to convert to true.
                    if (dic.Contains(StringTable.ResolveString(143130059)) && ValueConverter.Bool(dic[StringTable.ResolveString(143130059)]))
                    {
                        strSQL.Append(StringTable.ResolveString(143084387) + ValueConverter.Int(dic[StringTable.ResolveString(143285492)]));
                    }
                    strSQL.Append(StringTable.ResolveString(143105129) + dateFilter);
                    strSQL.Append(StringTable.ResolveString(143105144) + dateFilter + StringTable.ResolveString(143290113));
                    // A final integer condition from its own entry closes the text.
                    strSQL.Append(StringTable.ResolveString(143105259) + ValueConverter.Int(dic[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143290841));
                }
                return objDAL.ExecuteDataSet(strSQL.ToString(), out errMsg);
            }
            return null;
        }

        /// <summary>
        /// Puts every new row into one command text, sends it through GetExecuteScalar, and returns
        /// the scalar converted with ValueConverter.Int. One branch writes one row per calendar
        /// day. The other writes a fixed set of amount rows plus one row from BuildAllowanceRow.
        /// </summary>
        int IDao.InsertData(object eventArgs, out string errMsg)
        {
            errMsg = string.Empty;
            StringBuilder strSQL = new StringBuilder();
            if (eventArgs is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary) eventArgs;
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169373))
                {
                    // Both bounds are read with no fallback, and the loop below includes both
                    // ends.
                    DateTime fromDate = ValueConverter.Date(dic[StringTable.ResolveString(143191287)]);
                    DateTime toDate = ValueConverter.Date(dic[StringTable.ResolveString(143129718)]);
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // When this flag is false, every day in the range gets the same generic row
                    // and the day-type map is not consulted.
                    bool byDayType = ValueConverter.Bool(dic[StringTable.ResolveString(143105185)]);
                    // The cast always runs, so the entry must be null or a Dictionary<DateTime,
                    // string>; any other type throws InvalidCastException even when byDayType is
                    // false. When byDayType is true the map must also be non-null, because
                    // ContainsKey is called on it.
                    Dictionary<DateTime, string> dayTypes = (Dictionary<DateTime, string>) dic[StringTable.ResolveString(143105203)];
                    // Steps one day at a time, including both ends: D to D+2 gives D, D+1 and D+2,
                    // three rows. An end before the start gives no iterations, so only the prefix
                    // is sent. AddDays keeps the start's time of day on every step.
                    for (DateTime day = fromDate; day <= toDate; day = day.AddDays(1d))
                    {
                        if (byDayType)
                        {
                            // Days missing from the map, and days whose type matches neither
                            // constant, get no row. The lookup compares whole DateTime values, so
                            // map keys must carry the same time of day as the start date.
                            if (dayTypes.ContainsKey(day))
                            {
                                string dayType = ValueConverter.Str(dayTypes[day]);
                                if (dayType == StringTable.ResolveString(143105167))
                                {
                                    // This day type builds its row inline instead of through
                                    // BuildDayRow, with its own fragment order. The day appears
                                    // once, formatted with AppManager.DbDateFormat at the end.
                                    strSQL.Append(StringTable.ResolveString(143105174) + ValueConverter.Int(dic[StringTable.ResolveString(143385001)]) + StringTable.ResolveString(143054574) + ValueConverter.Dbl(dic[StringTable.ResolveString(143165650)])
                                        + StringTable.ResolveString(143104840) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)]) + StringTable.ResolveString(143104779) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)])
                                        + StringTable.ResolveString(143105001) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(143104945) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)])
                                        + StringTable.ResolveString(143104919) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143104601) + Users.UserID
                                        + StringTable.ResolveString(143104571) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)]) + StringTable.ResolveString(143104705) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)])
                                        + StringTable.ResolveString(143104650) + day.ToString(AppManager.DbDateFormat) + StringTable.ResolveString(143288107));
                                }
                                else if (dayType == StringTable.ResolveString(143104327))
                                {
                                    // The second recognised type and the untyped case both use
                                    // BuildDayRow and differ only in the prefix they pass.
                                    strSQL.Append(BuildDayRow(dic, StringTable.ResolveString(143104329), day));
                                }
                            }
                        }
                        else
                        {
                            strSQL.Append(BuildDayRow(dic, StringTable.ResolveString(143104003), day));
                        }
                    }
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142894859))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));
                    // The first three rows are always written. The first uses its own prefix and
                    // the next two share one. All InsertData amount rows pass the same remarks
                    // label and suffix.
                    strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142895072), ValueConverter.Int(dic[StringTable.ResolveString(143127358)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894821)]), StringTable.ResolveString(143212008), StringTable.ResolveString(143388122)));
                    strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142894837), ValueConverter.Int(dic[StringTable.ResolveString(143127241)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894569)]), StringTable.ResolveString(143212008), StringTable.ResolveString(143388122)));
                    strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142894837), ValueConverter.Int(dic[StringTable.ResolveString(143126918)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894585)]), StringTable.ResolveString(143212008), StringTable.ResolveString(143388122)));
                    // One row from BuildAllowanceRow is always included, with its own prefix and
                    // suffix.
                    strSQL.Append(BuildAllowanceRow(dic, StringTable.ResolveString(142894536), StringTable.ResolveString(143279983)));
                    // Each of these two rows is added only when its item id converts to a positive
                    // integer, so a zero id skips it.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(143126967)]) > 0)
                    {
                        strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142894837), ValueConverter.Int(dic[StringTable.ResolveString(143126967)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894209)]), StringTable.ResolveString(143212008), StringTable.ResolveString(143388122)));
                    }
                    if (ValueConverter.Int(dic[StringTable.ResolveString(143127256)]) > 0)
                    {
                        strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142894837), ValueConverter.Int(dic[StringTable.ResolveString(143127256)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894228)]), StringTable.ResolveString(143212008), StringTable.ResolveString(143388122)));
                    }
                    // A closing fragment ends the batch, and the whole text then goes to
                    // GetExecuteScalar in one call.
                    strSQL.Append(StringTable.ResolveString(142894234));
                }
                return ValueConverter.Int(objDAL.GetExecuteScalar(strSQL.ToString(), out errMsg));
            }
            return 0;
        }

        /// <summary>
        /// Sends one command text through UpdateDB and returns its int result unchanged. For each
        /// item, the stored row id, together with a flag or item id, chooses between adding a new
        /// row, a fixed fragment keyed by the row id, or an update. Whenever the approval flag
        /// converts to true, an update is followed by BuildApprovalUpdate for the same row id.
        /// </summary>
        int IDao.UpdateData(object eventArgs, out string errMsg)
        {
            errMsg = string.Empty;
            StringBuilder strSQL = new StringBuilder();
            if (eventArgs is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary) eventArgs;
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169373))
                {
                    // Updates the row given by its own row-id entry with an integer, a double,
                    // another integer and a text value.
                    strSQL.Append(StringTable.ResolveString(142893948) + ValueConverter.Int(dic[StringTable.ResolveString(143385001)]) + StringTable.ResolveString(143054574) + ValueConverter.Dbl(dic[StringTable.ResolveString(143165650)])
                        + StringTable.ResolveString(143054531) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)]) + StringTable.ResolveString(142893876) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143387864)])
                        + StringTable.ResolveString(142893832) + ValueConverter.Int(dic[StringTable.ResolveString(143102601)]) + StringTable.ResolveString(143290841));
                    // The approval fragment is appended only when the flag entry converts to true,
                    // and it targets the same row id as the update above.
                    if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                    {
                        strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(143102601)])));
                    }
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142894859))
                {
                    strSQL.Append(ReportConstants.GetCompanyIDSql(dic));

                    // A stored row id of zero means there is no row yet. An inline new-row
                    // fragment is appended, carrying the same values in the same order as
                    // BuildAmountRow, with a different fragment after the first text value. A
                    // non-zero id updates that row instead.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(142894074)]) == 0)
                    {
                        strSQL.Append(StringTable.ResolveString(142894026) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)])
                            + StringTable.ResolveString(142893760) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143127358)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dic[StringTable.ResolveString(142894821)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)])
                            + StringTable.ResolveString(143127049) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)]) + StringTable.ResolveString(143127068) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)])
                            + StringTable.ResolveString(143334929) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143331542) + Users.UserID
                            + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)]) + StringTable.ResolveString(143388122));
                    }
                    else
                    {
                        strSQL.Append(BuildAmountUpdate(ValueConverter.Int(dic[StringTable.ResolveString(143127358)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894821)]), StringTable.ResolveString(142893758), ValueConverter.Int(dic[StringTable.ResolveString(142894074)])));
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                        {
                            strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(142894074)])));
                        }
                    }

                    // Four cases from the stored row id and the flag. With id 0 and flag true,
                    // BuildItemRow adds a row; with id 0 and flag false, nothing is added. With id
                    // 7 and flag false, the fixed fragment is keyed by 7. With id 7 and flag true,
                    // row 7 gets the item id and, if approval is on, is stamped.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(142893727)]) == 0)
                    {
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142894569)]))
                        {
                            strSQL.Append(BuildItemRow(dic, StringTable.ResolveString(142893423), ValueConverter.Int(dic[StringTable.ResolveString(143127241)]), StringTable.ResolveString(142893167)));
                        }
                    }
                    else if (!ValueConverter.Bool(dic[StringTable.ResolveString(142894569)]))
                    {
                        strSQL.Append(StringTable.ResolveString(142893092) + ValueConverter.Int(dic[StringTable.ResolveString(142893727)]) + StringTable.ResolveString(143290841));
                    }
                    else
                    {
                        strSQL.Append(StringTable.ResolveString(142893948) + ValueConverter.Int(dic[StringTable.ResolveString(143127241)]) + StringTable.ResolveString(142893084) + ValueConverter.Int(dic[StringTable.ResolveString(142893727)]) + StringTable.ResolveString(143290841));
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                        {
                            strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(142893727)])));
                        }
                    }

                    // This item is handled only when its item id is positive. Inside, the same
                    // four-case pattern applies with its own row-id and flag entries.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(143126967)]) > 0)
                    {
                        if (ValueConverter.Int(dic[StringTable.ResolveString(142893256)]) == 0)
                        {
                            if (ValueConverter.Bool(dic[StringTable.ResolveString(142894209)]))
                            {
                                strSQL.Append(BuildItemRow(dic, StringTable.ResolveString(142893272), ValueConverter.Int(dic[StringTable.ResolveString(143126967)]), StringTable.ResolveString(143124501)));
                            }
                        }
                        else if (!ValueConverter.Bool(dic[StringTable.ResolveString(142894209)]))
                        {
                            strSQL.Append(StringTable.ResolveString(142897105) + ValueConverter.Int(dic[StringTable.ResolveString(142893256)]) + StringTable.ResolveString(143290841));
                        }
                        else
                        {
                            strSQL.Append(StringTable.ResolveString(142893948) + ValueConverter.Int(dic[StringTable.ResolveString(143126967)]) + StringTable.ResolveString(142893084) + ValueConverter.Int(dic[StringTable.ResolveString(142893256)]) + StringTable.ResolveString(143290841));
                            if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                            {
                                // Inline approval fragment with the same values as
                                // BuildApprovalUpdate. It differs only in the fragment placed
                                // before Users.UserID.
                                strSQL.Append(StringTable.ResolveString(143128064) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)]) + StringTable.ResolveString(143128312) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(142897032) + Users.UserID + StringTable.ResolveString(143127910) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)])
                                    + StringTable.ResolveString(142896732) + ValueConverter.Int(dic[StringTable.ResolveString(142893256)]) + StringTable.ResolveString(143290841));
                            }
                        }
                    }

                    // Needs a positive item id. A zero stored row id adds a new row through
                    // BuildAmountRow; otherwise the existing row's amount is updated and
                    // optionally stamped.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(143127256)]) > 0)
                    {
                        if (ValueConverter.Int(dic[StringTable.ResolveString(142896871)]) == 0)
                        {
                            strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142893423), ValueConverter.Int(dic[StringTable.ResolveString(143127256)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894228)]), StringTable.ResolveString(142893167), StringTable.ResolveString(143287719)));
                        }
                        else
                        {
                            strSQL.Append(BuildAmountUpdate(ValueConverter.Int(dic[StringTable.ResolveString(143127256)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894228)]), StringTable.ResolveString(142893758), ValueConverter.Int(dic[StringTable.ResolveString(142896871)])));
                            if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                            {
                                strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(142896871)])));
                            }
                        }
                    }

                    // Unlike the two items above, this one has no positive-id guard, so it always
                    // either adds a row or updates one. Its update passes a different key fragment
                    // to BuildAmountUpdate.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(142896887)]) == 0)
                    {
                        strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142893423), ValueConverter.Int(dic[StringTable.ResolveString(143126918)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894585)]), StringTable.ResolveString(142893167), StringTable.ResolveString(143287719)));
                    }
                    else
                    {
                        strSQL.Append(BuildAmountUpdate(ValueConverter.Int(dic[StringTable.ResolveString(143126918)]), ValueConverter.Dbl(dic[StringTable.ResolveString(142894585)]), StringTable.ResolveString(142896839), ValueConverter.Int(dic[StringTable.ResolveString(142896887)])));
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                        {
                            strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(142896887)])));
                        }
                    }

                    // A zero row id adds a BuildAllowanceRow. Otherwise the row is updated with an
                    // item id and two doubles and optionally stamped. A further fragment then
                    // writes three more entries against the same row id.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(142896805)]) == 0)
                    {
                        strSQL.Append(BuildAllowanceRow(dic, StringTable.ResolveString(142896821), StringTable.ResolveString(143141830)));
                    }
                    else
                    {
                        strSQL.Append(StringTable.ResolveString(142893948) + ValueConverter.Int(dic[StringTable.ResolveString(143127652)]) + StringTable.ResolveString(143054574) + ValueConverter.Dbl(dic[StringTable.ResolveString(143340082)])
                            + StringTable.ResolveString(143054492) + ValueConverter.Dbl(dic[StringTable.ResolveString(143340120)]) + StringTable.ResolveString(142896839) + ValueConverter.Int(dic[StringTable.ResolveString(142896805)]) + StringTable.ResolveString(143290841));
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                        {
                            strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(142896805)])));
                        }
                        strSQL.Append(StringTable.ResolveString(142896518) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142894290)]) + StringTable.ResolveString(142896246) + ValueConverter.Str(dic[StringTable.ResolveString(142894240)])
                            + StringTable.ResolveString(142896168) + ValueConverter.Str(dic[StringTable.ResolveString(142894257)]) + StringTable.ResolveString(142896365) + ValueConverter.Int(dic[StringTable.ResolveString(142896805)]) + StringTable.ResolveString(143290841));
                    }

                    // The two arrays are parallel: amountKeys[i] is gated by the flag built from
                    // itemKeys[i], so both must keep thirteen entries in matching order. A longer
                    // amountKeys would throw IndexOutOfRangeException in the second loop.
                    string[] itemKeys = new string[]
                    {
                        StringTable.ResolveString(143526266), StringTable.ResolveString(143526318), StringTable.ResolveString(143525906),
                        StringTable.ResolveString(143526160), StringTable.ResolveString(143525956), StringTable.ResolveString(143526056),
                        StringTable.ResolveString(143526246), StringTable.ResolveString(143526182), StringTable.ResolveString(143526282),
                        StringTable.ResolveString(143526142), StringTable.ResolveString(143526396), StringTable.ResolveString(143525920),
                        StringTable.ResolveString(143526036)
                    };
                    string[] amountKeys = new string[]
                    {
                        StringTable.ResolveString(143526228), StringTable.ResolveString(143526328), StringTable.ResolveString(143526124),
                        StringTable.ResolveString(143526370), StringTable.ResolveString(143525974), StringTable.ResolveString(143526074),
                        StringTable.ResolveString(143526260), StringTable.ResolveString(143526201), StringTable.ResolveString(143525997),
                        StringTable.ResolveString(143526097), StringTable.ResolveString(143526359), StringTable.ResolveString(143525947),
                        StringTable.ResolveString(143529839)
                    };

                    // Each item key yields three dictionary keys: a gate flag (a fragment plus the
                    // key), a stored row id and an item id. The last two wrap the key between a
                    // leading fragment and a shared trailing fragment; the item id's leading
                    // fragment is the selector entry's key string. Items whose gate flag is not
                    // true are skipped.
                    for (int index = 0; index < itemKeys.Length; index++)
                    {
                        string itemKey = itemKeys[index];
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142896316) + itemKey]))
                        {
                            // Same four-case pattern as above, with dic[itemKey] itself serving as
                            // the flag.
                            if (ValueConverter.Int(dic[StringTable.ResolveString(143271037) + itemKey + StringTable.ResolveString(143333753)]) == 0)
                            {
                                if (ValueConverter.Bool(dic[itemKey]))
                                {
                                    strSQL.Append(BuildItemRow(dic, StringTable.ResolveString(142893423), ValueConverter.Int(dic[StringTable.ResolveString(143289925) + itemKey + StringTable.ResolveString(143333753)]), StringTable.ResolveString(142893167)));
                                }
                            }
                            else if (!ValueConverter.Bool(dic[itemKey]))
                            {
                                strSQL.Append(StringTable.ResolveString(142893092) + ValueConverter.Int(dic[StringTable.ResolveString(143271037) + itemKey + StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290841));
                            }
                            else
                            {
                                strSQL.Append(StringTable.ResolveString(142893948) + ValueConverter.Int(dic[StringTable.ResolveString(143289925) + itemKey + StringTable.ResolveString(143333753)]) + StringTable.ResolveString(142896263) + ValueConverter.Int(dic[StringTable.ResolveString(143271037) + itemKey + StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290841));
                                if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                                {
                                    strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(143271037) + itemKey + StringTable.ResolveString(143333753)])));
                                }
                            }
                        }
                    }

                    // Amount rows reuse the gate flag of the item at the same index and also need
                    // a positive item id. A zero stored row id adds a row with dic[amountKey] as
                    // the amount; otherwise that row's amount is updated and optionally stamped.
                    for (int index = 0; index < amountKeys.Length; index++)
                    {
                        string amountKey = amountKeys[index];
                        if (ValueConverter.Bool(dic[StringTable.ResolveString(142896316) + itemKeys[index]]) && ValueConverter.Int(dic[StringTable.ResolveString(143289925) + amountKey + StringTable.ResolveString(143333753)]) > 0)
                        {
                            if (ValueConverter.Int(dic[StringTable.ResolveString(143271037) + amountKey + StringTable.ResolveString(143333753)]) == 0)
                            {
                                strSQL.Append(BuildAmountRow(dic, StringTable.ResolveString(142893423), ValueConverter.Int(dic[StringTable.ResolveString(143289925) + amountKey + StringTable.ResolveString(143333753)]), ValueConverter.Dbl(dic[amountKey]), StringTable.ResolveString(142893167), StringTable.ResolveString(143287719)));
                            }
                            else
                            {
                                strSQL.Append(BuildAmountUpdate(ValueConverter.Int(dic[StringTable.ResolveString(143289925) + amountKey + StringTable.ResolveString(143333753)]), ValueConverter.Dbl(dic[amountKey]), StringTable.ResolveString(142893758), ValueConverter.Int(dic[StringTable.ResolveString(143271037) + amountKey + StringTable.ResolveString(143333753)])));
                                if (ValueConverter.Bool(dic[StringTable.ResolveString(142894056)]))
                                {
                                    strSQL.Append(BuildApprovalUpdate(dic, ValueConverter.Int(dic[StringTable.ResolveString(143271037) + amountKey + StringTable.ResolveString(143333753)])));
                                }
                            }
                        }
                    }
                }
                // Every fragment appended by either branch goes to UpdateDB in a single call.
                return objDAL.UpdateDB(strSQL.ToString(), out errMsg);
            }
            return 0;
        }

        /// <summary>
        /// Builds one per-day row fragment. The day is formatted twice with
        /// AppManager.DbDateFormat, numbers pass through Int or Dbl, and text entries through
        /// StrDBSafe. Users.UserID and a DateTime.Now timestamp are added. Each call reads
        /// DateTime.Now again, so rows in one batch can carry slightly different times.
        /// </summary>
        private static string BuildDayRow(HybridDictionary dic, string prefix, DateTime day)
        {
            return prefix + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143282692) + day.ToString(AppManager.DbDateFormat)
                + StringTable.ResolveString(143287773) + day.ToString(AppManager.DbDateFormat) + StringTable.ResolveString(143282923) + ValueConverter.Int(dic[StringTable.ResolveString(143385001)])
                + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dic[StringTable.ResolveString(143165650)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)])
                + StringTable.ResolveString(143127049) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)]) + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143387864)])
                + StringTable.ResolveString(143104083) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)]) + StringTable.ResolveString(143334929) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                + StringTable.ResolveString(143331542) + Users.UserID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)]) + StringTable.ResolveString(143388122);
        }

        /// <summary>
        /// itemId and amount are objects appended with their default ToString, so a boxed double is
        /// rendered in the current culture's number format. One text entry is embedded twice
        /// through ValueConverter.Str. remarksLabel comes before the remarks text and suffix closes
        /// the row, so InsertData and UpdateData can close rows differently.
        /// </summary>
        private static string BuildAmountRow(HybridDictionary dic, string prefix, object itemId, object amount, string remarksLabel, string suffix)
        {
            return prefix + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)])
                + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143288297) + itemId
                + StringTable.ResolveString(143288297) + amount + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)])
                + StringTable.ResolveString(143127049) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)]) + remarksLabel + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)])
                + StringTable.ResolveString(143334929) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143331542) + Users.UserID
                + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)]) + suffix;
        }

        /// <summary>
        /// Same leading values as BuildAmountRow but with no amount: a fixed fragment follows the
        /// item id, and the row always ends with the same closing fragment.
        /// </summary>
        private static string BuildItemRow(HybridDictionary dic, string prefix, object itemId, string remarksLabel)
        {
            return prefix + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)])
                + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143288297) + itemId
                + StringTable.ResolveString(142893157) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)]) + StringTable.ResolveString(143127049) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)])
                + remarksLabel + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)]) + StringTable.ResolveString(143334929) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                + StringTable.ResolveString(143331542) + Users.UserID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)]) + StringTable.ResolveString(143287719);
        }

        /// <summary>
        /// Builds a row with an item id, two doubles and two further integers, then the user id and
        /// timestamp, then three trailing entries. The prefix and suffix come from the caller, and
        /// InsertData and UpdateData pass different pairs.
        /// </summary>
        private static string BuildAllowanceRow(HybridDictionary dic, string prefix, string suffix)
        {
            return prefix + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)])
                + StringTable.ResolveString(143288297) + ValueConverter.Str(dic[StringTable.ResolveString(143191287)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143127652)])
                + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dic[StringTable.ResolveString(143340082)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(142712383)])
                + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dic[StringTable.ResolveString(143340120)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143127328)])
                + StringTable.ResolveString(143212008) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)]) + StringTable.ResolveString(143334929) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                + StringTable.ResolveString(143331542) + Users.UserID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)])
                + StringTable.ResolveString(143282923) + ValueConverter.Int(dic[StringTable.ResolveString(142894290)]) + StringTable.ResolveString(143331851) + ValueConverter.Str(dic[StringTable.ResolveString(142894240)])
                + StringTable.ResolveString(143331851) + ValueConverter.Str(dic[StringTable.ResolveString(142894257)]) + suffix;
        }

        /// <summary>
        /// Reads no dictionary. It concatenates a fixed fragment, itemId, a second fragment,
        /// amount, the caller's keyLabel, rowId and a closing fragment. For example, itemId 12,
        /// amount 250.5 and rowId 40 place 12, then 250.5 in current-culture format, then keyLabel
        /// directly before 40.
        /// </summary>
        private static string BuildAmountUpdate(object itemId, object amount, string keyLabel, object rowId)
        {
            return StringTable.ResolveString(142893948) + itemId + StringTable.ResolveString(143054574) + amount + keyLabel + rowId + StringTable.ResolveString(143290841);
        }

        /// <summary>
        /// Produces the approval fragment for rowId: two StrDBSafe text entries, the current time
        /// in the resolved format and Users.UserID. UpdateData appends it right after an update
        /// whenever the approval flag converts to true.
        /// </summary>
        private static string BuildApprovalUpdate(HybridDictionary dic, object rowId)
        {
            return StringTable.ResolveString(143128064) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(142708652)]) + StringTable.ResolveString(143128312) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                + StringTable.ResolveString(143128286) + Users.UserID + StringTable.ResolveString(143127910) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143010826)])
                + StringTable.ResolveString(143127930) + rowId + StringTable.ResolveString(143290841);
        }
    }
}
