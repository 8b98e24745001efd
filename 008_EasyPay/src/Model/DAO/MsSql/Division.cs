/*
 * Builds SQL Server text for the company's divisions and runs it through a per-instance
 * MSDataTier: a list or single-row read, a delete through QueryConstants, and an existence check
 * on the division code. Each method takes a HybridDictionary in which "IdentificationKey" or
 * "CrudMode" chooses the query and "HybridKeyID" carries the division id. Every query is scoped to
 * Users.CompanyID.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EasyPay.Model.DAO.MsSql
{
    public class Division : BaseDao,IDao
    {

        DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        public Division()
        {

        }
        DataTable IDao.SelectData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "ShowAll")
                {
                    // Lists every division of the company, with its id aliased as ID; the other
                    // dictionary entries are ignored.
                    string strQuery = "Select COM_VAR_DIVSN_NAME , COM_VAR_DIVSN_CODE, COM_INT_DIVSN_ID AS ID FROM  COMPANY_DIVISION_INFO WHERE COM_INT_CMPNY_ID = " + Users.CompanyID + "";
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DesignationLoad")
                {
                    // The "DesignationLoad" key returns the id and name of the one division whose
                    // id is HybridKeyID.
                    string strQuery = "SELECT COM_INT_DIVSN_ID,COM_VAR_DIVSN_NAME  FROM COMPANY_DIVISION_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_DIVSN_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]);

                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }

            }
            // Non-dictionary input or an unknown key yields null rather than an empty table.
            return null;
        }

        /// <summary>
        /// Deletes through QueryConstants.SQLDeleteMaster for "SingleSpecific" and returns
        /// UpdateDB's result, or 0 for non-dictionary input.
        /// </summary>
        int IDao.DeleteData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            string strQuery = string.Empty;
            int intRetVal = 0;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "SingleSpecific")
                {
                    strQuery = QueryConstants.SQLDeleteMaster("COMPANY_DIVISION_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }

                intRetVal = msDataTier.UpdateDB(strQuery, out errorExp);
                return intRetVal;
            }

            return 0;
        }

        /// <summary>
        /// Uniqueness here is tested on the division code from the "Code" entry rather than on a
        /// name. Update excludes the division being edited: editing division 4 with code "D1"
        /// clashes only with another row holding "D1". CrudMode must hold a boxed Enums.CRUDMode,
        /// or the cast throws.
        /// </summary>
        bool IDao.CheckRecordExist(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                string strQueryString = string.Empty;
                if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Insert)
                {
                    strQueryString = "SELECT * FROM COMPANY_DIVISION_INFO WHERE COM_INT_CMPNY_ID = " + Users.CompanyID + " AND COM_VAR_DIVSN_CODE = " + Conversion.ValueConverter.StrDBSafe(dicCollection["Code"]) + "";

                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Update)
                {
                    strQueryString = "SELECT * FROM COMPANY_DIVISION_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_VAR_DIVSN_CODE = " + Conversion.ValueConverter.StrDBSafe(dicCollection["Code"]) + " AND COM_INT_DIVSN_ID <> " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + "";
                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Delete)
                {
                    strQueryString = QueryConstants.SQLCheckMasterDelete("COMPANY_DIVISION_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }
                return msDataTier.checkloginexist(strQueryString, out errorExp);
            }
            return false;
        }
    }
}
