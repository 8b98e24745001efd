/*
 * Answers read-only lookups for the asset register. SelectData compares the dictionary's
 * "CallFrom" entry with resolved StringTable text to choose one of six query shapes. It splices
 * integer-converted dictionary values and Users.CompanyID between fixed fragments and returns the
 * DataTable from MSDataTier.ExecuteDataTable. No state carries over between calls, because each
 * call creates its own local data tier instance.
 */
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class AssetRegister : BaseDao, IDao
    {
        DAL.MSDataTier _objDAL = new DAL.MSDataTier();

        #region IDao Members

        /// <summary>
        /// Returns null, with sSqlErrors left empty, when objValue is not a HybridDictionary or
        /// "CallFrom" matches none of the six branches. Otherwise the result and the error text
        /// come from ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object objValue, out string sSqlErrors)
        {
            DAL.MSDataTier objDAL = new DAL.MSDataTier();
            sSqlErrors = string.Empty;
            if (objValue is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
                string sQuery, sQuery2, sQuery3;
                
                // The branches test the same "CallFrom" value in order and the first match
                // returns, so at most one query runs per call.
                if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143049852))
                {
                    // The key passes through ValueConverter.Int before concatenation, so only an
                    // integer's text enters the query here. The company ID is appended last.
                    sQuery = StringTable.ResolveString(143049807) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143049545) + Users.CompanyID;

                    return objDAL.ExecuteDataTable(sQuery, out sSqlErrors);
                }
                else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143049526))
                {
                    // The same dictionary key is spliced in twice, at two different positions in
                    // the query text.
                    sQuery = StringTable.ResolveString(143049472) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143049317) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143049403) + Users.CompanyID;

                    return objDAL.ExecuteDataTable(sQuery, out sSqlErrors);
                }
                else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143049059))
                {
                    sQuery = StringTable.ResolveString(143049029) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143276369)])
                        + StringTable.ResolveString(143049133) + Users.CompanyID;

                    return objDAL.ExecuteDataTable(sQuery, out sSqlErrors);
                }
                else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143049092))
                {
                    sQuery = StringTable.ResolveString(143049106) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143049545) + Users.CompanyID;
                    // The extra clause is added only when this key holds non-empty text. The test
                    // uses the string form, but the appended value is its integer conversion, so
                    // "12" adds 12.
                    if (ValueConverter.Str(htblNameValeCol[StringTable.ResolveString(143052550)]) != string.Empty)
                    {
                        sQuery = sQuery + StringTable.ResolveString(143052562) + Users.CompanyID
                            + StringTable.ResolveString(143052674) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143052550)])
                            + StringTable.ResolveString(143310060);
                    }

                    return objDAL.ExecuteDataTable(sQuery, out sSqlErrors);
                }
                else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143052384))
                {
                    // This branch needs no dictionary key; only the company ID varies.
                    sQuery2 = StringTable.ResolveString(143052404) + Users.CompanyID;

                    return objDAL.ExecuteDataTable(sQuery2, out sSqlErrors);
                }
                else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143052535))
                {
                    // Unlike the other branches, no company ID is appended, so the query depends
                    // only on this one integer key.
                    sQuery3 = StringTable.ResolveString(143052485) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143282841)]);

                    return objDAL.ExecuteDataTable(sQuery3, out sSqlErrors);
                }
            }

            return null;
        }
        #endregion

    }
}
