/*
 * Builds and runs SQL for an employee's investment sections per financial year, choosing the
 * statement by the key entry of a HybridDictionary request. Reads query MY_INVESTMENTSEC,
 * MY_COMPANY or MY_EMP_PERSONAL. Inserts and updates on MY_INVESTMENTSEC get a tail from Save87A,
 * which adds an insert into MY_DEDUCTIONSEC built from rows held by TDSInvestmentStore, so both
 * writes run as one batch. The company id comes from EasyPay.Users.CompanyID, not the request.
 */
using System;
using System.Data;
using EasyPay;
using Conversion;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using System.Text;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSInvestment : BaseDao, IDao
    {
        DAL.MSDataTier qs = new DAL.MSDataTier();

        public TDSInvestment()
        { }

        #region IDao Members

        #region SelectData

        /// <summary>
        /// Returns null when the request is not a HybridDictionary or its key matches no branch;
        /// otherwise errMsg is set by the executed call.
        /// </summary>
        DataTable IDao.SelectData(object selObject, out string errMsg)
        {

            errMsg = string.Empty;

            if (selObject is HybridDictionary)
            {
                HybridDictionary lbHD = (HybridDictionary)selObject;

                if (C.Str(lbHD[O.Key]) == O.GetView)
                {
                    string sqlA = " SELECT * FROM MY_INVESTMENTSEC WHERE EMPNO = " + C.Int(lbHD[O.EmpNo]) + " AND FYEAR = " + C.Int(lbHD[O.FYear]);
                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }

                else if (C.Str(lbHD[O.Key]) == O.GetViewInvestment6A)
                {
                    // Builds the same statement as the GetView branch.
                    string sqlA = "SELECT * FROM MY_INVESTMENTSEC WHERE EMPNO = " + C.Int(lbHD[O.EmpNo]) + " AND FYEAR = " + C.Int(lbHD[O.FYear]) + "";
                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }
                else if (C.Str(lbHD[O.Key]) == O.GetPrimaryEmployerName)
                {
                    string sqlA = "SELECT EMPCOMPANYNAME FROM MY_COMPANY WHERE ISPRIMARY = 'T'";
                    return qs.ExecuteDataTable(sqlA, out errMsg);

                }
                else if (C.Str(lbHD[O.Key]) == O.GetViewInvestment)
                {
                    string sqlA = " select EMPTAXID  from MY_EMP_PERSONAL where EMPNO=" + C.Int(lbHD[O.EmpNo]) + " and CO_ID=" + EasyPay.Users.CompanyID + "";
                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }

                else if (C.Str(lbHD[O.Key]) == O.Insert)
                {
                    // With no column list, values map to the table's columns by position; the
                    // tuple is left open here and closed by the leading " )" from Save87A.
                    string sqlA = "INSERT INTO MY_INVESTMENTSEC VALUES";
                    sqlA += " (" + EasyPay.Users.CompanyID + ",";
                    sqlA += C.Int(lbHD[O.EmpNo]) + ",";
                    sqlA += C.Int(lbHD[O.FYear]) + ",";
                    sqlA += "'" + SqlText(C.Str(lbHD[O.ColumnAA])) + "',";
                    sqlA += C.Dbl(lbHD[O.ColumnAB]) + ",";
                    sqlA += "'" + SqlText(C.Str(lbHD[O.ColumnAC])) + "',";
                    sqlA += C.Dbl(lbHD[O.ColumnAD]) + ",";
                    sqlA += "'" + SqlText(C.Str(lbHD[O.ColumnC])) + "','" + SqlText(C.Str(lbHD[O.ColumnE])) + "','" + SqlText(C.Str(lbHD[O.ColumnF])) + "'";

                    sqlA += Save87A();
                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }
                else if (C.Str(lbHD[O.Key]) == O.Update)
                {
                    string sqlA = "UPDATE  MY_INVESTMENTSEC ";
                    sqlA += " SET SECTIONAA='" + SqlText(C.Str(lbHD[O.ColumnAA])) + "',";
                    sqlA += " SECTIONAB='" + C.Dbl(lbHD[O.ColumnAB]) + "',";
                    sqlA += " SECTIONAC='" + SqlText(C.Str(lbHD[O.ColumnAC])) + "',";
                    sqlA += " SECTIONAD='" + C.Dbl(lbHD[O.ColumnAD]) + "',";
                    sqlA += "SECTION_C='" + SqlText(C.Str(lbHD[O.ColumnC])) + "', SECTIONEE='" + SqlText(C.Str(lbHD[O.ColumnE])) + "', ";
                    sqlA += " SECTIONFF='" + SqlText(C.Str(lbHD[O.ColumnF])) + "' ";
                    // The row is matched on the request's ID entry together with the financial
                    // year.
                    sqlA += "WHERE EMPNO='" + C.Int(lbHD[O.ID]) + "'";
                    sqlA += " AND FYEAR='" + C.Int(lbHD[O.FYear]) + "'";
                    // Substring(2) drops the leading " )", since an UPDATE has no tuple to close.
                    // What remains is empty when the store is null or empty, or else " INSERT INTO
                    // MY_DEDUCTIONSEC ..." run after the update.
                    sqlA += " " + Save87A().Substring(2);
                    return qs.ExecuteDataTable(sqlA, out errMsg);
                }
            }
            return null;
        }


        /// <summary>
        /// With two stored rows the result is " ) INSERT INTO MY_DEDUCTIONSEC VALUES (id ,ab ,gross
        /// ,amt ,'code'), (id ,...)".
        /// </summary>
        private string Save87A()
        {
            DataTable lbDTA = TDSInvestmentStore.GetDataStore(null);
            StringBuilder sqlA = new StringBuilder();
            sqlA.Append(" )");
            // When the store holds no table, only the closing parenthesis is returned.
            if (lbDTA == null)
            { return sqlA.ToString(); }
            // With zero rows both the header and the loop are skipped, so only " )" is returned.
            if (lbDTA.Rows.Count > 0)
            {
                sqlA.Append(" INSERT INTO MY_DEDUCTIONSEC VALUES");

            }

            for (int loop = 0; loop < lbDTA.Rows.Count; loop++)
            {
                sqlA.Append(" (" + EasyPay.Users.CompanyID);
                sqlA.Append(" ," + C.Dbl(lbDTA.Rows[loop]["SECTIONAB"]));
                sqlA.Append(" ," + C.Dbl(lbDTA.Rows[loop]["SEC87AGROSS"]));
                sqlA.Append(" ," + C.Dbl(lbDTA.Rows[loop]["SEC87ADAMT"]));
                // A comma follows every tuple except the last, keeping the VALUES list valid.
                sqlA.Append(" ,'" + SqlText(C.Str(lbDTA.Rows[loop]["SEC87ACODE"])) + "')" + (loop < lbDTA.Rows.Count - 1 ? "," : ""));
            }
            return sqlA.ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion
        #endregion
    }
}
