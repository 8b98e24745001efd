/*
 * Builds SQL text for the FNF configuration by joining fixed fragments with values read from a
 * HybridDictionary, and runs that text through one MSDataTier instance. Each IDao method first
 * checks that the argument is a HybridDictionary, then picks a branch by comparing the entry under
 * the batch-task key with a task constant. Every statement is tied to Users.CompanyID. InsertData
 * and UpdateData emit the same column and value sequence, so a change to one must be mirrored in
 * the other. An unmatched task or argument returns null or 0 with an empty error string.
 */
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference.
    /// </summary>
    public class FNF_Configuration : BaseDao, IDao
    {
        // The keys and statement texts this class reads; each holds its own name (the original texts are not known).
        private const string powerCFNF_CONFIG_QRY_5 = "powerCFNF_CONFIG_QRY_5";
        private const string powerCFNF_CONFIG_QRY_6 = "powerCFNF_CONFIG_QRY_6";
        private const string sCStr_BATCH_TASK = "sCStr_BATCH_TASK";
        private const string sCStr_COMPANY_CLOSING_MONTH = "sCStr_COMPANY_CLOSING_MONTH";
        private const string sINSERT_FNF_CONFIG = "sINSERT_FNF_CONFIG";
        private const string sINSERT_FNF_CONFIG_QRY = "sINSERT_FNF_CONFIG_QRY";
        private const string sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_APPLY = "sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_APPLY";
        private const string sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_CALC_METH = "sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_CALC_METH";
        private const string sINSERT_FNF_CONFIG_QRY_VOUCHER_NO = "sINSERT_FNF_CONFIG_QRY_VOUCHER_NO";
        private const string sSELECT_CLOS_MONTH = "sSELECT_CLOS_MONTH";
        private const string sSELECT_CLOS_MONTH_QRY = "sSELECT_CLOS_MONTH_QRY";
        private const string sSELECT_COMP_FNF_CONFIG = "sSELECT_COMP_FNF_CONFIG";
        private const string sSELECT_CURR_CLOS_MONTH = "sSELECT_CURR_CLOS_MONTH";
        private const string sSELECT_CURR_CLOS_MONTH_QRY = "sSELECT_CURR_CLOS_MONTH_QRY";
        private const string sSELECT_CURR_CLOS_MONTH_QRY_WC = "sSELECT_CURR_CLOS_MONTH_QRY_WC";
        private const string sSELECT_FNF_CONFIG = "sSELECT_FNF_CONFIG";
        private const string sUPDATE_FNF_CONFIG = "sUPDATE_FNF_CONFIG";
        private const string sUPDATE_FNF_CONFIG_QRY_1 = "sUPDATE_FNF_CONFIG_QRY_1";
        private const string sUPDATE_FNF_CONFIG_QRY_2 = "sUPDATE_FNF_CONFIG_QRY_2";
        private const string sUPDATE_FNF_CONFIG_QRY_3 = "sUPDATE_FNF_CONFIG_QRY_3";
        private const string sUPDATE_FNF_CONFIG_QRY_4 = "sUPDATE_FNF_CONFIG_QRY_4";
        /// <summary>
        /// Created once per DAO and shared by every method; each call hands its error text back
        /// through sErr.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public FNF_Configuration()
        {

        }

        #region IDao Members



        /// <summary>
        /// Returns the table from one of three queries, or null when p is not a HybridDictionary or
        /// the task matches no branch.
        /// </summary>
        DataTable IDao.SelectData(dynamic p, out string sErr)
        {

            sErr = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary pHList = (HybridDictionary)p;
                // The comparison is ordinal and case-sensitive, so the task value must equal the
                // constant exactly.
                if (ValueConverter.Str(pHList[sCStr_BATCH_TASK]) == sSELECT_FNF_CONFIG)
                {
                    // The company id is appended with nothing between, so the fragment must end
                    // exactly where the id belongs.
                    string textQuery = sSELECT_COMP_FNF_CONFIG + Users.CompanyID;
                    return dataTier.ExecuteDataTable(textQuery, out sErr);

                }
                else if (ValueConverter.Str(pHList[sCStr_BATCH_TASK]) == sSELECT_CLOS_MONTH)
                {
                    string textQuery = sSELECT_CLOS_MONTH_QRY + Users.CompanyID;
                    return dataTier.ExecuteDataTable(textQuery, out sErr);
                }
                else if (ValueConverter.Str(pHList[sCStr_BATCH_TASK]) == sSELECT_CURR_CLOS_MONTH)

                {
                    // Two values are spliced in. For company 7 and closing month 3 the text is the
                    // query fragment, then "7", then the WHERE fragment, then "3".
                    string textQuery = sSELECT_CURR_CLOS_MONTH_QRY + Users.CompanyID + sSELECT_CURR_CLOS_MONTH_QRY_WC + ValueConverter.Int(pHList[sCStr_COMPANY_CLOSING_MONTH]);
                    return dataTier.ExecuteDataTable(textQuery, out sErr);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the data tier's result for the built statement, or 0 when the task does not
        /// match.
        /// </summary>
        int IDao.InsertData(dynamic p, out string sErr)
        {
            sErr = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary pHList = (HybridDictionary)p;
                if (ValueConverter.Str(pHList[sCStr_BATCH_TASK]) == sINSERT_FNF_CONFIG)
                {
                    string textQuery = sINSERT_FNF_CONFIG_QRY;
                    // The voucher-number column is added only when the year-month flag is true.
                    // The check further down adds the matching separator value under the same
                    // condition, so the column and value counts stay equal.
                    if (ValueConverter.Bool(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]))
                    {
                        textQuery += sINSERT_FNF_CONFIG_QRY_VOUCHER_NO;
                    }
                    textQuery += sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_APPLY;
                    textQuery += sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_CALC_METH;
                    // The values follow the column fragments in order: apply-accrued-leave,
                    // calculation method, an unquoted integer under a resolved key, then the
                    // year-month flag.
                    textQuery += "'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_ACCR_LEAVE"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LEAVE_CALC_METH"]) + "'," + ValueConverter.Int(pHList[StringTable.ResolveString(143313826)]) + ",'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]) + "',";
                    if (ValueConverter.Bool(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]))
                    {
                        textQuery += "'" + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_YEAR_SEPERATOR"]) + "',";
                    }

                    // The resolved string between the integer and the prefix supplies the quoting
                    // that joins those two values.
                    textQuery += "'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_VOUCHER_NO"]) + "','" + ValueConverter.Int(pHList[StringTable.ResolveString(144516371)]) + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_PREFIX"]) + "',";
                    // A resolved string placed after the company id closes the value list and the
                    // statement.
                    textQuery += "'" + ValueConverter.Int(pHList["FNF_CONFIG_START_NUM"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_END_NUM"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_YEAR"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_MNTH"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_LVE_APPLY_NXT_FY"]) + "'," + "'" + Users.CompanyID + StringTable.ResolveString(143331888);
                    return dataTier.UpdateDB(textQuery, out sErr);

                }
            }
            return 0;
        }

        /// <summary>
        /// Builds an UPDATE for one configuration row and then extends that text with the insert
        /// column and value sequence. The combined text goes to the data tier in a single call.
        /// </summary>
        int IDao.UpdateData(dynamic p, out string sErr)
        {
            sErr = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary pHList = (HybridDictionary)p;
                if (ValueConverter.Str(pHList[sCStr_BATCH_TASK]) == sUPDATE_FNF_CONFIG)
                {
                    // Integer fields go through ValueConverter.Int and text fields through
                    // StrDBSafe before they are spliced between the fixed fragments.
                    string textQuery = sUPDATE_FNF_CONFIG_QRY_1 + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LEAVE_CALC_METH"]) + sUPDATE_FNF_CONFIG_QRY_2 + ValueConverter.Int(pHList[StringTable.ResolveString(143313826)]) + sUPDATE_FNF_CONFIG_QRY_3 + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]) + "'";
                    // When the flag is set, a separator assignment is added and closed with a
                    // comma. Otherwise the comma is still written, so the next assignment stays
                    // well formed.
                    if (ValueConverter.Bool(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]))
                    {
                        textQuery = textQuery + sUPDATE_FNF_CONFIG_QRY_4 + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_YEAR_SEPERATOR"]) + "',";
                    }
                    else
                    {
                        textQuery += " ,";
                    }
                    textQuery = textQuery + StringTable.ResolveString(144516270) + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_VOUCHER_NO"]) + StringTable.ResolveString(144516224) + ValueConverter.Int(pHList[StringTable.ResolveString(144516371)]) + powerCFNF_CONFIG_QRY_5 + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_PREFIX"]) + "',FNF_CONFIG_VOUCHERNO_NUMBERSEP='" + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_NUMBERSEP"]) + powerCFNF_CONFIG_QRY_6;
                    textQuery = textQuery + ValueConverter.Int(pHList["FNF_CONFIG_START_NUM"]) + "',FNF_CONFIG_END_NUM= '" + ValueConverter.Int(pHList["FNF_CONFIG_END_NUM"]) + "',FNF_CONFIG_ACCR_LVE_CALC_YEAR='" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_YEAR"]) + "',";
                    // The WHERE clause limits the change to the current company and the given
                    // FNF_CONFIG_ID. If no row matches, no row is updated.
                    textQuery = textQuery + " FNF_CONFIG_ACCR_LVE_CALC_MNTH= '" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_MNTH"]) + "',FNF_CONFIG_LVE_APPLY_NXT_FY='" + ValueConverter.Int(pHList["FNF_CONFIG_LVE_APPLY_NXT_FY"]) + "'  WHERE COMPANY_ID =" + Users.CompanyID + " AND FNF_CONFIG_ID='" + ValueConverter.Int(pHList["FNF_CONFIG_ID"]) + "'";

                    // A resolved fragment is placed between the UPDATE and the repeated insert
                    // sequence.
                    string textQuery1 = textQuery + StringTable.ResolveString(144515668);

                    // This condition must agree with the separator value added below, as it must
                    // in InsertData.
                    if (ValueConverter.Bool(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]))
                    {
                        textQuery1 += sINSERT_FNF_CONFIG_QRY_VOUCHER_NO;
                    }
                    textQuery1 += sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_APPLY;
                    textQuery1 += sINSERT_FNF_CONFIG_QRY_ACCR_LEAVE_CALC_METH;
                    textQuery1 += "'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_ACCR_LEAVE"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LEAVE_CALC_METH"]) + "'," + ValueConverter.Int(pHList[StringTable.ResolveString(143313826)]) + ",'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]) + "',";
                    if (ValueConverter.Bool(pHList["FNF_CONFIG_APPLY_YEAR_MONTH"]))
                    {
                        textQuery1 += "'" + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_YEAR_SEPERATOR"]) + "',";
                    }

                    textQuery1 += "'" + ValueConverter.Int(pHList["FNF_CONFIG_APPLY_VOUCHER_NO"]) + "','" + ValueConverter.Int(pHList[StringTable.ResolveString(144516371)]) + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(pHList["FNF_CONFIG_VOUCHERNO_PREFIX"]) + "',";
                    // The company id is followed by a different resolved closing string than the
                    // one InsertData uses.
                    textQuery1 += "'" + ValueConverter.Int(pHList["FNF_CONFIG_START_NUM"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_END_NUM"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_YEAR"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_ACCR_LVE_CALC_MNTH"]) + "','" + ValueConverter.Int(pHList["FNF_CONFIG_LVE_APPLY_NXT_FY"]) + "'," + "'" + Users.CompanyID + StringTable.ResolveString(144515762);
                    // Both parts run in a single UpdateDB call, and its return value is passed
                    // back to the caller.
                    return dataTier.UpdateDB(textQuery1, out sErr);
                }
            }

            return 0;
        }

        bool IDao.CheckRecordExist(dynamic p, out string sErr)
        {
            sErr = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary pHList = (HybridDictionary)p;
                return false;

            }
            return false;
        }

        int IDao.DeleteData(dynamic p, out string sErr)
        {
            sErr = string.Empty;
            // This method casts p without the type test the other methods use. A non-null argument
            // of another type throws InvalidCastException here.
            HybridDictionary pHList = (HybridDictionary)p;

            string textQuery = string.Empty;
            return dataTier.UpdateDB(textQuery, out sErr);

        }



        #endregion
    }
}
