/*
 * Answers data requests for one entity through the IDao interface, building a command string for
 * each request and handing it to one MSDataTier instance. Every method takes an untyped argument,
 * acts only when it is a HybridDictionary, and picks a branch by comparing the value under one
 * shared selector key with a set of StringTable constants. Each branch joins StringTable
 * fragments, values from the dictionary and the static Users.CompanyID and Users.LoginEmployeeId
 * into one string, then runs it as a data set, table, scalar or update. No state is kept between
 * calls except the dataTier field, and no call order is required. Any other argument or an
 * unmatched selector returns null, 0 or false, leaving the error text empty.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using DAL;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, never through a WF_Survey variable; BaseDao supplies whatever base behaviour
    /// exists.
    /// </summary>
    public class WF_Survey : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier is created per WF_Survey instance and serves every IDao call on it; all
        /// command text below goes through this object.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        public WF_Survey() { }

        /// <summary>
        /// Returns a DataSet for four selector values, each running one combined command string; it
        /// returns null without touching the database if the argument is not a HybridDictionary or
        /// the selector matches nothing.
        /// </summary>
        DataSet IDao.SelectDataSet(object c, out string e)
        {
            // Set first so the out parameter is always assigned, including the null-return paths
            // where no command runs.
            e = string.Empty;

            // The type test guards the cast below; any other object type, null included, skips
            // straight to the final return of null.
            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                // The same selector key is read in every method; ValueConverter.Str turns the
                // stored object into a string so it can be compared with the StringTable constant.
                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423564))
                {
                    // The company id from Users is placed first, so the command always carries the
                    // current company whatever the dictionary holds.
                    string g = StringTable.ResolveString(146744566) + Users.CompanyID;
                    // A false boolean flag takes the short path with only the current time; a true
                    // flag adds the time and then up to two optional values.
                    if (!ValueConverter.Bool(h[StringTable.ResolveString(146472475)]))
                    {
                        // DateTime.Now is formatted with the same StringTable format in both
                        // branches, so the time text is identical whichever branch runs.
                        g = g + StringTable.ResolveString(145030059) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146486058);
                    }
                    else
                    {
                        // In the true branch the time fragment is followed by a different closing
                        // fragment before the optional values are appended.
                        g = g + StringTable.ResolveString(146486163) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143274813);
                        // Both optional values are tested against the same constant. If neither
                        // equals it, both are appended. If the first equals it, the next branch
                        // appends only the second. Trace when both equal the constant: this test
                        // fails, the next test succeeds, so the second value is still appended.
                        if (ValueConverter.Str(h[StringTable.ResolveString(143263602)]) != StringTable.ResolveString(143288085) && ValueConverter.Str(h[StringTable.ResolveString(143263525)]) != StringTable.ResolveString(143288085))
                        {
                            g = g + StringTable.ResolveString(146471999) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143263602)])
                                + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(143290360);
                        }
                        else if (ValueConverter.Str(h[StringTable.ResolveString(143263602)]) == StringTable.ResolveString(143288085))
                        {
                            // Reached whenever the first value equals the constant, whatever the
                            // second holds.
                            g = g + StringTable.ResolveString(146472165) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143263525)]);
                        }
                        else if (ValueConverter.Str(h[StringTable.ResolveString(143263525)]) == StringTable.ResolveString(143288085))
                        {
                            // Reached only when the first value differs from the constant and the
                            // second equals it, so only the first value is appended.
                            g = g + StringTable.ResolveString(146472187) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143263602)]);
                        }
                    }
                    // Appended on both flag paths; the value is read as an integer through
                    // ValueConverter.Int.
                    g = g + StringTable.ResolveString(146744100) + ValueConverter.Int(h[StringTable.ResolveString(143150385)]);
                    // The closing part repeats the company id and adds the logged-in employee id,
                    // so the result is scoped to the current user.
                    g = g + StringTable.ResolveString(146744293) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;

                    // The error text from the data tier goes straight back to the caller through
                    // e; the DataSet is returned as the data tier gives it.
                    return dataTier.ExecuteDataSet(g, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146744275))
                {
                    // The company id and the same integer from the dictionary are each inserted
                    // twice, in two consecutive parts of one string, and it runs as a single call.
                    string q = StringTable.ResolveString(146744224) + Users.CompanyID + StringTable.ResolveString(146731509) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146743809) + Users.CompanyID + StringTable.ResolveString(146731509) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146743590);
                    return dataTier.ExecuteDataSet(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146743572))
                {
                    // Five parts are appended in turn; the second, third and fifth carry the
                    // employee id, and all carry the company id.
                    string q = StringTable.ResolveString(146743790);
                    q = q + StringTable.ResolveString(146743368) + Users.CompanyID + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143183641)]) + StringTable.ResolveString(146743505);
                    q = q + StringTable.ResolveString(146743424) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId + StringTable.ResolveString(146747185);
                    q = q + StringTable.ResolveString(146747160) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId + StringTable.ResolveString(143290113);
                    q = q + StringTable.ResolveString(146747315) + Users.CompanyID + StringTable.ResolveString(146747114);
                    q = q + StringTable.ResolveString(146747025) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                    return dataTier.ExecuteDataSet(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146746700))
                {
                    // Built in the same stepwise way as the previous branch, but with one
                    // dictionary string value instead of the earlier one and a fixed fragment
                    // appended between the company parts.
                    string q = StringTable.ResolveString(146746656);
                    q = q + StringTable.ResolveString(146727982) + Users.CompanyID + StringTable.ResolveString(146746838) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728128);
                    q = q + StringTable.ResolveString(146728112) + Users.CompanyID + StringTable.ResolveString(146727909) + Users.LoginEmployeeId;
                    q += StringTable.ResolveString(146746755);
                    q = q + StringTable.ResolveString(146746444) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                    return dataTier.ExecuteDataSet(q, out e);
                }

            }
            // Reached when the argument is not a HybridDictionary or when no selector value
            // matched.
            return null;
        }

        /// <summary>
        /// Returns a DataTable for many selector values; most branches run a single fixed string
        /// that carries the company id or one integer from the dictionary.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object c, out string e)
        {
            e = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                // Uses the same selector key as the other methods, but the constant values of its
                // branches differ from those of SelectDataSet except for the one shared below.
                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423564))
                {
                    string g = string.Empty;
                    // The sub-choice value is lowercased before comparison, so mixed case from the
                    // caller still matches. If it matches neither constant, g stays empty and that
                    // empty string is still passed to ExecuteDataTable.
                    if (ValueConverter.Str(h[StringTable.ResolveString(143263518)]).ToLower() == StringTable.ResolveString(146746427))
                        g = StringTable.ResolveString(146746382) + Users.CompanyID + StringTable.ResolveString(146746567);
                    else if (ValueConverter.Str(h[StringTable.ResolveString(143263518)]).ToLower() == StringTable.ResolveString(146746554))
                        g = StringTable.ResolveString(146746382) + Users.CompanyID + StringTable.ResolveString(146746511);

                    // Whatever ExecuteDataTable returns for the built string, including on a
                    // failed run, is passed back unchanged along with its error text.
                    return dataTier.ExecuteDataTable(g, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146746176))
                {
                    // This branch and the two above share the same leading fragment and differ
                    // only in the trailing fragment after the company id.
                    string q = StringTable.ResolveString(146746382) + Users.CompanyID + StringTable.ResolveString(146746205);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                {
                    string q = StringTable.ResolveString(146746135) + Users.CompanyID + StringTable.ResolveString(146746318);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146746287))
                {
                    string q = StringTable.ResolveString(146746135) + Users.CompanyID + StringTable.ResolveString(146746296);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745959))
                {
                    string q = StringTable.ResolveString(146746135) + Users.CompanyID + StringTable.ResolveString(146745982);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745949))
                {
                    // The same leading fragment with an integer id from the dictionary appended
                    // after the company id.
                    string q = StringTable.ResolveString(146746382) + Users.CompanyID + StringTable.ResolveString(146731509) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745900))
                {
                    // The next few branches take no company id; they are keyed only by the integer
                    // id read from the dictionary.
                    string q = StringTable.ResolveString(146745912) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143970000);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745719))
                {
                    string q = StringTable.ResolveString(146745678) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745623))
                {
                    string q = StringTable.ResolveString(146745825) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143970000);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745458))
                {
                    string q = StringTable.ResolveString(146745418) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143970000);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745517))
                {
                    // The company id and the integer id are joined into one string, which ends
                    // with the same closing fragment as the second SelectDataSet branch.
                    string q = StringTable.ResolveString(146745531) + Users.CompanyID + StringTable.ResolveString(146749401) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146743590);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749363))
                {
                    // Uses a different dictionary key for its integer than the neighbouring
                    // branches.
                    string q = StringTable.ResolveString(146749325) + ValueConverter.Int(h[StringTable.ResolveString(146749006)]) + StringTable.ResolveString(146749021);
                    return dataTier.ExecuteDataTable(q, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146743572))
                {
                    // Shares its selector with the third SelectDataSet branch and uses the same
                    // dictionary string value, but builds its own text and returns a single table.
                    string strSQL = StringTable.ResolveString(146748981);
                    strSQL = strSQL + StringTable.ResolveString(146749111) + Users.CompanyID + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143183641)]) + StringTable.ResolveString(146743505);
                    strSQL = strSQL + StringTable.ResolveString(146748735) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId + StringTable.ResolveString(146747185);
                    strSQL += StringTable.ResolveString(146419424);
                    strSQL = strSQL + StringTable.ResolveString(146748845) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId + StringTable.ResolveString(143310060);

                    return dataTier.ExecuteDataTable(strSQL, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146748499))
                {
                    // Runs two steps: first an update built from the dictionary, then a table
                    // read. This first string is identical to the one InsertData builds for the
                    // same selector.
                    string quesQuery;
                    quesQuery = StringTable.ResolveString(146748448) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146748545)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146748560)]) + StringTable.ResolveString(143273497);
                    // Extra parts are appended only when this flag converts to exactly 1; any
                    // other value leaves just the base string.
                    if (ValueConverter.Int(h[StringTable.ResolveString(146748262)]) == 1)
                    {
                        // A second flag of 1 treats the value as a comma-separated list; otherwise
                        // it is read as one integer.
                        if (ValueConverter.Int(h[StringTable.ResolveString(145552936)]) == 1)
                        {
                            string[] tempQ;
                            // Split on commas with no trimming; each piece is converted by
                            // ValueConverter.Int. For example "3,7" yields two appended parts, one
                            // with 3 and one with 7.
                            tempQ = ValueConverter.Str(h[StringTable.ResolveString(146748272)]).Split(',');
                            // GetLength(0) on a one-dimensional array is its element count, so the
                            // loop runs once per split piece.
                            for (int j = 0; j < tempQ.GetLength(0); j++)
                            {
                                quesQuery = quesQuery + StringTable.ResolveString(146748225) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                                    + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(tempQ[j]) + StringTable.ResolveString(143290113);
                            }
                        }
                        else
                        {
                            quesQuery = quesQuery + StringTable.ResolveString(146748324) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                                + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(h[StringTable.ResolveString(146748272)]) + StringTable.ResolveString(143290113);
                        }
                    }

                    // The row count from UpdateDB is ignored here; only the error text decides
                    // whether to go on.
                    dataTier.UpdateDB(quesQuery, out e);
                    // Any non-empty error stops the method before the read, so a failed update
                    // returns null with e holding the message.
                    if (!string.IsNullOrEmpty(e))
                        return null;
                    // The read depends only on the same integer used in the update, not on the
                    // company or employee id.
                    quesQuery = StringTable.ResolveString(146747967) + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(146747707);
                    return dataTier.ExecuteDataTable(quesQuery, out e);
                }
            }
            // Also reached when the argument is not a HybridDictionary or no selector matched.
            return null;
        }

        /// <summary>
        /// Returns an integer for each selector: four branches convert the scalar result with
        /// ValueConverter.Int, and one returns the UpdateDB count.
        /// </summary>
        int IDao.InsertData(object c, out string e)
        {
            e = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                // Most of the values are placed in a fixed order between separator fragments, so
                // the order here must match the fragment sequence; the same integer key is read
                // twice in this string.
                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146747852))
                {
                    string strSQL = StringTable.ResolveString(146747865) + Users.CompanyID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747641)])
                           + StringTable.ResolveString(143332080) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456686)]) + StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456698)])
                           + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146456990)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(144319079)])
                           + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146747595)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146747614)])
                           + StringTable.ResolveString(143288297) + ValueConverter.Int(h[StringTable.ResolveString(146456990)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747572)])
                           + StringTable.ResolveString(146747579);
                    // The scalar result goes through ValueConverter.Int, so the caller always
                    // receives an int whatever the data tier returns.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out e));
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146747551))
                {
                    // Takes an integer id from the dictionary before the company id, then mixes
                    // one string value with five integers.
                    string strSQL = StringTable.ResolveString(146751344) + ValueConverter.Int(h[StringTable.ResolveString(146731492)]) + StringTable.ResolveString(143288297) + Users.CompanyID
                        + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(143332080) + ValueConverter.Int(h[StringTable.ResolveString(145546351)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145285870)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146751386)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(h[StringTable.ResolveString(146751093)])
                        + StringTable.ResolveString(143884225);
                    return ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out e));
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146751046))
                {
                    string strSQL = "";
                    // Starts with an integer from its own key and mixes three string values with
                    // one integer before a fixed suffix is appended below.
                    strSQL = StringTable.ResolveString(146751065) + ValueConverter.Int(h[StringTable.ResolveString(146750820)]) + StringTable.ResolveString(143288297) + Users.CompanyID
                      + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143298122)]) + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(142705314)])
                      + StringTable.ResolveString(143332080) + ValueConverter.Int(h[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146750836)])
                      + StringTable.ResolveString(143273497);
                    // This fixed suffix is added after the main string and before the scalar call.
                    strSQL += StringTable.ResolveString(142894234);

                    return ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out e));
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146750788))
                {
                    // Shares its selector with SelectObject and builds nearly the same leading
                    // text; only some separator and closing fragments differ.
                    string strSQL = StringTable.ResolveString(146750807) + Users.CompanyID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747641)])
                        + StringTable.ResolveString(143332080) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456686)]) + StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456698)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146456990)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(144319079)])
                        + StringTable.ResolveString(143894508) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143921164)]) + StringTable.ResolveString(146750581);
                    // The second part is appended only when this string value is non-empty;
                    // otherwise only the first part runs.
                    if (ValueConverter.Str(h[StringTable.ResolveString(145429461)]) != string.Empty)
                    {
                        strSQL = strSQL + StringTable.ResolveString(146750497) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(h[StringTable.ResolveString(145546351)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145285870)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146750272)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145388829)])
                            + StringTable.ResolveString(146750288);
                    }
                    // Both parts, when present, go in one scalar call, and the result is converted
                    // by ValueConverter.Int.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out e));
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146748499))
                {
                    // Same text as the matching SelectData branch, including the flag and list
                    // handling below, but without the follow-up read.
                    string strSQL = StringTable.ResolveString(146748448) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146748545)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146748560)]) + StringTable.ResolveString(143273497);
                    if (ValueConverter.Int(h[StringTable.ResolveString(146748262)]) == 1)
                    {
                        if (ValueConverter.Int(h[StringTable.ResolveString(145552936)]) == 1)
                        {
                            // Each comma-separated piece is turned into its own appended part, in
                            // the order the pieces appear.
                            string[] tempQ = ValueConverter.Str(h[StringTable.ResolveString(146748272)]).Split(',');
                            for (int j = 0; j < tempQ.GetLength(0); j++)
                            {
                                strSQL = strSQL + StringTable.ResolveString(146748225) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                                    + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(tempQ[j]) + StringTable.ResolveString(143290113);
                            }
                        }
                        else
                        {
                            strSQL = strSQL + StringTable.ResolveString(146748324) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.LoginEmployeeId + StringTable.ResolveString(143288297)
                                + ValueConverter.Int(h[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(h[StringTable.ResolveString(146748272)]) + StringTable.ResolveString(143290113);
                        }
                    }
                    // Returns the UpdateDB result directly instead of converting a scalar, unlike
                    // the other insert branches.
                    return dataTier.UpdateDB(strSQL, out e);
                }
            }
            // Reached when the argument is not a HybridDictionary or the selector matched no
            // branch.
            return 0;
        }

        /// <summary>
        /// Each branch builds one string with the record id and ends with the company id, then
        /// returns the UpdateDB result.
        /// </summary>
        int IDao.UpdateData(object c, out string e)
        {
            e = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                // Uses the same dictionary keys as the first InsertData branch, with an integer id
                // and the company id at the end; one integer key appears twice.
                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146750236))
                {
                    string strSQL = StringTable.ResolveString(146750441) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747641)]) + StringTable.ResolveString(146750340) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456686)])
                                  + StringTable.ResolveString(146750361) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456698)]) + StringTable.ResolveString(146455702) + ValueConverter.Int(h[StringTable.ResolveString(146456990)])
                                  + StringTable.ResolveString(142993202) + ValueConverter.Int(h[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(146750065) + ValueConverter.Int(h[StringTable.ResolveString(146747595)])
                                  + StringTable.ResolveString(146750019) + ValueConverter.Int(h[StringTable.ResolveString(146747614)]) + StringTable.ResolveString(146749984) + ValueConverter.Int(h[StringTable.ResolveString(146456990)])
                                  + StringTable.ResolveString(146750009) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    // The UpdateDB result and error text pass straight back to the caller.
                    return dataTier.UpdateDB(strSQL, out e);
                }
                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749970))
                {
                    string strSQL = StringTable.ResolveString(146750199) + ValueConverter.Int(h[StringTable.ResolveString(146731492)]) + StringTable.ResolveString(146750091) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)])
                                  + StringTable.ResolveString(146749807) + ValueConverter.Int(h[StringTable.ResolveString(145546351)]) + StringTable.ResolveString(146749771) + ValueConverter.Int(h[StringTable.ResolveString(145285870)])
                                  + StringTable.ResolveString(146749751) + ValueConverter.Int(h[StringTable.ResolveString(146751386)]) + StringTable.ResolveString(146489040) + ValueConverter.Int(h[StringTable.ResolveString(145388829)])
                                  + StringTable.ResolveString(146749707) + ValueConverter.Int(h[StringTable.ResolveString(146751093)]) + StringTable.ResolveString(146749923) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.UpdateDB(strSQL, out e);
                }
                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749900))
                {
                    string strSQL = StringTable.ResolveString(146749863) + ValueConverter.Int(h[StringTable.ResolveString(146750820)]) + StringTable.ResolveString(146749505) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143298122)])
                                  + StringTable.ResolveString(146749476) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(142705314)]) + StringTable.ResolveString(146749445) + ValueConverter.Int(h[StringTable.ResolveString(145388829)])
                                  + StringTable.ResolveString(146749462) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146750836)]) + StringTable.ResolveString(146749682) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.UpdateDB(strSQL, out e);
                }
                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749660))
                {
                    // Starts with the same leading text as the first branch but replaces its last
                    // two values with one string value, then appends two more parts below.
                    string strSQL = StringTable.ResolveString(146750441) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747641)]) + StringTable.ResolveString(146750340) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456686)])
                                  + StringTable.ResolveString(146750361) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456698)]) + StringTable.ResolveString(146455702) + ValueConverter.Int(h[StringTable.ResolveString(146456990)])
                                  + StringTable.ResolveString(142993202) + ValueConverter.Int(h[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(146749615) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143921164)])
                                  + StringTable.ResolveString(146749626) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;

                    // The second part reuses the integer id and company id, then writes the same
                    // group of values used by the insert's optional part.
                    strSQL = strSQL + StringTable.ResolveString(146749598) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID
                           + StringTable.ResolveString(146736931) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(146749807) + ValueConverter.Int(h[StringTable.ResolveString(145546351)])
                           + StringTable.ResolveString(146749771) + ValueConverter.Int(h[StringTable.ResolveString(145285870)]) + StringTable.ResolveString(146749751) + ValueConverter.Int(h[StringTable.ResolveString(146750272)])
                           + StringTable.ResolveString(146489040) + ValueConverter.Int(h[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(146737122) + ValueConverter.Int(h[StringTable.ResolveString(143333753)])
                           + StringTable.ResolveString(143310428) + Users.CompanyID;

                    // The third part repeats the id and company id and the same group of values
                    // with different separators, so all three parts run in one UpdateDB call.
                    strSQL = strSQL + StringTable.ResolveString(146737095) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288297) + Users.CompanyID
                           + StringTable.ResolveString(145214084) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(h[StringTable.ResolveString(145546351)])
                           + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145285870)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146750272)])
                           + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(143332002);
                    // One call runs all three parts, so the returned count is the single value
                    // UpdateDB reports for the combined string.
                    return dataTier.UpdateDB(strSQL, out e);
                }
            }
            return 0;
        }

        /// <summary>
        /// Each branch builds a string from a fixed fragment and one integer id, with no company
        /// id, and returns the UpdateDB result.
        /// </summary>
        int IDao.DeleteData(object c, out string e)
        {
            e = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                // This branch and the next build identical text from the same id key, so both
                // selector values act alike.
                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736866))
                {
                    string strSQL = StringTable.ResolveString(146736895) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(strSQL, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736821))
                {
                    string strSQL = StringTable.ResolveString(146736895) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(strSQL, out e);
                }

                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736772))
                {
                    // Uses its own leading fragment with the same id key.
                    string strSQL = StringTable.ResolveString(146736787) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(strSQL, out e);
                }
                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736472))
                {
                    // This branch and the next also build identical text from a shared fragment
                    // and the same id key.
                    string strSQL = StringTable.ResolveString(146736436) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(strSQL, out e);
                }
                else if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736625))
                {
                    string strSQL = StringTable.ResolveString(146736436) + ValueConverter.Int(h[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(strSQL, out e);
                }
            }
            // Returns 0 with an empty error when nothing ran, which a caller sees the same as a
            // run that reported zero.
            return 0;
        }

        /// <summary>
        /// Builds one string from an integer key and, under a sub-condition, a second integer, then
        /// defers the true or false answer to checkloginexist.
        /// </summary>
        bool IDao.CheckRecordExist(object c, out string e)
        {
            e = string.Empty;
            string strSQL = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142992460))
                {
                    strSQL = StringTable.ResolveString(146736590) + ValueConverter.Int(h[StringTable.ResolveString(143014808)]);
                    // The sub-choice is compared exactly, without lowercasing, unlike the similar
                    // check in SelectData.
                    if (ValueConverter.Str(h[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        strSQL = strSQL + StringTable.ResolveString(146736524) + ValueConverter.Int(h[StringTable.ResolveString(146731492)]);
                    }
                    // Only one selector value runs a check; every other case returns false without
                    // touching the database.
                    return dataTier.checkloginexist(strSQL, out e);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the raw scalar object for one selector, shared with InsertData; no conversion is
        /// applied here.
        /// </summary>
        object IDao.SelectObject(object c, out string e)
        {
            e = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;

                if (ValueConverter.Str(h[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146750788))
                {
                    // Nearly the same text as the InsertData branch with this selector, differing
                    // in the separator before the string value and in the closing fragment.
                    string strSQL = StringTable.ResolveString(146750807) + Users.CompanyID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146747641)])
                        + StringTable.ResolveString(143332080) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456686)]) + StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(146456698)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146456990)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(144319079)])
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(143921164)]) + StringTable.ResolveString(146736231);
                    // As in InsertData, the extra part is appended only for a non-empty string
                    // value.
                    if (ValueConverter.Str(h[StringTable.ResolveString(145429461)]) != string.Empty)
                    {
                        strSQL = strSQL + StringTable.ResolveString(146750497) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(h[StringTable.ResolveString(145429461)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(h[StringTable.ResolveString(145546351)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145285870)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(146750272)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(h[StringTable.ResolveString(145388829)])
                            + StringTable.ResolveString(146736195);
                    }
                    // The result is returned as the data tier gives it, so the caller must convert
                    // it.
                    return dataTier.GetExecuteScalar(strSQL, out e);
                }
            }
            // Null here means that no branch ran; it is returned with an empty error.
            return null;
        }
    }
}
