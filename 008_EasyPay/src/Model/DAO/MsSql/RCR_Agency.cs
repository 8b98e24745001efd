/*
 * Reads and writes agency rows for the current company, plus the links between agencies and access
 * rights, through the IDao interface. Every method takes a HybridDictionary whose
 * "SelectStatement" entry picks which SQL text to build, with "Pk" carrying the agency key. Each
 * method concatenates that text, scoped by Users.CompanyID, and passes it to one shared MSDataTier
 * instance. Deletes do not remove rows; they set Status_ to '0'. CheckRecordExist answers the
 * duplicate-code and in-use checks for save, update and delete.
 */
using System;
using System.Collections.Generic;
using System.Data ;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Agency:BaseDao   , IDao 
    {
        #region "Variable Declaraion"
        /// <summary>
        /// Single data tier created with the DAO and used by every method below for all database
        /// calls.
        /// </summary>
        DAL.MSDataTier obj_MSDataTier = new DAL.MSDataTier();
        #endregion

        #region IDao Members

        /// <summary>
        /// Returns null when p_Obj is not a HybridDictionary or when "SelectStatement" matches none
        /// of the four keys, so callers must handle a null table.
        /// </summary>
        DataTable IDao.SelectData(object p_Obj, out string p_Error)
        {
            p_Error = string.Empty;
            if (p_Obj is HybridDictionary)
            {
                HybridDictionary hb = (HybridDictionary)p_Obj;

                if (ValueConverter.Str(hb["SelectStatement"]) == "List")
                {
                    string SqlStr = "SELECT * FROM agency where Company_ID=" + Users.CompanyID ;
                    // Users with role code "C8Q" see only the agencies they added themselves, not
                    // every agency in the company.
                    if (Users.UserRoleCode == "C8Q")
                    {
                        SqlStr += "  and Added_by=" + Users.UserID + "";
                    
                    }
                    
                    return obj_MSDataTier.ExecuteDataTable(SqlStr, out p_Error);
                }
                else if (ValueConverter.Str(hb["SelectStatement"]) == "ItemWise")
                {
                    // "ItemWise" and "checker" build the same query, returning at most the one
                    // agency whose Agency_ID equals "Pk" within the current company.
                    string SqlStr = "SELECT * FROM agency where Company_ID=" + Users.CompanyID + " and Agency_ID =" + ValueConverter.Int(hb["Pk"]); ;
                    
                    
                    return obj_MSDataTier.ExecuteDataTable(SqlStr, out p_Error);
                }
                else if (ValueConverter.Str(hb["SelectStatement"]) == "checker")
                {
                    string SqlStr = "SELECT * FROM agency where Company_ID=" + Users.CompanyID + " and Agency_ID =" + ValueConverter.Int(hb["Pk"]); ;
                    
                    
                    return obj_MSDataTier.ExecuteDataTable(SqlStr, out p_Error);
                }
                else if (ValueConverter.Str(hb["SelectStatement"]) == "GetA")
                {
                    // "GetA" lists every agency of the company with no filter on who added it,
                    // unlike "List".
                    string SqlStr = "SELECT * FROM agency where Company_ID= " + Users.CompanyID + " ";


                    return obj_MSDataTier.ExecuteDataTable(SqlStr, out p_Error);
                }
                
                 
            }
            return null;

        }

        /// <summary>
        /// Returns the new Agency_ID for "MainTable", the UpdateDB result for "AcessRight", and 0
        /// for any other input.
        /// </summary>
        int IDao.InsertData(object p_Obj, out string p_Error)
        {
            p_Error = string.Empty;
            string tmpSql = string.Empty;
            int ReturnVal = 0;
            if (p_Obj is HybridDictionary)
            {
                HybridDictionary hb = (HybridDictionary)p_Obj;
                if (ValueConverter.Str(hb["SelectStatement"]) == "MainTable")
                {
                    // Code_1 to Code_15 are quoted string values; Company_ID, Added_by and
                    // Added_on come from the session and the server clock, not from the
                    // dictionary.
                    string SqlStr = "INSERT INTO AGENCY (Code_1, Code_2, Code_3, Code_4, Code_5, Code_6, Code_7, Code_8, Code_9, Code_10, Code_11, Code_12, Code_13, Code_14, Code_15, Company_ID, Status_, Added_by, Added_on) VALUES ('" + ValueConverter.StrDBSafe(hb["Code_1"]) + "','" + ValueConverter.StrDBSafe(hb["Code_2"]) + "','" + ValueConverter.StrDBSafe(hb["Code_3"]) + "','" + ValueConverter.StrDBSafe(hb["Code_4"]) + "','" + ValueConverter.StrDBSafe(hb["Code_5"]) + "','" + ValueConverter.StrDBSafe(hb["Code_6"]) + "','" + ValueConverter.StrDBSafe(hb["Code_7"]) + "','" + ValueConverter.StrDBSafe(hb["Code_8"]) + "','" + ValueConverter.StrDBSafe(hb["Code_9"]) + "','" + ValueConverter.StrDBSafe(hb["Code_10"]) + "','" + ValueConverter.StrDBSafe(hb["Code_11"]) + "','" + ValueConverter.StrDBSafe(hb["Code_12"]) + "','" + ValueConverter.StrDBSafe(hb["Code_13"]) + "','" + ValueConverter.StrDBSafe(hb["Code_14"]) + "','" + ValueConverter.StrDBSafe(hb["Code_15"]) + "'," + Users.CompanyID + ",'0'," + Users.UserID + ",getdate())";
                    // Appending SELECT SCOPE_IDENTITY() to the same batch makes the scalar call
                    // return the identity generated by this insert, e.g. 57 for the new agency
                    // row.
                    SqlStr += " SELECT SCOPE_IDENTITY()";
                    ReturnVal = ValueConverter.Int(obj_MSDataTier.GetExecuteScalar(SqlStr, out p_Error));
                    return ReturnVal;
                }
                else if (ValueConverter.Str(hb["SelectStatement"]) == "AcessRight")
                {
                    // "UserRightIDs" is a comma-separated list of access-right ids; each becomes
                    // its own insert row for agency "Pk".
                    string[] UserRightIDsArr = ValueConverter.Str(hb["UserRightIDs"]).Split(',');
                    for (int i = 0; i < UserRightIDsArr.Length; i++)
                    {
                        // For Pk 12 and "3,7" this yields two INSERT statements joined back to
                        // back, sent together in one UpdateDB call.
                        tmpSql = tmpSql + ("INSERT INTO AGENCYACCESSRIGHTS(Agency_ID, AccessRights_ID, Company_ID) VALUES (" + ValueConverter.Int(hb["Pk"]) + "," + ValueConverter.Int(UserRightIDsArr[i]) + "," + Users.CompanyID + ")");
                    }
                    ReturnVal = obj_MSDataTier.UpdateDB(tmpSql, out p_Error);
                    return ReturnVal;
                }
            }

            return 0;
        }

        /// <summary>
        /// Only "MainTable" builds an update; it rewrites all fifteen codes and Update_On for the
        /// agency "Pk" in the current company.
        /// </summary>
        int IDao.UpdateData(object p_Obj, out string p_Error)
        {
            p_Error = string.Empty;
            string tmpSql = string.Empty;
            int ReturnVal = 0;
            if (p_Obj is HybridDictionary)
            {
                HybridDictionary hb = (HybridDictionary)p_Obj;
                if (ValueConverter.Str(hb["SelectStatement"]) == "MainTable")
                {
                    string SqlStr = "UPDATE AGENCY  SET Code_1 ='" + ValueConverter.StrDBSafe(hb["Code_1"]) + "',Code_2 ='" + ValueConverter.StrDBSafe(hb["Code_2"]) + "',Code_3 ='" + ValueConverter.StrDBSafe(hb["Code_3"]) + "',Code_4 ='" + ValueConverter.StrDBSafe(hb["Code_4"]) + "',Code_5 ='" + ValueConverter.StrDBSafe(hb["Code_5"]) + "',Code_6 ='" + ValueConverter.StrDBSafe(hb["Code_6"]) + "',Code_7 ='" + ValueConverter.StrDBSafe(hb["Code_7"]) + "',Code_8 ='" + ValueConverter.StrDBSafe(hb["Code_8"]) + "',Code_9 ='" + ValueConverter.StrDBSafe(hb["Code_9"]) + "',Code_10 ='" + ValueConverter.StrDBSafe(hb["Code_10"]) + "',Code_11 ='" + ValueConverter.StrDBSafe(hb["Code_11"]) + "',Code_12 ='" + ValueConverter.StrDBSafe(hb["Code_12"]) + "',Code_13 ='" + ValueConverter.StrDBSafe(hb["Code_13"]) + "',Code_14 ='" + ValueConverter.StrDBSafe(hb["Code_14"]) + "',Code_15 ='" + ValueConverter.StrDBSafe(hb["Code_15"]) + "',Update_On=getdate() WHERE Agency_ID=" + ValueConverter.Int(hb["Pk"]) + " and Company_ID='" + Users.CompanyID + "'";
                    tmpSql = SqlStr;
                }
                ReturnVal = obj_MSDataTier.UpdateDB(tmpSql, out p_Error);
                return ReturnVal;
            }

            return 0;
        }

        /// <summary>
        /// Soft delete: rows stay in the table and only Status_ changes, so reads that must skip
        /// removed rows need to filter on it.
        /// </summary>
        int IDao.DeleteData(object p_Obj, out string p_Error)
        {
            p_Error = string.Empty;
            string tmpSql = string.Empty;
            int ReturnVal = 0;
            if (p_Obj is HybridDictionary)
            {
                HybridDictionary hb = (HybridDictionary)p_Obj;
                
                if (ValueConverter.Str(hb["SelectStatement"]) == "MainTable")
                {
                    string SqlStr = "UPDATE AGENCY SET Status_ = '0' WHERE Agency_ID = " + ValueConverter.Int(hb["Pk"]) + " and Company_ID='" + Users.CompanyID + "'";
                    tmpSql = SqlStr;
                }

                // "SubDelete" marks a single agency/access-right link, taking the access-right id
                // from "UserRightIDs" as one integer rather than a list.
                if (ValueConverter.Str(hb["SelectStatement"]) == "SubDelete")
                {
                    string SqlStr = "UPDATE AGENCYACCESSRIGHTS SET Status_ = '0' WHERE AccessRights_ID = " + ValueConverter.Int(hb["UserRightIDs"]) + " and Agency_ID =" + ValueConverter.Int(hb["Pk"]) + " and Company_ID='" + Users.CompanyID + "'";
                    tmpSql = SqlStr;
                }

                ReturnVal = obj_MSDataTier.UpdateDB(tmpSql, out p_Error);
                return ReturnVal;
            }

            return 0;
        }

        /// <summary>
        /// "Crudmode" must hold a boxed Enums.CRUDMode; unboxing a missing entry (null) to the enum
        /// throws a NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object p_Obj, out string p_Error)
        {
            p_Error = string.Empty;
            if (p_Obj is HybridDictionary)
            {
                HybridDictionary hb = (HybridDictionary)p_Obj;


                string SqlStr = string.Empty;

                if ((Enums.CRUDMode)hb["Crudmode"] == Enums.CRUDMode.Save)
                {
                    // On save, any agency of the company already using this Code_1 counts as a
                    // duplicate.
                    SqlStr = "SELECT Code_1 FROM AGENCY WHERE Company_ID=" + Users.CompanyID + "   and Code_1='" + ValueConverter.StrDBSafe(hb["Code_1"]) + "'";
                }
                else if ((Enums.CRUDMode)hb["Crudmode"] == Enums.CRUDMode.Update)
                {
                    // On update, the agency being edited is excluded by Agency_ID so it does not
                    // clash with its own unchanged Code_1.
                    SqlStr = "SELECT Code_1 FROM AGENCY WHERE Company_ID=" + Users.CompanyID + "   and Code_1='" + ValueConverter.StrDBSafe(hb["Code_1"]) + "' and Agency_ID !=" + ValueConverter.Int(hb["Pk"]);
                }
                else if ((Enums.CRUDMode)hb["Crudmode"] == Enums.CRUDMode.Delete)
                {
                    // On delete, the check looks for RCR_ENTRY rows that reference this agency, so
                    // the caller can see it is still in use.
                    SqlStr = "SELECT Agency_ID FROM RCR_ENTRY WHERE Agency_ID=" + ValueConverter.Int(hb["Pk"]) + "  UNION SELECT Agency_ID FROM RCR_ENTRY WHERE Agency_ID=" + ValueConverter.Int(hb["Pk"]) + " UNION SELECT Agency_ID FROM RCR_ENTRY WHERE Agency_ID=" + ValueConverter.Int(hb["Pk"]) + " UNION SELECT Agency_ID FROM RCR_ENTRY WHERE Agency_ID=" + ValueConverter.Int(hb["Pk"]);
                }

                // The query is handed to checkloginexist, whose boolean result is returned
                // unchanged.
                return obj_MSDataTier.checkloginexist(SqlStr, out p_Error);
            }

            return false;
        }

        #endregion
    }
}
