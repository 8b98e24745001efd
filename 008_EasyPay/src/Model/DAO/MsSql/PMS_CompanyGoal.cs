/*
 * Builds and runs company-scoped database commands through a single DAL.MSDataTier instance and
 * exposes them through the IDao interface. Each method takes a HybridDictionary and reads one
 * shared selector entry, plus sub-entries, to pick a branch. It then builds command text by
 * joining fixed fragments from StringTable.ResolveString with values converted by ValueConverter
 * and with Users.CompanyID, Users.UserID or Users.LoginEmployeeId. SelectData returns a DataTable,
 * UpdateData and DeleteData return the UpdateDB result, InsertData returns either that or a scalar
 * converted to int, and CheckRecordExist returns a bool. Apart from objMS the methods share no
 * state, so no call order is required between them.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, never through a PMS_CompanyGoal variable.
    /// </summary>
    public class PMS_CompanyGoal : BaseDao, IDao
    {
        /// <summary>
        /// Created once per DAO instance by the field initializer. Every method hands its finished
        /// command text to this object, and every query and update in the class goes through it.
        /// </summary>
        private DAL.MSDataTier objMS = new DAL.MSDataTier();

        public PMS_CompanyGoal()
        {

        }
        #region IDao Members

        /// <summary>
        /// Chooses one of many query texts from the selector entry and the sub-entries under it,
        /// then runs the chosen text once and returns the resulting table. errMsg carries whatever
        /// message the data tier reports.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errMsg)
        {
            // Stays String.Empty when no selector branch below matches, and that empty text is
            // still passed to ExecuteDataTable at the end.
            string mySql = String.Empty;
            errMsg = String.Empty;

            // Any argument that is not a HybridDictionary, including null, skips the database
            // entirely and makes the method return null.
            if (obj is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)obj;
                // Each else-if reads the same selector entry again and compares it to a different
                // fixed value. The first match wins, so reordering these branches changes which
                // query runs when values collide.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143996441))
                {
                    // A zero value picks a text that embeds only the company id, twice. Any other
                    // value is embedded twice, each time followed by the company id. For example,
                    // a value of 7 yields fragment, 7, fragment, CompanyID, fragment, 7, fragment,
                    // CompanyID, fragment.
                    if (ValueConverter.Int(parameters[StringTable.ResolveString(143996658)]) == 0)
                    {
                        mySql = StringTable.ResolveString(143996621) + Users.CompanyID + StringTable.ResolveString(143996410) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        mySql = StringTable.ResolveString(143995952) + ValueConverter.Int(parameters[StringTable.ResolveString(143996658)]) + StringTable.ResolveString(143996115) + Users.CompanyID
                        + StringTable.ResolveString(143996034) + ValueConverter.Int(parameters[StringTable.ResolveString(143996658)]) + StringTable.ResolveString(143996115) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995846))
                {
                    // When the text entry differs from the fixed value, it is passed through
                    // StrDBSafe and placed between two fragments after the company id. When it
                    // equals that value, a shorter text filtered only by company is used.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143995867)]) != StringTable.ResolveString(144446586))
                    {
                        mySql = StringTable.ResolveString(143995831) + Users.CompanyID + StringTable.ResolveString(143995505) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143995867)]) + StringTable.ResolveString(143995466);
                    }
                    else
                    {
                        mySql = StringTable.ResolveString(143995435) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995599))
                {
                    // A nonzero value chooses the first form, where an integer entry follows the
                    // company id. Zero switches to a form where a different integer entry comes
                    // before the company id.
                    if (ValueConverter.Int(parameters[StringTable.ResolveString(143995557)]) != 0)
                    {
                        mySql = StringTable.ResolveString(143995561) + Users.CompanyID + StringTable.ResolveString(143995369) + ValueConverter.Int(parameters[StringTable.ResolveString(143011993)]);
                    }
                    else
                    {
                        mySql = StringTable.ResolveString(143995338) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }

                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995274))
                {
                    // These three conditions test one entry against two fixed values and together
                    // cover every possible string, so mySql is always set in this selector. Only
                    // the first form embeds the entry itself, as an int.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143994990)]) != StringTable.ResolveString(144446586)
                        && ValueConverter.Str(parameters[StringTable.ResolveString(143994990)]) != StringTable.ResolveString(143995036))
                    {
                        mySql = StringTable.ResolveString(143995003) + Users.CompanyID + StringTable.ResolveString(143995129) + ValueConverter.Int(parameters[StringTable.ResolveString(143994990)])
                        + StringTable.ResolveString(143995046) + ValueConverter.Int(parameters[StringTable.ResolveString(143995010)]);
                    }
                    else if (ValueConverter.Str(parameters[StringTable.ResolveString(143994990)]) == StringTable.ResolveString(143995036))
                    {
                        // Matches the second fixed value. The entry is not embedded here, only the
                        // company id and the integer entry shared with the first form.
                        mySql = StringTable.ResolveString(143995003) + Users.CompanyID + StringTable.ResolveString(143995046) + ValueConverter.Int(parameters[StringTable.ResolveString(143995010)]) + StringTable.ResolveString(143998831);
                    }
                    else if (ValueConverter.Str(parameters[StringTable.ResolveString(143994990)]) == StringTable.ResolveString(144446586))
                    {
                        // Matches the first fixed value. The shared integer entry is placed before
                        // the company id instead of after it.
                        mySql = StringTable.ResolveString(143998806) + ValueConverter.Int(parameters[StringTable.ResolveString(143995010)]) + StringTable.ResolveString(143998967) + Users.CompanyID + StringTable.ResolveString(143998923);
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998903))
                {
                    // The literal -99 selects the form that leaves this entry out. Any other
                    // value, including 0, is embedded as an int ahead of the company id.
                    if (ValueConverter.Int(parameters[StringTable.ResolveString(143998861)]) == -99)
                    {
                        mySql = StringTable.ResolveString(143998878) + Users.CompanyID + StringTable.ResolveString(143998679);
                    }
                    else
                    {
                        mySql = StringTable.ResolveString(143998645) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)]) + StringTable.ResolveString(143998967) + Users.CompanyID + StringTable.ResolveString(143998679);
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998226))
                {
                    mySql = StringTable.ResolveString(143998441) + Users.CompanyID;
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998388))
                {
                    // Sub-branches are picked by comparing type entries to fixed values. If none
                    // of them matches, mySql stays empty for this selector.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(144057915))
                    {
                        // A nonzero value of the first integer entry is preferred. When it
                        // converts to 0, the fallback entry's value is embedded instead, with the
                        // same fragments around it except for the trailing one.
                        if (ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) != 0)
                        {
                            mySql = StringTable.ResolveString(143998337) + ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143997954);
                        }
                        else
                        {
                            mySql = StringTable.ResolveString(143998337) + ValueConverter.Int(parameters[StringTable.ResolveString(143998182)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143998203))
                    {
                        // The same prefer-nonzero-then-fallback rule as the previous sub-branch,
                        // with a different leading fragment and no trailing fragment in either
                        // case.
                        if (ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) != 0)
                        {
                            mySql = StringTable.ResolveString(143998165) + ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID;
                        }
                        else
                        {
                            mySql = StringTable.ResolveString(143998165) + ValueConverter.Int(parameters[StringTable.ResolveString(143998182)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143285049)
                        || ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143555551)
                        || ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143339228))
                    {
                        if (ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) != 0)
                        {
                            mySql = StringTable.ResolveString(143997787) + ValueConverter.Int(parameters[StringTable.ResolveString(143967663)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID;
                        }
                        else
                        {
                            mySql = StringTable.ResolveString(143997787) + ValueConverter.Int(parameters[StringTable.ResolveString(143998182)]) +
                                    StringTable.ResolveString(143310428) + Users.CompanyID;
                        }
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143966257))
                {
                    // This selector value is also handled by DeleteData and CheckRecordExist. The
                    // integer entry here is the same one DeleteData uses for its optional extra
                    // filter.
                    mySql = StringTable.ResolveString(143997864) + Users.CompanyID + StringTable.ResolveString(143997564) + ValueConverter.Int(parameters[StringTable.ResolveString(143997535)]);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997474))
                {
                    mySql = StringTable.ResolveString(143997444) + Users.CompanyID + StringTable.ResolveString(143997590);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                {
                    mySql = StringTable.ResolveString(143997242) + Users.CompanyID + StringTable.ResolveString(144264127);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143980609))
                {
                    mySql = StringTable.ResolveString(143980638) + Users.CompanyID;
                }
                // Reached for every dictionary, whether or not a branch set mySql. The table from
                // the data tier is returned to the caller as-is.
                return objMS.ExecuteDataTable(mySql, out errMsg);
            }
            // Only non-dictionary input reaches this line.
            return null;
        }

        /// <summary>
        /// Handles two selector values. One writes a batch for a list of ids. The other builds a
        /// multi-statement batch whose shape depends on a type entry and runs it as a scalar query.
        /// Every path returns as soon as its command has run.
        /// </summary>
        int IDao.InsertData(object obj, out string errMsg)
        {
            errMsg = String.Empty;
            string mySql = String.Empty;
            // For the list branch this holds the UpdateDB result. For every other branch it holds
            // the scalar result converted to int, not a count of affected rows.
            int count = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)obj;
                // List branch: reads a delimited text entry, keeps only the part before the first
                // '|', and splits that part on commas.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997427))
                {
                    string x = ValueConverter.Str(parameters[StringTable.ResolveString(143997398)]);
                    // With x = "3,5,|9", ArryIsChecked is ["3,5,", "9"]. Only element 0 is used,
                    // so anything after the first '|' is ignored. Text without a '|' is kept whole
                    // as element 0.
                    string[] ArryIsChecked = x.Split('|');
                    string[] DepartId;
                    char[] cArray = new char[] { ',' };
                    // Continuing the example, "3,5," gives DepartId = ["3", "5", ""]. The trailing
                    // empty piece is skipped by the check below.
                    DepartId = ArryIsChecked[0].Split(cArray);

                    // The leading fragment is added once, before any per-id statements.
                    mySql = StringTable.ResolveString(143997349);
                    for (int i = 0; i < DepartId.Length; i++)
                    {
                        // Skips the empty pieces that come from doubled or trailing commas. If x
                        // is empty, every piece is skipped and only the leading fragment is sent.
                        if (ValueConverter.Str(DepartId[i]) != string.Empty)
                        {
                            // Adds two statements for each id. The first embeds only the id. The
                            // second embeds the company id and then the id. For ids 3 and 5 that
                            // is four statements, in the order 3, 3, 5, 5.
                            mySql = mySql + StringTable.ResolveString(143997330) + ValueConverter.Int(DepartId[i]) + StringTable.ResolveString(143290113);
                            mySql = mySql + StringTable.ResolveString(143996978) + Users.CompanyID + StringTable.ResolveString(143997149) + ValueConverter.Int(DepartId[i]) + StringTable.ResolveString(143141830);
                        }
                    }
                    // The whole batch is sent in one UpdateDB call, so all ids are written in a
                    // single round trip.
                    count = objMS.UpdateDB(mySql, out errMsg);
                    return count;
                }
                // Second insert selector. It starts a prefix that three sub-paths keep, while the
                // 143998203 sub-path and the final fallback discard it.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997091))
                {
                    mySql = StringTable.ResolveString(143997106);
                    // The same integer entry is embedded three times, each with its own fragment
                    // before it and the same closing fragment after it.
                    mySql = mySql + StringTable.ResolveString(143984403) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143332002);
                    mySql = mySql + StringTable.ResolveString(143984221) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143332002);
                    mySql = mySql + StringTable.ResolveString(143983980) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143332002);

                    // The first type value builds a single statement. It embeds the company id,
                    // two integer entries, the current user id, the current local time formatted
                    // by a resolved pattern, and then the shared set of text and numeric fields.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143339228))
                    {
                        mySql += StringTable.ResolveString(143984051);
                        mySql = mySql + StringTable.ResolveString(143984028) + Users.CompanyID
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)])
                            + StringTable.ResolveString(143288297) + Users.UserID
                            + StringTable.ResolveString(143288297) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                            + StringTable.ResolveString(143983447) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                            + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                            + StringTable.ResolveString(143983591) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)])
                            + StringTable.ResolveString(143983606) + ValueConverter.Int(parameters[StringTable.ResolveString(143966989)])
                            + StringTable.ResolveString(143290113);
                        // The trailing fragments embed the second integer entry once more, and the
                        // batch is run as a scalar query. Its first value is converted to int and
                        // returned.
                        mySql += StringTable.ResolveString(143983562);
                        mySql = mySql + StringTable.ResolveString(143983547) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)]);
                        mySql += StringTable.ResolveString(143983142);
                        count = ValueConverter.Int(objMS.GetExecuteScalar(mySql, out errMsg));
                        return count;
                    }
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144257744))
                    {
                        // Within this type, a second flag entry picks a path that uses
                        // Users.LoginEmployeeId in place of the integer entry the other path takes
                        // from the dictionary.
                        if (ValueConverter.Str(parameters[StringTable.ResolveString(143983108)]) == StringTable.ResolveString(143285049))
                        {
                            // The date here uses a different resolved format pattern from the
                            // statements built outside this sub-path. Both patterns are applied to
                            // DateTime.Now at the moment this text is built.
                            mySql = mySql + StringTable.ResolveString(143983126) + Users.CompanyID
                                + StringTable.ResolveString(143288297) + Users.LoginEmployeeId
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)])
                                + StringTable.ResolveString(143288297) + Users.UserID
                                + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143153377) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                                + StringTable.ResolveString(143983040) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                                + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                                + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                                + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                                + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                                + StringTable.ResolveString(143983591) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)])
                                + StringTable.ResolveString(143983009);
                            mySql += StringTable.ResolveString(143982981);
                            mySql += StringTable.ResolveString(143004582);
                            // Appends a further statement with the company, the user, the time and
                            // two text entries passed through StrDBSafe. It is the same shape as
                            // the one used on the non-flag path below, but with a different date
                            // pattern.
                            mySql = mySql + StringTable.ResolveString(143982700) + Users.CompanyID
                                + StringTable.ResolveString(143982799) + Users.UserID
                                + StringTable.ResolveString(143982812) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143982766) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143982778)])
                                + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555501)])
                                + StringTable.ResolveString(144223865);
                            mySql += StringTable.ResolveString(143982742);
                            // Repeats the shared text and numeric fields, this time keyed to the
                            // login employee and the company, followed by the time and the user.
                            mySql = mySql + StringTable.ResolveString(143986554) + Users.LoginEmployeeId
                                + StringTable.ResolveString(143982799) + Users.CompanyID
                                + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                                + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                                + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                                + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                                + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143153377) + Users.UserID
                                + StringTable.ResolveString(143986251);
                            // Closes the batch with fragments that embed the company id and then
                            // the integer entry. The scalar result is returned.
                            mySql = mySql + StringTable.ResolveString(143986217) + Users.CompanyID + StringTable.ResolveString(143986395);
                            mySql = mySql + StringTable.ResolveString(143986325) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)]);
                            count = ValueConverter.Int(objMS.GetExecuteScalar(mySql, out errMsg));
                            return count;
                        }

                        // Default path for this type. It uses the same field list as the first
                        // type value but ends with a different closing fragment, and it adds two
                        // more fragments before the conditional part.
                        mySql = mySql + StringTable.ResolveString(143983126) + Users.CompanyID
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)])
                            + StringTable.ResolveString(143288297) + Users.UserID
                            + StringTable.ResolveString(143288297) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                            + StringTable.ResolveString(143983447) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                            + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                            + StringTable.ResolveString(143983591) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)])
                            + StringTable.ResolveString(143983009);
                        mySql += StringTable.ResolveString(144393401);
                        mySql += StringTable.ResolveString(143982981);

                        // A separate check query is run first, in its own round trip, using two
                        // integer entries. Its result decides whether the extra statements below
                        // are added.
                        string checkSql = string.Empty;
                        checkSql = StringTable.ResolveString(143985969) + ValueConverter.Int(parameters[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143553966) + ValueConverter.Int(parameters[StringTable.ResolveString(143550504)]);
                        DataTable optionTable = objMS.ExecuteDataTable(checkSql, out errMsg);
                        // An empty result adds nothing. Only the first row is examined, even if
                        // more rows come back.
                        if (optionTable.Rows.Count > 0)
                        {
                            // If either of the two boolean columns in that row is true, the extra
                            // statements are added. They embed the user, the integer entry, the
                            // company and the current time.
                            if (ValueConverter.Bool(optionTable.Rows[0][StringTable.ResolveString(143554600)]) || ValueConverter.Bool(optionTable.Rows[0][StringTable.ResolveString(143554635)]))
                            {
                                mySql += StringTable.ResolveString(143986086);
                                mySql = mySql + StringTable.ResolveString(143985782) + Users.UserID + StringTable.ResolveString(143290841);
                                mySql = mySql + StringTable.ResolveString(143985741) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)]) + StringTable.ResolveString(143141830);
                                mySql = mySql + StringTable.ResolveString(143985808) + Users.CompanyID
                                    + StringTable.ResolveString(143331851) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)])
                                    + StringTable.ResolveString(143985643) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(143985631);
                                mySql += StringTable.ResolveString(143985587);
                                mySql = mySql + StringTable.ResolveString(143985252) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)])
                                    + StringTable.ResolveString(143310428) + Users.CompanyID;
                            }
                        }

                        // Appended in every case on this path, whether or not the extra statements
                        // were added.
                        mySql = mySql + StringTable.ResolveString(143982700) + Users.CompanyID
                            + StringTable.ResolveString(143982799) + Users.UserID
                            + StringTable.ResolveString(143985372) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(143985324) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143982778)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555501)])
                            + StringTable.ResolveString(144223865);
                        mySql += StringTable.ResolveString(143982742);
                        // The integer entry taken from the dictionary stands here where the flag
                        // path above uses Users.LoginEmployeeId.
                        mySql = mySql + StringTable.ResolveString(143986554) + ValueConverter.Int(parameters[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143982799) + Users.CompanyID
                            + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                            + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                            + StringTable.ResolveString(143153377) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(143288297) + Users.UserID
                            + StringTable.ResolveString(143985342);
                        mySql += StringTable.ResolveString(143985309);
                        mySql = mySql + StringTable.ResolveString(143984960) + Users.CompanyID + StringTable.ResolveString(143986395);
                        mySql = mySql + StringTable.ResolveString(143985106) + ValueConverter.Int(parameters[StringTable.ResolveString(143555944)]);
                        // errMsg is reassigned by this call, so any message from the earlier check
                        // query is replaced by this call's message.
                        count = ValueConverter.Int(objMS.GetExecuteScalar(mySql, out errMsg));
                        return count;
                    }
                    // For this type value, mySql is reassigned below, so the prefix built above is
                    // dropped and rebuilt from a different integer entry.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143998203))
                    {
                        mySql = StringTable.ResolveString(143984767);
                        mySql += StringTable.ResolveString(143984662);
                        mySql = mySql + StringTable.ResolveString(143984830) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143332002);
                        mySql = mySql + StringTable.ResolveString(143984221) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143332002);
                        mySql = mySql + StringTable.ResolveString(143983980) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143332002);
                        // Only the value 1 adds the optional first statement with its closing
                        // fragment. Any other value, including a missing entry that converts to 0,
                        // skips it.
                        if (ValueConverter.Int(parameters[StringTable.ResolveString(143988734)]) == 1)
                        {
                            mySql = mySql + StringTable.ResolveString(143988683) + Users.CompanyID
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                                + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                                + StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                                + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                                + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                                + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                                + StringTable.ResolveString(143282923) + ValueConverter.Int(parameters[StringTable.ResolveString(143966989)])
                                + StringTable.ResolveString(143141830);
                            mySql += StringTable.ResolveString(143988251);
                        }
                        // The main statement embeds the company id, two integer entries, the
                        // shared text and numeric fields, the current time and two more integer
                        // entries.
                        mySql = mySql + StringTable.ResolveString(143988437) + Users.CompanyID
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                            + StringTable.ResolveString(143988138) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                            + StringTable.ResolveString(143208239) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                            + StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                            + StringTable.ResolveString(143219661) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(parameters[StringTable.ResolveString(143988111)])
                            + StringTable.ResolveString(143988123) + ValueConverter.Int(parameters[StringTable.ResolveString(143966989)])
                            + StringTable.ResolveString(143141830);
                        mySql += StringTable.ResolveString(143880857);
                        // Run as a scalar query, and the converted first value is returned.
                        count = ValueConverter.Int(objMS.GetExecuteScalar(mySql, out errMsg));
                        return count;
                    }

                    // Fallback for any other type value. It also replaces the prefix built above
                    // and sends a single statement followed by one closing fragment.
                    mySql = StringTable.ResolveString(143987790);
                    mySql = mySql + StringTable.ResolveString(143988683) + Users.CompanyID
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(parameters[StringTable.ResolveString(143998861)])
                        + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143332080) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                        + StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                        + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                        + StringTable.ResolveString(143282923) + ValueConverter.Int(parameters[StringTable.ResolveString(143966989)])
                        + StringTable.ResolveString(143141830);
                    mySql += StringTable.ResolveString(143004582);
                    count = ValueConverter.Int(objMS.GetExecuteScalar(mySql, out errMsg));
                    return count;
                }

            }
            // Reached when the argument is not a HybridDictionary or the selector matches neither
            // insert branch. No database call is made.
            return 0;
        }

        /// <summary>
        /// Always sends exactly one UpdateDB call for a dictionary argument, because the final else
        /// catches every selector not matched above.
        /// </summary>
        int IDao.UpdateData(object obj, out string errMsg)
        {
            errMsg = String.Empty;
            string mySql = String.Empty;
            int count = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)obj;
                // The three-statement form runs for the first selector value, or for the second
                // selector value combined with one type value. Any other type under the second
                // selector goes to the branches below.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143987771)
                    || (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143987731) && ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143987938)))
                {
                    // The first statement sets the shared text and numeric fields and two integer
                    // entries, filtered by the integer entry and the company id.
                    mySql = StringTable.ResolveString(143987964) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143987882) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143987853) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                        + StringTable.ResolveString(143987554) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                        + StringTable.ResolveString(143987534) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                        + StringTable.ResolveString(143987507) + ValueConverter.Int(parameters[StringTable.ResolveString(143966989)])
                        + StringTable.ResolveString(143987680) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                    // The next two statements repeat only the two text fields, filtered by the
                    // same integer entry but without the company id. All three statements go in
                    // one batch.
                    mySql = mySql + StringTable.ResolveString(143987649) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143987882) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143987587) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]);
                    mySql = mySql + StringTable.ResolveString(143987299) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143987882) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143987587) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143987731) && ValueConverter.Str(parameters[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144257744))
                {
                    mySql = StringTable.ResolveString(143987244) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143987882) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143987438) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                        + StringTable.ResolveString(143987399) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                        + StringTable.ResolveString(143987419) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                        + StringTable.ResolveString(143987332) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                else
                {
                    // Any other selector or type lands here. It uses the same field list as the
                    // previous branch, with different leading and filtering fragments.
                    mySql = StringTable.ResolveString(143987051) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983415)])
                        + StringTable.ResolveString(143987882) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983364)])
                        + StringTable.ResolveString(143987438) + ValueConverter.Dbl(parameters[StringTable.ResolveString(143555899)])
                        + StringTable.ResolveString(143987399) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143555703)])
                        + StringTable.ResolveString(143987419) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143983382)])
                        + StringTable.ResolveString(143986986) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                // The UpdateDB result is returned unchanged. Its meaning is decided by the data
                // tier.
                count = objMS.UpdateDB(mySql, out errMsg);
                return count;
            }
            // Non-dictionary input returns 0 without calling the database.
            return 0;
        }


        /// <summary>
        /// Deletes by selector. Unlike the other methods it has no type check, so it depends on the
        /// caller passing a HybridDictionary.
        /// </summary>
        int IDao.DeleteData(object obj, out string errMsg)
        {
            errMsg = String.Empty;
            // A direct cast: any other object type throws InvalidCastException here. A null
            // argument passes the cast and fails when the selector is read.
            HybridDictionary objSource = (HybridDictionary)obj;
            string sql = string.Empty;
            // This selector value is also used by SelectData and CheckRecordExist.
            if (ValueConverter.Str(objSource[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143966257))
            {
                // A zero value deletes by the integer entry and the company id alone. A nonzero
                // value adds a further filter on that value. For example, 4 appends a fragment
                // followed by 4.
                if (ValueConverter.Int(objSource[StringTable.ResolveString(143997535)]) == 0)
                {
                    sql = StringTable.ResolveString(143986974) + ValueConverter.Int(objSource[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else
                {
                    sql = StringTable.ResolveString(143986974) + ValueConverter.Int(objSource[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID
                        + StringTable.ResolveString(143987164) + ValueConverter.Int(objSource[StringTable.ResolveString(143997535)]);
                }
            }
            else if (ValueConverter.Str(objSource[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765899))
            {
                // Three type-dependent forms, each filtered the same way by the integer entry and
                // the company id. The type values match ones tested in SelectData and InsertData.
                if (ValueConverter.Str(objSource[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143998203))
                {
                    sql = StringTable.ResolveString(143987135) + ValueConverter.Int(objSource[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(objSource[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143285049))
                {
                    sql = StringTable.ResolveString(143986765) + ValueConverter.Int(objSource[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else
                {
                    // Every type value other than the two tested above uses this form.
                    sql = StringTable.ResolveString(143986717) + ValueConverter.Int(objSource[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
            }
            // Runs even when no selector branch matched, in which case sql is still String.Empty.
            return objMS.UpdateDB(sql, out errMsg);
        }

        /// <summary>
        /// Handles only one selector value, which it shares with SelectData and DeleteData. Every
        /// other input returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errMsg)
        {
            // The default answer for non-dictionary input and for unmatched selectors.
            const bool isExist = false;
            errMsg = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)obj;
                string sql = String.Empty;

                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143966257))
                {
                    // The check is filtered by the same integer entry and company id that
                    // DeleteData uses, so a caller can test for a record before removing it.
                    sql = StringTable.ResolveString(143986905) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    // The result comes straight from the data tier's checkloginexist for this
                    // query text.
                    return objMS.checkloginexist(sql, out errMsg);
                }
            }
            // No query is run on this path.
            return isExist;
        }

        #endregion

    }

}
