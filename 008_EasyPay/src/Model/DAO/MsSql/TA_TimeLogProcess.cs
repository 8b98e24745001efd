/*
 * Builds query and command text for time logs, leave days and related lookups, and runs it through
 * one MSDataTier instance. Every IDao member here picks its branch from a selector entry in a
 * HybridDictionary input. Each branch joins fixed StringTable fragments with dictionary values and
 * Users.CompanyID, so the company ID is embedded in every statement. The read methods return a
 * DataTable, DataSet or bool, and null or false when the input is not a HybridDictionary or no
 * selector matches; the write methods return the data tier's integer result and pass its message
 * back through sError. SelectDataSet adds a shared LateCome block to two report queries, and the
 * leave branch of InsertData runs a lookup, a delete and batched inserts while reporting progress
 * through ProgressInfo.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using DAL;
using EasyPayDomain;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implementation of General Interface IDao for MS SQL for the time log process
    /// </summary>
    public class TA_TimeLogProcess : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance, created with the DAO and used by every IDao member; each query
        /// in this class goes through it, and some branches call it several times in one request,
        /// so its state carries across those calls.
        /// </summary>
        private MSDataTier objMSDataTier = new MSDataTier();

        #region IDao Members
        /// <summary>
        /// Picks one of four queries by the selector entry and returns the table from the data
        /// tier. Input that is not a HybridDictionary, or a selector that matches no branch, gives
        /// null with sError left empty.
        /// </summary>
        DataTable IDao.SelectData(object input, out string sError)
        {
            // Cleared first so that the null return at the end reports no error text to the
            // caller.
            sError = string.Empty;

            // A null input or an input of any other type skips every branch and falls through to
            // the null return.
            if (input is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)input;
                string sSql = string.Empty;

                // The first branch takes nothing from the dictionary apart from the selector; the
                // company ID is the only variable part of its text.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145120290))
                {
                    sSql = StringTable.ResolveString(145141727) + Users.CompanyID;
                    return objMSDataTier.ExecuteDataTable(sSql, out sError);
                }

                // The second branch reads one more dictionary value as a string and places it
                // between two company-scoped fragments.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145141298))
                {
                    // The company ID is joined in twice, on both sides of the dictionary value, so
                    // both halves of this query name the same company.
                    sSql = StringTable.ResolveString(145141269) + Users.CompanyID + StringTable.ResolveString(144120275) + ValueConverter.Str(hData[StringTable.ResolveString(145141390)])
                        + StringTable.ResolveString(145141406) + Users.CompanyID + StringTable.ResolveString(145141003);
                    return objMSDataTier.ExecuteDataTable(sSql, out sError);
                }

                // The third branch uses two date entries, one raw dictionary entry and the company
                // ID, and builds its text in four steps.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145141188))
                {
                    // The dates pass through ValueConverter.Date and are joined with the
                    // DateTime's default string form, so their text follows the current culture;
                    // the raw entry is joined without conversion, and a null object there becomes
                    // an empty string in the concatenation.
                    sSql = StringTable.ResolveString(145141215) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(143105869)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(145140556) + hData[StringTable.ResolveString(145140525)]
                        + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(143290113);
                    // The next three steps reuse the same raw entry and the same two dates, so a
                    // change to how one bound is written has to be made at each occurrence.
                    sSql += StringTable.ResolveString(145140535);
                    sSql = sSql + StringTable.ResolveString(145140508) + hData[StringTable.ResolveString(145140525)] + StringTable.ResolveString(145140645);
                    sSql = sSql + StringTable.ResolveString(145140628) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(143222058)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(145140302);
                    return objMSDataTier.ExecuteDataTable(sSql, out sError);
                }

                // The fourth branch joins two range entries and one more value as plain strings,
                // with no date conversion, so they reach the query text exactly as the caller
                // stored them.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145140306))
                {
                    sSql = StringTable.ResolveString(145140285) + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145140213) + Users.CompanyID + StringTable.ResolveString(145140138)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145139816);
                    return objMSDataTier.ExecuteDataTable(sSql, out sError);
                }
            }
            // Reached only for non-dictionary input or when no branch above matches the selector.
            return null;
        }

        /// <summary>
        /// Dispatches on the same selector entry to seven report and lookup branches, each
        /// returning the DataSet from the data tier. Most branches append many statements to one
        /// StringBuilder and pass them as one text. Returns null for non-dictionary input or an
        /// unmatched selector.
        /// </summary>
        DataSet IDao.SelectDataSet(object input, out string sError)
        {
            sError = string.Empty;
            if (input is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)input;
                // One builder serves whichever branch matches; only one branch runs per call
                // because each one returns.
                StringBuilder sSql = new StringBuilder();

                // The first report branch uses only the start and end date entries and the company
                // ID.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143165781))
                {
                    // Both date bounds are converted with ValueConverter.Date and formatted with
                    // one resolved pattern. Every date written by this method's own fragments uses
                    // that same pattern.
                    sSql.Append(StringTable.ResolveString(145139942) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145389851) + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145139887));
                    sSql.Append(StringTable.ResolveString(145139897) + Users.CompanyID + StringTable.ResolveString(145143646));
                    // The company ID appears three times and the date pair twice in this one
                    // fragment, so a change to the scoping or the date format has to touch each
                    // occurrence.
                    sSql.Append(StringTable.ResolveString(145143577) + Users.CompanyID + StringTable.ResolveString(142932038) + Users.CompanyID + StringTable.ResolveString(145143446)
                        + Users.CompanyID + StringTable.ResolveString(145143115) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145143215)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142880)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142879)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142880)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142806));
                    // The start and end dates are each placed next to their own company-scoped
                    // fragment, and the company ID closes the fragment, so the batch ends on
                    // company scope.
                    sSql.Append(StringTable.ResolveString(145142915) + Users.CompanyID + StringTable.ResolveString(145142653)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142716)
                        + Users.CompanyID + StringTable.ResolveString(145142305)
                        + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(145142127)
                        + Users.CompanyID + StringTable.ResolveString(145142035));
                    return objMSDataTier.ExecuteDataSet(sSql.ToString(), out sError);
                }

                // The second report branch reads an option entry from the dictionary, and several
                // fragments below depend on its value. The same selector value also chooses the
                // one UpdateData branch.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143174625))
                {
                    sSql.Append(StringTable.ResolveString(145139942) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145142198) + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145139887));
                    sSql.Append(StringTable.ResolveString(145141883) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145142011)
                        + Users.CompanyID + StringTable.ResolveString(145141928));
                    // The ternary inserts the first fragment only when the option equals one
                    // specific value; any other option, including an empty one, gets the second
                    // fragment.
                    sSql.Append(StringTable.ResolveString(145145722) + Users.CompanyID + StringTable.ResolveString(145145389)
                        + (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143177126) ? StringTable.ResolveString(143341960) : StringTable.ResolveString(143270067))
                        + StringTable.ResolveString(145145582) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145145231));
                    sSql.Append(StringTable.ResolveString(145144676));
                    // A third option value adds one extra fragment here and another below. The
                    // value that the ternary tests for adds its own fragment only below, and any
                    // other option adds none.
                    if (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143174604))
                    {
                        sSql.Append(StringTable.ResolveString(145144696));
                    }
                    // Same ternary as above, so both places switch together for a given option.
                    sSql.Append(StringTable.ResolveString(145144806)
                        + (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143177126) ? StringTable.ResolveString(143341960) : StringTable.ResolveString(143270067))
                        + StringTable.ResolveString(145144354));
                    if (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143174604))
                    {
                        sSql.Append(StringTable.ResolveString(145144453));
                    }
                    else if (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143177126))
                    {
                        sSql.Append(StringTable.ResolveString(145144153));
                    }
                    sSql.Append(StringTable.ResolveString(145144066) + Users.CompanyID + StringTable.ResolveString(145143837)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145143975));
                    // Only the start date is used here, repeated five times with no end date, so
                    // this fragment depends only on the first day of the range.
                    sSql.Append(StringTable.ResolveString(145143952) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145131505) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145131056) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145130789) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145130973) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145130610) + Users.CompanyID + StringTable.ResolveString(143290841));
                    // The last two fragments add company scope once more and end the batch on the
                    // company ID.
                    sSql.Append(StringTable.ResolveString(145130649) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sSql.Append(StringTable.ResolveString(145130380) + Users.CompanyID);

                    // For the option value chosen by the ternary, the finished text is rewritten
                    // before it is run.
                    string sQuery = string.Empty;
                    if (ValueConverter.Str(hData[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143177126))
                    {
                        // The second Replace swaps every occurrence of the fragment that the
                        // ternary uses for other options. The ternary did not insert that fragment
                        // on this path, so only copies inside the fixed fragments are rewritten,
                        // and a new fixed fragment containing that text would be rewritten as
                        // well.
                        sQuery = sSql.ToString().Replace(StringTable.ResolveString(145130019), StringTable.ResolveString(145366581))
                            .Replace(StringTable.ResolveString(143270067), StringTable.ResolveString(143273910));
                    }
                    else
                    {
                        sQuery = sSql.ToString();
                    }
                    return objMSDataTier.ExecuteDataSet(sQuery, out sError);
                }

                // The third report branch; a boolean entry adds a leading statement built from the
                // same fragments and arguments as the second statement of the time log import in
                // InsertData.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143174563))
                {
                    // When the boolean entry is false or absent, the batch starts at the next
                    // fragment without that statement.
                    if (ValueConverter.Bool(hData[StringTable.ResolveString(143274125)]))
                    {
                        sSql.Append(StringTable.ResolveString(145130046) + Users.CompanyID + StringTable.ResolveString(145130233)
                            + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                            + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(143000270)
                            + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290360));
                    }
                    // Two dictionary range values come from a different pair of keys than the date
                    // entries of the first branch; they are joined as strings, not converted.
                    sSql.Append(StringTable.ResolveString(145130149) + Users.CompanyID + StringTable.ResolveString(145129803) + Users.CompanyID + StringTable.ResolveString(145129592)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(145129564));
                    sSql.Append(StringTable.ResolveString(145129474) + Users.CompanyID + StringTable.ResolveString(145129662) + Users.CompanyID + StringTable.ResolveString(145129592)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(145133383));
                    sSql.Append(StringTable.ResolveString(145133313) + Users.CompanyID + StringTable.ResolveString(143086571)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143141830));
                    sSql.Append(StringTable.ResolveString(145133177));
                    sSql.Append(StringTable.ResolveString(145132843) + Users.CompanyID + StringTable.ResolveString(143290841));
                    // One bound is the start value with a resolved substring removed, parsed by
                    // ValueConverter.Date, moved back four days and formatted, so this fragment
                    // covers a window that starts four days before the requested start and ends at
                    // the end value.
                    sSql.Append(StringTable.ResolveString(145133018) + Users.CompanyID + StringTable.ResolveString(145132958)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145132616)
                        + ValueConverter.Date(ValueConverter.Str(hData[StringTable.ResolveString(143277861)]).Replace(StringTable.ResolveString(143288107), string.Empty)).AddDays(-4d).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(142982966) + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(143290841));
                    // The three fragments from here share the same range and key arguments and
                    // differ only in their fixed leading and trailing text.
                    sSql.Append(StringTable.ResolveString(145132605) + Users.CompanyID + StringTable.ResolveString(145129592)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(145132528)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145132465));
                    sSql.Append(StringTable.ResolveString(145132134) + Users.CompanyID + StringTable.ResolveString(145131823)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(145132528)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145131776));
                    sSql.Append(StringTable.ResolveString(145132021) + Users.CompanyID + StringTable.ResolveString(145131710)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(145132528)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145131776));
                    sSql.Append(StringTable.ResolveString(145131666));
                    // The key value and the company ID scope this fragment; the next one adds the
                    // start value as a second filter.
                    sSql.Append(StringTable.ResolveString(145135480) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134)
                        + Users.CompanyID + StringTable.ResolveString(145135419));
                    sSql.Append(StringTable.ResolveString(145135585) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145135336)
                        + Users.CompanyID + StringTable.ResolveString(142871208) + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(145135322));
                    // The next three fragments end on the company ID alone, so each one finishes
                    // in a company-scoped clause.
                    sSql.Append(StringTable.ResolveString(145134858) + Users.CompanyID);
                    sSql.Append(StringTable.ResolveString(145135054) + Users.CompanyID);
                    sSql.Append(StringTable.ResolveString(145134696) + Users.CompanyID);
                    // With true, LateCome contributes only its declaration and its first part,
                    // which keeps this batch shorter than the five-part block the next branch
                    // uses.
                    sSql.Append(LateCome(hData, true));
                    return objMSDataTier.ExecuteDataSet(sSql.ToString(), out sError);
                }

                // The fourth report branch builds the longest batch and calls LateCome with false,
                // so all five parts of that block sit in the middle of the batch, with more
                // statements after them.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143177137))
                {
                    // The upper bound comes before the lower one in this fragment, unlike the
                    // other range fragments of this branch.
                    sSql.Append(StringTable.ResolveString(145134787) + Users.CompanyID + StringTable.ResolveString(143086571)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145134561)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(142871917)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143290841));
                    sSql.Append(StringTable.ResolveString(145134544));
                    // This block and the one at the next append of the same shape differ only in
                    // their fixed fragments; each is followed by the same range fragment.
                    sSql.Append(StringTable.ResolveString(145134082) + Users.CompanyID + StringTable.ResolveString(143000270)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145134335)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(145133928)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]));
                    sSql.Append(StringTable.ResolveString(145133895) + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(143288242));
                    sSql.Append(StringTable.ResolveString(145133858));
                    sSql.Append(StringTable.ResolveString(145134082) + Users.CompanyID + StringTable.ResolveString(143000270)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145133639)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(145133808)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]));
                    sSql.Append(StringTable.ResolveString(145133895) + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277846)]) + StringTable.ResolveString(143288242));
                    sSql.Append(StringTable.ResolveString(145133774));
                    sSql.Append(StringTable.ResolveString(145133757) + Users.CompanyID + StringTable.ResolveString(143290841));
                    // Unlike the fragments around it, this one pairs the start value with a
                    // different upper-bound entry, so two separate range pairs from the dictionary
                    // feed this batch.
                    sSql.Append(StringTable.ResolveString(145137455) + Users.CompanyID + StringTable.ResolveString(145132958)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(144091559)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145137309));
                    sSql.Append(StringTable.ResolveString(145135480) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134)
                        + Users.CompanyID + StringTable.ResolveString(145135419));
                    sSql.Append(StringTable.ResolveString(145136933) + Users.CompanyID + StringTable.ResolveString(143387411));
                    sSql.Append(StringTable.ResolveString(145136766) + Users.CompanyID + StringTable.ResolveString(142871208)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(145135322));
                    sSql.Append(StringTable.ResolveString(145136509) + Users.CompanyID);
                    sSql.Append(StringTable.ResolveString(145136588) + Users.CompanyID);
                    sSql.Append(StringTable.ResolveString(145136218) + Users.CompanyID + StringTable.ResolveString(145136120));
                    sSql.Append(StringTable.ResolveString(145136004) + Users.CompanyID + StringTable.ResolveString(145188679));
                    // The key value, the company ID and the start value appear together here, as
                    // in the third branch; these fragments must match the ones LateCome produces
                    // because both end up in one text.
                    sSql.Append(StringTable.ResolveString(145188662) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134)
                        + Users.CompanyID + StringTable.ResolveString(142871208) + ValueConverter.Str(hData[StringTable.ResolveString(143277861)]) + StringTable.ResolveString(145188826));
                    // The full LateCome block goes in after earlier statements of the batch, so
                    // its declaration section does not open the text here.
                    sSql.Append(LateCome(hData, false));
                    sSql.Append(StringTable.ResolveString(145136218) + Users.CompanyID + StringTable.ResolveString(145188792));
                    // These dates come from the start and end date entries, converted and
                    // formatted with the resolved pattern like the first branch of this method.
                    sSql.Append(StringTable.ResolveString(145188420) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145187891) + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(145187851) + Users.CompanyID + StringTable.ResolveString(143086571)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113));
                    sSql.Append(StringTable.ResolveString(145136218) + Users.CompanyID + StringTable.ResolveString(145188043));
                    sSql.Append(StringTable.ResolveString(145187991) + Users.CompanyID);
                    return objMSDataTier.ExecuteDataSet(sSql.ToString(), out sError);
                }

                // The time log branch builds fixed text, chooses one of two middle fragments by a
                // flag entry, and passes the data-type entry to ExecuteTimeLogDataSet. No company
                // ID or range value is added to this text.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145187592))
                {
                    string sDataType = string.Empty;
                    // The data-type value is read as a string and passed to the data tier
                    // unchanged.
                    sDataType = ValueConverter.Str(hData[StringTable.ResolveString(145187615)]);
                    string sSQLTimeLog;

                    sSQLTimeLog = StringTable.ResolveString(145187808);
                    // Any flag value other than the matched one, including an absent entry, takes
                    // the else fragment.
                    if (ValueConverter.Str(hData[StringTable.ResolveString(144208700)]) == StringTable.ResolveString(145187756))
                    {
                        sSQLTimeLog += StringTable.ResolveString(145187766);
                    }
                    else
                    {
                        sSQLTimeLog += StringTable.ResolveString(145187460);
                    }
                    sSQLTimeLog += StringTable.ResolveString(145187267);
                    sSQLTimeLog += StringTable.ResolveString(145186924);
                    sSQLTimeLog += StringTable.ResolveString(145186816);
                    sSQLTimeLog += StringTable.ResolveString(145186978);

                    return objMSDataTier.ExecuteTimeLogDataSet(sSQLTimeLog, out sError, sDataType);
                }

                // The subform branch has a side effect: it runs one query, stores the resulting
                // DataTable back into the caller's dictionary under another key, then returns the
                // DataSet of a second query. The caller gets results from both the return value
                // and the dictionary.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116922))
                {
                    string sSubformSql = StringTable.ResolveString(143116889) + Users.CompanyID;
                    sSubformSql = sSubformSql + StringTable.ResolveString(145190899) + Users.CompanyID;
                    string sNrOfDaySql = StringTable.ResolveString(145190510) + Users.CompanyID;
                    // The next call assigns sError again, so the error text the caller receives
                    // belongs to the second query.
                    hData[StringTable.ResolveString(145190643)] = objMSDataTier.ExecuteDataTable(sNrOfDaySql, out sError);
                    return objMSDataTier.ExecuteDataSet(sSubformSql, out sError);
                }

                // The leave lookup branch builds two statements of the same shape, each with an
                // optional extra filter taken from one dictionary entry.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145190601))
                {
                    // The start value comes from its own entry, while the end value comes from the
                    // same end entry that the report branches read as a date.
                    string sLeaveSql = StringTable.ResolveString(145190618) + ValueConverter.Str(hData[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(145190307)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(145190320) + Users.CompanyID;
                    sLeaveSql = sLeaveSql + StringTable.ResolveString(145190008) + ValueConverter.Str(hData[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143274813);
                    // ValueConverter.IsBlank decides whether the filter is appended; the two
                    // conditional blocks use different leading fragments but the same value and
                    // closing fragment.
                    if (!ValueConverter.IsBlank(hData[StringTable.ResolveString(142874561)]))
                    {
                        sLeaveSql = sLeaveSql + StringTable.ResolveString(145189931) + ValueConverter.Str(hData[StringTable.ResolveString(142874561)]) + StringTable.ResolveString(143290360);
                    }
                    sLeaveSql += StringTable.ResolveString(145189904);
                    sLeaveSql = sLeaveSql + StringTable.ResolveString(145190045) + ValueConverter.Str(hData[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(145190307)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(145189474) + Users.CompanyID;
                    sLeaveSql = sLeaveSql + StringTable.ResolveString(145190008) + ValueConverter.Str(hData[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143274813);
                    if (!ValueConverter.IsBlank(hData[StringTable.ResolveString(142874561)]))
                    {
                        sLeaveSql = sLeaveSql + StringTable.ResolveString(145132958) + ValueConverter.Str(hData[StringTable.ResolveString(142874561)]) + StringTable.ResolveString(143290360);
                    }
                    // A closing fragment ends the second statement, and the whole text goes to the
                    // data tier in one ExecuteDataSet call.
                    sLeaveSql += StringTable.ResolveString(145189414);
                    return objMSDataTier.ExecuteDataSet(sLeaveSql, out sError);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a reusable block of text. A declaration section holds the date range from the
        /// dictionary, formatted with AppManager.DbDateFormat, and the company ID. One to five
        /// parts follow; they share one select text and differ only in their company-scoped
        /// condition and closing fragment. With forFunction true only the first part follows the
        /// declaration; otherwise all five follow, with conditions in the order 1, 2, 5, 3, 4.
        /// </summary>
        private string LateCome(HybridDictionary hData, bool forFunction)
        {
            string _sQuery = string.Empty;
            string _sQuery2 = string.Empty;
            string _sQuery3 = string.Empty;
            string _sQuery4 = string.Empty;

            // Four fixed fragments; only the fourth gets more pieces, one fixed and one taken from
            // the dictionary below.
            _sQuery = StringTable.ResolveString(145189583);
            _sQuery2 = StringTable.ResolveString(145189002);
            _sQuery3 = StringTable.ResolveString(145192512);
            _sQuery4 = StringTable.ResolveString(145192415);
            _sQuery4 += StringTable.ResolveString(145191947);

            // Each condition embeds the company ID and ends with the same resolved fragment, so
            // every part is scoped to the same company.
            string sCondition1 = StringTable.ResolveString(145192145) + Users.CompanyID + StringTable.ResolveString(142890277);
            string sCondition2 = StringTable.ResolveString(145191771) + Users.CompanyID + StringTable.ResolveString(142890277);
            string sCondition3 = StringTable.ResolveString(145191822) + Users.CompanyID + StringTable.ResolveString(142890277);
            string sCondition4 = StringTable.ResolveString(145191621) + Users.CompanyID + StringTable.ResolveString(142890277);
            // The dictionary value is added to _sQuery4 before sSelect is assembled, so every part
            // carries it.
            _sQuery4 = _sQuery4 + StringTable.ResolveString(145462622) + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
            string sCondition5 = StringTable.ResolveString(145191216) + Users.CompanyID + StringTable.ResolveString(142890277);

            string sDeclare = StringTable.ResolveString(145191014);
            // Dates here use AppManager.DbDateFormat, while the callers' own fragments use a
            // resolved pattern; both kinds end up in the same batch text.
            sDeclare = sDeclare + StringTable.ResolveString(145191148) + ValueConverter.Date(hData[StringTable.ResolveString(143278071)]).ToString(AppManager.DbDateFormat)
                + StringTable.ResolveString(145191107) + ValueConverter.Date(hData[StringTable.ResolveString(143278023)]).ToString(AppManager.DbDateFormat)
                + StringTable.ResolveString(143260871);
            sDeclare = sDeclare + StringTable.ResolveString(145191101) + Users.CompanyID + StringTable.ResolveString(143290841);

            // sSelect is the same for every part; only the condition and the closing fragment
            // change from part to part.
            string sSelect = StringTable.ResolveString(145191061) + _sQuery + StringTable.ResolveString(145194864) + _sQuery2 + StringTable.ResolveString(145194671) + _sQuery4;
            // The first part closes with one fragment, the middle three with a shared one and the
            // last with a third, so reordering the parts means moving those closing fragments too.
            string sPart1 = sSelect + sCondition1 + StringTable.ResolveString(145194356) + _sQuery3 + StringTable.ResolveString(143290841);
            string sPart2 = sSelect + sCondition2 + StringTable.ResolveString(145194356) + _sQuery3 + StringTable.ResolveString(143073165);
            // The third part uses sCondition5, not sCondition3, which is why the conditions come
            // out in the order 1, 2, 5, 3, 4.
            string sPart3 = sSelect + sCondition5 + StringTable.ResolveString(145194356) + _sQuery3 + StringTable.ResolveString(143073165);
            string sPart4 = sSelect + sCondition3 + StringTable.ResolveString(145194356) + _sQuery3 + StringTable.ResolveString(143073165);
            string sPart5 = sSelect + sCondition4 + StringTable.ResolveString(145194356) + _sQuery3 + StringTable.ResolveString(143279983);

            // Both returns begin with sDeclare; the true case stops after the first part.
            if (forFunction)
            {
                return sDeclare + sPart1;
            }
            return sDeclare + sPart1 + sPart2 + sPart3 + sPart4 + sPart5;
        }

        /// <summary>
        /// When the selector matches, builds one statement from an integer ID in the dictionary and
        /// runs it with UpdateDB, returning the data tier's count. Input that is not a
        /// HybridDictionary returns 0 without calling the data tier.
        /// </summary>
        int IDao.DeleteData(object input, out string sError)
        {
            sError = string.Empty;
            string sSql = string.Empty;
            int iReturn = 0;
            if (input is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)input;

                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145119730))
                {
                    // The ID goes through ValueConverter.Int, so only the converted integer
                    // reaches the text.
                    sSql = StringTable.ResolveString(145119689) + ValueConverter.Int(hData[StringTable.ResolveString(145119907)]);
                }
                iReturn = objMSDataTier.UpdateDB(sSql, out sError);

                return iReturn;
            }
            return 0;
        }

        /// <summary>
        /// Dispatches on the selector to five write routines: time log import from delimited lines,
        /// leave day regeneration with batching and progress, row inserts from a DataTable with
        /// optional parent IDs, rate updates, and grouped line inserts. Each builds text in a
        /// StringBuilder and runs it through UpdateDB, returning the data tier's result, or 0 when
        /// nothing runs or an early error stops a branch.
        /// </summary>
        int IDao.InsertData(object input, out string sError)
        {
            sError = string.Empty;
            int iReturn = 0;
            HybridDictionary hData = (HybridDictionary)input;

            StringBuilder sSql = new StringBuilder();

            if (input is HybridDictionary)
            {
                // Time log import: arrData holds '|'-separated lines. A company-scoped statement,
                // a range-scoped statement and two statements naming sTableName come first,
                // followed by one statement for each accepted line or merged pair, and all of it
                // goes to the data tier in one UpdateDB call.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143177208))
                {
                    sSql.Length = 0;
                    ArrayList arrData = (ArrayList)hData[StringTable.ResolveString(143177181)];
                    string sNextLine = string.Empty;
                    string sLine = string.Empty;
                    string[] sNextFields = null;
                    string[] sFields = null;
                    int iInc = 0;
                    // sTableName is a fixed resolved value; it is written into the statements
                    // before the loop and into every per-line statement.
                    string sTableName = StringTable.ResolveString(145194311);

                    sSql.Append(StringTable.ResolveString(145194318) + Users.CompanyID);
                    sSql.Append(StringTable.ResolveString(145194438));
                    sSql.Append(StringTable.ResolveString(145193996) + ValueConverter.Str(hData[StringTable.ResolveString(143277567)]) + StringTable.ResolveString(145193807)
                        + Users.CompanyID + StringTable.ResolveString(145193973) + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145193949)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290360));
                    sSql.Append(StringTable.ResolveString(145193916) + sTableName + StringTable.ResolveString(143388122));
                    // Same fragments and arguments as the optional leading statement of the third
                    // report branch in SelectDataSet.
                    sSql.Append(StringTable.ResolveString(145130046) + Users.CompanyID + StringTable.ResolveString(145130233)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(143000270)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290360));
                    sSql.Append(StringTable.ResolveString(145193872) + sTableName + StringTable.ResolveString(143388122));

                    // The loop moves iInc itself: by 1 for a skipped or single line and by 2 when
                    // two lines merge. Every branch must advance it, or the loop never ends.
                    while (iInc < arrData.Count)
                    {
                        sLine = ValueConverter.Str(arrData[iInc]);
                        // Each line must split into at least seven fields, because field 6 is read
                        // first; a shorter line throws IndexOutOfRangeException.
                        sFields = sLine.Split('|');

                        // A marker value in field 6 drops the line without writing anything.
                        if (sFields[6] == StringTable.ResolveString(145193576))
                        {
                            iInc++;
                        }
                        else if (ValueConverter.Date(sFields[5]) > ValueConverter.Date(ValueConverter.Str(hData[StringTable.ResolveString(143277879)]).Replace(StringTable.ResolveString(143288107), string.Empty))
                            || ValueConverter.Date(sFields[5]) <= ValueConverter.Date(ValueConverter.Str(hData[StringTable.ResolveString(143277944)]).Replace(StringTable.ResolveString(143288107), string.Empty)).AddSeconds(-1d))
                        {
                            // Lines dated in field 5 after the end value, or at or before one
                            // second before the start value, are dropped. A line dated exactly at
                            // the start is kept, because start minus one second is earlier than
                            // the start.
                            iInc++;
                        }
                        else if (sFields[2] == StringTable.ResolveString(143177319))
                        {
                            // A line of the first type in field 2 can absorb the next line when
                            // one exists: the same integer in field 0, the second type in field 2,
                            // the same date in field 5 and no drop marker in field 6.
                            if (iInc < arrData.Count - 1)
                            {
                                // Only the line immediately after is checked, so a pair merges
                                // only when the input lists its two lines next to each other.
                                sNextLine = ValueConverter.Str(arrData[iInc + 1]);
                                sNextFields = sNextLine.Split('|');
                                if (ValueConverter.Int(sFields[0]) == ValueConverter.Int(sNextFields[0]) && sNextFields[2] == StringTable.ResolveString(143177629)
                                    && ValueConverter.Date(sFields[5]) == ValueConverter.Date(sNextFields[5]) && sNextFields[6] != StringTable.ResolveString(145193576))
                                {
                                    // The merged statement carries both lines' field 1 timestamps,
                                    // field 4 texts and field 3 numbers, with the field 5 date
                                    // written once.
                                    sSql.Append(StringTable.ResolveString(145193598));
                                    sSql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sFields[0])
                                        + StringTable.ResolveString(143282692) + ValueConverter.Date(sFields[5]).ToString(AppManager.DbDateFormat)
                                        + StringTable.ResolveString(143287773) + ValueConverter.Date(sFields[1]).ToString(AppManager.DbDateTimeFormat)
                                        + StringTable.ResolveString(143287773) + ValueConverter.Date(sNextFields[1]).ToString(AppManager.DbDateTimeFormat)
                                        + StringTable.ResolveString(143287773) + sTableName + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(sFields[4])
                                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(sNextFields[4]) + StringTable.ResolveString(143282923) + ValueConverter.Int(sFields[3])
                                        + StringTable.ResolveString(143288297) + ValueConverter.Int(sNextFields[3]) + StringTable.ResolveString(143141830));
                                    // Moving on by two consumes the partner so it is not written
                                    // again as a single line, and continue skips the single-line
                                    // statement below.
                                    iInc += 2;
                                    continue;
                                }
                            }
                            // Used when no partner follows, including for the last line: a single
                            // statement with this line's values only.
                            sSql.Append(StringTable.ResolveString(145193646));
                            sSql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sFields[0])
                                + StringTable.ResolveString(143282692) + ValueConverter.Date(sFields[5]).ToString(AppManager.DbDateFormat)
                                + StringTable.ResolveString(143287773) + ValueConverter.Date(sFields[1]).ToString(AppManager.DbDateTimeFormat)
                                + StringTable.ResolveString(143287773) + sTableName + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(sFields[4])
                                + StringTable.ResolveString(143282923) + ValueConverter.Int(sFields[3]) + StringTable.ResolveString(143141830));
                            iInc++;
                        }
                        else if (sFields[2] == StringTable.ResolveString(143177629))
                        {
                            // A second-type line that was not absorbed gets its own statement,
                            // with different leading and closing fragments from the first type.
                            sSql.Append(StringTable.ResolveString(145193240));
                            sSql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sFields[0])
                                + StringTable.ResolveString(143282692) + ValueConverter.Date(sFields[5]).ToString(AppManager.DbDateFormat)
                                + StringTable.ResolveString(143287773) + ValueConverter.Date(sFields[1]).ToString(AppManager.DbDateTimeFormat)
                                + StringTable.ResolveString(143287773) + sTableName + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(sFields[4])
                                + StringTable.ResolveString(143282923) + ValueConverter.Int(sFields[3]) + StringTable.ResolveString(143290113));
                            iInc++;
                        }
                        else
                        {
                            // A line whose field 2 matches neither type is passed over.
                            iInc++;
                        }
                    }

                    // The statements built before the loop go in the same call as the per-line
                    // statements, so they run even when no line is accepted.
                    if (sSql.Length > 0)
                    {
                        iReturn = objMSDataTier.UpdateDB(sSql.ToString(), out sError);
                    }
                    return iReturn;
                }

                // Leave regeneration. When not appending it reads the code lists and deletes
                // existing data in the range. It then expands the leave lines into per-day entries
                // and writes them with delete and insert text mixed together, flushing every 500
                // entries. A closing statement follows, and finally the raw lines are inserted
                // again in batches.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143166156))
                {
                    ArrayList arrLeaveDays = (ArrayList)hData[StringTable.ResolveString(143166114)];
                    ArrayList arrLeaveLines = (ArrayList)hData[StringTable.ResolveString(143166138)];
                    string sInsertHeader = string.Empty;
                    string sCodeList = string.Empty;
                    int iSecondCode = 0;
                    int iFirstCode = 0;
                    // bAppend steers most of this branch: when true, the code lookup and the
                    // per-day deletes are skipped, and every qualifying day is written through
                    // sValues.
                    bool bAppend = ValueConverter.Bool(hData[StringTable.ResolveString(143274130)]);
                    string sFlaggedCodes = string.Empty;

                    if (!bAppend)
                    {
                        sSql.Length = 0;
                        // The lookup runs only when not appending. Its rows supply the ID column
                        // for sCodeList, for iFirstCode and iSecondCode by case-insensitive name
                        // match, and for sFlaggedCodes from rows whose boolean column is true.
                        sSql.Append(StringTable.ResolveString(145193078) + Users.CompanyID + StringTable.ResolveString(145193134) + Users.CompanyID
                            + StringTable.ResolveString(145180638) + Users.CompanyID + StringTable.ResolveString(143290841));
                        DataTable dtCodes = objMSDataTier.ExecuteDataTable(sSql.ToString(), out sError);
                        for (int iRow = 0; iRow < dtCodes.Rows.Count; iRow++)
                        {
                            sCodeList = sCodeList + ValueConverter.Str(dtCodes.Rows[iRow][StringTable.ResolveString(143339725)]) + StringTable.ResolveString(143288297);
                            // When several rows match the same name, the last one wins because the
                            // assignment repeats on each match; with no match the code stays 0.
                            if (ValueConverter.Str(dtCodes.Rows[iRow][StringTable.ResolveString(143366534)]).ToLower() == StringTable.ResolveString(145180552).ToLower())
                            {
                                iFirstCode = ValueConverter.Int(dtCodes.Rows[iRow][StringTable.ResolveString(143339725)]);
                            }
                            if (ValueConverter.Str(dtCodes.Rows[iRow][StringTable.ResolveString(143366534)]).ToLower() == StringTable.ResolveString(145180257).ToLower())
                            {
                                iSecondCode = ValueConverter.Int(dtCodes.Rows[iRow][StringTable.ResolveString(143339725)]);
                            }
                            if (ValueConverter.Bool(dtCodes.Rows[iRow][StringTable.ResolveString(145180286)]))
                            {
                                sFlaggedCodes = sFlaggedCodes + ValueConverter.Str(dtCodes.Rows[iRow][StringTable.ResolveString(143339725)]) + StringTable.ResolveString(143288297);
                            }
                        }
                        // TrimEnd(',') strips trailing commas from both joined lists.
                        sCodeList = sCodeList.TrimEnd(',');
                        sFlaggedCodes = sFlaggedCodes.TrimEnd(',');
                    }
                    // An empty list, as is always the case in append mode, is replaced by a fixed
                    // fallback value. Later, comparing sCodeList with that value decides whether
                    // per-day deletes may be written.
                    if (sCodeList.Length == 0)
                    {
                        sCodeList = StringTable.ResolveString(143288186);
                    }
                    if (sFlaggedCodes.Length == 0)
                    {
                        sFlaggedCodes = StringTable.ResolveString(143288186);
                    }

                    sSql.Length = 0;
                    // The first statement is scoped by the two range entries, a key value and the
                    // company, and carries the code list.
                    sSql.Append(StringTable.ResolveString(145180236) + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145180170)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134) + Users.CompanyID
                        + StringTable.ResolveString(145180395) + sCodeList + StringTable.ResolveString(143290113));
                    // This extra statement needs an optional entry present and equal to one of two
                    // values. It runs only in append mode, so sFlaggedCodes always holds the
                    // fallback value here.
                    if (bAppend && hData.Contains(StringTable.ResolveString(143165796)))
                    {
                        if (ValueConverter.Str(hData[StringTable.ResolveString(143165796)]) == StringTable.ResolveString(143165813)
                            || ValueConverter.Str(hData[StringTable.ResolveString(143165796)]) == StringTable.ResolveString(143165765))
                        {
                            sSql.Append(StringTable.ResolveString(145180236) + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                                + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145180170)
                                + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134) + Users.CompanyID
                                + StringTable.ResolveString(145180368) + sFlaggedCodes + StringTable.ResolveString(143290113));
                        }
                    }
                    // A failure in this first write stops the branch: sError gets a resolved
                    // prefix and 0 is returned before any leave data is written.
                    iReturn = objMSDataTier.UpdateDB(sSql.ToString(), out sError);
                    if (sError != string.Empty)
                    {
                        sError = StringTable.ResolveString(145180348) + sError;
                        return 0;
                    }

                    sSql.Length = 0;
                    StringBuilder sValues = new StringBuilder();
                    // sInsertHeader opens every flushed batch, and sValuesHeader is added only
                    // when sValues has content.
                    string sValuesHeader = StringTable.ResolveString(145179991);
                    sInsertHeader = StringTable.ResolveString(145180095) + Users.CompanyID + StringTable.ResolveString(145179673);

                    // One call returns two tables: the first maps names to codes for hCodes, and
                    // the second supplies the half-day code from its first row.
                    DataSet dsCodes = objMSDataTier.ExecuteDataSet(StringTable.ResolveString(145179812) + Users.CompanyID + StringTable.ResolveString(145179514)
                        + Users.CompanyID + StringTable.ResolveString(145179633), out sError);
                    DataTable dtNrOfDay = dsCodes.Tables[0];
                    DataTable dtHalfDay = dsCodes.Tables[1];

                    HybridDictionary hCodes = new HybridDictionary();
                    for (int iRow = 0; iRow < dtNrOfDay.Rows.Count; iRow++)
                    {
                        // Names become upper-case keys and the lookups below upper-case too, so
                        // matching ignores case; a repeated name keeps the last code.
                        hCodes[ValueConverter.Str(dtNrOfDay.Rows[iRow][StringTable.ResolveString(143366534)]).ToUpper()] = ValueConverter.Int(dtNrOfDay.Rows[iRow][StringTable.ResolveString(143339725)]);
                    }

                    // Progress is published through ProgressInfo.SetEntityStatus under a key taken
                    // from the dictionary; Code changes between phases, while Count and
                    // CurrentPosition follow the current loop.
                    EntityProgStatus progStatus = new EntityProgStatus();
                    string sProgressKey = ValueConverter.Str(hData[StringTable.ResolveString(143166103)]);
                    progStatus.Count = 0d;
                    progStatus.CurrentPosition = 0d;
                    progStatus.Code = StringTable.ResolveString(145179524);
                    progStatus.Name = string.Empty;

                    string sCode = string.Empty;
                    double dValue = 0d;
                    string sCurrentDelete = string.Empty;
                    string sLastDelete = string.Empty;
                    string sDeleteTemplate = string.Empty;
                    string sPendingDelete = string.Empty;
                    string sDates = string.Empty;
                    bool bInserted = false;
                    string sHalfDayDate = string.Empty;
                    int iHalfDayEmployee = 0;
                    bool bSecondHalf = false;

                    // Expansion: each leave line whose field 0 converts to a positive integer must
                    // have at least thirteen fields and adds eight entries to arrLeaveDays. That
                    // list comes from the caller and may already hold entries; three such lines
                    // add 24.
                    for (int iLine = 0; iLine < arrLeaveLines.Count; iLine++)
                    {
                        string sLine = ValueConverter.Str(arrLeaveLines[iLine]);
                        string[] sFields = sLine.Split('|');
                        string sKey = string.Empty;
                        if (ValueConverter.Int(sFields[0]) > 0)
                        {
                            string sDayType = ValueConverter.Str(sFields[2]).ToLower();
                            string sField5 = ValueConverter.Str(sFields[5]);
                            string sField6 = ValueConverter.Str(sFields[6]);
                            string sField7 = ValueConverter.Str(sFields[7]);
                            string sField8 = ValueConverter.Str(sFields[8]);
                            string sField9 = ValueConverter.Str(sFields[9]);
                            string sField10 = ValueConverter.Str(sFields[10]);
                            string sField11 = ValueConverter.Str(sFields[11]);
                            string sField12 = ValueConverter.Str(sFields[12]);

                            // sKey is built from field 0 and field 1 and starts all eight entries
                            // added for the line.
                            sKey = ValueConverter.Int(sFields[0]) + StringTable.ResolveString(143292649) + ValueConverter.Str(sFields[1]) + StringTable.ResolveString(143292649);

                            // The lower-cased type in field 2 maps to part 1, 2 or 3; an
                            // unrecognised type keeps the default of 1.
                            int iDayPart = 1;
                            if (sDayType == StringTable.ResolveString(145179241))
                            {
                                iDayPart = 1;
                            }
                            else if (sDayType == StringTable.ResolveString(145179260))
                            {
                                iDayPart = 2;
                            }
                            else if (sDayType == StringTable.ResolveString(145179203))
                            {
                                iDayPart = 3;
                            }

                            // The eight entries take fields 8, 6, 7, 5, 12, 10, 11 and 9 in that
                            // order, each tagged with its own resolved fragment and the day part.
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179222) + iDayPart + StringTable.ResolveString(143292649) + sField8 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179191) + iDayPart + StringTable.ResolveString(143292649) + sField6 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179142) + iDayPart + StringTable.ResolveString(143292649) + sField7 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179153) + iDayPart + StringTable.ResolveString(143292649) + sField5 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179360) + iDayPart + StringTable.ResolveString(143292649) + sField12 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179384) + iDayPart + StringTable.ResolveString(143292649) + sField10 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179344) + iDayPart + StringTable.ResolveString(143292649) + sField11 + StringTable.ResolveString(145179169));
                            arrLeaveDays.Add(sKey + StringTable.ResolveString(145179304) + iDayPart + StringTable.ResolveString(143292649) + sField9 + StringTable.ResolveString(145179169));
                        }
                    }

                    // Day loop: each entry is split on '|' and written only when its date falls
                    // within the inclusive range. Entries outside the range still update progress
                    // and can trigger a flush.
                    for (int iDay = 0; iDay < arrLeaveDays.Count; iDay++)
                    {
                        string sDay = ValueConverter.Str(arrLeaveDays[iDay]);
                        string[] sDayFields = sDay.Split('|');

                        progStatus.Count = arrLeaveDays.Count;
                        progStatus.CurrentPosition = iDay;
                        progStatus.Code = StringTable.ResolveString(145179264);
                        progStatus.Name = string.Empty;
                        // SetEntityStatus is called on every entry, so the published position is
                        // the index of the entry being handled.
                        if (progStatus.CurrentPosition == arrLeaveDays.Count)
                        {
                            progStatus.CurrentPosition = arrLeaveDays.Count - 2;
                        }
                        ProgressInfo.SetEntityStatus(sProgressKey, progStatus);

                        // The date check appends a resolved suffix to the entry's date before
                        // parsing and compares the result with both bounds inclusively. Fields 1,
                        // 2, 3 and 5 must exist in every entry that reaches the checks below.
                        if (sDayFields.GetLength(0) > 0
                            && ValueConverter.Date(sDayFields[1].Replace(StringTable.ResolveString(143288107), string.Empty) + StringTable.ResolveString(145178986)) >= ValueConverter.Date(hData[StringTable.ResolveString(143277944)].ToString().Replace(StringTable.ResolveString(143288107), string.Empty))
                            && ValueConverter.Date(sDayFields[1].Replace(StringTable.ResolveString(143288107), string.Empty) + StringTable.ResolveString(145178986)) <= ValueConverter.Date(hData[StringTable.ResolveString(143277879)].ToString().Replace(StringTable.ResolveString(143288107), string.Empty)))
                        {
                            // An entry whose name has no code in hCodes is skipped with continue,
                            // which also skips the 500-entry flush check for that index.
                            sCode = ValueConverter.Str(hCodes[ValueConverter.Str(sDayFields[2]).ToUpper()]);
                            if (sCode == string.Empty)
                            {
                                continue;
                            }
                            dValue = ValueConverter.Dbl(sDayFields[3]);

                            // Half-day tracking: an entry that repeats the date and field-0 number
                            // of the last recorded half day counts as the second half; any other
                            // entry clears the record.
                            if (sDayFields[1] != sHalfDayDate || ValueConverter.Int(sDayFields[0]) != iHalfDayEmployee)
                            {
                                sHalfDayDate = string.Empty;
                                iHalfDayEmployee = 0;
                                bSecondHalf = false;
                            }
                            else
                            {
                                bSecondHalf = true;
                            }

                            // Two named types, or a second half, take this special path; every
                            // other entry takes the delete-and-insert path further down.
                            if (sDayFields[2] == StringTable.ResolveString(143366588) || sDayFields[2] == StringTable.ResolveString(145178950) || bSecondHalf)
                            {
                                // A value of exactly 0.5 records this entry as a first half. It
                                // uses the half-day code from dtHalfDay when that table has rows,
                                // otherwise it keeps the mapped code, and bSecondHalf is reset so
                                // this entry is written.
                                if (ValueConverter.Flt(sDayFields[3]) == 0.5)
                                {
                                    if (dtHalfDay.Rows.Count > 0)
                                    {
                                        sCode = ValueConverter.Str(dtHalfDay.Rows[0][StringTable.ResolveString(143339725)]);
                                        dValue = 0.5;
                                    }
                                    else
                                    {
                                        dValue = 0.5;
                                    }
                                    sHalfDayDate = sDayFields[1];
                                    iHalfDayEmployee = ValueConverter.Int(sDayFields[0]);
                                    bSecondHalf = false;
                                }

                                // When the code list came from the lookup and this is not a second
                                // half, non-append mode writes that day's delete, then the insert
                                // and a closing fragment, into sSql. Otherwise the row joins
                                // sValues.
                                if (sCodeList != StringTable.ResolveString(143288186) && !bSecondHalf)
                                {
                                    if (!bAppend)
                                    {
                                        sSql.Append(StringTable.ResolveString(145178954) + ValueConverter.Int(sDayFields[0]) + StringTable.ResolveString(145179111) + sDayFields[1]
                                            + StringTable.ResolveString(144387711) + sCodeList + StringTable.ResolveString(143288297) + sFlaggedCodes
                                            + StringTable.ResolveString(145179078) + iSecondCode + StringTable.ResolveString(143288297) + iFirstCode
                                            + StringTable.ResolveString(143064134) + Users.CompanyID + StringTable.ResolveString(143332002));
                                        sSql.Append(StringTable.ResolveString(145179054));
                                    }
                                    // The day date fills two columns, and dValue is 0.5 for a half
                                    // day or else the entry's own value from field 3.
                                    sSql.Append(StringTable.ResolveString(145179018) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sDayFields[0])
                                        + StringTable.ResolveString(143288297) + sDayFields[1] + StringTable.ResolveString(143288297) + sDayFields[1]
                                        + StringTable.ResolveString(143288297) + sCode + StringTable.ResolveString(143288297) + dValue
                                        + StringTable.ResolveString(143288297) + ValueConverter.Flt(sDayFields[5]) + StringTable.ResolveString(144594860));
                                    if (!bAppend)
                                    {
                                        sSql.Append(StringTable.ResolveString(143333946));
                                    }
                                    bInserted = true;
                                }
                                else
                                {
                                    // Rows in sValues are separated by a resolved fragment placed
                                    // before every row except the first.
                                    if (sValues.Length > 0)
                                    {
                                        sValues.Append(StringTable.ResolveString(143073165));
                                    }
                                    sValues.Append(StringTable.ResolveString(143228136) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sDayFields[0])
                                        + StringTable.ResolveString(143288297) + sDayFields[1] + StringTable.ResolveString(143288297) + sDayFields[1]
                                        + StringTable.ResolveString(143288297) + sCode + StringTable.ResolveString(143288297) + dValue
                                        + StringTable.ResolveString(143288297) + ValueConverter.Flt(sDayFields[5]) + StringTable.ResolveString(145178824));
                                    bInserted = true;
                                }
                            }
                            else
                            {
                                // Delete grouping for ordinary days outside append mode:
                                // consecutive entries with the same delete template collect their
                                // dates in sDates. The group is written as one statement, with a
                                // resolved placeholder replaced by the date list.
                                if (!bAppend)
                                {
                                    sCurrentDelete = StringTable.ResolveString(145178834) + ValueConverter.Int(sDayFields[0]) + StringTable.ResolveString(145179111) + sDayFields[1]
                                        + StringTable.ResolveString(144387711) + sCodeList + StringTable.ResolveString(145179078) + iSecondCode
                                        + StringTable.ResolveString(143288297) + iFirstCode + StringTable.ResolveString(143064134) + Users.CompanyID
                                        + StringTable.ResolveString(143387411);
                                    // sCurrentDelete includes the date, so a repeat of the same
                                    // day and record is ignored here; sDeleteTemplate leaves out
                                    // the date and names the group.
                                    if (sCurrentDelete != sLastDelete)
                                    {
                                        sDeleteTemplate = StringTable.ResolveString(145178834) + ValueConverter.Int(sDayFields[0]) + StringTable.ResolveString(145178761)
                                            + sCodeList + StringTable.ResolveString(145179078) + iSecondCode + StringTable.ResolveString(143288297) + iFirstCode
                                            + StringTable.ResolveString(143064134) + Users.CompanyID + StringTable.ResolveString(143387411);
                                        // The first entry after a flush starts a new group and
                                        // clears bInserted.
                                        if (sPendingDelete == string.Empty)
                                        {
                                            sPendingDelete = sDeleteTemplate;
                                            bInserted = false;
                                        }
                                        // While the template is unchanged, nothing has been
                                        // inserted since the group began and this is not the last
                                        // entry, the date is only added to the list. Otherwise the
                                        // pending group goes into sSql and a new list starts with
                                        // this date.
                                        if (sDeleteTemplate == sPendingDelete && !bInserted && iDay != arrLeaveDays.Count - 1)
                                        {
                                            sDates = sDates + StringTable.ResolveString(143288297) + sDayFields[1];
                                        }
                                        else
                                        {
                                            // On the very last entry the current date is added
                                            // first, switching to the new group when the template
                                            // changed, so that date is not left out of the final
                                            // statement.
                                            if (iDay == arrLeaveDays.Count - 1)
                                            {
                                                if (sDeleteTemplate != sPendingDelete)
                                                {
                                                    sDates = string.Empty;
                                                    sPendingDelete = sDeleteTemplate;
                                                }
                                                sDates = sDates + StringTable.ResolveString(143288297) + sDayFields[1];
                                            }
                                            // sDates.Substring(1) drops the first character, where
                                            // the leading separator sits, before the list is put
                                            // into the template.
                                            sSql.Append(sPendingDelete.Replace(StringTable.ResolveString(145182538), StringTable.ResolveString(144234329) + sDates.Substring(1) + StringTable.ResolveString(143290113)));
                                            sDates = string.Empty;
                                            sDates = sDates + StringTable.ResolveString(143288297) + sDayFields[1];
                                            bInserted = false;
                                        }
                                        sLastDelete = sCurrentDelete;
                                        sPendingDelete = sDeleteTemplate;
                                    }
                                }
                                if (sValues.Length > 0)
                                {
                                    sValues.Append(StringTable.ResolveString(143073165));
                                }
                                // The ordinary path always adds its row to sValues, using the
                                // mapped code and the entry's own value, whether or not a delete
                                // was written for it.
                                sValues.Append(StringTable.ResolveString(143228136) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sDayFields[0])
                                    + StringTable.ResolveString(143288297) + sDayFields[1] + StringTable.ResolveString(143288297) + sDayFields[1]
                                    + StringTable.ResolveString(143288297) + hCodes[ValueConverter.Str(sDayFields[2]).ToUpper()]
                                    + StringTable.ResolveString(143288297) + ValueConverter.Flt(sDayFields[3])
                                    + StringTable.ResolveString(143288297) + ValueConverter.Flt(sDayFields[5]) + StringTable.ResolveString(145178824));
                            }
                        }

                        // Flush every 500 entries counting from index 0: the first flush comes at
                        // entry 0, then at 500, 1000 and so on. A pending delete group is written
                        // first so its dates survive the reset below.
                        if (iDay % 500 == 0)
                        {
                            if (sSql.Length > 0 || sValues.Length > 0)
                            {
                                if (sPendingDelete != string.Empty && sDates != string.Empty)
                                {
                                    sSql.Append(sPendingDelete.Replace(StringTable.ResolveString(145182538), StringTable.ResolveString(144234329) + sDates.Substring(1) + StringTable.ResolveString(143290113)));
                                }
                                // Each batch is one UpdateDB call: sInsertHeader, a resolved
                                // separator, the sSql text, then sValuesHeader and sValues when
                                // present, and a closing fragment. An error returns 0 at once, and
                                // batches already sent stay written.
                                iReturn = objMSDataTier.UpdateDB(sInsertHeader + StringTable.ResolveString(143288242) + sSql.ToString()
                                    + (sValues.Length > 0 ? sValuesHeader : string.Empty) + sValues.ToString() + StringTable.ResolveString(143290841), out sError);
                                if (sError != string.Empty)
                                {
                                    return 0;
                                }
                                // All grouping state is reset after a flush, so a group never
                                // spans two batches.
                                sSql.Length = 0;
                                sValues.Length = 0;
                                sCurrentDelete = string.Empty;
                                sLastDelete = string.Empty;
                                sDates = string.Empty;
                                sPendingDelete = string.Empty;
                                sDeleteTemplate = string.Empty;
                            }
                        }
                    }

                    // Final flush for whatever is left after the last multiple of 500; it sends
                    // sSql and sValues as they stand and resets the same state.
                    if (sSql.Length > 0 || sValues.Length > 0)
                    {
                        iReturn = objMSDataTier.UpdateDB(sInsertHeader + StringTable.ResolveString(143288242) + sSql.ToString()
                            + (sValues.Length > 0 ? sValuesHeader : string.Empty) + sValues.ToString() + StringTable.ResolveString(143290841), out sError);
                        if (sError != string.Empty)
                        {
                            return 0;
                        }
                        sSql.Length = 0;
                        sValues.Length = 0;
                        sCurrentDelete = string.Empty;
                        sLastDelete = string.Empty;
                        sDates = string.Empty;
                        sPendingDelete = string.Empty;
                        sDeleteTemplate = string.Empty;
                    }

                    // Progress fields are reset for the closing phase but only published at the
                    // next SetEntityStatus call in the loop below.
                    progStatus.Count = 0d;
                    progStatus.CurrentPosition = 0d;
                    progStatus.Code = StringTable.ResolveString(145182552);
                    progStatus.Name = string.Empty;

                    // A statement scoped by range and company runs between the day writes and the
                    // raw line inserts; its result in iReturn is replaced by later UpdateDB calls.
                    sSql.Append(StringTable.ResolveString(145182470) + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145180170)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134) + Users.CompanyID
                        + StringTable.ResolveString(143290841));
                    iReturn = objMSDataTier.UpdateDB(sSql.ToString(), out sError);
                    sSql.Length = 0;

                    // Raw line insert: sInsertHeader gets a different fixed header, and each line
                    // whose field 1 date falls in the range contributes fields 0 through 12
                    // directly, so those lines need at least thirteen fields.
                    sInsertHeader = StringTable.ResolveString(145182659);
                    for (int iLine = 0; iLine < arrLeaveLines.Count; iLine++)
                    {
                        progStatus.Count = arrLeaveLines.Count;
                        progStatus.CurrentPosition = iLine;
                        progStatus.Code = StringTable.ResolveString(145182432);
                        progStatus.Name = string.Empty;
                        if (progStatus.CurrentPosition == arrLeaveLines.Count)
                        {
                            progStatus.CurrentPosition = arrLeaveLines.Count - 2;
                        }
                        ProgressInfo.SetEntityStatus(sProgressKey, progStatus);

                        string sLine = ValueConverter.Str(arrLeaveLines[iLine]);
                        string[] sFields = sLine.Split('|');
                        if (ValueConverter.Date(sFields[1].Replace(StringTable.ResolveString(143288107), string.Empty)) >= ValueConverter.Date(hData[StringTable.ResolveString(143277944)].ToString().Replace(StringTable.ResolveString(143288107), string.Empty))
                            && ValueConverter.Date(sFields[1].Replace(StringTable.ResolveString(143288107), string.Empty)) <= ValueConverter.Date(hData[StringTable.ResolveString(143277879)].ToString().Replace(StringTable.ResolveString(143288107), string.Empty)))
                        {
                            if (sSql.Length > 0)
                            {
                                sSql.Append(StringTable.ResolveString(143073165));
                            }
                            sSql.Append(StringTable.ResolveString(143228136) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(sFields[0])
                                + StringTable.ResolveString(143331851) + sFields[1] + StringTable.ResolveString(143282692) + sFields[2]
                                + StringTable.ResolveString(143282923) + sFields[3] + StringTable.ResolveString(143288297) + sFields[4]
                                + StringTable.ResolveString(143288297) + sFields[5] + StringTable.ResolveString(143288297) + sFields[6]
                                + StringTable.ResolveString(143288297) + sFields[7] + StringTable.ResolveString(143288297) + sFields[8]
                                + StringTable.ResolveString(143288297) + sFields[9] + StringTable.ResolveString(143288297) + sFields[10]
                                + StringTable.ResolveString(143288297) + sFields[11] + StringTable.ResolveString(143288297) + sFields[12]);
                        }
                        if (iLine % 500 == 0 && sSql.Length > 0)
                        {
                            iReturn = objMSDataTier.UpdateDB(sInsertHeader + StringTable.ResolveString(143288242) + sSql.ToString(), out sError);
                            sSql.Length = 0;
                        }
                    }
                    if (sSql.Length > 0)
                    {
                        iReturn = objMSDataTier.UpdateDB(sInsertHeader + StringTable.ResolveString(143288242) + sSql.ToString(), out sError);
                        sSql.Length = 0;
                    }
                    // The returned value comes from the last UpdateDB call made in this branch.
                    return iReturn;
                }

                // Writes one statement per DataTable row, using a template that includes the
                // parent ID only when it is non-zero. Text columns pass through
                // ValueConverter.StrDBSafe and are trimmed, and the two date columns are formatted
                // with one resolved pattern.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145182415))
                {
                    int iRowID = 0;
                    int iSequence = 0;
                    string sCodeText = string.Empty;
                    string sStart = string.Empty;
                    string sRemark = string.Empty;
                    string sEnd = string.Empty;
                    string sFlag = string.Empty;
                    string sDataType = string.Empty;
                    int iParentID = 0;
                    // The table has to be stored in the dictionary; an absent entry casts to null,
                    // and reading Rows then throws NullReferenceException.
                    DataTable dtData = (DataTable)hData[StringTable.ResolveString(145182373)];
                    sDataType = ValueConverter.Str(hData[StringTable.ResolveString(145187615)]);
                    StringBuilder sbQuery = new StringBuilder(string.Empty);

                    for (int iRow = 0; iRow < dtData.Rows.Count; iRow++)
                    {
                        iRowID = ValueConverter.Int(dtData.Rows[iRow][StringTable.ResolveString(143285948)]);
                        iParentID = ValueConverter.Int(dtData.Rows[iRow][StringTable.ResolveString(143267790)]);
                        sCodeText = ValueConverter.StrDBSafe(dtData.Rows[iRow][StringTable.ResolveString(143329126)]);
                        sStart = ValueConverter.Date(dtData.Rows[iRow][StringTable.ResolveString(143270067)]).ToString(StringTable.ResolveString(143279694));
                        sRemark = ValueConverter.StrDBSafe(dtData.Rows[iRow][StringTable.ResolveString(143329145)]);
                        iSequence = ValueConverter.Int(dtData.Rows[iRow][StringTable.ResolveString(143329101)]);
                        sEnd = ValueConverter.Date(dtData.Rows[iRow][StringTable.ResolveString(143329114)]).ToString(StringTable.ResolveString(143279694));
                        sFlag = ValueConverter.Str(dtData.Rows[iRow][StringTable.ResolveString(143177072)]);

                        if (iParentID != 0)
                        {
                            sbQuery.Append(StringTable.ResolveString(145182389) + iRowID + StringTable.ResolveString(143288297) + iParentID
                                + StringTable.ResolveString(143282692) + sCodeText.Trim() + StringTable.ResolveString(143287773) + sStart.Trim()
                                + StringTable.ResolveString(143287773) + sRemark.Trim() + StringTable.ResolveString(143282923) + iSequence
                                + StringTable.ResolveString(143282692) + sEnd.Trim() + StringTable.ResolveString(143287773) + sFlag
                                + StringTable.ResolveString(143287719));
                        }
                        else
                        {
                            sbQuery.Append(StringTable.ResolveString(145182190) + iRowID
                                + StringTable.ResolveString(143282692) + sCodeText.Trim() + StringTable.ResolveString(143287773) + sStart.Trim()
                                + StringTable.ResolveString(143287773) + sRemark.Trim() + StringTable.ResolveString(143282923) + iSequence
                                + StringTable.ResolveString(143282692) + sEnd.Trim() + StringTable.ResolveString(143287773) + sFlag
                                + StringTable.ResolveString(143287719));
                        }
                    }
                    if (sbQuery.Length > 0)
                    {
                        // All rows go in one UpdateDB call together with the data-type entry, so
                        // the whole table is written as one text.
                        return iReturn = objMSDataTier.UpdateDB(sbQuery.ToString(), out sError, sDataType);
                    }
                    return iReturn;
                }

                // Rate update: rows with zero in one integer column are skipped, and each other
                // row becomes one statement from three numbers converted with ValueConverter.Dbl.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169380))
                {
                    DataTable dtRates = (DataTable)hData[StringTable.ResolveString(143169373)];
                    StringBuilder sbQuery = new StringBuilder(string.Empty);
                    for (int iRow = 0; iRow < dtRates.Rows.Count; iRow++)
                    {
                        if (ValueConverter.Int(dtRates.Rows[iRow][StringTable.ResolveString(143165589)]) != 0)
                        {
                            // The doubles are joined with their default string form, so their text
                            // follows the current culture's number format.
                            sbQuery.Append(StringTable.ResolveString(145181788) + ValueConverter.Dbl(dtRates.Rows[iRow][StringTable.ResolveString(143341848)])
                                + StringTable.ResolveString(145181710) + ValueConverter.Dbl(dtRates.Rows[iRow][StringTable.ResolveString(143165632)])
                                + StringTable.ResolveString(142935462) + ValueConverter.Dbl(dtRates.Rows[iRow][StringTable.ResolveString(145181925)])
                                + StringTable.ResolveString(143290841));
                        }
                    }
                    if (sbQuery.Length > 0)
                    {
                        return iReturn = objMSDataTier.UpdateDB(sbQuery.ToString(), out sError);
                    }
                    return iReturn;
                }

                // Writes line rows grouped by their code column: the first row of each run of
                // equal codes is preceded by an extra code-scoped statement, and every row then
                // gets an insert with name, serial and three text values.
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145181936))
                {
                    string sDataType = string.Empty;
                    DataTable dtLines = (DataTable)hData[StringTable.ResolveString(145181903)];
                    sDataType = ValueConverter.Str(hData[StringTable.ResolveString(145187615)]);
                    StringBuilder sbQuery = new StringBuilder();

                    for (int iRow = 0; iRow < dtLines.Rows.Count; iRow++)
                    {
                        DataRow dr = dtLines.Rows[iRow];
                        int iCode = ValueConverter.Int(dr[StringTable.ResolveString(143329126)]);
                        string sName = ValueConverter.StrDBSafe(dr[StringTable.ResolveString(145181918)]);
                        int iSerial = ValueConverter.Int(dr[StringTable.ResolveString(145181873)]);
                        string sValue1 = ValueConverter.StrDBSafe(dr[StringTable.ResolveString(145181839)]);
                        string sValue2 = ValueConverter.StrDBSafe(dr[StringTable.ResolveString(145181848)]);
                        string sValue3 = ValueConverter.StrDBSafe(dr[StringTable.ResolveString(143152723)]);

                        // Runs are found by comparing only with the previous row, so rows must be
                        // sorted by code. Codes 5, 5, 7 put the extra statement before rows 0 and
                        // 2, while 5, 7, 5 put it before all three.
                        if (iRow == 0 || ValueConverter.Int(dtLines.Rows[iRow][StringTable.ResolveString(143329126)]) != ValueConverter.Int(dtLines.Rows[iRow - 1][StringTable.ResolveString(143329126)]))
                        {
                            sbQuery.Append(StringTable.ResolveString(145181556) + iCode + StringTable.ResolveString(143290841));
                            sbQuery.Append(StringTable.ResolveString(145181489) + iCode + StringTable.ResolveString(143282692) + sName
                                + StringTable.ResolveString(143282923) + iSerial + StringTable.ResolveString(143282692) + sValue1
                                + StringTable.ResolveString(143287773) + sValue2 + StringTable.ResolveString(143287773) + sValue3
                                + StringTable.ResolveString(143287719));
                        }
                        else
                        {
                            sbQuery.Append(StringTable.ResolveString(145181489) + iCode + StringTable.ResolveString(143282692) + sName
                                + StringTable.ResolveString(143282923) + iSerial + StringTable.ResolveString(143282692) + sValue1
                                + StringTable.ResolveString(143287773) + sValue2 + StringTable.ResolveString(143287773) + sValue3
                                + StringTable.ResolveString(143287719));
                        }
                    }
                    if (sbQuery.Length > 0)
                    {
                        // All rows go in one UpdateDB call with the data-type entry; an empty
                        // table returns 0 without calling the data tier.
                        return iReturn = objMSDataTier.UpdateDB(sbQuery.ToString(), out sError, sDataType);
                    }
                    return iReturn;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Runs a statement that the caller supplies complete in the dictionary; nothing is built
        /// here. The selector value is the same one that picks SelectDataSet's second report
        /// branch.
        /// </summary>
        int IDao.UpdateData(object input, out string sError)
        {
            sError = string.Empty;
            string sSql = string.Empty;
            int iReturn = 0;
            if (input is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)input;

                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143174625))
                {
                    // ToString on an absent entry throws NullReferenceException, so callers must
                    // set it before calling.
                    sSql = hData[StringTable.ResolveString(143168449)].ToString();
                    iReturn = objMSDataTier.UpdateDB(sSql, out sError);
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Two existence checks, each a company-scoped query over the two range entries, passed to
        /// checkloginexist, whose bool is returned. Input of any other kind, or an unmatched
        /// selector, gives false.
        /// </summary>
        bool IDao.CheckRecordExist(object input, out string sError)
        {
            sError = string.Empty;
            if (input is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)input;
                string sSql = string.Empty;

                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145181572))
                {
                    // The company ID appears twice, around the range values; the two checks differ
                    // only in their fixed fragments.
                    sSql = StringTable.ResolveString(145181596) + Users.CompanyID + StringTable.ResolveString(144120275)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145181236)
                        + Users.CompanyID + StringTable.ResolveString(144407647);
                    return objMSDataTier.checkloginexist(sSql, out sError);
                }
                if (ValueConverter.Str(hData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145181344))
                {
                    sSql = StringTable.ResolveString(145181371) + Users.CompanyID + StringTable.ResolveString(144120275)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277944)]) + StringTable.ResolveString(143286483)
                        + ValueConverter.Str(hData[StringTable.ResolveString(143277879)]) + StringTable.ResolveString(145141406)
                        + Users.CompanyID + StringTable.ResolveString(145180978);
                    return objMSDataTier.checkloginexist(sSql, out sError);
                }
            }
            return false;
        }
        #endregion
    }
}
