/*
 * Synchronises pending ERP dispatch data for the current company, reached through the IDao
 * interface with a HybridDictionary whose "ACTION" entry picks the SQL to build. Every statement
 * is built by concatenating text, with Users.CompanyID scoping most rows, and is run through the
 * single MSDataTier instance held by the object. SelectData reads settings, the company row and
 * pending tblErpRootDisp rows. InsertData runs the main pass: it updates the dispatch row, replays
 * tblErpRootLog, then runs three SQL batches for each pending dispatch row against pay tables
 * whose names are built from that row. UpdateData zeroes the tblSetting columns named by pending
 * rows.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class ThreadERP_Sync : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance serves every query issued by this object, through
        /// ExecuteDataTable, ExecuteDataSet and UpdateDB.
        /// </summary>
        MSDataTier sqldb = new MSDataTier();
        public ThreadERP_Sync()
        {
        }
        #region IDao Members

        /// <summary>
        /// Returns null when data is not a HybridDictionary; for an unknown ACTION the empty
        /// command text is still passed to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object data, out string error)
        {
            error = string.Empty;
            string sqlCond = string.Empty;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)data;

                // ACTION is matched by exact, case-sensitive string equality after conversion with
                // ValueConverter.Str.
                if (ValueConverter.Str(h["ACTION"]) == "GET_SYNC")
                {
                    sqlCond = "SELECT Value1 FROM tblSetting";
                }
                else if (ValueConverter.Str(h["ACTION"]) == "GET_SYNC_ESTAB_ID")
                {
                    // Reads only the current company's row, and only if its Field3 holds 'YES';
                    // CompanyID is inserted as quoted text.
                    sqlCond = "SELECT ESTAB_ID FROM tblCompany WHERE Field3='YES' AND COMPANYID='" + Users.CompanyID + "'";
                }
                else if (ValueConverter.Str(h["ACTION"]) == "GET_SYNC_DISP")
                {
                    // Returns at most 100 rows with the requested FLAG_STS, oldest first by Dt and
                    // then Tm.
                    sqlCond = "SELECT TOP 100 * FROM tblErpRootDisp WHERE  FlagSts='" + ValueConverter.StrDBSafe(h["FLAG_STS"]) + "' ORDER BY Dt asc,Tm asc ";
                }
                return sqldb.ExecuteDataTable(sqlCond, out error);

            }
            return null;
        }

        int IDao.DeleteData(object data, out string error)
        {
            error = string.Empty;
            int i = 0;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)data;
            }
            return i;
        }

        bool IDao.CheckRecordExist(object data, out string error)
        {
            error = string.Empty;
            bool bRes = false;
            return bRes;
        }

        /// <summary>
        /// Returns 0 or 1 from the last batch attempted; error holds the text from the last
        /// data-tier call.
        /// </summary>
        int IDao.InsertData(object data, out string error)
        {
            error = string.Empty;
            string sqlCond = string.Empty;
            int iRes = 0;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)data;
                // Builds one semicolon-joined batch: update the company's dispatch row, record the
                // response, then raise every run-status flag for runs whose Guid matches a
                // dispatch row with the given DispId. The Details text comes from the FLAG_STS
                // entry, a different dictionary key from FlagSts.
                if (ValueConverter.Str(h["ACTION"]) == "UPDATE_TBLERPROOTDISP")
                {
                    sqlCond = "UPDATE tblErpRootDisp SET FlagSts='" + ValueConverter.Int(h["FlagSts"]) + "',Details='" + ValueConverter.StrDBSafe(h["FLAG_STS"]) + "',AckNo='" + ValueConverter.StrDBSafe(h["AckNo"]) + "',FlagErr='" + ValueConverter.Int(h["FlagErr"]) + "',Zone='" + ValueConverter.Int(h["Zone"]) + "',TimeStampResp='" + ValueConverter.Int(h["TimeStampResp"]) + "',DTimeResp=GetDate() WHERE ESTAB_ID=" + Users.CompanyID;
                    sqlCond += ";";
                    sqlCond = sqlCond + "INSERT INTO tblErpRootDispResp(FlagSts,Details,AckNo,FlagErr,Dvcs,Zone,TimeStampResp) VALUES('" + ValueConverter.Int(h["FlagSts"]) + "',N'" + ValueConverter.StrDBSafe(h["FLAG_STS"]) + "','" + ValueConverter.StrDBSafe(h["AckNo"]) + "'," + ValueConverter.Int(h["FlagErr"]) + "," + Users.CompanyID + "," + ValueConverter.Int(h["Zone"]) + "," + ValueConverter.Int(h["TimeStampResp"]) + ")";
                    sqlCond = sqlCond + ";UPDATE tblErpRootRunSts SET FlagError='1',FlagStsEmp='1',FlagStsP='1',FlagStsM='1',FlagStsD='1',FlagStsU='1',DTimeResp=GETDATE() WHERE ESTAB_ID=" + Users.CompanyID;
                    sqlCond = sqlCond + " AND Guid IN (SELECT Guid FROM tblErpRootDisp WHERE Dvcs=" + Users.CompanyID + " AND DispId='" + ValueConverter.StrDBSafe(h["Guid"]) + "')";
                }

            }
            // Runs even when ACTION did not match, with empty text; its result and error are
            // replaced by the steps that follow.
            iRes = ValueConverter.Int(sqldb.UpdateDB(sqlCond, out error));
            sqlCond = string.Empty;
            // Two SELECTs in one batch return two tables read by position: index 0 is the whole
            // log, index 1 the company's dispatch rows with FlagSts=1.
            sqlCond = "SELECT * FROM tblErpRootLog;";
            sqlCond = sqlCond + "SELECT * FROM tblErpRootDisp WHERE FlagSts=1 AND ESTAB_ID=" + Users.CompanyID;
            DataSet ds = sqldb.ExecuteDataSet(sqlCond, out error);
            DataTable dtLog = ds.Tables[0];
            DataTable dtDisp = ds.Tables[1];
            string presql = string.Empty;
            int tAckNo = 0;
            // For each log row, its Nam value keys six statements: four run-status flag updates by
            // AdmnGuid, the month-hours flag by PAY_MONTH, and the log row itself by Guid. The
            // statements are separated only by spaces, which T-SQL accepts.
            for (int i = 0; i < dtLog.Rows.Count; i++)
            {
                DataRow dr = dtLog.Rows[i];
                presql = presql + " UPDATE tblErpRootRunSts SET FlagStsP='1',DTimeResp=GetDate() WHERE AdmnGuid='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " UPDATE tblErpRootRunSts SET FlagStsM='1',DTimeResp=GetDate() WHERE AdmnGuid='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID;
                presql = presql + " UPDATE tblErpRootRunSts SET FlagStsD='1',DTimeResp=GetDate() WHERE AdmnGuid='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " UPDATE tblErpRootRunSts SET FlagStsU='1',DTimeResp=GetDate() WHERE AdmnGuid='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID;
                presql = presql + " UPDATE tblpmonthhrs set FlgSta='1' where PAY_MONTH='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " UPDATE tblErpRootLog SET FlagRespSc='1',DTimeResp=GETDATE() WHERE Guid='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID;
            }
            // These three statements are appended after the loop, so they run even when the log is
            // empty.
            presql = presql + " INSERT INTO tbl_MA_SYNC_UPLOAD(SyncADMN_RPT_ID,NET_ADMN_RPT_ID) SELECT " + Users.CompanyID + " AS SyncADMN_RPT_ID,NET_ADMN_RPT_ID FROM tblSetting WHERE ESTAB_ID=" + Users.CompanyID;
            presql = presql + " UPDATE tblErpRootDispTris SET FlagSts=1,DTimeLog=GETDATE() WHERE ESTAB_ID=" + Users.CompanyID + " AND Dvcs=" + Users.CompanyID;
            presql = presql + " UPDATE tblErpRootLogTris SET FlagSts=1,DTimeLog=GETDATE() WHERE ESTAB_ID=" + Users.CompanyID + " AND ServerCompId=" + Users.CompanyID;
            // Success is judged by the error text and not by rows affected: an empty error gives 1
            // even if 0 rows changed, while an error or an exception gives 0.
            try
            {
                iRes = ValueConverter.Int(sqldb.UpdateDB(presql, out error));
                iRes = string.IsNullOrEmpty(error) ? 1 : 0;
            }
            catch (Exception ex)
            {
                iRes = 0;
            }
            // The per-row sync only starts when the log batch succeeded and at least one dispatch
            // row is pending.
            if (iRes > 0 && dtDisp.Rows.Count > 0)
            {
                // The acknowledgement number comes from the first pending row only and is reused
                // for every row below.
                tAckNo = ValueConverter.Int(dtDisp.Rows[0]["AckNo"]);
                string dispSql = string.Empty;
                string nextSql = string.Empty;
                string tbpersql = string.Empty;
                string updateSql = string.Empty;
                // Each pending row gets three batches in order: nextSql, then tbpersql, then
                // updateSql. They are cleared at the start of each pass so no text carries over
                // from the previous row.
                for (int i = 0; i < dtDisp.Rows.Count; i++)
                {
                    nextSql = string.Empty;
                    tbpersql = string.Empty;
                    updateSql = string.Empty;
                    DataRow dr = dtDisp.Rows[i];
                    // Both table names are built from row values. With Nam "add" and Month "M1",
                    // the batch reads dbo.tbladdDisp filtered by CardPrefix and dbo.tblM1Disp,
                    // returning two tables.
                    dispSql = " SELECT * FROM dbo.tbl" + ValueConverter.Str(dr["Nam"]) + "Disp";
                    dispSql = dispSql + " WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' SELECT * FROM dbo.tbl" + ValueConverter.Str(dr["Month"]) + "Disp";
                    DataSet dsDisp;
                    dsDisp = sqldb.ExecuteDataSet(dispSql, out error);
                    DataTable dtDispItem = dsDisp.Tables[0];
                    DataTable dtRunStatus = dsDisp.Tables[1];
                    // If either column list is empty, the row is skipped entirely, including the
                    // cleanup in updateSql, so it stays pending.
                    if (dtDispItem.Rows.Count > 0 && dtRunStatus.Rows.Count > 0)
                    {
                        string fld1 = string.Empty;
                        string fld2 = string.Empty;
                        string fld3 = string.Empty;
                        // The target pay table name is CardPrefix, then "PAY_", then Month; for
                        // example "AB" and "M1" give ABPAY_M1.
                        string PayPer = ValueConverter.Str(dr["CardPrefix"]) + "PAY_" + ValueConverter.Str(dr["Month"]);
                        // Column identifiers are matched case-insensitively across both lists, and
                        // each match appends to the insert list, the value list and the SET list.
                        // A column found n times on one side and m times on the other is appended
                        // n*m times.
                        for (int d = 0; d < dtDispItem.Rows.Count; d++)
                        {
                            for (int r = 0; r < dtRunStatus.Rows.Count; r++)
                            {
                                DataRow dpi = dtDispItem.Rows[d];
                                DataRow drr = dtRunStatus.Rows[r];
                                if (ValueConverter.Str(dpi["ColIdent"]).ToLower() == ValueConverter.Str(drr["ColIdent"]).ToLower())
                                {
                                    // For a matched column "Amt", fld1 gains "Amt,", fld2 gains
                                    // "@ColAmt," and fld3 gains "Amt=@ColAmt,". The createdon
                                    // column takes the literal acknowledgement number instead of a
                                    // placeholder.
                                    if (ValueConverter.Str(dpi["ColIdent"]).ToLower() != "createdon")
                                    {
                                        fld1 = fld1 + ValueConverter.Str(dpi["ColIdent"]) + ",";
                                        fld2 = fld2 + "@Col" + ValueConverter.Str(dpi["ColIdent"]) + ",";
                                        fld3 = fld3 + ValueConverter.Str(dpi["ColIdent"]) + "=@Col" + ValueConverter.Str(dpi["ColIdent"]) + ",";
                                    }
                                    else
                                    {
                                        fld1 = fld1 + ValueConverter.Str(dpi["ColIdent"]) + ",";
                                        fld2 = fld2 + tAckNo + ",";
                                        fld3 = fld3 + ValueConverter.Str(dpi["ColIdent"]) + "=" + tAckNo + ",";
                                    }
                                }
                            }
                        }
                        // Trim(',') strips leading and trailing commas. With tAckNo 5 this gives
                        // "Amt,CreatedOn", "@ColAmt,5" and "Amt=@ColAmt,CreatedOn=5".
                        fld1 = fld1.Trim(',');
                        fld2 = fld2.Trim(',');
                        fld3 = fld3.Trim(',');

                        // Branches on the lower-cased Nam: "add", "jla", or any other value. Only
                        // the last branch uses the built field lists.
                        if (ValueConverter.Str(dr["Nam"]).ToLower() == "add")
                        {
                            // @ADMN_RPT_ID becomes the largest rc at or above tAckNo for this card
                            // prefix. If no row qualifies it is NULL, and the estab insert that
                            // filters on it then selects nothing.
                            nextSql = "DECLARE @ADMN_RPT_ID bigint,@EST_CODE bigint;SET @EST_CODE=" + Users.CompanyID + ";";
                            nextSql = nextSql + " INSERT INTO " + PayPer + "(ADMN_RPT_ID,EST_CODE) VALUES(" + tAckNo + "," + Users.CompanyID;
                            nextSql = nextSql + ");SET @ADMN_RPT_ID=(SELECT MAX(rc) FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc>=" + tAckNo + ")";
                            nextSql += ";INSERT INTO tblErpRootEstab(ESTAB_ID,ESTAB_CODE,ECR_NO,ADMN_RPT_ID) SELECT @EST_CODE,@EST_CODE,ECR_NO,ADMN_RPT_ID FROM tblPAYSTH1 WHERE EST_CODE=@EST_CODE AND ADMN_RPT_ID=@ADMN_RPT_ID;";
                            // BETWEEN tAckNo AND tAckNo is an exact match on the acknowledgement
                            // number; the Run and RunLog table names are built from CardPrefix.
                            nextSql = nextSql + " UPDATE " + ValueConverter.Str(dr["CardPrefix"]) + "Run SET FlagSts=1 WHERE ESTAB_ID=" + Users.CompanyID + " AND CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND RunNo BETWEEN " + tAckNo + " AND " + tAckNo + ";";
                            nextSql = nextSql + " INSERT INTO " + ValueConverter.Str(dr["CardPrefix"]) + "Run(CardPrefix,rc,ESTAB_ID) SELECT CardPrefix,rc,ESTAB_ID FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc>=" + tAckNo + " AND rc<=" + tAckNo + " AND ESTAB_ID=" + Users.CompanyID + " AND FlagSts=1;";
                            nextSql = nextSql + " UPDATE " + ValueConverter.Str(dr["CardPrefix"]) + "Run SET FlagStsP=1 WHERE ESTAB_ID=" + Users.CompanyID + " AND Prefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND RunNo>=" + tAckNo + " AND StrtNo<=" + tAckNo + ";";
                            nextSql = nextSql + " INSERT INTO " + ValueConverter.Str(dr["CardPrefix"]) + "RunLog(CardPrefix,rc,ESTAB_ID) SELECT CardPrefix,rc,ESTAB_ID FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc>" + tAckNo + " AND rc<=" + tAckNo + " AND ESTAB_ID=" + Users.CompanyID + ";";
                        }
                        else if (ValueConverter.Str(dr["Nam"]).ToLower() == "jla")
                        {
                            // Clears the company's estab rows before inserting a single pay row
                            // keyed by NET_ADMIN_RPT_ID.
                            nextSql = "DELETE FROM tblErpRootEstab WHERE ESTAB_ID=" + Users.CompanyID + ";";
                            nextSql = nextSql + " INSERT INTO " + PayPer + "(NET_ADMIN_RPT_ID,EST_CODE) VALUES(" + tAckNo + "," + Users.CompanyID + ");";
                        }
                        else
                        {
                            // Removes earlier transfer rows for this Nam, inserts one pay row from
                            // the matched columns, then sets every dispatch row of the company to
                            // FlagSts=2.
                            nextSql = nextSql + "DELETE FROM tblErpRootTranDisp WHERE DispInitSrc='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " AND NAME='" + ValueConverter.Str(dr["Nam"]) + "';";
                            nextSql = nextSql + " INSERT INTO " + PayPer + "(" + fld1 + ")";
                            nextSql = nextSql + "  VALUES(" + fld2 + ");UPDATE tblErpRootDisp SET FlagSts=2 WHERE ESTAB_ID=" + Users.CompanyID + ";";
                        }

                        // Unlike the log batch, this marks success whenever UpdateDB does not
                        // throw, whatever the error text. Exceptions are swallowed so the
                        // remaining batches still run.
                        try
                        {
                            iRes = ValueConverter.Int(sqldb.UpdateDB(nextSql, out error));
                            iRes = 1;
                        }
                        catch (Exception ex)
                        {
                            iRes = 0;
                        }

                        // The second batch branches on Nam again, with the same three cases as the
                        // first.
                        if (ValueConverter.Str(dr["Nam"]).ToLower() == "add")
                        {
                            tbpersql = tbpersql + "DELETE FROM tblErpRootEstabCore WHERE PAYID='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " AND NAME='" + ValueConverter.Str(dr["Nam"]) + "' ";
                            // Copies member attributes from setupem onto pay rows whose
                            // ADMN_RPT_ID equals the row's TimeStamp and whose EST_CODE equals the
                            // row's ESTAB_ID.
                            tbpersql = tbpersql + " UPDATE " + PayPer + " SET SETUP_MEMBER_UAN=setupem.UAN,SETUP_MEMBER_DOB=setupem.DOB,SETUP_MEMBER_DOJ=setupem.DOJ1,SETUP_MEMBER_DOE=setupem.DOL,SETUP_MEMBER_REMARK_LEFT=setupem.REMARK_LEFT FROM " + PayPer + " AS a INNER JOIN setupem ON a.EMP_NO=setupem.EMP_NO WHERE a.ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND a.EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND a.ESTAB_ID=" + Users.CompanyID;
                            tbpersql = tbpersql + " INSERT INTO " + PayPer + "(ADMN_RPT_ID,EST_CODE) VALUES(" + tAckNo + ",(SELECT TOP 1 ESTAB_ID FROM tblSetting WHERE ESTAB_ID=" + Users.CompanyID + " AND EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND ECR_NO IN (SELECT ECR_NO FROM " + PayPer + ") AND ADMN_RPT_ID<>" + tAckNo + ")";
                            // The leading ");" closes the VALUES list opened on the previous line.
                            // This batch runs apart from nextSql, so declaring @ADMN_RPT_ID again
                            // does not clash.
                            tbpersql = tbpersql + ");DECLARE @ADMN_RPT_ID bigint;SET @ADMN_RPT_ID=(SELECT MAX(rc) FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc>=" + tAckNo + ")";
                            tbpersql += ";INSERT INTO tblErpRootEstabCore(ESTAB_ID,ADMN_RPT_ID) SELECT ESTAB_ID,@ADMN_RPT_ID FROM tblErpRootEstab WHERE ADMN_RPT_ID=@ADMN_RPT_ID;";
                            tbpersql = tbpersql + " UPDATE " + ValueConverter.Str(dr["CardPrefix"]) + "Run SET FlagSts=1 WHERE ESTAB_ID=" + Users.CompanyID + " AND CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND RunNo BETWEEN " + tAckNo + " AND " + tAckNo + ";";
                            // This copy takes run-status rows with FlagSts=0, whereas the matching
                            // step in nextSql took FlagSts=1.
                            tbpersql = tbpersql + " INSERT INTO " + ValueConverter.Str(dr["CardPrefix"]) + "Run(CardPrefix,rc,ESTAB_ID) SELECT CardPrefix,rc,ESTAB_ID FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc>=" + tAckNo + " AND rc<=" + tAckNo + " AND ESTAB_ID=" + Users.CompanyID + " AND FlagSts=0;";
                            tbpersql = tbpersql + " UPDATE " + ValueConverter.Str(dr["CardPrefix"]) + "Run SET FlagStsP=1 WHERE ESTAB_ID=" + Users.CompanyID + " AND Prefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND RunNo=" + tAckNo + ";";
                            tbpersql = tbpersql + " INSERT INTO " + ValueConverter.Str(dr["CardPrefix"]) + "RunLog(CardPrefix,rc,ESTAB_ID) SELECT CardPrefix,rc,ESTAB_ID FROM tblErpRootRunSts WHERE CardPrefix='" + ValueConverter.Str(dr["CardPrefix"]) + "' AND rc=" + tAckNo + " AND ESTAB_ID=" + Users.CompanyID + ";";
                        }
                        else if (ValueConverter.Str(dr["Nam"]).ToLower() == "jla")
                        {
                            tbpersql = tbpersql + "DELETE FROM tblErpRootEstabCore WHERE PAYID='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " AND NAME='" + ValueConverter.Str(dr["Nam"]) + "' ";
                            // Copies ADMN_RPT_ID into NET_ADMIN_RPT_ID only for pay rows where
                            // NET_ADMIN_RPT_ID is still 0.
                            tbpersql = tbpersql + " UPDATE " + PayPer + " SET NET_ADMIN_RPT_ID=ADMN_RPT_ID FROM " + PayPer + " AS a INNER JOIN setupem ON a.EMP_NO=setupem.EMP_NO WHERE a.ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND a.EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND a.NET_ADMIN_RPT_ID=0 AND a.ESTAB_ID=" + Users.CompanyID;
                            tbpersql = tbpersql + " INSERT INTO " + PayPer + "(NET_ADMIN_RPT_ID,EST_CODE) VALUES(" + tAckNo + ",(SELECT TOP 1 ESTAB_ID FROM tblSetting WHERE ESTAB_ID=" + Users.CompanyID + " AND EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND ECR_NO IN (SELECT ECR_NO FROM " + PayPer + ") AND ADMN_RPT_ID<>" + tAckNo + "));";
                        }
                        else
                        {
                            tbpersql = tbpersql + "DELETE FROM tblErpRootEstabCore WHERE PAYID='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " AND NAME='" + ValueConverter.Str(dr["Nam"]) + "' ";
                            // Applies the built SET list to the joined pay rows, inserts a new row
                            // from the field lists, then drops estab rows whose ECR_NO no longer
                            // appears in the pay table.
                            tbpersql = tbpersql + " UPDATE " + PayPer + " SET " + fld3 + " FROM " + PayPer + " AS a INNER JOIN setupem ON a.EMP_NO=setupem.EMP_NO WHERE a.ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND a.EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND a.ESTAB_ID=" + Users.CompanyID;
                            tbpersql = tbpersql + " INSERT INTO " + PayPer + "(" + fld1 + ")";
                            tbpersql = tbpersql + "  VALUES(" + fld2 + ");DELETE FROM tblErpRootEstab WHERE ESTAB_ID=" + Users.CompanyID + " AND EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND ECR_NO NOT IN (SELECT ECR_NO FROM " + PayPer + ") AND ADMN_RPT_ID<>" + tAckNo + ";";
                        }

                        try
                        {
                            iRes = ValueConverter.Int(sqldb.UpdateDB(tbpersql, out error));
                            iRes = 1;
                        }
                        catch (Exception ex)
                        {
                            iRes = 0;
                        }
                        // Runs last, so the dispatch rows are removed only after both earlier
                        // batches were attempted. It also copies ADMN_RPT_ID into NET_ADMIN_RPT_ID
                        // for the row's TimeStamp and ESTAB_ID.
                        updateSql = updateSql + "DELETE FROM tblErpRootDisp WHERE Nam='" + ValueConverter.Str(dr["Nam"]) + "' AND ESTAB_ID=" + Users.CompanyID + " AND NAME='" + ValueConverter.Str(dr["Nam"]) + "';";
                        updateSql = updateSql + " UPDATE " + PayPer + " SET NET_ADMIN_RPT_ID=ADMN_RPT_ID WHERE ADMN_RPT_ID BETWEEN " + ValueConverter.Str(dr["TimeStamp"]) + " AND " + ValueConverter.Str(dr["TimeStamp"]) + " AND EST_CODE='" + ValueConverter.Str(dr["ESTAB_ID"]) + "' AND ESTAB_ID=" + Users.CompanyID + ";";
                        try
                        {
                            iRes = ValueConverter.Int(sqldb.UpdateDB(updateSql, out error));
                            iRes = 1;
                        }
                        catch (Exception ex)
                        {
                            iRes = 0;
                        }
                    }
                }
                // After the main loop, the first row whose Nam is "jb" marks the three Tris tables
                // and the loop stops, so at most one such row is handled. Results are discarded
                // and iRes is left unchanged.
                for (int j = 0; j < dtDisp.Rows.Count; j++)
                {
                    DataRow drDisp = dtDisp.Rows[j];
                    if (ValueConverter.Str(drDisp["Nam"]).ToLower() == "jb" || ValueConverter.Str(drDisp["Nam"]).ToLower() == "jb")
                    {
                        try
                        {
                            // Guid, Dvcs, AdmnGuid and ESTAB_ID are compared with CompanyID as
                            // quoted text; LogGuid is matched to the row's CardPrefix.
                            nextSql = "UPDATE tblErpRootDispTris SET FlagSts=1,DTimeLog=GETDATE() WHERE Guid='" + Users.CompanyID + "'";
                            nextSql = nextSql + " AND LogGuid='" + ValueConverter.Str(drDisp["CardPrefix"]) + "' AND Dvcs='" + Users.CompanyID + "'";
                            ValueConverter.Int(sqldb.UpdateDB(nextSql, out error));
                            tbpersql = "UPDATE tblErpRootLogTris SET FlagSts=1,DTimeLog=GETDATE() WHERE Guid='" + Users.CompanyID + "'";
                            tbpersql = tbpersql + " AND LogGuid='" + ValueConverter.Str(drDisp["CardPrefix"]) + "' AND Dvcs='" + Users.CompanyID + "'";
                            ValueConverter.Int(sqldb.UpdateDB(tbpersql, out error));
                            updateSql = "UPDATE tblErpRootRunStsTris SET FlagSts=1,DTimeLog=GETDATE() WHERE AdmnGuid='" + Users.CompanyID + "'";
                            updateSql = updateSql + " AND LogGuid='" + ValueConverter.Str(drDisp["CardPrefix"]) + "' AND  ESTAB_ID='" + Users.CompanyID + "'";
                            ValueConverter.Int(sqldb.UpdateDB(updateSql, out error));
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    }
                }
            }
            // When the log batch failed or no row was pending, this is still the value set after
            // the log batch.
            return iRes;
        }


        /// <summary>
        /// For UPDATE_TBLSETTING, reads the pending dispatch rows and sets the tblSetting column
        /// named by each row's Nam to 0. Rows "add" and "jla" give two statements, zeroing add and
        /// jla. For any other ACTION the empty text still goes to UpdateDB, whose result is
        /// returned as is.
        /// </summary>
        int IDao.UpdateData(object data, out string error)
        {
            error = string.Empty;
            string sqlCond = string.Empty;
            int iRes = 0;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)data;
                if (ValueConverter.Str(h["ACTION"]) == "UPDATE_TBLSETTING")
                {
                    sqlCond = "SELECT * FROM tblErpRootDisp WHERE FlagSts=1 AND ESTAB_ID=" + Users.CompanyID + ";";
                    DataTable dt = sqldb.ExecuteDataTable(sqlCond, out error);
                    sqlCond = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The column name comes straight from the row data, so every Nam value
                        // must name a tblSetting column for the batch to run.
                        sqlCond = sqlCond + "UPDATE tblSetting SET " + ValueConverter.Str(dt.Rows[i]["Nam"]) + "=0 WHERE ESTAB_ID='" + Users.CompanyID + "' AND Dvcs='" + Users.CompanyID + "';";
                    }
                }
            }
            iRes = sqldb.UpdateDB(sqlCond, out error);
            return iRes;
        }

        #endregion

    }
}
