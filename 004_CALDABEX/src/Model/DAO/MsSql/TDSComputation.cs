/*
 * Produces the rows used for tax-deduction computation through a per-instance MSDataTier,
 * dispatching on the EXECUTION_TYPE entry of a HybridDictionary. SelectObject builds a filtered
 * employee listing, and SelectData runs a query text supplied by the caller unchanged.
 * SelectDataSet takes that same caller-supplied query, strips trailing semicolons and appends a
 * long chain of join and filter fragments. The chain is filled with the year, employee pid, TAN
 * registration pid and Users.CompanyID, so the caller's query and the Literals fragments must
 * agree on where each value lands.
 */
#region NameSpaces...
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
#endregion

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Description : Interact with Database for TDS computation specific queries
    /// </summary>
    public class TDSComputation : BaseDao, IDao
    {
        #region Variable Declaration

        /// <summary>
        /// Each TDSComputation holds its own data tier; all three read methods run their text
        /// through it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        // #################################################################################################
        #region Constructor
        /// <summary>
        /// Constructor of TDSComputation class
        /// </summary>
        public TDSComputation()
            : base()
        {
        }

        #endregion

        #region IDao Members

        #region SelectObject
        Object IDao.SelectObject(object criteria, out string message)
        {
            message = string.Empty;
            if (criteria is HybridDictionary)
            {
                #region declaration

                HybridDictionary hdic = (HybridDictionary)criteria;
                string query = string.Empty;

                #endregion

                #region selectEmployee
                // SelectObject answers only SELECT_TDS_EMPLOYEE_TDS and returns a DataTable typed
                // as object, so callers must cast the result.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.SELECT_TDS_EMPLOYEE_TDS)
                {

                    // The base listing is followed by the company, then the year from
                    // TDS_EMPLOYEE_YEAR, then the TAN registration pid. CLOSE_TDS_FILTER and
                    // condPlus end the fixed filter before any optional part.
                    query = Literals.SELECT_TDS_EMPLOYEE_FROM_TDS + QueryConstants.sqlPlus + Literals.WHERE_TDS_YEAR;
                    query = query + Literals.AND_TDS_COMPANY_ID
                        + Users.CompanyID;
                    query = query
                    + Literals.AND_TDS_YEAR
                    + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_YEAR]) +
                    Literals.AND_TDS_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                    + Literals.CLOSE_TDS_FILTER
                    + QueryConstants.condPlus;

                    // The employee filter is added only for a non-empty TDS_EMPLOYEE_EMP_PID. The
                    // value is escaped and closed with END_QUOTE because the fragment opens a
                    // quoted literal.
                    if (Conversion.C.Str(hdic[Literals.TDS_EMPLOYEE_EMP_PID]) != string.Empty)
                    {
                        query = query + Literals.AND_EMPLOYEE_ID + SqlEscape(Conversion.C.Str(hdic[Literals.TDS_EMPLOYEE_EMP_PID])) + Literals.END_QUOTE;
                    }
                    // The sort statement from Users must be last so it follows every filter.
                    query += Users.QuerySortStatement;

                    return dataTier.ExecuteDataTable(query, out message);
                }
                #endregion
            }
            return null;
        }
        #endregion

        #region SelectData
        DataTable IDao.SelectData(object criteria, out string message)
        {
            message = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)criteria;

                string query = string.Empty;

                #region ShowDatewise
                // The whole query comes from the TDS_COMPUTATION_QUERY entry and runs as given;
                // nothing from Users is added here.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.TDS_COMPUTATION_SELECT_MONTH)
                {

                    query = Conversion.C.Str(hdic[Literals.TDS_COMPUTATION_QUERY]); ;
                    return dataTier.ExecuteDataTable(query, out message);

                }
                #endregion
            }

            return null;
        }
        #endregion

        #region SelectDataset
        DataSet IDao.SelectDataSet(object criteria, out string message)
        {
            message = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)criteria;

                string query = string.Empty;

                #region TDS_COMPUTATION_SELECT_FolderForDate
                // TDSDD_ extends the caller's query with the computation joins;
                // SELECT_TDS_PARTICULAR runs the caller's query alone.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.TDS_COMPUTATION_TDSDD_)
                {

                    string computationQuery = Conversion.C.Str(hdic[Literals.TDS_COMPUTATION_QUERY]);
                    // TrimEnd removes every trailing semicolon, so "SELECT ... ;;" ends at "...".
                    // Without it, the fragments appended next would follow a statement terminator
                    // instead of continuing the same statement.
                    computationQuery = computationQuery.TrimEnd(';');

                    // The year, employee pid, TAN registration pid and company ID are each
                    // repeated many times, every value directly after the fragment that opens its
                    // slot. Fragments such as INNER_JOIN_PQ, AND_COMPANY_ID and AND_TAN_REG_PID
                    // are reused at several points, so removing or moving one pair shifts every
                    // later value into the wrong slot. ORDER_BY_INCOME closes the statement.
                    query = computationQuery
                           + Literals.CHECK_YEAR + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_DEPT_COMP_UNIT_PID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.CHECK_TDS_COMPANY_ID + Users.CompanyID
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.CURRENT_CTC_SELECT_ID + Users.CompanyID
                           + Literals.JOIN_DEFAULT_CTC + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.EMPLOYEE_EMPLOYEE_SELECT_ID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.CTC_VALUES + Users.CompanyID
                           + Literals.JOIN_DEFAULT_CTC + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.AND_DEPT_COMP_UNIT_PID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.AND_UPPER_CURRENT_CTC + Users.CompanyID
                           + Literals.UPPER_DEFAULT_CTC + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.AND_DEPT_COMP_UNIT_PID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.JOIN_COMPANY + Users.CompanyID
                           + Literals.INNER_JOIN_ID + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.JOIN_CTC + Users.CompanyID
                           + Literals.AND_DEPT_COMP_UNIT_PID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_CTC + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.JOIN_FH + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.INNER_JOIN_PC + Users.CompanyID
                           + Literals.JOIN_PREV + Users.CompanyID
                           + Literals.INNER_JOIN_PC_PREV + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_COMPANY_ID + Users.CompanyID
                           + Literals.JOIN_PQ + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_PQ + Users.CompanyID
                           + Literals.JOIN_PW + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.INNER_JOIN_PW + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_COMPANY_ID + Users.CompanyID
                           + Literals.JOIN_EMPLOYEE_HEALTH + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_PQ + Users.CompanyID
                           + Literals.JOIN_EMPLOYEE_HEALTH_COMPANY + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_COMPANY_ID + Users.CompanyID
                           + Literals.JOIN_EMPLOYEE_VALUE + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_PQ + Users.CompanyID
                           + Literals.JOIN_INCOME + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_INCOME + Users.CompanyID
                           + Literals.JOIN_EMPLOYEE_VALUE_ID + Users.CompanyID
                           + Literals.AND_DEPT_COMP_UNIT_PID + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.INNER_JOIN_CTC + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.AND_TAN_REG_PID + Conversion.C.Int(hdic[Literals.TDS_TAN_REG_PID])
                           + Literals.OFFICE + Conversion.C.Int(hdic[Literals.TDS_EMPLOYEE_EMP_PID])
                           + Literals.JOIN_COMPANY + Users.CompanyID
                           + Literals.INNER_JOIN_ID + Conversion.C.Int(hdic[Literals.TDS_YEAR])
                           + Literals.ORDER_BY_INCOME;
                }
                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.SELECT_TDS_PARTICULAR)
                {

                    // The same semicolon trimming is applied even though nothing is appended, so
                    // the caller's text is run exactly as given apart from trailing semicolons.
                    string computationQuery = Conversion.C.Str(hdic[Literals.TDS_COMPUTATION_QUERY]);
                    computationQuery = computationQuery.TrimEnd(';');

                    query = computationQuery;
                }
                #endregion

                // Both dataset branches end here, and the result is returned as a DataSet.
                return dataTier.ExecuteDataSet(query, out message);
            }

            // Non-HybridDictionary criteria return null without a database call.
            return null;
        }
        #endregion

        #endregion

        #region Helpers
        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null value is returned unchanged; otherwise every single quote is doubled, turning
            // A'B into A''B.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
