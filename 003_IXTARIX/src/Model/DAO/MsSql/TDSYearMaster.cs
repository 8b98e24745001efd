/*
 * Runs year-related payroll tax queries for SelectData, choosing one T-SQL text by the string
 * stored under BLL.Constants.YearWise in a HybridDictionary. Each branch builds its SQL by
 * concatenation: integers go through Conversion.C.Int, text through SqlText, and the company comes
 * from EasyPay.Users.CompanyID. The statement runs once through the shared MSDataTier field, which
 * also fills errMsg. One branch changes data as well as reading it: it rebuilds the month's head
 * log and adds missing month heads in a single batch.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay;
using EasyPay.Model.DAO;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSYearMaster : EasyPay.Model.BaseDao, IDao
    {
        #region Field
        /// <summary>
        /// Every branch of SelectData runs its statement through this one data-tier instance and
        /// gets its error text back in errMsg.
        /// </summary>
        private DAL.MSDataTier oTaxDataTier = new DAL.MSDataTier();
        #endregion
        public TDSYearMaster()
        {
        }

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so the value fits inside
        /// a T-SQL quoted literal; for example, A'B is written as A''B.
        /// </summary>
        private static string SqlText(object value)
        {
            return (Conversion.C.Str(value) ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns null when the selection is not a HybridDictionary or when its YearWise value
        /// matches none of the six mode names below.
        /// </summary>
        DataTable IDao.SelectData(object objSelection, out string errMsg)
        {
            errMsg = string.Empty;
            #region Object Checking
            if ((objSelection is HybridDictionary))
            #endregion
            {

                #region DataRetrieving
                HybridDictionary oSelection = (HybridDictionary)objSelection;

                #region Company WIse Year Start
                if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "CompanyYearStart")
                {
                    string sSQL = "SELECT YearStart FROM YearMaster WHERE CompanyID = " + EasyPay.Users.CompanyID + "";
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion

                #region Previous Tax Information Of Employee Selection
                else if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "EmpPrevYtdSelect")
                {
                    // The legacy *= operator asks for left outer joins from the EmpMonthGross rows
                    // (a) to the tax history rows (b), and isnull turns missing history amounts
                    // into 0.
                    string sSQL =
                                    "Select " + Environment.NewLine +
                                    "	a.MaleFemateType," + Environment.NewLine +
                                    "	isnull(b.TaxableAmount,0) as TaxableAmount," + Environment.NewLine +
                                    "	isnull(a.MonthlyGross,0) as MonthlyGross," + Environment.NewLine +
                                    "	isnull(b.TaxPaid,0) TaxPaid " + Environment.NewLine +
                                    "From " + Environment.NewLine +
                                    "	(select * from EmpTaxHistory where EmpID=" + Conversion.C.Int(oSelection[BLL.Constants.EmpID]) + " and YearStart=" + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + ") b,  " + Environment.NewLine +
                                    "	(select EmpId,MonthlyGross,MaleFemateType	from EmpMonthGross where EmpId=" + Conversion.C.Int(oSelection[BLL.Constants.EmpID]) + " and EmpMonthGross.YearStart=" + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + " and FromConfirmation<>0  and CompanyId=" + EasyPay.Users.CompanyID + ") a  " + Environment.NewLine +
                                    "Where " + Environment.NewLine +
                                    "	a.EmpId*=b.EmpID and " + Environment.NewLine +
                                    "	a.MaleFemateType*=b.MaleFemateType and " + Environment.NewLine +
                                    "	b.CompanyId =" + EasyPay.Users.CompanyID + " " + Environment.NewLine;
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion

                #region UpDated Estimate Calculation Selection
                else if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "EmpEstYearCal")
                {
                    // Runs the EmpEstYearCal stored procedure with the company id as a number and
                    // the employee key as a quoted, escaped string.
                    string sSQL = " EXEC EmpEstYearCal " + EasyPay.Users.CompanyID + ",'" + SqlText(oSelection[BLL.Constants.EmpId]) + "' ";
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion

                #region Salary Head Month Selection
                else if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "TotGrossEmp")
                {
                    string sSQL = string.Empty;
                    // The batch first clears this company's head log for the month and year, so
                    // the log is rebuilt from the heads array on every call.
                    sSQL += " DELETE FROM EmpMonthHeadLog WHERE Month=" + Conversion.C.Int(oSelection[BLL.Constants.PayMonth]) + " AND YearStart=" + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + " AND CompanyId=" + EasyPay.Users.CompanyID + " ";
                    // Expects a two-dimensional array with three columns, where column 0 is the
                    // head id and column 1 is the name; Length / 3 gives the row count, so 12
                    // cells yield 4 rows.
                    string[,] sHeads = (string[,])oSelection[BLL.Constants.Heads];
                    for (int i = 0; i < sHeads.Length / 3; i++)
                    {
                        // Rows with an empty name are skipped, but i still advances, so SlNo and
                        // HeadOrder keep the array position: with names only at rows 0 and 2, the
                        // log rows get 0 and 2.
                        if (Conversion.C.Str(sHeads[i, 1]) != "")
                        {
                            // A T-SQL IF governs only the next statement, so only the EmpMonthHead
                            // insert is conditional. It runs when the head exists in HeadMaster
                            // and is not yet listed for this month, year and company.
                            sSQL += " IF EXISTS (SELECT HeadId FROM HeadMaster WHERE HeadId=" + Conversion.C.Int(sHeads[i, 0]) + ") AND NOT EXISTS (SELECT HeadId FROM EmpMonthHead WHERE Month=" + Conversion.C.Int(oSelection[BLL.Constants.PayMonth]) + " AND YearStart=" + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + " AND HeadId=" + Conversion.C.Int(sHeads[i, 0]) + " AND CompanyId=" + EasyPay.Users.CompanyID;
                            sSQL += ")";
                            sSQL += " INSERT INTO EmpMonthHead (CompanyId, Month, HeadId, HeadName, YearStart) VALUES (" + EasyPay.Users.CompanyID + "," + Conversion.C.Int(oSelection[BLL.Constants.PayMonth]) + "," + Conversion.C.Int(sHeads[i, 0]) + ",'" + SqlText(sHeads[i, 1]) + "'," + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + ")";
                            // The UPDATE followed by IF @@ROWCOUNT = 0 INSERT writes a log row for
                            // the head whether or not a matching row was found.
                            sSQL += " UPDATE EmpMonthHeadLog SET HeadName='" + SqlText(sHeads[i, 1]) + "' WHERE CompanyId=" + EasyPay.Users.CompanyID + " AND Month=" + Conversion.C.Int(oSelection[BLL.Constants.PayMonth]) + " AND YearStart=" + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + " AND SlNo=" + i.ToString() + " AND HeadOrder=" + i.ToString() + " AND HeadId=" + Conversion.C.Int(sHeads[i, 0]) + " AND CompanyId=" + EasyPay.Users.CompanyID + " IF @@ROWCOUNT = 0 INSERT INTO EmpMonthHeadLog (CompanyId, Month, YearStart, HeadId, HeadName, SlNo, HeadOrder) VALUES (" + EasyPay.Users.CompanyID + "," + Conversion.C.Int(oSelection[BLL.Constants.PayMonth]) + "," + Conversion.C.Int(oSelection[BLL.Constants.YearStart]) + "," + Conversion.C.Int(sHeads[i, 0]) + ",'" + SqlText(sHeads[i, 1]) + "'," + i.ToString() + "," + i.ToString() + ")";
                        }
                    }
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion

                #region Year Range Selection
                else if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "YearRange")
                {
                    // Both bounds are inclusive, no company filter is applied, and years come
                    // oldest first.
                    string sSQL = " SELECT YearStart FROM YearMaster WHERE YearStart>=" + Conversion.C.Int(oSelection[BLL.Constants.FromYear]) + " AND YearStart<=" + Conversion.C.Int(oSelection[BLL.Constants.ToYear]) + " ORDER BY YearStart ";
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion

                #region Company Year List
                else if (Conversion.C.Str(oSelection[BLL.Constants.YearWise]) == "CompanyYearList")
                {
                    // Limited to the current company, with the newest year first.
                    string sSQL = " SELECT YearStart FROM YearMaster WHERE CompanyID = " + EasyPay.Users.CompanyID + " ORDER BY YearStart DESC ";
                    return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                }
                #endregion
                #endregion
            }
            return null;
        }
    }
}
