/*
 * Reads, inserts, updates, counts and deletes SalarySetData rows for the current company, using
 * the DRAROVIO_Refnumber entry of the HybridDictionary as the PayID key. Each method picks its SQL
 * from the Action entry; the count checks also use the CheckType entry. The SQL is built by
 * concatenation, with single quotes doubled in text values, and runs through the MSDataTier field.
 * The SelectObject counts use the same PayID and company filters as UpdateData and DeleteData. A
 * count of zero therefore means those statements have no row to act on.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EasyPay.Model.DAO.MsSql
{
    using Convert = Conversion.ValueConverter;

    /// <summary>
    /// This Switch Class is for MS SQL Server.
    /// </summary>
    public class DRAROVIORefNO : BaseDao , IDao
    {

        /// <summary>
        /// Shared by every method; each call sends one SQL string.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public DRAROVIORefNO()
        {

        }


        #region  IDao  成员
        /// <summary>
        /// Retrieve loads one pay-period record; its PayID is the DRAROVIO ref number. The single table
        /// is renamed "ds" for callers that look it up by name.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                string strSql = string.Empty;
                HybridDictionary aHyb = (HybridDictionary)obj;
                // Any other action leaves the SQL empty, and that empty string is still sent to
                // the data tier.
                if (Convert.Str(aHyb[CommandString.Action]) == "Retrieve")
                {
                    strSql = "SELECT * FROM SalarySetData WHERE Company_ID=" + Users.CompanyID + " and PayID=" + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + "";
                }

                DataSet ds = dataTier.ExecuteDataSet(strSql, out strError);

                // Only the first table is renamed. A null result is returned as it is.
                if (ds != null )
                {
                    if(ds.Tables[0] != null )
                        ds.Tables[0].TableName = "ds";
                }
                return ds;
            }
            return null;
        }

        DataTable IDao.SelectData(object obj, out string strError)
        {
            string strSql = string.Empty;
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                // Lists every pay-period row of the company, one row per PayID.
                if (Convert.Str(aHyb[CommandString.Action]) == "RetrieveAllRefNO")
                {
                    strSql = @"SELECT * FROM [SalarySetData] WHERE Company_ID=" + Users.CompanyID + " ";
                }
                return dataTier.ExecuteDataTable(strSql, out strError);
            }
            return null;
        }

        int IDao.InsertData(object obj, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                // PayPeriod, PayPeriodFixAmt and DDMM are sent as quoted text, while Increase,
                // AbsentPenalty and OTP are sent as bare integers. For example, PayPeriod 12 and
                // Increase 5 appear as '12' and 5 in the VALUES list. PayID is not in the column
                // list.
                if (Convert.Str(aHyb[CommandString.Action]) == "InsertDRAROVIOToSalaryData")
                {
                    strSql = @"INSERT INTO [SalarySetData](Company_ID,PayPeriod,PayPeriodFixAmt,DDMM,Increase,AbsentPenalty,OverTimePenalty,Remarks) 
							VALUES (" + Users.CompanyID + @",";
                    strSql = strSql + @"'" + Convert.Str(aHyb[OtherCommon.PayPeriod]).Replace("'", "''") + @"',";
                    strSql = strSql + @"'" + Convert.Str(aHyb[OtherCommon.PayPeriodFixAmt]).Replace("'", "''") + @"',";
                    strSql = strSql + @"'" + Convert.Str(aHyb[OtherCommon.DDMM]).Replace("'", "''") + @"',";
                    strSql = strSql + Convert.Int(aHyb[OtherCommon.Increase]) + @",";
                    strSql = strSql + Convert.Int(aHyb[OtherCommon.AbsentPenalty]) + @",";
                    strSql = strSql + Convert.Int(aHyb[OtherCommon.OTP]) + @",";
                    strSql = strSql + @"'" + Convert.Str(aHyb[OtherCommon.Remarks]).Replace("'", "''") + @"')";
                }
                
                // An action other than the insert one sends an empty SQL string to UpdateDB.
                return dataTier.UpdateDB(strSql, out strError);
            }
            return 0;
        }

        int IDao.UpdateData(object obj, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "UpdateDRAROVIOToSalaryData")
                {
                    // Matches on PayID from the DRAROVIO_Refnumber key plus the company. The integer
                    // fields are emitted inside quotes; for example, Increase 5 becomes Increase =
                    // '5'.
                    strSql = @"UPDATE [SalarySetData]
							SET PayPeriod = '" + Convert.Str(aHyb[OtherCommon.PayPeriod]).Replace("'", "''") + @"',
							PayPeriodFixAmt = '" + Convert.Str(aHyb[OtherCommon.PayPeriodFixAmt]).Replace("'", "''") + @"',
							DDMM = '" + Convert.Str(aHyb[OtherCommon.DDMM]).Replace("'", "''") + @"',							
							Increase = '" + Convert.Int(aHyb[OtherCommon.Increase]) + @"',							
							AbsentPenalty = '" + Convert.Int(aHyb[OtherCommon.AbsentPenalty]) + @"',
							OverTimePenalty = '" + Convert.Int(aHyb[OtherCommon.OTP]) + @"',
							Remarks = '" + Convert.Str(aHyb[OtherCommon.Remarks]).Replace("'", "''") + @"'
							WHERE PayID = " + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + @" and Company_ID=" + Users.CompanyID + @";";
                }
                // This call is also reached with an empty string when the action is not the update
                // one.
                return dataTier.UpdateDB(strSql, out strError);
            }
            return 0;
        }

        object IDao.SelectObject(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                string strString = string.Empty;
                // All three Action and CheckType pairs build the same count of rows with that
                // PayID in the company. A pair that matches none of them leaves the SQL empty.
                if (Convert.Str(aHyb[CommandString.Action]) == "SalDel")
                {
                    if (Convert.Str(aHyb[CommandString.CheckType]) == "ExistSalarySetData")
                    {
                        strString = "SELECT count(1) FROM [SalarySetData] where PayID=" + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + " and Company_ID=" + Users.CompanyID;
                    }
                }
				else if (Convert.Str(aHyb[CommandString.Action]) == "InsertDRAROVIOToSalaryData")
				{
					if (Convert.Str(aHyb[CommandString.CheckType]) == "ExistDRAROVIORefNO")
					{
						strString = "SELECT count(1) FROM [SalarySetData] where PayID=" + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + " and Company_ID=" + Users.CompanyID;
					}
				}
				else if (Convert.Str(aHyb[CommandString.Action]) == "UpdateDRAROVIOToSalaryData")
				{
					if (Convert.Str(aHyb[CommandString.CheckType]) == "ExistDRAROVIORefNO")
					{
						strString = "SELECT count(1) FROM [SalarySetData] where PayID=" + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + " and Company_ID=" + Users.CompanyID;
					}
				}
                return dataTier.GetExecuteScalar(strString, out strError);
            }
            // A non-dictionary argument returns a boxed 0 rather than null. Callers that compare
            // the count to zero therefore see no match.
            return 0;
        }

        int IDao.DeleteData(object obj, out string strError)
        {
            string strSql = string.Empty;
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                // Only the SalDel action reaches the database. Every other action, and any
                // non-dictionary argument, returns 0 without running a statement.
                if (Convert.Str(aHyb[CommandString.Action]) == "SalDel")
                {
                    // Deletes only from SalarySetData: the one pay-period row with that PayID in
                    // the company.
                    strSql = @"DELETE From [SalarySetData] WHERE Company_ID=" + Users.CompanyID + @" and PayID=" + Convert.Int(aHyb[OtherCommon.DRAROVIO_Refnumber]) + @"";
                    return dataTier.UpdateDB(strSql, out strError);
                }
            }
            return 0;
        }
        #endregion
    }
}
