/*
 * Provides one IDao query that lists every tblSEmp row for the current company when the
 * HybridDictionary request carries the FetchSEmployeeExpenseAll command type; any other request
 * gets null.
 */
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
   public class SPayment: BaseDao, IDao
    {
        private MSDataTier objDB = new MSDataTier();
        public SPayment()
        {
        }
        DataTable IDao.SelectData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;

            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                // The query runs only inside this branch, so other command types never reach the
                // database.
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.FetchSEmployeeExpenseAll)
                {
                    string strSelectCommand = @"Select * from tblSEmp  Where Cmpid =" + Users.CompanyID;
                    return objDB.ExecuteDataTable(strSelectCommand, out ErrorText);
                }
            }
            return null;
        }

    }

}
