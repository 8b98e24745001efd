/*
 * Runs the database work for one kind of company-scoped record through the IDao interface. Each
 * operation takes a HybridDictionary, reads a mode entry from it and, when the mode matches a
 * known value, builds SQL text from resolved fragments, dictionary values and the current
 * Users.CompanyID. The text goes to the shared MSDataTier instance, which returns a table, a
 * scalar, an affected-row count or a bool. Insert and update also store a byte array entry through
 * a separate parameterized call keyed by the record's ID, so that array is bound as a parameter
 * rather than spliced into the text. An argument that is not a HybridDictionary yields null, 0 or
 * false without touching the database.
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
    public class RCR_Client : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per DAO instance; every method below sends its SQL through it and hands
        /// the tier's error text back to the caller through the ErrorMsg out parameter.
        /// </summary>
        private DAL.MSDataTier MSDataTier = new DAL.MSDataTier();
        public RCR_Client()
        {
        }

        /// <summary>
        /// The first matching mode value decides the query. The first and second branches share a
        /// prefix and the company filter, and the second also appends an integer ID from the
        /// dictionary. The third uses a different prefix with the company filter.
        /// </summary>
        DataTable IDao.SelectData(object Data, out string ErrorMsg)
        {
            ErrorMsg = string.Empty;

            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145747883))
                {
                    String sqlString = StringTable.ResolveString(145737447) + Users.CompanyID;

                    return MSDataTier.ExecuteDataTable(sqlString, out ErrorMsg);
                }
                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145737439))
                {
                    // ValueConverter.Int turns the ID entry into an integer before concatenation.
                    // This is the same ID key that UpdateData and DeleteData use.
                    String sqlString = StringTable.ResolveString(145737447) + Users.CompanyID +StringTable.ResolveString(145737390) + ValueConverter.Int(objEntry[StringTable.ResolveString(145711253)]);

                    return MSDataTier.ExecuteDataTable(sqlString, out ErrorMsg);
                }
                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793417))
                {
                    String sqlString = StringTable.ResolveString(145737351) + Users.CompanyID;

                    return MSDataTier.ExecuteDataTable(sqlString, out ErrorMsg);
                }

            }
            // An unmatched mode and a non-dictionary argument both return null rather than an
            // empty table, so callers must check for null before reading rows.
            return null;
        }

        /// <summary>
        /// When the mode matches, builds one statement from fifteen text entries passed through
        /// ValueConverter.StrDBSafe, then the company ID, one more text entry and one integer
        /// entry. It runs the statement with GetExecuteScalar and converts the scalar to int,
        /// taking that value as the new record's ID.
        /// </summary>
        int IDao.InsertData(object Data, out string ErrorMsg)
        {

            ErrorMsg = string.Empty;

            string sqlString = string.Empty;
            int NewID = 0;
            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145737031))
                {
                    sqlString = StringTable.ResolveString(145737040)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736814)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736825)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663315)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663264)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663281)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663238)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143025955)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383709)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383713)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383737)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383042)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663255)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663461)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663467)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663483)]) + StringTable.ResolveString(143282923)
                        + Users.CompanyID + StringTable.ResolveString(143282692)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(144347197)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(objEntry[StringTable.ResolveString(144359101)]) + StringTable.ResolveString(145736776);

                    // NewID is whatever ValueConverter.Int yields for the scalar, and that value
                    // is used unchanged as the key for the byte-array write below. ErrorMsg from
                    // this call is replaced by the next call's message.
                    NewID = ValueConverter.Int(MSDataTier.GetExecuteScalar(sqlString, out ErrorMsg));

                    String parasql = StringTable.ResolveString(145736748);

                    // The byte array goes in a second statement, with NewID and the array bound as
                    // named parameters. The cast to byte[] throws InvalidCastException if the
                    // entry holds another type, while a missing entry passes null.
                    MSDataTier.ParamaterizedUpdateDB(parasql, out ErrorMsg, StringTable.ResolveString(145736902), NewID, StringTable.ResolveString(145736918), (byte[])objEntry[StringTable.ResolveString(145736865)]);

                    // NewID is returned whatever the parameterized write reported; only its
                    // ErrorMsg tells the caller about a failure there.
                    return NewID;
                }
            }
            // A non-matching mode or a non-dictionary argument returns 0 without running anything.
            return 0;
        }

        /// <summary>
        /// Writes the byte array first and then runs the text update, returning only the count from
        /// UpdateDB. The mode check guards only the building of imgsql; the two database calls sit
        /// outside it and run for any dictionary argument.
        /// </summary>
        int IDao.UpdateData(object Data, out string ErrorMsg)
        {

            ErrorMsg = string.Empty;

            string imgsql = string.Empty;
            int RecordAffected = 0;
            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145736883))
                {
                    // Sets eighteen text fields through StrDBSafe, two integer entries and the
                    // record's integer ID at the end. The first fifteen keys are the same, in the
                    // same order, as those used by InsertData, and three further keys follow. The
                    // integer entry before the ID is the same key InsertData ends with.
                    imgsql = StringTable.ResolveString(145736844) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736814)]) + StringTable.ResolveString(145736563)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736825)]) + StringTable.ResolveString(145736526)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663315)]) + StringTable.ResolveString(145736480)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663264)]) + StringTable.ResolveString(145736506)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663281)]) + StringTable.ResolveString(145736476)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663238)]) + StringTable.ResolveString(145736694)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143025955)]) + StringTable.ResolveString(145736652)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383709)]) + StringTable.ResolveString(145736615)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383713)]) + StringTable.ResolveString(145736636)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383737)]) + StringTable.ResolveString(145736599)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(143383042)]) + StringTable.ResolveString(145736300)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663255)]) + StringTable.ResolveString(145736263)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663461)]) + StringTable.ResolveString(145736286)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663467)]) + StringTable.ResolveString(145736243)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145663483)]) + StringTable.ResolveString(145736206)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736439)]) + StringTable.ResolveString(145736393)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736373)]) + StringTable.ResolveString(145736330)
                        + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145736052)]) + StringTable.ResolveString(145736015)
                        + ValueConverter.Int(objEntry[StringTable.ResolveString(144359101)]) + StringTable.ResolveString(145735974)
                        + ValueConverter.Int(objEntry[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(143290841);
                }


                // This is the same parameterized statement InsertData uses, but here it is keyed
                // by the existing ID entry rather than a freshly returned ID.
                String parasql = StringTable.ResolveString(145736748);

                MSDataTier.ParamaterizedUpdateDB(parasql, out ErrorMsg, StringTable.ResolveString(145736902), ValueConverter.Int(objEntry[StringTable.ResolveString(145711253)]), StringTable.ResolveString(145736918), (byte[])objEntry[StringTable.ResolveString(145736865)]);

                // RecordAffected reflects only this statement, and the ErrorMsg from the
                // byte-array write above is overwritten here.
                RecordAffected = MSDataTier.UpdateDB(imgsql, out ErrorMsg);

                return RecordAffected;
            }
            return 0;
        }

        /// <summary>
        /// Builds the delete text from the integer ID entry when the mode matches and returns the
        /// affected-row count from UpdateDB. A non-dictionary argument returns 0.
        /// </summary>
        int IDao.DeleteData(object Data, out string ErrorMsg)
        {

            ErrorMsg = string.Empty;

            string sqlString = string.Empty;
            int RecordAffected = 0;
            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                if (ValueConverter.Str(objEntry[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145735993))
                {
                    sqlString = StringTable.ResolveString(145735946) + ValueConverter.Int(objEntry[StringTable.ResolveString(145711253)]);
                }
                RecordAffected = MSDataTier.UpdateDB(sqlString, out ErrorMsg);

                return RecordAffected;
            }
            return 0;
        }


        /// <summary>
        /// The CRUDMode entry selects the query. Insert checks a text entry within the current
        /// company. Update uses a different prefix with the same company and text entry plus the
        /// record's integer ID. Delete repeats that integer ID in four places of one query. The
        /// bool comes from checkloginexist.
        /// </summary>
        bool IDao.CheckRecordExist(object Data, out string ErrorMsg)
        {
            ErrorMsg = string.Empty;

            if (Data is HybridDictionary)
            {
                HybridDictionary objEntry = (HybridDictionary)Data;

                string sqlstr = string.Empty;

                // The mode entry is unboxed straight to Enums.CRUDMode, so a missing entry throws
                // NullReferenceException instead of falling through. A mode other than these three
                // leaves sqlstr empty.
                if ((Enums.CRUDMode)objEntry[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)
                {
                    sqlstr = StringTable.ResolveString(145662470) + Users.CompanyID + StringTable.ResolveString(145662662) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145662628)]) + StringTable.ResolveString(143288107);

                }
                else if ((Enums.CRUDMode)objEntry[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    sqlstr = StringTable.ResolveString(145662655) + Users.CompanyID + StringTable.ResolveString(145662662) + ValueConverter.StrDBSafe(objEntry[StringTable.ResolveString(145662628)]) + StringTable.ResolveString(145662287) + ValueConverter.Int(objEntry[StringTable.ResolveString(145662248)]);

                }
                else if ((Enums.CRUDMode)objEntry[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {

                    sqlstr = StringTable.ResolveString(145662209) + ValueConverter.Int(objEntry[StringTable.ResolveString(145662248)]) +
                        StringTable.ResolveString(145662423) + ValueConverter.Int(objEntry[StringTable.ResolveString(145662248)]) +
                        StringTable.ResolveString(145662063) + ValueConverter.Int(objEntry[StringTable.ResolveString(145662248)]) +
                        StringTable.ResolveString(145661956) + ValueConverter.Int(objEntry[StringTable.ResolveString(145662248)]);
                }


                return MSDataTier.checkloginexist(sqlstr, out ErrorMsg);
            }
            return false;

        }
    }
}
