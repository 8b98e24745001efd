/*
 * Serves TDS challan data access for a HybridDictionary of parameters. Each IDao method reads the
 * operationName entry and runs the matching query through the shared MSDataTier, returning null or
 * 0 for any other input. SelectData covers the duplicate bank BSR / challan check, plus the load,
 * category filter, modify and delete lookups. InsertData runs a statement the caller supplies, and
 * DeleteData runs an existence check before a deletion. Queries are built by concatenating
 * constant fragments with the current EasyPay.Users company and request values, text values pass
 * through SqlText before being placed between quotes, and data-tier error text comes back through
 * pErrorMsg.
 */
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSChallan : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object; every query in this class goes through it, and
        /// each call reports its error text through the out string.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public TDSChallan()
        {

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null yields an empty string, so an absent value ends up as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #region "IDAO Members"
        /// <summary>
        /// Returns null when pParams is not a HybridDictionary, when the operation name matches no
        /// branch, or when the duplicate branch's wrapped count text equals "0". pErrorMsg starts
        /// empty and is overwritten by whichever data-tier call runs last.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;

                #region Check Duplicate Bank BSR and Challan Serial
                // The duplicate check takes two round trips: first a scalar query built from the
                // TAN registration and month, then a detail query that embeds that scalar's text.
                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateCheckDuplicateBankBSR)
                {
                    string queryPlus = string.Empty;
                    string finalQueryPlus = string.Empty;
                    // Company, TAN_REGISTRATION_PID and MONTH sit between the
                    // UpdateBankBSRduplicateCheck prefix and its Post suffix; e.g. company 5, TAN
                    // 12, month 4 gives prefix + "5 AND TAN_REGISTRATION_PID = 12 AND MONTH=4" +
                    // suffix.
                    queryPlus = UpdateQuery.UpdateBankBSRduplicateCheck + EasyPay.Users.CompanyID + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID]) + " AND MONTH="
                    + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]) + UpdateQuery.UpdateBankBSRduplicateCheckPost;

                    // The scalar result is wrapped in CodeCountPre and CodeEmptySingleQoute, so it
                    // enters the second query as a text fragment. An error message from this call
                    // is overwritten if the detail query runs afterwards.
                    finalQueryPlus = UpdateBankBSRDuplicateCode.CodeCountPre + Conversion.C.Str(msDataTier.GetExecuteScalar(queryPlus, out pErrorMsg)) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;

                    string strQuery = string.Empty;
                    // The detail query is built and run only when the wrapped text differs from
                    // "0"; otherwise the branch returns null.
                    if (finalQueryPlus != "0")
                    {
                        // With no BSR code the CodeEmpty template is used; with one, the CodeBSR
                        // template is used instead. Both branches then add the same optional
                        // serial, number and date filters and the same closing fragment.
                        if (Conversion.C.Str(paramValues[TDSQueryConstants.BSR_CODE]) == string.Empty)
                        {
                            // Each value lands between the two UpdateBankBSRDuplicateCode or
                            // UpdateQuery constants around it, so reordering terms changes which
                            // clause receives which value. This template mixes the request's
                            // TAN_REGISTRATION_PID with the session's
                            // EasyPay.Users.TanRegistrationPid and uses MONTH twice.
                            strQuery = UpdateBankBSRDuplicateCode.CodeEmpty + finalQueryPlus + UpdateBankBSRDuplicateCode.CodeEmptyCompanyID + EasyPay.Users.CompanyID
                                + UpdateBankBSRDuplicateCode.CodeEmptyTanRegistration + EasyPay.Users.CompanyID + UpdateBankBSRDuplicateCode.CodeEmptyMonth
                                + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID]) + UpdateBankBSRDuplicateCode.CodeEmptyPaid
                                + EasyPay.Users.CompanyID + " AND TAN_REGISTRATION_PID = " + EasyPay.Users.TanRegistrationPid + " AND MONTH="
                                + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]) + UpdateBankBSRDuplicateCode.CodeEmptyMonthCheck
                                + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]) + UpdateQuery.andCompanyIDEnd + EasyPay.Users.CompanyID;

                            // Each optional filter is appended only when its value is non-empty,
                            // and it is quoted through SqlText. If serial, number and date are all
                            // empty, only the base clauses remain.
                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL]) != string.Empty)
                            {
                                strQuery += UpdateBankBSRDuplicateCode.CodeEmptyChallanSerialNumber + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER]) != string.Empty)
                            {
                                // This literal opens a parenthesis, and the method adds no closing
                                // one, so the balance depends on the constant fragments appended
                                // around it.
                                strQuery += "and ( CHALLAN_NUMBER='" + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE]) != string.Empty)
                            {
                                strQuery += " and CHALLAN_DATE='" + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            // CodeEmptyEnd goes after all optional filters, in this branch and in
                            // the BSR branch alike.
                            strQuery += UpdateBankBSRDuplicateCode.CodeEmptyEnd;
                        }
                        else
                        {
                            // The BSR code is inserted five times, each time followed by
                            // andCompanyID and the current company, one per CodeBSRCode fragment;
                            // e.g. BSR 123, company 5 gives CodeBSRCode1 + "123" + andCompanyID +
                            // "5", then the same again for fragments 2 to 5.
                            strQuery = UpdateBankBSRDuplicateCode.CodeBSR + finalQueryPlus
                            + UpdateBankBSRDuplicateCode.CodeBSRCode1 + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE]) + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                            + UpdateBankBSRDuplicateCode.CodeBSRCode2 + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE]) + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                            + UpdateBankBSRDuplicateCode.CodeBSRCode3 + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE]) + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                            + UpdateBankBSRDuplicateCode.CodeBSRCode4 + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE]) + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                            + UpdateBankBSRDuplicateCode.CodeBSRCode5 + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE]) + UpdateQuery.andCompanyID + EasyPay.Users.CompanyID
                            + UpdateBankBSRDuplicateCode.CodeBSRTanRegistration + EasyPay.Users.CompanyID + UpdateBankBSRDuplicateCode.CodeEmptyMonth
                            + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID]) + UpdateBankBSRDuplicateCode.CodeBSRPaid
                            + EasyPay.Users.CompanyID + " AND TAN_REGISTRATION_PID = " + EasyPay.Users.TanRegistrationPid + " AND MONTH="
                            + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]) + UpdateBankBSRDuplicateCode.CodeBSRMonthCheck
                            + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]) + UpdateQuery.andCompanyIDEnd + EasyPay.Users.CompanyID;

                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL]) != string.Empty)
                            {
                                strQuery += UpdateBankBSRDuplicateCode.CodeEmptyChallanSerialNumber + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_SERIAL])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER]) != string.Empty)
                            {
                                strQuery += "and ( CHALLAN_NUMBER='" + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_NUMBER])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            if (Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE]) != string.Empty)
                            {
                                strQuery += " and CHALLAN_DATE='" + SqlText(Conversion.C.Str(paramValues[TDSQueryConstants.CHALLAN_DATE])) + UpdateBankBSRDuplicateCode.CodeEmptySingleQoute;
                            }

                            strQuery += UpdateBankBSRDuplicateCode.CodeEmptyEnd;
                        }
                        // Whichever template was built runs here as a single data-table query.
                        return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                    }
                    return null;
                }
                #endregion Check Duplicate Bank BSR and Challan Serial

                #region TDSChallan
                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateTDSChallanLoad)
                {
                    // Load lookup: a constant query scoped only by the current company.
                    string strQuery = UpdateQuery.insertTDSChallanAdd + EasyPay.Users.CompanyID;
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }
                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateFilterGridOnCategory)
                {
                    // Category filter lookup: same shape, with the company appended to its own
                    // constant.
                    string strQuery = (UpdateQuery.selectFilterGridOnCategory + EasyPay.Users.CompanyID);
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }
                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateTDSChallanModify)
                {
                    // Modify lookup: the BSR_CODE parameter sits between insertTDSChallanModify
                    // and the company fragment.
                    string strQuery = (UpdateQuery.insertTDSChallanModify + Conversion.C.Int(paramValues[TDSQueryConstants.BSR_CODE])
                        + UpdateQuery.insertTDSChallanModifyCompany + EasyPay.Users.CompanyID);
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }

                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateDeleteChallan)
                {
                    // Delete lookup: the company, then the request's TAN_REGISTRATION_PID and
                    // MONTH. It runs through ExecuteDataTable, so its result comes back as a
                    // table.
                    string strQuery = (UpdateQuery.insertDeleteChallan + EasyPay.Users.CompanyID
                        + " AND TAN_REGISTRATION_PID = " + Conversion.C.Int(paramValues[TDSQueryConstants.TAN_REGISTRATION_PID])
                        + " AND MONTH=" + Conversion.C.Int(paramValues[TDSQueryConstants.MONTH]));
                    return msDataTier.ExecuteDataTable(strQuery, out pErrorMsg);
                }
                #endregion TDSChallan
            }

            // Reached for non-dictionary input or an unmatched operation name, with pErrorMsg
            // still empty.
            return null;
        }

        /// <summary>
        /// Both operations execute the statement text the caller puts in operationQueries; this
        /// method builds no SQL of its own. Any other input gives 0.
        /// </summary>
        int IDao.InsertData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;

                #region TDSChallan
                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateTDSChallanAdd)
                {
                    string strQuery = Conversion.C.Str(paramValues[TDSQueryConstants.operationQueries]);
                    // The scalar from the caller's statement is converted with Conversion.C.Int
                    // and returned.
                    return Conversion.C.Int(msDataTier.GetExecuteScalar(strQuery, out pErrorMsg));
                }


                else if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateTDSChallanModify)
                {
                    string strQuery = Conversion.C.Str(paramValues[TDSQueryConstants.operationQueries]);
                    // Modify goes through UpdateDB instead of a scalar call, so its return value
                    // is whatever count UpdateDB reports.
                    return msDataTier.UpdateDB(strQuery, out pErrorMsg);
                }
                #endregion TDSChallan
            }

            return 0;
        }

        /// <summary>
        /// This method returns the result of the existence check below and issues no delete
        /// statement itself; any other input gives 0.
        /// </summary>
        int IDao.DeleteData(object pParams, out string pErrorMsg)
        {
            pErrorMsg = string.Empty;

            if (pParams is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary paramValues = (System.Collections.Specialized.HybridDictionary)pParams;

                if (Conversion.C.Str(paramValues[TDSQueryConstants.operationName]) == UpdateQueryProcessing.updateCheckExistanceOfTDSForwardingAdvice)
                {
                    //To Check Existance of TDSForwarding Advice in TDS_EMPLOYEE_DETAIL.
                    //If Yes, Restrict User From Deletion.
                    string strQuery = string.Concat(UpdateQuery.CheckExistanceOfTDSForwardingAdviceEmpDetailsPre, Conversion.C.Int(paramValues[TDSQueryConstants.TDSPID]),
                   UpdateQuery.querySeparator);
                    // Both statements are keyed by the same TDSPID and joined by querySeparator.
                    // The pair runs as one batch through GetExecuteScalar, so a single value comes
                    // back for both.
                    strQuery = string.Concat(strQuery, UpdateQuery.CheckExistanceOfTDSForwardingAdviceEmpDetailsPost, Conversion.C.Int(paramValues[TDSQueryConstants.TDSPID]));

                    return Conversion.C.Int(msDataTier.GetExecuteScalar(strQuery, out pErrorMsg));
                }
            }
            return 0;
        }
        #endregion
    }
}
