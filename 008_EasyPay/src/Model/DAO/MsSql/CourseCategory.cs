/*
 * Reads and maintains course categories in dbCourseCategory for the school in Users.CompanyID
 * through the IDao interface. Each method takes a HybridDictionary, reads SQLFunType to pick its
 * statement, builds the SQL as a string and runs it on the shared MSDataTier, passing error text
 * back in ErrMsg. Selects join dbSchool to add the school name, and inserts return the new row's
 * identity. Updates first look for another category with the same code before deciding which
 * columns to change. DeleteData and the delete check in CheckRecordExist both identify the row by
 * SQLCurMasterID within the school.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class CourseCategory : BaseDao, IDao
    {

        private MSDataTier MSTier = new MSDataTier();

       
        #region "  IDao  "

        /// <summary>
        /// Retrieve course categories
        /// </summary>
        DataTable IDao.SelectData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                // Under the access-record function type, the classifier chooses between a single
                // category selected by SQLCurMasterID and the school's full list ordered by ID.
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_MasterListing_AllowAccessRecord)
                {
                    if (ValueConverter.Str(Input1[QueryConstants.SQLQueryClassifier]) == "workerlisting")
                    {
                        SQLString = "Select CourseCategoryID,i.SchoolID,SchoolName,CourseCategoryCode,CourseCategoryName,CourseCategoryDropDownt  From dbCourseCategory c  Left Join dbSchool i On c.SchoolID=i.SchoolID Where c.SchoolID=" + Users.CompanyID + " And c.CourseCategoryID=" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]);
                    }
                    else
                    {
                        SQLString = "Select CourseCategoryID,i.SchoolID,SchoolName,CourseCategoryCode,CourseCategoryName,CourseCategoryDropDownt  From dbCourseCategory c  Left Join dbSchool i On c.SchoolID=i.SchoolID Where c.SchoolID=" + Users.CompanyID + " Order by CourseCategoryID";
                    }

                }
                else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_MasterListingByPK)
                {
                    // Same single-row filter as the worker listing. The master ID is converted to
                    // an int before it is appended to the SQL.
                    SQLString = "Select CourseCategoryID,i.SchoolID,SchoolName,CourseCategoryCode,CourseCategoryName,CourseCategoryDropDownt  From dbCourseCategory c  Left Join dbSchool i On c.SchoolID=i.SchoolID Where CourseCategoryID=" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]) + " And c.SchoolID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.FUN_Discount_by_Student)
                {
                    // Discount-by-student reuses the single-category query.
                    SQLString = "Select CourseCategoryID,i.SchoolID,SchoolName,CourseCategoryCode,CourseCategoryName,CourseCategoryDropDownt  From dbCourseCategory c  Left Join dbSchool i On c.SchoolID=i.SchoolID Where c.SchoolID=" + Users.CompanyID + " And c.CourseCategoryID=" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]);
                }


                // If no function type matched, SQLString is still empty when it is executed.
                return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
            }
            else
                return null;
        }

        /// <summary>
        /// Insert data into the Database
        /// </summary>
        int IDao.InsertData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;


            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;

                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Insert_MasterDetails)
                {
                    // The batch starts with a statement built from SQLKey1 and the company ID. It
                    // then appends the company, SQLKey1, SQLKey2 and an integer entry read under a
                    // resolved key, joined by one repeated fragment.
                    SQLString = StringTable.ResolveString(144423024) + ValueConverter.DBStr(Input1[QueryConstants.SQLKey1]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143290360);
                    SQLString += StringTable.ResolveString(144423105);
                    SQLString += StringTable.ResolveString(144423079) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.DBStr(Input1[QueryConstants.SQLKey1]) + StringTable.ResolveString(143288297) +
                                 ValueConverter.DBStr(Input1[QueryConstants.SQLKey2]) + StringTable.ResolveString(143288297) + ValueConverter.DBInt(Input1[StringTable.ResolveString(144410458)]) + StringTable.ResolveString(143290360);
                    SQLString += ";";
                    // SELECT @@IDENTITY returns the last identity value created in this session.
                    // It must stay in the same batch so that the scalar is the identity of the row
                    // just added.
                    SQLString += "Select @@IDENTITY";

                    return ValueConverter.Int(MSTier.GetExecuteScalar(SQLString, out ErrMsg));
                }



            }
            // Any other function type, or input that is not a dictionary, returns 0 without
            // touching the database.
            return 0;
        }

        /// <summary>
        /// Update data to the Database
        /// </summary>
        int IDao.UpdateData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;
            int Getval = 0;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;

                
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.UPD_MasterDetails)
                {

                    DataTable _dt;
                    // Looks for another category of the same school that already uses the
                    // requested code, leaving out the row being edited.
                    SQLString = "select CourseCategoryName from dbCourseCategory where CourseCategoryCode='" + ValueConverter.DBStr(Input1[QueryConstants.SQLKey1]) + "' and CourseCategoryID<>" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]) + " and SchoolID=" + Users.CompanyID;
                    _dt = MSTier.ExecuteDataTable(SQLString, out ErrMsg);
                    // If no other row has the code, both the code and the name are updated.
                    if (_dt.Rows.Count <= 0)
                    {
                        SQLString = "update dbCourseCategory Set CourseCategoryCode ='" + ValueConverter.DBStr(Input1[QueryConstants.SQLKey1]) + "',CourseCategoryName='" + ValueConverter.DBStr(Input1[QueryConstants.SQLKey2]) + "' Where CourseCategoryID =" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]) + " and SchoolID=" + Users.CompanyID;
                        Getval = MSTier.UpdateDB(SQLString, out ErrMsg);
                    }
                    else
                    {
                        
                            // If the code is taken, only the name is saved and the code stays as
                            // it was. ErrMsg is then replaced with an info key so the caller can
                            // report the duplicate, while Getval still holds the UpdateDB result.
                            SQLString = "update dbCourseCategory Set CourseCategoryName='" + ValueConverter.DBStr(Input1[QueryConstants.SQLKey2]) + "' Where CourseCategoryID =" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]) + " and SchoolID=" + Users.CompanyID;
                            Getval = MSTier.UpdateDB(SQLString, out ErrMsg);
                            ErrMsg = "Info_Tier_Code_name_is_duplicate";
                        
                    }
                }
                return Getval;
            }
            else
                return 0;
        }

        /// <summary>
        /// Delete data from the Database
        /// </summary>
        int IDao.DeleteData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            // This method casts directly, unlike the other methods here. Input of another type
            // throws InvalidCastException, and null input throws NullReferenceException at the
            // indexer.
            HybridDictionary Input1 = (HybridDictionary)Input;
            string SQLString = string.Empty;

            if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Del_MasterDetails)
            {
                SQLString = "Delete from dbCourseCategory Where CourseCategoryID=" + ValueConverter.Int(Input1[QueryConstants.SQLCurMasterID]) + " and SchoolID=" + Users.CompanyID;
            }
            // For other function types the empty SQLString is still passed to UpdateDB.
            return MSTier.UpdateDB(SQLString, out ErrMsg);

        }

        /// <summary>
        /// Check Record if it exist in the database table.
        /// </summary>
        bool IDao.CheckRecordExist(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Input is HybridDictionary)
            {

                HybridDictionary Input2 = (HybridDictionary)Input;
                string SQLQuery = string.Empty;


                // Only the delete case is checked, by selecting the category by ID within the
                // school. Any other function type returns false.
                if (ValueConverter.Str(Input2[QueryConstants.SQLFunType]) == Enums.SQLFunType.Del_MasterDetails)
                {
                    SQLQuery = "select CreatedBy from dbCourseCategory Where SchoolID=" + Users.CompanyID + "  and CourseCategoryID=" + ValueConverter.Int(Input2[QueryConstants.SQLCurMasterID]);
                    return MSTier.checkloginexist(SQLQuery, out ErrMsg);
                }
            }
            return false;
        }
        #endregion
    }
}
