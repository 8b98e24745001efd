/*
 * Serves as the SQL Server data-access object for user schedules. Each IDao method reads the
 * HybridDictionary it is given, picks a statement by the value under m_Control, builds the
 * statement text with integer arguments, and hands it to the one MSDataTier the object holds.
 * SelectData returns a table from one of four stored procedures, InsertData appends one save call
 * per listed user to a single text, DeleteData sends one delete call with a cleaned ID list, and
 * CheckRecordExist looks up a user name. No call order is required, because every method builds
 * its text afresh.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class TS_UserSchedule : BaseDao, IDao 
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string m_CheckRecordExist = "m_CheckRecordExist";
        private const string m_Control = "m_Control";
        private const string m_DeleteUserSchedule = "m_DeleteUserSchedule";
        private const string m_FiscalYear = "m_FiscalYear";
        private const string m_GetApplicableList = "m_GetApplicableList";
        private const string m_Get_Recent_UserSchedule = "m_Get_Recent_UserSchedule";
        private const string m_Get_UserSchedule_Filter = "m_Get_UserSchedule_Filter";
        private const string m_Get_UserSchedule_Header = "m_Get_UserSchedule_Header";
        private const string m_Save_UserSchedule = "m_Save_UserSchedule";
        private const string m_UserID = "m_UserID";
        private const string m_UserName = "m_UserName";
        #region DECLARATIVES
            /// <summary>
            /// Held per instance and shared by every method below; each method sends its whole text
            /// through it in a single call.
            /// </summary>
            private DAL.MSDataTier _MSDataTier = new DAL.MSDataTier();
        #endregion
       
        #region INTERFACE IMPLEMENTATION
            /// <summary>
            /// A non-HybridDictionary argument returns null without a database call; otherwise the
            /// table from ExecuteDataTable is returned and its message is passed out through a_msg.
            /// </summary>
            DataTable IDao.SelectData(object p_parameters, out string a_msg)
        {
            string msSQLEx = string.Empty;
            a_msg = string.Empty;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;

                if (ValueConverter.Str(qryParameters[m_Control]) == m_GetApplicableList)
                {

                    // Arguments follow the procedure name in the order user, fiscal year; if
                    // m_UserID and m_FiscalYear convert to 7 and 2, the text ends in 7,2.
                    msSQLEx = "sp_T_Get_EMPLOYEE_SCHEDULE_DETAIL  " + ValueConverter.Int(qryParameters[m_UserID]) + "," + ValueConverter.Int(qryParameters[m_FiscalYear])  ;
                }

                else if (ValueConverter.Str(qryParameters[m_Control]) == m_Get_Recent_UserSchedule)
                {
                 
                    // This procedure takes three arguments: the user ID fills the first two and
                    // the fiscal year the third.
                    msSQLEx = "sp_T_Get_Recent_EMPLOYEE_SCHEDULE_DETAIL  "+ ValueConverter.Int(qryParameters[m_UserID]) + "," + ValueConverter.Int(qryParameters[m_UserID]) + "," + ValueConverter.Int(qryParameters[m_FiscalYear]) + "";

                }
                else if (ValueConverter.Str(qryParameters[m_Control]) == m_Get_UserSchedule_Header )
                {

                    // The header and filter procedures take no values from the request.
                    msSQLEx = "sp_T_Get_UserSchedule_Header";

                }
                else if (ValueConverter.Str(qryParameters[m_Control]) == m_Get_UserSchedule_Filter)
                {

                    msSQLEx = "sp_T_Get_UserSchedule_Filter";

                }

                return _MSDataTier.ExecuteDataTable(msSQLEx, out a_msg);
            }
            return null;
        }

        /// <summary>
        /// Only the m_Save_UserSchedule control builds text; the single value from GetExecuteScalar
        /// is converted to int and returned.
        /// </summary>
        int IDao.InsertData(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;
            string msSQLEx = string.Empty;
            int retval = 0;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;
                if (ValueConverter.Str(qryParameters[m_Control]) == m_Save_UserSchedule)
                {

                    string msSQL = "e_T_UserSchedule_Save";

                    // UserIDS is a comma-separated list of user IDs, and every entry that IsBlank
                    // reports, such as the empty one in "3,,5", is skipped.
                    string[] strarray = ValueConverter.Str(qryParameters["UserIDS"]).Split(',');

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        if (!(ValueConverter.IsBlank(strarray[i])))
                        {
                            // Each kept entry appends another save call to the same text, with the
                            // current user and fiscal year first and the entry in the last three
                            // positions.
                            msSQLEx = msSQLEx + msSQL + " " + ValueConverter.Int(qryParameters[m_UserID]) + "," + ValueConverter.Int(qryParameters[m_FiscalYear]) + "," + ValueConverter.Int(strarray[i]) + "," + ValueConverter.Int(strarray[i]) + "," + ValueConverter.Int(strarray[i]);
                        }
                    }
                }
            }

            retval = ValueConverter.Int(_MSDataTier.GetExecuteScalar(msSQLEx, out a_msg));
            return retval;
        }

        int IDao.UpdateData(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;
            string msSQLEx = string.Empty;
            int retval = 0;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;
            }

            retval = _MSDataTier.UpdateDB(msSQLEx, out a_msg);

            return retval;
        }

        /// <summary>
        /// The argument is cast directly rather than tested, so it must be a non-null
        /// HybridDictionary; any other type throws InvalidCastException.
        /// </summary>
        int IDao.DeleteData(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;
            HybridDictionary qryParameters = (HybridDictionary)p_parameters;
            string msSQLEx = string.Empty;

            if (ValueConverter.Str(qryParameters[m_Control]) == m_DeleteUserSchedule)
            {
                // The UserIDS text goes through IdList first, so each non-blank entry reaches the
                // procedure as an integer.
                msSQLEx = "e_delete_UserSchedule_by_IDS " + IdList(ValueConverter.Str(qryParameters["UserIDS"])) + "";
            }           

            return _MSDataTier.UpdateDB(msSQLEx, out a_msg);
        }

        /// <summary>
        /// Splits on commas, keeps entries that are empty after trimming as they are, and replaces
        /// every other entry with ValueConverter.Int's result; for " 4, 9" the output is "4,9" if
        /// those entries convert to 4 and 9.
        /// </summary>
        private static string IdList(string value)
        {
            return string.Join(",", value.Split(',').Select(s => s.Trim().Length == 0 ? s : ValueConverter.Int(s).ToString()));
        }

        bool IDao.CheckRecordExist(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;
                string msSQL = string.Empty;

                if (ValueConverter.Str(qryParameters[m_Control]) == m_CheckRecordExist)
                {
                    // Single quotes in the user name are doubled before it goes inside the quoted
                    // literal, so a'b becomes a''b; other controls and argument types give false.
                    msSQL = "select * from [mst_Users] where UserName = '" + ValueConverter.Str(qryParameters[m_UserName]).Replace("'", "''") + "'";

                    return _MSDataTier.checkloginexist(msSQL, out a_msg);
                }

            }
            return false;
        }
     
       
        #endregion
    }

}
