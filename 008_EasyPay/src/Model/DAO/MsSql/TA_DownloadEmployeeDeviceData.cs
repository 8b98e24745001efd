/*
 * Serves one read-only query through the IDao contract: SelectData fetches employee device rows
 * from a linked-server view filtered by company id, and the other members do nothing, returning
 * zero or false with an empty message.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class TA_DownloadEmployeeDeviceData : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, which runs the assembled query text and fills
        /// the message.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public TA_DownloadEmployeeDeviceData()
        {
        }

        #region IDAO Members
        DataTable IDao.SelectData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)objData;
                // Input that is not a HybridDictionary, or whose sp_name differs from this name,
                // falls through to return null.
                if ((ValueConverter.Str(hdc["sp_name"]) == "SPS_UserTrans_TA_DwEmpDevice_Except_DBU"))
                {
                    string strConn = string.Empty;

                    // Doubling single quotes keeps pComp_id inside the SQL literal, so O'Neil
                    // becomes O''Neil.
                    strConn = "SELECT * FROM HR_PROD.EasyPAY.dbo.View_TA_DwEmpDevice_Except_DBU where Comp_id='" + ValueConverter.Str(hdc["pComp_id"]).Replace("'", "''") + "'";
                    return dataTier.ExecuteDataTable(strConn, out strMessage);

                }

            }
            return null;
        }

        int IDao.DeleteData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            return 0;
        }

        int IDao.InsertData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            return 0;
        }

        int IDao.UpdateData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            return 0;
        }

        bool IDao.CheckRecordExist(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            return false;
        }

        #endregion

    }
}
