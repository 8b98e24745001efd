using System;
using System.Web;
using FarPoint.Excel;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Data Access Object class for workflow configuration.
    /// </summary>
    public partial class WF_LAConfig : BaseDao, IDao
    {

        #region CONSTRUCTOR

        /// <summary>
        /// Creates the DAO.
        /// </summary>
        public WF_LAConfig()
        {
            
        }
        #endregion
    }
}
