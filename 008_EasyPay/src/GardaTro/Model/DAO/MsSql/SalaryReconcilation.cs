/*
 * Serves salary-reconciliation lookups through one MSDataTier instance, picking SQL by the
 * QuerySwitch value of a HybridDictionary argument. SelectDataSet builds either the company's
 * month list or a long payment-history statement whose optional parts depend on one boolean flag.
 * SelectData returns salary head names from a month-specific mapping table. Table names carry
 * Users.CompanyID or a month id taken from the argument, so the company must be set before either
 * call.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using DAL;
using EasyPay;


namespace GardaTro.Model.DAO.MsSql
{
    public class SalaryReconcilation : BaseDao, IDao
    {
        private MSDataTier msMstDT = new MSDataTier();

        #region "Constructor"
        public SalaryReconcilation()
        {
        }
        #endregion

        #region "IDao Members"

        /// <summary>
        /// ExecuteDataSet runs even when no switch matched, with strCmd still empty. Null is
        /// returned only when the argument is not a HybridDictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(Object SearchData, out String ErrMessage)
        {
            ErrMessage = String.Empty;
            if (SearchData is HybridDictionary)
            {
                HybridDictionary htSearchData = (HybridDictionary)SearchData;
                string strCmd = String.Empty;
                if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "DisplayMonth_ddlMonth")
                {
                    // Joins month_mst with the company's monthview table. DISTINCT removes the
                    // duplicates that the join can produce for the same month.
                    strCmd = @"Select distinct Monthid,Monthname,Monthstartdate From `month_mst` As M Inner Join `monthview_" + Users.CompanyID + StringTable.jj(144781552) +
                    Users.CompanyID + StringTable.jj(144785236) + Users.CompanyID + StringTable.jj(143290841);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "SalaryPaymentHistoryQuery_1st")
                {
                    // Reads the company's paymentdetails table, using DisplayMonthID and two more
                    // integer keys from the argument. The blocks that follow are each closed by
                    // the same fragment.
                    strCmd = @"Select Distinct Paymentrecordid As PaidCycle,Calculationdate From `paymentdetails_" + Users.CompanyID + StringTable.jj(144784974) +
                    ValueConverter.Int(htSearchData["DisplayMonthID"]) + StringTable.jj(144784929) +
                    ValueConverter.Int(htSearchData[StringTable.jj(145319110)]) + StringTable.jj(144784954) +
                    ValueConverter.Int(htSearchData[StringTable.jj(143268775)]) + StringTable.jj(144784912) + QueryConstants.condPlus;
                    // The same boolean key is read before each of the four blocks. When it is
                    // true, each block gets an extra fragment before its closing text, so the four
                    // blocks always change together.
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144784195);
                    }
                    strCmd += StringTable.jj(143290841);
                    strCmd = strCmd + StringTable.jj(144784163) + QueryConstants.condPlus;
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144784195);
                    }
                    strCmd += StringTable.jj(143290841);
                    strCmd = strCmd + StringTable.jj(144783749) + QueryConstants.condPlus;
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144784195);
                    }
                    strCmd += StringTable.jj(143290841);
                    strCmd = strCmd + StringTable.jj(144770592) + QueryConstants.condPlus;
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144784195);
                    }
                    strCmd += StringTable.jj(143290841);

                    // fldMonthID names several month-specific tables in turn. A string key passes
                    // through StrDBSafe twice, once for each place it is compared.
                    strCmd = strCmd + StringTable.jj(144770243) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144076773) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144769908) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144769960) + ValueConverter.StrDBSafe(htSearchData[StringTable.jj(144057898)]) +
                    StringTable.jj(143290360) + QueryConstants.condPlus +
                    StringTable.jj(144772872) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144076773) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144769908) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144773022) + ValueConverter.StrDBSafe(htSearchData[StringTable.jj(144057898)]) +
                    StringTable.jj(143290360) + QueryConstants.condPlus +
                    StringTable.jj(144772036) + QueryConstants.condPlus +
                    StringTable.jj(144771251) + QueryConstants.condPlus +
                    StringTable.jj(144774586) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144076773) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144774399) + QueryConstants.condPlus;
                    // The same flag extends two more blocks. Reading it from the same key keeps
                    // them consistent with the four blocks above.
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144773850);
                    }
                    strCmd += StringTable.jj(144773770);

                    strCmd = strCmd + StringTable.jj(144773461) + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144076773) + ValueConverter.Int(htSearchData["fldMonthID"]) + StringTable.jj(144773515);
                    if (ValueConverter.Bool(htSearchData[StringTable.jj(145266840)]))
                    {
                        strCmd += StringTable.jj(144773850);
                    }
                    strCmd += StringTable.jj(144773770);
                    strCmd += StringTable.jj(144777061);
                    // The last two filters bind DisplayMonthID and the second month key, in that
                    // order.
                    strCmd = strCmd + StringTable.jj(144777194) + ValueConverter.Int(htSearchData["DisplayMonthID"]) + StringTable.jj(143290841);
                    strCmd = strCmd + StringTable.jj(144777194) + ValueConverter.Int(htSearchData[StringTable.jj(145319110)]) + StringTable.jj(143290841);
                }
                return this.msMstDT.ExecuteDataSet(strCmd, out ErrMessage);
            }
            return null;
        }

        /// <summary>
        /// Handles only QuerySalHeads. An unmatched switch still runs ExecuteDataTable with an
        /// empty command string.
        /// </summary>
        DataTable IDao.SelectData(Object SearchData, out String ErrMessage)
        {
            ErrMessage = String.Empty;
            if (SearchData is HybridDictionary)
            {
                HybridDictionary htSearchData = (HybridDictionary)SearchData;
                string strCmd = String.Empty;
                if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "QuerySalHeads")
                {
                    // fldMonthID picks the rc_mapping table. A second integer key is used twice,
                    // each time alongside the company id, and a third integer key ends the
                    // condition.
                    strCmd = @"Select Headname From rc_mapping_" + ValueConverter.Int(htSearchData["fldMonthID"]) +
                    StringTable.jj(144776831) + ValueConverter.Int(htSearchData[StringTable.jj(145319110)]) +
                    StringTable.jj(144659101) + Users.CompanyID +
                    StringTable.jj(144776850) + ValueConverter.Int(htSearchData[StringTable.jj(145319110)]) +
                    StringTable.jj(144659101) + Users.CompanyID +
                    StringTable.jj(144776685) + ValueConverter.Int(htSearchData[StringTable.jj(143282841)]);
                }
                return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
            }
            return null;
        }

        #endregion
    }
}
