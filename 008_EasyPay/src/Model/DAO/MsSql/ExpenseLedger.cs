/*
 * Builds SQL text for expense ledger reads and writes and runs it through an MSDataTier object
 * held by each instance. Each method expects a HybridDictionary whose "QueryCase" entry picks one
 * branch. Any other input type, or a case that matches no branch, returns null from the selects
 * and 0 from insert and update, and leaves the error string empty. Dictionary values pass through
 * ValueConverter before they are concatenated into the text, and most branches embed
 * Users.CompanyID. The insert and update branches also read a nested "bRow" dictionary and append
 * one fragment per entry, so a single scalar or update call runs the whole batch.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class ExpenseLedger : BaseDao, IDao
    {
        /// <summary>
        /// Every branch runs its SQL through this object and hands the out error string straight
        /// back to the caller.
        /// </summary>
        MSDataTier dbMain = new MSDataTier();

        #region IDao Members

        /// <summary>
        /// Returns the DataTable from ExecuteDataTable for a recognised QueryCase.
        /// </summary>
        DataTable IDao.SelectData(object data_in, out string e)
        {
            e = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary rs = (HybridDictionary)data_in;
                if (ValueConverter.Str(rs["QueryCase"]) == "Select_ByCriteria")
                {
                    string sWhere; sWhere = string.Empty;

                    // A missing or blank SLE switches to all-ledgers mode: the extra filter keeps
                    // only rows with SLE > 0, and the entry is overwritten with a StringTable
                    // value. The caller's dictionary is therefore changed by this call.
                    if (ValueConverter.IsEmpty(rs["SLE"]) || ValueConverter.Str(rs["SLE"]) == string.Empty)
                    {
                        sWhere = "AND SLE > 0";
                        rs["SLE"] = StringTable.ResolveString(143288186);
                    }
                    else
                    {
                        sWhere = string.Empty;
                    }
                    // sSle is either that StringTable value, inserted verbatim, or the SLE
                    // converted to an integer. For example, SLE "7" puts the text 7 after each
                    // "and A.SLE=" below, while a blank SLE puts in the StringTable value.
                    string sSle = ValueConverter.Str(rs["SLE"]) == StringTable.ResolveString(143288186)
                        ? StringTable.ResolveString(143288186)
                        : ValueConverter.Int(rs["SLE"]).ToString();
                    // The first SELECT sums Expense for exactly the requested FYId under the label
                    // 'Each FY : ', grouped by year name and sales ledger. The second starts with
                    // the label 'ALL FY :' and the filter FYId <= the requested year, and the rest
                    // of it comes from StringTable fragments that interleave the same FYId,
                    // FirmID, SLE, sWhere and company values. The differing label column stops
                    // UNION from merging a row of one half with an otherwise identical row of the
                    // other.
                    string sql = "select 'Each FY : '," +
                    "       B.YearName," +
                    "	    C.SalesLedger, " +
                    "	    sum(A.Expense) " +
                    "    from ExpenseLedger A, FinancialYear B, SalesLedger C" +
                    "   where A.FYId = " + ValueConverter.Int(rs["FYId"]) + " " +
                    "     AND A.FirmId = " + ValueConverter.Int(rs["FirmID"]) + " " +
                    "     AND A.CompanyId = " + Users.CompanyID + " " +
                    "     " + sWhere + " " +
                    "     and A.SLE=" + sSle + " " +
                    "     and A.FYId = B.YearId " +
                    "     and A.CompanyId = B.CompanyId " +
                    "     and A.SLE = C.SalesLedgerId " +
                    "     and A.CompanyId = C.CompanyId " +
                    "   group by B.YearName,C.SalesLedger  " +
                    "  union " +
                    "  select " +
                    "	  'ALL FY :' , " +
                    "	   B.YearName , " +
                    "	   C.SalesLedger , " +
                    "	   sum(A.Expense) " +
                    "FROM ExpenseLedger A, FinancialYear B, SalesLedger C" +
                    "   where A.FYId <= " + ValueConverter.Int(rs["FYId"]) + " " +
                    "     AND A.FirmId = " + ValueConverter.Int(rs["FirmID"]) + " " +
                    "     AND A.CompanyId = " + Users.CompanyID + " " +
                    "     " + sWhere + StringTable.ResolveString(144493325) + sSle +
                    StringTable.ResolveString(144493334) + ValueConverter.Int(rs["FYId"]) + " " +
                    "     AND A.FirmId = " + ValueConverter.Int(rs["FirmID"]) +
                    StringTable.ResolveString(144493067) + sWhere + " " +
                    "     and A.SLE=" + sSle +
                    StringTable.ResolveString(144492843) + Users.CompanyID +
                    StringTable.ResolveString(144492798) + ValueConverter.Int(rs["FYId"]) + " " +
                    "     AND A.FirmId = " + ValueConverter.Int(rs["FirmID"]) +
                    StringTable.ResolveString(143064134) + Users.CompanyID + "'";
                    // The closing fragment is appended after all the concatenated values, so it
                    // always ends the query.
                    sql += StringTable.ResolveString(144492696);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == "Select_ById")
                {
                    // Looks a row up by KeyId alone, using the integer stored under a
                    // StringTable-named key. Unlike the other branches, it adds no company filter.
                    string sql = "SELECT * FROM ExpenseLedger Where KeyId = " + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144496585))
                {
                    // Embeds the current local time, formatted with a StringTable format string,
                    // so the result depends on the clock at call time.
                    string sql = StringTable.ResolveString(144496603) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                                 StringTable.ResolveString(144496373) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                 StringTable.ResolveString(144495873) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) +
                                 StringTable.ResolveString(144495639) + Users.CompanyID +
                                 StringTable.ResolveString(144495869) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                                 StringTable.ResolveString(144495833);
                    // This value becomes an extra filter only when it converts to a non-zero
                    // integer; 0 leaves the filter out.
                    if (ValueConverter.Int(rs[StringTable.ResolveString(144493928)]) != 0)
                    {
                        sql = sql + StringTable.ResolveString(144495750) + ValueConverter.Int(rs[StringTable.ResolveString(144493928)]);
                    }
                    sql += StringTable.ResolveString(144495768);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144495579))
                {
                    // Also stamps DateTime.Now into the text. The same integer key appears twice,
                    // each time followed by a company filter, with a second key's value between
                    // them.
                    string sql = StringTable.ResolveString(144495541) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                 StringTable.ResolveString(144495358) + ValueConverter.Int(rs[StringTable.ResolveString(143215126)]) +
                                 StringTable.ResolveString(144495639) + Users.CompanyID +
                                 StringTable.ResolveString(144495092) + ValueConverter.Int(rs[StringTable.ResolveString(143215126)]) +
                                 StringTable.ResolveString(144498496) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                                 StringTable.ResolveString(144495639) + Users.CompanyID +
                                 StringTable.ResolveString(144498467);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
            }

            // Reached for non-HybridDictionary input or an unrecognised QueryCase. Because e stays
            // empty, callers must test for null instead of relying on an error message.
            return null;
        }

        /// <summary>
        /// Returns the batch's scalar result converted with ValueConverter.Int, or 0 when the input
        /// type or QueryCase does not match.
        /// </summary>
        int IDao.InsertData(object data_in, out string e)
        {
            e = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)data_in;
                // bRow is cast before the QueryCase check, so a non-dictionary value under "bRow"
                // throws even for branches that never use it. DETAIL_INSERT needs it non-null
                // because it enumerates it.
                HybridDictionary bRow = (HybridDictionary)hs["bRow"];

                if (ValueConverter.Str(hs["QueryCase"]) == "MASTER_INSERT")
                {
                    string query;
                    // Values are spliced in by position between StringTable separator fragments,
                    // so the order of these terms must match what the fragments expect. Two fields
                    // fall back to the literal "0" unless their integer value is positive: for
                    // example, -3 becomes 0, while "15" is written as its original string "15".
                    // Free-text fields go through StrDBSafe; the others go through Str, Int or
                    // Dbl.
                    query = StringTable.ResolveString(144498241) + Users.CompanyID +
                            StringTable.ResolveString(143288297) + ValueConverter.Int(hs[StringTable.ResolveString(144497969)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(144497920)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(143215126)]) +
                            StringTable.ResolveString(143288297) + ValueConverter.Str(hs[StringTable.ResolveString(144497937)]) +
                            StringTable.ResolveString(143331851) + (ValueConverter.Int(hs[StringTable.ResolveString(144498158)]) > 0 ? ValueConverter.Str(hs[StringTable.ResolveString(144498158)]) : "0") +
                            StringTable.ResolveString(143331851) + (ValueConverter.Int(hs[StringTable.ResolveString(144498113)]) > 0 ? ValueConverter.Str(hs[StringTable.ResolveString(144498113)]) : "0") +
                            StringTable.ResolveString(143331851) + ValueConverter.Str(hs[StringTable.ResolveString(144498080)]) +
                            StringTable.ResolveString(143387862) + ValueConverter.Str(hs[StringTable.ResolveString(144498110)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Dbl(hs[StringTable.ResolveString(144498058)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Dbl(hs[StringTable.ResolveString(144497760)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Dbl(hs[StringTable.ResolveString(144497784)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Dbl(hs[StringTable.ResolveString(144497748)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Str(hs[StringTable.ResolveString(144497706)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(144497679)]) +
                            StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(hs[StringTable.ResolveString(144497894)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hs[StringTable.ResolveString(144497917)]) +
                            StringTable.ResolveString(143287719);
                    query += StringTable.ResolveString(144497877);
                    // When MasterDetail is true, a second block is appended to the same batch. It
                    // reuses keys that DETAIL_INSERT also reads, so the master and detail parts go
                    // out in one GetExecuteScalar call.
                    if (ValueConverter.Bool(hs["MasterDetail"]) == true)
                    {
                        query = query + StringTable.ResolveString(144497804) + Users.CompanyID +
                                StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(143215126)]) +
                                StringTable.ResolveString(143331851) + ValueConverter.Str(hs[StringTable.ResolveString(144497423)]) +
                                StringTable.ResolveString(143331858) + ValueConverter.Int(hs[StringTable.ResolveString(144497433)]) +
                                StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hs[StringTable.ResolveString(144497641)]) +
                                StringTable.ResolveString(144497604) + Users.CompanyID +
                                StringTable.ResolveString(144497244) + ValueConverter.Dbl(hs[StringTable.ResolveString(144497157)]) +
                                StringTable.ResolveString(143141830);
                        query += StringTable.ResolveString(144497169);
                    }
                    // Appended after the optional detail block, so this fragment closes the batch
                    // in both variants.
                    query += StringTable.ResolveString(144497387);
                    return ValueConverter.Int(dbMain.GetExecuteScalar(query, out e));
                }
                else if (ValueConverter.Str(hs["QueryCase"]) == "DETAIL_INSERT")
                {
                    // The header carries the same keys as the MasterDetail block in MASTER_INSERT,
                    // plus two more integers.
                    string query = StringTable.ResolveString(144497319) + Users.CompanyID +
                                   StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(143215126)]) +
                                   StringTable.ResolveString(143331851) + ValueConverter.Str(hs[StringTable.ResolveString(144497423)]) +
                                   StringTable.ResolveString(143331851) + ValueConverter.Int(hs[StringTable.ResolveString(144497433)]) +
                                   StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(hs[StringTable.ResolveString(144497641)]) +
                                   StringTable.ResolveString(143332080) + ValueConverter.Int(hs[StringTable.ResolveString(144497143)]) +
                                   StringTable.ResolveString(144497102) + ValueConverter.Int(hs[StringTable.ResolveString(144493928)]) +
                                   StringTable.ResolveString(144497106);
                    // Appends one fragment per bRow entry, with the key as an integer and the
                    // value as a double. For example, entries {3: 250.5, 8: 40} add two fragments
                    // carrying 3/250.5 and 8/40, and an empty bRow adds none. HybridDictionary
                    // does not guarantee insertion order once it grows past its small-list size,
                    // so the fragment order can differ from the order the entries were added.
                    foreach (DictionaryEntry bReader in bRow)
                    {
                        query = query + StringTable.ResolveString(144497080) + Users.CompanyID +
                                StringTable.ResolveString(144496688) + ValueConverter.Int(bReader.Key) +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(bReader.Value) +
                                StringTable.ResolveString(143141830);
                    }
                    query += StringTable.ResolveString(144497169);
                    return ValueConverter.Int(dbMain.GetExecuteScalar(query, out e));
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles only MASTER_UPDATE and returns UpdateDB's integer result; anything else returns
        /// 0 with an empty error.
        /// </summary>
        int IDao.UpdateData(object data_in, out string e)
        {
            e = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)data_in;
                HybridDictionary bRow = (HybridDictionary)hs["bRow"];

                if (ValueConverter.Str(hs["QueryCase"]) == "MASTER_UPDATE")
                {
                    // The integer under the same key is written at the start and end of this
                    // header and again into every per-entry fragment below. Each appended fragment
                    // therefore carries the same id as the header.
                    string query = StringTable.ResolveString(144496664) + ValueConverter.Int(hs[StringTable.ResolveString(144496357)]) +
                                   StringTable.ResolveString(143387411);
                    query = query + StringTable.ResolveString(144496805) + ValueConverter.Str(hs[StringTable.ResolveString(144497423)]) +
                            StringTable.ResolveString(144496785) + ValueConverter.Int(hs[StringTable.ResolveString(144497433)]) +
                            StringTable.ResolveString(144484211) + ValueConverter.StrDBSafe(hs[StringTable.ResolveString(144497641)]) +
                            StringTable.ResolveString(144484180) + ValueConverter.Int(hs[StringTable.ResolveString(144497143)]) +
                            StringTable.ResolveString(144484148) + ValueConverter.Int(hs[StringTable.ResolveString(144496357)]) +
                            StringTable.ResolveString(143290841);

                    // Each bRow entry adds company, that id, the entry key as an integer and its
                    // value as a double. With an empty bRow, only the header is sent.
                    foreach (DictionaryEntry bReader in bRow)
                    {
                        query = query + StringTable.ResolveString(144497080) + Users.CompanyID +
                                StringTable.ResolveString(143127351) + ValueConverter.Int(hs[StringTable.ResolveString(144496357)]) +
                                StringTable.ResolveString(143127351) + ValueConverter.Int(bReader.Key) +
                                StringTable.ResolveString(143331851) + ValueConverter.Dbl(bReader.Value) +
                                StringTable.ResolveString(143141830);
                    }

                    return dbMain.UpdateDB(query, out e);
                }
            }
            return 0;
        }
        /// <summary>
        /// Handles one QueryCase, the same value as the last SelectData branch but with different
        /// SQL, and uses ExecuteDataSet in place of ExecuteDataTable.
        /// </summary>
        DataSet IDao.SelectDataSet(object data_in, out string e)
        {
            e = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary rs = (HybridDictionary)data_in;
                if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144495579))
                {
                    string sql;
                    sql = StringTable.ResolveString(144496603) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                          StringTable.ResolveString(144496373) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                          StringTable.ResolveString(144484113) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                          StringTable.ResolveString(144483907) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) +
                          StringTable.ResolveString(144495639) + Users.CompanyID +
                          StringTable.ResolveString(143288242);
                    // The optional filter is added to both halves of the batch under the same
                    // non-zero test, so either both halves include it or neither does.
                    if (ValueConverter.Int(rs[StringTable.ResolveString(144493928)]) != 0)
                    {
                        sql = sql + StringTable.ResolveString(144495750) + ValueConverter.Int(rs[StringTable.ResolveString(144493928)]);
                    }
                    sql = sql + StringTable.ResolveString(144483710) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                          StringTable.ResolveString(144483761) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) +
                          StringTable.ResolveString(144498496) + ValueConverter.Int(rs[StringTable.ResolveString(144496357)]) +
                          StringTable.ResolveString(144483117) + Users.CompanyID;
                    if (ValueConverter.Int(rs[StringTable.ResolveString(144493928)]) != 0)
                    {
                        sql = sql + StringTable.ResolveString(144495750) + ValueConverter.Int(rs[StringTable.ResolveString(144493928)]);
                    }
                    sql += StringTable.ResolveString(144483082);
                    return dbMain.ExecuteDataSet(sql, out e);
                }
            }
            // Null again signals non-HybridDictionary input or an unhandled QueryCase, with e left
            // empty.
            return null;
        }
        #endregion
    }
}
