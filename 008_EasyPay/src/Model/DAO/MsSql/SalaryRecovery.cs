/*
 * Builds SQL text for payment and recovery records, scoped to the current company, and runs it
 * through one MSDataTier object, covering the select, insert, update and delete calls of IDao.
 * Each method checks that dicParam is a HybridDictionary and branches on its "__command" entry. It
 * then adds SQL to a StringBuilder and hands the text to ExecuteDataTable, ExecuteDataSet or
 * UpdateDB, which also set strMessage. The update commands send their statements in batches,
 * flushing whenever the builder passes 5000 characters. Every query embeds Users.CompanyID.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using System.Web.Security;

namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryRecovery : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every method of this class; all SQL built here is executed through this one
        /// instance.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public SalaryRecovery()
        { }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// ab'c becomes ab''c; a null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region IDao Members

        /// <summary>
        /// Returns null when dicParam is not a HybridDictionary; an unknown command still reaches
        /// ExecuteDataTable, with empty query text.
        /// </summary>
        DataTable IDao.SelectData(object dicParam, out string strMessage)
        {
            strMessage = string.Empty;
            StringBuilder sbQuery = new StringBuilder();
            if (dicParam is HybridDictionary)
            {
                HybridDictionary hDic = (HybridDictionary)dicParam;

                // Lists history rows not yet paid whose SABUN has no unpaid row in
                // TBM_LEAVE_AFTER_PAYMENT; CAL_CODE is returned as an empty string column.
                if (ValueConverter.Str(hDic["__command"]) == "t_select_all")
                {
                    sbQuery.Append("SELECT SABUN, NAME, OCCUR_DATE, REMAIN, LMONTH, PAY_GRADE, USER_MSG, ABIL_CODE, HOBONG, \n");
                    sbQuery.Append("       YEARD, DUTYD, ''AS CAL_CODE, ORG_CODE AS ORG_CODE        \n");
                    sbQuery.Append("  FROM HIS_TBM_LEAVE_AFTER_SAT        \n");
                    sbQuery.Append(" WHERE PAY_YORN = 'N' AND SABUN NOT IN (SELECT SABUN FROM TBM_LEAVE_AFTER_PAYMENT WHERE PAY_YORN = 'N') \n"); 
                    sbQuery.Append("   AND COMPANY_CODE =  '"); sbQuery.Append(Users.CompanyID); sbQuery.Append("'     \n");

                }
                else if (ValueConverter.Str(hDic["__command"]) == "t_select_list")
                {
                    // The SQL pieces come from StringTable; the two numeric parameters pass
                    // through ValueConverter.Int and the text parameter through EscapeSql before
                    // concatenation, and the company ID is inserted three times.
                    sbQuery.Append(StringTable.ResolveString(144776306) + ValueConverter.Int(hDic[StringTable.ResolveString(144506018)])
                        + StringTable.ResolveString(142932038) + Users.CompanyID
                        + StringTable.ResolveString(144776152) + ValueConverter.Int(hDic[StringTable.ResolveString(144506034)])
                        + StringTable.ResolveString(142932038) + Users.CompanyID
                        + StringTable.ResolveString(144775798) + EscapeSql(ValueConverter.Str(hDic[StringTable.ResolveString(143311421)]))
                        + StringTable.ResolveString(144775734) + Users.CompanyID
                        + StringTable.ResolveString(144775925));
                }
                // strMessage is overwritten by the data tier with its own result message.
                return dataTier.ExecuteDataTable(sbQuery.ToString(), out strMessage);
            }

            return null;
        }

        /// <summary>
        /// Unlike SelectData, this runs the builder's text even when dicParam is not a
        /// HybridDictionary or the command is unknown, in which case the text is empty.
        /// </summary>
        DataSet IDao.SelectDataSet(object dicParam, out string strMessage)
        {
            strMessage = string.Empty;
            StringBuilder sbQuery = new StringBuilder();

            if (dicParam is HybridDictionary)
            {
                HybridDictionary hDic = (HybridDictionary)dicParam;

                if (ValueConverter.Str(hDic["__command"]) == "t_select_for_count")
                {
                    // Counts the company's unpaid payment rows and sums REMAIN and BET_REMAIN over
                    // them.
                    sbQuery.Append("SELECT COUNT(*) AS TOT_CNT, SUM(REMAIN) AS SUM_REMAIN, SUM(BET_REMAIN) AS SUM_BET_REMAIN \n");
                    sbQuery.Append("  FROM TBM_LEAVE_AFTER_PAYMENT \n");
                    sbQuery.Append("        WHERE PAY_YORN = 'N' "); 
                    sbQuery.Append("  AND COMPANY_CODE = '"); sbQuery.Append(Users.CompanyID); sbQuery.Append("' \n"); 

                    // Further StringTable text plus the company ID is appended directly after the
                    // first statement, so both form one query string.
                    sbQuery.Append(StringTable.ResolveString(144775510) + Users.CompanyID);
                }
            }

            return dataTier.ExecuteDataSet(sbQuery.ToString(), out strMessage);
        }

        int IDao.InsertData(object dicParam, out string strMessage)
        {
            strMessage = string.Empty;
            StringBuilder sbQuery = new StringBuilder();

            if (dicParam is HybridDictionary)
            {
                HybridDictionary hDic = (HybridDictionary)dicParam;
                if (ValueConverter.Str(hDic["__command"]) == "t_tbm_base_date_insert")
                {
                    // Each row of P_SQL_LIST gives column 0 as BASE_DATE and column 1 as the
                    // CLOSE_GUBUN to match; two rows yield two semicolon-separated UPDATE
                    // statements in one call. A missing entry casts to null and GetLength then
                    // throws.
                    string[,] sArr = (string[,])hDic["P_SQL_LIST"];
                    for (int i = 0; i < (sArr).GetLength(0); i++)
                    {
                        sbQuery.Append("UPDATE TZ_CBASEDATE SET BASE_GUBUN1 = '" + Users.CompanyID + "',BASE_DATE = '" + EscapeSql(sArr[i, 0]) + "'  WHERE CLOSE_GUBUN = '" + EscapeSql(sArr[i, 1]) + "'; ");
                    }
                }
                // Returns the UpdateDB result; with an unknown command the SQL text is empty.
                return dataTier.UpdateDB(sbQuery.ToString(), out strMessage);
            }

            return 0;
        }

        int IDao.UpdateData(object dicParam, out string strMessage)
        {
            strMessage = string.Empty;
            string sSql = string.Empty;
            int iReturn = 0;

            if (dicParam is HybridDictionary)
            {
                HybridDictionary hDic = (HybridDictionary)dicParam;

                if (ValueConverter.Str(hDic["__command"]) == "t_update")
                {
                    // P_PAY_METHOD is a comma-separated list; each entry's position i and integer
                    // value both go into the SQL, e.g. "3,6" gives (0,3) and (1,6).
                    string[] sArr = ValueConverter.Str(hDic["P_PAY_METHOD"]).Split(',');
                    StringBuilder sSql1 = new StringBuilder();
                    for (int i = 0; i < sArr.Length; i++)
                    {
                        sSql1.Append(StringTable.ResolveString(144775679) + i
                            + StringTable.ResolveString(145561841) + ValueConverter.Int(sArr[i])
                            + StringTable.ResolveString(143310428) + Users.CompanyID
                            + StringTable.ResolveString(143290841));
                        sSql1.Append(StringTable.ResolveString(144775603));
                        sSql1.Append(StringTable.ResolveString(142878806));
                        sSql1.Append(StringTable.ResolveString(144775573));
                        sSql1.Append(StringTable.ResolveString(143213262) + ValueConverter.Int(sArr[i])
                            + StringTable.ResolveString(143288297) + i
                            + StringTable.ResolveString(143288297) + Users.CompanyID
                            + StringTable.ResolveString(143290113));
                        sSql1.Append(StringTable.ResolveString(143333946));

                        // Flushes the batch once it passes 5000 characters; iReturn and strMessage
                        // keep only the result of the latest UpdateDB call, not a total.
                        if (sSql1.Length > 5000)
                        {
                            iReturn = dataTier.UpdateDB(sSql1.ToString(), out strMessage);
                            sSql1 = new StringBuilder();
                        }
                    }

                    // Sends whatever remains after the loop so the last partial batch is not
                    // dropped.
                    if (sSql1.Length > 0)
                    {
                        iReturn = dataTier.UpdateDB(sSql1.ToString(), out strMessage);
                        sSql1 = new StringBuilder();
                    }
                    return iReturn;
                }
                else if (ValueConverter.Str(hDic["__command"]) == "t_pay_tbm_insert_all")
                {
                    // Keys are integers inserted into the SQL; each value has the form
                    // "payDate|payMethod", e.g. "12|3" gives iPayDate 12 and iPayMethod 3. A value
                    // without '|' makes index 1 throw.
                    Dictionary<int, string> dicEmp = (Dictionary<int, string>)hDic["P_EMP_DIC"];
                    sSql = string.Empty;
                    StringBuilder sSql1 = new StringBuilder();
                    // Running sequence number in dictionary enumeration order; it continues across
                    // batch flushes, so the third entry always gets 2.
                    int iCount = 0;
                    foreach (int i in dicEmp.Keys)
                    {
                        // The value before '|' is the pay year-month.
                        int iPayDate = ValueConverter.Int(dicEmp[i].Split('|')[0]);//지급년월
                        // The value after '|' is the number of payments.
                        int iPayMethod = ValueConverter.Int(dicEmp[i].Split('|')[1]);//지급갯수

                        sSql1.Append(StringTable.ResolveString(144775181) + iPayDate
                            + StringTable.ResolveString(144775363) + iCount
                            + StringTable.ResolveString(144775387) + iPayMethod
                            + StringTable.ResolveString(145561841) + i
                            + StringTable.ResolveString(143310428) + Users.CompanyID
                            + StringTable.ResolveString(143290841));
                        sSql1.Append(StringTable.ResolveString(144775603));
                        sSql1.Append(StringTable.ResolveString(142878806));
                        sSql1.Append(StringTable.ResolveString(144775345));
                        sSql1.Append(StringTable.ResolveString(143213262) + i
                            + StringTable.ResolveString(143288297) + iPayDate
                            + StringTable.ResolveString(143288297) + Users.CompanyID
                            + StringTable.ResolveString(143288297) + iCount
                            + StringTable.ResolveString(143288297) + iPayMethod
                            + StringTable.ResolveString(143290113));
                        sSql1.Append(StringTable.ResolveString(143333946));

                        // Same 5000-character flush as t_update; the counter is incremented after
                        // the flush so numbering is unaffected.
                        if (sSql1.Length > 5000)
                        {
                            iReturn = dataTier.UpdateDB(sSql1.ToString(), out strMessage);
                            sSql1 = new StringBuilder();
                        }
                        iCount++;
                    }

                    // One more statement is always appended after the loop, built from two further
                    // dictionary values, one through StrDBSafe and one through Int.
                    sSql1.Append(StringTable.ResolveString(144828207) + ValueConverter.StrDBSafe(hDic[StringTable.ResolveString(144828387)])
                        + StringTable.ResolveString(144828412) + ValueConverter.Int(hDic[StringTable.ResolveString(144828383)])
                        + StringTable.ResolveString(144348152) + Users.CompanyID
                        + StringTable.ResolveString(143290841));
                    sSql1.Append(StringTable.ResolveString(144775603));
                    sSql1.Append(StringTable.ResolveString(142878806));
                    sSql1.Append(StringTable.ResolveString(144828328));
                    sSql1.Append(StringTable.ResolveString(144363822) + ValueConverter.StrDBSafe(hDic[StringTable.ResolveString(144828387)])
                        + StringTable.ResolveString(143282923) + ValueConverter.Int(hDic[StringTable.ResolveString(144828383)])
                        + StringTable.ResolveString(143288297) + Users.CompanyID
                        + StringTable.ResolveString(143290113));
                    sSql1.Append(StringTable.ResolveString(143333946));

                    // The statement appended just above makes this check true even when P_EMP_DIC
                    // is empty.
                    if (sSql1.Length > 0)
                    {
                        iReturn = dataTier.UpdateDB(sSql1.ToString(), out strMessage);
                        sSql1 = new StringBuilder();
                    }

                    return iReturn;
                }

                // Reached only for an unrecognised command; sSql is still empty here.
                return dataTier.UpdateDB(sSql, out strMessage);
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 without touching the database when dicParam is not a HybridDictionary.
        /// </summary>
        int IDao.DeleteData(object dicParam, out string strMessage)
        {
            strMessage = string.Empty;
            StringBuilder sbQuery = new StringBuilder();

            if (dicParam is HybridDictionary)
            {
                HybridDictionary hDic = (HybridDictionary)dicParam;

                if (ValueConverter.Str(hDic["__command"]) == "t_delete")
                {
                    // P_SABUN is converted with ValueConverter.Int, so only an integer is appended
                    // to the StringTable text.
                    sbQuery.Append(StringTable.ResolveString(144764132) + ValueConverter.Int(hDic["P_SABUN"]));
                }
                // With any other command the empty builder text is still sent to UpdateDB.
                return dataTier.UpdateDB(sbQuery.ToString(), out strMessage);
            }

            return 0;
        }

        #endregion
    }
}
