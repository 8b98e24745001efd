/*
 * Builds SQL text for the current company and executes it on its own MSDataTier. SelectData
 * chooses a query by the query-mode value in a HybridDictionary, InsertData concatenates one write
 * statement and passes it to UpdateDB, and CheckRecordExist tests for an OrganValid row by ID.
 * Users.CompanyID is appended to every statement built here. Any argument that is not a
 * HybridDictionary returns null, 0 or false and issues no SQL.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_QueryConfig : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per instance, reused by every method below.
        /// </summary>
        MSDataTier db = new MSDataTier();

        public WF_QueryConfig() { }

        DataTable IDao.SelectData(object theObject, out string pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                string strSQL = string.Empty;
                HybridDictionary hbd = (HybridDictionary)theObject;

                // When the mode matches none of the three branches, an empty string is still
                // passed on to ExecuteDataTable.
                if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == StringTable.ResolveString(146720505))
                {
                    strSQL = StringTable.ResolveString(146720471) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SEARCH_NAME)
                {
                    strSQL = StringTable.ResolveString(145737351) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_LEVEL_INFO)
                {
                    // The hard-coded suffix closes a parenthesis left open by the resolved prefix
                    // and sorts the rows by V.ID.
                    strSQL = StringTable.ResolveString(142936867) + Users.CompanyID + ") ORDER BY V.ID";
                }
                return db.ExecuteDataTable(strSQL, out pstrErr);
            }

            return null;
        }

        Int32 IDao.InsertData(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                // Integer fields pass through ValueConverter.Int and text fields through StrDBSafe
                // before being joined into the statement.
                string strSQL = StringTable.ResolveString(146720087) + Users.CompanyID + StringTable.ResolveString(146720194) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ORGANIZATIONID]) + StringTable.ResolveString(146719829) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.YEARID]);
                strSQL += StringTable.ResolveString(146377741) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ONLINETIME]) + StringTable.ResolveString(146377955) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.OFFLINETIME]);
                strSQL += StringTable.ResolveString(146377924) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(143330416)]) + StringTable.ResolveString(146377894) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(143330388)]);
                // The same organization, year and time values are repeated here, and the two text
                // entries follow below, so both halves must be changed together.
                strSQL += StringTable.ResolveString(146719756) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ORGANIZATIONID]) + StringTable.ResolveString(143288297) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.YEARID]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ONLINETIME]) + StringTable.ResolveString(143288297) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.OFFLINETIME]);
                strSQL += StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(143330416)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(143330388)]) + StringTable.ResolveString(146719723);

                // The value from UpdateDB is returned as is; 0 is returned when the argument is
                // not a dictionary.
                return db.UpdateDB(strSQL, out pstrErr);
            }
            return 0;
        }

        Boolean IDao.CheckRecordExist(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;
            string strSQL = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                //檢查是否已存在
                if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_CHECK_EXIST)
                {
                    // The ONBOARDINGRATEID entry, converted by ValueConverter.Int, supplies the ID
                    // being tested.
                    strSQL = "SELECT ID FROM OrganValid WHERE ID=" + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ONBOARDINGRATEID]) + "";

                    if (ValueConverter.Str(hbd[clsKey.SEARCH_TYPE_KEY]) == clsKey.RECORD_CALCULATE)
                    {
                        // With the RECORD_CALCULATE search type, an extra clause carrying the
                        // INSERT_INDEX.ID value follows the base condition.
                        strSQL = strSQL + StringTable.ResolveString(146719647) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ID]);
                    }

                    // Returns the check's answer directly; other modes fall through to false.
                    return db.checkloginexist(strSQL, out pstrErr);
                }
            }
            return false;
        }
    }
}
