/*
 * Reads and writes the current company's rows in the paysetting table through the IDao interface.
 * Each method builds SQL text by concatenation and passes it to the MSDataTier held in the db
 * field. Every call takes an object that must be a HybridDictionary. Its PostMode entry chooses
 * which statement is built, and Users.CompanyID scopes the statements to the current company.
 * SelectData returns a DataTable from ExecuteDataTable. InsertData writes one row as a combined
 * insert-or-update through UpdateDB. No call has to come before another, and the only state the
 * methods share is the db field.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a variable typed as AttendanceSetting.
    /// </summary>
    public class AttendanceSetting : BaseDao, IDao
    {
        /// <summary>
        /// Data tier used by every method of this instance; each AttendanceSetting creates its own
        /// MSDataTier when it is constructed.
        /// </summary>
        DAL.MSDataTier db = new DAL.MSDataTier();
        public AttendanceSetting()
        {

        }

        /// <summary>
        /// Returns null when paraValues is not a HybridDictionary. Otherwise the PostMode entry
        /// picks the query, the DataTable comes straight from ExecuteDataTable, and retMsg is
        /// replaced by the message that call reports.
        /// </summary>
        DataTable IDao.SelectData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql1 = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;

                // A PostMode that converts to an empty string lists every setting row of the
                // current company. For company 5 the text is SELECT * from paysetting WHERE
                // CompanyID = 5.
                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == string.Empty)
                {

                    sql1 = sql1 + "SELECT * from paysetting WHERE CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) == DaoAttribute.PostMode.GetSingleRecord)
                {


                    // GetSingleRecord keeps only rows whose InsertUserID matches the dictionary
                    // value, and compares both CompanyID and PaySettingID with the current company
                    // id. For company 5, both columns must equal 5 for a row to be returned.
                    sql1 = "SELECT * FROM paysetting WHERE InsertUserID=" + ValueConverter.StrDBSafe(htable[DaoAttribute.InsertUserID.Key]) + " AND " +
                    "CompanyID=" + Users.CompanyID + " AND PaySettingID =" + Users.CompanyID;
                }

                // The same ExecuteDataTable call serves both modes; only the text in sql1 differs
                // between them.
                return db.ExecuteDataTable(sql1, out retMsg);
            }

            return null;
        }

        int IDao.DeleteData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            int res = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;

            }
            return res;
        }

        bool IDao.CheckRecordExist(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;
            }
            return false;
        }

        /// <summary>
        /// Builds a statement only when PostMode is exactly PostInsert. Every column fragment and
        /// every dictionary key in it comes from StringTable.ResolveString, so the SQL text itself
        /// is not written out in this method.
        /// </summary>
        int IDao.InsertData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql1 = string.Empty;
            int result = 0;

            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;

                if (ValueConverter.Str(htable[DaoAttribute.PostMode.Key]) ==
                    DaoAttribute.PostMode.PostInsert)
                {
                    // Insert half of the statement. Resolved fragments alternate with values read
                    // from htable: integers go through ValueConverter.Int, one value goes through
                    // Flt, and text values go through StrDBSafe. The list closes with
                    // Users.CompanyID. Each key read here is read again in the update half below,
                    // so adding or removing a field means editing both halves with the same key.
                    sql1 = StringTable.ResolveString(142992272) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991950)]) + StringTable.ResolveString(142991960) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991924)]) + StringTable.ResolveString(142991878) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991890)]) + StringTable.ResolveString(142992108) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992120)]) + StringTable.ResolveString(142992074) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992038)]) + StringTable.ResolveString(142992048) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992012)]) + StringTable.ResolveString(142992030) +
                      ValueConverter.Flt(htable[StringTable.ResolveString(142991733)]) + StringTable.ResolveString(142991686) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991708)]) + StringTable.ResolveString(142991662) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991631)]) + StringTable.ResolveString(142991846) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991815)]) + StringTable.ResolveString(142991838) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991806)]) + StringTable.ResolveString(142991760) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991472)]) + StringTable.ResolveString(142991434) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991393)]) + StringTable.ResolveString(142991414) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991373)]) + StringTable.ResolveString(142991388) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991607)]) + StringTable.ResolveString(142991564) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991580)]) + StringTable.ResolveString(142991523) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991504)]) + StringTable.ResolveString(142995297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995313)]) + StringTable.ResolveString(142995271) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995282)]) + StringTable.ResolveString(142995232) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995205)]) + StringTable.ResolveString(142995218) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995446)]) + StringTable.ResolveString(142995404) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995339)]) + StringTable.ResolveString(142995045) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995012)]) + StringTable.ResolveString(142995038) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994966)]) + StringTable.ResolveString(142995177) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995157)]) + StringTable.ResolveString(142995119) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995080)]) + StringTable.ResolveString(142994799) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994754)]) + StringTable.ResolveString(142994727) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994693)]) + StringTable.ResolveString(142994713) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994930)]) + StringTable.ResolveString(142994891) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994867)]) + StringTable.ResolveString(142994825) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994496)]) + StringTable.ResolveString(142994515) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994485)]) + StringTable.ResolveString(142994437) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994661)]) + StringTable.ResolveString(142994675) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994640)]) + StringTable.ResolveString(142994607) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994561)]) + StringTable.ResolveString(142994591) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994291)]) + StringTable.ResolveString(142994248) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994211)]) + StringTable.ResolveString(142994238) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994195)]) + StringTable.ResolveString(142994409) +
                      Users.CompanyID;
                    // ON DUPLICATE KEY UPDATE makes the database update the existing row instead
                    // of failing when the insert collides with a unique or primary key. One call
                    // therefore serves both the first save and later saves of the same setting.
                    sql1 = sql1 + "  ON DUPLICATE KEY UPDATE ";

                    // Update half of the statement. It re-reads the same dictionary values,
                    // separated by a few resolved fragments that repeat: 143288297, 143282692,
                    // 143282923 and 143287773. Users.CompanyID is written between the first two
                    // text values here. The order differs from the insert half: keys 142994930,
                    // 142994754 and 142994693 come last. When editing, match fields by key, not by
                    // position.
                    sql1 = sql1 + StringTable.ResolveString(142994360) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991950)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991924)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991890)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992120)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992038)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142992012)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Flt(htable[StringTable.ResolveString(142991733)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991708)]) + StringTable.ResolveString(143282923) +
                      Users.CompanyID + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991631)]) + StringTable.ResolveString(143287773) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991815)]) + StringTable.ResolveString(143287773) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991806)]) + StringTable.ResolveString(143287773) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142991472)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991393)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991373)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991607)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991580)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142991504)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995313)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995282)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995205)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995446)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995339)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142995012)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994966)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995157)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142995080)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994867)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994496)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994485)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994661)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994640)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994561)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994291)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994211)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994195)]) + StringTable.ResolveString(143282692) +
                      ValueConverter.StrDBSafe(htable[StringTable.ResolveString(142994930)]) + StringTable.ResolveString(143282923) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994754)]) + StringTable.ResolveString(143288297) +
                      ValueConverter.Int(htable[StringTable.ResolveString(142994693)]) + StringTable.ResolveString(143290113);

                }

            }

            // UpdateDB's return value is converted with ValueConverter.Int and handed back to the
            // caller, and retMsg carries the message UpdateDB reports.
            result = ValueConverter.Int(db.UpdateDB(sql1, out retMsg));
            return result;
        }

        int IDao.UpdateData(object paraValues, out string retMsg)
        {
            retMsg = string.Empty;
            string sql = string.Empty;
            int res = 0;
            if (paraValues is HybridDictionary)
            {
                HybridDictionary htable = (HybridDictionary)paraValues;


            }
            res = db.UpdateDB(sql, out retMsg);
            return res;
        }
    }
}
