/*
 * Lists, deletes and checks currency rows in dbCurrency for the school in Users.CompanyID through
 * the IDao interface. Each method reads SQLFunType or SQLFunCRUDMode from a HybridDictionary,
 * builds the SQL and runs it on the shared MSDataTier. The currency ID is read under one resolved
 * key in the delete and in the update and delete checks. Input that is not a dictionary returns
 * null, 0 or false.
 */
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Currency : BaseDao, IDao
    {
        private MSDataTier MSTier = new MSDataTier();

        #region "  IDao  "

     

        /// <summary>
        /// Retrieve all currencies of the school
        /// </summary>
        DataTable IDao.SelectData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                // Only Select_CurrencyChart returns rows. Any other function type returns null,
                // the same as input that is not a dictionary.
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Select_CurrencyChart)
                {
                    string SQLString = "Select * From dbCurrency where SchoolID=" + Users.CompanyID;
                    return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
                }
            }
            return null;

        }


        /// <summary>
        /// Delete data from the Database
        /// </summary>
        int IDao.DeleteData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Del_CurrencyChart)
                {
                    // The delete text comes from QueryConstants.SQLDeleteMaster for the OpRuleID
                    // table map. Other function types leave SQLString empty, and it is still
                    // passed to UpdateDB.
                    SQLString = QueryConstants.SQLDeleteMaster(QueryConstants.SQLAllTableMap.OpRuleID, ValueConverter.Int(Input1[StringTable.ResolveString(144415351)]), false, false);
                }
                return MSTier.UpdateDB(SQLString, out ErrMsg);
            }
            return 0;
        }

        /// <summary>
        /// Check Record if it exist in the database table.
        /// </summary>
        bool IDao.CheckRecordExist(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Input is HybridDictionary)
            {
                HybridDictionary Input2 = (HybridDictionary)Input;
                string SQLQuery = string.Empty;

                // The CRUD mode entry is unboxed straight to the enum. A missing entry throws
                // NullReferenceException, and a value of another type throws InvalidCastException.
                if ((Enums.CRUDMode)Input2[QueryConstants.SQLFunCRUDMode] == Enums.CRUDMode.Save)
                {
                    // For Save, any currency of the school with the same strh2 value counts as
                    // existing.
                    SQLQuery = "Select * from dbCurrency where SchoolID='" + Users.CompanyID + "'" +
                        " and (strh2='" + ValueConverter.StrDBSafe(Input2[StringTable.ResolveString(144415480)]) + "')";
                }
                else if ((Enums.CRUDMode)Input2[QueryConstants.SQLFunCRUDMode] == Enums.CRUDMode.Update)
                {
                    // For Update, the test is the same but leaves out the row being edited by its
                    // CurrencyCodeId, so saving a row without changing this value does not clash
                    // with itself.
                    SQLQuery = "Select * from dbCurrency where SchoolID='" + Users.CompanyID + "'" +
                        " and (strh2='" + ValueConverter.StrDBSafe(Input2[StringTable.ResolveString(144415480)]) + "') and CurrencyCodeId!=" + ValueConverter.Int(Input2[StringTable.ResolveString(144415351)]);
                }
                else if ((Enums.CRUDMode)Input2[QueryConstants.SQLFunCRUDMode] == Enums.CRUDMode.Delete)
                {
                    // For Delete, the check query comes from QueryConstants for the same table map
                    // and ID that DeleteData uses. Any other mode leaves SQLQuery empty, and it is
                    // still passed to checkloginexist.
                    SQLQuery = QueryConstants.SQLCheckMasterDelete(QueryConstants.SQLAllTableMap.OpRuleID, ValueConverter.Int(Input2[StringTable.ResolveString(144415351)]), false, false);

                }
                return MSTier.checkloginexist(SQLQuery, out ErrMsg);
            }
            return false;
        }
        #endregion
    }
}
