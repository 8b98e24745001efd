/*
 * Builds SQL text from resolved string fragments and the values in a caller's HybridDictionary,
 * then runs it through one MSDataTier instance. Every method reads the value under the key
 * resolved from 143289925 to pick an operation, and most then read the key resolved from 143307671
 * to pick one of up to six variants. Numbers are spliced in through ValueConverter.Int or
 * ValueConverter.Dbl, and free text through EscapeSqlValue. Each method ends in one dataTier call
 * that returns rows, a scalar, a row count or a boolean. SelectData can run an extra lookup first
 * and write its result back into the caller's dictionary.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.Routing;
using Telerik.Web.UI;
using System.Data;
using System.Collections.Specialized;
using System.Security.Cryptography;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements the IDao members explicitly, so callers reach them only through an IDao
    /// reference. Each member takes an untyped object and expects a HybridDictionary of named
    /// values.
    /// </summary>
    public class TS_RechargeRate : BaseDao, IDao
    {
        /// <summary>
        /// Each instance gets its own data tier, and every query built below goes through this one
        /// object, including the lookup inside SelectData.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        
        public TS_RechargeRate()
        { 
        }

        /// <summary>
        /// Doubles each backslash and each single quote in text that is spliced between SQL
        /// fragments. For example, O'Brien\x becomes O''Brien\\x. Null and empty strings are
        /// returned unchanged rather than converted, so callers may still get null back.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslashes are doubled first. Doing the quote replacement first would not change
            // the result, but doubling backslashes after it would also double any backslash that
            // the quote step had placed beside a quote.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Returns one table chosen by the operation key and, for two operations, by the variant
        /// key. Returns null when obj is not a HybridDictionary, and resultMessage is then left
        /// empty.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string resultMessage)
        {
            string query = string.Empty;
            resultMessage = string.Empty;


            if (obj is HybridDictionary)
            {
                HybridDictionary qryObjs = (HybridDictionary)obj;


                // The operation value is re-read and compared in each else-if, so only the first
                // matching branch builds the query. A value that matches no branch leaves query
                // empty.
                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145637926))
                {
                    // This fragment is used here on its own. SelectDataSet uses it as the prefix
                    // of three of its variants.
                    query = StringTable.ResolveString(144970015);

                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145043076))
                {
                    // Six variant values are tested here. The same six values reappear in the
                    // second operation branch and in InsertData, UpdateData and DeleteData.
                    if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                    {
                        query = StringTable.ResolveString(145043101);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143307600))
                    {
                        query = StringTable.ResolveString(145042178);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                    {
                        query = StringTable.ResolveString(145041832);
                        // A positive integer under key 145637664 adds a filter fragment followed
                        // by that number. For example, 7 gives base + fragment(145045220) + "7". A
                        // value that converts to 0 or less takes the fragment 145045124 instead.
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145045220) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        else
                        {
                            query += StringTable.ResolveString(145045124);
                        }
                        // The closing fragment is added on both paths, so the query is complete
                        // whichever filter choice was made.
                        query += StringTable.ResolveString(145044857);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                    {
                        query = StringTable.ResolveString(145044756);
                        // This uses the same positive-or-not test as the previous variant, but
                        // with this variant's own filter and fallback fragments.
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145044391) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        else
                        {
                            query += StringTable.ResolveString(145044039);
                        }
                        query += StringTable.ResolveString(145044024);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                    {
                        // When the flag under key 145060429 converts to true, the integer filter
                        // is skipped entirely and a fixed pair of fragments is used. The same flag
                        // key also drives the 145051368 operation further down.
                        if (ValueConverter.Bool(qryObjs[StringTable.ResolveString(145060429)]))
                        {
                            query = StringTable.ResolveString(145044162);
                            query += StringTable.ResolveString(145043603);
                        }
                        else
                        {
                            query = StringTable.ResolveString(145047316);
                            // This check is reached only when the flag is false. The
                            // positive-integer rule is the same as in the variants above.
                            if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                            {
                                query = query + StringTable.ResolveString(145046945) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                            }
                            else
                            {
                                query += StringTable.ResolveString(145046603);
                            }
                        }
                        // The tail is appended after the if/else, so both the flagged and
                        // unflagged forms end with it.
                        query += StringTable.ResolveString(145046537);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                    {
                        query = StringTable.ResolveString(145046383);
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145045823) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        else
                        {
                            query += StringTable.ResolveString(145045941);
                        }
                        query += StringTable.ResolveString(145045616);
                    }
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145045510))
                {
                    // This operation uses the same six variant values, but each variant splices
                    // one or two integers straight into the text, usually without a positive
                    // check.
                    if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                    {
                        // The value under key 145032996 is inserted as is. A value that converts
                        // to 0 becomes the literal 0 in the query.
                        query = StringTable.ResolveString(145045535) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(145033013);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143307600))
                    {
                        // A positive value under key 145032996 uses that value directly.
                        // Otherwise, the query is keyed on the value under 143282841 instead.
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) > 0)
                        {
                            query = StringTable.ResolveString(145032982) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                    StringTable.ResolveString(145033013);
                        }
                        else
                        {
                            // The query text here uses the value under 143282841. It does not use
                            // the value that the lookup below returns.
                            query = StringTable.ResolveString(145032783) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143282841)]) +
                                    StringTable.ResolveString(145032462);
                            // This separate query is built from the same 143282841 value and run
                            // at once as a scalar. It runs before the main table query.
                            string lookupQuery = StringTable.ResolveString(145032682) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143282841)]);
                            // The scalar is stored back into the caller's dictionary under key
                            // 145032996, so the caller sees the looked-up value after the call.
                            // The message from this call is overwritten by the final
                            // ExecuteDataTable call.
                            qryObjs[StringTable.ResolveString(145032996)] = dataTier.GetExecuteScalar(lookupQuery, out resultMessage);
                        }
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                    {
                        // This splices two integers, from keys 145637664 and 145032996, between
                        // three fragments. The closing fragment is shared with the next variant.
                        query = StringTable.ResolveString(145032250) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145032025) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(145032166);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                    {
                        // The second integer comes from key 145040689. This differs from the key
                        // InsertData pairs with this same variant value, which is 144349546.
                        query = StringTable.ResolveString(145032097) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145031876) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145040689)]) +
                                StringTable.ResolveString(145032166);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                    {
                        // The second integer comes from key 143009808. InsertData and UpdateData
                        // use the same key for this variant value.
                        query = StringTable.ResolveString(145031829) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145031590) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143009808)]) +
                                StringTable.ResolveString(145031555);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                    {
                        // The second integer comes from key 144970483. This key is also used with
                        // this variant value in InsertData and UpdateData.
                        query = StringTable.ResolveString(145031234) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145035108) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144970483)]) +
                                StringTable.ResolveString(145035047);
                    }
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452))
                {

                    // The single integer under key 145711253 goes between two fragments, with no
                    // range check.
                    query = StringTable.ResolveString(144973467) +
                            ValueConverter.Int(qryObjs[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(144970040);

                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145035255))
                {
                    query = StringTable.ResolveString(145035200);
                    // The same positive value is tested twice, so the filter appears in two places
                    // or in neither. For example, 5 gives base + f1 + "5" + middle + f2 + "5" +
                    // tail. For 0, the result is base + middle + tail.
                    if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                    {
                        query = query + StringTable.ResolveString(145034503) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                    }
                    query += StringTable.ResolveString(145034730);
                    if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                    {
                        query = query + StringTable.ResolveString(145034317) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                    }
                    // This tail fragment is also the ending of the 145033727 operation.
                    query += StringTable.ResolveString(145034477);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145034450))
                {
                    // The integer is appended to the end without a positive check, so 0 is spliced
                    // in as 0.
                    query = StringTable.ResolveString(145034421) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145051368))
                {
                    query = StringTable.ResolveString(145034019);
                    // This reads the same boolean key as the flagged variant above. True appends a
                    // fixed fragment. False appends a filter with the integer under 145637664,
                    // whatever its sign.
                    if (ValueConverter.Bool(qryObjs[StringTable.ResolveString(145060429)]))
                    {
                        query += StringTable.ResolveString(145034192);
                    }
                    else
                    {
                        query = query + StringTable.ResolveString(145033808) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                    }
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145033979))
                {
                    // Like the 145034450 operation, this appends the integer without a range
                    // check, but after a different fragment.
                    query = StringTable.ResolveString(145033950) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145033727))
                {
                    // Fixed text only: the base fragment plus the tail shared with the 145035255
                    // operation.
                    query = StringTable.ResolveString(145033685);
                    query += StringTable.ResolveString(145034477);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973364))
                {
                    // Fixed text with no values taken from the dictionary.
                    query = StringTable.ResolveString(144973312);
                }



                // Only one query runs here. Its resultMessage replaces any message set by the
                // lookup in the 143307600 variant.
                return dataTier.ExecuteDataTable(query, out resultMessage);
            }
            return null;
        }

        /// <summary>
        /// Returns a DataSet, so the query text may produce more than one result set. Only
        /// operation 145037081 builds a query here. Returns null when obj is not a
        /// HybridDictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string resultMessage)
        {
            string query = string.Empty;
            resultMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary qryObjs = (HybridDictionary)obj;

                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145037081))
                {
                    if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                    {
                        // The 145214037 variant uses a single fixed fragment with no values.
                        query = StringTable.ResolveString(145037294);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                    {
                        // query starts empty, so += here acts like assignment. The result begins
                        // with the same fragment that SelectData returns by itself for operation
                        // 145637926.
                        query += StringTable.ResolveString(144970015);
                        query += StringTable.ResolveString(145036962);
                        // A positive integer under key 145637664 adds a filter fragment and the
                        // number. Otherwise nothing is added, because this method has no fallback
                        // fragment.
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145036688) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        query += StringTable.ResolveString(145036353);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                    {
                        // This has the same shape as the previous variant: the shared prefix, a
                        // variant body, an optional positive filter, then a closing fragment.
                        query += StringTable.ResolveString(144970015);
                        query += StringTable.ResolveString(145036343);
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145036283) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        query += StringTable.ResolveString(145036200);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                    {
                        // This follows the same shared-prefix pattern, with this variant's own
                        // body and closing fragments.
                        query += StringTable.ResolveString(144970015);
                        query += StringTable.ResolveString(145035879);
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145035567) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        query += StringTable.ResolveString(145035547);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                    {
                        // This variant does not add the shared prefix. It starts straight from its
                        // own fragment.
                        query += StringTable.ResolveString(145035737);
                        if (ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) > 0)
                        {
                            query = query + StringTable.ResolveString(145039170) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]);
                        }
                        query += StringTable.ResolveString(145039109);
                    }
                }
                // Runs whatever text query holds once the branches finish. The out message comes
                // from this call.
                return dataTier.ExecuteDataSet(query, out resultMessage);
            }
            return null;
        }


        /// <summary>
        /// Returns the scalar from the assembled query, converted to int. Only operation 145039353
        /// builds text. Each of its six variants builds three parts: two statements with the same
        /// value layout, a separator, and a third statement listing values.
        /// </summary>
        int IDao.InsertData(object obj, out string resultMessage)
        {
            resultMessage = string.Empty;
            string query = string.Empty;
            int tmpValue = 0;


            if (obj is HybridDictionary)
            {
                HybridDictionary qryObjs = (HybridDictionary)obj;

                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145039353))
                {
                    // The date text is escaped once and reused in every part, so each variant
                    // splices in the identical escaped string.
                    string dateTime = EscapeSqlValue(ValueConverter.Str(qryObjs[StringTable.ResolveString(143211448)]));

                    if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                    {
                        // First part: fragment, amount (key 145039253 as double), fragment, date,
                        // fragment, integer key 145032996, closing fragment. For example, amount
                        // 12.5 and id 3 give f1 + "12.5" + f2 + date + f3 + "3" + f4.
                        query = StringTable.ResolveString(145039312) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038950) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);

                        // The second part reuses the date and integer but starts from a different
                        // fragment and has no amount.
                        query = query + StringTable.ResolveString(145038886) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);
                        // The fragment under 143128925 separates the first two parts from the
                        // third in every variant.
                        query += StringTable.ResolveString(143128925);
                        // Third part: the integer, the date and the amount, each separated by the
                        // fragment under 143331851, then the closing fragment 145038662.
                        query = query + StringTable.ResolveString(145039053) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038662);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143307600))
                    {
                        // This variant differs from the one above only in its three leading
                        // fragments. The values and their order are the same.
                        query = StringTable.ResolveString(145038630) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038950) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);

                        query = query + StringTable.ResolveString(145038616) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(143128925);
                        query = query + StringTable.ResolveString(145038725) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038662);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                    {
                        // From this variant on, the integer under 145637664 is added after the
                        // amount. Each variant then has its own second integer key: 145032996
                        // here, then 144349546, 143009808 and 144970483.
                        query = StringTable.ResolveString(145038399) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);

                        query = query + StringTable.ResolveString(145038480) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(143128925);
                        // The third part lists four values in the order 145637664 integer, second
                        // integer, date, amount, separated by the 143331851 fragment.
                        query = query + StringTable.ResolveString(145038083) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(143331851) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038662);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                    {
                        // The second integer comes from key 144349546 and sits after the fragment
                        // 145037906.
                        query = StringTable.ResolveString(145038224) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145037906) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144349546)]) +
                                StringTable.ResolveString(143288242);

                        query = query + StringTable.ResolveString(145037872) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145037906) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144349546)]) +
                                StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(143128925);
                        query = query + StringTable.ResolveString(145037987) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(143331851) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144349546)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038662);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                    {
                        // This uses key 143009808 after the fragment 145031590. SelectData uses
                        // the same fragment before the same key for this variant value.
                        query = StringTable.ResolveString(145037625) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145031590) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143009808)]) +
                                StringTable.ResolveString(143288242);

                        query = query + StringTable.ResolveString(145037822) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145031590) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143009808)]) +
                                StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(143128925);
                        // This is the only variant whose third part ends with fragment 145037563
                        // instead of 145038662.
                        query = query + StringTable.ResolveString(145037411) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(143331851) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143009808)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145037563);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                    {
                        // The second integer comes from key 144970483 and sits after the fragment
                        // 145090401.
                        query = StringTable.ResolveString(145037531) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145090401) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144970483)]) +
                                StringTable.ResolveString(143288242);

                        query = query + StringTable.ResolveString(145090371) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145090401) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144970483)]) +
                                StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(143128925);
                        query = query + StringTable.ResolveString(145090500) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(143331851) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144970483)]) +
                                StringTable.ResolveString(143331851) + dateTime +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038662);
                    }
                }

            }

            // GetExecuteScalar's result goes through ValueConverter.Int, so the caller gets an int
            // whatever type the scalar has.
            tmpValue = ValueConverter.Int(dataTier.GetExecuteScalar(query, out resultMessage));
            return tmpValue;

        }

        /// <summary>
        /// Returns the count from UpdateDB. Only operation 145090138 builds text. Five of its
        /// variants reuse the exact first statement of the matching InsertData variant.
        /// </summary>
        int IDao.UpdateData(object obj, out string resultMessage)
        {
            resultMessage = string.Empty;
            string query = string.Empty;
            int tmpValue = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary qryObjs = (HybridDictionary)obj;


                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145090138))
                {
                    // The date is escaped the same way as in InsertData, so both methods splice
                    // identical text.
                    string dateTime = EscapeSqlValue(ValueConverter.Str(qryObjs[StringTable.ResolveString(143211448)]));

                    if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                    {
                        // This is the same text as InsertData's first part for this variant:
                        // amount, date and the integer under 145032996.
                        query = StringTable.ResolveString(145039312) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038950) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143307600))
                    {
                        // Unlike the other variants, this one ends with fragment 145090109 and the
                        // integer under key 145090289. It does not use the date and the 145032996
                        // value.
                        query = StringTable.ResolveString(145038630) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145090109) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                    {
                        // This matches InsertData's first part for variant 145059016 exactly,
                        // including the integer under 145637664.
                        query = StringTable.ResolveString(145038399) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(143711084) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145032996)]) +
                                StringTable.ResolveString(143288242);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                    {
                        // This matches InsertData's first part for this variant, with the second
                        // integer taken from key 144349546.
                        query = StringTable.ResolveString(145038224) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145037906) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144349546)]) +
                                StringTable.ResolveString(143288242);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                    {
                        // This matches InsertData's first part for this variant, with the second
                        // integer from key 143009808.
                        query = StringTable.ResolveString(145037625) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145031590) + ValueConverter.Int(qryObjs[StringTable.ResolveString(143009808)]) +
                                StringTable.ResolveString(143288242);
                    }
                    else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                    {
                        // This matches InsertData's first part for this variant, with the second
                        // integer from key 144970483.
                        query = StringTable.ResolveString(145037531) + ValueConverter.Dbl(qryObjs[StringTable.ResolveString(145039253)]) +
                                StringTable.ResolveString(145038585) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145637664)]) +
                                StringTable.ResolveString(145038527) + dateTime +
                                StringTable.ResolveString(145090401) + ValueConverter.Int(qryObjs[StringTable.ResolveString(144970483)]) +
                                StringTable.ResolveString(143288242);
                    }
                }

            }

            // The out message and the returned count both come from this single UpdateDB call.
            tmpValue = dataTier.UpdateDB(query, out resultMessage);
            return tmpValue;
        }

        /// <summary>
        /// Deletes using the integer under key 145090289, which is also the key UpdateData's
        /// 143307600 variant uses. Each of the six variants has its own leading fragment.
        /// </summary>
        int IDao.DeleteData(object obj, out string resultMessage)
        {
            resultMessage = string.Empty;
            // obj must be a HybridDictionary: the direct cast throws InvalidCastException for any
            // other type. A null obj casts to null and then fails on the index below.
            HybridDictionary qryObjs = (HybridDictionary)obj;
            string query = string.Empty;

            // Only operation 145090298 builds a query. Each variant is one fragment followed by
            // the integer.
            if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145090298))
            {
                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145214037))
                {
                    // The integer is appended without a positive check, so a missing value that
                    // converts to 0 is spliced in as 0.
                    query = StringTable.ResolveString(145090265) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143307600))
                {
                    query = StringTable.ResolveString(145090200) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059016))
                {
                    query = StringTable.ResolveString(145089881) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145044794))
                {
                    query = StringTable.ResolveString(145090030) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143164510))
                {
                    query = StringTable.ResolveString(145089983) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
                else if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145046673))
                {
                    query = StringTable.ResolveString(145089601) + ValueConverter.Int(qryObjs[StringTable.ResolveString(145090289)]);
                }
            }


            // Deletion goes through UpdateDB, the same call UpdateData uses, and its return value
            // is passed straight back.
            return dataTier.UpdateDB(query, out resultMessage);


        }

        /// <summary>
        /// Returns false when obj is not a HybridDictionary or the operation is not 143011547.
        /// Otherwise, it returns whatever checkloginexist reports for the built query.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string resultMessage)
        {
            resultMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary qryObjs = (HybridDictionary)obj;
                string query = string.Empty;
                if (ValueConverter.Str(qryObjs[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    // The text under key 143011146 is the only free-text value in this method. It
                    // is escaped and then wrapped between two fragments.
                    query = StringTable.ResolveString(143011504) +
                            EscapeSqlValue(ValueConverter.Str(qryObjs[StringTable.ResolveString(143011146)])) + StringTable.ResolveString(143288107);


                    // Unlike the other methods, this uses checkloginexist. The boolean result is
                    // returned directly, with that call's message.
                    return dataTier.checkloginexist(query, out resultMessage);
                }
            }
            // Reached for any obj that is not a HybridDictionary, or any operation value other
            // than 143011547. resultMessage stays empty in both cases.
            return false;
        }

    }
}
