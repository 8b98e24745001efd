/*
 * Returns TDSDeclarationList rows joined to PREmployee on EmpNo = EmpID, together with each
 * employee's Payfrequency, for the getH1 and getH2 commands. Both commands filter and order the
 * same way. The write methods of IDao set errMsg to empty and return 0 without building any SQL.
 */
using System.Collections.Specialized;
using static IXTARIX.Model.DAO.MsSql.DeclarationKeys;
using System.Data;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

using IXTARIX.Model.DAO;
using IXTARIX.Model.DAO.MsSql;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// TDSDeclarationPrintHorizontal 的摘要描述
    /// </summary>
    public class TDSDeclarationPrintHorizontal : BaseDao, IDao
    {
        private DAL.MSDataTier dao = new DAL.MSDataTier();
        public TDSDeclarationPrintHorizontal()
        {

        }
        #region IDao 成員


        DataTable IDao.SelectData(object vo, out string errMsg)
        {

            string sql = "";
            string sql4 = "";

            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // getH1 selects only d.* and Payfrequency, ordered by EmpNo. An unknown command
                // returns null.
                if (Conversion.C.Str(voHD[StrCmd]) == "getH1")
                {
                    sql = "Select d.*,e.Payfrequency from TDSDeclarationList d ,PREmployee e ";
                    sql += "where e.payrollID= " + Conversion.C.Int(voHD[TaxYear]) + " and TaxYear= " + Conversion.C.Int(voHD[CompanyID]) + " and d.EmpNo=e.EmpID and d.CompanyID= " + EasyPay.Users.CompanyID;
                    sql += " and d.TaxYear='" + Conversion.C.StrDBSafe(voHD[CntYear]) + "'";
                    sql += " ORDER BY EmpNo";
                    return dao.ExecuteDataTable(sql, out errMsg);
                }
                else
                    if (Conversion.C.Str(voHD[StrCmd]) == "getH2")
                    {
                        sql4 = "";
                        // getH2 appends the text under the EmpNo key to the select list, adding
                        // the comma only when that text is non-empty. For example, "e.A,e.B" gives
                        // "Select d.*,e.Payfrequency,e.A,e.B". An empty value makes the query the
                        // same as getH1.
                        if (Conversion.C.Str(voHD[EmpNo]) != string.Empty) sql4 = ",";
                        sql = "Select d.*,e.Payfrequency" + sql4 + Conversion.C.Str(voHD[EmpNo]);
                        sql += " from TDSDeclarationList d ,PREmployee e ";
                        sql += "where e.payrollID= " + Conversion.C.Int(voHD[TaxYear]) + " and TaxYear= " + Conversion.C.Int(voHD[CompanyID]) + " and d.EmpNo=e.EmpID and d.CompanyID= " + EasyPay.Users.CompanyID;
                        sql += " and d.TaxYear='" + Conversion.C.StrDBSafe(voHD[CntYear]) + "'";
                        sql += " ORDER BY EmpNo";
                        return dao.ExecuteDataTable(sql, out errMsg);
                    }
            }
            return null;
        }
        

        int IDao.InsertData(object vo, out string errMsg)
        {
            errMsg = string.Empty;

            return 0;
        }

        int IDao.UpdateData(object vo, out string errMsg)
        {
            errMsg = string.Empty;

            return 0;
        }

        int IDao.DeleteData(object vo, out string errMsg)
        {
            errMsg = string.Empty;

            return 0;
        }
        #endregion
    }
}
