/*
 * Builds SQL text by joining StringTable.ResolveString fragments with values from a
 * HybridDictionary and with Users.CompanyID, then runs it through a per-instance MSDataTier. Reads
 * branch on the value under one shared mode key. One mode appends an optional text filter, another
 * runs a lookup query and builds a second query from its first row, and a third filters by a
 * single id. Inserts and updates both expand a two-dimensional object array into one statement
 * with eight numeric values per row and send it in a single UpdateDB call. Any parm other than a
 * HybridDictionary yields null or 0 without touching the database.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

using DAL;


namespace EasyPay.Model.DAO.MsSql
{
    public class LWFChallan : BaseDao, IDao
    {
        /// <summary>
        /// Each LWFChallan instance owns its own MSDataTier, and every query in this class goes
        /// through it.
        /// </summary>
        DAL.MSDataTier objmda = new MSDataTier();

        #region Handles All Insert,Update,Delete,Select Operations

        #region IDao Members


        /// <summary>
        /// Returns null when parm is not a HybridDictionary; otherwise returns the DataTable from
        /// ExecuteDataTable, with strErrorMsg as that call sets it.
        /// </summary>
        DataTable IDao.SelectData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                string strsql = string.Empty;
                DataTable dt;
                // The mode value picks one of three query shapes; if none matches, strsql stays
                // empty and is still handed to ExecuteDataTable at the end.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143773016))
                {
                    strsql = StringTable.ResolveString(143772983) + Users.CompanyID +
                        StringTable.ResolveString(143772849) + ValueConverter.Int(parameters[StringTable.ResolveString(144506018)]) +
                        StringTable.ResolveString(143286483) + ValueConverter.Int(parameters[StringTable.ResolveString(144506034)]) +
                        StringTable.ResolveString(143290360);
                    // The extra text clause is appended only when the flag converts to false; when
                    // it converts to true the query goes without that clause.
                    if (!ValueConverter.Bool(parameters[StringTable.ResolveString(144446586)]))
                    {
                        strsql = strsql + StringTable.ResolveString(143772823) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143772480)]) + StringTable.ResolveString(143290360);
                    }
                    // This tail is added whether or not the optional clause was appended, so it
                    // always ends the query.
                    strsql = strsql + StringTable.ResolveString(143772507);
                }

                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144505600))
                {
                    strsql = StringTable.ResolveString(143772439) + Users.CompanyID;
                    strsql += StringTable.ResolveString(143772408) + ValueConverter.Int(parameters[StringTable.ResolveString(143772377)]);
                    strsql += StringTable.ResolveString(143772337) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(144492047)]);
                    strsql += StringTable.ResolveString(143772306) + ValueConverter.Int(parameters[StringTable.ResolveString(143008580)]);
                    strsql += StringTable.ResolveString(143772075);
                    strsql += StringTable.ResolveString(143771790);

                    // This first query runs only to fetch a row whose columns feed the second
                    // query; its DataTable is dropped when a row comes back.
                    dt = objmda.ExecuteDataTable(strsql, out strErrorMsg);
                    // With no rows, strsql is left as the lookup query, so the final
                    // ExecuteDataTable runs it a second time and returns its empty result.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow drFirst = dt.Rows[0];
                        // The second query is built from the first row alone, and later rows of
                        // the lookup are ignored. The same text parameter, the same int parameter
                        // and Users.CompanyID appear in three groups, each mixed with different
                        // drFirst columns.
                        strsql = StringTable.ResolveString(143775685) + ValueConverter.Int(drFirst[StringTable.ResolveString(143775263)]);
                        strsql += StringTable.ResolveString(143775466) + ValueConverter.Str(drFirst[StringTable.ResolveString(142860218)]);
                        strsql += StringTable.ResolveString(143775407) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(144492047)]);
                        strsql += StringTable.ResolveString(143775151) + ValueConverter.Int(parameters[StringTable.ResolveString(143772377)]);
                        strsql += StringTable.ResolveString(143775115) + Users.CompanyID;
                        strsql += StringTable.ResolveString(143774800) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774758)]);
                        strsql += StringTable.ResolveString(143774783) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774966)]);
                        strsql += StringTable.ResolveString(143774915) + ValueConverter.Str(drFirst[StringTable.ResolveString(143427270)]);
                        strsql += StringTable.ResolveString(143774890) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774966)]);
                        strsql += StringTable.ResolveString(143774540) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(144492047)]);
                        strsql += StringTable.ResolveString(143774616) + ValueConverter.Int(parameters[StringTable.ResolveString(143772377)]);
                        strsql += StringTable.ResolveString(143775115) + Users.CompanyID;
                        strsql += StringTable.ResolveString(143169504) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774758)]);
                        // The drFirst column converted with ValueConverter.Str a few lines above
                        // is converted here with ValueConverter.Int instead.
                        strsql += StringTable.ResolveString(143774279) + ValueConverter.Int(drFirst[StringTable.ResolveString(143427270)]);
                        strsql += StringTable.ResolveString(143774211) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774389)]);
                        strsql += StringTable.ResolveString(143774339) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(144492047)]);
                        strsql += StringTable.ResolveString(143775151) + ValueConverter.Int(parameters[StringTable.ResolveString(143772377)]);
                        strsql += StringTable.ResolveString(143775115) + Users.CompanyID;
                        strsql += StringTable.ResolveString(143774800) + ValueConverter.Str(drFirst[StringTable.ResolveString(143774758)]);
                        strsql += StringTable.ResolveString(143774279) + ValueConverter.Int(drFirst[StringTable.ResolveString(143427270)]);
                        strsql += StringTable.ResolveString(143774172) + ValueConverter.Int(drFirst[StringTable.ResolveString(143773704)]);
                        strsql += StringTable.ResolveString(143775466) + ValueConverter.Str(drFirst[StringTable.ResolveString(142860218)]);
                        strsql += StringTable.ResolveString(143288107);
                    }
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143773727))
                {
                    // Third mode: a single int id from the parameters plus Users.CompanyID.
                    strsql = StringTable.ResolveString(143773943) + ValueConverter.Int(parameters[StringTable.ResolveString(143777663)]);
                    strsql += StringTable.ResolveString(143777611) + Users.CompanyID;
                }

                // Single exit for all three modes: whatever strsql holds at this point is executed
                // and returned.
                dt = objmda.ExecuteDataTable(strsql, out strErrorMsg);

                return dt;
            }

            return null;
        }


        /// <summary>
        /// Returns the UpdateDB result for the whole batch, or 0 if parm is not a HybridDictionary.
        /// </summary>
        int IDao.InsertData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            if (parm is HybridDictionary)
            {
                HybridDictionary dicpParams = (HybridDictionary)parm;
                string strqry; string strqry1 = string.Empty;
                // This prefix holds Users.CompanyID and an int id from the parameters. It is
                // written once, at the start of the statement, and every row group is appended
                // after it.
                strqry = StringTable.ResolveString(143777586) + Users.CompanyID + StringTable.ResolveString(143777714) + ValueConverter.Int(dicpParams[StringTable.ResolveString(143777663)]) + StringTable.ResolveString(143290841);
                // The array is required: a missing key casts to null and GetUpperBound then
                // throws. It also needs at least eight columns, or obj[i, 7] throws
                // IndexOutOfRangeException.
                object[,] obj = (object[,])dicpParams[StringTable.ResolveString(142879536)];
                // GetUpperBound(0) is the last row index, so a 3-row array runs i = 0, 1, 2. With
                // zero rows it is -1, the loop never runs and only the prefix is sent.
                for (int i = 0; i <= obj.GetUpperBound(0); i++)
                {
                    strqry1 = strqry;
                    // Each row adds eight ValueConverter.Flt values joined by one separator
                    // fragment and ended by a closing fragment. For two rows the statement is the
                    // prefix, then group 0, then group 1.
                    strqry1 = strqry1 + StringTable.ResolveString(143777686) + ValueConverter.Flt(obj[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 1]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 2]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 3]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 4]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 5]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 6]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 7]) + StringTable.ResolveString(143141830);
                    strqry = strqry1;
                }
                // Every row goes to the database in this single UpdateDB call.
                return (objmda.UpdateDB(strqry, out strErrorMsg));

            }
            return 0;
        }

        /// <summary>
        /// Builds the batch the same way as InsertData; only the fragment closing the prefix
        /// differs, so a change to the row format has to be made in both methods.
        /// </summary>
        int IDao.UpdateData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            if (parm is HybridDictionary)
            {
                HybridDictionary dicpParams = (HybridDictionary)parm;
                string strqry; string strqry1 = string.Empty;
                // Differs from the insert prefix only in its last fragment.
                strqry = StringTable.ResolveString(143777586) + Users.CompanyID + StringTable.ResolveString(143777714) + ValueConverter.Int(dicpParams[StringTable.ResolveString(143777663)]) + StringTable.ResolveString(143777457);
                object[,] obj = (object[,])dicpParams[StringTable.ResolveString(142879536)];
                for (int i = 0; i <= obj.GetUpperBound(0); i++)
                {
                    strqry1 = strqry;
                    strqry1 = strqry1 + StringTable.ResolveString(143777686) + ValueConverter.Flt(obj[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 1]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 2]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 3]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 4]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 5]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 6]) + StringTable.ResolveString(143288297) + ValueConverter.Flt(obj[i, 7]) + StringTable.ResolveString(143141830);
                    strqry = strqry1;
                }
                return (objmda.UpdateDB(strqry, out strErrorMsg));
            }
            return 0;
        }
        #endregion
        #endregion



    }
}
