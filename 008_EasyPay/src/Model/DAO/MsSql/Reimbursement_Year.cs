/*
 * Data access for the Reimbursement_Year table, where each IDao method reads the "Action" key of a
 * HybridDictionary and builds T-SQL text for that action. Nearly every query is limited to
 * Users.CompanyID and skips rows whose Status is -9. Most values are concatenated into the SQL
 * after passing through ValueConverter, or through SqlText when they sit inside quotes. The text
 * is then run through the shared MSDataTier field. For the yearSave and YearEdit actions,
 * CheckRecordExist reads the same Sort, Year and ID keys that SelectObject and UpdateData use for
 * those actions. GetStringData builds SQL but leaves running it to its caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_Year : BaseDao, IDao
    {
		/// <summary>
		/// All methods of an instance share this single data tier.
		/// </summary>
		private DAL.MSDataTier dataTier = new DAL.MSDataTier();

		#region IDao 成员
		/// <summary>
		/// 連接資料庫查詢
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>DataTable</returns>
		System.Data.DataTable IDao.SelectData(object c, out string e)
		{
			// The error text starts empty and is replaced only by what the data tier reports.
			e = string.Empty;
			string sql;

			if (c is HybridDictionary)
			{
				HybridDictionary dict = (HybridDictionary)c;
				
				// Each action is checked in turn, and a match returns at once, so at most one
				// query runs per call.
				if (ValueConverter.Str(dict["Action"]) == "yearList")
                {
                    sql = "SELECT * FROM Reimbursement_Year WHERE Year = " + ValueConverter.Int(dict["Year"]) + " AND Com_ID = " + Users.CompanyID + " AND Status <> -9";

                    return dataTier.ExecuteDataTable(sql, out e);
				}

                if (ValueConverter.Str(dict["Action"]) == "GetMaxYear")
                {
                    sql = "SELECT MAX(Year) Year FROM Reimbursement_Year where Status <> -9 And Com_ID = " + Users.CompanyID;

					return dataTier.ExecuteDataTable(sql, out e);
				}

				if (ValueConverter.Str(dict["Action"]) == "YearEdit")
				{
                    // Returns every row for that year whose staff member belongs to the company,
                    // sorted by Sort with ID as the tie-breaker, for editing the year.
                    sql = "Select * from Reimbursement_Year  Where Year = " + ValueConverter.Int(dict["Year"]) + " And Staff_ID in (Select Staff_ID from Staff where Com_ID = " + Users.CompanyID + ") And Status <> -9 And Com_ID = " + Users.CompanyID + " ORDER BY Sort,ID";

					return dataTier.ExecuteDataTable(sql, out e);
				}

				if (ValueConverter.Str(dict["Action"]) == "YearCheck")
				{
                    // Looks up one row by ID. It also requires that the row's staff member is
                    // active in this company and that its Year appears among this company's years.
                    sql = "Select * from Reimbursement_Year  Where Status <> -9 And ID = " + ValueConverter.Int(dict["ID"]) + " And Staff_ID in (Select Staff_ID from Staff where Status <> -9 And Com_ID = " + Users.CompanyID + ") And Year in (Select Year from Reimbursement_Year where Com_ID = " + Users.CompanyID + ") And Status <> -9 And Com_ID = " + Users.CompanyID + " ORDER BY Sort,ID";

					return dataTier.ExecuteDataTable(sql, out e);
				}


			}

			// A non-dictionary argument or an unknown action gives null rather than an empty
			// table.
			return null;
		}

		/// <summary>
		/// 透過DataTable或DataReader或只純Create一個SQL最後回傳SQL字串
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>int</returns>
		int IDao.InsertData(Object c, out string e)
		{
			e = string.Empty;
			string sql;
            if (c is HybridDictionary)
                {
                    HybridDictionary dict = (HybridDictionary)c;

					// DopValue is used as the SQL text itself. Leading and trailing semicolons are
					// trimmed, so ";A;B;" becomes "A;B" before it runs as one batch.
					if (ValueConverter.Str(dict["Action"]) == "DopSave")
					{
                        sql = ValueConverter.Str(dict["DopValue"]);
                        sql = sql.TrimStart(';');
                        sql = sql.TrimEnd(';');
                        return dataTier.UpdateDB(sql, out e);
					}
				}
				// Without a matching action the method reports 0 affected rows and never touches
				// the database.
				return 0;
		}

		/// <summary>
		/// 透過DataTable或DataReader或只純Create一個SQL最後回傳Object
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>Object</returns>
		object IDao.SelectObject(object c, out string e)
		{
			e = string.Empty;

			if (c is HybridDictionary)
			{
				HybridDictionary dict = (HybridDictionary)c;

				if (ValueConverter.Str(dict["Action"]) == "yearSave")
                {
                    // Calls the insert procedure with the company ID first, then the year and the
                    // form values, with a fixed 1 as the last argument. The caller receives the
                    // procedure's scalar result.
                    string sql = "Exec REIMBURSEMENT.Proc_InsertReimbursement_Year " + Users.CompanyID + " ," + ValueConverter.Int(dict["Year"]) + ",'" + SqlText(ValueConverter.Str(dict["Y_Pension"])) + "','" + SqlText(ValueConverter.Str(dict["Y_Temporary_Days"])) + "','" + SqlText(ValueConverter.Str(dict["Sort"])) + "'," + ValueConverter.Int(dict["Y_SalSick"]) + " ," + ValueConverter.Int(dict["Y_SalPersonEvent"]) + " ," + ValueConverter.Int(dict["Y_LaborFestival"]) + " ," + ValueConverter.Int(dict["Totorders"]) + " ,1";
					return dataTier.GetExecuteScalar(sql, out e);
                }
            }
			// The fallback is a boxed int 0, not null.
			return 0;
		}

		/// <summary>
		/// 透過DataTable或DataReader或只純Create一個SQL最後回傳SQL字串
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>int</returns>
		int IDao.UpdateData(Object c, out string e)
		{
			e = string.Empty;
			// This method casts without the type check used elsewhere, so any argument that is not
			// a HybridDictionary throws an InvalidCastException here.
			HybridDictionary dict = (HybridDictionary)c;
			if( ValueConverter.Str(dict["Action"]) == "YearEdit" )
			{				
				// Overwrites the editable columns of the row with the given ID and stamps
				// Update_Date with the server clock. Rows with Status -9 are left untouched and
				// count as zero updates.
				string sql = "UPDATE Reimbursement_Year SET Update_ID = " + Users.CompanyID + " ,Y_Pension = '" + SqlText(ValueConverter.Str(dict["Y_Pension"])) + "' ,Y_Temporary_Days = '" + SqlText(ValueConverter.Str(dict["Y_Temporary_Days"])) + "' ,Sort = '" + SqlText(ValueConverter.Str(dict["Sort"])) + "' ,Y_SalSick = " + ValueConverter.Int(dict["Y_SalSick"]) + " ,Y_SalPersonEvent = " + ValueConverter.Int(dict["Y_SalPersonEvent"]) + " ,Y_LaborFestival = " + ValueConverter.Int(dict["Y_LaborFestival"]) + " ,Totorders = " + ValueConverter.Int(dict["Totorders"]) + " ,Update_Date = GETDATE() WHERE ID = " + ValueConverter.Int(dict["ID"]) + " AND Status <> -9";

				return dataTier.UpdateDB(sql, out e);
			}
			return 0;
		}

		/// <summary> 透過DataTable或DataReader或只純Create一個SQL最後回傳DataSet </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>DataSet</returns>
		System.Data.DataSet IDao.SelectDataSet(object c, out string e)
		{
			e = string.Empty;
			if( c is HybridDictionary )
			{
				HybridDictionary dict = (HybridDictionary)c;
				string sql = string.Empty;
				if( ValueConverter.Str(dict["Action"]) == "YearYearly" )
				{
					// YearYearly builds a single statement from three SELECTs joined by UNION. The
					// first gives per-Sort and per-company sums, and the next two each add a total
					// row labelled '合計'.
					sql = " SELECT Sort,Comp_CN,MAX(Name) Name,SUM(Y_Pension)Y_Pension,SUM(Y_Temporary_Days)Y_Temporary_Days,SUM(Y_SalTemporary)Y_SalTemporary,SUM(Y_SalSick)Y_SalSick,";
					sql += " SUM(Y_SalPersonEvent)Y_SalPersonEvent,SUM(Y_LaborFestival)Y_LaborFestival,MAX(Reimbursement_Year.Staff_ID)Staff_ID,MAX(Year) FROM Reimbursement_Year";
					sql += " LEFT JOIN Staff On Staff.Status <> -9 And Staff.Staff_ID = Reimbursement_Year.Staff_ID";
					sql += " LEFT JOIN Account On Account.Comp_ID = Staff.Comp_ID";
					sql += " WHERE Reimbursement_Year.Status <> -9";
					sql += " AND Staff.Staff_ID IS NOT NULL";
					// Keeps only staff listed in Leave_Track under the given Leave_ID.
					sql = sql + " AND Reimbursement_Year.Com_ID = " + Users.CompanyID + " AND Reimbursement_Year.Staff_ID in (Select Staff_ID from Leave_Track where ID = " + ValueConverter.Int(dict["Leave_ID"]);
					// The date is assembled as text. For yearvalue 2024 the string '2024/01/01' is
					// converted to a datetime, so only transfers updated before that year began
					// count.
					sql = sql + ") and Staff.Staff_ID in (Select Staff_ID from TransferJob where Status<> -9 And Com_ID = " + Users.CompanyID + " and Update_date < Convert(datetime,(Select (convert(nvarchar(4),'" + ValueConverter.Int(dict["yearvalue"]) + "')+'/01/01'))))";
					sql += " GROUP BY Sort,Comp_CN,Account.Comp_ID";
					sql += " UNION ";
					// The Sort 100 total adds up rows whose Year is in the comma-separated
					// yearlist, with no Leave_Track or TransferJob filter.
					sql += " SELECT 100 Sort,'合計' Comp_CN,MAX(Name) Name,SUM(Y_Pension)Y_Pension,SUM(Y_Temporary_Days)Y_Temporary_Days,SUM(Y_SalTemporary)Y_SalTemporary,SUM(Y_SalSick)Y_SalSick,";
					sql += " SUM(Y_SalPersonEvent)Y_SalPersonEvent,SUM(Y_LaborFestival)Y_LaborFestival,MAX(Reimbursement_Year.Staff_ID)Staff_ID,MAX(Year) FROM Reimbursement_Year";
					sql += " LEFT JOIN Staff On Staff.Status <> -9 And Staff.Staff_ID = Reimbursement_Year.Staff_ID LEFT JOIN Account On Account.Comp_ID = Staff.Comp_ID";
					sql = sql + " WHERE yearvalue = " + ValueConverter.Int(dict["yearvalue"]) + " AND Reimbursement_Year.Com_ID = " + Users.CompanyID;
					// ToIdList rebuilds yearlist from converted parts, so the IN list holds only
					// what ValueConverter.Int returned for each piece.
					sql = sql + " AND Reimbursement_Year.Year in (" + ToIdList(dict["yearlist"]) + ")";
					sql += " AND Reimbursement_Year.Status <> -9 UNION ";
					// The Sort 101 total covers only staff who have no TransferJob row in this
					// company at all.
					sql = sql + " SELECT 101 Sort,'合計' Comp_CN,MAX(Name) Name,SUM(Y_Pension)Y_Pension,SUM(Y_Temporary_Days)Y_Temporary_Days,SUM(Y_SalTemporary)Y_SalTemporary,SUM(Y_SalSick)Y_SalSick," +
							" SUM(Y_SalPersonEvent)Y_SalPersonEvent,SUM(Y_LaborFestival)Y_LaborFestival,MAX(Reimbursement_Year.Staff_ID)Staff_ID,MAX(Year) FROM Reimbursement_Year" +
							" LEFT JOIN Staff On Staff.Status <> -9 And Staff.Staff_ID = Reimbursement_Year.Staff_ID LEFT JOIN Account On Account.Comp_ID = Staff.Comp_ID" +
							" WHERE yearvalue = " + ValueConverter.Int(dict["yearvalue"]) + " AND Reimbursement_Year.Com_ID = " + Users.CompanyID;
					sql = sql + " AND Reimbursement_Year.Status <> -9 and Staff.Staff_ID not in (Select Staff_ID from TransferJob where Com_ID = " + Users.CompanyID + ")";
					// Ordering by Sort puts the totals, Sort 100 and then 101, after any rows with
					// lower Sort values.
					sql += " ORDER BY Sort";
				}
				else if( ValueConverter.Str(dict["Action"]) == "YearList" )
				{
					// YearList returns three tables in this order: the chosen year's rows, the
					// company's active staff, and all earlier years newest first. Callers index
					// the DataSet tables by that order.
					sql = "Select * from Reimbursement_Year where Year = " + ValueConverter.Int(dict["Year"]) + " AND Com_ID = " + Users.CompanyID + " AND Status <> -9;";
					sql = sql + " Select * from Staff where Com_ID = " + Users.CompanyID + " AND Status <> -9;";
					sql = sql + " Select * from Reimbursement_Year where Year < " + ValueConverter.Int(dict["Year"]) + " AND Com_ID = " + Users.CompanyID + " AND Status <> -9 ORDER BY Year DESC";
				}

				return dataTier.ExecuteDataSet(sql, out e);
			}
			return null;
		}

		/// <summary>
		/// 透過DataTable或DataReader或只純Create一個SQL最後回傳string
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns>string</returns>
		string IDao.GetStringData(Object c, out string e)
		{
			e = string.Empty;
			// Starts empty, so the caller gets an empty string when no block below applies.
			string strsql = string.Empty;
			if (c is HybridDictionary)
            {
                HybridDictionary dict = (HybridDictionary)c;
				if (ValueConverter.Str(dict["Action"]) == "SynchronousSickLeave")
                {
                    // The first block needs FunSickLeave above zero and the FunChildSickLeave flag
                    // set. It appends two INSERT statements built from the sick-leave amount,
                    // staff, year and Leave_ID.
                    if (ValueConverter.Dbl(dict["FunSickLeave"]) > 0 && ValueConverter.Bool(dict["FunChildSickLeave"]))
                    {
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
                        strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Int(dict["Staff_ID"]);
                        strsql = strsql + " ," + ValueConverter.Int(dict["Leave_ID"]) + " ," + ValueConverter.Int(dict["Year"]);
                        strsql = strsql + "," + Users.CompanyID +";";
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
						strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Dbl(dict["FunSickLeave"]) + " ," + ValueConverter.Int(dict["Staff_ID"]) + " ," + ValueConverter.Int(dict["Year"]) + " ," + ValueConverter.Int(dict["Leave_ID"]) + "," + Users.CompanyID +");";
                    }
				    // The second block depends only on FunOccGrade being above zero. It uses
				    // FunOccGradeLeaveId rather than Leave_ID.
				    if (ValueConverter.Dbl(dict["FunOccGrade"]) > 0)
                    {
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
                        strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Int(dict["Staff_ID"]);
                        strsql = strsql + " ," + ValueConverter.Int(dict["FunOccGradeLeaveId"]) + " ," + ValueConverter.Int(dict["Year"]);
                        strsql = strsql + "," + Users.CompanyID + ";";
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
						strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Dbl(dict["FunOccGrade"]) + " ," + ValueConverter.Int(dict["Staff_ID"]) + " ," + ValueConverter.Int(dict["Year"]) + " ," + ValueConverter.Int(dict["FunOccGradeLeaveId"]) + "," + Users.CompanyID + ");";
					}
                    // The third block needs FunOccSick above zero and the FunOccSickLeave flag
                    // set, and it reuses Leave_ID like the first block.
                    if (ValueConverter.Dbl(dict["FunOccSick"]) > 0 && ValueConverter.Bool(dict["FunOccSickLeave"]))
                    {
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
                        strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Int(dict["Staff_ID"]);
                        strsql = strsql + " ," + ValueConverter.Int(dict["Leave_ID"]) + " ," + ValueConverter.Int(dict["Year"]);
                        strsql = strsql + "," + Users.CompanyID + ";";
                        strsql = strsql + " INSERT INTO Leave_Track(Staff_ID,Com_Year,Com_ID,ID,Leave_CN,Status,Sort,";
						strsql = strsql + " Create_Date,Update_Date) VALUES (" + ValueConverter.Dbl(dict["FunOccSick"]) + " ," + ValueConverter.Int(dict["Staff_ID"]) + " ," + ValueConverter.Int(dict["Year"]) + " ," + ValueConverter.Int(dict["Leave_ID"]) + "," + Users.CompanyID + ");";
				    }
                }
			}
			// The blocks are independent, so the returned batch holds zero, two, four or six
			// INSERT statements. Nothing is executed here.
			return strsql;
		}

		/// <summary> 檢查login是否已經存在目前資料庫
		/// </summary>
		/// <param name="c">HybridDictionary</param>
		/// <param name="e">ErrMessage</param>
		/// <returns></returns>
		bool IDao.CheckRecordExist(object c, out string e)
		{
			e = string.Empty;
			if (c is HybridDictionary)
			{
				HybridDictionary dict = (HybridDictionary)c;
				string strsql = string.Empty;
				 if (ValueConverter.Str(dict["Action"]) == "yearSave")
                {
					// On a new save, a clash means any live row of this company already has the
					// same Sort in that year.
					strsql = "SELECT * FROM Reimbursement_Year WHERE Status <> -9 AND Com_ID= " + Users.CompanyID + " AND Sort= " + ValueConverter.StrDBSafe(dict["Sort"]) + " AND Year = " + ValueConverter.Int(dict["Year"]);
				}
				else if (ValueConverter.Str(dict["Action"]) == "YearEdit") 
				{
					// On an edit, the row's own ID is excluded, so keeping its current Sort does
					// not count as a clash.
					strsql = "SELECT * FROM Reimbursement_Year WHERE Status <> -9 AND Com_ID= " + Users.CompanyID + " AND Sort= " + ValueConverter.StrDBSafe(dict["Sort"]) + " AND ID <> " + ValueConverter.Int(dict["ID"]) + " AND Year = " + ValueConverter.Int(dict["Year"]);
				}
				return dataTier.checkloginexist(strsql, out e);
			}
			// Any argument that is not a HybridDictionary is reported as "no record".
			return false;

		}

		#endregion

		private static string SqlText(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// Splits the value on commas, runs each piece through ValueConverter.Int, and joins the
		/// results back with commas. For example, "2022,2023" becomes a list of two converted
		/// values.
		/// </summary>
		private static string ToIdList(object value)
		{
			List<string> ids = new List<string>();
			foreach (string part in Convert.ToString(value).Split(','))
			{
				ids.Add(ValueConverter.Int(part).ToString());
			}
			return string.Join(",", ids);
		}
	}
}
