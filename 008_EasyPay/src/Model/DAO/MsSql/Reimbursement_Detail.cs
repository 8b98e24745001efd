/*
 * Reads, updates and inserts reimbursement detail rows through one MSDataTier per instance,
 * choosing by ParameterKeyNames.strQuery. SelectData builds the same fragment sequence as the
 * attachment DAO's save query but ends with a different resolved tail and key. UpdateData rewrites
 * five values, filtered by company and reimbursement number. InsertData adds one row in which a
 * date is formatted with a resolved format string. Non-dictionary input or an unmatched name gives
 * null or 0.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_Detail : BaseDao, IDao
    {
        #region Global Variables
        DAL.MSDataTier _dbTier = new DAL.MSDataTier();
        #endregion

        #region Constructors
        public Reimbursement_Detail()
        {
        }
        #endregion
        System.Data.DataTable IDao.SelectData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;
            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);

                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == StringTable.ResolveString(145555659))
                {
                    strQuery = StringTable.ResolveString(143228316);
                    strQuery += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    // As in the attachment query, the optional fragment is added only when the key
                    // exists and converts to a value above 0.
                    if (objParameter.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(objParameter[StringTable.ResolveString(143362035)]) > 0)
                    {
                        strQuery += StringTable.ResolveString(143893919) + ValueConverter.Int(objParameter[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    strQuery += StringTable.ResolveString(145555674) + ValueConverter.Int(objParameter[StringTable.ResolveString(143333753)]);
                    return _dbTier.ExecuteDataTable( strQuery , out strErrorMessage );                    
                }
            }
            return null;
             
        }

        int IDao.UpdateData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;
            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);
                int iReturn = 0;

                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SqlUpdateReimbursementDetails)
                {
                    // All five values go through StrDBSafe here, including two that InsertData
                    // converts with Date and Dbl. The update therefore embeds their text exactly
                    // as supplied.
                    strQuery = StringTable.ResolveString(145559377) + ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143153214)]) +
                               StringTable.ResolveString(145559528) + ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139133)]) +
                               StringTable.ResolveString(145559460) + ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139087)]) +
                               StringTable.ResolveString(145559443) + ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139096)]) +
                               StringTable.ResolveString(145559119) + ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143310747)]) +
                               StringTable.ResolveString(145559100) + Users.CompanyID +
                               StringTable.ResolveString(145559284) + ValueConverter.Int(objParameter[ParameterKeyNames.iReimbursementNo]);

                    // Returns UpdateDB's result for this single statement. The other names fall
                    // through to 0.
                    iReturn = _dbTier.UpdateDB(strQuery, out strErrorMessage);
                    return iReturn;
                }
                return iReturn;
            }
            return 0;
        }

        int IDao.InsertData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;
            int iReturn = 0;
            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);
                
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SqlInsertReimbursementDetails)
                {
                    // The date value is converted with ValueConverter.Date and formatted by a
                    // resolved format string, which fixes how it appears in the SQL. The value
                    // under one key is spliced in twice. The amount goes through Dbl and the
                    // company ID ends the value list.
                    object[] oInsertParams = { StringTable.ResolveString(145559243), ValueConverter.Int(objParameter[StringTable.ResolveString(143139109)]),
                                               StringTable.ResolveString(143282692), ValueConverter.Date(objParameter[StringTable.ResolveString(143153214)]).ToString(StringTable.ResolveString(143271232)),
                                               StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139133)]),
                                               StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139087)]),
                                               StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143139096)]),
                                               StringTable.ResolveString(143282923), ValueConverter.Dbl(objParameter[StringTable.ResolveString(143310747)]),
                                               StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143339317)]),
                                               StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143339317)]),
                                               StringTable.ResolveString(143282923), Users.CompanyID,
                                               StringTable.ResolveString(143290113) };
                    strQuery = string.Concat(oInsertParams);
                    iReturn = _dbTier.UpdateDB(strQuery, out strErrorMessage);
                }
            }
            // iReturn stays 0 unless the insert branch ran. In that case it holds UpdateDB's
            // result.
            return iReturn;
        }

    }
}
