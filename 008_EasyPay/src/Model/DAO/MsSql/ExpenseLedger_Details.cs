/*
 * Reads and deletes expense detail rows by building SQL text and running it through its own
 * MSDataTier object. Each method takes a HybridDictionary and branches on its "QueryCase" entry;
 * other input, or an unmatched case, gives null from SelectData and 0 from DeleteData with an
 * empty error string. Every query embeds Users.CompanyID. The date filters are added only when
 * "DateSet" is neither empty nor equal to a StringTable sentinel value.
 */
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class ExpenseLedger_Details : BaseDao, IDao
    {
        MSDataTier dbMain = new MSDataTier();

        #region IDao Members

        DataTable IDao.SelectData(object data_in, out string e)
        {
            e = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary rs = (HybridDictionary)data_in;
                if (ValueConverter.Str(rs["QueryCase"]) == "Select_ByCriteria")
                {
                    // SLE is selected twice, once raw and once as [ACCOUNT], and ExpenseId twice,
                    // as [EXP. No] and [REF].
                    string sql = "select ExpenseDate AS [DATE]," +
                                 "		 SLE," +
                                 "		 Expense as [Dr]," +
                                 "		 ExpenseId as [EXP. No]," +
                                 "		 SLE as [ACCOUNT]," +
                                 "		 ExpenseId as [REF]" +
                                 "  from ExpenseLedger_Details Where CompanyId = " + Users.CompanyID + "";
                    // DateSet is escaped with StrDBSafe and compared with a strict greater-than,
                    // so rows dated exactly on DateSet are left out.
                    if (ValueConverter.Str(rs["DateSet"]) != StringTable.ResolveString(143288186) && ValueConverter.Str(rs["DateSet"]) != string.Empty)
                    {
                        sql = sql + " AND ExpenseDate > '" + ValueConverter.StrDBSafe(rs["DateSet"]) + "'";
                    }
                    // The remaining filters come after the optional date clause, and the company
                    // id appears twice among these fragments.
                    sql = sql + StringTable.ResolveString(144482775) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) +
                          StringTable.ResolveString(144482747) + ValueConverter.Int(rs["FYId"]) +
                          StringTable.ResolveString(143543527) + Users.CompanyID +
                          StringTable.ResolveString(142897739) + ValueConverter.Int(rs["FirmID"]) +
                          StringTable.ResolveString(143543527) + Users.CompanyID +
                          StringTable.ResolveString(143310060);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144482313))
                {
                    string sql = StringTable.ResolveString(144482528) + Users.CompanyID +
                                 StringTable.ResolveString(143159978) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) +
                                 StringTable.ResolveString(144486303) + ValueConverter.Int(rs["FYId"]) +
                                 StringTable.ResolveString(142932038) + Users.CompanyID +
                                 StringTable.ResolveString(144485725) + ValueConverter.Int(rs["FirmID"]) +
                                 StringTable.ResolveString(142932038) + Users.CompanyID +
                                 StringTable.ResolveString(143290360);
                    // In this branch the date clause follows the other filters, sits between
                    // StringTable fragments, and comes before the closing fragment.
                    if (ValueConverter.Str(rs["DateSet"]) != StringTable.ResolveString(143288186) && ValueConverter.Str(rs["DateSet"]) != string.Empty)
                    {
                        sql = sql + StringTable.ResolveString(144485438) + ValueConverter.StrDBSafe(rs["DateSet"]) + StringTable.ResolveString(143290360);
                    }
                    sql += StringTable.ResolveString(144485615);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(143367236))
                {
                    // Only the integer key and the company id vary, so this branch ignores
                    // DateSet, FYId and FirmID.
                    string sql = StringTable.ResolveString(144485174) + ValueConverter.Int(rs[StringTable.ResolveString(143282841)]) + " " +
                                 "     AND A.CompanyId = " + Users.CompanyID +
                                 StringTable.ResolveString(143290841);
                    return dbMain.ExecuteDataTable(sql, out e);
                }
            }

            return null;
        }

        /// <summary>
        /// Each delete branch concatenates two parts, each scoped by company and keyed by the same
        /// integer. Both parts run in one UpdateDB call, whose result is returned.
        /// </summary>
        int IDao.DeleteData(object data_in, out string e)
        {
            e = string.Empty;
            string query;
            query = string.Empty;
            if (data_in is HybridDictionary)
            {
                HybridDictionary rs = (HybridDictionary)data_in;
                if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144485251))
                {
                    query = StringTable.ResolveString(144484965) + Users.CompanyID +
                            StringTable.ResolveString(144484954) + ValueConverter.Int(rs[StringTable.ResolveString(144484923)]);
                    query = query + StringTable.ResolveString(144484881) + Users.CompanyID +
                            StringTable.ResolveString(144485065) + ValueConverter.Int(rs[StringTable.ResolveString(144484923)]);

                    return dbMain.UpdateDB(query, out e);
                }
                else if (ValueConverter.Str(rs["QueryCase"]) == StringTable.ResolveString(144485038))
                {
                    query = StringTable.ResolveString(144484965) + Users.CompanyID +
                            StringTable.ResolveString(144484992) + ValueConverter.Int(rs[StringTable.ResolveString(144484705)]);
                    query = query + StringTable.ResolveString(144484735) + Users.CompanyID +
                            StringTable.ResolveString(144484657) + ValueConverter.Int(rs[StringTable.ResolveString(144484705)]);

                    return dbMain.UpdateDB(query, out e);
                }
            }
            // Reached for non-HybridDictionary input or an unmatched QueryCase; nothing is
            // executed.
            return 0;
        }

        #endregion
    }
}
