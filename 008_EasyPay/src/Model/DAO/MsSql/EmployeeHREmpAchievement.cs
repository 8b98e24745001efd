/*
 * Serves employee achievement and appraisal data. SelectData returns single tables for lists,
 * detail views and document lists, and SelectDataSet builds batches of several statements that can
 * return more than one result set. UpdateData and DeleteData run SQL text the caller has already
 * put in the "SqlGaster" entry, unless a submit-day flag blocks them. Every method takes a
 * HybridDictionary whose "Tag" picks the work, and some branches also read the Users session
 * values and the current time. GetHRAchievementDetailDT writes a second table back into the
 * dictionary, so the caller's dictionary is both input and output.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// Summary description for EmployeeHREmpAchievement.
	/// </summary>
	public class EmployeeHREmpAchievement : BaseDao, IDao
	{
		/// <summary>
		/// Data-tier helper shared by every method of this instance; no SQL text is kept between
		/// calls.
		/// </summary>
		DAL.MSDataTier objDataTier = new DAL.MSDataTier();
		public EmployeeHREmpAchievement()
		{
		}

		#region IDao Members

		/// <summary>
		/// Returns null for a non-dictionary argument or an unmatched Tag.
		/// </summary>
		DataTable IDao.SelectData(object obj, out string err)
		{
			err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
               
                if (ValueConverter.Str(hdTable["Tag"]) == "GetAchievementDT")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    // List query: the company prefix plus the employee id from FEmpCodeID.
                    strSQL += StringTable.ResolveString(144653578) + ValueConverter.Int(hdTable["FEmpCodeID"]);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "GetHRAchievementDetailDT")
                {
                    // When xlsSave matches the looked-up value, only the header query runs;
                    // otherwise a detail query on the same id runs first.
                    if (ValueConverter.Str(hdTable["xlsSave"]) == StringTable.ResolveString(143279281))
                    {
                        strSQL = StringTable.ResolveString(144653724) + ValueConverter.Int(hdTable[StringTable.ResolveString(144653450)]);
                    }
                    else
                    {
                        strSQL = StringTable.ResolveString(144653162) + ValueConverter.Int(hdTable[StringTable.ResolveString(144653450)]);
                        string strDetailSQL = StringTable.ResolveString(144652832) + ValueConverter.Int(hdTable[StringTable.ResolveString(144653450)]) + StringTable.ResolveString(143290113);
                        // The detail table is stored back into hdTable so the caller can read it
                        // after the call; the header query that follows overwrites err, so only
                        // the header query's err reaches the caller.
                        hdTable[StringTable.ResolveString(144300916)] = objDataTier.ExecuteDataTable(strDetailSQL, out err);
                    }
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "GetHRAchievementDocDT")
                {
                    // Runs the SQL text from the caller's "strSQL" entry exactly as given; this
                    // class adds no company or employee filter to it.
                    strSQL = ValueConverter.Str(hdTable["strSQL"]);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == StringTable.ResolveString(144652942))
                {
                    // Opens with the same company-scoped fragments as the contract list query; the
                    // optional filter is added only when its key is present and its value is
                    // positive.
                    strSQL = StringTable.ResolveString(143228316);
                    strSQL += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (hdTable.Contains(StringTable.ResolveString(144652646)) && ValueConverter.Int(hdTable[StringTable.ResolveString(144652646)]) > 0)
                    {
                        strSQL += StringTable.ResolveString(143248471) + ValueConverter.Int(hdTable[StringTable.ResolveString(144652646)]) + StringTable.ResolveString(143331888);
                    }
                    // One looked-up id is embedded twice and a second id once, each between
                    // closing fragments.
                    strSQL += StringTable.ResolveString(144652671) + ValueConverter.Int(hdTable[StringTable.ResolveString(143254422)]) +
                        StringTable.ResolveString(144652767) + ValueConverter.Int(hdTable[StringTable.ResolveString(143254422)]) +
                        StringTable.ResolveString(144652535) + ValueConverter.Int(hdTable[StringTable.ResolveString(143543671)]) +
                        StringTable.ResolveString(144652463);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
            }
			return null;
		}

        /// <summary>
        /// Only the "GetAchievementDT" Tag sets strSQL; any other Tag on a HybridDictionary still
        /// reaches ExecuteDataSet with an empty string, while non-dictionary input returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string err)
        {
            err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTable["Tag"]) == "GetAchievementDT")
                {
                    // FYear comes from one key, and a Choice of "HISTORY" sets it to 0 for the
                    // statements built below.
                    int FYear = ValueConverter.Int(hdTable[StringTable.ResolveString(144625421)]);
                    if (ValueConverter.Str(hdTable["Choice"]) == "HISTORY")
                    {
                        FYear = 0;
                    }

                    // This test converts the same key with ValueConverter.Bool, so it reads the
                    // stored value rather than the FYear that HISTORY may have reset; this branch
                    // does not use FYear.
                    if (ValueConverter.Bool(hdTable[StringTable.ResolveString(144625421)]) == false)
                    {
                        strSQL = StringTable.ResolveString(143228316);
                        strSQL += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                        if (hdTable.Contains(StringTable.ResolveString(144652646)) && ValueConverter.Int(hdTable[StringTable.ResolveString(144652646)]) > 0)
                        {
                            strSQL += StringTable.ResolveString(143248471) + ValueConverter.Int(hdTable[StringTable.ResolveString(144652646)]) + StringTable.ResolveString(143331888);
                        }
                        // The looked-up-key filter and the AttendanceID filter are separate if
                        // statements, so both can be appended.
                        if (hdTable.Contains("AttendanceID") && ValueConverter.Int(hdTable["AttendanceID"]) > 0)
                        {
                            strSQL += " And EHR.AttendanceID = " + ValueConverter.Int(hdTable["AttendanceID"]) + StringTable.ResolveString(143331888);
                        }
                        strSQL += StringTable.ResolveString(144639936) + ValueConverter.Int(hdTable[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144639464) + Users.CompanyID;
                    }
                    else if (ValueConverter.Bool(hdTable[StringTable.ResolveString(144287259)]))
                    {
                        // Builds a batch of several statements around FEmpCodeID, FYear,
                        // Users.UserID and Users.CompanyID; each part starts with its own
                        // fragment, and the parts run in the order they are appended.
                        strSQL = StringTable.ResolveString(144639451) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144638971) + Users.CompanyID +
                            StringTable.ResolveString(144286589) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(143290360);
                        strSQL += StringTable.ResolveString(144638707) + FYear +
                            StringTable.ResolveString(144641886) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144626785) + Users.UserID +
                            StringTable.ResolveString(144626755) + Users.UserID +
                            StringTable.ResolveString(144641811) + Users.CompanyID;
                        // The timestamp is DateTime.Now formatted with a looked-up pattern, so two
                        // runs of this branch embed different times.
                        strSQL += StringTable.ResolveString(144641599) + FYear +
                            StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                            StringTable.ResolveString(144289026) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144625793) + Users.UserID +
                            StringTable.ResolveString(144629613) + Users.UserID +
                            StringTable.ResolveString(144629519) + Users.CompanyID;
                        // strUpdateSQL is built once and embedded in three later statements, so
                        // all three share one timestamp and one QueryConstants.sqlPlus and
                        // condPlus wrapping.
                        string strUpdateSQL = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus +
                            StringTable.ResolveString(144288790) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                            StringTable.ResolveString(144629638) + Users.CompanyID + QueryConstants.condPlus +
                            StringTable.ResolveString(143288242);
                        strSQL += StringTable.ResolveString(144641210) + strUpdateSQL +
                            StringTable.ResolveString(144628982) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144640699) + Users.CompanyID +
                            StringTable.ResolveString(143290360);
                        strSQL += StringTable.ResolveString(144640432) + FYear +
                            StringTable.ResolveString(144626785) + Users.UserID +
                            StringTable.ResolveString(144643807) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144643524) + Users.CompanyID +
                            StringTable.ResolveString(144643473) + strUpdateSQL +
                            StringTable.ResolveString(143290360);
                        strSQL += StringTable.ResolveString(144643156) + FYear +
                            StringTable.ResolveString(144625793) + Users.UserID +
                            StringTable.ResolveString(144614100) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                            StringTable.ResolveString(144613758) + Users.CompanyID +
                            StringTable.ResolveString(144613878) + strUpdateSQL +
                            StringTable.ResolveString(144642706);
                    }
                    else
                    {
                        // The table name is built from Users.CompanyGroup between two fragments,
                        // so each company group reads its own table.
                        string strTableName = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);
                        strSQL = StringTable.ResolveString(144642431) + FYear +
                            StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                            StringTable.ResolveString(144293652) + Users.UserID +
                            StringTable.ResolveString(144645900) + strTableName +
                            StringTable.ResolveString(144617208);
                        strSQL += StringTable.ResolveString(144646083) + FYear +
                            StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                            StringTable.ResolveString(144616280) + Users.UserID +
                            StringTable.ResolveString(144616250) + strTableName +
                            StringTable.ResolveString(144616217);
                    }
                }
                // Runs the whole batch and returns one DataSet holding whatever result sets the
                // statements produce.
                return objDataTier.ExecuteDataSet(strSQL, out err);
            }
            return null;
        }
		/// <summary>
		/// Accepts the input but does no database work, always returning 0 with err empty.
		/// </summary>
		int IDao.InsertData(object obj, out string err)
		{
			err = String.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary hdTable = (HybridDictionary)obj;
              
            }
			return 0;
		}

		/// <summary>
		/// Only four Tags go on; "UpdateAchi" must match exactly, while the other three are
		/// compared in lower case, so their casing does not matter.
		/// </summary>
		int IDao.UpdateData(object obj, out string err)
		{
            err = string.Empty;
            int intInTable = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if ((ValueConverter.Str(hdTable["Tag"]) == "UpdateAchi" || ValueConverter.Str(hdTable["Tag"]).ToLower() == "updateattempt" || ValueConverter.Str(hdTable["Tag"]).ToLower() == "updateappraisal" || ValueConverter.Str(hdTable["Tag"]).ToLower() == StringTable.ResolveString(143225781).ToLower()))
                {
                    // A FExceedSubmitDay value of 1 returns 0 before any SQL runs, with err left
                    // empty.
                    if (ValueConverter.Int(hdTable["FExceedSubmitDay"]) == 1)
                    {
                        return 0;
                    }
                    // The statement text comes ready-made from the caller in SqlGaster; this
                    // method only checks the gate, runs the text and returns UpdateDB's count.
                    intInTable = objDataTier.UpdateDB(ValueConverter.Str(hdTable["SqlGaster"]), out err);
                }
            }
            return intInTable;
        }

		/// <summary>
		/// Same gate as UpdateData, but only the exact Tags "DelAchi" and "DelAppraisal" are
		/// accepted, with no lower-case comparison.
		/// </summary>
		int IDao.DeleteData(object obj, out string err)
		{
            err = string.Empty;
            int intInTable = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTable["Tag"]) == "DelAchi" || ValueConverter.Str(hdTable["Tag"]) == "DelAppraisal")
                {
                    if (ValueConverter.Int(hdTable["FExceedSubmitDay"]) == 1)
                    {
                        return 0;
                    }
                    // Runs the caller's SqlGaster text through the same UpdateDB path as updates,
                    // so the Tag alone tells a delete from an update.
                    intInTable = objDataTier.UpdateDB(ValueConverter.Str(hdTable["SqlGaster"]), out err);
                }
            }
            return intInTable;
        }

		#endregion
	}
}
