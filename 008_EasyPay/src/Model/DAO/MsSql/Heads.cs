/*
 * Builds SQL text from a mode dictionary, a data row or a positional string array, and runs it
 * through one MSDataTier instance. Company scoping comes from Users.CompanyID, and month, year,
 * mode and bonus inputs come from values read off SalaryData, so results depend on that state when
 * each call is made. GetStringData only returns command text and never executes it. SelectDataSet
 * runs whatever string it is given, so text from GetStringData can be executed by passing it
 * there. SelectData is the only other method that queries the database itself.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using NHibernate;
using NHibernate.Criterion;
using EasyPay;
using System.Security.Cryptography;
using Telerik.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    public class Heads : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance creates its own data tier, and every method that executes SQL goes
        /// through this one object.
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        public Heads()
        {
        }
        /// <summary>
        /// Runs a single company-scoped query when the dictionary's mode entry matches one value;
        /// any other mode, or a Param that is not a HybridDictionary, returns null with Msg left
        /// empty.
        /// </summary>
        DataTable IDao.SelectData(object Param, out string Msg)
        {
            Msg = string.Empty;

            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;

                // The mode entry is read with ValueConverter.Str before comparing, so the
                // comparison is against the converted string rather than the raw stored object.
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143788700))
                {
                        string strSql = StringTable.ResolveString(143788397) + Users.CompanyID;
                        return objDataTier.ExecuteDataTable(strSql, out Msg);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns SQL text without running it. A HybridDictionary selects a query by a column of
        /// the DataRow it carries, and a string array builds a column lookup for a base month,
        /// optionally shifted. Input of any other shape returns the default text set below.
        /// </summary>
        string IDao.GetStringData(Object Param, out string Msg)
        {
            Msg = string.Empty;
            // Default result, returned unchanged when Param has another type or when no branch
            // below matches.
            string strSql = StringTable.ResolveString(144517433);
               

            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;
                DataRow drow = (DataRow)hstbl[StringTable.ResolveString(142717800)];
                int iOffset = 1;
                // Every row-based query below ends with this offset, which is 0 by the time it is
                // appended.
                iOffset = 0;

                // The suffix is chosen by whether the integer value at that entry is greater than
                // zero; zero or negative selects the second suffix.
                string strDBSuffix = ValueConverter.Int(hstbl[StringTable.ResolveString(142717810)]) > 0 ? StringTable.ResolveString(142705984) : StringTable.ResolveString(143340922);
                // The same row column is compared against four values in turn, and the first match
                // decides the query. The first three differ only in their fixed text and each
                // embeds the row's integer id, the suffix and the offset.
                if (ValueConverter.Str(drow[StringTable.ResolveString(143281501)]) == StringTable.ResolveString(143148643))
                {

                    strSql = StringTable.ResolveString(143788380) + strDBSuffix + 
                        StringTable.ResolveString(144534310) + ValueConverter.Int(drow[StringTable.ResolveString(143285830)]) + 
                        StringTable.ResolveString(143788496) + iOffset;
                }
                else if (ValueConverter.Str(drow[StringTable.ResolveString(143281501)]) == StringTable.ResolveString(143362630))
                {

                    strSql = StringTable.ResolveString(143788471) + strDBSuffix +
                        StringTable.ResolveString(144534310) + ValueConverter.Int(drow[StringTable.ResolveString(143285830)]) +
                        StringTable.ResolveString(143788496) + iOffset;
                }
                else if (ValueConverter.Str(drow[StringTable.ResolveString(143281501)]) == StringTable.ResolveString(143281471))
                {

                    strSql = StringTable.ResolveString(143788119) + strDBSuffix + StringTable.ResolveString(143788270) +
                        ValueConverter.Int(drow[StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143788243) + iOffset;
                }
                else if (ValueConverter.Str(drow[StringTable.ResolveString(143281501)]) == StringTable.ResolveString(143281417))
                {
                    // This branch does not use the suffix or offset. Instead it embeds
                    // SalaryData.BonusIDCSV and the company id after the row's integer id.
                    strSql = StringTable.ResolveString(143788185) +
                         ValueConverter.Int(drow[StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143791874) +
                        SalaryData.BonusIDCSV + StringTable.ResolveString(143792125)   +  Users.CompanyID ;
                }

            }
            else if ((Param is string[]))
            {

                // The array is read by position: 0 month code, 2 year shift, 3 month shift, 4
                // query kind, 5 column name. It needs at least six elements, and index 1 is not
                // read.
                string[] paramValues = (string[])Param;

                string strMonthCode = SalaryData.SalaryPaymentCode;
                // A non-empty element 0 wins. When it is empty, OtherMonthlyProcess mode falls
                // back to SalaryData.SalaryPaymentCode and every other mode uses a fixed resolved
                // code.
                if (paramValues[0] != string.Empty)
                    strMonthCode = paramValues[0];
                if (paramValues[0] == string.Empty && SalaryData.ProcMode == Enums.ProcessMode.OtherMonthlyProcess)
                {
                    strMonthCode = SalaryData.SalaryPaymentCode;
                }
                else if (paramValues[0] == string.Empty && SalaryData.ProcMode != Enums.ProcessMode.OtherMonthlyProcess)
                {
                    strMonthCode = StringTable.ResolveString(143162539);
                }

                // An empty column name selects a fixed default expression; otherwise the name is
                // quoted before it is embedded.
                string strColumnName = paramValues[5];
                if (strColumnName == string.Empty)
                {
                    strColumnName = StringTable.ResolveString(143022092);
                }
                else
                {
                    // QuoteIdentifier wraps the name in brackets and doubles any closing bracket,
                    // so "Basic Pay" becomes "[Basic Pay]".
                    strColumnName = new SqlCommandBuilder().QuoteIdentifier(strColumnName);
                }
              

                int iDBRecord_BaseMonthID = SalaryData.BaseMonthID;
                string strDBField_BaseMonthID = iDBRecord_BaseMonthID.ToString();
                string strDBField_DisplayMonthID = SalaryData.DisplayMonthID.ToString();
                string strDBField_BaseMonthValPartNo = SalaryData.BaseMonthValPartNo;
                string strBaseMonthValPartNo = string.Empty;
                int iDBField_BaseMonthValSortNo = SalaryData.BaseMonthValSortNo;
                string strBaseMonthValFormatRelative = string.Empty;
                int iBaseMonthYear = SalaryData.BaseMonthValYear;

                // A negative year shift is relative and a positive one is absolute. With base year
                // Y, "-1" gives Y-1 and "5" gives year 5. Zero leaves Y.
                if (ValueConverter.Int(paramValues[2]) < 0)
                {
                    iBaseMonthYear = iBaseMonthYear + ValueConverter.Int(paramValues[2]);
                }
                else if (ValueConverter.Int(paramValues[2]) > 0)
                {
                    iBaseMonthYear = ValueConverter.Int(paramValues[2]);
                }

                // A negative month shift moves the sort number back and wraps past month 1 by
                // adding 12 and stepping back a year. For example, sort number 2 with shift -3
                // gives -1, then 11 in year Y-1.
                if (ValueConverter.Int(paramValues[3]) < 0)
                {
                    iDBField_BaseMonthValSortNo = iDBField_BaseMonthValSortNo + ValueConverter.Int(paramValues[3]);
                    if (iDBField_BaseMonthValSortNo < 1)
                    {
                        iDBField_BaseMonthValSortNo = 12 + iDBField_BaseMonthValSortNo;
                        iBaseMonthYear--;
                    }
                    strBaseMonthValFormatRelative = StringTable.ResolveString(143286638) + iDBField_BaseMonthValSortNo.ToString();
                    strBaseMonthValPartNo = StringTable.ResolveString(144517390);
                }
                else if (ValueConverter.Int(paramValues[3]) > 0)
                {
                    // For a positive month shift, the part number is the resolved prefix followed
                    // by the shift. Only the last two characters are kept, so "12" stays "12" and
                    // "3" keeps one prefix character before the 3.
                    strDBField_BaseMonthValPartNo = StringTable.ResolveString(143290307) + ValueConverter.Str(paramValues[3]);
                    strDBField_BaseMonthValPartNo = strDBField_BaseMonthValPartNo.Substring(strDBField_BaseMonthValPartNo.Length - 2);
                    strBaseMonthValFormatRelative = StringTable.ResolveString(144517395);
                    strBaseMonthValPartNo = StringTable.ResolveString(143275038) + strDBField_BaseMonthValPartNo + StringTable.ResolveString(143288107);
                }

                bool bRelativeQuery = false;
                // Any non-empty element 2 or 3, including "0", switches the base month from the
                // fixed id to a subquery built from the shifted year, format and part number.
                if (paramValues[2] != string.Empty || paramValues[3] != string.Empty)
                {
                    strDBField_BaseMonthID = StringTable.ResolveString(144517402) + iBaseMonthYear + StringTable.ResolveString(144517233) + strBaseMonthValFormatRelative
                    + StringTable.ResolveString(144517194) + strBaseMonthValPartNo + StringTable.ResolveString(144517167) + Users.CompanyID
                    + StringTable.ResolveString(144659101) + Users.CompanyID + StringTable.ResolveString(143551607);
                    bRelativeQuery = true;
                }

                // Element 4 is compared lower-cased against three query kinds. If none matches,
                // the default text from the start of the method is returned.
                if (paramValues[4].ToLower() == StringTable.ResolveString(143365858))
                {
                    strSql = StringTable.ResolveString(142719578) + strColumnName + StringTable.ResolveString(143792094) +   Users.CompanyID + StringTable.ResolveString(144535401) + strDBField_BaseMonthID; 
                }
                else if (paramValues[4].ToLower() == StringTable.ResolveString(143791735))
                {

                    strSql = StringTable.ResolveString(142719578) + strColumnName
                        + StringTable.ResolveString(143791687) +  Users.CompanyID + StringTable.ResolveString(143791866)  +  Users.CompanyID
                        + StringTable.ResolveString(143165550)  + strDBField_BaseMonthID + StringTable.ResolveString(143791581)  +  Users.CompanyID
                        + StringTable.ResolveString(143165550) + strDBField_DisplayMonthID +
                         StringTable.ResolveString(143791287);
                }
                else if (paramValues[4].ToLower() == StringTable.ResolveString(143790970))
                {
                    // The third kind has two forms. The relative form repeats the subquery pieces
                    // inline, and the fixed form uses the base month id. Both embed the month code
                    // after ValueConverter.StrDBSafe.
                    if (bRelativeQuery)
                    {
                        strSql = StringTable.ResolveString(143790922) + strColumnName + StringTable.ResolveString(143790884) + Users.CompanyID
                           + StringTable.ResolveString(143790673) + iBaseMonthYear
                           + StringTable.ResolveString(144517233) + strBaseMonthValFormatRelative
                           + StringTable.ResolveString(144517194) + strBaseMonthValPartNo + StringTable.ResolveString(144517167) + Users.CompanyID
                           + StringTable.ResolveString(144659101) + Users.CompanyID + StringTable.ResolveString(143790632) + ValueConverter.StrDBSafe(strMonthCode)
                           + StringTable.ResolveString(143274813);
                    }
                    else if (bRelativeQuery == false)
                    {
                        strSql = StringTable.ResolveString(143790922) + strColumnName + StringTable.ResolveString(143790832) + Users.CompanyID
                          + StringTable.ResolveString(144261832) + strDBField_BaseMonthID + StringTable.ResolveString(143790426) + ValueConverter.StrDBSafe(strMonthCode)
                          + StringTable.ResolveString(143288107);
                    }

                }
            }

            return strSql;
        }
        /// <summary>
        /// Executes Param directly as command text when it is a string, such as the text
        /// GetStringData returns; any other type returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(Object Param, out string Msg)
        {
            Msg = string.Empty;

            if (Param is string)
            {
                return objDataTier.ExecuteDataSet(ValueConverter.Str(Param), out Msg);
            }
            return null;
        }
    }
}
