/*
 * Reads and changes InformationBoard rows for the logged-in company as an IDao implementation
 * whose methods all take a HybridDictionary of parameters. Each method checks the argument's type,
 * reads a query-mode key from the dictionary to choose a branch, and builds SQL or
 * stored-procedure text by joining Users.CompanyID, converted dictionary values and StringTable
 * fragments. That text goes to the shared MSDataTier instance. Database errors come back through
 * the out string pstrErr, which every method first sets to empty. Input that matches no branch
 * yields null, 0 or false rather than an exception.
 */
using DAL;
using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers can reach them only through an IDao
    /// reference, not through a WF_NewsManager variable.
    /// </summary>
    public class WF_NewsManager : BaseDao, IDao
    {
        /// <summary>
        /// Every method of an instance sends its SQL through this one data-tier object.
        /// </summary>
        private MSDataTier db = new MSDataTier();

        public WF_NewsManager()
        { }

        DataSet IDao.SelectDataSet(Object theObject, out String pstrErr)
        {
            // C# requires the out parameter to be set on every path, and clearing it here means
            // branches that never reach the database report no error.
            pstrErr = string.Empty;

            // A null argument also fails this type test, so it falls through to the null result.
            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                //select
                if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_RECORD)
                {
                    // The base call passes 0, the company ID and 6 to sp_InformationBoard. When
                    // the search type is neither value tested below, this text runs unchanged.
                    string strSQL = "exec sp_InformationBoard 0, " + Users.CompanyID + ",6";

                    // The on-duty search appends a StringTable fragment and the company ID a
                    // second time.
                    if (ValueConverter.Str(hbd[clsKey.SEARCH_TYPE_KEY]) == clsKey.RECORD_ONDUTY)
                    {
                        strSQL += StringTable.ResolveString(146458240) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(hbd[clsKey.SEARCH_TYPE_KEY]) == clsKey.RECORD_CALCULATE)
                    {
                        // The calculate search appends the same fragment and company ID, then 1
                        // and the integer form of the value stored under NAME_INDEX.CONTENT.
                        strSQL += StringTable.ResolveString(146458240) + Users.CompanyID + ",1," + ValueConverter.Int(hbd[clsKey.NAME_INDEX.CONTENT]);
                    }

                    // The DataSet, and any error text, come straight from ExecuteDataSet.
                    return db.ExecuteDataSet(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_NEWS_UPDATE)
                {
                    // The first argument is the current local time, formatted with
                    // DATABASE_DATE_FORMAT, so results depend on the clock when the call is made.
                    string strSQL = "exec [sp_InformationBoard] '" + DateTime.Now.ToString(clsKey.DATABASE_DATE_FORMAT) + StringTable.ResolveString(146733607);
                    // The company ID, then the integer under NAME_INDEX.COMPANY, then the literal
                    // 5 follow.
                    strSQL += StringTable.ResolveString(146733711) + Users.CompanyID + StringTable.ResolveString(146471776) + ValueConverter.Int(hbd[clsKey.NAME_INDEX.COMPANY]) + ",5,";
                    // The call ends with the company ID again and the logged-in employee's ID. The
                    // empty string literals add nothing to the text.
                    strSQL += "" + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId + "";

                    return db.ExecuteDataSet(strSQL, out pstrErr);
                }
            }
            // Reached when the argument is not a HybridDictionary or its mode matches neither
            // branch.
            return null;
        }

        /// <summary>
        /// The query-mode value is tested against seven values in order, and the first match picks
        /// the query.
        /// </summary>
        DataTable IDao.SelectData(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_ALL)
                {
                    // The company ID is passed inside quotes, followed by the integer under
                    // NAME_INDEX.ID.
                    string strSQL = "EXEC sp_GetListBoxData '" + Users.CompanyID + StringTable.ResolveString(146731858) + ValueConverter.Int(hbd[clsKey.NAME_INDEX.ID]);

                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_NEWS_UPDATE)
                {
                    string strSQL = StringTable.ResolveString(146733391) + Users.CompanyID + StringTable.ResolveString(143545537);
                    // The company filter is added only for positive values, so 0 or a missing
                    // value leaves it out.
                    if (ValueConverter.Int(hbd[clsKey.NAME_INDEX.COMPANY]) > 0)
                    {
                        strSQL = strSQL + StringTable.ResolveString(146471776) + ValueConverter.Int(hbd[clsKey.NAME_INDEX.COMPANY]) + StringTable.ResolveString(143288242);
                    }
                    // The organisation filter uses > -1, so ORG_ID 0 is still sent. For example,
                    // COMPANY 3 with ORG_ID -1 adds only the company fragment.
                    if (ValueConverter.Int(hbd[clsKey.NAME_INDEX.ORG_ID]) > -1)
                    {
                        strSQL = strSQL + StringTable.ResolveString(146733497) + ValueConverter.Int(hbd[clsKey.NAME_INDEX.ORG_ID]);
                    }
                    // The four trailing zero arguments are appended whichever filters were added.
                    strSQL = strSQL + ",0,0,0,0";

                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_QUICKMENU)
                {
                    // The quick menu call passes the quoted company ID and the fixed argument 2.
                    string strSQL = "EXEC sp_quickMenu '" + Users.CompanyID + "',2";
                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_COMPANY_DICTIONARYLIST)
                {
                    string strSQL = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146731577);
                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.NAME_INDEX.COMPANY)
                {
                    string strSQL = StringTable.ResolveString(146457373) + Users.CompanyID + StringTable.ResolveString(146731643);
                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == StringTable.ResolveString(146733112))
                {
                    string strSQL = StringTable.ResolveString(146733079) + Users.CompanyID;
                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
                else if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_SELECT_DATABASE_BACKUP)
                {
                    // The backup statement is the DATABASE_BACKUP constant run as it stands, with
                    // no company ID added.
                    string strSQL = clsKey.DATABASE_BACKUP;
                    return db.ExecuteDataTable(strSQL, out pstrErr);
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts without checking the query mode and returns the new row's identity, or 0 for a
        /// non-dictionary argument.
        /// </summary>
        Int32 IDao.InsertData(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                // Each append pairs a StringTable fragment with a value. Text fields pass through
                // StrDBSafe and numeric ones through Int. The order of the appends fixes where
                // each value lands, so any new field must be added at its matching place.
                string strSQL =
                    StringTable.ResolveString(146720572) + Users.CompanyID +
                    StringTable.ResolveString(143894508) + ValueConverter.StrDBSafe(hbd[clsKey.INSERT_INDEX.TITLE]);

                strSQL += StringTable.ResolveString(143332080) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.CREATORNAME]);
                strSQL += StringTable.ResolveString(143331851) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.CREATETIME]);
                strSQL += StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(hbd[clsKey.INSERT_INDEX.LASTMODIFYNAME]);
                strSQL += StringTable.ResolveString(143332080) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.LASTMODIFYTIME]);
                strSQL += StringTable.ResolveString(143331851) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ENDTIME]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456686)]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456698)]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.Int(hbd[StringTable.ResolveString(146456660)]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.Int(hbd[StringTable.ResolveString(145388829)]);
                strSQL += StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456623)]);
                strSQL += StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hbd[clsKey.INSERT_INDEX.CONTENT]);
                strSQL += StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(hbd[clsKey.INSERT_INDEX.ATT]);
                // The closing parenthesis ends the value list that the fragments open.
                strSQL += StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hbd[clsKey.INSERT_INDEX.FUNCID]) + ")";

                // Because SCOPE_IDENTITY runs in the same batch, it returns the identity generated
                // by this INSERT's scope.
                strSQL = strSQL + "; SELECT SCOPE_IDENTITY();";

                // The scalar result is converted with ValueConverter.Int before it is returned.
                return ValueConverter.Int(db.GetExecuteScalar(strSQL, out pstrErr));
            }
            return 0;
        }

        Int32 IDao.UpdateData(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                // The row is picked by UPDATE_INDEX.ID at the end of the statement, and CompanyID
                // is rewritten to the logged-in company.
                string strSQL =
                        "UPDATE [InformationBoard] SET [CompanyID]=" + Users.CompanyID + ",[InfoTitle]=" + ValueConverter.StrDBSafe(hbd[clsKey.UPDATE_INDEX.TITLE]) +
                        StringTable.ResolveString(146720273) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.CREATETIME]) +
                        StringTable.ResolveString(146460523) + ValueConverter.StrDBSafe(hbd[clsKey.UPDATE_INDEX.LASTMODIFYNAME]) +
                        StringTable.ResolveString(144209818) + ValueConverter.Int(hbd[clsKey.UPDATE_INDEX.LASTMODIFYTIME]) +
                        StringTable.ResolveString(146460538) + ValueConverter.Int(hbd[clsKey.UPDATE_INDEX.ENDTIME]) +
                        StringTable.ResolveString(146460500) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456686)]) +
                        StringTable.ResolveString(146460450) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456698)]) +
                        StringTable.ResolveString(146460478) + ValueConverter.Int(hbd[StringTable.ResolveString(146456660)]) +
                        StringTable.ResolveString(146460435) + ValueConverter.Int(hbd[StringTable.ResolveString(145388829)]) +
                        StringTable.ResolveString(146460640) + ValueConverter.StrDBSafe(hbd[StringTable.ResolveString(146456623)]) +
                        ",[InfoContent]=" + ValueConverter.StrDBSafe(hbd[clsKey.UPDATE_INDEX.CONTENT]) +
                        ",[AttFilePath]=" + ValueConverter.StrDBSafe(hbd[clsKey.UPDATE_INDEX.ATT]) +
                        ",[FuncID]=" + ValueConverter.StrDBSafe(hbd[clsKey.UPDATE_INDEX.FUNCID]) +
                        StringTable.ResolveString(146733892) + ValueConverter.Int(hbd[clsKey.UPDATE_INDEX.ID]);

                // The caller gets UpdateDB's return value unchanged.
                return db.UpdateDB(strSQL, out pstrErr);
            }
            return 0;
        }

        Int32 IDao.DeleteData(Object theObject, out String pstrErr)
        {
            pstrErr = string.Empty;

            if (theObject is HybridDictionary)
            {
                HybridDictionary hbd = (HybridDictionary)theObject;

                // Only the single-delete mode removes anything. Any other mode returns 0 without
                // touching the database.
                if (ValueConverter.Str(hbd[clsKey.QUERY_MODE_KEY]) == clsKey.QUERY_MODE_DELETE_SINGLE)
                {
                    // The row ID comes from the NAME_INDEX.CONTENT key, and the CompanyID
                    // condition stops a row of another company from being deleted even when its ID
                    // matches.
                    string strSQL = "DELETE FROM InformationBoard WHERE [CompanyID]=" + Users.CompanyID + " " +
                        "AND ID=" + ValueConverter.Int(hbd[clsKey.NAME_INDEX.CONTENT]) + "";

                    return db.UpdateDB(strSQL, out pstrErr);
                }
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
                    // The company here is read from the dictionary's INSERT_INDEX.COMPANYID entry,
                    // not from Users.CompanyID, so the caller chooses which company is checked.
                    strSQL = "SELECT CompanyID FROM InformationBoard WHERE CompanyID=" + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.COMPANYID]) + "";

                    // In calculate mode a fragment and INSERT_INDEX.ID are appended, narrowing the
                    // check to one record.
                    if (ValueConverter.Str(hbd[clsKey.SEARCH_TYPE_KEY]) == clsKey.RECORD_CALCULATE)
                    {
                        strSQL = strSQL + StringTable.ResolveString(146459246) + ValueConverter.Int(hbd[clsKey.INSERT_INDEX.ID]);
                    }

                    // The Boolean result comes straight from checkloginexist run on this query.
                    return db.checkloginexist(strSQL, out pstrErr);
                }
            }
            // Returned for a non-dictionary argument or any mode other than the existence check.
            return false;
        }
    }
}
