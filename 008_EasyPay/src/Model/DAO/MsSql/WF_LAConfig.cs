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
        /// <summary>
        /// Each DAO instance creates its own data-tier helper when constructed, so separate
        /// instances never share this field.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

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
