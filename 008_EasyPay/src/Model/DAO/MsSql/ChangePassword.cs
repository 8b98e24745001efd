/*
 * Writes new passwords into T0011_User and reads a user's row from it, choosing the SQL by the
 * dictionary's ReadMode. Passwords are written only in the form returned by Users.EncryptPassword,
 * and each write also stamps PasswordDate with the current day.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using EasyPay;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public class ChangePassword : BaseDao, Model.DAO.IDao
    {
        private DAL.MSDataTier objMS = new DAL.MSDataTier();

        /// ------------------------------------------------------------------------
        /// <summary>
        /// Update DataRow.
        /// </summary>
        /// <param name="anyObject">Either DataRow or HybridDictionary.</param>
        /// <param name="outErrorMsg">Error.</param>
        /// <returns>Returns Int32</returns>
        /// ------------------------------------------------------------------------
        int Model.DAO.IDao.UpdateData(object anyObject, out string outErrorMsg)
        {
            // The cast is unchecked. A non-dictionary argument throws InvalidCastException, and
            // null leads to a NullReferenceException at the first dictionary lookup.
            HybridDictionary dictData = (HybridDictionary)anyObject;
            outErrorMsg = string.Empty;
            int intUserID = 0;
            string strQuery = string.Empty;
            if (ValueConverter.Str(dictData["ReadMode"]) == "CHANGE_PASSWORD")
            {
                // Targets the logged-in user taken from the session. A global user is addressed by
                // GlobalUserID instead of UserID.
                intUserID = Users.UserID;
                if (Users.IsGlobalUser)
                {
                    intUserID = ValueConverter.Int(EasyPay.Users.GlobalUserID);
                }
                strQuery = "UPDATE T0011_User SET "
                            + "UPassword = '" + Users.EncryptPassword(dictData["NewPassword"], Users.DatabaseVersion) + "', "
                            + "PasswordDate= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' "
                            + "WHERE UserID = '" + intUserID
                            + "';";
            }
            else
                if (ValueConverter.Str(dictData["ReadMode"]) == "SHOWING_FORM_ORIGIONAL_PASSWORD")
            {
                // Here the target comes from the dictionary rather than the session. IsGlobalUser
                // in the dictionary switches it to ChangedGlobalUserID.
                intUserID = ValueConverter.Int(dictData["ChangedUserID"]);
                if (ValueConverter.Bool(dictData["IsGlobalUser"]))
                {
                    intUserID = ValueConverter.Int(dictData["ChangedGlobalUserID"]);
                }
                strQuery = "UPDATE T0011_User SET "
                            + "UPassword = '" + Users.EncryptPassword(dictData["NewPassword"], Users.DatabaseVersion) + "', "
                            + "PasswordDate= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' "
                            + "WHERE UserID = '" + intUserID
                            + "';";
            }
            else
                if (ValueConverter.Str(dictData["ReadMode"]) == "FORGOT_PASSWORD")
            {
                // This mode calls the EncryptPassword overload without the database version. Its
                // WHERE text comes from StringTable, followed by ChangedUserID.
                strQuery = "UPDATE T0011_User SET "
                            + "UPassword = '" + Users.EncryptPassword(dictData["NewPassword"]) + "', "
                            + "PasswordDate= '" + DateTime.Now.ToString("yyyy-MM-dd")
                            + StringTable.ResolveString(144362208) + ValueConverter.Int(dictData["ChangedUserID"]);
            }
            // UpdateDB's error text is written into strQuery, so callers always receive an empty
            // outErrorMsg. An unmatched ReadMode sends an empty query.
            return objMS.UpdateDB(strQuery, out strQuery);
        }

        /// ------------------------------------------------------------------------
        /// <summary>
        /// Select DataRows.
        /// </summary>
        /// <param name="anyObject">Either DataRow or HybridDictionary.</param>
        /// <param name="outErrorMsg">Error.</param>
        /// <returns>Returns DataTable</returns>
        /// ------------------------------------------------------------------------
        DataTable Model.DAO.IDao.SelectData(object anyObject, out string outErrorMsg)
        {
            HybridDictionary dictData = (HybridDictionary)anyObject;
            outErrorMsg = string.Empty;
            string strQuery = string.Empty;
            if (ValueConverter.Str(dictData["ReadMode"]) == "GET_LOGIN_PASSWORD_DETAILS")
            {
                // Reads the row for ChangedUserID. As in UpdateData, the error text lands in
                // strQuery, and any other ReadMode sends an empty query.
                strQuery = "SELECT * FROM T0011_USER WHERE USERID = " + ValueConverter.Int(dictData["ChangedUserID"]) + StringTable.ResolveString(143331888);
            }
            return objMS.ExecuteDataTable(strQuery, out strQuery);
        }
    }
}
