/*
 * Reads, counts and inserts company-scoped rows keyed by two text criteria. Lookups go through
 * SelectData and a single scalar through SelectObject. InsertData builds one command string: a
 * header statement followed by one value group per row of a three-column string array, all
 * executed in a single UpdateDB call. An argument that is not a HybridDictionary returns null or 0
 * without touching the database.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class CostCenterLedger_Add : BaseDao, IDao
    {
        DAL.MSDataTier msDataTire = new DAL.MSDataTier();

        public CostCenterLedger_Add()
        {
        }

        /// <summary>
        /// Two modes, each filtering on two text criteria. Any other mode returns null.
        /// </summary>
        DataTable IDao.SelectData(Object argument, out String msg)
        {
            msg = string.Empty;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;

                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    string strSQL = StringTable.ResolveString(144389736) + Users.CompanyID;
                    strSQL += StringTable.ResolveString(144389723) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144389852)]) +
                        StringTable.ResolveString(144389805) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144389495)]) +
                        StringTable.ResolveString(144389444);
                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144389412))
                {
                    string strSQL = string.Empty;
                    // These two keys are the same ones InsertData writes, so the same dictionary
                    // values can look up what was inserted.
                    strSQL = string.Concat(StringTable.ResolveString(144389427), Users.CompanyID,
                        StringTable.ResolveString(144389325), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282541)]),
                        StringTable.ResolveString(144389248), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282841)]));
                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
            }
            return null;
        }

        /// <summary>
        /// For its single mode, returns the raw object from GetExecuteScalar, using only the
        /// company ID. Any other input returns null.
        /// </summary>
        Object IDao.SelectObject(Object argument, out String msg)
        {
            msg = string.Empty;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;

                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388971))
                {
                    string strSQL = StringTable.ResolveString(144388940) + Users.CompanyID;
                    return msDataTire.GetExecuteScalar(strSQL, out msg);
                }
            }
            return null;
        }

        int IDao.InsertData(Object argument, out String msg)
        {
            msg = string.Empty;
            string strSQL = string.Empty;
            int value = 0;

            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;
                string[,] arrIssueData;

                strSQL = string.Concat(StringTable.ResolveString(144388874), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282541)]),
                    StringTable.ResolveString(143159978), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282841)]),
                    StringTable.ResolveString(143142616), Users.CompanyID, StringTable.ResolveString(143290841));
                // The entry must be a string[,]. The cast throws if it holds another type, and a
                // missing entry makes the Length read below throw.
                arrIssueData = (string[,])hdcriteria[StringTable.ResolveString(144389058)];
                // Length of a two-dimensional array counts every element, so dividing by 3 gives
                // the row count only when there are exactly three columns. For example, 4 rows × 3
                // columns = 12 elements, and 12 / 3 = 4 iterations.
                for (int i = 0; i < (arrIssueData.Length) / 3; i++)
                {
                    // Each row adds one group containing the company ID, the two header values
                    // again, and that row's three columns. Values are separated by one repeated
                    // fragment and closed by a trailing fragment.
                    strSQL += string.Concat(StringTable.ResolveString(144389031), Users.CompanyID,
                        StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282541)]),
                        StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143282841)]),
                        StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(arrIssueData[i, 0]),
                        StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(arrIssueData[i, 1]),
                        StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(arrIssueData[i, 2]),
                        StringTable.ResolveString(143141830));
                }
                // Drops the final character of the whole command. That is the last character of
                // the last row's closing fragment, or of the header's closing fragment when the
                // array has no rows.
                if (strSQL.Length > 1) { strSQL = strSQL.Substring(0, strSQL.Length - 1); }
                // UpdateDB's result is returned unchanged, and msg carries its message.
                value = msDataTire.UpdateDB(strSQL, out msg);
                return value;
            }
            return 0;
        }
    }
}
