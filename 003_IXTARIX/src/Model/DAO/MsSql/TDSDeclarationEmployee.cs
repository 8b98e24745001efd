/*
 * Supplies data for TDS declaration employee screens from a HybridDictionary keyed by
 * operationName, running each query on the shared MSDataTier. SelectObject builds a filtered,
 * sorted table query from UpdateTDSDeclarationEmployee.selectPre and the same from/where fragments
 * that TDSComputation uses. SelectData runs a caller-supplied grid query. SelectDataSet appends a
 * run of statements to a caller-supplied query, keyed by MAIN_PID, YEAR, TAN_REGISTRATION_PID and
 * the session company. Every method returns null for non-dictionary input, and SelectObject and
 * SelectData also return null for an unmatched operation.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Model.DAO;


namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSDeclarationEmployee : BaseDao, IDao
    {
        /// <summary>
        /// Shared data tier for all queries here.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public TDSDeclarationEmployee()
        {

        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted literal; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region "IDAO Members"
        /// <summary>
        /// The matched branch returns a DataTable typed as object.
        /// </summary>
        object IDao.SelectObject(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;
                string strQuery = string.Empty;
                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateNISMISDETAILS)
                {
                    // Starts from selectPre instead of the NISMISselect prefix, then uses the same
                    // from, where and company fragments as the computation query.
                    strQuery = UpdateTDSDeclarationEmployee.selectPre + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus + UpdateQuery.NISMISfrom;
                    strQuery = string.Concat(strQuery, UpdateQuery.NISMISwhere, EasyPay.Users.CompanyID);
                    // MONTH comes before TAN_REGISTRATION_PID, then NISMISandPost and condPlus;
                    // e.g. month 4, TAN 12 gives NISMISyearmonth + "4" + NISMISand + "12" +
                    // NISMISandPost + condPlus.
                    strQuery += UpdateQuery.NISMISyearmonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.NISMISand + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateQuery.NISMISandPost
                        + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    // Added only when YEAR is non-empty text. The value is quoted through SqlText,
                    // with UpdateBankBSRDuplicateCode.CodeEmptyChallanSerialNumber before it and
                    // NISMISfilterPost after it.
                    if (Conversion.C.Str(paramValues[TDSQueryConstants.YEAR]) != string.Empty)
                    {
                        strQuery += UpdateBankBSRDuplicateCode.CodeEmptyChallanSerialNumber + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.YEAR])) + UpdateQuery.NISMISfilterPost;
                    }
                    // orderPlus goes before the session's sort text, which comes last.
                    strQuery += EasyPay.Model.DAO.MsSql.QueryConstants.orderPlus + EasyPay.Users.QuerySortStatement;
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }

            }
            return null;

        }

        /// <summary>
        /// Runs the caller's operationQueries unchanged for updateEmployeeGridData; other input
        /// returns null.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;
                string strQuery = string.Empty;

                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateEmployeeGridData)
                {
                    strQuery = Conversion.C.Str(paramValues[TDSQueryConstants.operationQueries]);
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }
            }
            return null;



        }

        /// <summary>
        /// Extends the caller's query with declaration statements, so a single call fills a
        /// DataSet.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;
                string strQuery = string.Empty;

                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateAllDetails)
                {
                    strQuery = Conversion.C.Str(paramValues[TDSQueryConstants.operationQueries]);
                    string strTrim = strQuery;
                    var chars = ";".ToCharArray();
                    // Trailing semicolons are removed so the text ends at its last clause before
                    // detailsPre is appended.
                    strQuery = strTrim.TrimEnd(chars);

                    // MAIN_PID is repeated in many places, including after detailsPre,
                    // detailsMonth, andMonth, intChallanMonth and remarksMonth. YEAR fills the
                    // slots after andYear and the year fragments, and the company always comes
                    // from EasyPay.Users. The batch ends with querySeparator, and each value sits
                    // between its own pair of constants, so keep those pairs together when
                    // editing.
                    strQuery = string.Concat(strQuery, UpdateTDSDeclarationEmployee.detailsPre + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSDeclarationEmployee.detailsCompany + EasyPay.Users.CompanyID
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSDeclarationEmployee.detailsMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtForwardingadvicePre + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.detailsTan + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSComputation.dtChallanbankMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSDeclarationEmployee.detailsCompanyTan + EasyPay.Users.CompanyID
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateQuery.andMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanPre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanAnd + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtChallanPost + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSComputation.dtIntchallanDetailsPre + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.intChallanTan + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSDeclarationEmployee.intChallanYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateQuery.andMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSDeclarationEmployee.intChallanMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSDeclarationEmployee.intChallanMonthPost + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSComputation.dtIntchallanDetailsPost + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.remarksPre + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.remarksAnd + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSDeclarationEmployee.remarksMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSComputation.dtIntchallanDetailsPost + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.remarksCompany + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.remarksYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSDeclarationEmployee.remarksYearMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MAIN_PID])
                        + UpdateTDSComputation.dtIntchallanDetailsPost + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.remarksCompany + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.usernamePre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSDeclarationEmployee.username + EasyPay.Users.CompanyID
                        + UpdateTDSDeclarationEmployee.usernameYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateQuery.querySeparator);
                }

                // The combined text runs in one ExecuteDataSet call, and its error text replaces
                // the empty pErrorMsg.
                return msDataTier.ExecuteDataSet(strQuery, out pErrorMsg);
            }

            // Non-dictionary input returns null without a query.
            return null;
        }
        #endregion


    }
}
