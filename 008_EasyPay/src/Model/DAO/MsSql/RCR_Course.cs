/*
 * Handles another company-scoped record kind through IDao with the same pattern as the client DAO.
 * Each method takes a HybridDictionary, compares its mode entry with one resolved value, builds
 * SQL from resolved fragments, a single text or integer entry and Users.CompanyID, and sends it
 * through its own MSDataTier. Non-dictionary input yields null, 0 or false.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

using Telerik.Web.UI;
using System.Data.SqlTypes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using EasyPay;

using System.Web.Security;
using System.Web;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using Ionic.Zip;


namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Course : BaseDao, IDao
    {
        private DAL.MSDataTier MSDataTier = new DAL.MSDataTier();
        public RCR_Course()
        {
        }

        /// <summary>
        /// Returns the current company's rows only for the one recognized mode value. Any other
        /// mode, or a non-dictionary argument, returns null.
        /// </summary>
        DataTable IDao.SelectData(object Data, out string ErrorMsg)
        {
            ErrorMsg = string.Empty;

            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388249))
                {
                    String sqlString = StringTable.ResolveString(145736096) + Users.CompanyID;

                    return MSDataTier.ExecuteDataTable(sqlString, out ErrorMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// The one text entry, passed through StrDBSafe, and the company ID form a single
        /// statement. UpdateDB's row count is returned, and a non-dictionary argument returns 0.
        /// </summary>
        int IDao.UpdateData(object Data, out string ErrorMsg)
        {

            ErrorMsg = string.Empty;

            string sqlString = string.Empty;
            int RecordAffected = 0;
            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                {
                    sqlString = StringTable.ResolveString(145736088) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145735716)]) + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                }
                // This call sits outside the mode check, so it runs for any dictionary argument.
                RecordAffected = MSDataTier.UpdateDB(sqlString, out ErrorMsg);

                return RecordAffected;
            }
            return 0;
        }

        /// <summary>
        /// Builds the delete text from the integer ID entry when the mode matches and returns
        /// UpdateDB's count. That ID key is the one the Update check below appends.
        /// </summary>
        int IDao.DeleteData(object Data, out string ErrorMsg)
        {

            ErrorMsg = string.Empty;

            string sqlString = string.Empty;
            int RecordAffected = 0;
            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144424420))
                {
                    sqlString = StringTable.ResolveString(145735735) + ValueConverter.Int(objEntry[StringTable.ResolveString(143226631)]);
                }
                // This call also sits outside the mode check.
                RecordAffected = MSDataTier.UpdateDB(sqlString, out ErrorMsg);

                return RecordAffected;
            }
            return 0;
        }


        /// <summary>
        /// Insert and Update build their queries from the same prefix, company ID and text entry.
        /// Update then appends the record's integer ID. The result comes from checkloginexist.
        /// </summary>
        bool IDao.CheckRecordExist(object Data, out string ErrorMsg)
        {
            ErrorMsg = string.Empty;

            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                string sqlstr = string.Empty;

                // Unboxing a missing mode entry throws NullReferenceException. Delete or any other
                // mode leaves sqlstr empty because only these two branches assign it.
                if ((Enums.CRUDMode)objEntry[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)
                {
                    sqlstr = StringTable.ResolveString(145735904) + Users.CompanyID + StringTable.ResolveString(145735840) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145735716)]) + StringTable.ResolveString(143288107);

                }
                else if ((Enums.CRUDMode)objEntry[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    sqlstr = StringTable.ResolveString(145735904) + Users.CompanyID + StringTable.ResolveString(145735840) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145735716)]) + StringTable.ResolveString(145735866) + ValueConverter.Int(objEntry[StringTable.ResolveString(143226631)]);

                }

                return MSDataTier.checkloginexist(sqlstr, out ErrorMsg);
            }
            return false;

        }
    }
}
