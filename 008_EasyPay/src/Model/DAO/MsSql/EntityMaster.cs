/*
 * Looks up entity-master rows for one code through SelectData. Only a HybridDictionary whose
 * reference key equals Common_CompanyBuilding_Code yields a query, which is run by the MSDataTier
 * in obj. Any other input returns null with an empty error message.
 */
using System.Collections.Specialized;
using System.Data;
namespace  EasyPay.Model.DAO.MsSql
{
    public class EntityMaster : BaseDao, IDao
    {
        DAL.MSDataTier obj = new DAL.MSDataTier();
      public EntityMaster()
		{        
		}

      #region IDao Members

      DataTable IDao.SelectData(object dataObject, out string ErrorMessage)
      {
          ErrorMessage = string.Empty;
          if (dataObject is HybridDictionary)
          {
              HybridDictionary entityMaster = (HybridDictionary)dataObject;
              if (ValueConverter.Str(entityMaster[SearchCondition.Keyword_Reference_EntityMaster]) == SearchCondition.Common_CompanyBuilding_Code)
              {
                  // The code value passes through StrDBSafe, then the active-flag and company-id
                  // fragments are appended, limiting results to the current Users.CompanyID.
                  string sqlSqlStatement = SQLStatement.Sql_Data_EntityMaster + ValueConverter.StrDBSafe(entityMaster[SearchCondition.Keyword_Code_EntityMaster]) + SearchCondition.IsActive_Yes + SearchCondition.Common_Company_Id + Users.CompanyID;
                  return obj.ExecuteDataTable(sqlSqlStatement, out ErrorMessage);
              }
          }
          return null;
      }



      #endregion
       
    }
}
