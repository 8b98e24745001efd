/*
 * Loads and saves the projection settings of one tax declaration in
 * TDSDeclarationProjectionSetting, together with its per-month values in
 * TDSDeclarationProjectionMonth. SelectData returns the matching settings row. UpdateData sends
 * one batch that upserts the settings row and, when monthValues is given, twelve month rows in
 * April-to-March order. The batch ends with a SELECT whose scalar becomes the return value.
 * Settings arrive as named entries of a HybridDictionary whose StrCmd entry picks the command, and
 * any other input returns null or 0.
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
    /// TDSDeclarationProjectionSetting 的摘要描述
    /// </summary>
    public class TDSDeclarationProjectionSetting : BaseDao, IDao
    {
        private DAL.MSDataTier dao = new DAL.MSDataTier();
        public TDSDeclarationProjectionSetting()
        {

        }
        #region IDao 成員

        DataTable IDao.SelectData(object vo, out string errMsg)
        {
            string sql = "";

            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // Matches on DeclarationID, on PayrollID (the value under the TaxYear key), on
                // TaxYear (CntYear) and on the current company. An unrecognised command returns
                // null.
                if (Conversion.C.Str(voHD[StrCmd]) == "SelectData")
                {
                    sql = "SELECT * " +
                         "  FROM TDSDeclarationProjectionSetting" +
                         " WHERE DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) + "  " +
                         "   AND PayrollID=" + Conversion.C.Int(voHD[TaxYear]) + "  " +
                         "   AND TaxYear=" + Conversion.C.Int(voHD[CntYear]) + "  " +
                         "   AND CompanyID=" + Users.CompanyID;
                    return dao.ExecuteDataTable(sql, out errMsg);
                }
            }
            return null;
        }


        int IDao.UpdateData(object vo, out string errMsg)
        {
            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // Only the UpdateData command writes anything. The result is the
                // MAX(DeclarationID) read back from TDSDeclarationList at the end of the batch,
                // not a row count, and any other input gives 0.
                if (Conversion.C.Str(voHD[StrCmd]) == "UpdateData")
                {
                    string sql = "";
                    int intMonth =0;
                    string intMonth2=string.Empty;
                    string strValue = string.Empty;
                    // The UPDATE keys on DeclarationID, TaxYear and CompanyID but not on
                    // PayrollID, which it overwrites, and the insert that follows checks the same
                    // three keys. Numeric settings go in unquoted through Conversion.C.Int. Dates
                    // and all lower and upper bounds are stored as quoted text.
                    sql = " update TDSDeclarationProjectionSetting set PayrollID=" + Conversion.C.Int(voHD[TaxYear]) +
                        ",reportPeriod=" + Conversion.C.Int(voHD["reportPeriod"]) +
                        ",coefficient=" + Conversion.C.Int(voHD["coefficient"]) +
                        ",canada=" + Conversion.C.Int(voHD["canada"]) +
                        ",india=" + Conversion.C.Int(voHD["india"]) +
                        ",netIncomeNotLessThan=" + Conversion.C.Int(voHD["netIncomeNotLessThan"]) +
                        ",salaryAdjustment=" + Conversion.C.Int(voHD["salaryAdjustment"]) +
                        ",reportDate='" + Conversion.C.StrDBSafe(voHD["reportDate"]) + "'" +
                        ",startDate='" + Conversion.C.StrDBSafe(voHD["startDate"]) + "'" +
                        ",intervalDay=" + Conversion.C.Int(voHD["intervalDay"]) +
                        ",specialSalaryLowerBound='" + Conversion.C.StrDBSafe(voHD["specialSalaryLowerBound"]) + "'" +
                        ",specialSalaryUpperBound='" + Conversion.C.StrDBSafe(voHD["specialSalaryUpperBound"]) + "'" +
                        ",deptCodeScale=" + Conversion.C.Int(voHD["deptCodeScale"]) +
                        ",man=" + Conversion.C.Int(voHD["man"]) +
                        ",senior1LowerBound='" + Conversion.C.StrDBSafe(voHD["senior1LowerBound"]) + "'" +
                        ",senior1UpperBound='" + Conversion.C.StrDBSafe(voHD["senior1UpperBound"]) + "'" +
                        ",senior2LowerBound='" + Conversion.C.StrDBSafe(voHD["senior2LowerBound"]) + "'" +
                        ",senior2UpperBound='" + Conversion.C.StrDBSafe(voHD["senior2UpperBound"]) + "'" +
                        ",senior3LowerBound='" + Conversion.C.StrDBSafe(voHD["senior3LowerBound"]) + "'" +
                        ",senior3UpperBound='" + Conversion.C.StrDBSafe(voHD["senior3UpperBound"]) + "'" +
                        ",junior1LowerBound='" + Conversion.C.StrDBSafe(voHD["junior1LowerBound"]) + "'" +
                        ",junior1UpperBound='" + Conversion.C.StrDBSafe(voHD["junior1UpperBound"]) + "'" +
                        ",junior2LowerBound='" + Conversion.C.StrDBSafe(voHD["junior2LowerBound"]) + "'" +
                        ",junior2UpperBound='" + Conversion.C.StrDBSafe(voHD["junior2UpperBound"]) + "'" +
                        ",junior3LowerBound='" + Conversion.C.StrDBSafe(voHD["junior3LowerBound"]) + "'" +
                        ",junior3UpperBound='" + Conversion.C.StrDBSafe(voHD["junior3UpperBound"]) + "'" +
                        ",junior4LowerBound='" + Conversion.C.StrDBSafe(voHD["junior4LowerBound"]) + "'" +
                        ",junior4UpperBound='" + Conversion.C.StrDBSafe(voHD["junior4UpperBound"]) + "'" +
                        " where DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) +
                        "   and TaxYear=" + Conversion.C.Int(voHD[CntYear]) +
                        "   and CompanyID=" + EasyPay.Users.CompanyID + ";";
                    // When no settings row matches the three keys, the same values are inserted.
                    // The 31-column list and the VALUES list run in matching order, so a new
                    // setting must be added at the same position in the UPDATE, the column list
                    // and the values.
                    sql += "if not exists(select * from  TDSDeclarationProjectionSetting ";
                    sql += "           where DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) + " " +
                        "             and TaxYear=" + Conversion.C.Int(voHD[CntYear]) + "" +
                        "             and CompanyID=" + EasyPay.Users.CompanyID + ")" +
                        " insert into TDSDeclarationProjectionSetting(CompanyID,DeclarationID,PayrollID,TaxYear,reportPeriod,coefficient,canada,india,netIncomeNotLessThan,salaryAdjustment,reportDate,startDate,";
                           sql += "intervalDay,specialSalaryLowerBound,specialSalaryUpperBound,deptCodeScale,man,senior1LowerBound,senior1UpperBound,senior2LowerBound,senior2UpperBound,senior3LowerBound,";
                           sql += "senior3UpperBound,junior1LowerBound,junior1UpperBound,junior2LowerBound,";
                           sql += "junior2UpperBound,junior3LowerBound,junior3UpperBound,junior4LowerBound,junior4UpperBound";
                           sql += ")" +
                        " values(" + EasyPay.Users.CompanyID + "," + Conversion.C.Int(voHD[CntDeclarationID]) + "" +
                        "," + Conversion.C.Int(voHD[TaxYear]) + "" +
                        "," + Conversion.C.Int(voHD[CntYear]) + "" +
                        "," + Conversion.C.Int(voHD["reportPeriod"]) + "" +
                        "," + Conversion.C.Int(voHD["coefficient"]) + "" +
                        "," + Conversion.C.Int(voHD["canada"]) + "" +
                        "," + Conversion.C.Int(voHD["india"]) + "" +
                        "," + Conversion.C.Int(voHD["netIncomeNotLessThan"]) + "" +
                        "," + Conversion.C.Int(voHD["salaryAdjustment"]) + "" +
                        ",'" + Conversion.C.StrDBSafe(voHD["reportDate"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["startDate"]) + "'" +
                        "," + Conversion.C.Int(voHD["intervalDay"]) + "" +
                        ",'" + Conversion.C.StrDBSafe(voHD["specialSalaryLowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["specialSalaryUpperBound"]) + "'" +
                        "," + Conversion.C.Int(voHD["deptCodeScale"]) + "" +
                        "," + Conversion.C.Int(voHD["man"]) + "" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior1LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior1UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior2LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior2UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior3LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["senior3UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior1LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior1UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior2LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior2UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior3LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior3UpperBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior4LowerBound"]) + "'" +
                        ",'" + Conversion.C.StrDBSafe(voHD["junior4UpperBound"]) + "'" +
                       ")" ;
                    sql += ";";

                    // Month rows are touched only when monthValues is supplied. A value that is
                    // not a HybridDictionary makes the cast throw InvalidCastException.
                    if (voHD["monthValues"] != null)
                    {
                        HybridDictionary hd = (HybridDictionary)voHD["monthValues"];
                        // i runs from 4 to 15 to cover April to March: 13, 14 and 15 become months
                        // 1, 2 and 3, padded to "01", "02" and "03".
                        for (int i = 4; i <= 15; i++)
                        {
                            if (i > 12)
                                intMonth = i - 12;
                            else
                                intMonth = i;
                            intMonth2 = Conversion.C.Str(intMonth).PadLeft(2, '0');
                            // A month absent from monthValues is written as an empty string.
                            // Saving with a partial dictionary therefore blanks the missing months
                            // rather than leaving them unchanged.
                            strValue = string.Empty;
                            if (hd.Contains(intMonth2))
                                strValue = Conversion.C.StrDBSafe(hd[intMonth2]);

                            // Unlike the settings row, each month row is matched on PayrollID as
                            // well. When nothing matched, @@ROWCOUNT is 0 and the row is inserted
                            // with the same keys and value.
                            sql += " update TDSDeclarationProjectionMonth set MonthValue='" + strValue + "'" +
                                   " where CompanyID=" + EasyPay.Users.CompanyID +
                                   "   and DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) +
                                   "   and PayrollID=" + Conversion.C.Int(voHD[TaxYear]) +
                                   "   and TaxYear=" + Conversion.C.Int(voHD[CntYear]) +
                                   "   and TaxMonth='" + intMonth2 + "'";
                            sql += " if @@ROWCOUNT=0";
                            sql += " insert into ";
                            sql += "TDSDeclarationProjectionMonth(CompanyID,DeclarationID,PayrollID,TaxYear,TaxMonth,MonthValue) values(" + EasyPay.Users.CompanyID +
                                   "," + Conversion.C.Int(voHD[CntDeclarationID]) +
                                   "," + Conversion.C.Int(voHD[TaxYear]) +
                                   "," + Conversion.C.Int(voHD[CntYear]) +
                                   ",'" + intMonth2 + "','" + strValue + "');";
                        }
                    }

                    // The final SELECT yields the largest DeclarationID in TDSDeclarationList, or
                    // 1 if that table is empty. It reads the list table, not the settings table.
                    // GetExecuteScalar's result passes through Conversion.C.Int as the method's
                    // return value.
                    sql += "select isnull(MAX(DeclarationID),1) from TDSDeclarationList";
                    return Conversion.C.Int(dao.GetExecuteScalar(sql, out errMsg));
                }
            }
            return 0;
        }
        #endregion
    }
}
