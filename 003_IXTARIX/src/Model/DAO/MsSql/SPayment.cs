/*
 * Returns the rows of rpt.SPayment for the signed-in company when the request carries the sign
 * value SPayment.
 */
using System.Data;
using System.Collections.Specialized;

using EasyPay.Model;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// بيانات الجدول
    /// </summary>
    public class SPayment : BaseDao, EasyPay.Model.DAO.IDao
        {
	        DAL.MSDataTier dataTier = new DAL.MSDataTier();

            DataTable EasyPay.Model.DAO.IDao.SelectData(object o, out string errMsg)
            {
                errMsg = "";
                if (o is HybridDictionary)
                {
                    HybridDictionary dic = (HybridDictionary)o;
                    switch (Conversion.C.Str(dic[OTypeSign.OSignName]))
                    {
                        #region بيانات الجدول
                        case "SPayment":

                            // Only rows whose CompanyID matches EasyPay.Users.CompanyID are
                            // returned; no other filter is applied.
                            string strSQL = "SELECT * FROM "+
                                            @"rpt.SPayment" +
                                            @" WHERE CompanyID = " + EasyPay.Users.CompanyID;

                            return dataTier.ExecuteDataTable(strSQL, out errMsg);
                        #endregion
                    }
                }
                // Null with an empty error message means the request was not a HybridDictionary or
                // named another sign.
                return null;
            }
        }
    
}
