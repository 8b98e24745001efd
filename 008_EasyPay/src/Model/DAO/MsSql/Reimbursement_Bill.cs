/*
 * Reads and writes reimbursement main records and their bill detail rows through one MSDataTier
 * per instance, dispatching on ParameterKeyNames.strQuery. SelectData maps six query names to
 * queries, each of which returns as soon as its name matches. InsertData builds one batch: a
 * main-row statement, a joining fragment, one segment per row of a string[,] detail array, and a
 * closing fragment whose scalar result is returned as an int. UpdateData builds a batch of a
 * main-row statement, a statement keyed by the reimbursement number, then the detail segments, and
 * returns UpdateDB's result.
 */
using System; 
using System.Collections.Specialized; 
using System.Data; 
using System.Data.SqlClient; 
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{    
    public class Reimbursement_Bill:BaseDao , IDao
    {
        #region Global Variables
        DAL.MSDataTier _dbTier = new DAL.MSDataTier();
        #endregion
        #region Constructors
        public Reimbursement_Bill ()
        {
        }
        #endregion
        /// <summary>
        /// The checks are separate ifs, but each returns, so the first match wins. An unmatched
        /// name or non-dictionary input returns null.
        /// </summary>
        System.Data.DataTable IDao.SelectData( object objParameters, out System.String strErrorMessage )
        {
            strErrorMessage = String.Empty;
            if(objParameters is System.Collections.Specialized.HybridDictionary )
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary ) objParameters );
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetMainReimbursement)
                {
                    string strQuery = "Select * from e_Reim_Detail_Bill where ReimbMainNo = " + ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]);
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQSelectMedicalExpenses)
                {
                    string strQuery = StringTable.ResolveString(145571257) + Users.CompanyID;
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetMonthlyClaimCheckPopup)
                {
                    string strQuery = StringTable.ResolveString(145571044) + ValueConverter.Int(objParameter[StringTable.ResolveString(145570664)]) + StringTable.ResolveString(145570681);
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetMedicalExpenses)
                {
                    string strQuery = StringTable.ResolveString(145570613) + Users.CompanyID + StringTable.ResolveString(143686037);
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetReimbursementDetails)
                {
                    string strQuery = StringTable.ResolveString(145570700) + ValueConverter.Int((objParameter[ParameterKeyNames.intEmpNo]));
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
                // Only the three listed view values build text. Any other strViewData leaves
                // strQuery empty, and it still goes to ExecuteDataTable.
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.getReimbursement)
                {
                    string strQuery = string.Empty;
                    if (ValueConverter.Str(objParameter[ParameterKeyNames.strViewData]) == ParameterKeyValues.getMyReq ||
                         ValueConverter.Str(objParameter[ParameterKeyNames.strViewData]) == ParameterKeyValues.getMyTeamReq ||
                         ValueConverter.Str(objParameter[ParameterKeyNames.strViewData]) == ParameterKeyValues.getOtherEmp)
                    {
                        // The reimbursement number is spliced in twice, at the start and near the
                        // end. The employee number and two more integers come between them, each
                        // converted with Int.
                        object[] oReimbursementParams = { StringTable.ResolveString(145570478), ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]),
                                                          StringTable.ResolveString(145570092), Users.CompanyID,
                                                          StringTable.ResolveString(145569831), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                                          StringTable.ResolveString(145569814), ValueConverter.Int(objParameter[StringTable.ResolveString(145569937)]),
                                                          StringTable.ResolveString(145557346), ValueConverter.Int(objParameter[StringTable.ResolveString(145557269)]),
                                                          StringTable.ResolveString(145557275), ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]),
                                                          StringTable.ResolveString(145557112) };
                        strQuery = string.Concat(oReimbursementParams);
                    }
                    return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
                }
            }
            return null;
        }
        int IDao.InsertData( object objParameters , out System.String strErrorMessage )
        {
            strErrorMessage = String.Empty;
            if(objParameters is System.Collections.Specialized.HybridDictionary )
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary ) objParameters );
                // The cast runs before the query name is checked, so any call with a non-null
                // value that is not string[,] throws InvalidCastException. A null value stays null
                // and skips the detail loop.
                string[,] strReimDtlBill = (string[,])objParameter[ParameterKeyNames.arrString];
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQsaveReimbursement)
                {
                    string strQuery;
                    int i;
                    // The main-row values are embedded in a fixed order. Strings go through
                    // StrDBSafe, amounts through Dbl and identifiers through Int, with one value
                    // through DBInt.
                    object[] oInsertParams = { StringTable.ResolveString(145557233), Users.CompanyID,
                                               StringTable.ResolveString(145556782), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556905)]),
                                               StringTable.ResolveString(145556926), Users.CompanyID,
                                               StringTable.ResolveString(145556552), Users.CompanyID,
                                               StringTable.ResolveString(143331851), ValueConverter.Int(objParameter[StringTable.ResolveString(145556265)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(143288297), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556287)]),
                                               StringTable.ResolveString(143127351), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556905)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556233)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556248)]),
                                               StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556470)]),
                                               StringTable.ResolveString(143282923), ValueConverter.Int(objParameter[StringTable.ResolveString(145569937)]),
                                               StringTable.ResolveString(143331851), ValueConverter.DBInt(objParameter[StringTable.ResolveString(144221794)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556416)]),
                                               StringTable.ResolveString(145556434) };
                    strQuery = string.Concat(oInsertParams);
                    strQuery += StringTable.ResolveString(145556412);
                    if (strReimDtlBill != null)
                    {
                        // One segment is added per row of the first dimension: column 0 is read as
                        // an int and column 1 as a double. For {{"7","150.5"},{"9","20"}}, two
                        // segments carry 7/150.5 and 9/20. Columns past index 1 are ignored.
                        for (i = 0; i < strReimDtlBill.GetLength(0); i++)
                        {
                            object o = strQuery;
                            object[] oDetailParams = { o, StringTable.ResolveString(145556040), Users.CompanyID,
                                                       StringTable.ResolveString(145556190), ValueConverter.Int(strReimDtlBill[i, 0]),
                                                       StringTable.ResolveString(143331851), ValueConverter.Dbl(strReimDtlBill[i, 1]),
                                                       StringTable.ResolveString(143332002) };
                            strQuery = string.Concat(oDetailParams);
                        }
                    }
                    strQuery += StringTable.ResolveString(145556137);
                    // The batch runs as a single scalar call, and its first value is converted
                    // with ValueConverter.Int. A batch with no detail rows still runs, with only
                    // the main statement, joiner and closing fragment.
                    return ValueConverter.Int(_dbTier.GetExecuteScalar(strQuery, out strErrorMessage));
                }
            }
            return 0;
        }

        /// <summary>
        /// The detail array is cast the same way as in InsertData, before the name check. A null
        /// array leaves the batch with only its first two statements.
        /// </summary>
        int IDao.UpdateData( object objParameters , out System.String strErrorMessage )
        {
            strErrorMessage = String.Empty;
            if(objParameters is System.Collections.Specialized.HybridDictionary )
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary ) objParameters );
                string[,] strReimDtlBill = (string[,])objParameter[ParameterKeyNames.arrString];
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQUpdateReimbursement)
                {
                    string strQuery;
                    int i;
                    // Unlike the insert, the main statement ends with the reimbursement number.
                    // That number identifies which existing row the new values apply to.
                    object[] oUpdateParams = { StringTable.ResolveString(145556116), Users.CompanyID,
                                               StringTable.ResolveString(145555779), ValueConverter.Int(objParameter[StringTable.ResolveString(145556265)]),
                                               StringTable.ResolveString(144222426), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(145555744), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556287)]),
                                               StringTable.ResolveString(145555722), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556905)]),
                                               StringTable.ResolveString(145555946), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556233)]),
                                               StringTable.ResolveString(145555925), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556248)]),
                                               StringTable.ResolveString(145555902), ValueConverter.Dbl(objParameter[StringTable.ResolveString(145556416)]),
                                               StringTable.ResolveString(145555559), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145556470)]),
                                               StringTable.ResolveString(145555520), ValueConverter.Int(objParameter[StringTable.ResolveString(145569937)]),
                                               StringTable.ResolveString(144063524), ValueConverter.DBInt(objParameter[StringTable.ResolveString(144221794)]),
                                               StringTable.ResolveString(145555544), ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]),
                                               StringTable.ResolveString(143290841) };
                    strQuery = string.Concat(oUpdateParams);
                    object o = strQuery;
                    // This second statement uses only the reimbursement number. It always precedes
                    // the detail segments in the batch.
                    object[] oDeleteParams = { o, StringTable.ResolveString(145555460), ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]), StringTable.ResolveString(143290841) };
                    strQuery = string.Concat(oDeleteParams);
                    if (strReimDtlBill != null)
                    {
                        for (i = 0; i < strReimDtlBill.GetLength(0); i++)
                        {
                            object oDetail = strQuery;
                            // Each detail segment here embeds the reimbursement number explicitly,
                            // along with the company ID and the row's int and double values. The
                            // insert's detail segments do not include that number.
                            object[] oDetailParams = { oDetail, StringTable.ResolveString(145556040), Users.CompanyID,
                                                       StringTable.ResolveString(143288297), ValueConverter.Int(objParameter[ParameterKeyNames.intReimbursementNo]),
                                                       StringTable.ResolveString(143331851), ValueConverter.Int(strReimDtlBill[i, 0]),
                                                       StringTable.ResolveString(143331851), ValueConverter.Dbl(strReimDtlBill[i, 1]),
                                                       StringTable.ResolveString(143332002) };
                            strQuery = string.Concat(oDetailParams);
                        }
                    }
                    // The whole batch runs in one UpdateDB call, and that call's return value is
                    // passed back to the caller.
                    return _dbTier.UpdateDB(strQuery, out strErrorMessage);
                }
            } 
            return 0;
        }
    }
}
