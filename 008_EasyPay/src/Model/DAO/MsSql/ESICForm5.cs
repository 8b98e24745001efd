/*
 * Answers SelectData requests for ESIC device data. The caller passes a HybridDictionary whose
 * entity-master reference key picks one of two queries. Each query is built by appending the
 * current Users.CompanyID to a stored SQL statement and is run through the MSDataTier held in obj.
 * Any other input, or an unmatched key, yields null with an empty error message.
 */
namespace  EasyPay.Model.DAO.MsSql
{
    using System.Data;
    using System.Collections.Specialized;
    using System.Management;
    using DAL;

    public class ESICForm5 : BaseDao, IDao
    {
        MSDataTier obj = new MSDataTier();
	    public ESICForm5()
		{

		}


         #region IDao Members
        DataTable IDao.SelectData(object dataObject, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            if (dataObject is HybridDictionary)
            {
                HybridDictionary ESICDevice = (HybridDictionary)dataObject;
                if (ValueConverter.Str(ESICDevice[SearchCondition.Keyword_Reference_EntityMaster]) == SearchCondition.ESIC_Device)
                {
                    string sqlSqlStatement = SQLStatement.Sql_Data_ESIC_Device + Users.CompanyID;
                    return obj.ExecuteDataTable(sqlSqlStatement, out ErrorMessage);
                }
                else if (ValueConverter.Str(ESICDevice[SearchCondition.Keyword_Reference_EntityMaster]) == SearchCondition.ESIC_Device_Status)
                {
                    // Applies the same company filter as the device query, narrowed to rows whose
                    // ExportStatus is 'Y'.
                    string sqlSqlStatement = SQLStatement.Sql_Data_ESIC_Device_Status + Users.CompanyID + " And ExportStatus='Y'";
                    return obj.ExecuteDataTable(sqlSqlStatement, out ErrorMessage);
                }

                
            }

            return null;
        }
       
        #endregion
    }
}
