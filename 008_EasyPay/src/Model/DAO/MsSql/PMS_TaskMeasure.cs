/*
 * Manages task, measure and level library entries in PMS_TaskMeasure for the current company. The
 * "PageType" entry decides which id column the dictionary's "ID" refers to. Listing returns the
 * children of a parent through ParentID, inserts store the id in PMSLevelOGID, and updates and
 * deletes match PMSLevelOGID, PMSMeasureID or PMSTaskID depending on PageType. Select and insert
 * also require a "SelectionMode" value, while update and delete look only at PageType.
 * CheckRecordExist looks for any use of a level id in this table and in the task and measure group
 * tables.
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
    
    
    ///This PMS_TaskMeasure Object Model.
    public class PMS_TaskMeasure : BaseDao , IDao
    {
        /// <summary>
        /// The executor shared by every method in this class.
        /// </summary>
        MSDataTier dao = new MSDataTier();
        
        
        /// PMS_TaskMeasure select data
        /// <returns>DataTable</returns>
        DataTable IDao.SelectData(object val, out string Msg)
        {
            Msg = string.Empty; ;
            string sqlString = string.Empty;
            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary)val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Listing")
                {
                    // Every listing page type builds the same query: with ID 3, it returns the
                    // company's rows whose ParentID is 3. A mode or page type that matches nothing
                    // sends an empty string to ExecuteDataTable.
                    if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfTask" || ValueConverter.Str(lvalues["PageType"]) == "LibraryOfMeasure" || ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel")
                    {
                        sqlString = "select * from PMS_TaskMeasure where PMS_TaskMeasure.ParentID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-TaskMeasure")
                    {
                        sqlString = "select * from PMS_TaskMeasure where PMS_TaskMeasure.ParentID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-LevelOG")
                    {
                        sqlString = "select * from PMS_TaskMeasure where PMS_TaskMeasure.ParentID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;
                    }
                }

                return dao.ExecuteDataTable(sqlString, out Msg);

                #endregion
			}

            return null;
        }

        /// PMS_TaskMeasure insert data
        /// <returns>UID</returns>
        int IDao.InsertData(object val, out string Msg)
        {
            Msg = string.Empty;
            string sqlString = string.Empty;
            int lintUID = 0;
            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary)val;

                if (ValueConverter.Str(lvalues["SelectionMode"]) == "Create")
                {
                    // Only "LibraryOfLevel-LevelOG", "LibraryOfLevel-TaskMeasure" and
                    // "LibraryOfTask" insert; "LibraryOfMeasure" and any other page type reach
                    // return 0 without a database call.
                    if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-LevelOG")
                    {
                        // A non-zero ID is stored in PMSLevelOGID, and when ID is 0, "LevelID" is
                        // used instead: with ID 0 and LevelID 8, the row gets PMSLevelOGID 8.
                        if (ValueConverter.Int(lvalues["ID"]) != 0)
                        {
                            sqlString = "insert into PMS_TaskMeasure(PMSLevelOGID,CompanyID,Code,Description,ParentID) values (" + ValueConverter.Int(lvalues["ID"]) + "," + Users.CompanyID + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";

                        }
                        else
                        {
                            sqlString = "insert into PMS_TaskMeasure(PMSLevelOGID,CompanyID,Code,Description,ParentID) values (" + ValueConverter.Int(lvalues["LevelID"]) + "," + Users.CompanyID + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";
                        }

                        // Returns UpdateDB's result for the insert, not a generated id.
                        lintUID = dao.UpdateDB(sqlString, out Msg);

                        return lintUID;
                    }
                    else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-TaskMeasure")
                    {
                        if (ValueConverter.Int(lvalues["ID"]) != 0)
                        {
                            sqlString = "insert into PMS_TaskMeasure(PMSLevelOGID,CompanyID,Code,Description,ParentID) values (" + ValueConverter.Int(lvalues["ID"]) + "," + Users.CompanyID + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";

                        }
                        else
                        {
                            sqlString = "insert into PMS_TaskMeasure(PMSLevelOGID,CompanyID,Code,Description,ParentID) values (" + ValueConverter.Int(lvalues["LevelID"]) + "," + Users.CompanyID + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";
                        }

                        lintUID = dao.UpdateDB(sqlString, out Msg);

                        return lintUID;
                    }

                    else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfTask")
                    {
                        if (ValueConverter.Int(lvalues["ID"]) != 0)

                        {
                            // The column list is in a different order than the branches above, but
                            // the same values are stored.
                            sqlString = "insert into PMS_TaskMeasure(CompanyID,PMSLevelOGID,Code,Description,ParentID) values (" + Users.CompanyID + "," + ValueConverter.Int(lvalues["ID"]) + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";

                        }

                        else
                        {

                            sqlString = "insert into PMS_TaskMeasure(CompanyID,PMSLevelOGID,Code,Description,ParentID) values (" + Users.CompanyID + "," + ValueConverter.Int(lvalues["LevelID"]) + "," + ValueConverter.StrDBSafe(lvalues["Code"]) + "," + ValueConverter.StrDBSafe(lvalues["Description"]) + "," + ValueConverter.Int(lvalues["ParentID"]) + ")";

                        }

                        lintUID = dao.UpdateDB(sqlString, out Msg);

                        return lintUID;
                    }
                }
                #endregion
            }
            // Reached when the argument is not a dictionary, the mode is not "Create", or the page
            // type is not handled.
            return 0;
        }

        /// PMS_TaskMeasure update data
        /// <returns>no of record(s) updated</returns>
        int IDao.UpdateData(object val, out string Msg)
        {
            Msg = string.Empty;
            string sqlString = string.Empty;
            int lintUID = 0;

            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary)val;

                // SelectionMode is not checked here; PageType alone chooses the branch. All three
                // branches set the same Code, Description and ParentID and differ only in the id
                // column of the WHERE.
                if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-LevelOG")
                {
                    // Matches on PMSLevelOGID, so every row of the company sharing that level id
                    // gets the same Code, Description and ParentID.
                    sqlString = "update PMS_TaskMeasure " +
                                "set Code=" + ValueConverter.StrDBSafe(lvalues["Code"]) + "," +
                                "Description=" + ValueConverter.StrDBSafe(lvalues["Description"]) + "," +
                                "ParentID=" + ValueConverter.Int(lvalues["ParentID"]) + " " +
                                "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                                "and PMS_TaskMeasure.PMSLevelOGID=" + ValueConverter.Int(lvalues["ID"]);
                }
                else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-TaskMeasure")
                {
                    sqlString = "update PMS_TaskMeasure " +
                                "set Code=" + ValueConverter.StrDBSafe(lvalues["Code"]) + "," +
                                "Description=" + ValueConverter.StrDBSafe(lvalues["Description"]) + "," +
                                "ParentID=" + ValueConverter.Int(lvalues["ParentID"]) + " " +
                                "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                                "and PMS_TaskMeasure.PMSMeasureID=" + ValueConverter.Int(lvalues["ID"]);
                }
                else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfTask" || ValueConverter.Str(lvalues["PageType"]) == "LibraryOfMeasure")
                {
                    // "LibraryOfTask" and "LibraryOfMeasure" both match on PMSTaskID.
                    sqlString = "update PMS_TaskMeasure " +
                                "set Code=" + ValueConverter.StrDBSafe(lvalues["Code"]) + "," +
                                "Description=" + ValueConverter.StrDBSafe(lvalues["Description"]) + "," +
                                "ParentID=" + ValueConverter.Int(lvalues["ParentID"]) + " " +
                                "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                                "and PMS_TaskMeasure.PMSTaskID=" + ValueConverter.Int(lvalues["ID"]);
                }

                // A PageType that matches no branch sends an empty string to UpdateDB.
                lintUID = dao.UpdateDB(sqlString, out Msg);

                return lintUID;
                #endregion
            }

            return 0;
        }

        /// PMS_TaskMeasure delete data
        /// <returns>no of record(s) deleted</returns>
        int IDao.DeleteData(object val, out string Msg)
        {
            Msg = string.Empty;

            // val is cast without a type check, so a null argument throws NullReferenceException
            // on the next line.
            HybridDictionary lvalues = (HybridDictionary)val;

            string sqlString = string.Empty;
            // Only three page types are handled here; "LibraryOfMeasure" and any other value leave
            // sqlString empty, and it is still executed.
            if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-LevelOG")
            {

                // Removes every row of the company with this PMSLevelOGID, not just one entry.
                sqlString = "delete  PMS_TaskMeasure " +
                            "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                            "and PMS_TaskMeasure.PMSLevelOGID=" + ValueConverter.Int(lvalues["ID"]);

            }
            else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfTask")
            {
                
                    sqlString = "delete  PMS_TaskMeasure " +
                                "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                                "and PMS_TaskMeasure.PMSTaskID=" + ValueConverter.Int(lvalues["ID"]);

            }
            else if (ValueConverter.Str(lvalues["PageType"]) == "LibraryOfLevel-TaskMeasure")
            {
                
                    sqlString = "delete  PMS_TaskMeasure " +
                                "where PMS_TaskMeasure.CompanyID=" + Users.CompanyID + " " +
                                "and PMS_TaskMeasure.PMSMeasureID=" + ValueConverter.Int(lvalues["ID"]);
                
            }

            // The method returns UpdateDB's result for whichever statement was built, including an
            // empty one.
            return dao.UpdateDB(sqlString, out Msg);
        }

        /// PMS_TaskMeasure check record exist
        /// <returns>True if record exist, otherwise return false</returns>
        bool IDao.CheckRecordExist(object val, out string Msg)
        {
            Msg = string.Empty;
            if (val is HybridDictionary)
            {
                #region Hashtable

                HybridDictionary lvalues = (HybridDictionary)val;
                string sqlString = string.Empty;

                // This compares SelectionMode, not PageType, against "LibraryOfLevel"; any other
                // mode returns false without a query.
                if (ValueConverter.Str(lvalues["SelectionMode"]) == "LibraryOfLevel")
                {
                    // The UNION returns a row if the level id is used in PMS_TaskMeasure or in
                    // either group table. The brackets are required because those two table names
                    // contain spaces.
                    sqlString = "select 1 from PMS_TaskMeasure where PMSLevelOGID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID + " union " +
                                "select 1 from [Task Group] where PMSLevelOGID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID + " union " +
                                "select 1 from [Measure Group] where PMSLevelOGID = " + ValueConverter.Int(lvalues["ID"]) + " and CompanyID = " + Users.CompanyID;

                    // Returns checkloginexist's result for the combined query unchanged.
                    return dao.checkloginexist(sqlString, out Msg);
                }

                #endregion
            }
            return false;
        }
        
    }
}

#pragma warning restore 1591
