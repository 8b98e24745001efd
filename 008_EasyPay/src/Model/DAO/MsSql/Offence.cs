/*
 * Reads offences from MW_DA_Offence for the current company and checks whether an offence code is
 * already taken, through the IDao interface. Both methods take a HybridDictionary and build SQL
 * for one MSDataTier instance.
 */
using System.Collections.Specialized;
using System.Data;
using DAL;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    public class Offence : BaseDao, IDao
    {
        #region Members
        MSDataTier dt = new MSDataTier();
        #endregion

        #region Constructor
        public Offence() { }
        #endregion

        #region IDao Members

        /// <summary>
        /// Only "GetAll" returns rows, meaning every offence of Users.CompanyID. Any other input
        /// gives null.
        /// </summary>
        DataTable IDao.SelectData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "GetAll")
                {
                    string strSQL = "SELECT * FROM MW_DA_Offence WHERE CompanyID = " + Users.CompanyID;
                    return dt.ExecuteDataTable(strSQL, out strErr);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                string strSQL = string.Empty;

                // The CRUDMode entry is unboxed to Enums.CRUDMode, so it must be present and must
                // hold that enum's value.
                if ((Enums.CRUDMode)objCriteria["CRUDMode"] == Enums.CRUDMode.Insert)
                {
                    // On insert, any offence in the company with the same Code counts as a
                    // duplicate.
                    strSQL = "SELECT * FROM MW_DA_Offence" +
                                    " WHERE CompanyID = " + Users.CompanyID +
                                    " AND Code = '" + ValueConverter.StrDBSafe(objCriteria["Code"]) + "'";
                }
                else if ((Enums.CRUDMode)objCriteria["CRUDMode"] == Enums.CRUDMode.Update)
                {
                    // On update, the row being edited is excluded. Example: saving offence 7 with
                    // its unchanged code "A1" finds no other row, while another offence already
                    // using "A1" is reported as existing.
                    strSQL = "SELECT * FROM MW_DA_Offence" +
                                " WHERE CompanyID = " + Users.CompanyID +
                                " AND Code = '" + ValueConverter.StrDBSafe(objCriteria["Code"]) +
                                "' AND OffenceId <>" + ValueConverter.Int(objCriteria["offenceId"]);
                }
                return dt.checkloginexist(strSQL, out strErr);
            }

            return false;
        }

        #endregion
    }
}
