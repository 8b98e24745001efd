/*
 * Fetches data for TDS computation from a HybridDictionary keyed by operationName, running every
 * query on the shared MSDataTier. SelectObject builds a table query filtered by month, TAN
 * registration and an optional year, then sorted by the session's QuerySortStatement. SelectData
 * runs a caller-supplied grid query as-is. SelectDataSet takes a caller-supplied query and appends
 * a long run of further statements keyed by company, month, year and TAN registration, returning
 * one DataSet. Every company value this class appends comes from EasyPay.Users, not from the
 * parameters.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSComputation : BaseDao, IDao
    {
        /// <summary>
        /// Shared data tier used by all three methods.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public TDSComputation()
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
        /// Although declared as object, the matched branch returns a DataTable; other input returns
        /// null.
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
                    // The select list, QueryConstants.sqlPlus and the from clause come first,
                    // followed by the where fragment and the company.
                    strQuery = UpdateQuery.NISMISselect + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus + UpdateQuery.NISMISfrom;
                    strQuery = string.Concat(strQuery, UpdateQuery.NISMISwhere, EasyPay.Users.CompanyID);
                    // MONTH and TAN_REGISTRATION_PID follow in that order, then condPlus; e.g.
                    // month 4, TAN 12 gives NISMISyearmonth + "4" + NISMISand + "12" +
                    // NISMISandPost + condPlus.
                    strQuery += UpdateQuery.NISMISyearmonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.NISMISand + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateQuery.NISMISandPost
                        + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    // YEAR is tested as text, so an empty or missing value skips this filter.
                    // Otherwise the value is quoted through SqlText between NISMISfilterPre and
                    // NISMISfilterPost.
                    if (Conversion.C.Str(paramValues[TDSQueryConstants.YEAR]) != string.Empty)
                    {
                        strQuery += UpdateQuery.NISMISfilterPre + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.YEAR])) + UpdateQuery.NISMISfilterPost;
                    }
                    // The session's sort text is appended last, after any year filter.
                    strQuery += EasyPay.Users.QuerySortStatement;
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }

            }

            return null;
        }

        /// <summary>
        /// Runs the caller's operationQueries text unchanged for updateEmployeeGridData; other
        /// input returns null.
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
        /// Extends the caller's query with more statements, so a single call fills a DataSet.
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
                    // Trailing semicolons are stripped so the text ends at its last clause before
                    // the fragments are appended; e.g. "SELECT ...;;" becomes "SELECT ...".
                    strQuery = strTrim.TrimEnd(chars);

                    // The sections follow the constant names: month, challan bank, forwarding
                    // advice, challan, interest challan details, checkbook details, exempted,
                    // attachment, transfer, employee details and final total. MONTH, YEAR and
                    // TAN_REGISTRATION_PID come from the request and are repeated many times. Each
                    // value sits between a pair of UpdateTDSComputation or UpdateQuery fragments,
                    // so when editing one section, keep that pair and its value together.
                    strQuery = string.Concat(strQuery, UpdateTDSComputation.dtMonthPre + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanbankPre + EasyPay.Users.CompanyID
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSComputation.dtChallanbankPost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtChallanbankMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSComputation.dtChallanbankYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtForwardingadvicePre + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtChallanbankMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtForwardingadvicePost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtForwardingadviceAnd + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanPre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanAnd + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtChallanPost + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateTDSComputation.dtIntchallanDetailsPre + EasyPay.Users.CompanyID
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateQuery.andMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSComputation.dtIntchallanDetailsAnd + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateTDSComputation.dtIntchallanDetailsPost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtICheckbookdetailsPre + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtICheckbookdetailsPost + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtExemptedPre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtExemptedPost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtAttachment + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateTDSComputation.dtTransferPre + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtTransferPost + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtExemptedPost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtEmployeeDetails + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtFinalTotalPre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtExemptedPost + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtFinalTotalWherePre + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateQuery.andCompanyIDEnd + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtFinalTotalWherePost + EasyPay.Users.CompanyID
                        + UpdateQuery.andYear + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateQuery.andMonth + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + UpdateTDSComputation.dtFinalTotalWherePre2 + Conversion.C.Int(paramValues[TDSQueryConstants.YEAR])
                        + UpdateTDSComputation.dtChallanAnd + EasyPay.Users.CompanyID
                        + UpdateTDSComputation.dtChallanPost + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH])
                        + UpdateTDSComputation.dtFinalTotalWherePost2);
                }

                // The combined text runs in one ExecuteDataSet call, and its error text replaces
                // the empty pErrorMsg.
                return msDataTier.ExecuteDataSet(strQuery, out pErrorMsg);
            }

            // Non-dictionary input returns null without touching the database.
            return null;
        }
        #endregion

    }
}
