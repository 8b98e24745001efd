/*
 * Serves AD_Location rows through the IDao interface, picking a query by the ActionType entry of a
 * HybridDictionary criteria object. SelectData fills two lists, DeleteData removes one location by
 * RoleCatID, and CheckRecordExist looks for a clashing LocationCode or runs the shared
 * master-delete check. All SQL runs through one MSDataTier per instance. Criteria that is not a
 * HybridDictionary yields null, 0 or false.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;


using System.Collections.Specialized;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;
using CrystalDecisions.ReportSource;
using System.IO;

namespace EasyPay.Model.DAO.MsSql
{
    public class EmployeeCategory : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, and every method below uses it.
        /// </summary>
        DAL.MSDataTier ObjMsSql = new DAL.MSDataTier();

        public EmployeeCategory()
        {
        }

        /// <summary>
        /// The members are explicit IDao implementations, so callers must hold the object as IDao
        /// to reach them.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object criteria, out string errorMsg)
        {

            errorMsg = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;
                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "FillComboRoleCatType")
                {

                    // The display text joins code and name, so code L01 and name Head Office give
                    // "L01 - Head Office"; HierarchCode comes back as the ID column.
                    string strQry = "SELECT LocationCode+' - '+LocationName AS RoleCatName,HierarchCode AS RoleCatID FROM AD_Location WHERE CompanyID=" + Users.CompanyID;


                    return ObjMsSql.ExecuteDataTable(strQry, out errorMsg);
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "FillComboRoleCatType1")
                {

                    // RoleCatID passes through ValueConverter.Int, so only an integer is spliced
                    // between the company ID and the closing fragment.
                    string strQry = StringTable.ResolveString(144666692) + Users.CompanyID + StringTable.ResolveString(144666775) + ValueConverter.Int(myBaseDictionary[HashTableConstants.RoleCatID]);


                    return ObjMsSql.ExecuteDataTable(strQry, out errorMsg);
                }
               

            }

            // Reached both for unknown action types and for criteria that is not a dictionary.
            return null;
        }

        int IDao.DeleteData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strQry = string.Empty;
            int result = 0;

            if (criteria is HybridDictionary)
            {


                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;

                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == StringTable.ResolveString(144670539))
                {
                    // The delete SQL comes from QueryConstants and targets the integer RoleCatID.
                    strQry = QueryConstants.SQLDeleteMaster("AD_Location", ValueConverter.Int(myBaseDictionary[HashTableConstants.RoleCatID]));

                }


                result = ObjMsSql.UpdateDB(strQry, out errorMsg);

                return result;
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object criteria, out string errorMsg)
        {

            errorMsg = string.Empty;
            if (criteria is HybridDictionary)
            {

                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;


                string strQry = string.Empty;

                // The cast unboxes the CRUDMode entry, so that entry must be present and hold an
                // Enums.CRUDMode, or the cast throws.
                if ((Enums.CRUDMode)myBaseDictionary[HashTableConstants.CRUDMode] == Enums.CRUDMode.Create)
                {
                    strQry = "Select * From AD_Location where CompanyID=" + Users.CompanyID + " and LocationCode='" + ValueConverter.StrDBSafe(myBaseDictionary[HashTableConstants.RoleCatname]) + "'";

                }
                else if ((Enums.CRUDMode)myBaseDictionary[HashTableConstants.CRUDMode] == Enums.CRUDMode.Update)
                {

                    // An update leaves out the row's own ID, so saving a location under its
                    // unchanged code does not count as a duplicate.
                    strQry = "Select * From AD_Location where CompanyID=" + Users.CompanyID + " and LocationCode='" + ValueConverter.StrDBSafe(myBaseDictionary[HashTableConstants.RoleCatname]) + "' and ID != " + ValueConverter.Int(myBaseDictionary[HashTableConstants.RoleCatID]) + "";
                }
                else if ((Enums.CRUDMode)myBaseDictionary[HashTableConstants.CRUDMode] == Enums.CRUDMode.Delete)
                {
                    strQry = QueryConstants.SQLCheckMasterDelete("AD_Location", ValueConverter.Int(myBaseDictionary[HashTableConstants.RoleCatID]));

                }
                return ObjMsSql.checkloginexist(strQry, out errorMsg);
            }
            return false;
        }
    }
}
