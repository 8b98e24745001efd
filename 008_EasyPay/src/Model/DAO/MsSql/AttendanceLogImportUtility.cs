/*
 * Supports attendance log import. SelectDataSet runs a lookup batch and gives its result tables
 * fixed names by position, adding empty tables when fewer come back, so callers can read them by
 * name. InsertData builds one SQL batch from two caller-supplied tables and sends it in a single
 * UpdateDB call. The batch first calls DeleteAttendDetailLog for the company, then runs one
 * statement per header row, then one detail statement per header row, and finally several
 * statements per process row. SelectData does no work and returns null.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceLogImportUtility : BaseDao , IDao
    {
        DAL.MSDataTier objData = new DAL.MSDataTier();
        #region Public Methods
        public AttendanceLogImportUtility()
        {
        }

        DataSet IDao.SelectDataSet(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            string sSql = string.Empty;
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.SP_SHOW_DAILY_ATTENDANCE_LOG)
                {
                    // A resolved fragment is appended to the user query, and the tables this batch
                    // returns are named below by their position.
                    sSql = " select * from user_from_js where company_id = " + Users.CompanyID + StringTable.ResolveString(142882008);
                    DataSet myDataSet = objData.ExecuteDataSet(sSql , out sErrDesc);
                    if (myDataSet != null)
                    {
                        // The checks run in order, so each missing table is added at the next
                        // index. For example, one returned table is renamed
                        // ATTENDANCE_SOURCE_TYPE, and empty ATTENDANCE_GRP and EMP_DEPT_DROPDOWN
                        // tables are added, giving three tables.
                        if (myDataSet.Tables.Count > 0 && myDataSet.Tables[0] != null)
                        {
                            myDataSet.Tables[0].TableName = PayEnum.ATTENDANCE_SOURCE_TYPE;
                        }
                        else
                        {
                            myDataSet.Tables.Add(new DataTable(PayEnum.ATTENDANCE_SOURCE_TYPE));
                        }
                        if (myDataSet.Tables.Count > 1 && myDataSet.Tables[1] != null)
                        {
                            myDataSet.Tables[1].TableName = PayEnum.ATTENDANCE_GRP;
                        }
                        else
                        {
                            myDataSet.Tables.Add(new DataTable(PayEnum.ATTENDANCE_GRP));
                        }
                        if (myDataSet.Tables.Count > 2 && myDataSet.Tables[2] != null)
                        {
                            myDataSet.Tables[2].TableName = PayEnum.EMP_DEPT_DROPDOWN;
                        }
                        else
                        {
                            myDataSet.Tables.Add(new DataTable(PayEnum.EMP_DEPT_DROPDOWN));
                        }
                    }
                    // A null result from ExecuteDataSet is passed back as is, with its error text
                    // in sErrDesc.
                    return myDataSet;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        DataTable IDao.SelectData(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            return null;
        }

        int IDao.InsertData(object aoParam, out string sErrDesc)
        {
            StringBuilder oSB = new StringBuilder();
            sErrDesc = string.Empty;
            int liRowAffected = 0;
            int lmpjcode = 0;
            int liEmployeeNo = 0;
            double ldbWorkHour = 0;
            int liDutyTypeCode = 0;
            double ldbOTHour = 0;
            string strGroup = string.Empty;
            string strDeviceNo = string.Empty;
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                // Both REPORT_DATA_ATTENDANCE_HEADER and REPORT_DATA_EXECUTE_PROCESS must hold
                // DataTables, because their Rows are read without a null check.
                DataTable dtInsertHeaderInfo = (DataTable)htIn[PayEnum.REPORT_DATA_ATTENDANCE_HEADER];
                // The delete procedure comes first in the batch, so it runs before every statement
                // appended below.
                oSB.Append(" exec DeleteAttendDetailLog " + Users.CompanyID + ";");
                // First pass: one statement per header row, built from the employee number and the
                // group.
                for (int i = 0; i < dtInsertHeaderInfo.Rows.Count; i++)
                {
                    liEmployeeNo = ValueConverter.Int(dtInsertHeaderInfo.Rows[i][PayEnum.COL_EMP_ID]);
                    // The group is quoted with its inner quotes doubled, so O'Hara becomes
                    // 'O''Hara'. A null group becomes ''.
                    strGroup = "'" + (ValueConverter.Str(dtInsertHeaderInfo.Rows[i][PayEnum.COL_GROUP_BY]) ?? string.Empty).Replace("'", "''") + "'";
                    oSB.Append(StringTable.ResolveString(143127809) + liEmployeeNo + StringTable.ResolveString(143116596) + strGroup + StringTable.ResolveString(142881682));
                }
                // Second pass: every first-pass statement comes before these. Values are joined by
                // the same resolved separator in a fixed order: employee, group, device, code,
                // work hours, duty type, OT hours.
                for (int j = 0; j < dtInsertHeaderInfo.Rows.Count; j++)
                {
                    liEmployeeNo = ValueConverter.Int(dtInsertHeaderInfo.Rows[j][PayEnum.COL_EMP_ID]);
                    lmpjcode = ValueConverter.Int(dtInsertHeaderInfo.Rows[j][StringTable.ResolveString(143341825)]);
                    // The double values are concatenated with double.ToString() using the current
                    // culture's number format.
                    ldbWorkHour = ValueConverter.Dbl(dtInsertHeaderInfo.Rows[j][PayEnum.COL_HOUR_WORK]);
                    liDutyTypeCode = ValueConverter.Int(dtInsertHeaderInfo.Rows[j][PayEnum.COL_DUTY_TYPE]);
                    ldbOTHour = ValueConverter.Dbl(dtInsertHeaderInfo.Rows[j][PayEnum.COL_HOUR_OT]);
                    strGroup = "'" + (ValueConverter.Str(dtInsertHeaderInfo.Rows[j][PayEnum.COL_GROUP_BY]) ?? string.Empty).Replace("'", "''") + "'";
                    strDeviceNo = "'" + (ValueConverter.Str(dtInsertHeaderInfo.Rows[j][PayEnum.COL_RANDOM_NO]) ?? string.Empty).Replace("'", "''") + "'";
                    oSB.Append(StringTable.ResolveString(142881357) + liEmployeeNo + StringTable.ResolveString(143288297) + strGroup + StringTable.ResolveString(143288297) + strDeviceNo + StringTable.ResolveString(143288297) + lmpjcode + StringTable.ResolveString(143288297) + ldbWorkHour + StringTable.ResolveString(143288297) + liDutyTypeCode + StringTable.ResolveString(143288297) + ldbOTHour + StringTable.ResolveString(142881417));
                }
                DataTable dtExeProcess = (DataTable)htIn[PayEnum.REPORT_DATA_EXECUTE_PROCESS];
                string strTagProcess = string.Empty;
                string strDeptWise = string.Empty;
                string strProcessCode = string.Empty;
                // Every process row uses the DAILY execution type, appended without quotes.
                string strExecType = PayEnum.DAILY;
                for (int k = 0; k < dtExeProcess.Rows.Count; k++)
                {
                    liEmployeeNo = ValueConverter.Int(dtExeProcess.Rows[k][PayEnum.COL_EMP_ID]);
                    // The tag text and the department-wise text have inner quotes doubled but get
                    // no surrounding quotes here, unlike strProcessCode. Any quoting comes from
                    // the resolved fragments around them.
                    strTagProcess = (Convert.ToString(dtExeProcess.Rows[k][PayEnum.COL_PROCESS_TEXT]) ?? string.Empty).Replace("'", "''");
                    strDeptWise = (Convert.ToString(dtExeProcess.Rows[k][StringTable.ResolveString(143273861)]) ?? string.Empty).Replace("'", "''");
                    strProcessCode = "'" + (ValueConverter.Str(dtExeProcess.Rows[k][PayEnum.COL_PROCESS_CODE]) ?? string.Empty).Replace("'", "''") + "'";
                    // Each process row adds five pieces in a fixed order, and the two statements
                    // reuse the same employee, process code, tag, department and execution values.
                    oSB.Append(StringTable.ResolveString(143126675));
                    oSB.Append(StringTable.ResolveString(143120222) + strTagProcess + StringTable.ResolveString(143130417) + strDeptWise + StringTable.ResolveString(143130370) + liEmployeeNo + StringTable.ResolveString(143120369) + strProcessCode + StringTable.ResolveString(142881145) + strExecType + StringTable.ResolveString(143274813));
                    oSB.Append(StringTable.ResolveString(143054279));
                    oSB.Append(StringTable.ResolveString(143120343) + liEmployeeNo + StringTable.ResolveString(143288297) + strProcessCode + StringTable.ResolveString(143174669) + strTagProcess + StringTable.ResolveString(143288297) + strDeptWise + StringTable.ResolveString(143282692) + strExecType + StringTable.ResolveString(143185084));
                    oSB.Append(StringTable.ResolveString(143054016));
                }
                // The delete call is always appended, so this check always passes and UpdateDB
                // runs whenever aoParam is a HybridDictionary.
                if (oSB.ToString().Length > 0)
                {
                    liRowAffected = objData.UpdateDB(oSB.ToString(), out sErrDesc);
                }
            }
            // Returns UpdateDB's row count, or 0 when aoParam is not a HybridDictionary.
            return liRowAffected;
        }
        #endregion
    }
}
