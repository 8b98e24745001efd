/*
 * Supplies the exit-type list for the current company. SelectData runs sp_T_get_TypeofExit with
 * Users.CompanyID appended when m_Control equals m_Get_TypeofExit and returns the resulting table.
 * Any other control value, or a non-HybridDictionary argument, gives null without a database call.
 */
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class TypeofExit : BaseDao, IDao 
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string m_Control = "m_Control";
        private const string m_Get_TypeofExit = "m_Get_TypeofExit";
        #region DECLARATIVES
            private DAL.MSDataTier _MSDataTier = new DAL.MSDataTier();
        #endregion
       
        #region INTERFACE IMPLEMENTATION
            DataTable IDao.SelectData(object p_parameters, out string a_msg)
        {
            string msSQLEx = string.Empty;
            a_msg = string.Empty;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;

                if (ValueConverter.Str(qryParameters[m_Control]) == m_Get_TypeofExit )
                {
                    // The company comes from Users.CompanyID, not from the request, so m_Control
                    // is the only request value read.
                    msSQLEx = "sp_T_get_TypeofExit " + Users.CompanyID;

                    return _MSDataTier.ExecuteDataTable(msSQLEx, out a_msg);
                }
            }
            return null;
        }
        #endregion
    }

}
