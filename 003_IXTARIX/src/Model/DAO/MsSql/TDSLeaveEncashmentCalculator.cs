/*
 * Reads and saves leave-encashment figures for one employee, ACYEAR, FYEAR and company, choosing
 * the statement by the request's key entry. SelectData sums salary-structure columns from
 * MY_EMP_SALSTRU. SelectDataSet reads stored figures from MY_EMP_LEAVEBAL. UpdateData writes them
 * back, creating the row if it is missing. Every statement filters on EasyPay.Users.CompanyID.
 */
using System.Data;
using EasyPay;
using Conversion;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSLeaveEncashmentCalculator : BaseDao, IDao
    {
        DAL.MSDataTier qs = new DAL.MSDataTier();

        public TDSLeaveEncashmentCalculator()
        { }

        #region IDao Members

        #region SelectData

        /// <summary>
        /// Returns null when the request is not a HybridDictionary or its key is not
        /// GetViewForLeaveEncashment.
        /// </summary>
        DataTable IDao.SelectData(object selObject, out string errMsg)
        {
            errMsg = string.Empty;

            if (selObject is HybridDictionary)
            {
                HybridDictionary lbHD = (HybridDictionary)selObject;

                if (C.Str(lbHD[O.Key]) == O.GetViewForLeaveEncashment)
                {
                   // Yields EMPRATE and one unnamed sum column. For example, SBASIC 1000,
                   // SALLOWANCE 300 and GOVTALLOWANCE 100, with all other terms zero, give 1200. A
                   // NULL in any term makes the whole sum NULL.
                   string sqlA = " SELECT T1.EMPRATE,T1.SBASIC+(T1.SALLOWANCE-T1.GOVTALLOWANCE)+T1.CONTYINSINTERNATION+T1.INCOUTLOCAL+T1.INCLOCAL+CONVDENPAYLEAVE+ "+
                                "  T1.REIMBEXEMPTADV+T1.CONVEXEMPT+T1.CAREXEMPT+T1.OTHERALLEXEMPT";

                    sqlA += " FROM MY_EMP_SALSTRU T1 WHERE EMPNO=" + C.Int(lbHD[O.EmpNo]) + " AND ACYEAR = " + C.Int(lbHD[O.ACYear]) + " AND FYEAR = " + C.Int(lbHD[O.FYear]) + " and CO_ID=" + EasyPay.Users.CompanyID;

                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }

            }
            return null;
        }
        #endregion SelectData

        #region Select Data Set

        DataSet IDao.SelectDataSet(object selObject, out string errMsg)
        {
            errMsg = string.Empty;

            if (selObject is HybridDictionary)
            {
                HybridDictionary lbHD = (HybridDictionary)selObject;

                if (C.Str(lbHD[O.Key]) == O.GetViewForLeaveEncashment)
                {
                    // Reads back three of the figures UpdateData writes, keyed the same way, as a
                    // DataSet.
                    string   sqlA = "SELECT LEAVEBALANCE,MEMBERSCONTRI,NONGOVTALV FROM MY_EMP_LEAVEBAL WHERE FYEAR = " + C.Int(lbHD[O.FYear]);
                   sqlA += "  AND EMPNO=" + C.Int(lbHD[O.EmpNo]) + " AND ACYEAR = " + C.Int(lbHD[O.ACYear]) + " AND FYEAR = " + C.Int(lbHD[O.FYear]) + " and CO_ID=" + EasyPay.Users.CompanyID;

                return qs.ExecuteDataSet(sqlA, out errMsg);
                }

            }
            return null;
        }
        #endregion SelectData
        #region Update

        /// <summary>
        /// Returns the UpdateDB result, or 0 when the request is not a HybridDictionary or its key
        /// is not UpdateLeaveEncashment.
        /// </summary>
        int IDao.UpdateData(object selObject, out string errMsg)
        {
            errMsg = string.Empty;

            if (selObject is HybridDictionary)
            {
                HybridDictionary lbHD = (HybridDictionary)selObject;

                if (C.Str(lbHD[O.Key]) == O.UpdateLeaveEncashment)
                {
                   string sqlA = "UPDATE MY_EMP_LEAVEBAL SET MEMBERSCONTRI = "+C.Dbl(lbHD[O.Member])+",NONGOVTALV = "+C.Dbl(lbHD[O.NonGovt])+",LEAVEBALANCE="+
                       C.Dbl(lbHD[O.Balance])+",EARNLEAVE='"+C.Int(lbHD[O.EarnLeave])+"',TENPAYLEAVE='"+C.Dbl(lbHD[O.TenLeave])+"',REMARKS='"+C.Str(lbHD[O.Remarks]).Replace("'", "''")+"'";
                   // Both statements run as one batch. @@ROWCOUNT holds the rows the UPDATE
                   // touched, so when no row matches, the INSERT creates it with the same values.
                   // Remarks has its quotes doubled in both places.
                   sqlA +=" WHERE EMPNO=" + C.Int(lbHD[O.EmpNo]) + " AND ACYEAR = " + C.Int(lbHD[O.ACYear]) + " AND FYEAR = " + C.Int(lbHD[O.FYear]) + " and CO_ID=" + EasyPay.Users.CompanyID +
                       " IF @@ROWCOUNT=0 INSERT INTO MY_EMP_LEAVEBAL (CO_ID,EMPNO,FYEAR,ACYEAR,MEMBERSCONTRI,NONGOVTALV,LEAVEBALANCE,EARNLEAVE,TENPAYLEAVE,REMARKS) VALUES(" + EasyPay.Users.CompanyID + "," + C.Int(lbHD[O.EmpNo]) + "," + C.Int(lbHD[O.FYear]) + "," + C.Int(lbHD[O.ACYear]) + "," + C.Dbl(lbHD[O.Member]) + "," + C.Dbl(lbHD[O.NonGovt]) + "," + C.Dbl(lbHD[O.Balance]) + "," + C.Int(lbHD[O.EarnLeave]) + "," + C.Dbl(lbHD[O.TenLeave]) + ",'" + C.Str(lbHD[O.Remarks]).Replace("'", "''") + "')";
                    return qs.UpdateDB(sqlA, out errMsg);
                }

            }
            return 0;
        }
        #endregion


        #endregion
    }
}
