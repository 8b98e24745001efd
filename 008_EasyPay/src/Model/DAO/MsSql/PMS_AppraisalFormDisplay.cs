/*
 * Turns a HybridDictionary of arguments into command text and runs that text through one
 * MSDataTier instance, returning a table, a data set, a scalar or update count, or an existence
 * flag. Each IDao method reads the same selector argument and compares it with StringTable entries
 * to pick a branch. That branch joins further StringTable fragments with argument values and the
 * current Users.CompanyID and Users.UserID. Many branches reuse identical fragments, so editing
 * one StringTable entry can change several commands at once. Some insert and update branches first
 * run a query or a caller-supplied statement, then build a batch of statements from table rows and
 * send it in a single data-tier call.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;
using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its methods can only be called through an IDao reference, not
    /// through a variable typed as this class.
    /// </summary>
    public class PMS_AppraisalFormDisplay : BaseDao, IDao
    {
        /// <summary>
        /// Every database call in the class goes through this one object, and each method passes
        /// its own out error parameter straight into the call, so the caller sees the data tier's
        /// error text.
        /// </summary>
        private MSDataTier objMSDataTier = new MSDataTier();

        /// <summary>
        /// Needs no setup of its own; the data-tier field is created by its initializer before this
        /// body runs.
        /// </summary>
        public PMS_AppraisalFormDisplay() { }

        #region IDao

        /// <summary>
        /// Select data (perform data retrieval operation) for execution module
        /// </summary>
        /// <param name="param">all required parameters for Select statement be stored/encapsulated as an object</param>
        /// <param name="error">string output error message</param>
        /// <returns>DataTable with the query result</returns>
        DataTable IDao.SelectData(object param, out string error)
        {
            // Starts empty. If the dictionary holds a selector value that matches none of the
            // branches below, this empty text is what reaches ExecuteDataTable.
            string strSQLCmd = string.Empty;
            // C# requires the out parameter to be set on every path, including the early null
            // return when param is not a HybridDictionary.
            error = string.Empty;

            // Any other argument type skips all work and yields null, including a null param,
            // because the is test is false for null. Callers must check for null before reading
            // rows.
            if (param is HybridDictionary)
            {
                HybridDictionary arguments = (HybridDictionary)param;

                // Each else-if reads and converts the selector argument again. The first
                // StringTable entry it equals picks the command, and the remaining tests are not
                // evaluated after a match. The comparisons are exact, ordinal string equality.
                if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143970050))
                {
                    // This inner test lowercases the argument before comparing, unlike the
                    // selector tests. Both outcomes share the same leading fragment and integer
                    // argument and differ only in the fragment that closes the text.
                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(143970278))
                        strSQLCmd = StringTable.ResolveString(143970301) + ValueConverter.Int(arguments[StringTable.ResolveString(143977346)]) + StringTable.ResolveString(143969835);
                    else
                        strSQLCmd = StringTable.ResolveString(143970301) + ValueConverter.Int(arguments[StringTable.ResolveString(143977346)]) + StringTable.ResolveString(143970000);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143921398))
                {
                    // Reads no argument besides the selector; the text is the fragment followed
                    // only by the current Users.CompanyID.
                    strSQLCmd = StringTable.ResolveString(143921356) + Users.CompanyID;
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143213644))
                {
                    // Two integer arguments are spliced in between fixed fragments, with the
                    // company ID last. The fragment order alone decides which value lands in which
                    // position, so reordering pieces moves values between slots.
                    strSQLCmd = StringTable.ResolveString(143969961) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143969734) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143969722) + Users.CompanyID;
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143969400))
                {
                    // strSQLCmd is still empty here, so this concatenation gives the same result
                    // as a plain assignment.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143969363) + ValueConverter.Int(arguments[StringTable.ResolveString(143969307)]);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143969514))
                {
                    // Converts the argument with ValueConverter.DBInt rather than Int. The company
                    // ID sits between two fragments instead of at the end.
                    strSQLCmd = StringTable.ResolveString(143969477) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143969222)]) + StringTable.ResolveString(143969239) + Users.CompanyID + StringTable.ResolveString(143969212);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143969168))
                {
                    // One argument, converted with DBInt, follows a single fragment; no Users
                    // value is appended in this branch.
                    strSQLCmd = StringTable.ResolveString(143968878) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143543794)]);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143968949))
                {
                    // The boolean argument decides whether an extra fragment follows the user ID;
                    // when it is false an empty string is added instead. The same integer argument
                    // is written twice, so a value of 7 appears in both positions.
                    strSQLCmd = StringTable.ResolveString(143968898) + Users.UserID + (ValueConverter.Bool(arguments[StringTable.ResolveString(143600047)]) ? StringTable.ResolveString(143972190) : string.Empty)
                        + StringTable.ResolveString(143972096) + ValueConverter.Int(arguments[StringTable.ResolveString(143972328)])
                        + StringTable.ResolveString(143972297) + ValueConverter.Int(arguments[StringTable.ResolveString(143972328)]) + StringTable.ResolveString(143971414);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143971034))
                {
                    // Starts from empty text and always ends with the fragment appended after the
                    // conditional block, so every path through this branch closes the command the
                    // same way.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143970999) + Users.CompanyID + StringTable.ResolveString(143974248) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143974216) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);

                    // The extra filter is skipped when the first argument equals its StringTable
                    // entry or the rater group is Manager. Only when both tests fail is the text
                    // narrowed by rater group. The group is compared with the enum member name
                    // from ToString, so the argument must carry that exact name.
                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143307671)]) != StringTable.ResolveString(143974159) && ValueConverter.Str(arguments[StringTable.ResolveString(143974168)]) != Enums.AppraisalRaterGroup.Manager.ToString())
                    {
                        // An Appraisee group gets a fixed fragment with no user value in it.
                        if (ValueConverter.Str(arguments[StringTable.ResolveString(143974168)]) == Enums.AppraisalRaterGroup.Appraisee.ToString())
                        {
                            strSQLCmd += StringTable.ResolveString(143974390);
                        }
                        else
                        {
                            // Any other group that is not Manager gets a fragment followed by the
                            // current Users.UserID.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(143974362) + Users.UserID;
                        }
                    }
                    // Appended after the conditional, so this closing text follows whichever
                    // filter was added, or none.
                    strSQLCmd += StringTable.ResolveString(143974328);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143974009))
                {
                    // A single argument, converted with DBInt, follows one fragment.
                    strSQLCmd = StringTable.ResolveString(143973975) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143969222)]);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143974060))
                {
                    // Scoped only by Users.CompanyID after a fixed fragment.
                    strSQLCmd = StringTable.ResolveString(143974030) + Users.CompanyID;
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143973713))
                {
                    // The fragment placed before the company ID is the same StringTable entry that
                    // CheckRecordExist and one UpdateData branch put in that position.
                    strSQLCmd = StringTable.ResolveString(143973681) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143973884))
                {
                    // Gets a comma-separated list of rights IDs for the second integer argument
                    // from UtilityRights.GetCSVRightsID and puts a fixed fragment in front of it.
                    string targetView = StringTable.ResolveString(143273047) + UtilityRights.GetCSVRightsID(StringTable.ResolveString(143973842), ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]));
                    // Trim removes commas and spaces only at the two ends of the combined text;
                    // commas between IDs stay. A list returned as '4,9, ' therefore ends in '4,9'.
                    string target = targetView.Trim(new char[] { ',', ' ' });

                    // The same integer argument is written three times, together with the user ID,
                    // a second integer, one text value through StrDBSafe and the company ID. The
                    // trimmed rights list goes in just before the closing fragment.
                    strSQLCmd = StringTable.ResolveString(143973812) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                       + StringTable.ResolveString(143972942) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                       + StringTable.ResolveString(143972793) + Users.UserID
                       + StringTable.ResolveString(143972767) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                       + StringTable.ResolveString(143959924) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143959860)])
                       + StringTable.ResolveString(143959822) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                       + StringTable.ResolveString(143960003) + Users.CompanyID
                       + StringTable.ResolveString(143959993) + target
                       + StringTable.ResolveString(143959650);
                }

                // Every dictionary path ends here, so the returned table and the error text both
                // come straight from ExecuteDataTable.
                return objMSDataTier.ExecuteDataTable(strSQLCmd, out error);

            }
            // Reached only when param is not a HybridDictionary; the error text is left empty on
            // this path.
            return null;
        }

        /// <summary>
        /// Select DataSet (multiple database tables) to be returned under DataSet collection based on the query specific requirement in the argument.
        /// </summary>
        /// <param name="param">object type for all required variables and parameters </param>
        /// <param name="error">string output for error message</param>
        /// <returns>DataSet obj which contains one or multiple tables within it</returns>
        DataSet IDao.SelectDataSet(object param, out string error)
        {
            // As in SelectData, a selector that matches no branch leaves this empty, and the empty
            // text is still passed to ExecuteDataSet.
            string strSQLCmd = string.Empty;
            error = string.Empty;

            // Non-dictionary arguments return null without calling the data tier.
            if (param is HybridDictionary)
            {
                HybridDictionary arguments = (HybridDictionary)param;

                // Stacks many statements into one text so that a single ExecuteDataSet call can
                // hand back several tables. The rights list is computed once here and inserted
                // twice further down.
                if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143959585))
                {
                    string targetView = StringTable.ResolveString(143273047) + UtilityRights.GetCSVRightsID(StringTable.ResolveString(143973842), ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]));
                    // Same trimming as in SelectData: commas and spaces are stripped only at the
                    // outer ends of the prefixed list.
                    string target = targetView.Trim(new char[] { ',', ' ' });

                    // The pieces are joined directly with no separator added by the code, so any
                    // separation between statements has to come from the fragments themselves.
                    strSQLCmd = StringTable.ResolveString(143959614) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143959341);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143959313) + ValueConverter.Int(arguments[StringTable.ResolveString(143977346)]) + StringTable.ResolveString(143959112);
                    // The second integer argument appears twice and the trimmed rights list once
                    // in this statement.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143959267) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143958593) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(143958533) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(143958780) + target + StringTable.ResolveString(143290113);

                    // The boolean argument chooses one of two fragments here. It is read again
                    // further down, where only the false case adds text. Both reads convert the
                    // same dictionary value, so the two decisions always agree.
                    if (ValueConverter.Bool(arguments[StringTable.ResolveString(143958694)]))
                    {
                        strSQLCmd += StringTable.ResolveString(143958706);
                    }
                    else
                    {
                        // The false case; it pairs with the extra fragment appended after the next
                        // three statements.
                        strSQLCmd += StringTable.ResolveString(143958682);
                    }

                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143958113) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143961911) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143962011) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143961764);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143961741) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288242);

                    // Adds text only when the flag is false, matching the else fragment above.
                    if (!ValueConverter.Bool(arguments[StringTable.ResolveString(143958694)]))
                    {
                        strSQLCmd += StringTable.ResolveString(143960652);
                    }

                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143960386) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143960323);
                    // The second use of the trimmed rights list in this branch, between the first
                    // integer argument and the second one.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143960289) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143958780) + target
                        + StringTable.ResolveString(143963758) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(143963422) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143963566);
                    // This statement shape, with the second integer argument first and another
                    // integer second, closes several SelectDataSet branches; only the second
                    // integer differs between them.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143963329) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143963099) + ValueConverter.Int(arguments[StringTable.ResolveString(143972328)]) + StringTable.ResolveString(143963021);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143962732) + ValueConverter.Int(arguments[StringTable.ResolveString(143977346)]);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143962768) + ValueConverter.Int(arguments[StringTable.ResolveString(143972328)]);

                    // The reverse of SelectData's filter test: these statements are added when the
                    // rater group is Manager or the first argument equals its StringTable entry.
                    // Those are exactly the cases in which SelectData leaves its rater-group
                    // narrowing out.
                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143974168)]) == Enums.AppraisalRaterGroup.Manager.ToString() || ValueConverter.Str(arguments[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143974159))
                    {
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143962559) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143966054) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143965991) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143965200) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143960323);
                        // Closes the optional block with the company ID, so the next statement
                        // begins directly after it.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143965392) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143881362) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143543527) + Users.CompanyID;
                    }

                    // This statement and the next use the same fragments and arguments as the
                    // opening and closing of a later SelectDataSet branch. Changing only one copy
                    // makes the two data sets differ.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143965009) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143965109) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143964782) + Users.CompanyID + StringTable.ResolveString(143288242);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143964707) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143964670) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143964626) + Users.CompanyID + StringTable.ResolveString(143964553);
                    // The final statement of the branch; the company ID is followed by its closing
                    // fragment.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143964234) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143964298) + Users.CompanyID + StringTable.ResolveString(143951727);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143951682))
                {
                    // Three sub-cases. The first compares one argument, the second compares a
                    // different argument, and the third runs when neither matches. The second
                    // argument is only looked at when the first test fails.
                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143951708))
                    {
                        // Built around Users.UserID and both integer arguments, followed by a
                        // statement that adds a further integer argument.
                        strSQLCmd = StringTable.ResolveString(143951660) + Users.UserID + StringTable.ResolveString(143950843) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143965200) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143950473);
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143950231) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143949996) + ValueConverter.Int(arguments[StringTable.ResolveString(143953904)]) + StringTable.ResolveString(143953868);

                        // The optional statement is added when this argument differs from its
                        // StringTable entry. The rater group is written as text through StrDBSafe,
                        // while the other value goes through Int.
                        if (ValueConverter.Str(arguments[StringTable.ResolveString(143953589)]) != StringTable.ResolveString(143288186))
                        {
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(143953595) + ValueConverter.Int(arguments[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143953273) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143974168)]) + StringTable.ResolveString(143288107);
                        }

                        // Another integer argument joins here, and the statement ends with the
                        // fragment used as a closer elsewhere in the class.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143953247) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143953303) + ValueConverter.Int(arguments[StringTable.ResolveString(143953022)]) + StringTable.ResolveString(143288242);
                        // The argument that went through Int earlier in this branch goes through
                        // DBInt here, so each position receives that converter's output.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952970) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143953904)]);
                        // Adds the user ID after both integer arguments.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143953123) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143159978) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143953041) + Users.UserID;
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952757) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143953022)]);
                        // One text argument goes through StrDBSafe before the company ID.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952655) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143952850) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143952823)]) + StringTable.ResolveString(143952777) + Users.CompanyID;
                        // The shared closing statement shape, with a sub-case-specific integer in
                        // the second slot.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143963329) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143963099) + ValueConverter.Int(arguments[StringTable.ResolveString(143953904)]) + StringTable.ResolveString(143963021);
                    }
                    else if (ValueConverter.Str(arguments[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143952506))
                    {
                        // The argument is converted to text and then to int here, while the next
                        // statement converts the same argument to int directly. Both results are
                        // written into the command.
                        strSQLCmd = StringTable.ResolveString(143952461) + Users.CompanyID + StringTable.ResolveString(143951923) + ValueConverter.Int(ValueConverter.Str(arguments[StringTable.ResolveString(143952116)])) + StringTable.ResolveString(143952066);
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952005) + ValueConverter.Int(arguments[StringTable.ResolveString(143952116)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                    }
                    else
                    {
                        // The third sub-case builds the trimmed rights list the same way the other
                        // rights-based branches do.
                        string targetView = StringTable.ResolveString(143273047) + UtilityRights.GetCSVRightsID(StringTable.ResolveString(143973842), ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]));
                        string target = targetView.Trim(new char[] { ',', ' ' });

                        // strSQLCmd is still empty on entry, so this concatenation starts the
                        // text. Its tail fragments, the company ID, the rights list and the
                        // closing fragment, are the same as in the rights-based branch of
                        // SelectData. An integer argument takes the place of the text value used
                        // there.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143955806) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143955433) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143972793) + Users.UserID
                            + StringTable.ResolveString(143954690) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                            + StringTable.ResolveString(143954460) + ValueConverter.Int(arguments[StringTable.ResolveString(143952116)])
                            + StringTable.ResolveString(143958533) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143960003) + Users.CompanyID
                            + StringTable.ResolveString(143959993) + target
                            + StringTable.ResolveString(143959650);
                        // Combines the first integer argument with two more integer arguments,
                        // including the one used in the opening statement.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143954646) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143954046) + ValueConverter.Int(arguments[StringTable.ResolveString(143953904)]) + StringTable.ResolveString(143954069) + ValueConverter.Int(arguments[StringTable.ResolveString(143952116)]) + StringTable.ResolveString(143957867);

                        // The same optional statement as in the first sub-case, but it ends with a
                        // fragment followed by the company ID instead of a plain closing fragment.
                        if (ValueConverter.Str(arguments[StringTable.ResolveString(143953589)]) != StringTable.ResolveString(143288186))
                        {
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(143953595) + ValueConverter.Int(arguments[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143953273) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143974168)]) + StringTable.ResolveString(143957617) + Users.CompanyID;
                        }

                        // Extends the matching statement of the first sub-case with one more
                        // integer argument.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143953247) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143953303) + ValueConverter.Int(arguments[StringTable.ResolveString(143953022)]) + StringTable.ResolveString(143957546) + ValueConverter.Int(arguments[StringTable.ResolveString(143952116)]);
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143957738) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143953904)]);
                        // Differs from the first sub-case only in the fragment placed between the
                        // two integer arguments.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143953123) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143543422) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143953041) + Users.UserID;
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952757) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143953022)]);
                        // The company ID follows a fragment that differs from the first sub-case.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143952655) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143952850) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143952823)]) + StringTable.ResolveString(143957360) + Users.CompanyID;
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143963329) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143963099) + ValueConverter.Int(arguments[StringTable.ResolveString(143953904)]) + StringTable.ResolveString(143963021);
                        // Closes the sub-case with an integer argument and the company ID.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143957282) + ValueConverter.Int(arguments[StringTable.ResolveString(143952116)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143957446))
                {
                    // Opens with one statement, then adds one of two per-user statements chosen by
                    // the same test as the first sub-case of the previous branch.
                    strSQLCmd = StringTable.ResolveString(143957466) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143956768) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143956736) + ValueConverter.Int(arguments[StringTable.ResolveString(143953022)]) + StringTable.ResolveString(143288242);

                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143951708))
                    {
                        // Both alternatives include Users.UserID and end with the same fragment;
                        // they differ only in two fragments.
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143956949) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143956550) + Users.UserID + StringTable.ResolveString(143956673) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        strSQLCmd = strSQLCmd + StringTable.ResolveString(143956666) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143956420) + Users.UserID + StringTable.ResolveString(143956673) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143290113);
                    }

                    // Appended whichever per-user statement was chosen.
                    strSQLCmd += StringTable.ResolveString(143956000);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144009055) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143953303) + ValueConverter.Int(arguments[StringTable.ResolveString(143953022)]) + StringTable.ResolveString(143288242);
                    // The shared closing statement shape, with the same integer argument in its
                    // second slot as the previous branch uses.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143963329) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143963099) + ValueConverter.Int(arguments[StringTable.ResolveString(143953904)]) + StringTable.ResolveString(143963021);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143367236))
                {
                    // Starts with exactly the statement built near the end of the first
                    // SelectDataSet branch, so both branches begin that part of their text
                    // identically.
                    strSQLCmd = StringTable.ResolveString(143965009) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143965109) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143964782) + Users.CompanyID + StringTable.ResolveString(143288242);
                    // Combines the user ID, an integer argument read only by this branch, both
                    // common integer arguments and the company ID.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144008818) + Users.UserID
                        + StringTable.ResolveString(144008533) + ValueConverter.Int(arguments[StringTable.ResolveString(144008502)])
                        + StringTable.ResolveString(144008463) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(144008643) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144008636) + Users.CompanyID + StringTable.ResolveString(143288242);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144008296) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(144008325) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);
                    // The second integer argument is written twice in this statement.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144008039) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(144008139) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144008325) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);
                    // The Manager group name is written into the command from the enum's ToString,
                    // so renaming that enum member changes the text sent to the database.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144008071) + Enums.AppraisalRaterGroup.Manager.ToString() + StringTable.ResolveString(144007432) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144007422) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(144007390);
                    // The same statement that closes the first SelectDataSet branch.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(143964707) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143964670) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143964626) + Users.CompanyID + StringTable.ResolveString(143964553);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144007311))
                {
                    // Four pieces. Three are followed by the company ID, and one of those also by
                    // the second integer argument.
                    strSQLCmd = StringTable.ResolveString(144011105);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144011190) + Users.CompanyID;
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144010876) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]);
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144085179) + Users.CompanyID;
                }

                // The data set and error text come straight from ExecuteDataSet, including when
                // the text is empty.
                return objMSDataTier.ExecuteDataSet(strSQLCmd, out error);

            }
            // Reached only when param is not a HybridDictionary.
            return null;
        }

        /// <summary>
        /// Insert new data into specified executed module database
        /// </summary>
        /// <param name="param">all required parameters for insert statement be stored/encapsulated as an object</param>
        /// <param name="error">string output error message</param>
        /// <returns>int result returned by the executed command</returns>
        int IDao.InsertData(object param, out string error)
        {
            error = string.Empty;
            string strSQLCmd = string.Empty;
            // Stays 0 until one of the scalar calls assigns it.
            int outRetVal = 0;

            // A non-dictionary param skips every branch but still reaches the final scalar call
            // with empty text.
            if (param is HybridDictionary)
            {
                HybridDictionary arguments = (HybridDictionary)param;

                // This branch can run two commands: an optional caller-supplied statement first,
                // then a batch built from the rows of a DataTable argument.
                if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144010804))
                {
                    // Runs only when the argument converts to a non-empty string, and its text is
                    // executed exactly as given.
                    if (ValueConverter.Str(arguments[StringTable.ResolveString(143334080)]) != string.Empty)
                    {
                        strSQLCmd = ValueConverter.Str(arguments[StringTable.ResolveString(143334080)]);

                        // Both this value and the error text are reassigned by the scalar call at
                        // the end of the method, so what the caller receives comes from the row
                        // batch.
                        outRetVal = ValueConverter.Int(objMSDataTier.GetExecuteScalar(strSQLCmd, out error));
                    }

                    // Direct cast: the argument must hold a DataTable. Any other type throws
                    // InvalidCastException, and a missing value leaves dtValue null, so the Rows
                    // access throws.
                    DataTable dtValue = (DataTable)arguments[StringTable.ResolveString(144010765)];
                    // Cleared so that the caller-supplied statement is not sent a second time as
                    // part of the batch.
                    strSQLCmd = string.Empty;

                    // Each row adds two statements. An empty table leaves the text empty, and the
                    // final call still runs with it.
                    for (int i = 0; i < dtValue.Rows.Count; i++)
                    {
                        DataRow dtRow = dtValue.Rows[i];
                        // The tested argument does not change inside the loop, so every row takes
                        // the same branch. The branches differ only in the fragment that opens the
                        // second statement and the one that closes it.
                        if (ValueConverter.Str(arguments[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144010780))
                        {
                            // The first statement identifies the row by two of its integer
                            // columns, together with the user ID and both integer arguments.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144010987) + ValueConverter.Int(dtRow[StringTable.ResolveString(144010602)])
                                + StringTable.ResolveString(144010567) + ValueConverter.Int(dtRow[StringTable.ResolveString(144010545)])
                                + StringTable.ResolveString(144010498) + Users.UserID
                                + StringTable.ResolveString(143159978) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144010720) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]);

                            // The second statement lists the company, both integer arguments,
                            // seven row values converted with DBInt, the user ID, the current
                            // local time formatted by a StringTable pattern, and one text column
                            // through StrDBSafe. Most values are separated by one repeated
                            // fragment.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144010689) + Users.CompanyID
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010602)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010545)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(143603569)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(143969222)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010483)])
                                + StringTable.ResolveString(143288297) + Users.UserID
                                + StringTable.ResolveString(143331858) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(dtRow[StringTable.ResolveString(142620056)])
                                + StringTable.ResolveString(143282923) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010445)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(142768974)])
                                + StringTable.ResolveString(144594860);
                        }
                        else
                        {
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144010987) + ValueConverter.Int(dtRow[StringTable.ResolveString(144010602)])
                                + StringTable.ResolveString(144010567) + ValueConverter.Int(dtRow[StringTable.ResolveString(144010545)])
                                + StringTable.ResolveString(144010498) + Users.UserID
                                + StringTable.ResolveString(143159978) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144010720) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]);

                            // Identical to the other mode except for its opening and closing
                            // fragments.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144010463) + Users.CompanyID
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010602)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010545)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(143603569)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(143969222)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010483)])
                                + StringTable.ResolveString(143288297) + Users.UserID
                                + StringTable.ResolveString(143331858) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(dtRow[StringTable.ResolveString(142620056)])
                                + StringTable.ResolveString(143282923) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144010445)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(142768974)])
                                + StringTable.ResolveString(143141830);
                        }
                    }
                    // Trim strips semicolons only at the two ends, so 'A;B;' becomes 'A;B' while
                    // the separators between statements stay.
                    strSQLCmd = strSQLCmd.Trim(new char[] { ';' });

                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144010182))
                {
                    // A single statement built from the company ID, two integer arguments, one
                    // text argument through StrDBSafe, the user ID, the current time and one more
                    // integer; no table rows are involved.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144010194) + Users.CompanyID
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(144009732)])
                        + StringTable.ResolveString(143282923) + Users.UserID
                        + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(143153377) + ValueConverter.Int(arguments[StringTable.ResolveString(144009738)])
                        + StringTable.ResolveString(143551607);
                }
            }

            // Every path ends here, whether a branch matched or not. The first column of the
            // result, converted with ValueConverter.Int, is the return value.
            outRetVal = ValueConverter.Int(objMSDataTier.GetExecuteScalar(strSQLCmd, out error));
            return outRetVal;
        }

        /// <summary>
        /// Update existing record(s) based on specific required information and parameter(s)
        /// </summary>
        /// <param name="param">all required parameters for update statement be stored/encapsulated as an object</param>
        /// <param name="error">string output error message</param>
        /// <returns>int result returned by the executed command</returns>
        int IDao.UpdateData(object param, out string error)
        {
            error = string.Empty;
            string strSQLCmd = string.Empty;
            // Unlike InsertData, the data tier is not called when no branch matches, so this stays
            // 0.
            int outRetVal = 0;

            if (param is HybridDictionary)
            {
                HybridDictionary arguments = (HybridDictionary)param;

                // Two text arguments go through StrDBSafe and three integers through Int, ending
                // with the company ID. The count returned comes from UpdateDB.
                if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143924437))
                {
                    strSQLCmd = StringTable.ResolveString(144009958) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143925171)])
                        + StringTable.ResolveString(143924070) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143341148)])
                        + StringTable.ResolveString(143923778) + ValueConverter.Int(arguments[StringTable.ResolveString(143924236)])
                        + StringTable.ResolveString(143555609) + ValueConverter.Int(arguments[StringTable.ResolveString(143552903)])
                        + StringTable.ResolveString(143923971) + ValueConverter.Int(arguments[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(143142616) + Users.CompanyID;
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144009892))
                {
                    // The argument's text is executed unchanged; an empty value is still passed to
                    // UpdateDB.
                    strSQLCmd = ValueConverter.Str(arguments[StringTable.ResolveString(143334080)]);
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144009916))
                {
                    // Writes the current time along with two text and two integer arguments, then
                    // uses the same fragment that CheckRecordExist places before the company ID.
                    strSQLCmd = StringTable.ResolveString(144009887) + ValueConverter.Int(arguments[StringTable.ResolveString(144009516)])
                        + StringTable.ResolveString(144009476) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(144009703)])
                        + StringTable.ResolveString(144009713) + ValueConverter.Int(arguments[StringTable.ResolveString(144009684)])
                        + StringTable.ResolveString(144009644) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(142854733)])
                        + StringTable.ResolveString(144009618) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(144009253) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144009274) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144009447))
                {
                    // Similar in shape to the previous branch, but it writes two text arguments
                    // and a different integer, and uses its own fragment before the company ID.
                    strSQLCmd = StringTable.ResolveString(144009415) + ValueConverter.Int(arguments[StringTable.ResolveString(144009365)])
                        + StringTable.ResolveString(144013154) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(144009703)])
                        + StringTable.ResolveString(144013122) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143184347)])
                        + StringTable.ResolveString(144013066) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(144009253) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144013298) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143259089) + Users.CompanyID;
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144013276))
                {
                    // Only a non-blank statement runs; otherwise the method returns 0 without
                    // touching the data tier. The result here comes from GetExecuteScalar, not
                    // from the UpdateDB count used by the other branches.
                    if (!ValueConverter.IsBlank(arguments[StringTable.ResolveString(143334080)]))
                    {
                        strSQLCmd = ValueConverter.Str(arguments[StringTable.ResolveString(143334080)]);
                        outRetVal = ValueConverter.Int(objMSDataTier.GetExecuteScalar(strSQLCmd, out error));
                    }
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144013230))
                {
                    // The as cast yields null for a missing or non-DataTable value, and the column
                    // loop below then throws on the null reference.
                    DataTable dtValue = arguments[StringTable.ResolveString(144013196)] as DataTable;
                    // The four totals stay 0 unless a matching row is found in one of the two
                    // named columns. They feed only the closing statement.
                    double totalToRate = 0, totalRate = 0, totalToAmount = 0, totalAmount = 0;

                    // Opens the batch. Each detail statement added below goes after a separator
                    // fragment.
                    strSQLCmd = StringTable.ResolveString(144013209) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(143159978) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143290841);

                    // Columns are walked in table order. A column is used if its name contains a
                    // marker string or equals one of two fixed names. Only marker columns produce
                    // a detail statement and the named columns feed the totals; a named column
                    // whose name also contains the marker does both.
                    for (int i = 0; i < dtValue.Columns.Count; i++)
                    {
                        if (dtValue.Columns[i].ColumnName.Contains(StringTable.ResolveString(143292649)) || dtValue.Columns[i].ColumnName == StringTable.ResolveString(144012834) || dtValue.Columns[i].ColumnName == StringTable.ResolveString(143517592))
                        {
                            int headDetailID = 0;
                            // Declared inside the column loop, so each column starts from 0 and no
                            // value carries over into the next column.
                            double cellAmount = 0; double insRate1 = 0; double cellRate = 0; double cellToAmount = 0;
                            // Rows are scanned top to bottom. If several rows have the same kind,
                            // the last one overwrites the others, and a kind that is missing
                            // leaves its value at 0.
                            for (int j = 0; j < dtValue.Rows.Count; j++)
                            {
                                DataRow dtRow = dtValue.Rows[j];
                                // The cell text is cut down to its number in three steps before it
                                // is parsed.
                                string s = ValueConverter.Str(dtRow[i]);
                                if (s.Contains(StringTable.ResolveString(143290352)))
                                {
                                    // Keeps everything after the first character of the first
                                    // marker's first occurrence. The next step then cuts at the
                                    // second marker in what is left. For a 12-character cell with
                                    // the first marker at index 4 and the second at index 9, this
                                    // keeps original characters 5 to 11, and the next step keeps
                                    // the first four of those, original 5 to 8.
                                    s = s.Substring(s.IndexOf(StringTable.ResolveString(143290352)) + 1);
                                    // A cell that has the first marker but no second marker after
                                    // it makes IndexOf return -1, and Substring then throws
                                    // ArgumentOutOfRangeException.
                                    s = s.Substring(0, s.IndexOf(StringTable.ResolveString(143290113)));
                                }
                                if (s.Contains(StringTable.ResolveString(143288194)))
                                {
                                    // A third marker, if present, cuts off everything from its
                                    // first occurrence on.
                                    s = s.Substring(0, s.IndexOf(StringTable.ResolveString(143288194)));
                                }
                                // Spaces and percent signs are then stripped at both ends, so '
                                // 12.5% ' leaves '12.5' for parsing.
                                s = s.Trim(new char[] { ' ', '%' });
                                // The row's kind column decides what the cell supplies. Its first
                                // comparison value is the same StringTable entry as one of the
                                // named column titles.
                                if (ValueConverter.Str(dtRow[StringTable.ResolveString(144012854)]) == StringTable.ResolveString(144012834))
                                {
                                    cellAmount = ValueConverter.Dbl(s);
                                    // For amount rows, the raw cell is checked for the first
                                    // marker, not the already trimmed text.
                                    if (ValueConverter.Str(dtRow[i]).Contains(StringTable.ResolveString(143290352)))
                                    {
                                        string insRate = ValueConverter.Str(dtRow[i]).Substring(0, ValueConverter.Str(dtRow[i]).IndexOf(StringTable.ResolveString(143290352)));
                                        // The text before the first marker, stripped of spaces and
                                        // percent signs, becomes insRate1; a prefix of ' 10 %'
                                        // gives 10.
                                        insRate1 = ValueConverter.Dbl(insRate.Trim(new char[] { ' ', '%' }));
                                    }
                                    // Only the named total column sets totalAmount. In a marker
                                    // column the amount goes only into that column's detail
                                    // statement.
                                    if (dtValue.Columns[i].ColumnName == StringTable.ResolveString(144012834))
                                    {
                                        totalAmount = cellAmount;
                                    }
                                }
                                else if (ValueConverter.Str(dtRow[StringTable.ResolveString(144012854)]) == StringTable.ResolveString(143953589))
                                {
                                    cellRate = ValueConverter.Dbl(s);
                                    if (dtValue.Columns[i].ColumnName == StringTable.ResolveString(144012834))
                                    {
                                        // The same named column supplies totalRate, while the
                                        // other named column supplies totalToRate.
                                        totalRate = cellRate;
                                    }
                                    else if (dtValue.Columns[i].ColumnName == StringTable.ResolveString(143517592))
                                    {
                                        totalToRate = cellRate;
                                    }
                                }
                                else if (ValueConverter.Str(dtRow[StringTable.ResolveString(144012854)]) == StringTable.ResolveString(144012801))
                                {
                                    // The third row kind supplies cellToAmount, and the total
                                    // column copies it into totalToAmount.
                                    cellToAmount = ValueConverter.Dbl(s);
                                    if (dtValue.Columns[i].ColumnName == StringTable.ResolveString(144012834))
                                    {
                                        totalToAmount = cellToAmount;
                                    }
                                }
                            }
                            // Named columns without the marker in their title stop here, having
                            // only updated the totals.
                            if (dtValue.Columns[i].ColumnName.Contains(StringTable.ResolveString(143292649)))
                            {
                                // Parses the column name from the character after the marker's
                                // first character onward; for a name whose marker starts at index
                                // 3, characters from index 4 are converted to the detail ID.
                                headDetailID = ValueConverter.Int(dtValue.Columns[i].ColumnName.Substring(dtValue.Columns[i].ColumnName.IndexOf(StringTable.ResolveString(143292649)) + 1));
                                strSQLCmd += StringTable.ResolveString(144012828);
                                // Concatenating a double calls its ToString, which formats with
                                // the current culture. The detail values therefore enter the text
                                // in that culture's number format.
                                strSQLCmd = strSQLCmd + StringTable.ResolveString(143004509) + Users.CompanyID
                                    + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                                    + StringTable.ResolveString(143288297) + headDetailID
                                    + StringTable.ResolveString(143288297) + cellAmount
                                    + StringTable.ResolveString(143288297) + insRate1
                                    + StringTable.ResolveString(143288297) + cellRate
                                    + StringTable.ResolveString(143288297) + cellToAmount
                                    + StringTable.ResolveString(143141830);
                            }
                        }
                    }
                    // Strips semicolons and spaces at the ends of the batch so the totals
                    // statement can follow directly after it.
                    strSQLCmd = strSQLCmd.Trim(new char[] { ';', ' ' });

                    // The totals statement writes the four column totals together with several
                    // arguments, and ends with the company ID.
                    strSQLCmd = strSQLCmd + StringTable.ResolveString(144012613) + ValueConverter.Int(arguments[StringTable.ResolveString(144012545)])
                        + StringTable.ResolveString(144012563) + ValueConverter.Dbl(arguments[StringTable.ResolveString(144012783)])
                        + StringTable.ResolveString(144012794) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143599882)])
                        + StringTable.ResolveString(144012764) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143226631)])
                        + StringTable.ResolveString(144012714) + totalToRate
                        + StringTable.ResolveString(144012672) + totalToAmount
                        + StringTable.ResolveString(144012702) + totalAmount
                        + StringTable.ResolveString(144012392) + totalRate
                        + StringTable.ResolveString(144012411) + ValueConverter.DBInt(arguments[StringTable.ResolveString(144012326)])
                        + StringTable.ResolveString(144012294) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144013298) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143259089) + Users.CompanyID;
                    // Trims the ends again after the totals statement has been appended.
                    strSQLCmd = strSQLCmd.Trim(new char[] { ';', ' ' });

                    // The whole batch, opening statement, details and totals, is sent in one
                    // UpdateDB call.
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144012516))
                {
                    // Stamps the current time and user along with one number, one text argument
                    // and three integers.
                    strSQLCmd = StringTable.ResolveString(144012542) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(144012436) + ValueConverter.Dbl(arguments[StringTable.ResolveString(144012783)])
                        + StringTable.ResolveString(144012138) + ValueConverter.StrDBSafe(arguments[StringTable.ResolveString(143599882)])
                        + StringTable.ResolveString(144012106) + Users.UserID
                        + StringTable.ResolveString(144012084) + ValueConverter.Int(arguments[StringTable.ResolveString(144012545)])
                        + StringTable.ResolveString(143263862) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144013298) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143259089) + Users.CompanyID;
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144012052))
                {
                    // Reads rate rows first, then writes one or two statements for each qualifying
                    // row, all sent in one UpdateDB call.
                    strSQLCmd = StringTable.ResolveString(144012271) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143965200) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)]) + StringTable.ResolveString(144011406);
                    // The error text from this read is replaced if the batch below runs. If no row
                    // qualifies, this read's error is what the caller receives.
                    DataTable dtRates = objMSDataTier.ExecuteDataTable(strSQLCmd, out error);
                    // Cleared so that the read query does not become part of the batch.
                    strSQLCmd = string.Empty;
                    double targetValue = 0, pointValue = 0;

                    // A row qualifies when its first flag is set or its integer count column is
                    // above 0; the flag test comes first. Rows that meet neither test add nothing.
                    for (int i = 0; i < dtRates.Rows.Count; i++)
                    {
                        DataRow dtRow = dtRates.Rows[i];
                        if (ValueConverter.Bool(dtRow[StringTable.ResolveString(144015281)]))
                        {
                            // Both cases open with the same statement, built from both integer
                            // arguments, the row's ID column and the user ID.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144015255) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                                + StringTable.ResolveString(143159978) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144014898) + ValueConverter.Int(dtRow[StringTable.ResolveString(142711449)])
                                + StringTable.ResolveString(144015052) + Users.UserID;

                            targetValue = ValueConverter.Flt(dtRow[StringTable.ResolveString(144015008)]);
                            // The row's second flag chooses which of two ratio formulas turns the
                            // target and the other column into points.
                            if (ValueConverter.Bool(dtRow[StringTable.ResolveString(144015035)]))
                            {
                                // Target times the other column divided by 100, rounded to a whole
                                // number. Values 80 and 75 give 60; 50 and 33 give 16.5, which
                                // Math.Round with a digit count takes to 16 because midpoints
                                // round to even.
                                if (targetValue > 0)
                                    pointValue = Math.Round(ValueConverter.Flt(ValueConverter.Flt(dtRow[StringTable.ResolveString(144015008)]) * ValueConverter.Flt(dtRow[StringTable.ResolveString(144014999)]) / 100f), 0);
                                else
                                    pointValue = 0;
                            }
                            else
                            {
                                // The inverse ratio, 100 times the other column divided by the
                                // target: 45 against a target of 60 gives 75. The targetValue > 0
                                // guard keeps zero and negative targets out of the division and
                                // writes 0 instead.
                                if (targetValue > 0)
                                    pointValue = Math.Round(ValueConverter.Flt(100f * ValueConverter.Flt(dtRow[StringTable.ResolveString(144014999)]) / ValueConverter.Flt(dtRow[StringTable.ResolveString(144015008)])), 0);
                                else
                                    pointValue = 0;
                            }

                            // The computed points are written with the company, both arguments,
                            // the row ID, the user ID and the current time.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144014688) + Users.CompanyID
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143543794)])
                                + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(142893157) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(142711449)])
                                + StringTable.ResolveString(143288297) + pointValue
                                + StringTable.ResolveString(143288297) + Users.UserID
                                + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(144014762);
                        }
                        else if (ValueConverter.Int(dtRow[StringTable.ResolveString(144014783)]) > 0)
                        {
                            // The second case opens with the same statement as the first.
                            strSQLCmd = strSQLCmd + StringTable.ResolveString(144015255) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                                + StringTable.ResolveString(143159978) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144014898) + ValueConverter.Int(dtRow[StringTable.ResolveString(142711449)])
                                + StringTable.ResolveString(144015052) + Users.UserID;

                            // The flag chooses between the product of two columns divided by 100
                            // and the smaller of the two, without rounding. Values 120 and 100
                            // give 120 with the flag set and 100 without it.
                            if (ValueConverter.Bool(dtRow[StringTable.ResolveString(144014737)]))
                            {
                                strSQLCmd = strSQLCmd + StringTable.ResolveString(144014441) + Users.CompanyID
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143543794)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                                    + StringTable.ResolveString(142893157) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(142711449)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144014783)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.Flt(ValueConverter.Flt(dtRow[StringTable.ResolveString(144014521)]) * ValueConverter.Flt(dtRow[StringTable.ResolveString(143553005)]) / 100f)
                                    + StringTable.ResolveString(143288297) + Users.UserID
                                    + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(144014762);
                            }
                            else
                            {
                                strSQLCmd = strSQLCmd + StringTable.ResolveString(144014441) + Users.CompanyID
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143543794)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143282841)])
                                    + StringTable.ResolveString(142893157) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(142711449)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dtRow[StringTable.ResolveString(144014783)])
                                    + StringTable.ResolveString(143288297) + (ValueConverter.Dbl(dtRow[StringTable.ResolveString(144014521)]) > ValueConverter.Dbl(dtRow[StringTable.ResolveString(143553005)]) ? ValueConverter.Dbl(dtRow[StringTable.ResolveString(143553005)]) : ValueConverter.Dbl(dtRow[StringTable.ResolveString(144014521)]))
                                    + StringTable.ResolveString(143288297) + Users.UserID
                                    + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(144014762);
                            }
                        }
                    }

                    // With no qualifying rows nothing is executed and 0 is returned.
                    if (strSQLCmd == string.Empty)
                    {
                        outRetVal = 0;
                    }
                    else
                    {
                        outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                    }
                }
                else if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144014475))
                {
                    // Writes two integer and two numeric arguments, then the usual two integers
                    // and the company ID.
                    strSQLCmd = StringTable.ResolveString(144014189) + ValueConverter.Int(arguments[StringTable.ResolveString(144012545)])
                        + StringTable.ResolveString(144012563) + ValueConverter.Dbl(arguments[StringTable.ResolveString(144012783)])
                        + StringTable.ResolveString(144014126) + ValueConverter.Dbl(arguments[StringTable.ResolveString(144014080)])
                        + StringTable.ResolveString(144014110) + ValueConverter.Int(arguments[StringTable.ResolveString(144014335)])
                        + StringTable.ResolveString(144014292) + ValueConverter.Int(arguments[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(144013298) + ValueConverter.Int(arguments[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(143259089) + Users.CompanyID;
                    outRetVal = objMSDataTier.UpdateDB(strSQLCmd, out error);
                }
            }
            // Returns 0 when param is not a dictionary, when no branch matched, or when the
            // optional statement was blank.
            return outRetVal;
        }

        /// <summary>
        /// Delete record(s) from database based on specific required inforamtion
        /// </summary>
        /// <param name="param">all required parameters and information for deletion be stored/encapsulated as an object</param>
        /// <param name="error">string output error message </param>
        /// <returns>int result returned by the executed command</returns>
        int IDao.DeleteData(object param, out string error)
        {
            error = string.Empty;
            // Direct cast: a param of another type throws InvalidCastException, and a null param
            // fails at the first dictionary lookup. The other methods instead return a default for
            // these cases.
            HybridDictionary arguments = (HybridDictionary)param;

            string strSQLCmd = string.Empty;
            // Both branches read the same argument and end with the company ID. They differ in the
            // opening fragment and in using Int versus DBInt.
            if ((ValueConverter.Str(arguments[StringTable.ResolveString(143289925)])) == StringTable.ResolveString(143923964))
            {
                strSQLCmd = StringTable.ResolveString(143923919) + ValueConverter.Int(arguments[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
            }
            else if ((ValueConverter.Str(arguments[StringTable.ResolveString(143289925)])) == StringTable.ResolveString(144014261))
            {
                strSQLCmd = StringTable.ResolveString(144014209) + ValueConverter.DBInt(arguments[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
            }
            // Called even when no branch matched, in which case the text is empty.
            return objMSDataTier.UpdateDB(strSQLCmd, out error);
        }

        /// <summary>
        /// Check whether requested record(s) existed in the database
        /// </summary>
        /// <param name="param">all required parameters for check record(s) exist be stored/encapsulated as an object</param>
        /// <param name="error">string output error message</param>
        /// <returns>bool output true/false</returns>
        bool IDao.CheckRecordExist(object param, out string error)
        {
            error = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary arguments = (HybridDictionary)param;

                string strSQLCmd = string.Empty;
                // The only selector handled here. It is the same value as the first DeleteData
                // branch, and both read the same integer argument.
                if (ValueConverter.Str(arguments[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143923964))
                {
                    strSQLCmd = StringTable.ResolveString(143923849) + ValueConverter.Int(arguments[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    // The boolean and the error text come straight from checkloginexist.
                    return objMSDataTier.checkloginexist(strSQLCmd, out error);
                }
            }

            // Any other selector, or a non-dictionary param, gives false with the error text
            // empty.
            return false;
        }
        #endregion
    }
}
