/*
 * Reads and writes attendance arrears records for the current company through all five IDao
 * operations. Each method acts only on a HybridDictionary argument and routes on its "CallFrom" or
 * "CRUDMode" entry. It joins resolved StringTable fragments with converted dictionary values and
 * Users.CompanyID, then hands the text to the shared _objDAL. The same dictionary keys recur
 * across the methods. InsertData and UpdateData each match one of the two "CallFrom" values that
 * SelectData's fourth branch accepts, so one dictionary built by a caller can serve both the
 * lookup and the write.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
     public class AttendanceArrears : BaseDao, IDao
    {

         /// <summary>
         /// Shared by all five methods; no other state is kept between calls.
         /// </summary>
         DAL.MSDataTier _objDAL = new DAL.MSDataTier();
    #region ImodelArrears Members

        /// <summary>
        /// Returns null, with sSqlErrors left empty, when objValue is not a HybridDictionary or no
        /// branch matches "CallFrom".
        /// </summary>
        DataTable IDao.SelectData(object objValue, out string sSqlErrors)
    {

        sSqlErrors = string.Empty;
        
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            string sSqldetl = string.Empty;
            string sSql = string.Empty;

            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143001786))
            {
                // The same integer key is spliced in twice, followed by the company ID and a
                // closing fragment.
                sSql = StringTable.ResolveString(143053670) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143282841)])
                    + StringTable.ResolveString(143053380) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143282841)])
                    + StringTable.ResolveString(143053456) + Users.CompanyID
                    + StringTable.ResolveString(143005520);

                return _objDAL.ExecuteDataTable(sSql, out sSqlErrors);
            }

            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143053183))
            {

                // This branch and the next share their opening key and separators; they differ in
                // the last key and in the extra fragment the next one appends.
                sSqldetl = StringTable.ResolveString(143053143) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143008580)])
                    + StringTable.ResolveString(143254392) + Users.CompanyID
                    + StringTable.ResolveString(143159978) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143053032)]);
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }

            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143053051))
            {

                sSqldetl = StringTable.ResolveString(143053022) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143008580)])
                    + StringTable.ResolveString(143254392) + Users.CompanyID
                    + StringTable.ResolveString(143159978) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143052947) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143056759)]);
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143056707) || ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143056673))
            {
                // Accepts either of two "CallFrom" values, the same values matched by UpdateData
                // and InsertData. The text key passes through StrDBSafe, and the two other keys
                // are integer-converted.
                sSql = StringTable.ResolveString(143056647) + Users.CompanyID
                    + StringTable.ResolveString(143056245) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056166)])
                    + StringTable.ResolveString(143159978) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143056187) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143056759)])
                    + StringTable.ResolveString(143288242);
                return _objDAL.ExecuteDataTable(sSql, out sSqlErrors);

            }

            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143056366))
            {

                // Needs only the company ID.
                sSqldetl = StringTable.ResolveString(143056326) + Users.CompanyID;

                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }

        }
        return null;
    }               

        /// <summary>
        /// Returns the integer converted from GetExecuteScalar, or 0 when objValue is not a
        /// HybridDictionary or "CallFrom" does not match.
        /// </summary>
        int IDao.InsertData(object objValue, out string sSqlErrors)
    {
        int iReturn = 0;
        sSqlErrors = string.Empty;

        string sSqlread = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143056673))
            {

                // The statement is built in five appended stages and runs as one batch. This first
                // stage uses three text keys through StrDBSafe, then the company ID.
                sSqlread = StringTable.ResolveString(143056263) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056166)]);
                sSqlread = sSqlread + StringTable.ResolveString(143055890) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056116)]) + StringTable.ResolveString(143279983);
                sSqlread = sSqlread + StringTable.ResolveString(143056079) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143055739)])
                    + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(143290113);
                sSqlread += StringTable.ResolveString(143055701);
                // Each value is converted by its type: Flt for one numeric field, DBStr for two
                // fields, Int for keys, and StrDBSafe for text. The company ID and the same
                // integer key each appear twice, in two separate parts of this stage.
                sSqlread = sSqlread + StringTable.ResolveString(143055840) + Users.CompanyID
                    + StringTable.ResolveString(143236440) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143055833) + Users.CompanyID
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143055385) + ValueConverter.Flt(htblNameValeCol[StringTable.ResolveString(143055560)])
                    + StringTable.ResolveString(143288297) + ValueConverter.DBStr(htblNameValeCol[StringTable.ResolveString(143055583)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143055543)])
                    + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143055490)])
                    + StringTable.ResolveString(143282923) + ValueConverter.DBStr(htblNameValeCol[StringTable.ResolveString(143055516)])
                    + StringTable.ResolveString(143290113);
                // The closing fragment goes last. The scalar result of the whole batch becomes the
                // return value after ValueConverter.Int.
                sSqlread += StringTable.ResolveString(143055214);
                iReturn = ValueConverter.Int(_objDAL.GetExecuteScalar(sSqlread, out sSqlErrors));

                return iReturn;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns UpdateDB's result, or 0 when the argument is not a HybridDictionary or "CallFrom"
    /// does not match.
    /// </summary>
    int IDao.UpdateData(object objValue, out string sSqlErrors)
    {
        int iReturn = 0;
        sSqlErrors = string.Empty;

        string sSqlupdate = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {

            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;

            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143056707))
            {
                // Writes the same set of fields that InsertData stores. The row is chosen by an
                // integer key, and the company ID is appended at the very end.
                sSqlupdate = StringTable.ResolveString(143055167) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056166)])
                    + StringTable.ResolveString(143055349) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056116)])
                    + StringTable.ResolveString(143055310) + ValueConverter.Flt(htblNameValeCol[StringTable.ResolveString(143055560)])
                    + StringTable.ResolveString(143055270) + ValueConverter.DBStr(htblNameValeCol[StringTable.ResolveString(143055583)])
                    + StringTable.ResolveString(143055288) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143055543)])
                    + StringTable.ResolveString(143055251) + ValueConverter.DBStr(htblNameValeCol[StringTable.ResolveString(143055490)])
                    + StringTable.ResolveString(143054959) + ValueConverter.DBStr(htblNameValeCol[StringTable.ResolveString(143055516)])
                    + StringTable.ResolveString(143054971) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143056759)])
                    + StringTable.ResolveString(143142616) + Users.CompanyID;

                iReturn = _objDAL.UpdateDB(sSqlupdate, out sSqlErrors);

                return iReturn;
            }
            }
        return 0;
    }

    /// <summary>
    /// Returns UpdateDB's result. It returns 0 without calling the data tier only when objValue is
    /// not a HybridDictionary.
    /// </summary>
    int IDao.DeleteData(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;

        string sSqlDel = string.Empty;
        int iReturn = 0;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143054937))
            {
                // The delete key enters the text through StrDBSafe rather than as an integer.
                sSqlDel = StringTable.ResolveString(143054911) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143055095)]);
            }
            iReturn = _objDAL.UpdateDB(sSqlDel, out sSqlErrors);

            return iReturn;
        }
        return 0;
    }

    /// <summary>
    /// Returns whether checkloginexist finds a match for the built query. The "CRUDMode" entry must
    /// hold a boxed Enums.CRUDMode, because the explicit unboxing cast throws for a missing entry
    /// or a different type.
    /// </summary>
    bool IDao.CheckRecordExist(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            string sSqlSelect = string.Empty;
            if (((Enums.CRUDMode)htblNameValeCol["CRUDMode"]) == Enums.CRUDMode.Create)
            {
                // Create mode checks by company, the text key and one integer key.
                sSqlSelect = StringTable.ResolveString(143055049) + Users.CompanyID
                    + StringTable.ResolveString(143042454) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056166)])
                    + StringTable.ResolveString(143159978) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)]);
            }
            else if (((Enums.CRUDMode)htblNameValeCol["CRUDMode"]) == Enums.CRUDMode.Update)
            {
                sSqlErrors = string.Empty;
                // Update mode uses the same checks plus the integer key that UpdateData uses to
                // choose its row.
                sSqlSelect = StringTable.ResolveString(143042163) + Users.CompanyID
                    + StringTable.ResolveString(143042454) + ValueConverter.StrDBSafe(htblNameValeCol[StringTable.ResolveString(143056166)])
                    + StringTable.ResolveString(143041851) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143056759)])
                    + StringTable.ResolveString(143159978) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143311421)]);
            }
            else if (((Enums.CRUDMode)htblNameValeCol["CRUDMode"]) == Enums.CRUDMode.Delete)
            {
                // Delete mode checks by company and a different integer key, then adds a closing
                // fragment.
                sSqlSelect = StringTable.ResolveString(143041817) + Users.CompanyID
                    + StringTable.ResolveString(143041945) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143041649)])
                    + StringTable.ResolveString(143041606);
            }

            // For any other mode, sSqlSelect stays empty and is passed on to checkloginexist as it
            // is.
            return _objDAL.checkloginexist(sSqlSelect, out sSqlErrors);
        }
         return false;
    }

    #endregion
    }
}
