/*
 * Queries data scoped to Users.CompanyID through a per-instance MSDataTier. SelectData returns one
 * table for a single mode. SelectObject builds a filtered query and writes the final SQL back into
 * the caller's dictionary. It then returns the result as a CSV result or as a DataTable, depending
 * on one format value.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class LWFSheet : BaseDao, IDao
    {
        MSDataTier objmda = new MSDataTier();
        #region IDao Members


        DataTable IDao.SelectData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            if (parm is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)parm;
                if (ValueConverter.Str(param[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143776899))
                {
                    string strsql = StringTable.ResolveString(143776919) + Users.CompanyID;
                    return objmda.ExecuteDataTable(strsql, out strErrorMsg);
                }
            }
            // Returns null for a non-dictionary parm or an unrecognised mode.
            return null;
        }

        object IDao.SelectObject(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017))
                {
                    string strsql = string.Empty;
                    // The same comparison is repeated before execution, so the query prefix chosen
                    // here always matches the output form chosen below.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        strsql = strsql + StringTable.ResolveString(143776587);
                    }
                    else
                    {
                        strsql = strsql + StringTable.ResolveString(143776557);
                    }
                    strsql = strsql + StringTable.ResolveString(143776338) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143002724)]);
                    strsql = strsql + StringTable.ResolveString(144490557) + ValueConverter.Int(parameters[StringTable.ResolveString(144657852)]);
                    strsql = strsql + StringTable.ResolveString(143286483) + ValueConverter.Int(parameters[StringTable.ResolveString(144657795)]);
                    strsql = strsql + StringTable.ResolveString(142992345) + Users.CompanyID;
                    // QueryConstants.condPlus follows the second Users.CompanyID and comes before
                    // the optional filters below.
                    strsql = strsql + StringTable.ResolveString(144242329) + Users.CompanyID + QueryConstants.condPlus;

                    // The text filter is added only when it is non-empty, and the int filter only
                    // when it is positive, so 0 or a missing value skips it.
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(143334080)]) != string.Empty)
                    {
                        strsql = strsql + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143334080)]);
                    }
                    if (ValueConverter.Int(parameters[StringTable.ResolveString(142874085)]) > 0)
                    {
                        strsql = strsql + StringTable.ResolveString(144490711) + ValueConverter.Int(parameters[StringTable.ResolveString(142874085)]);
                    }

                    // Stores the finished SQL in the caller's HybridDictionary under a separate
                    // key, so the caller can read the exact query after the call; the passed-in
                    // dictionary is modified.
                    parameters[StringTable.ResolveString(142873738)] = strsql;
                    if (ValueConverter.Str(parameters[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        // The CSV path passes two false flags and the same separator fragment used
                        // elsewhere to join values. It returns whatever object GetCsvResult
                        // produces, not a DataTable.
                        return objmda.GetCsvResult(strsql, false, false, StringTable.ResolveString(143288297), out strErrorMsg);
                    }
                    else
                    {
                        return objmda.ExecuteDataTable(strsql, out strErrorMsg);
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
