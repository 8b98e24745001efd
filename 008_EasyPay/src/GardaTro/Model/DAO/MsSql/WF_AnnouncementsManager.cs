/*
 * Supports upkeep of announcement records: a grid list, loading a single record, several
 * company-scoped lookups, insert, update, delete and an existence check. Every operation is chosen
 * by a "flag" entry in a HybridDictionary. Each method concatenates StringTable fragments with
 * input values converted by ValueConverter and the static Users.CompanyID, then hands the SQL to a
 * private MSDataTier. InsertData and UpdateData read the same input keys in the same order. The
 * record's own ID key is shared by the detail query, UpdateData and CheckRecordExist, so a field
 * change has to be mirrored across them. Input that is not a HybridDictionary, or a flag with no
 * match, yields null, 0 or false.
 */
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
    public class WF_AnnouncementsManager : BaseDao, IDao
    {
        private DAL.MSDataTier objmsdb = new DAL.MSDataTier();

        public WF_AnnouncementsManager()
        {    }

        /// <summary>
        /// The base query is always scoped to the session company. The value under the second key
        /// decides what is added to it. A value of "first" appends a second company clause. A
        /// second resolved value appends that clause plus an integer ID from the input. Any other
        /// value leaves the base query unchanged.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            { 
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146458357))
                {
                    string sql = StringTable.ResolveString(146458362) + Users.CompanyID + "";

                    if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263518)]) == "first")
                    {
                        sql = sql + StringTable.ResolveString(146458240) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        sql = sql + StringTable.ResolveString(146458240) + Users.CompanyID +
                            StringTable.ResolveString(146457904) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143333753)]);
                    }

                    return objmsdb.ExecuteDataSet(sql, out recordAffected);
                }                
            }
            return null;
        }

        /// <summary>
        /// Dispatches on flag to one of six queries, each scoped to Users.CompanyID. The first
        /// matching flag wins, and input that is not a HybridDictionary returns null.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            { 
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                string SqlStr;

                if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146457881))
                {

                    // Loads one announcement by its ID. The same input key is the row target in
                    // UpdateData and the extra condition in CheckRecordExist.
                    SqlStr = StringTable.ResolveString(146458102) + Users.CompanyID +
                            "  and Announcement_ID=" + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146458004)]);

                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == "loadgrid")
                { 

                    // The loadgrid branch reads every column of the company's announcements, then
                    // applies two optional filters before the closing fragment.
                    SqlStr = "SELECT *" +
                       " FROM WF_Announcements WHERE COMPANYID=" + Users.CompanyID + StringTable.ResolveString(143545537);

                    // This filter uses the same key and joining fragment as the loadgrid query in
                    // WF_Announcements, and it applies only to values above 0.
                    if (ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146472079)]) > 0)
                    {
                        SqlStr = SqlStr + StringTable.ResolveString(146471776) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146472079)]) + StringTable.ResolveString(143288242);
                    }
                    // The test is > -1 rather than > 0. An act_doc_id of 0 therefore still adds "
                    // AND act_doc_id=0", while -1 or less skips the filter.
                    if (ValueConverter.Int(objHTable_Input["act_doc_id"]) > -1)
                    {
                        SqlStr = SqlStr + " AND act_doc_id=" + ValueConverter.Int(objHTable_Input["act_doc_id"]) + StringTable.ResolveString(143288242);

                    }
                    SqlStr = SqlStr + StringTable.ResolveString(146457743);

                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146471134))
                {

                    // WF_Announcements.SelectData responds to the same flag text and starts from
                    // the same fragment, but it adds a second company clause; here a single
                    // different tail closes the query.
                    SqlStr = StringTable.ResolveString(146471097) + Users.CompanyID + StringTable.ResolveString(146457451);
                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146457439))
                { 

                    SqlStr = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146457398);
                     
                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146472079))
                {
                    // This flag value resolves from the same number as the loadgrid filter key
                    // above, so one resolved text serves both as a key name and as a flag value.
                    SqlStr = StringTable.ResolveString(146457373) + Users.CompanyID + StringTable.ResolveString(146457451);
                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146457555))
                { 
                    SqlStr = StringTable.ResolveString(146457526) + Users.CompanyID;
                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
                    
            }            
            return null;
        }

        /// <summary>
        /// Builds one batch that inserts the announcement values and then appends one more resolved
        /// fragment. The result is the scalar the batch returns through GetExecuteScalar, converted
        /// with ValueConverter.Int. UpdateData instead returns UpdateDB's value. Input that is not
        /// a HybridDictionary returns 0 without reaching the database.
        /// </summary>
        int IDao.InsertData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            {

                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                // Text values pass through StrDBSafe and numbers through Int, while three entries
                // use plain Str. UpdateData converts each of these keys the same way, so a change
                // to one method's field list needs the same change in the other.
                string sql = StringTable.ResolveString(146457112) + Users.CompanyID +
                             StringTable.ResolveString(143894508) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146457066)]) +
                             StringTable.ResolveString(143332080) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146457036)]) +
                             StringTable.ResolveString(143331851) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456995)]) +
                             StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146457014)]) +
                             StringTable.ResolveString(143332080) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456964)]) +
                             StringTable.ResolveString(143331851) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456990)]) +
                             StringTable.ResolveString(143288297) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456686)]) +
                             StringTable.ResolveString(143288297) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456698)]) +
                             StringTable.ResolveString(143288297) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456660)]) +
                             StringTable.ResolveString(143288297) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145388829)]) +
                             StringTable.ResolveString(143288297) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456623)]) +
                             StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146456581)]) +
                             StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146456600)]) +
                             StringTable.ResolveString(143273497);


                sql += StringTable.ResolveString(142894234);
                return ValueConverter.Int(objmsdb.GetExecuteScalar(sql, out recordAffected));
            }
            return 0;
        }

        /// <summary>
        /// Rewrites the announcement's fields for the session company and targets the row by the ID
        /// key at the end of the statement. It returns what UpdateDB returns, or 0 when the input
        /// is not a HybridDictionary.
        /// </summary>
        int IDao.UpdateData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                // Each value is preceded by its own fragment. Adding or removing a field means
                // adding or removing one fragment-value pair in this chain, and the matching pair
                // in InsertData.
                string sql = StringTable.ResolveString(146456811) + Users.CompanyID +
                               StringTable.ResolveString(146456740) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146457066)]) +
                               StringTable.ResolveString(146456763) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146457036)]) +
                               StringTable.ResolveString(146456730) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456995)]) +
                               StringTable.ResolveString(146460523) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146457014)]) +
                               StringTable.ResolveString(144209818) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456964)]) +
                               StringTable.ResolveString(146460538) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456990)]) +
                               StringTable.ResolveString(146460500) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456686)]) +
                               StringTable.ResolveString(146460450) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456698)]) +
                               StringTable.ResolveString(146460478) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146456660)]) +
                               StringTable.ResolveString(146460435) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145388829)]) +
                               StringTable.ResolveString(146460640) + ValueConverter.Str(objHTable_Input[StringTable.ResolveString(146456623)]) +
                               StringTable.ResolveString(146460664) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146456581)]) +
                               StringTable.ResolveString(146460626) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(146456600)]) +
                               StringTable.ResolveString(146460585) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146458004)]);

                return objmsdb.UpdateDB(sql, out recordAffected);
            }  
            return 0;
        }

        int IDao.DeleteData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                // The delete runs only when the flag matches. The row is chosen by the session
                // company plus the integer ID read from the same key that SelectDataSet uses for
                // its extra clause. Any other flag returns 0.
                if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146458130))
                {

                    string sql2;

                    sql2 = "Delete from wf_Announcements WHERE CompanyID=" + Users.CompanyID + StringTable.ResolveString(146460227) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143333753)]);

                    return objmsdb.UpdateDB(sql2, out recordAffected);
                }
            }  
            return 0;
        }

        bool IDao.CheckRecordExist(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            // SqlStr starts empty and is only filled inside the matching flag branch. Every other
            // path returns false without a query.
            string SqlStr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                if (ValueConverter.Str(objHTable_Input["flag"]) == "CheckNonExistance")
                {
                    // The Announcement_ID value is read from its own key here, not from the record
                    // ID key that UpdateData and the detail query use.
                    SqlStr = "SELECT * FROM WF_Announcements WHERE Announcement_ID=" + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143014808)]);
 
                    // This applies when the key tested in SelectDataSet holds the same resolved
                    // value that selects its ID branch there. In that case, the record's own ID is
                    // added through one more fragment; otherwise only Announcement_ID is tested.
                    if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        SqlStr = SqlStr + StringTable.ResolveString(146460396) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146458004)]);
                    }

                    // The result of checkloginexist for this query is returned unchanged.
                    return objmsdb.checkloginexist(SqlStr, out recordAffected);
                }
            }  
            return false;
        }
    }
}
