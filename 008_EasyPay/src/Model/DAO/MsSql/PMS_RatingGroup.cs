/*
 * Reads and writes rating groups in PMS_RatingGroup together with their scheme rows in
 * PMS_TargetAchievementScheme, always limited to Users.CompanyID. Each method takes a
 * HybridDictionary in which "SelectionMode" picks the statement, builds one SQL batch by
 * concatenating ValueConverter output, and passes it to the single MSDataTier held in ibcdao.
 * Scheme rows arrive as a string[,] under "RatingSchemes" and are read by position: columns 0 and
 * 1 through StrDBSafe, columns 2 and 4 through Flt, and column 3 as the existing
 * RatingSchemeItemID. Insert, update and delete each handle the group and all of its rows in one
 * batch, so the group and its schemes change in a single round trip.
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
	
	///This PMS_RatingGroup Object Model.
	///
	///Document 	:  PMS_RatingGroup.cs
	///Desc		:  Class for PMS_RatingGroup
	public class PMS_RatingGroup : BaseDao , IDao
	{
		/// <summary>
		/// The one executor for every batch this class builds; each method passes it a finished SQL
		/// string and returns its table, data set, scalar or count.
		/// </summary>
		private MSDataTier ibcdao = new MSDataTier();
		
		/// PMS_RatingGroup constructor
		public PMS_RatingGroup()
		{
		}
		
		/// PMS_RatingGroup select data
		/// <returns>DataTable</returns>
		DataTable IDao.SelectData(object val, out string Msg)
		{
			string sqlString = string.Empty ;
			// Msg is cleared first so that a caller gets an empty message when the input is not a
			// dictionary and nothing runs.
			Msg = string.Empty ;
			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                // "Listing" returns every group of the company, and "View" returns the one group
                // whose id is in "ID". Any other mode leaves sqlString empty, and that empty
                // string is still passed to ExecuteDataTable.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Listing")
                {
                    sqlString = "select * from PMS_RatingGroup where CompanyID = " + Users.CompanyID;
				}
                else if (ValueConverter.Str(lvalues["SelectionMode"]) == "View")
				{
                    sqlString = "select * from PMS_RatingGroup where RatingGroupID =  " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID; 
				}

				return ibcdao.ExecuteDataTable(sqlString, out Msg);

				#endregion
			}
			// A non-dictionary argument returns null without any database call.
			return null;
		}

        DataSet IDao.SelectDataSet(object val, out string Msg)
        {
            string sqlString = string.Empty;
            Msg = string.Empty;
            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary)val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "View")
                {
                    // Both SELECTs go into one batch with no separator, which T-SQL accepts, so
                    // the call returns two result sets: the group row first, then its scheme rows
                    // ordered by EasyNumber.
                    sqlString = "select * from PMS_RatingGroup where RatingGroupID =  " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                    sqlString += "select * from PMS_TargetAchievementScheme where RatingGroupID =  " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID + "order by EasyNumber asc";
                }

                // Modes other than "View" send an empty string here.
                return ibcdao.ExecuteDataSet(sqlString, out Msg);

                #endregion
            }
            return null;
        }
		


		/// PMS_RatingGroup insert data
		/// <returns>UID</returns>
		int IDao.InsertData(object val, out string Msg)
		{
			Msg = string.Empty ;
			string sqlString = string.Empty ;
			int lintUID = 0 ;

			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                // Only "Create" runs anything; any other mode falls through to return 0 without a
                // database call.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Create")
                {

                    // The variable holds the new group id so that every scheme insert below, and
                    // the final SELECT, can use it inside the same batch.
                    sqlString = "declare @RatingGroupID int ";
                    sqlString += "insert into PMS_RatingGroup(CompanyID, RatingGroupName, Description, Status, CreationDate, LastUpdate) values (" + Users.CompanyID + ", " + ValueConverter.StrDBSafe(lvalues["RatingGroupName"]) + ", " + ValueConverter.StrDBSafe(lvalues["Description"]) + ", " + ValueConverter.Int(lvalues["Status"]) + ", getdate(), getdate());";
                    // SCOPE_IDENTITY must be read right after the group insert and before the
                    // scheme inserts, or it could return an identity produced by a later insert
                    // instead of the group's.
                    sqlString += " SET @RatingGroupID = SCOPE_IDENTITY() ";
                    if (lvalues["RatingSchemes"] != null)
				    {
                        // The cast throws InvalidCastException if "RatingSchemes" holds anything
                        // other than a two-dimensional string array.
                        string[,] lvalue = (string[,])lvalues["RatingSchemes"];

						// Each row adds one insert. Column 3 is ignored here, and NoOfPoints
						// receives the row index i, so the first row stores 0 and the third stores
						// 2. A row {a, b, c, x, d} becomes values (@RatingGroupID, company,
						// StrDBSafe(a), StrDBSafe(b), Flt(c), i, Flt(d)).
						for (int i = 0; i < lvalue.GetLength(0); i++)
						{
                            sqlString += "insert into PMS_TargetAchievementScheme( " +
                                                        "RatingGroupID" + 
                                                        ", CompanyID" + 
                                                        ", EasyNumber" +
                                                        ", RatingFrom" + 
                                                        ", RatingTo" + 
                                                        ", NoOfPoints" +
                                                        ", Multiplier" +
                                                        ") values (" +
                                                        "@RatingGroupID, " + Users.CompanyID +
                                                        ", " + ValueConverter.StrDBSafe(lvalue[i, 0]) +
                                                        ", " + ValueConverter.StrDBSafe(lvalue[i, 1]) +
                                                        ", " + ValueConverter.Flt(lvalue[i, 2]) +
                                                        ", " + i +
                                                        ", " + ValueConverter.Flt(lvalue[i, 4]) + ")";
						}
					}
				
				    // This SELECT is the batch's only result set, so the scalar read back below is
				    // the new group id.
				    sqlString += "SELECT @RatingGroupID";
				
				    lintUID = ValueConverter.Int(ibcdao.GetExecuteScalar(sqlString, out Msg));

				    return lintUID;
				}

				#endregion
			}
			
			return 0;
		}


		/// PMS_RatingGroup update data
		/// <returns>no of record(s) updated</returns>
		int IDao.UpdateData(object val, out string Msg)
		{
			// Gathers every submitted row's RatingSchemeItemID, comma-separated, to build the
			// delete of rows that were left out.
			string lstr = string.Empty ;
			Msg = string.Empty ;
            string sqlString = string.Empty;
			int lintUID = 0 ;

			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;

                // Only "Update" runs anything; any other mode returns 0.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Update")
                {

                    sqlString = " update PMS_RatingGroup set RatingGroupName = " + ValueConverter.StrDBSafe(lvalues["RatingGroupName"]) +
                                                                    " , Description =  " + ValueConverter.StrDBSafe(lvalues["Description"]) +
                                                                    " , Status =  " + ValueConverter.Int(lvalues["Status"]) +
                                                                    " , LastUpdate =  getdate() " +
                                " where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID + " ";

                    // A missing "RatingSchemes" entry is allowed here and leaves the group's
                    // existing scheme rows untouched.
                    string[,] lvalue = (string[,])lvalues["RatingSchemes"];

                    // "@RatingGroupName" is only a marker that is later replaced with a DELETE.
                    // Placing it directly after the group update makes that delete run before the
                    // row inserts and updates. When the array is null, it is replaced by an empty
                    // 0×5 array, no marker is added, the loop does nothing and the Replace below
                    // changes nothing.
                    if (lvalue != null) sqlString += "; @RatingGroupName";
                    else lvalue = new string[0, 5];

                    for (int i = 0; i < lvalue.GetLength(0); i++)
				    {
                        
                        // Column 3 holds the row's existing id. A value of 0 means a new row,
                        // which is inserted under the group id in "ID"; any other value updates
                        // that RatingSchemeItemID in place.
                        if (ValueConverter.Int(lvalue[i, 3]) == 0)
			            {
			               sqlString = sqlString + "; insert into PMS_TargetAchievementScheme( RatingGroupID" +
                                                                ", CompanyID" +
                                                                ", EasyNumber" +
                                                                ", RatingFrom" +
                                                                ", RatingTo" +
                                                                ", NoOfPoints" +
                                                                ", Multiplier" +
                                                                ") values (" +
                                                                ValueConverter.Int(lvalues["ID"]) +
                                                                ", " + ValueConverter.Int(Users.CompanyID) +
                                                                ", " + ValueConverter.StrDBSafe(lvalue[i, 0]) +
                                                                ", " + ValueConverter.StrDBSafe(lvalue[i, 1]) +
                                                                ", " + ValueConverter.Flt(lvalue[i, 2]) +
                                                                ", " + i +
                                                                ", " + ValueConverter.Flt(lvalue[i, 4]) + ")";
			               sqlString += " ";
			            }
                        else
			            {
			               // Column positions match the insert: 0 is EasyNumber, 1 is RatingFrom,
			               // 2 is RatingTo, 4 is Multiplier, and NoOfPoints is again set to the
			               // row index.
			               sqlString = sqlString + "; update PMS_TargetAchievementScheme set EasyNumber = " + ValueConverter.StrDBSafe(lvalue[i,0]) +
                                                                            ", RatingFrom = " + ValueConverter.StrDBSafe(lvalue[i, 1]) +
                                                                            ", RatingTo = " + ValueConverter.Flt(lvalue[i, 2]) +
                                                                            ", NoOfPoints = " + i +
                                                                            ", Multiplier = " + ValueConverter.Flt(lvalue[i, 4]) +
                                                                            " where RatingSchemeItemID = " + ValueConverter.Int(lvalue[i, 3]) +
                                                                            " and CompanyID = " + Users.CompanyID + " ";

			            }
                        
			            // New rows add 0 to the list as well. For rows with ids 7, 0 and 9, lstr
			            // becomes "7,0,9,", which is trimmed to "7,0,9" below.
			            lstr = lstr + ValueConverter.Int(lvalue[i, 3]) + ",";

                        
				    }
                    string SQL = sqlString;
                    // The marker becomes "delete … where RatingSchemeItemID not in (7,0,9) and
                    // RatingGroupID = …", which removes rows that were dropped from the array.
                    // Because this delete runs before the inserts, the rows just added are not
                    // affected. A non-null array with no rows leaves lstr empty, and every scheme
                    // row of the group is deleted.
                    sqlString = SQL.Replace("@RatingGroupName",
                                "delete from PMS_TargetAchievementScheme" +
                                (lstr.Length > 0 ? " where RatingSchemeItemID not in( " + lstr.Trim(',') + ") and" : " where") +
                                " RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) +
                                " and CompanyID = " + Users.CompanyID + " ");
                    // The whole batch runs in one call, and the method returns UpdateDB's result
                    // for it.
                    lintUID = ibcdao.UpdateDB(sqlString, out Msg);

				    return lintUID;
				}

				#endregion
			}
			
			return 0;
		}
		
		/// PMS_RatingGroup delete data
		/// <returns>no of record(s) deleted</returns>
		int IDao.DeleteData(object val, out string Msg)
		{
			Msg = string.Empty ;
			
			// Unlike the other methods, val is cast without an is-check, so a null argument throws
			// NullReferenceException on the next indexer access.
			HybridDictionary lvalues = (HybridDictionary) val;

			string sqlString = string.Empty ;

            // Any mode other than "Delete" sends an empty string to UpdateDB.
            if (ValueConverter.Str(lvalues["SelectionMode"]) == "Delete")
            {
                sqlString = "delete from PMS_RatingGroup where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                string[,] lvalues1 = (string[,])lvalues["RatingSchemes"];
                if (lvalues["RatingSchemes"] != null)
                {
                    for (int i = 0; i < lvalues1.GetLength(0); i++)
                    {
                        // Each row's delete is placed in front of the string built so far, so the
                        // group delete always runs last. For row ids 4 and 6 the batch is: delete
                        // 6; delete 4; delete group.
                        sqlString = "delete from PMS_TargetAchievementScheme where RatingSchemeItemID = " + ValueConverter.Int(lvalues1[i, 3]) + " and CompanyID = " + Users.CompanyID + "; " + sqlString;
                    }
                }
            }

			return ibcdao.UpdateDB(sqlString, out Msg);
		}
		
		/// PMS_RatingGroup check record exist
		/// <returns>True if record exist, otherwise return false</returns>
		bool IDao.CheckRecordExist(object val, out string Msg)
		{
			Msg = string.Empty ;
			if (val is HybridDictionary)
			{
				#region Hashtable

				HybridDictionary lvalues = (HybridDictionary) val;
				string sqlString = string.Empty ;

                // Only "Delete" mode runs the check. It asks whether the group id still appears in
                // the scheme, employee or target tables, and returns checkloginexist's result
                // unchanged.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Delete")
                {

                    sqlString = "Select RatingGroupID from PMS_TargetAchievementScheme where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID +
                                 " UNION Select RatingGroupID From Employee_Information where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID +
                                 " UNION Select RatingGroupID From PMS_UpdateTarget where RatingGroupID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;

                    return ibcdao.checkloginexist(sqlString, out Msg);
				}

				#endregion
			}			
			// Any other mode or input reports false without a query.
			return false;
		}
	}
}

#pragma warning restore 1591
