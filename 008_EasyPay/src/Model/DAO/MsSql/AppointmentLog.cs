/*
 * Reads and writes appointment log data through SQL text built from a HybridDictionary, whose
 * QueryString entry picks the statement. Every call runs through the one MSDataTier held by the
 * instance. Reads target z_ep_entity_appointment_log and, except for the photo query, are limited
 * to Users.CompanyID and active rows. Reason, machine name and user changes are written to
 * z_history_ep_entity_appointment_log, linked back by appointment_log_unique_id. Deletes remove
 * the row from the main table itself, and CheckRecordExist chooses its duplicate or usage test
 * from the form mode.
 */
using System.Data;
using System.Collections.Specialized;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    public class AppointmentLog :BaseDao,IDao
    {
        #region -- Common Declaration --
        /// <summary>
        /// One data-tier object is created per DAO instance and shared by every method below.
        /// </summary>
        DAL.MSDataTier objDaml = new DAL.MSDataTier();

        #endregion

        #region Select Data
        /// <summary>
        /// Returns null when the argument is not a HybridDictionary, or when QueryString matches
        /// none of SelectAll, SelectDetail or SelectPhoto.
        /// </summary>
        DataTable IDao.SelectData(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            string selectStr = string.Empty;
            if (objectType is HybridDictionary)
            {
                HybridDictionary forSelect = objectType as HybridDictionary;
                if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectAll)
                {
                    selectStr = "SELECT * FROM [z_ep_entity_appointment_log] WHERE [company_id]=" + Users.CompanyID + " AND [is_active] = 1";
                    return objDaml.ExecuteDataTable(selectStr, out errmesg);
                }
                if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectDetail)
                {
                    // Appends a NULL column named photo so the detail row carries that name
                    // without loading the image; SelectPhoto below reads the stored value on its
                    // own.
                    selectStr = "SELECT *,NULL [photo] FROM [z_ep_entity_appointment_log] WHERE [company_id] = " + Users.CompanyID + " AND [unique_id]=" + C.Int(forSelect[Constants.UniqueId]) + " AND [is_active] = 1";
                    return objDaml.ExecuteDataTable(selectStr, out errmesg);
                }

                if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectPhoto)
                {
                    // Filters on unique_id alone, with no company or is_active condition.
                    selectStr = "SELECT [photo] FROM [z_ep_entity_appointment_log] WHERE [unique_id]=" + C.Int(forSelect[Constants.UniqueId]);
                    return objDaml.ExecuteDataTable(selectStr, out errmesg);
                }
            }
            return null;
        }
        #endregion

        #region Update Data
        /// <summary>
        /// Sets reason, client machine name and user on the history rows whose
        /// appointment_log_unique_id equals the passed UniqueId, and returns UpdateDB's result.
        /// Returns 0 when the argument is not a HybridDictionary.
        /// </summary>
        int IDao.UpdateData(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            string updateStr = string.Empty;
            if (objectType is HybridDictionary)
            {
                HybridDictionary forUpdate = objectType as HybridDictionary;
                if (C.Str(forUpdate[Constants.QueryString]) == Constants.UpdateData)
                {
                    updateStr = updateStr +
                    "UPDATE [z_history_ep_entity_appointment_log] SET " +
                    "[reason]=cast('" + C.StrDBSafe(forUpdate[Constants.Reason]) + "' as nvarchar(max)) , " +
                    "[client_machine_name]='" + C.StrDBSafe(forUpdate[Constants.ClientMachineName]) + "', " +
                    "[user_id] = " + C.Int(forUpdate[Constants.UserId]) +
                    " WHERE [appointment_log_unique_id]=" + C.Int(forUpdate[Constants.UniqueId]);
                }
                return objDaml.UpdateDB(updateStr, out errmesg);

            }
            return 0;
        }
        #endregion

        #region INSERT DATA
        /// <summary>
        /// Adds one history row for the appointment log given by UniqueId, with action_type 'U', a
        /// server-generated NEWID() unique_id, version 0 and the current company. Returns
        /// UpdateDB's result, or 0 for a non-dictionary argument.
        /// </summary>
        int IDao.InsertData(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            string insertStr = string.Empty;
            if (objectType is HybridDictionary)
            {
                HybridDictionary forInsert = objectType as HybridDictionary;
                if (C.Str(forInsert[Constants.QueryString]) == Constants.InsertData)
                {
                    insertStr = insertStr +
                    "INSERT INTO [z_history_ep_entity_appointment_log] ([reason],[client_machine_name],[user_id],[action_type]," +
                    "[appointment_log_unique_id],[company_id],[unique_id],[version]) VALUES (cast('"+ C.StrDBSafe(forInsert[Constants.Reason]) + "' as nvarchar(max)) ,'" + C.StrDBSafe(forInsert[Constants.ClientMachineName]) + "', " +
                    "" + C.Int(forInsert[Constants.UserId]) + ",'U'," + C.Int(forInsert[Constants.UniqueId]) + "," + Users.CompanyID + ",NEWID(),0)";
                }
                return objDaml.UpdateDB(insertStr, out errmesg);
            }
            return 0;
        }
        #endregion

        #region Delete Data
        /// <summary>
        /// Deletes the main-table row whose unique_id equals the passed UniqueId and returns
        /// UpdateDB's result; non-dictionary input returns 0.
        /// </summary>
        int IDao.DeleteData(object objectType,out string errmesg)
        {
            errmesg = string.Empty;
            string deleteStr = string.Empty;
            int result = 0;

            if (objectType is HybridDictionary)
            {
                HybridDictionary forDelete = objectType as HybridDictionary;
                if (C.Str(forDelete[Constants.QueryString]) == Constants.DeleteString)
                {
                    deleteStr = "DELETE FROM [z_ep_entity_appointment_log] WHERE [unique_id]=" + C.Int(forDelete[Constants.UniqueId]) + " ";
                }
                result = objDaml.UpdateDB(deleteStr, out errmesg);
                return result;
            }
            return 0;
        }
        #endregion

        #region Check Record Exist

        /// <summary>
        /// Returns what checkloginexist reports for the chosen query. Insert mode looks for any
        /// active company row with the same data_source_unique_id. Update mode runs the same test
        /// but excludes the row being edited. Delete mode uses the shared SQLCheckMasterDelete
        /// query for Constants.Appointment.
        /// </summary>
        bool IDao.CheckRecordExist(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            if (objectType is HybridDictionary)
            {
                HybridDictionary forCheckExists = objectType as HybridDictionary;
                string checkQuery = string.Empty;

                // The CurrentFormMode entry must hold an Enums.CRUDMode value, because the
                // unboxing cast throws on null or on any other type.
                if (((Enums.CRUDMode)forCheckExists[Constants.CurrentFormMode]) == Enums.CRUDMode.Insert)
                {
                    checkQuery = "SELECT [unique_id] FROM [z_ep_entity_appointment_log] WHERE [company_id]=" + Users.CompanyID +
                    " and [data_source_unique_id] = '" + C.StrDBSafe(forCheckExists[Constants.DataSourceUniqueId]) +
                    "' and [is_active] = 1";
                }
                else if (((Enums.CRUDMode)forCheckExists[Constants.CurrentFormMode]) == Enums.CRUDMode.Update)
                {
                    checkQuery = "SELECT [unique_id] FROM [z_ep_entity_appointment_log] WHERE [company_id]=" + Users.CompanyID +
                    " and [data_source_unique_id] = '" + C.StrDBSafe(forCheckExists[Constants.DataSourceUniqueId]) +
                    "' and [is_active] = 1 AND [unique_id] != " + C.Int(forCheckExists[Constants.UniqueId]);
                }
                else if (((Enums.CRUDMode)forCheckExists[Constants.CurrentFormMode]) == Enums.CRUDMode.Delete)
                {
                    checkQuery = QueryConstants.SQLCheckMasterDelete(Constants.Appointment, C.Int(forCheckExists[Constants.UniqueId]));
                }
                return objDaml.checkloginexist(checkQuery, out errmesg);
            }

            // A non-dictionary argument returns false without touching the database.
            return false;


        }
        #endregion        
    }
}
