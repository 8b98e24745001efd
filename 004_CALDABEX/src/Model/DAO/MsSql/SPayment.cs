/*
 * Returns the signed-in company's rows from T_SS_Payaccount as a DataTable, via MSDataTier, when
 * qrytype is payAccount. Any other request yields null with an empty errmsg.
 */
namespace CALDABEX.Model.DAO.MsSql
{
    using System.Collections.Specialized;
    using System.Data;
    using DAL;
    using CALDABEX.Model;

    public class SPayment : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        private MSDataTier dataTier = new MSDataTier();


        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object param ,out string errmsg)
        {
            errmsg = string.Empty;
            if (param is HybridDictionary)
            {
                HybridDictionary paramDictionary = (HybridDictionary)param;
                if (Conversion.C.Str(paramDictionary["qrytype"]) == "payAccount")
                {
                    // CompanyID is appended without surrounding quotes, so its text becomes a bare
                    // token in the WHERE clause rather than a string literal.
                    string TSql = "SELECT * FROM T_SS_Payaccount WHERE CompanyID = " + EasyPay.Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(TSql, out errmsg);
                }
            }
            return null;
        }
    }
}
