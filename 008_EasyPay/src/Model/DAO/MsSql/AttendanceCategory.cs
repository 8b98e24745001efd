/*
 * Loads and saves attendance category settings for the current company. SelectData runs one
 * company-scoped query. UpdateData builds a long text in stages: a head with integer and text
 * keys, a run of fixed fragments, and two parts that repeat two text keys. Then come a
 * StringBuilder section shaped by four boolean flags and a tail that writes the same flags as
 * integers, and the whole text goes to UpdateDB once. CheckRecordExist matches the same "CallFrom"
 * value as UpdateData and, in Update mode, checks the same text keys and row key.
 */
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceCategory : BaseDao, IDao
    {
        /// <summary>
        /// Shared by all three methods.
        /// </summary>
        DAL.MSDataTier _objDAL = new DAL.MSDataTier();

    #region IDao Members

    /// <summary>
    /// Returns null, with sSqlErrors left empty, unless objValue is a HybridDictionary whose
    /// "CallFrom" matches the single branch.
    /// </summary>
    DataTable IDao.SelectData(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143041703))
            {
                // Only the company ID is spliced between the two fixed fragments.
                string sSql = StringTable.ResolveString(143041722) + Users.CompanyID + StringTable.ResolveString(143041400);

                return _objDAL.ExecuteDataTable(sSql, out sSqlErrors);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns UpdateDB's result, or 0 when objValue is not a HybridDictionary or "CallFrom" does
    /// not match.
    /// </summary>
    int IDao.UpdateData(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;
        string sSqlUpdate = string.Empty;
        int iReturn = 0;

        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143041327))
            {

                StringBuilder sb;
                // The head of the statement holds six integer values, including the company ID,
                // and four text values through StrDBSafe. Several of these keys are read again in
                // later stages, so each later stage sees the same dictionary values within one
                // call.
                sSqlUpdate = StringTable.ResolveString(143041292) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040879)])
                    + StringTable.ResolveString(143040832) + Users.CompanyID
                    + StringTable.ResolveString(143040859) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040818)])
                    + StringTable.ResolveString(143040796) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143041015)])
                    + StringTable.ResolveString(143040990) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040950)])
                    + StringTable.ResolveString(143040927) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040627)])
                    + StringTable.ResolveString(143040602) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040572)])
                    + StringTable.ResolveString(143040531) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040756)])
                    + StringTable.ResolveString(143040715) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040701)])
                    + StringTable.ResolveString(143040665) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143044419)])
                    + StringTable.ResolveString(143044399);
                // Thirteen fixed fragments with no parameters follow, in order. Because they carry
                // no dictionary data, changing one changes the statement for every call.
                sSqlUpdate += StringTable.ResolveString(143046582);
                sSqlUpdate += StringTable.ResolveString(143045661);
                sSqlUpdate += StringTable.ResolveString(143044932);
                sSqlUpdate += StringTable.ResolveString(143048638);
                sSqlUpdate += StringTable.ResolveString(143047911);
                sSqlUpdate += StringTable.ResolveString(143047004);
                sSqlUpdate += StringTable.ResolveString(143034296);
                sSqlUpdate += StringTable.ResolveString(143033589);
                sSqlUpdate += StringTable.ResolveString(143032640);
                sSqlUpdate += StringTable.ResolveString(143036383);
                sSqlUpdate += StringTable.ResolveString(143035395);
                sSqlUpdate += StringTable.ResolveString(143034690);
                sSqlUpdate += StringTable.ResolveString(143038399);
                // These two parts repeat the same two text keys in the same order, each time
                // inside different fragments.
                sSqlUpdate = sSqlUpdate + StringTable.ResolveString(143037694) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040701)])
                    + StringTable.ResolveString(143037386) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040572)])
                    + StringTable.ResolveString(143037329);
                sSqlUpdate = sSqlUpdate + StringTable.ResolveString(143036822) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040701)])
                    + StringTable.ResolveString(143040371) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040572)])
                    + StringTable.ResolveString(143040262);

                // The StringBuilder section starts with a fixed opening and ends with a fixed
                // closing, so it is never empty, even when every flag is false.
                sb = new StringBuilder(StringTable.ResolveString(143039752));
                // Each of the first three flag keys is tested four times in a row, and each true
                // test appends two fragments, so one true flag adds eight fragments. For example,
                // with only this first flag true, the section is the opening, eight fragments,
                // then the closing.
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167431)]))
                {
                    sb.Append(StringTable.ResolveString(143039667));
                    sb.Append(StringTable.ResolveString(143039037));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167431)]))
                {
                    sb.Append(StringTable.ResolveString(143038889));
                    sb.Append(StringTable.ResolveString(143091516));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167431)]))
                {
                    sb.Append(StringTable.ResolveString(143091378));
                    sb.Append(StringTable.ResolveString(143090737));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167431)]))
                {
                    sb.Append(StringTable.ResolveString(143090595));
                    sb.Append(StringTable.ResolveString(143089974));
                }
                // The second flag follows the same pattern of four tests.
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167050)]))
                {
                    sb.Append(StringTable.ResolveString(143089847));
                    sb.Append(StringTable.ResolveString(143093303));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167050)]))
                {
                    sb.Append(StringTable.ResolveString(143093152));
                    sb.Append(StringTable.ResolveString(143092535));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167050)]))
                {
                    sb.Append(StringTable.ResolveString(143092405));
                    sb.Append(StringTable.ResolveString(143091752));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167050)]))
                {
                    sb.Append(StringTable.ResolveString(143095770));
                    sb.Append(StringTable.ResolveString(143095081));
                }
                // The third flag follows the same pattern of four tests.
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167193)]))
                {
                    sb.Append(StringTable.ResolveString(143094958));
                    sb.Append(StringTable.ResolveString(143094318));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167193)]))
                {
                    sb.Append(StringTable.ResolveString(143094235));
                    sb.Append(StringTable.ResolveString(143097646));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167193)]))
                {
                    sb.Append(StringTable.ResolveString(143097516));
                    sb.Append(StringTable.ResolveString(143096866));
                }
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143167193)]))
                {
                    sb.Append(StringTable.ResolveString(143096740));
                    sb.Append(StringTable.ResolveString(143096107));
                }
                // The fourth flag is tested only once and adds two fragments.
                if (ValueConverter.Bool(htblNameValeCol[StringTable.ResolveString(143095976)]))
                {
                    sb.Append(StringTable.ResolveString(143095996));
                    sb.Append(StringTable.ResolveString(143083102));
                }
                sb.Append(StringTable.ResolveString(143082949));
                // The flag section lands after the two repeated-key parts and before the tail.
                sSqlUpdate += sb.ToString();

                // The tail writes integer values, including all four flags through
                // ValueConverter.Int, so each flag shapes the text above as a bool and appears
                // here as an integer. It also repeats an integer key and two text keys from the
                // head.
                sSqlUpdate = sSqlUpdate + StringTable.ResolveString(143082587) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143082712)])
                    + StringTable.ResolveString(143082636) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143082351)])
                    + StringTable.ResolveString(143082333) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040627)])
                    + StringTable.ResolveString(143082289) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143044419)])
                    + StringTable.ResolveString(143082460) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040701)])
                    + StringTable.ResolveString(143082369) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143082089)])
                    + StringTable.ResolveString(143082059) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143082031)])
                    + StringTable.ResolveString(143081989) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143167431)])
                    + StringTable.ResolveString(143082000) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143167050)])
                    + StringTable.ResolveString(143082223) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143167193)])
                    + StringTable.ResolveString(143082234) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143095976)])
                    + StringTable.ResolveString(143082198);

                // The whole text goes to UpdateDB in one call, and its result is returned
                // directly.
                iReturn = _objDAL.UpdateDB(sSqlUpdate, out sSqlErrors);
                return iReturn;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns checkloginexist's answer for the built query, or false when objValue is not a
    /// HybridDictionary or "CallFrom" does not match.
    /// </summary>
    bool IDao.CheckRecordExist(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            string sSql = string.Empty;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143041327))
            {


                // Only Update mode builds a query; in other modes, sSql stays empty and is passed
                // on as it is. The "CRUDMode" entry must hold a boxed Enums.CRUDMode for this cast
                // to succeed.
                if (((Enums.CRUDMode)htblNameValeCol["CRUDMode"]) == Enums.CRUDMode.Update)
                {
                // Checks by company, two text keys and the integer key that opens UpdateData's
                // head.
                sSql = StringTable.ResolveString(143082125) + Users.CompanyID
                    + StringTable.ResolveString(143081787) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143040701)])
                    + StringTable.ResolveString(143081961) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143044419)])
                    + StringTable.ResolveString(143081948) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143040879)]);
                }

                return _objDAL.checkloginexist(sSql, out sSqlErrors);
            }
        }

        return false;
    }
    #endregion
    }
}
