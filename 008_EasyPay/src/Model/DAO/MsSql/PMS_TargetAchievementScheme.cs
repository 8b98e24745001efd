/*
 * Works directly on PMS_TargetAchievementScheme rows for one rating group of the current company,
 * using the same HybridDictionary convention with "SelectionMode" choosing the statement. Values
 * come from flat dictionary keys ("Rating", "RatingFrom", "RatingTo", "Multiplier", "NoOfPoints")
 * rather than from a string[,] of rows. Delete, insert and update call MSDataTier even when the
 * mode does not match, and in that case they send an empty string; CheckRecordExist never queries.
 */
#pragma warning disable 1591

namespace EasyPay.Model.DAO.MsSql
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Collections.Specialized;
    using DAL;
    
    
    ///This PMS_TargetAchievementScheme Object Model.
    public class PMS_TargetAchievementScheme  : BaseDao , IDao
    {
        /// <summary>
        /// The executor shared by every method in this class.
        /// </summary>
        private MSDataTier ibcdao = new MSDataTier() ;
        
        
        /// PMS_TargetAchievementScheme  select data
        /// <returns>DataTable </returns>

        DataTable IDao.SelectData(object val, out string Msg)
        {
            Msg = string.Empty ;
            string sqlString = string.Empty;
            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary) val;

                // "Listing" returns every scheme row of the company, and "View" returns those of
                // the group in "ID". Other modes pass an empty string to ExecuteDataTable.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Listing")
                {
                    sqlString = "Select * from PMS_TargetAchievementScheme where CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(lvalues["SelectionMode"]) == "View")
                {
                    sqlString = "Select * from PMS_TargetAchievementScheme where RatingGroupID =  " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                }

                return ibcdao.ExecuteDataTable(sqlString, out Msg);
				
                #endregion
            }
            
            // A non-dictionary argument returns null without a database call.
            return null;
        }
        

        /// PMS_TargetAchievementScheme  delete data
        /// <returns>no of record(s) deleted</returns>

        int IDao.DeleteData(object val, out string Msg)
        {
			Msg = string.Empty ;
            string lsqlString = string.Empty;
            int lintUID = 0 ;
			
			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Delete")
                {
                    // Removes every scheme row of the group in "ID" at once, not a single row.
                    lsqlString = "delete from PMS_TargetAchievementScheme where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                }
				
                // This line also runs for modes other than "Delete", with an empty string.
                lintUID = ibcdao.UpdateDB(lsqlString, out Msg);

                return lintUID;
				
				#endregion
			}

            return 0;
        }
        

        /// PMS_TargetAchievementScheme  check record exist
        /// <returns>True if record exist, otherwise return false</returns>

        bool IDao.CheckRecordExist(object val, out string Msg)
        {
			Msg = string.Empty ;
			// Always reports that no record exists, without querying.
			return false ;
        }
        
        
        /// PMS_TargetAchievementScheme  insert data
        /// <returns>UID</returns>
        int IDao.InsertData(object val, out string Msg)
        {
			Msg = string.Empty ;
			string sqlString = string.Empty ;
            int lintUID = 0;
			
			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Create")
                {
                    // Multiplier and NoOfPoints go through Int here, not Flt, and no identity is
                    // selected back, unlike the batch insert in PMS_RatingGroup.
                    sqlString = "Insert Into PMS_TargetAchievementScheme (Rating, RatingFrom, RatingTo, Multiplier, NoOfPoints, CompanyID ) " +
                                "Values ( " + ValueConverter.StrDBSafe(lvalues["Rating"]) + ", " +
                                                   ValueConverter.StrDBSafe(lvalues["RatingFrom"]) + ", " +
                                                   ValueConverter.StrDBSafe(lvalues["RatingTo"]) + ", " + 
                                                   ValueConverter.Int(lvalues["Multiplier"]) + ", " +
                                                   ValueConverter.Int(lvalues["NoOfPoints"]) + ", " +
                                                   Users.CompanyID + ")";
                }
				
				#endregion
			}

			// This line runs outside the checks, so a non-dictionary argument or any mode other
			// than "Create" sends an empty string.
			lintUID = ValueConverter.Int(ibcdao.GetExecuteScalar(sqlString, out Msg));

            return lintUID;
        }
        

        /// PMS_TargetAchievementScheme  update data
        /// <returns>no of record(s) updated</returns>
        int IDao.UpdateData(object val, out string Msg)
        {
			Msg = string.Empty ;
			string sqlString = string.Empty ;
            int lintUID = 0;
			
			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Update")
                {
                    // The WHERE uses RatingGroupID, so every scheme row of that group receives the
                    // same Rating, range, points and multiplier.
                    sqlString = "Update PMS_TargetAchievementScheme Set Rating = " + ValueConverter.StrDBSafe(lvalues["Rating"]) +
                                                                 ", RatingFrom = " + ValueConverter.StrDBSafe(lvalues["RatingFrom"]) +
                                                                 ", RatingTo = " + ValueConverter.StrDBSafe(lvalues["RatingTo"]) +
                                                                 ", NoOfPoints = " + ValueConverter.Int(lvalues["NoOfPoints"]) +
                                                                 ", Multiplier = " + ValueConverter.Int(lvalues["Multiplier"]) +
                                                                 " Where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                }
				
				#endregion
			}

            // Like the insert, this line also runs with an empty string when the input or mode
            // does not match.
            lintUID = ibcdao.UpdateDB(sqlString, out Msg);

            return lintUID;
        }
    }
}

#pragma warning restore 1591
