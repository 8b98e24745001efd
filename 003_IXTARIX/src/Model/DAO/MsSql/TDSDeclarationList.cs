/*
 * Reads and writes TDSDeclarationList rows, plus their per-month amounts in TDSDeclarationListTax.
 * Each IDao method receives a HybridDictionary, and its StrCmd entry picks the SQL to build. Any
 * other input yields null or 0, with errMsg left empty. Statements are built as text and sent
 * through the instance's MSDataTier object, and inserts and updates batch several statements into
 * one call. Monthly amounts are keyed by two-digit month strings and walked in April-to-March
 * order, so callers fill the TaxAmount and FactorAmount dictionaries with keys such as "04" and
 * "01".
 */
using System;
using static IXTARIX.Model.DAO.MsSql.DeclarationKeys;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

using IXTARIX.Model.DAO;
using IXTARIX.Model.DAO.MsSql;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// TDSDeclarationList 的摘要描述
    /// </summary>
    public class TDSDeclarationList : BaseDao, IDao
    {
        /// <summary>
        /// This data-tier object carries every query and batch the class sends, and each instance
        /// of the DAO creates its own.
        /// </summary>
        private DAL.MSDataTier dao = new DAL.MSDataTier();
        public TDSDeclarationList()
        {

        }
        #region IDao 成員

        /// <summary>
        /// Dispatches on the StrCmd entry. An unknown command or a non-HybridDictionary input
        /// returns null rather than an empty table, so callers must test for null.
        /// </summary>
        DataTable IDao.SelectData(object vo, out string errMsg)
        {
            string sql = "";

            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // Builds a summary of one declaration and tax year for the current company, one
                // row per employee ordered by EmpNo. Here the declaration ID is read from the
                // IDEmpdeclaration key, not CntDeclarationID. '時薪' comes back as an unnamed
                // literal column. relief is computed in SQL as grossTax minus grossTaxEndure, so
                // 50000 and 20000 give 30000.
                if (Conversion.C.Str(voHD[StrCmd]) == "SelectSummary")
                {
                    sql = "SELECT MotherEmpNo,EmpNo,EmpName,'時薪',Exempt,Payfrequency,ForeignWorker,turnover,ActualFactor,commence,permit,expire,LeaveDate,gross,	" +
                          "       bp,lifeins,GMI,voluntarySCheme,voluntarySchemePercent,MPF,PondAmount,grossTax,HousingAmount,ind,dep,SingleParent, " +
                          "       investment,NotPurchaseHouse,NotPurchasePension,NotPurchasePensionOwn,grossTaxEndure,(grossTax-grossTaxEndure) relief,ChildCount "+
                          "  FROM TDSDeclarationList     " +
                          " WHERE DeclarationID=" + Conversion.C.Int(voHD[IDEmpdeclaration]) +
                          "   AND TaxYear=" + Conversion.C.Int(voHD[CntYear]) +
                          "   AND CompanyID=" + Users.CompanyID +
                            " ORDER BY EmpNo";
                    return dao.ExecuteDataTable(sql, out errMsg);
                }
                else if (Conversion.C.Str(voHD[StrCmd]) == "CheckTaxYear")
                {
                  sql="SELECT TaxYear  "+
                         "  FROM TDSDeclarationList     "+
                         " WHERE EmpNo='"+Conversion.C.StrDBSafe(voHD[CntCardID])+"'"+
                         "   AND DeclarationID<>" + Conversion.C.Int(voHD["DeclarationID"]);
                  return dao.ExecuteDataTable(sql, out errMsg);
                }
                else if (Conversion.C.Str(voHD[StrCmd]) == "SelectData")
                {
                  sql="SELECT * "+
                      "  FROM TDSDeclarationList     "  +
                      " WHERE DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID])+
                      "   AND TaxYear=" + Conversion.C.Int(voHD["TaxYear"]) + " ";
                  return dao.ExecuteDataTable(sql, out errMsg);
                }
                else if (Conversion.C.Str(voHD[StrCmd]) == "SelectOtherCompany")
                {
                    sql = "SELECT * " +
                        "  FROM TDSDeclarationList     " +
                        " WHERE DeclarationID=" + Conversion.C.Int(voHD["DeclarationID"]) + " ";
                    return dao.ExecuteDataTable(sql, out errMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Handles only the InsertData command and returns the scalar from the batch's last SELECT.
        /// That scalar is the largest DeclarationID in TDSDeclarationList, or 1 when the table is
        /// empty. Any other input returns 0.
        /// </summary>
        int IDao.InsertData(object vo, out string errMsg)
        {
            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // The month dictionaries are read only when TaxByMonth is set. A present value
                // that is not a HybridDictionary makes the cast throw InvalidCastException.
                HybridDictionary hd = (Conversion.C.Bool(voHD["TaxByMonth"])?(HybridDictionary)voHD["TaxAmount"]:null);
                HybridDictionary hdf = (Conversion.C.Bool(voHD["TaxByMonth"]) ? (HybridDictionary)voHD["FactorAmount"] : null);
                int intMonth = 0;
                string intMonth2 = string.Empty;
                double dblTax = 0, dblFactorAmount = 0;
                if (Conversion.C.Str(voHD[StrCmd]) == "InsertData")
                {

                    string sql = "insert into TDSDeclarationList(CompanyID,DeclarationID,TaxYear,EmpNo,Exempt,gross,ActualFactor,grossTax,LeaveDate,PayrollID)values(";
                    int i;
                    // The Exempt value goes in unquoted into both the Exempt and ActualFactor
                    // columns. PayrollID takes the entry under the TaxYear key, while the TaxYear
                    // column takes CntYear.
                    sql+=(" " + Users.CompanyID +
                             "," + Conversion.C.Int(voHD[CntDeclarationID]) +
                             "," + Conversion.C.Int(voHD[CntYear]) +
                             ",'" + Conversion.C.StrDBSafe(voHD["EmpNo"]) +
                             "', " + Conversion.C.Str(voHD["Exempt"]) +
                             "," + Conversion.C.Dbl(voHD["gross"]) +
                             "," + Conversion.C.Str(voHD["Exempt"]) +
                             "," + Conversion.C.Dbl(voHD["grossTax"]) +
                             ",'" + Conversion.C.StrDBSafe(voHD["leaveDate"]) +
                             "'," + Conversion.C.Int(voHD[TaxYear]) + ")");
                    // The semicolon separates the header insert from the monthly inserts and the
                    // closing SELECT, which all reach the server as one batch.
                    sql += ";";
                    if (Conversion.C.Bool(voHD["TaxByMonth"]))

                    {
                        // The twelve passes map i to the months April through March: 4..12 stay as
                        // they are and 13..15 become 1..3, so i=13 gives "01" after padding.
                        for (i = 4; i <= 15; i++)
                        {
                            if (i > 12)
                                intMonth = i - 12;
                            else
                                intMonth = i;
                            intMonth2 = Conversion.C.Str(intMonth).PadLeft(2, '0');
                            // The amounts are reset on every pass, so a month missing from a
                            // dictionary is stored as 0 instead of repeating the previous month's
                            // figure.
                            dblTax = 0;
                            dblFactorAmount = 0;
                            if (hd != null && hd.Contains(intMonth2))
                                dblTax = Conversion.C.Dbl(hd[intMonth2]);
                            if (hdf != null && hdf.Contains(intMonth2) )
                                dblFactorAmount = Conversion.C.Dbl(hdf[intMonth2]);


                            // Each monthly row takes its DeclarationID from the largest ID in
                            // TDSDeclarationList at the moment it runs. It therefore attaches to
                            // the header just inserted only when that header holds the highest ID.
                            sql += "insert into TDSDeclarationListTax( CompanyID,DeclarationID,TaxMonth,TaxAmount,FactorAmount )values("+
                                         EasyPay.Users.CompanyID + ",(select isnull(MAX(DeclarationID),1) from TDSDeclarationList),'"+ intMonth2 + "',"+ dblTax+ ","+ dblFactorAmount+")";

                        }
                    }
                    sql += "select isnull(MAX(DeclarationID),1) from TDSDeclarationList";
                    return  Conversion.C.Int(dao.GetExecuteScalar(sql, out errMsg));


                }
            }
            return 0;
        }
        /// <summary>
        /// 有關稅務年度記錄的修改作業.
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        int IDao.UpdateData(object vo, out string errMsg)
        {
            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                 HybridDictionary voHD = (HybridDictionary)vo;
                 // Both month dictionaries are cast whatever TaxByMonth says. Either may be null,
                 // and which one is present decides which amount columns the monthly statements
                 // set.
                 HybridDictionary hd = (HybridDictionary)voHD["TaxAmount"];
                 HybridDictionary hdf = (HybridDictionary)voHD["FactorAmount"];
                 int intMonth = 0;
                 string intMonth2 = string.Empty;
                 double dblTax = 0, dblFactorAmount = 0;
                if (Conversion.C.Str(voHD[StrCmd]) == "UpdateData")
                {

                    // Rewrites the header row matched by DeclarationID alone. payfrequency takes
                    // EmpPayrollID, and Exempt again feeds both exempt and ActualFactor.
                    string sql = "update TDSDeclarationList set ";
                    sql += " payfrequency='" + Conversion.C.StrDBSafe(voHD["EmpPayrollID"]) + "',";
                    sql += "exempt=" + Conversion.C.Str(voHD["Exempt"]) + ",ActualFactor=" + Conversion.C.Str(voHD["Exempt"]) + ",";
                    sql += "gross=" + Conversion.C.Dbl(voHD["gross"]) + ",grossTax=" + Conversion.C.Dbl(voHD["grossTax"]);
                    sql += ",LeaveDate='" + Conversion.C.StrDBSafe(voHD["leaveDate"]) + "'";

                    sql += " where DeclarationID=" + Conversion.C.Int(voHD["DeclarationID"]) + " ";

                    // Without braces this if governs the whole for loop, so no monthly SQL is
                    // added unless TaxByMonth is set.
                    if (Conversion.C.Bool(voHD["TaxByMonth"]))
                    for (int i = 4; i <= 15; i++)
                        {
                            if (i > 12)
                                intMonth = i - 12;
                            else
                                intMonth = i;
                            intMonth2 = Conversion.C.Str(intMonth).PadLeft(2, '0');
                            dblTax = 0;
                            dblFactorAmount = 0;
                            if (hd != null && hd.Contains(intMonth2))
                                dblTax = Conversion.C.Dbl(hd[intMonth2]);
                            if (hdf != null && hdf.Contains(intMonth2))
                                dblFactorAmount = Conversion.C.Dbl(hdf[intMonth2]);

                            // Each month gets an UPDATE followed by "if @@ROWCOUNT=0 insert",
                            // which creates the TDSDeclarationListTax row when none matched. The
                            // SET list holds only the amounts whose dictionary is present, with a
                            // comma only when both are. The insert branch still writes both
                            // columns, using 0 for an absent dictionary.
                            if(hd != null || hdf != null )
                            {
                                sql += "  update TDSDeclarationListTax set";
                                if (hd != null)
                                    sql += " TaxAmount=" + dblTax + " ";
                                if (hd != null && hdf != null)
                                    sql += ",";
                                if (hdf != null)
                                    sql += " FactorAmount=" + dblFactorAmount;
                                sql += " where DeclarationID="+ Conversion.C.Int(voHD["DeclarationID"]) + " and TaxMonth='" + intMonth2 + "'";
                                sql += " if @@ROWCOUNT=0";
                                sql += " insert into TDSDeclarationListTax(CompanyID,DeclarationID,TaxMonth,TaxAmount,FactorAmount) " +
                                                   "   values(" + Users.CompanyID + ","+ Conversion.C.Int(voHD["DeclarationID"]) + ",'"+ intMonth2 + "'," + dblTax +"," + dblFactorAmount + ") ";
                            }
                        }
                    // The header update and all monthly upserts go out as one UpdateDB call, and
                    // its result is returned unchanged.
                    return dao.UpdateDB(sql, out errMsg);
                }
            }
            return 0;
        }
        /// <summary>
        /// 有關稅務年度記錄的刪除作業
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        int IDao.DeleteData(object vo, out string errMsg)
        {
            // Unlike the other methods, this one makes no StrCmd check. Any HybridDictionary
            // deletes every TDSDeclarationList row with the DeclarationID under CntDeclarationID.
            errMsg = string.Empty;
            string sql = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                sql = "DELETE FROM TDSDeclarationList " +
                         " WHERE DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]);
                return dao.UpdateDB(sql, out errMsg);
            }
            return 0;
        }
        #endregion
    }
}
