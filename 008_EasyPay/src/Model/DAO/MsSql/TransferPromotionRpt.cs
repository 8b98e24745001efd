/*
 * Serves the transfer promotion report: given a HybridDictionary whose Option is
 * "TransferPromotionReport", it runs a stored procedure call scoped to the current company through
 * MsSql and returns the resulting table.
 */
using Conversion;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;

namespace EasyPay.Model.DAO.MsSql
{
    public class TransferPromotionRpt : BaseDao, IDao
    {
        DAL.MSDataTier MsSql = new DAL.MSDataTier();

        public TransferPromotionRpt()
        {

        }


        DataTable IDao.SelectData(object obj, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            String Qry;
            if (obj is HybridDictionary)
            {
                HybridDictionary hsData = (HybridDictionary)obj;
                if (ValueConverter.Str(hsData["Option"]) == "TransferPromotionReport")
                {
                    Qry = "EXEC proc_transfer_promotion_ 0,'" + Users.CompanyID;
                    return MsSql.ExecuteDataTable(Qry, out ErrMsg);
                }
            }
            // Any other input type or Option value yields null, with ErrMsg left empty.
            return null;
        }
    }
}
