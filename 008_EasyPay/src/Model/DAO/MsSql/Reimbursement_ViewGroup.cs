/*
 * Reads and edits approver assignments on HRC_EMPLOYEEDETAILS rows, each time limited to the
 * signed-in user's company through CMPNY_ID. Every IDao method takes a HybridDictionary, and its
 * Constants.DAO_ACTION entry selects the SQL to build. Integer keys pass through
 * ValueConverter.Int and text ids pass through SqlText before they are joined into the statement.
 * CheckRecordExist matches the same action strings as InsertData and UpdateData, so the same
 * dictionary can be given to it before either write. Statements run through the class's own
 * MSDataTier.
 */
using System;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_ViewGroup : BaseDao,IDao
    {
        DAL.MSDataTier mRDT = new DAL.MSDataTier();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. When ValueConverter.Str gives null, null is returned, and string
        /// concatenation then adds nothing.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = ValueConverter.Str(value);
            return text == null ? null : text.Replace("'", "''");
        }

        #region IDao Members

        DataTable IDao.SelectData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;

            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;

                // The group view returns every employee detail row for the company, and the next
                // branch narrows it to one HRC_ID. Any other action, or an argument that is not a
                // dictionary, returns null.
                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_VIEW_GROUP)
                {
                    string sSelect = "SELECT * FROM HRC_EMPLOYEEDETAILS WHERE CMPNY_ID = " + Users.CompanyID;
                    return mRDT.ExecuteDataTable(sSelect, out RtnValue);
                }

                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145558316))
                {
                    string sSelect = "SELECT * FROM HRC_EMPLOYEEDETAILS WHERE HRC_ID = " + ValueConverter.Int(HD[StringTable.ResolveString(145558474)]) + " AND CMPNY_ID = " + Users.CompanyID; ;
                    return mRDT.ExecuteDataTable(sSelect, out RtnValue);
                }
            }

            return null;
        }

        int IDao.InsertData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string SSQLCommand = string.Empty;

            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;

                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145558488))
                {
                    // The employee and manager ids go in as text with their quotes doubled, while
                    // the company ID is appended as it is.
                    SSQLCommand = StringTable.ResolveString(145558457) + Users.CompanyID + StringTable.ResolveString(143282692) + SqlText(HD[Constants.DTO_EMPLOYEE_ID]) +
                      StringTable.ResolveString(143287773) + SqlText(HD[Constants.DTO_MANAGER_ID]) + StringTable.ResolveString(143273497);
                }
                return mRDT.UpdateDB(SSQLCommand, out RtnValue);
            }

            return 0;
        }

        int IDao.UpdateData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            string SSQLCommand = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;

                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145558056))
                {
                    // The approver values come from the DTO_EMPLOYEE_ID and DTO_MANAGER_ID
                    // entries, but the "EmployeeID" key picks the row to change, so callers must
                    // fill all three.
                    SSQLCommand = "UPDATE HRC_EMPLOYEEDETAILS SET OT_REPORT_APPROVER = '" + SqlText(HD[Constants.DTO_EMPLOYEE_ID]) + "',EXPENSE_APPROVER = '" + SqlText(HD[Constants.DTO_MANAGER_ID]) + "' WHERE HRC_ID = " + ValueConverter.Int(HD["EmployeeID"]) + " AND CMPNY_ID = " + Users.CompanyID;
                }
                return mRDT.UpdateDB(SSQLCommand, out RtnValue);
            }
            return 0;
        }

        int IDao.DeleteData(object argstrAction, out string RtnValue)
        {
            RtnValue = string.Empty;
            // Unlike the other methods, this one casts without an is check. An argument that is
            // not a HybridDictionary throws InvalidCastException, and a null one fails at the
            // indexer.
            System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;
            string sQuery = string.Empty;

            if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == Constants.DAO_REMOVE_EMPLOYEE)
            {
                // The first statement sets EXPENSE_APPROVER to NULL on company rows that point at
                // this employee rather than deleting them. The employee ID is then appended again
                // into the fragment that follows.
                sQuery = "UPDATE HRC_EMPLOYEEDETAILS SET EXPENSE_APPROVER = NULL WHERE CMPNY_ID = " + Users.CompanyID + " AND EXPENSE_APPROVER = " + ValueConverter.Int(HD["EmployeeID"]) +
                    StringTable.ResolveString(145557779) + ValueConverter.Int(HD["EmployeeID"]) + StringTable.ResolveString(143254392) + Users.CompanyID;

                return mRDT.UpdateDB(sQuery, out RtnValue);
            }

            return 0;
        }

        bool IDao.CheckRecordExist(object argstrAction, out string strRtnValue)
        {
            strRtnValue = string.Empty;
            if (argstrAction is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary HD = (System.Collections.Specialized.HybridDictionary)argstrAction;
                string sSQL = string.Empty;
                if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145558488))
                {
                    // HRC_ID is compared as quoted text here, for the action string that
                    // InsertData also matches.
                    sSQL = "SELECT * FROM HRC_EMPLOYEEDETAILS WHERE HRC_ID ='" + SqlText(HD[Constants.DTO_EMPLOYEE_ID]) + "' AND CMPNY_ID = " + Users.CompanyID;
                    return mRDT.checkloginexist(sSQL, out strRtnValue);
                }
                else if (ValueConverter.Str(HD[Constants.DAO_ACTION]) == StringTable.ResolveString(145558056))
                {
                    // For the action that UpdateData matches, the lookup combines the quoted
                    // DTO_EMPLOYEE_ID with the integer "EmployeeID" in the condition built around
                    // the resolved fragment.
                    sSQL = "SELECT * FROM HRC_EMPLOYEEDETAILS WHERE HRC_ID ='" + SqlText(HD[Constants.DTO_EMPLOYEE_ID]) + StringTable.ResolveString(145557610) + ValueConverter.Int(HD["EmployeeID"]) + " AND CMPNY_ID = " + Users.CompanyID;
                    return mRDT.checkloginexist(sSQL, out strRtnValue);
                }
            }

            // An unrecognised action, or an argument that is not a dictionary, reports that no
            // record exists.
            return false;
        }

        #endregion
    }
}
