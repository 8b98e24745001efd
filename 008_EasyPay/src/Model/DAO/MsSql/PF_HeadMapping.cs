/*
 * Pay-head data for the current company is read and written through the four IDao methods. Each
 * method accepts a HybridDictionary, branches on its PROC_CODE entry, and builds SQL text by
 * concatenating parameters with Users.CompanyID. One MSDataTier instance runs that text:
 * ExecuteDataTable for reads and UpdateDB for writes. Adding and saving a head first run a lookup
 * and write only when it returns no rows; otherwise streMsg carries a message. The payroll mapping
 * search runs a write batch on a per-template tmppaymaster table before it returns its query
 * result.
 */
#region using.

using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using System.Data;

using System.Data.SqlClient;

using System.Web.SessionState;
using EasyPay;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class PF_HeadMapping : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every IDao method below, so all statements from one instance go through the
        /// same data-tier object.
        /// </summary>
        private DAL.MSDataTier lumMsDataTier = new DAL.MSDataTier();

        public PF_HeadMapping()
        {
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        # region IDao Members

        DataTable IDao.SelectData(object obj, out string streMsg)
        {
            // Assigned first so the out parameter holds an empty string when no branch matches.
            streMsg = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)obj;
                #region 05. Button List 화면 Load
                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgLoadHeadSearch")
                {
                    //1. Head 검색.
                    string sql = "select * from tb_paysetup where companyid= " + Users.CompanyID;

                    return lumMsDataTier.ExecuteDataTable( sql, out streMsg );
                }
                #endregion

                #region 10. Head 조회 하는 HelpDesk 팝업
                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgPopHeadSearch")
                {
                    string sql;
                    // The aliases expose PAYCODE and PAYDESC under the HEADCODE and HEADDESC names
                    // that the other queries use.
                    sql = "select PAYCODE AS HEADCODE, PAYDESC AS HEADDESC from tb_payhead order by headtype ";
                    return lumMsDataTier.ExecuteDataTable( sql, out streMsg );

                }
                #endregion

                #region 15. Payroll 화면 에서 Head 매핑
                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgPayrollMappingSearch")
                {
                    string sql2;
                    string sql;
                    sql = string.Empty;
                    // A positive TEMPLETEID, BONUSID or ARREARID selects the first query. For
                    // example, TEMPLETEID 3 with the other two at 0 takes that branch even though
                    // only BONUSID and ARREARID are concatenated into it. With all three at 0 or
                    // missing, the plain setup list ordered by PAYSEQUENCE is used.
                    if ( ValueConverter.Int(hashParam["TEMPLETEID"]) > 0 || ValueConverter.Int(hashParam["BONUSID"]) > 0 || ValueConverter.Int(hashParam["ARREARID"]) > 0 )
                    {

                        sql = StringTable.ResolveString(144171176) + ValueConverter.Int(hashParam["BONUSID"]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hashParam["ARREARID"]) +
                            StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(144175093);
                    }
                    else
                    {
                        sql = "select headcode, headdesc, taxtype, paysequence, templeteid, bonusid, arrearid, templeteid, bonusid, arrearid, notional, bonus_tax, arrear_tax, max ,min" +
                                    " from  tb_paysetup where companyid = " + Users.CompanyID + " order by PAYSEQUENCE ";
                    }
                    // The table name is built from TEMPLETEID, e.g. 5 gives tmppaymaster5 and a
                    // missing value gives tmppaymaster0; further statements are appended into the
                    // same batch.
                    sql2 = "select head, val from " + "tmppaymaster" + ValueConverter.Int(hashParam["TEMPLETEID"]) + " where COMPANYID = " + Users.CompanyID + " order by head ";

                    sql2 += StringTable.ResolveString(144174096) + Users.CompanyID + StringTable.ResolveString(144174219) + ValueConverter.Int(hashParam["TEMPLETEID"]) +
                        StringTable.ResolveString(144173993) + Users.CompanyID + StringTable.ResolveString(144173673) + ValueConverter.Int(hashParam["TEMPLETEID"]) +
                        StringTable.ResolveString(144173993) + Users.CompanyID + StringTable.ResolveString(144173808);

                    // Runs before the select so the select sees the batch's effect; the streMsg
                    // from this call is replaced by the one from the select.
                    lumMsDataTier.UpdateDB(sql2, out streMsg);

                    return lumMsDataTier.ExecuteDataTable( sql, out streMsg );

                }
                #endregion

                #region 20. Head List 조회.
                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgSearchHead")
                {

                    string sql = "select * from tb_paysetup where companyid = " + Users.CompanyID;

                    return lumMsDataTier.ExecuteDataTable( sql, out streMsg );
                }
                #endregion

            }
            // Reached when obj is not a HybridDictionary or PROC_CODE matches no branch, so
            // callers get null rather than an empty table.
            return null;
        }

        int IDao.InsertData(object obj, out string streMsg)
        {
            streMsg = string.Empty;

            string sql = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)obj;

                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgAddHead")
                {

                    
                    DataTable ds;
                    // Looks up the head by HEADCODE and company to decide whether it already
                    // exists.
                    sql = StringTable.ResolveString(144173565) + ValueConverter.Int(hashParam["HEADCODE"]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143288242);
                    ds = lumMsDataTier.ExecuteDataTable(sql, out streMsg);
                    // The insert runs only when the lookup returns no rows, which keeps one entry
                    // per head code for a company.
                    if (ds.Rows.Count <= 0)
                    {
                        // MAX is rounded to two decimals before concatenation, e.g. 1234.567
                        // becomes 1234.57; SEQ and the other keys go through ValueConverter.Int.
                        sql = StringTable.ResolveString(144173164) + ValueConverter.Int(hashParam["HEADCODE"]) +
                             StringTable.ResolveString(144173147) + Math.Round(ValueConverter.Dbl(hashParam["MAX"]), 2) +
                             StringTable.ResolveString(144173071) + ValueConverter.Int(hashParam[StringTable.ResolveString(144173249)]) +
                             StringTable.ResolveString(144173265) + ValueConverter.Int(hashParam["SEQ"]);
                        // The following statements are appended to the same string, so the whole
                        // batch goes to a single UpdateDB call.
                        sql += StringTable.ResolveString(143128925);

                        sql += StringTable.ResolveString(144173198) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(hashParam["HEADCODE"]) +
                            StringTable.ResolveString(143331851) + Math.Round(ValueConverter.Dbl(hashParam["MAX"]), 2) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(hashParam[StringTable.ResolveString(144173249)]) +
                            StringTable.ResolveString(143551607);
                        sql += StringTable.ResolveString(143333946);
                        // result is whatever UpdateDB returns; it stays 0 on the duplicate path
                        // and for other PROC_CODEs.
                        result = lumMsDataTier.UpdateDB(sql, out streMsg);
                    }
                    else
                    {
                        // A duplicate is reported only through streMsg, with result left at 0.
                        streMsg = "already added";
                    }

                }
            }
            return result;
        }

        int IDao.UpdateData(object obj, out string streMsg)
        {
            streMsg = string.Empty;
            string sql = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)obj;

                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgUpdateHead")
                {
                    // Each row of the array holds a head code in column 0 and a value in column 1.
                    string[,] vstrHeadMapping = (string[,])hashParam["vstrHeadMapping"];
                    if (vstrHeadMapping != null)
                    {
                        // Statements from every row are appended into one batch. An array with
                        // zero rows leaves sql empty, but UpdateDB is still called.
                        for (int i = 0; i < vstrHeadMapping.GetLength(0); i++)
                        {
                            sql += StringTable.ResolveString(144177065) + ValueConverter.Int(vstrHeadMapping[i, 0]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143288242);
                            // A value of "Not" adds only the first statement for that head and no
                            // insert for it.
                            if (ValueConverter.Str(vstrHeadMapping[i, 1]) != "Not")
                            {
                                // The value is escaped because it is placed inside quotes, while
                                // the head code is forced through ValueConverter.Int.
                                sql += StringTable.ResolveString(144176713) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(vstrHeadMapping[i, 0]) +
                                    StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(vstrHeadMapping[i, 1])) + StringTable.ResolveString(144223865);
                            }
                        }
                        result = lumMsDataTier.UpdateDB(sql, out streMsg);
                    }
                }
                else if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgSaveHead")
                {
                    // The lookup combines HEADCODE, SEQ and company, so saving conflicts only when
                    // a matching row exists.
                    sql = StringTable.ResolveString(144176858) + ValueConverter.Int(hashParam["HEADCODE"]) + StringTable.ResolveString(144176507) + ValueConverter.Int(hashParam["SEQ"]) +
                        StringTable.ResolveString(143310428) + Users.CompanyID;
                    DataTable ds;
                    ds = lumMsDataTier.ExecuteDataTable(sql, out streMsg);
                    if (ds.Rows.Count <= 0)
                    {
                        // Same leading statement as the add path, but without the appended insert
                        // batch.
                        sql = StringTable.ResolveString(144173164) + ValueConverter.Int(hashParam["HEADCODE"]) +
                            StringTable.ResolveString(144173147) + Math.Round(ValueConverter.Dbl(hashParam["MAX"]), 2) +
                            StringTable.ResolveString(144173071) + ValueConverter.Int(hashParam[StringTable.ResolveString(144173249)]) +
                            StringTable.ResolveString(144173265) + ValueConverter.Int(hashParam["SEQ"]);

                        result = lumMsDataTier.UpdateDB(sql, out streMsg);
                    }
                    else
                    {
                        // A conflict is reported through streMsg and result stays 0.
                        streMsg = "unique err";
                    }
                }

            }
            return result;
        }

        int IDao.DeleteData(object obj, out string streMsg)
        {
            streMsg = string.Empty;

            string sql = string.Empty;
            int result = 0;


            if (obj is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)obj;

                if (ValueConverter.Str(hashParam["PROC_CODE"]) == "PgDelHead")
                {
                    // SEQ, converted with ValueConverter.Int, is the only parameter appended, so a
                    // missing SEQ becomes 0.
                    sql = StringTable.ResolveString(144176637) + ValueConverter.Int(hashParam["SEQ"]);
                    result = lumMsDataTier.UpdateDB(sql, out streMsg);
                }
            }
            return result;
        }

        #endregion
    }
}
