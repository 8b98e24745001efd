/*
 * Builds database command text for report queries from a HybridDictionary of parameters and runs
 * it through one MSDataTier instance. SelectData reads the dictionary's report-type entry, picks a
 * query shape, splices employee, period and company values into resolved text fragments, and
 * returns the resulting DataTable. Some shapes also run a second query and write its DataSet back
 * into the same dictionary, so the caller gets two results from one call. InsertData walks a
 * two-dimensional row array from the dictionary, appends text for each row into one StringBuilder,
 * and sends the whole batch to UpdateDB in a single call.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Both data methods are explicit IDao implementations, so callers reach them only through an
    /// IDao reference, never through an AttendanceLeaveSummary variable.
    /// </summary>
    public class AttendanceLeaveSummary : BaseDao , IDao
    {
        /// <summary>
        /// Each DAO instance owns one data-tier object, and every query and update in this class
        /// goes through it, including the side query SelectData runs before its main one.
        /// </summary>
        DAL.MSDataTier objData = new DAL.MSDataTier();
        #region Public Methods
        /// <summary>
        /// Holds no setup of its own; the data tier is created by the field initializer above.
        /// </summary>
        public AttendanceLeaveSummary()
        {
        }

        /// <summary>
        /// Returns null with an empty sErrDesc when aoParam is not a HybridDictionary; otherwise
        /// returns whatever ExecuteDataTable gives back for the text built by the matching branch.
        /// </summary>
        DataTable IDao.SelectData(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            // The `is` check guards the cast below, so a wrong parameter type ends in the null
            // return instead of an InvalidCastException.
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                // Stays empty if the report-type value matches none of the branches, and that
                // empty text is still passed to ExecuteDataTable at the end.
                string sSql = string.Empty;
                // Each branch converts the report-type entry with ValueConverter.Str again and
                // compares it with a constant or a resolved string; the first match wins, so
                // branch order matters only if two constants ever resolve to the same value.
                if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(143001786))
                {
                    // GetCompanyIDSql receives the whole dictionary, and its text starts most
                    // branches; the fragments added after it continue that text.
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    sSql += StringTable.ResolveString(142899130);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.REPORT_EMP_DEPT_DROP_DOWN)
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    // The literal is appended directly after the company-ID text, so the result
                    // depends on how that text ends.
                    sSql += "order by d.dept_no";
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE])== PayEnum.REPORT_TAG_SHIFT_DROP_DOWN)
                {
                    // Uses Users.CompanyID directly rather than GetCompanyIDSql, so this branch
                    // ignores any company value carried in the dictionary.
                    sSql = " select tag_no, tag_Name from shift_tag where company_id = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142898421))
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    // Every dictionary value spliced into the text goes through ValueConverter.Int
                    // first, so each slot receives the converter's integer form of the entry
                    // rather than the raw object.
                    sSql = sSql + StringTable.ResolveString(142898371) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142898165) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142897739) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142897678);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142897804))
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    // The employee value is inserted twice here and once more on the next line;
                    // all three slots read the same dictionary entry.
                    sSql = sSql + StringTable.ResolveString(142897822) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142897432) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142897257);
                    sSql = sSql + StringTable.ResolveString(142897238) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142901055) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142900859) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(143310060);
                    // A flag entry compared with a resolved string picks one of two alternative
                    // fragments; branches further down test the same entry against the same
                    // string.
                    if (ValueConverter.Str(htIn[StringTable.ResolveString(142900748)]) == StringTable.ResolveString(143162539))
                    {
                        sSql += StringTable.ResolveString(142900766);
                    }
                    else
                    {
                        sSql += StringTable.ResolveString(142900978);
                    }
                    // Closes the main text after the either-or fragment, whichever fragment was
                    // chosen.
                    sSql += StringTable.ResolveString(142900945);

                    // Contains is checked before Bool, so a dictionary without this key skips the
                    // extra query rather than converting a missing value.
                    if (htIn.Contains(PayEnum.INCLUDE_APPLIED_PER_DAY) && ValueConverter.Bool(htIn[PayEnum.INCLUDE_APPLIED_PER_DAY]))
                    {
                        // Builds a second, independent query from a fresh company-ID prefix and
                        // the employee value only.
                        string sSqlInitial = ReportConstants.GetCompanyIDSql(htIn);
                        sSqlInitial += StringTable.ResolveString(142900598);
                        sSqlInitial = sSqlInitial + StringTable.ResolveString(142900505) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142900315);
                        // Stores the DataSet under TEMP_TABLE_LEAVE_CODE_INITIAL in the caller's
                        // dictionary. The out sErrDesc from this call is overwritten by the final
                        // ExecuteDataTable call, so after return it describes only the main query.
                        htIn[PayEnum.TEMP_TABLE_LEAVE_CODE_INITIAL] = objData.ExecuteDataSet(sSqlInitial , out sErrDesc);
                    }
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142900245))
                {
                    // Unlike most branches, this text does not start with GetCompanyIDSql; it is
                    // assembled from resolved fragments and the employee, period and year-style
                    // integer entries alone.
                    sSql = StringTable.ResolveString(142897822) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142900471) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(143331888);
                    sSql = sSql + StringTable.ResolveString(142900065) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142899787) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142899890) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142899535) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142899639);

                    if (htIn.Contains(PayEnum.INCLUDE_APPLIED_PER_DAY) && ValueConverter.Bool(htIn[PayEnum.INCLUDE_APPLIED_PER_DAY]))
                    {
                        // Starts from empty because this variant of the side query has no
                        // company-ID prefix.
                        string sSqlInitial = string.Empty;
                        sSqlInitial = sSqlInitial + StringTable.ResolveString(142899325) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142899416);
                        // Reuses the same middle fragment as the side query at the earlier branch
                        // but ends with a different closing fragment.
                        sSqlInitial = sSqlInitial + StringTable.ResolveString(142900505) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(143290360);
                        htIn[PayEnum.TEMP_TABLE_LEAVE_CODE_INITIAL] = objData.ExecuteDataSet(sSqlInitial , out sErrDesc);
                    }
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142899373))
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    sSql = sSql + StringTable.ResolveString(142899391) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142886598);
                    // Same flag test as the earlier branch, but with its own pair of alternative
                    // fragments.
                    if (ValueConverter.Str(htIn[StringTable.ResolveString(142900748)]) == StringTable.ResolveString(143162539))
                    {
                        sSql += StringTable.ResolveString(142886385);
                    }
                    else
                    {
                        sSql += StringTable.ResolveString(142886346);
                    }
                    sSql = sSql + StringTable.ResolveString(142886318) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142885996) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142885940) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142886142);
                    // This fragment joins the two halves of the query here and in three later
                    // branches; each of those branches closes with the same final fragment.
                    sSql += StringTable.ResolveString(143073165);
                    sSql += StringTable.ResolveString(142885861);
                    // The negated test means these extra fragments are added only on the path
                    // where the flag did not match, keeping both halves shaped alike for that
                    // path.
                    if (ValueConverter.Str(htIn[StringTable.ResolveString(142900748)]) != StringTable.ResolveString(143162539))
                    {
                        sSql += StringTable.ResolveString(142885513);
                    }
                    // The second half repeats the employee and two period entries, so both halves
                    // are filtered by the same values.
                    sSql = sSql + StringTable.ResolveString(142885147) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142884907) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142885940) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142885072);
                    if (ValueConverter.Str(htIn[StringTable.ResolveString(142900748)]) != StringTable.ResolveString(143162539))
                    {
                        sSql += StringTable.ResolveString(142888757);
                    }
                    sSql += StringTable.ResolveString(142888732);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142888896))
                {
                    // The employee entry is inserted four times in this first half and once more
                    // in the second half below, each slot reading the same value.
                    sSql = StringTable.ResolveString(142888866) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142888399) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142888064) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142887764) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142887895) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142887498) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142887672);
                    sSql += StringTable.ResolveString(143073165);
                    sSql = sSql + StringTable.ResolveString(142887178) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142890986) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142890611) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142890509) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142890277);
                    sSql += StringTable.ResolveString(142888732);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142890287))
                {
                    // Like the shift-tag branch, the company comes from Users.CompanyID rather
                    // than from the dictionary.
                    sSql = StringTable.ResolveString(142890241) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(142890067) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(142890218) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(142890112) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142889806);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142889743))
                {
                    // Built from fixed fragments with only two integer entries spliced in; neither
                    // the employee entry nor any flag affects this shape.
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    sSql += StringTable.ResolveString(142889956);
                    sSql += StringTable.ResolveString(142889923);
                    sSql += StringTable.ResolveString(142889900);
                    sSql += StringTable.ResolveString(142889867);
                    // The two dictionary entries get the same closing fragment, so each is
                    // inserted as a separate condition.
                    sSql = sSql + StringTable.ResolveString(142889589) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(143013110);
                    sSql = sSql + StringTable.ResolveString(142889475) + ValueConverter.Int(htIn[StringTable.ResolveString(143099851)]) + StringTable.ResolveString(143013110);
                    sSql += StringTable.ResolveString(142889695);
                    sSql += StringTable.ResolveString(142889253);
                    sSql += StringTable.ResolveString(142889383);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142889065))
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    // These two entries pass through ValueConverter.Str rather than Int, so their
                    // text is inserted as given instead of as converted numbers.
                    sSql = sSql + StringTable.ResolveString(142889028) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142892856) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142892976) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142892655);

                    if (htIn.Contains(PayEnum.INCLUDE_APPLIED_PER_DAY) && ValueConverter.Bool(htIn[PayEnum.INCLUDE_APPLIED_PER_DAY]))
                    {
                        // Same side-query pattern as the earlier branch, with different middle
                        // fragments; its result replaces any earlier value under the same
                        // dictionary key.
                        string sSqlInitial = ReportConstants.GetCompanyIDSql(htIn);
                        sSqlInitial += StringTable.ResolveString(142892554);
                        sSqlInitial = sSqlInitial + StringTable.ResolveString(142892718) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142900315);
                        htIn[PayEnum.TEMP_TABLE_LEAVE_CODE_INITIAL] = objData.ExecuteDataSet(sSqlInitial , out sErrDesc);
                    }
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142892517))
                {
                    // Mixes integer employee slots with the two string-converted entries, and has
                    // no company-ID prefix.
                    sSql = StringTable.ResolveString(142892480) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142892203) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142891813) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142891833) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142891905);

                    if (htIn.Contains(PayEnum.INCLUDE_APPLIED_PER_DAY) && ValueConverter.Bool(htIn[PayEnum.INCLUDE_APPLIED_PER_DAY]))
                    {
                        // Builds the side query in two steps; the second step matches the one in
                        // the earlier prefix-free variant.
                        string sSqlInitial = StringTable.ResolveString(142891600) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142890277);
                        sSqlInitial = sSqlInitial + StringTable.ResolveString(142900505) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(143290360);
                        htIn[PayEnum.TEMP_TABLE_LEAVE_CODE_INITIAL] = objData.ExecuteDataSet(sSqlInitial , out sErrDesc);
                    }
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142891710))
                {
                    sSql = ReportConstants.GetCompanyIDSql(htIn);
                    // First half of a two-part query; the two string-converted entries used here
                    // reappear in the second half.
                    sSql = sSql + StringTable.ResolveString(142891669) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142891169) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142878606) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142892976) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142878278);
                    sSql += StringTable.ResolveString(143073165);
                    sSql = sSql + StringTable.ResolveString(142878072) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142877524) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142892976) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142877468);
                    sSql += StringTable.ResolveString(142888732);
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == StringTable.ResolveString(142877302))
                {
                    // The employee value fills four slots in this first half; the two string
                    // entries sit between them.
                    sSql = StringTable.ResolveString(142877277) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142876799) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142880567) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142880764) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142891813) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142880733) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142887672);
                    sSql += StringTable.ResolveString(143073165);
                    sSql = sSql + StringTable.ResolveString(142880320) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142879781) + ValueConverter.Str(htIn[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(142891813) + ValueConverter.Str(htIn[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(142879769) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142890277);
                    sSql += StringTable.ResolveString(142888732);
                }

                // Every non-null path funnels through this single ExecuteDataTable call, so the
                // branches differ only in the text they build.
                DataTable dtOut;
                dtOut =objData.ExecuteDataTable(sSql , out sErrDesc);
                return dtOut;
            }
            return null;
        }

        /// <summary>
        /// Returns the value UpdateDB reports, or 0 when aoParam is not a HybridDictionary, leaving
        /// sErrDesc empty in that case.
        /// </summary>
        int IDao.InsertData(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            // All statements for all rows go into this one builder and reach the database in a
            // single UpdateDB call.
            StringBuilder sb = new StringBuilder();
            int liRowAffected = 0;
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                // The REPORT_ARR_TO_UPDATE entry must hold an object[,]; if it is missing, arrObj
                // is null and GetUpperBound below throws a NullReferenceException.
                object[,] arrObj = (object[,])htIn[PayEnum.REPORT_ARR_TO_UPDATE];
                // The header is appended before the row loop, so it appears once ahead of every
                // row's text.
                sb.Append(ReportConstants.GetCompanyIDSql(htIn));
                sb.Append(StringTable.ResolveString(142879501));
                sb.Append(StringTable.ResolveString(142879713));
                sb.Append(StringTable.ResolveString(142879736));
                sb.Append(StringTable.ResolveString(142879652) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(143290113));
                // This integer entry is read from a key used nowhere else in the class.
                sb.Append(StringTable.ResolveString(142879232) + ValueConverter.Int(htIn[StringTable.ResolveString(142879086)]) + StringTable.ResolveString(143141830));
                // GetUpperBound(0) + 1 is the row count; a 3-by-5 array gives rows 0, 1 and 2.
                // Columns 0 to 4 are read by index: 0 picks the case, 1 and 2 are converted with
                // Int, 3 and 4 with Dbl.
                for (int i = 0; i < arrObj.GetUpperBound(0) + 1; i++)
                {
                    // Rows whose column 0 matches MONTHLY_CLOSING take the two-block path below;
                    // every other row takes the short else path.
                    if (ValueConverter.Str(arrObj[i, 0]) == ReportConstants.MONTHLY_CLOSING)
                    {
                        // Only a positive column 2 adds text, so a closing row with 0 there
                        // contributes nothing. Example: a row with column 2 = 5, column 3 = 1.5
                        // and column 4 = 2.0 appends both blocks with 5, 1.5 and 2.
                        if (ValueConverter.Int(arrObj[i, 2]) > 0)
                        {
                            // The first block combines columns 3 and 4 with the employee and the
                            // entry keyed by the resolved string used on the key lookup below.
                            sb.Append(StringTable.ResolveString(143054762));
                            sb.Append(StringTable.ResolveString(142879013) + ValueConverter.Int(arrObj[i, 2]) + StringTable.ResolveString(143141830));
                            sb.Append(StringTable.ResolveString(142878832));
                            sb.Append(StringTable.ResolveString(142878806));
                            sb.Append(StringTable.ResolveString(142878756) + ValueConverter.Dbl(arrObj[i, 3]) + StringTable.ResolveString(143288297));
                            sb.Append(StringTable.ResolveString(142878913) + ValueConverter.Dbl(arrObj[i, 4]));
                            sb.Append(StringTable.ResolveString(142878928));
                            sb.Append(StringTable.ResolveString(142878857));
                            sb.Append(StringTable.ResolveString(143054118) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]));
                            sb.Append(StringTable.ResolveString(142882678) + ValueConverter.Int(htIn[StringTable.ResolveString(143162467)]));
                            sb.Append(StringTable.ResolveString(142882645) + ValueConverter.Int(arrObj[i, 2]) + StringTable.ResolveString(143290841));
                            sb.Append(StringTable.ResolveString(142882615));
                            // This line repeats the employee, key entry, column 2 and both double
                            // columns in one run, so all must describe the same row.
                            sb.Append(StringTable.ResolveString(142882584) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142882346) + ValueConverter.Int(htIn[StringTable.ResolveString(143162467)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(arrObj[i, 2]) + StringTable.ResolveString(142882362) + ValueConverter.Dbl(arrObj[i, 3]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(arrObj[i, 4]) + StringTable.ResolveString(142882315));
                            // The second block starts here; it uses only column 3 and swaps the
                            // key entry for the period entry the header also used.
                            sb.Append(StringTable.ResolveString(143054016));
                            sb.Append(StringTable.ResolveString(143333946));
                            sb.Append(StringTable.ResolveString(142882334));
                            sb.Append(StringTable.ResolveString(142878806));
                            sb.Append(StringTable.ResolveString(142882541) + ValueConverter.Dbl(arrObj[i, 3]));
                            sb.Append(StringTable.ResolveString(142882442));
                            sb.Append(StringTable.ResolveString(142878857));
                            sb.Append(StringTable.ResolveString(143054118) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]));
                            sb.Append(StringTable.ResolveString(142882115) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]));
                            sb.Append(StringTable.ResolveString(142882645) + ValueConverter.Int(arrObj[i, 2]) + StringTable.ResolveString(143290841));
                            sb.Append(StringTable.ResolveString(142882615));
                            // Uses the same employee and column-2 values as the first block, so
                            // both blocks refer to the same row's values.
                            sb.Append(StringTable.ResolveString(142882138) + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142882346) + ValueConverter.Int(htIn[StringTable.ResolveString(143112215)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(arrObj[i, 2]) + StringTable.ResolveString(142881890) + ValueConverter.Dbl(arrObj[i, 3]) + StringTable.ResolveString(142881907));
                            sb.Append(StringTable.ResolveString(142881863));
                            sb.Append(StringTable.ResolveString(143333946));
                        }
                    }
                    else
                    {
                        // Non-closing rows append one fragment holding column 3, then column 1
                        // with a closing fragment. Example: column 1 = 7 and column 3 = 3.0 yields
                        // text with 3 and then 7.
                        sb.Append(StringTable.ResolveString(142881836) + ValueConverter.Dbl(arrObj[i, 3]));
                        sb.Append(StringTable.ResolveString(142882043) + ValueConverter.Int(arrObj[i, 1]) + StringTable.ResolveString(143290841));
                    }
                }
                // UpdateDB runs only when the builder holds text; otherwise liRowAffected keeps
                // its initial 0.
                if (sb.ToString().Length > 0)
                {
                    // UpdateDB gets the whole batch at once; its out parameter replaces sErrDesc
                    // and its return value becomes the method's result.
                    liRowAffected = objData.UpdateDB(sb.ToString(), out sErrDesc);
                }
            }
            return liRowAffected;
        }
        #endregion
    }
}
