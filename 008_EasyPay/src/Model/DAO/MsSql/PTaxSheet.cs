/*
 * Reads records for the current company from a HybridDictionary of request values. SelectData runs
 * one fixed string plus Users.CompanyID when the selector entry matches. SelectObject builds a
 * longer command from three parts: a column-list part chosen by an output-type entry, several
 * dictionary values with CompanyID, and optional filters. It writes the finished string back into
 * the caller's dictionary before running it. It returns either a DataTable or the result of
 * GetCsvResult, depending on the same output-type entry. Non-dictionary input or a non-matching
 * selector yields null.
 */
using System.Data;
using System.Data.SqlClient;
using EasyPay.Model.DAO.MsSql;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class PTaxSheet : BaseDao, IDao
    {
        #region attributes
        private DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        #endregion

        #region Constructors
        public PTaxSheet()
        { }
        #endregion
        #region Methods
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145634163))
                {
                    string strSql = StringTable.ResolveString(145634113) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strSql, out errmsg);
                }
            }
            return null;
        }
        object IDao.SelectObject(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017))
                {
                    string strSql = string.Empty;
                    #region Column List
                    // The same output-type entry is tested again before execution, so the column
                    // fragment chosen here always matches the way the result is fetched.
                    if (ValueConverter.Str(hd[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        strSql += StringTable.ResolveString(143776587);
                    }
                    else
                    {
                        strSql += StringTable.ResolveString(143776557);
                    }
                    #endregion
                    object FromQuery = strSql;
                    // CompanyID is appended twice, in two different places.
                    // QueryConstants.condPlus ends this part so the optional filters below can
                    // follow it. The two integer entries go through ValueConverter.Int and the
                    // text entry through StrDBSafe before joining.
                    strSql = FromQuery
                        + StringTable.ResolveString(145634055)
                        + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143002724)])
                        + StringTable.ResolveString(144490557)
                        + ValueConverter.Int(hd[StringTable.ResolveString(144657852)])
                        + StringTable.ResolveString(143286483)
                        + ValueConverter.Int(hd[StringTable.ResolveString(144657795)])
                        + StringTable.ResolveString(142992345)
                        + Users.CompanyID
                        + StringTable.ResolveString(144242329)
                        + Users.CompanyID
                        + QueryConstants.condPlus;

                    #region Where Condition
                    // Each filter is optional. The text filter is added only when its entry is
                    // non-empty, and the integer filter only when its value is above zero. For
                    // example, 0 adds nothing, while 7 appends the fragment followed by 7.
                    if (ValueConverter.Str(hd[StringTable.ResolveString(143334080)]) != string.Empty)
                    {
                        strSql += StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143334080)]);
                    }
                    if (ValueConverter.Int(hd[StringTable.ResolveString(142874085)]) > 0)
                    {
                        strSql += StringTable.ResolveString(144490711) + ValueConverter.Int(hd[StringTable.ResolveString(142874085)]);
                    }
                    // Stores the exact string about to run in the caller's dictionary under a
                    // resolved key, so the passed-in object is changed by this call.
                    hd[StringTable.ResolveString(142873738)] = strSql;
                    if (ValueConverter.Str(hd[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        // The CSV path passes false for two flags, plus the same fragment that
                        // PTChallan places between values in its row loop.
                        return objDataTier.GetCsvResult(strSql, false, false, StringTable.ResolveString(143288297), out errmsg);
                    }
                    else
                    {
                        return objDataTier.ExecuteDataTable(strSql, out errmsg);
                    } 
                    #endregion
                }
            }
            // Returned for non-dictionary input or a selector value other than the expected one.
            return null;
        } 
        #endregion
    }
}
