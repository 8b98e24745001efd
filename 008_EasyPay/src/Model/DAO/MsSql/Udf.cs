/*
 * Handles user-defined fields for the current company. SelectData returns the company's list from
 * sp_T_Get_Udf when m_Control is m_GetUdf. CheckRecordExist tells whether an undeleted field with
 * the same shortcut and name already exists before a save or an update. Both methods scope their
 * query to Users.CompanyID and send it through the one MSDataTier the object holds; a
 * non-HybridDictionary argument gives null or false.
 */
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class Udf : BaseDao, IDao 
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string m_Control = "m_Control";
        private const string m_GetUdf = "m_GetUdf";
        private const string m_Udfid = "m_Udfid";
        private const string m_Udfodescription = "m_Udfodescription";
        private const string m_Udfshortcut = "m_Udfshortcut";
        private const string md = "md";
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
                if (ValueConverter.Str(qryParameters[m_Control]) == m_GetUdf)
                {
                    msSQLEx = "sp_T_Get_Udf " + Users.CompanyID;
                    return _MSDataTier.ExecuteDataTable(msSQLEx, out a_msg);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;
                string msSQL = string.Empty;

                // The mode under md is unboxed directly to Enums.CRUDMode, so md must hold that
                // enum; a null or any other type throws.
                if ((Enums.CRUDMode)qryParameters[md] == Enums.CRUDMode.Save)
                {
                    // For Save, any undeleted row in the company with the same shortcut and name
                    // counts as a match; both text values go through StrDBSafe.
                    msSQL = "Select * from mst_UDF where CompanyID = " + Users.CompanyID + " and UDFNameShortcut = " + ValueConverter.StrDBSafe(qryParameters[m_Udfshortcut]) + " and UDFName = " + ValueConverter.StrDBSafe(qryParameters[m_Udfodescription]) + " and IsDeleted = 'N'";
                }
                else if ((Enums.CRUDMode)qryParameters[md] == Enums.CRUDMode.Update)
                {
                    // For Update, the UDFID filter stops the row being edited from matching
                    // itself; with m_Udfid 12, only rows other than 12 can match.
                    msSQL = "Select * from mst_UDF where CompanyID = " + Users.CompanyID + " and UDFNameShortcut = " + ValueConverter.StrDBSafe(qryParameters[m_Udfshortcut]) + " and UDFName = " + ValueConverter.StrDBSafe(qryParameters[m_Udfodescription]) + " and UDFID != " + ValueConverter.Int(qryParameters[m_Udfid]) + " and IsDeleted = 'N'";
                }

                return _MSDataTier.checkloginexist(msSQL, out a_msg);
            }
            return false;
        }
       
        #endregion
    }

}
