/*
 * Builds SQL text for tax-deduction challan records from a HybridDictionary of criteria and runs
 * it through a per-instance MSDataTier. Each IDao method reads the EXECUTION_TYPE entry and picks
 * one branch by comparing it with a Literals constant. It then concatenates Literals fragments
 * with the caller's values and with the static Users.CompanyID and Users.TanRegistrationPid.
 * Free-text values pass through SqlEscape before they are spliced inside quotes, and the other
 * caller values go through Conversion.C.Int. Criteria that are not a HybridDictionary, or an
 * unmatched execution type, give null from SelectData and 0 from InsertData and DeleteData.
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
    /// Description : Interact with Database for TDS challan specific queries
    /// </summary>
    public class TDSChallan : BaseDao, IDao
    {

        #region Variable Declaration

        /// <summary>
        /// Each TDSChallan owns its own data tier, and every query in this class goes through it:
        /// scalar, table or update. Its out message replaces the empty message set at the start of
        /// each method.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        // #################################################################################################
        #region Constructor
        /// <summary>
        /// Constructor of TDSChallan class
        /// </summary>
        public TDSChallan()
            : base()
        {
        }

        #endregion

        #region IDao Members

        /// <summary>
        /// Selects data from the database
        /// </summary>
        /// <param name="criteria">object of criteria</param>
        /// <returns>status</returns>
        #region SelectData
        DataTable IDao.SelectData(object criteria, out string message)
        {
            // Set first so that every early return, including the null returns, leaves the caller
            // an assigned, empty message; C# requires an out parameter to be assigned on every
            // path.
            message = string.Empty;
            // Only a HybridDictionary is understood; any other object, including null, falls to
            // the final else and returns null without touching the database.
            if (criteria is HybridDictionary)
            {
                #region declaration
                HybridDictionary hdic = (HybridDictionary)criteria;

                string queries, q;
                string queryAdd;
                #endregion
                #region CheckChallanExist
                // CHECK mode first looks up the challan ID for the current company, the passed TAN
                // registration pid and the year. It builds a search only when that lookup gives
                // something other than Literals.INEXISTED_ID.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.CHECK)
                {
                    string querylink = "";

                    #region link
                    querylink = "select CHALLAN_ID from TDS_CHALLAN where COMPANY_ID = "
                               + Users.CompanyID
                               + Literals.AND_TAN_REG_PID
                               + Conversion.C.Int(hdic[Literals.CHALLAN_TAN_REG_PID])
                               + Literals.AND_YEAR
                               + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR])
                               + Literals.CHALLAN_EXIST_CLOSE;
                    #endregion

                    // The scalar result is wrapped between the "#ID# : " prefix and a closing
                    // single quote. The comparison below is made against this whole wrapped text,
                    // and the same text is spliced into the search query after SELECT_CHALLAN or
                    // SELECT_CHALLAN_BY_NO.
                    string idAlloted = "#ID# : " + Conversion.C.Str(dataTier.GetExecuteScalar(querylink, out message)) + Literals.SINGLE_QUOTE;

                    // When the wrapped value equals Literals.INEXISTED_ID, no search is built and
                    // null is returned. From the return value alone, the caller cannot tell this
                    // apart from an unsupported execution type.
                    if (idAlloted != Literals.INEXISTED_ID)
                    {
                        queries = string.Empty;
                        // An empty CHALLAN_NO selects the search by company, TAN registration,
                        // year and optional bank filters; any other value selects the search keyed
                        // on the challan number.
                        if (Conversion.C.Str(hdic[Literals.CHALLAN_NO]) == string.Empty)
                        {
                            // The company ID is repeated after each alias fragment, and the year
                            // appears twice, after AND_YEAR and after AND_T_YEAR. The passed TAN
                            // registration pid and Users.TanRegistrationPid are both used, so
                            // changing one filter usually means changing its twin.
                            queries = Literals.CHALLAN_SELECT_PREFIX
                            + QueryConstants.sqlPlus
                            + Literals.SELECT_CHALLAN
                            + idAlloted
                            + Literals.WHERE_COMPANY_ID
                            + Users.CompanyID
                            + Literals.AND_C_COMPANY_ID
                            + Users.CompanyID
                            + Literals.AND_CHALLAN_TAN_REG_PID
                            + Conversion.C.Int(hdic[Literals.CHALLAN_TAN_REG_PID])
                            + Literals.AND_T_COMPANY_ID
                            + Users.CompanyID
                            + Literals.AND_TAN_REG_PID
                            + Users.TanRegistrationPid
                            + Literals.AND_YEAR
                            + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR])
                            + Literals.AND_T_YEAR
                            + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR])
                            + Literals.AND_TDS_CHALLAN_COMPANY_ID
                            + Users.CompanyID;
                            // Each optional filter is appended only when its value is non-empty.
                            // It is escaped with SqlEscape and closed with a single quote that
                            // matches the opening quote inside the Literals fragment; a BSR code
                            // A'B is written as A''B.
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_BSR_CODE]) != string.Empty)
                            {
                                queries += Literals.CHALLAN_BANK_CODE + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_BSR_CODE])) + Literals.SINGLE_QUOTE;
                            }
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_CIN_DATE]) != string.Empty)
                            {
                                queries += Literals.AND_CIN_DATE + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_CIN_DATE])) + Literals.SINGLE_QUOTE;
                            }
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_CIN]) != string.Empty)
                            {
                                queries += Literals.CHALLAN_CIN_NO + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_CIN])) + Literals.SINGLE_QUOTE;
                            }
                            // condPlus and sqlConditions must come after the optional filters so
                            // that those filters land before the shared tail of the statement.
                            queries += QueryConstants.condPlus;
                            queries += QueryConstants.sqlConditions;
                        }
                        else
                        {
                            // The challan number is placed after each of AND_CHALLAN_NO_1 to
                            // AND_CHALLAN_NO_4 and after WHERE_CHALLAN_NO, each time paired with
                            // the company ID, so every one of those slots receives the same
                            // number.
                            queries = Literals.CHALLAN_NO_SELECT_PREFIX
                               + QueryConstants.sqlPlus
                               + Literals.SELECT_CHALLAN_BY_NO
                               + idAlloted
                               + Literals.WHERE_CHALLAN_NO
                               + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                               + Literals.AND_COMPANY_ID
                               + Users.CompanyID
                               + Literals.AND_CHALLAN_NO_1
                               + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                               + Literals.AND_COMPANY_ID
                               + Users.CompanyID
                               + Literals.AND_CHALLAN_NO_2
                               + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                               + Literals.AND_COMPANY_ID
                               + Users.CompanyID
                               + Literals.AND_CHALLAN_NO_3
                               + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                               + Literals.AND_COMPANY_ID
                               + Users.CompanyID
                               + Literals.AND_CHALLAN_NO_4
                               + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                               + Literals.AND_COMPANY_ID
                               + Users.CompanyID
                               + Literals.CHALLAN_COMPANY_ID_FILTER
                               + Users.CompanyID
                               + Literals.AND_CHALLAN_TAN_REG_PID
                               + Conversion.C.Int(hdic[Literals.CHALLAN_TAN_REG_PID])
                               + Literals.AND_TAN_COMPANY_ID
                               + Users.CompanyID
                               + Literals.AND_TAN_REG_PID
                               + Users.TanRegistrationPid
                               + Literals.AND_YEAR
                               + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR])
                               + Literals.AND_CHALLAN_YEAR
                               + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR])
                               + Literals.AND_TDS_CHALLAN_COMPANY_ID
                               + Users.CompanyID;

                            // Same optional filters in the same order as the other search,
                            // appended after the final company filter and before the shared tail.
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_BSR_CODE]) != string.Empty)
                            {
                                queries += Literals.CHALLAN_BANK_CODE + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_BSR_CODE])) + Literals.SINGLE_QUOTE;
                            }
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_CIN_DATE]) != string.Empty)
                            {
                                queries += Literals.AND_CIN_DATE + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_CIN_DATE])) + Literals.SINGLE_QUOTE;
                            }
                            if (Conversion.C.Str(hdic[Literals.CHALLAN_CIN]) != string.Empty)
                            {
                                queries += Literals.CHALLAN_CIN_NO + SqlEscape(Conversion.C.Str(hdic[Literals.CHALLAN_CIN])) + Literals.SINGLE_QUOTE;
                            }
                            queries += QueryConstants.condPlus;
                            queries += QueryConstants.sqlConditions;

                        }
                        return dataTier.ExecuteDataTable(queries, out message);
                    }
                    return null;
                }
                #endregion

                #region ShowDatewise
                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.SELECT_CHALLAN_DATE)
                {

                    // The date-wise listing needs only the company ID; no other criteria entry is
                    // read.
                    q = Literals.NULL_QUERY_SCALAR_COMPANY + Users.CompanyID;
                    return dataTier.ExecuteDataTable(q, out message);
                }
                #endregion
                #region ShowChelln
                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.SELECT_CHALLAN_BANK_1)
                {

                    // The SELECT_CHALLAN_BANK_1 listing is likewise filtered only by the company
                    // ID appended to Literals.QUERY.
                    q = Literals.QUERY + Users.CompanyID;
                    return dataTier.ExecuteDataTable(q, out message);
                }
                #endregion

                #region EditedChelln
                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.CHALLAN_EDIT)
                {

                    string idx;
                    // Edit mode reads the CHALLAN_NO entry, places it after WHERE_MONTH, then
                    // limits the rows to the current company.
                    idx = Literals.SELECT_CHALLAN_EDIT
                    + Literals.WHERE_MONTH
                    + Conversion.C.Int(hdic[Literals.CHALLAN_NO])
                    + Literals.AND_CHALLAN_COMPANY_ID
                    + Users.CompanyID;
                    return dataTier.ExecuteDataTable(idx, out message);
                }
                #endregion
                #region Updated
                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.SELECT_CHALLAN_REGISTRATION)
                {

                    // Registration mode reuses the bank prefix BANK_QUERY_TYPE_ADD with BANK_NAME
                    // and a space, then filters by company, the passed TAN registration pid and
                    // the year.
                    queryAdd = Literals.BANK_QUERY_TYPE_ADD
                         + Literals.BANK_NAME
                         + Literals.SPACE
                         + Literals.WHERE_COMPANY_ID
                         + Users.CompanyID
                         + Literals.AND_TAN_REG_PID
                         + Conversion.C.Int(hdic[Literals.CHALLAN_TAN_REG_PID])
                         + Literals.AND_YEAR
                         + Conversion.C.Int(hdic[Literals.CHALLAN_YEAR]);
                    return dataTier.ExecuteDataTable(queryAdd, out message);

                }
                #endregion

                // Reached when EXECUTION_TYPE matches none of the five supported values.
                return null;
            }
            else
            {
                return null;
            }
        }
        #endregion


        /// <summary>
        /// Inserts data into the database
        /// </summary>
        /// <param name="criteria">object of criteria</param>
        /// <returns>status</returns>
        #region "InsertData"

        int IDao.InsertData(object criteria, out string message)
        {
            message = string.Empty;

            if (criteria is HybridDictionary)
            {

                #region Declaration

                HybridDictionary hdic = (HybridDictionary)criteria;
                string checkValid;

                #endregion

                #region challan insert
                // Insert mode builds no SQL here. The complete statement arrives in the
                // CHALLAN_SCALAR entry and is run as a scalar, and the result is passed through
                // Conversion.C.Int as the returned status.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.CHALLAN_INSERT)
                {
                    checkValid = Conversion.C.Str(hdic[Literals.CHALLAN_SCALAR]);

                    return Conversion.C.Int(dataTier.GetExecuteScalar(checkValid, out message));
                }
                #endregion

                #region challanUpdate

                else if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.CHALLAN_EDIT)
                {
                    // Edit mode runs the same CHALLAN_SCALAR text through UpdateDB and returns its
                    // result directly. Under this execution type the caller must supply statement
                    // text suited to UpdateDB rather than to a scalar read.
                    checkValid = Conversion.C.Str(hdic[Literals.CHALLAN_SCALAR]);

                    return dataTier.UpdateDB(checkValid, out message);
                }
                #endregion

            }
            // Both non-HybridDictionary criteria and unmatched execution types return 0.
            return 0;
        }


        #endregion

        /// <summary>
        /// Deletes data from the database
        /// </summary>
        /// <param name="criteria">object of criteria</param>
        /// <returns>status</returns>
        #region "DeleteData"
         int IDao.DeleteData(object criteria, out string message)
        {
            message = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)criteria;


                // The only supported type, CHALLAN_DELETE, runs one scalar check built from the
                // deletion month and the year. This method issues no other statement, and the
                // scalar result is returned as the status.
                if (Conversion.C.Str(hdic[Literals.EXECUTION_TYPE]) == Literals.CHALLAN_DELETE)
                {

                    // The month goes between CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE and
                    // CLOSE_BRACKET, and the year goes after the year fragment, so the two
                    // fragments must stay in this order.
                    string querySQL = Literals.CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE +
                                      Conversion.C.Int(hdic[Literals.CHALLAN_DEL_MONTH])
                                    + Literals.CLOSE_BRACKET
                                    + Literals.CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE_ForYear +
                                      Conversion.C.Int(hdic[Literals.CHALLAN_YEAR]);

                    return Conversion.C.Int(dataTier.GetExecuteScalar(querySQL, out message));

                }

            }
            return 0;
        }
        #endregion
        #endregion

        #region Helpers
        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null value is returned unchanged; otherwise every single quote is doubled, so
            // O'Neil becomes O''Neil and the text stays inside the surrounding quoted literal.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
