/*
 * Builds SQL text for timesheet data and runs it through a per-instance MSDataTier. Every IDao
 * method reads a search name from the HybridDictionary it is given and picks a branch by comparing
 * that name with text from StringTable.ResolveString. The branch joins resolved SQL fragments with
 * converted values from the same dictionary, the current user's ids from Users, and the current
 * time. The finished text then goes to one data-tier call, whose result the method returns.
 * CheckRecordExist writes values back into the caller's dictionary, and UpdateData later reads
 * them from that dictionary.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so callers reach these methods only through an IDao reference
    /// and never through a TS_TimeSheetInstance reference. Each method takes an object argument.
    /// For most search names it must be a HybridDictionary, or the method returns null or false
    /// without touching the database.
    /// </summary>
    public class TS_TimeSheetInstance : BaseDao, IDao
    {
        /// <summary>
        /// A reusable SQL select list for user and employee rows, with no use in this file. For a
        /// row whose employee_pid is above zero, the name is fname, mname and lname joined by
        /// single spaces, with nulls turned into empty text. For example, first name A, no middle
        /// name and last name B give "A  B", with two spaces. Without an employee,
        /// externaluser_name is used, or loginusername when that is null or empty. Every other text
        /// column falls back to '' and employeecode falls back to '-'.
        /// </summary>
        public const string strDisplayFields = " tbl_user.user_pid as userid, tbl_employee.employee_pid as employeeid, \r\n" +
                                "                                coalesce(employeecode,'-') as employeecode, \r\n" +
                                "                                (case when isnull(employee_pid,0)>0 then (isnull(fname,'') + ' ' +isnull(mname,'') + ' ' +isnull(lname,'')) when isnull(externaluser_name,'')='' then loginusername else  externaluser_name end) as employeename,\r\n" +
                                "                                coalesce(tbl_userrole.userrolename,'') as userrolename,\r\n" +
                                "                                coalesce(modulemastername,'') as modulemastername,\r\n" +
                                "                                coalesce(branchname,'') as branchname,\r\n" +
                                "                                coalesce(departmentname,'') as departmentname,\r\n" +
                                "                                coalesce(gradename,'') as gradename,\r\n" +
                                "                                coalesce(designationname,'') as designationname,\r\n" +
                                "                                coalesce(unitname,'') as unitname,\r\n" +
                                "                                coalesce(employeecategoryname,'') as employeecategoryname,\r\n" +
                                "                                coalesce(divisionname,'') as divisionname,\r\n" +
                                "                                coalesce(projectname,'') as projectname ";

        /// <summary>
        /// Holds the data tier that every method sends its finished SQL through. The constructor
        /// sets it, so it is not null once an instance exists.
        /// </summary>
        DAL.MSDataTier dt = null;

        /// <summary>
        /// Creates the data tier for this instance, so two instances do not share a data tier.
        /// </summary>
        public TS_TimeSheetInstance()
        {
            dt = new DAL.MSDataTier();
        }

        /// <summary>
        /// Appends one query block in a fixed order: head, table clause, join clause, a resolved
        /// fragment, the numeric filter, then the closing text. Strings are immutable, so callers
        /// must assign the returned value back to their own variable. Otherwise the block is lost.
        /// SelectDataSet chains several calls this way and adds its own conditions between them.
        /// </summary>
        private static string AppendQueryBlock(string strSQL, string selectHead, string tableClause, string joinClause, int filterId, string closing)
        {
            strSQL += selectHead;
            strSQL += tableClause;
            strSQL += joinClause;
            return strSQL + StringTable.ResolveString(145072755) + filterId + closing;
        }

        #region IDao Members

        /// <summary>
        /// Builds one query chosen by the search name and returns the DataTable from
        /// ExecuteDataTable. If no branch matches, strSQL stays empty and the empty text is still
        /// passed to the data tier. errorString is set to empty first so that it is always
        /// assigned, even when fields is not a dictionary.
        /// </summary>
        DataTable IDao.SelectData(object fields, out string errorString)
        {
            string strSQL = string.Empty;
            errorString = string.Empty;

            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;
                // Every method reads the search name from the same dictionary key.
                // ValueConverter.Str is used on the value, so a missing key simply fails every
                // comparison below.
                string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);

                // This short if/else pair is separate from the chain that starts after it. When a
                // later branch matches, that branch overwrites strSQL. When none does, the value
                // set here is kept.
                if (searchName == StringTable.ResolveString(145081743))
                    strSQL = StringTable.ResolveString(145081443);
                else if (searchName == StringTable.ResolveString(145081104))
                    strSQL = StringTable.ResolveString(145081332) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);

                // Starts the main chain. Its first branch may add to its base query, depending on
                // a search-type value also taken from the dictionary.
                if (searchName == StringTable.ResolveString(145080694))
                {
                    strSQL = StringTable.ResolveString(145080655);
                    string strSearchType = ValueConverter.Str(conditions[StringTable.ResolveString(143307671)]);

                    if (strSearchType == StringTable.ResolveString(143555551))
                    {
                        strSQL += StringTable.ResolveString(145080335);
                        // Limits the query to the signed-in user by placing Users.UserID directly
                        // in the text.
                        strSQL = strSQL + StringTable.ResolveString(145084284) + Users.UserID + StringTable.ResolveString(143554301);
                    }
                    else if (strSearchType == StringTable.ResolveString(145084248))
                    {
                        // Uses an integer read from a different key than the user id above.
                        // ValueConverter.Int turns whatever the caller stored there into a number
                        // before it is concatenated.
                        strSQL = strSQL + StringTable.ResolveString(145084195) + ValueConverter.Int(conditions[StringTable.ResolveString(145032996)]) + StringTable.ResolveString(143551607);
                    }
                }
                else if (searchName == StringTable.ResolveString(145035255))
                {
                    // Combines the current user's id with an integer from the dictionary in one
                    // statement, so the result depends on both who is signed in and the caller's
                    // filter.
                    strSQL = StringTable.ResolveString(145084304) + Users.UserID + StringTable.ResolveString(145083665) + ValueConverter.Int(conditions[StringTable.ResolveString(143167736)]);
                }
                else if (searchName == StringTable.ResolveString(143167496))
                {
                    // Passes the text value through StrDBSafe before placing it between the two
                    // resolved fragments.
                    strSQL = StringTable.ResolveString(145083808) + ValueConverter.StrDBSafe(conditions[StringTable.ResolveString(143167515)]) + StringTable.ResolveString(145083444);
                }
                else if (searchName == StringTable.ResolveString(145083409))
                {
                    strSQL = StringTable.ResolveString(145083620);
                }
                else if (searchName == StringTable.ResolveString(145083227))
                {
                    strSQL = StringTable.ResolveString(145025594) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
                }
                else if (searchName == StringTable.ResolveString(144971873))
                {
                    strSQL = StringTable.ResolveString(145083188) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145083390);
                }
                else if (searchName == StringTable.ResolveString(143167726))
                {
                    strSQL = StringTable.ResolveString(145083310) + ValueConverter.Int(conditions[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(145082996);
                }
                else if (searchName == StringTable.ResolveString(145014157))
                {
                    // Builds the statement in two steps: a head with the integer filter, then a
                    // fixed tail fragment.
                    strSQL = StringTable.ResolveString(145082953) + ValueConverter.Int(conditions[StringTable.ResolveString(143167736)]);
                    strSQL += StringTable.ResolveString(145083067);
                }
                else if (searchName == StringTable.ResolveString(145083025))
                {
                    // A two-pass branch. The first query runs here to get source rows, and a
                    // second query is then built from those rows.
                    strSQL = StringTable.ResolveString(145082728) + ValueConverter.Str(conditions[StringTable.ResolveString(145082756)]) + StringTable.ResolveString(143290113);

                    // If this lookup returns null or no rows, strSQL is not cleared. The same
                    // lookup text then runs again at the end of the method, and its result is
                    // returned.
                    DataTable dtSource = dt.ExecuteDataTable(strSQL, out errorString);
                    if (dtSource != null && dtSource.Rows.Count > 0)
                    {
                        // Clears strSQL so that the generated per-row statements replace the
                        // lookup query instead of being appended to it.
                        strSQL = string.Empty;
                        string strUnion = string.Empty;

                        // Each source row adds its own statements, with the loop index j written
                        // into the text as a unique suffix. For example, three rows produce
                        // suffixes 0, 1 and 2, each paired with that row's id.
                        for (int j = 0; j < dtSource.Rows.Count; j++)
                        {
                            int rowId = ValueConverter.Int(dtSource.Rows[j][StringTable.ResolveString(143324020)]);

                            strSQL = strSQL + StringTable.ResolveString(145082774) + j + StringTable.ResolveString(145082477) + j + StringTable.ResolveString(145082403);
                            strSQL = strSQL + StringTable.ResolveString(145082418) + j + StringTable.ResolveString(145082381) + rowId +
                                StringTable.ResolveString(145082517) + j + StringTable.ResolveString(145086291) + rowId + StringTable.ResolveString(143290360);

                            // Adds the separator fragment only between entries. The first entry
                            // starts with an empty strUnion, so three rows give two separators.
                            if (!ValueConverter.IsBlank(strUnion))
                            {
                                strUnion += StringTable.ResolveString(143073165);
                            }
                            strUnion = strUnion + StringTable.ResolveString(145086425) + ValueConverter.Str(dtSource.Rows[j][StringTable.ResolveString(143143165)]) +
                                StringTable.ResolveString(145086379) + j + StringTable.ResolveString(145086039) + j + StringTable.ResolveString(145086157);
                        }
                        // The joined per-row fragments come after all the per-row statements, so
                        // the combined text runs as one batch.
                        strSQL += strUnion;
                    }
                }
                else if (searchName == StringTable.ResolveString(145086096))
                {
                    strSQL = StringTable.ResolveString(145085807);
                }
                else if (searchName == StringTable.ResolveString(143224770))
                {
                    // Lowercases the search type before comparing it, so the comparisons below
                    // only match resolved values written in lower case. The integer filter is read
                    // once and reused in every fragment.
                    string strSearchType = ValueConverter.Str(conditions[StringTable.ResolveString(143224753)]).ToLower();
                    int filterId = ValueConverter.Int(conditions[StringTable.ResolveString(143224743)]);

                    if (strSearchType == StringTable.ResolveString(145094585))
                    {
                        // The same filterId goes into four places. The branches below reuse this
                        // pattern with different head, middle and tail fragments.
                        strSQL = StringTable.ResolveString(145085546);
                        strSQL = strSQL + StringTable.ResolveString(145085675) + filterId + StringTable.ResolveString(145085233);
                        strSQL = strSQL + StringTable.ResolveString(145085430) + filterId + StringTable.ResolveString(145085119);
                        strSQL = strSQL + StringTable.ResolveString(145084782) + filterId + StringTable.ResolveString(143331888);
                        strSQL = strSQL + StringTable.ResolveString(145084518) + filterId + StringTable.ResolveString(143331888);
                        strSQL += StringTable.ResolveString(145088361);
                    }
                    else if (strSearchType == StringTable.ResolveString(143221603))
                    {
                        // Both sides are lowercased here, so this comparison ignores case. It
                        // switches between two query shapes.
                        if (ValueConverter.Str(conditions[StringTable.ResolveString(143385523)]).ToLower() == StringTable.ResolveString(145088462).ToLower())
                        {
                            strSQL = StringTable.ResolveString(145085546);
                            strSQL = strSQL + StringTable.ResolveString(145085675) + filterId + StringTable.ResolveString(145085233);
                            // Differs from the first search-type branch only in the fragment after
                            // the second filterId.
                            strSQL = strSQL + StringTable.ResolveString(145085430) + filterId + StringTable.ResolveString(145088466);
                            strSQL = strSQL + StringTable.ResolveString(145084782) + filterId + StringTable.ResolveString(143331888);
                            strSQL = strSQL + StringTable.ResolveString(145084518) + filterId + StringTable.ResolveString(143331888);
                            strSQL += StringTable.ResolveString(145088361);
                        }
                        else
                        {
                            strSQL = StringTable.ResolveString(145088419);
                            strSQL = strSQL + StringTable.ResolveString(145085675) + filterId + StringTable.ResolveString(145085233);
                            strSQL = strSQL + StringTable.ResolveString(145085430) + filterId + StringTable.ResolveString(145088466);
                            strSQL = strSQL + StringTable.ResolveString(145088046) + filterId + StringTable.ResolveString(143331888);
                            strSQL = strSQL + StringTable.ResolveString(145087834) + filterId + StringTable.ResolveString(143331888);
                            strSQL += StringTable.ResolveString(145087527);
                        }
                    }
                    else if (strSearchType == StringTable.ResolveString(143221915))
                    {
                        // Matches the else-branch above fragment for fragment, except for the
                        // final tail appended at the end.
                        strSQL = StringTable.ResolveString(145088419);
                        strSQL = strSQL + StringTable.ResolveString(145085675) + filterId + StringTable.ResolveString(145085233);
                        strSQL = strSQL + StringTable.ResolveString(145085430) + filterId + StringTable.ResolveString(145088466);
                        strSQL = strSQL + StringTable.ResolveString(145088046) + filterId + StringTable.ResolveString(143331888);
                        strSQL = strSQL + StringTable.ResolveString(145087834) + filterId + StringTable.ResolveString(143331888);
                        strSQL += StringTable.ResolveString(145087649);
                    }
                }
                else if (searchName == StringTable.ResolveString(145087233))
                {
                    // Places one integer from the dictionary between two resolved fragments.
                    strSQL = StringTable.ResolveString(145087250) + ValueConverter.Int(conditions[StringTable.ResolveString(144970456)]) + StringTable.ResolveString(145087030);
                }
                else if (searchName == StringTable.ResolveString(145087206))
                {
                    strSQL = StringTable.ResolveString(145087217);
                }

                // Runs whatever text the branches produced. All branches in the chain end up here.
                return dt.ExecuteDataTable(strSQL, out errorString);
            }

            return null;
        }

        /// <summary>
        /// Builds a query chosen by the search name and returns the DataSet from ExecuteDataSet. It
        /// follows the same dispatch pattern as SelectData, but the text may hold several
        /// result-producing blocks.
        /// </summary>
        DataSet IDao.SelectDataSet(object fields, out string errorString)
        {
            string strSQL = string.Empty;
            errorString = string.Empty;

            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;
                string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);

                if (searchName == StringTable.ResolveString(145087154))
                {
                    strSQL = StringTable.ResolveString(145087121);
                    strSQL = strSQL + StringTable.ResolveString(145086725) + ValueConverter.Int(conditions[StringTable.ResolveString(143171510)]);
                    // Scopes the query by the signed-in user's company as well as the integer from
                    // the dictionary.
                    strSQL = strSQL + StringTable.ResolveString(145086926) + Users.CompanyID;
                }
                else if (searchName == StringTable.ResolveString(145014157))
                {
                    strSQL = StringTable.ResolveString(145086500);
                    strSQL += StringTable.ResolveString(145086699);
                    strSQL += StringTable.ResolveString(145074023);
                }
                else if (searchName == StringTable.ResolveString(145074070))
                {
                    // These head and join fragments are shared by every block built in this
                    // branch. Only the table clause, the closing text and the trailing condition
                    // differ from block to block.
                    string selectHead = StringTable.ResolveString(145073767);
                    string joinClause = StringTable.ResolveString(143781811);
                    string strSearchType = ValueConverter.Str(conditions[StringTable.ResolveString(143307671)]).ToLower();
                    int filterId = ValueConverter.Int(conditions[StringTable.ResolveString(143167736)]);
                    strSQL = string.Empty;

                    // When the search type matches, seven blocks are built, and each is followed
                    // by a condition on moduleId. Otherwise five blocks are built, each followed
                    // by a condition on Users.UserID.
                    if (strSearchType == StringTable.ResolveString(145072744))
                    {
                        int moduleId = ValueConverter.Int(conditions[StringTable.ResolveString(145032996)]);

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(143781228), joinClause, filterId, StringTable.ResolveString(145072680));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;
                        // Adds an extra condition on the current user only to the first block, and
                        // only when moduleId differs from Users.UserID. When the two are equal,
                        // the block carries just the moduleId condition.
                        if (moduleId != Users.UserID)
                        {
                            strSQL = strSQL + StringTable.ResolveString(144626755) + Users.UserID;
                        }

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(143781228), joinClause, filterId, StringTable.ResolveString(145072887));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072495), joinClause, filterId, StringTable.ResolveString(145072422));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072495), joinClause, filterId, StringTable.ResolveString(145072558));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072182), joinClause, filterId, StringTable.ResolveString(145072361));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072182), joinClause, filterId, StringTable.ResolveString(145076081));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145076217), joinClause, filterId, StringTable.ResolveString(145076142));
                        strSQL = strSQL + StringTable.ResolveString(143711084) + moduleId;
                        // After the last block, a second condition on moduleId is added, using the
                        // fragment the else-branch pairs with Users.UserID.
                        strSQL = strSQL + StringTable.ResolveString(143781357) + moduleId;
                    }
                    else
                    {
                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(143781228), joinClause, filterId, StringTable.ResolveString(145072887));
                        strSQL = strSQL + StringTable.ResolveString(143781357) + Users.UserID;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072495), joinClause, filterId, StringTable.ResolveString(145075818));
                        strSQL = strSQL + StringTable.ResolveString(143781357) + Users.UserID;
                        // This extra fragment follows only the second and fourth blocks in this
                        // branch.
                        strSQL += StringTable.ResolveString(144375754);

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072182), joinClause, filterId, StringTable.ResolveString(145072361));
                        strSQL = strSQL + StringTable.ResolveString(143781357) + Users.UserID;

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072495), joinClause, filterId, StringTable.ResolveString(145075727));
                        strSQL = strSQL + StringTable.ResolveString(143781357) + Users.UserID;
                        strSQL += StringTable.ResolveString(144375754);

                        strSQL = AppendQueryBlock(strSQL, selectHead, StringTable.ResolveString(145072182), joinClause, filterId, StringTable.ResolveString(145076081));
                        strSQL = strSQL + StringTable.ResolveString(143781357) + Users.UserID;
                    }
                }
                else if (searchName == StringTable.ResolveString(143224726))
                {
                    // Puts two integers from different keys into the statement, in the order the
                    // fragments expect.
                    strSQL = StringTable.ResolveString(145075875) + ValueConverter.Int(conditions[StringTable.ResolveString(143171456)]) + StringTable.ResolveString(145019930);
                    strSQL = strSQL + StringTable.ResolveString(145075059) + ValueConverter.Int(conditions[StringTable.ResolveString(143222503)]);
                }
                else if (searchName == StringTable.ResolveString(143224398))
                {
                    // Every date in this branch uses one format string. DateTime.Now is read again
                    // for each insertion, so all the values reflect the server's local time while
                    // the text is built.
                    string dateFormat = StringTable.ResolveString(143270829);

                    strSQL = strSQL + StringTable.ResolveString(145075108) + DateTime.Now.ToString(dateFormat) +
                        StringTable.ResolveString(145074483) + DateTime.Now.ToString(dateFormat) + StringTable.ResolveString(145074629);
                    strSQL = strSQL + StringTable.ResolveString(145074567) + DateTime.Now.ToString(dateFormat) +
                        StringTable.ResolveString(145074483) + DateTime.Now.ToString(dateFormat) + StringTable.ResolveString(142947061);

                    // Prefixes the caller's text value with a resolved fragment. The combined
                    // filter is then placed inside the next statement.
                    string strFilter = StringTable.ResolveString(145077542) + ValueConverter.Str(conditions[StringTable.ResolveString(143224354)]);

                    strSQL = strSQL + StringTable.ResolveString(145077546) + strFilter + StringTable.ResolveString(145077508) +
                        DateTime.Now.ToString(dateFormat) + StringTable.ResolveString(145077287);
                    strSQL = strSQL + StringTable.ResolveString(145077476) + ValueConverter.Int(conditions[StringTable.ResolveString(143378007)]);
                }

                // Runs the built text. A search name that matches no branch sends an empty string
                // to ExecuteDataSet.
                return dt.ExecuteDataSet(strSQL, out errorString);
            }
            return null;
        }

        /// <summary>
        /// Runs a single statement through GetExecuteScalar and returns its scalar result converted
        /// with ValueConverter.Int. When fields is not a dictionary or the search name does not
        /// match, strSQL is empty and that empty text is still executed.
        /// </summary>
        int IDao.InsertData(object fields, out string errorString)
        {
            errorString = string.Empty;
            String strSQL = string.Empty;
            int newtimesheetinstancepid = 0;

            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;

                if (ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145077022))
                {
                    // Picks the statement shape from the integer under this key. A positive value
                    // goes into the statement together with the text value, and zero or less uses
                    // the other shape with the text value alone.
                    if (ValueConverter.Int(conditions[StringTable.ResolveString(145077240)]) > 0)
                    {
                        strSQL = strSQL + StringTable.ResolveString(145077215) + ValueConverter.StrDBSafe(conditions[StringTable.ResolveString(145076805)]) +
                            StringTable.ResolveString(143282923) + ValueConverter.Int(conditions[StringTable.ResolveString(145077240)]) + StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        strSQL = strSQL + StringTable.ResolveString(145076825) + ValueConverter.StrDBSafe(conditions[StringTable.ResolveString(145076805)]) + StringTable.ResolveString(143273497);
                    }
                }
            }

            newtimesheetinstancepid = ValueConverter.Int(dt.GetExecuteScalar(strSQL, out errorString));
            return newtimesheetinstancepid;
        }

        /// <summary>
        /// Runs the statement built for the search name through UpdateDB and returns its integer
        /// result. As in InsertData, the call runs even when no branch set strSQL.
        /// </summary>
        int IDao.UpdateData(object fields, out string errorString)
        {
            errorString = string.Empty;
            String strSQL = string.Empty;
            int iReturn = 0;

            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;
                string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);

                if (searchName == StringTable.ResolveString(145076974))
                {
                    // Combines the StrDBSafe text value with two integers, in the order the
                    // resolved fragments expect.
                    strSQL = StringTable.ResolveString(145076936) + ValueConverter.StrDBSafe(conditions[StringTable.ResolveString(145076805)]) +
                        StringTable.ResolveString(145076885) + ValueConverter.Int(conditions[StringTable.ResolveString(145077240)]) +
                        StringTable.ResolveString(145076597) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
                }
                else if (searchName == StringTable.ResolveString(145076563) || searchName == StringTable.ResolveString(145076522))
                {
                    strSQL = strSQL + StringTable.ResolveString(145076493) + ValueConverter.Str(conditions[StringTable.ResolveString(145076682)]) +
                        StringTable.ResolveString(145076661) + ValueConverter.Str(conditions[StringTable.ResolveString(145076628)]);

                    // CheckRecordExist stores either a date or string.Empty under this key. When
                    // the value is blank, the date under the other key is used instead. Both paths
                    // format the date with the same resolved format.
                    if (!ValueConverter.IsBlank(conditions[StringTable.ResolveString(143167701)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(145076341) + ValueConverter.Date(conditions[StringTable.ResolveString(143167701)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143273497);
                    }
                    else
                    {
                        strSQL = strSQL + StringTable.ResolveString(145076341) + ValueConverter.Date(conditions[StringTable.ResolveString(144805385)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143273497);
                    }

                    // Appends schedule statements produced by TimeSheet.GetScheduleSql from an
                    // integer, two dates and the whole dictionary, so that helper can read further
                    // keys itself.
                    strSQL += EasyPay.Core.TimeSheet.GetScheduleSql(ValueConverter.Int(conditions[StringTable.ResolveString(145059511)]),
                        ValueConverter.Date(conditions[StringTable.ResolveString(144805381)]),
                        ValueConverter.Date(conditions[StringTable.ResolveString(144805385)]), conditions);
                }
                else if (searchName == StringTable.ResolveString(145014157))
                {
                    // Uses the caller's text from this key directly as the statement. The same key
                    // supplies extra conditions in SelectObject.
                    strSQL = ValueConverter.Str(conditions[StringTable.ResolveString(143334080)]);
                }
                else if (searchName == StringTable.ResolveString(145076228))
                {
                    strSQL = StringTable.ResolveString(145076253);
                    // Requires a DataTable under this key. The direct cast assumes the caller
                    // stored one, and the loop reads three integer columns from each row.
                    DataTable dtRows = (DataTable)conditions[StringTable.ResolveString(143170551)];

                    // Each row adds two statements. The first carries the row's three integers and
                    // the current time, and the second is keyed by the row's first integer, so N
                    // rows give 2N statements after the header fragment.
                    for (int j = 0; j < dtRows.Rows.Count; j++)
                    {
                        strSQL += StringTable.ResolveString(145076465);
                        strSQL = strSQL + StringTable.ResolveString(145080168) + ValueConverter.Int(dtRows.Rows[j][StringTable.ResolveString(143170296)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(dtRows.Rows[j][StringTable.ResolveString(143184754)]) +
                            StringTable.ResolveString(143331851) + ValueConverter.Int(dtRows.Rows[j][StringTable.ResolveString(143170260)]) +
                            StringTable.ResolveString(143170806) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143333937);
                        strSQL += StringTable.ResolveString(145080184);
                        strSQL = strSQL + StringTable.ResolveString(145080098) + ValueConverter.Int(dtRows.Rows[j][StringTable.ResolveString(143170296)]);
                    }
                }
            }

            iReturn = dt.UpdateDB(strSQL, out errorString);
            return iReturn;
        }

        /// <summary>
        /// Unlike the other methods, this casts fields directly with no type check, so the argument
        /// must be a HybridDictionary. The built text runs through UpdateDB, and its integer result
        /// is returned.
        /// </summary>
        int IDao.DeleteData(object fields, out string errorString)
        {
            errorString = string.Empty;
            HybridDictionary conditions = (HybridDictionary)fields;
            string strSQL = string.Empty;
            string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);

            if (searchName == StringTable.ResolveString(145079887))
            {
                strSQL = StringTable.ResolveString(145079853) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
            }
            else if (searchName == StringTable.ResolveString(145080052))
            {
                // Uses the same integer id in two consecutive statements, so one call affects two
                // sets of rows.
                strSQL = StringTable.ResolveString(145080013) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
                strSQL = strSQL + StringTable.ResolveString(145079957) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
            }
            else if (searchName == StringTable.ResolveString(145079570))
            {
                // The text value is inserted unchanged into five statements. Each statement pairs
                // it with its own head fragment and closing fragment.
                string strValue = ValueConverter.Str(conditions[StringTable.ResolveString(143294856)]);

                strSQL = string.Empty;
                strSQL = strSQL + StringTable.ResolveString(145079784) + strValue + StringTable.ResolveString(143281524);
                strSQL = strSQL + StringTable.ResolveString(145079374) + strValue + StringTable.ResolveString(143554301);
                strSQL = strSQL + StringTable.ResolveString(145079307) + strValue + StringTable.ResolveString(143290360);
                strSQL = strSQL + StringTable.ResolveString(145079448) + strValue + StringTable.ResolveString(143290360);
                strSQL = strSQL + StringTable.ResolveString(145079079) + strValue + StringTable.ResolveString(143290360);
            }

            return dt.UpdateDB(strSQL, out errorString);
        }

        /// <summary>
        /// Answers an existence question chosen by the search name, usually by passing the built
        /// query to dt.checkloginexist. One branch instead runs its queries directly, returns
        /// early, and writes results into the caller's dictionary.
        /// </summary>
        bool IDao.CheckRecordExist(object fields, out string errorString)
        {
            errorString = string.Empty;
            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;
                string strSQL = string.Empty;
                string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);

                if (searchName == StringTable.ResolveString(145077022))
                {
                    // Runs the StrDBSafe text value through the check. This search name is the
                    // same one InsertData handles.
                    strSQL = StringTable.ResolveString(145079066) + ValueConverter.StrDBSafe(conditions[StringTable.ResolveString(145076805)]) + StringTable.ResolveString(143288107);
                }
                else if (searchName == StringTable.ResolveString(145076522) || searchName == StringTable.ResolveString(145076563))
                {
                    // Builds the first lookup by integer id. That text is used in two ways: it
                    // runs directly below, or it falls through to checkloginexist when the
                    // condition that follows is false.
                    strSQL = StringTable.ResolveString(145079199) + ValueConverter.Int(conditions[StringTable.ResolveString(145059511)]) + StringTable.ResolveString(145078988);

                    // Unless this text value equals the resolved value, the method sets a flag key
                    // to true in the caller's dictionary. It then answers from its own queries.
                    if (ValueConverter.Str(conditions[StringTable.ResolveString(143263518)]) != StringTable.ResolveString(143380346))
                    {
                        conditions[StringTable.ResolveString(145078960)] = true;

                        DataTable dtTimesheetDetails = dt.ExecuteDataTable(strSQL, out errorString);

                        if (dtTimesheetDetails != null && dtTimesheetDetails.Rows.Count > 0)
                        {
                            // When a row exists, the incoming date is compared with the row's
                            // date. If the incoming date is later, the row's date is stored under
                            // the key UpdateData reads, and the method returns false. An equal or
                            // earlier date returns true.
                            if (ValueConverter.Date(conditions[StringTable.ResolveString(144805385)]) > ValueConverter.Date(dtTimesheetDetails.Rows[0][StringTable.ResolveString(143171043)]))
                            {
                                conditions[StringTable.ResolveString(143167701)] = ValueConverter.Date(dtTimesheetDetails.Rows[0][StringTable.ResolveString(143171043)]);
                                return false;
                            }
                            return true;
                        }

                        // No row was found for the id, so a second lookup runs with the same id
                        // and the incoming date in the resolved date format.
                        strSQL = StringTable.ResolveString(145078919) + ValueConverter.Int(conditions[StringTable.ResolveString(145059511)]) +
                            StringTable.ResolveString(145078533) + ValueConverter.Date(conditions[StringTable.ResolveString(144805385)]).ToString(StringTable.ResolveString(143288094)) +
                            StringTable.ResolveString(145078761);

                        dtTimesheetDetails = dt.ExecuteDataTable(strSQL, out errorString);
                        // Stores the found date, or string.Empty when nothing matched. Either way
                        // the method returns false, and UpdateData then takes its date from this
                        // key or falls back to the other date key.
                        if (dtTimesheetDetails != null && dtTimesheetDetails.Rows.Count > 0)
                        {
                            conditions[StringTable.ResolveString(143167701)] = ValueConverter.Date(dtTimesheetDetails.Rows[0][StringTable.ResolveString(143171043)]);
                        }
                        else
                        {
                            conditions[StringTable.ResolveString(143167701)] = string.Empty;
                        }
                        return false;
                    }

                    // On the path that skips the direct queries, the key is cleared so that
                    // UpdateData does not pick up a date left from an earlier call.
                    conditions[StringTable.ResolveString(143167701)] = string.Empty;
                }
                else if (searchName == StringTable.ResolveString(145079887))
                {
                    strSQL = StringTable.ResolveString(145078750) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]);
                }
                else if (searchName == StringTable.ResolveString(145080052))
                {
                    // Joins two checks on the same id with the separator fragment SelectData uses
                    // between its per-row entries. Both checks use the same closing fragment.
                    strSQL = StringTable.ResolveString(145078353) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    strSQL += StringTable.ResolveString(143073165);
                    strSQL = strSQL + StringTable.ResolveString(145078410) + ValueConverter.Int(conditions[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                }

                // Passes the final text to checkloginexist and returns its answer. A search name
                // that matches no branch passes an empty string.
                return dt.checkloginexist(strSQL, out errorString);
            }
            return false;
        }

        /// <summary>
        /// Returns a DataTable as an object, or null when fields is not a dictionary. The search
        /// name chooses the query, and a page-type value read from the dictionary selects further
        /// clauses.
        /// </summary>
        object IDao.SelectObject(object fields, out string errorString)
        {
            errorString = string.Empty;
            if (fields is HybridDictionary)
            {
                HybridDictionary conditions = (HybridDictionary)fields;
                string strSQL = string.Empty;
                string searchName = ValueConverter.Str(conditions[StringTable.ResolveString(143289925)]);
                string strPageType = ValueConverter.Str(conditions[StringTable.ResolveString(145064845)]);

                if (searchName == StringTable.ResolveString(142714017))
                {
                    bool bxon;
                    // When the my-timesheet flag is set, bxon is forced to false. Both the head
                    // fragment and the tail fragment chosen from bxon below then take their
                    // non-bxon form.
                    bool isMyTimeSheet = ValueConverter.Bool(conditions[StringTable.ResolveString(145065755)]);

                    bxon = ValueConverter.Bool(conditions[StringTable.ResolveString(145065733)]);

                    if (isMyTimeSheet)
                    {
                        bxon = false;
                    }

                    // The Replace chain turns one marker into another, strips a third string, and
                    // then turns every second marker back into the first. Text that was the first
                    // marker therefore survives the strip, provided the second marker holds none
                    // of the stripped text.
                    strSQL = StringTable.ResolveString(145065963) +
                        (bxon ? StringTable.ResolveString(143786688) : StringTable.ResolveString(143786521)) +
                        StringTable.ResolveString(145065258) +
                        QueryConstants.sqlPlus.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144395720))
                            .Replace(StringTable.ResolveString(143319759), string.Empty)
                            .Replace(StringTable.ResolveString(144395720), StringTable.ResolveString(144320793)) +
                        StringTable.ResolveString(145065466);

                    // The id filter counts as set only when the key exists and its value is not
                    // blank. The filter is applied twice, once right after the head and once after
                    // the caller's extra conditions.
                    bool hasIdFilter = conditions.Contains(StringTable.ResolveString(145064736)) && !ValueConverter.IsBlank(conditions[StringTable.ResolveString(145064736)]);

                    if (hasIdFilter)
                    {
                        strSQL = strSQL + StringTable.ResolveString(145064756) + ValueConverter.Int(conditions[StringTable.ResolveString(145064736)]);
                    }

                    strSQL += StringTable.ResolveString(143227912);

                    // This fragment is added only when the flag is false and the page type is not
                    // the one handled next, so the two additions never occur together.
                    if (!ValueConverter.Bool(conditions[StringTable.ResolveString(145064883)]) && strPageType != StringTable.ResolveString(145058933))
                    {
                        strSQL += StringTable.ResolveString(145064850);
                    }

                    if (strPageType == StringTable.ResolveString(145058933))
                    {
                        strSQL += StringTable.ResolveString(145064569);
                    }

                    if (strPageType == StringTable.ResolveString(145058036))
                    {
                        strSQL += StringTable.ResolveString(145064484);
                    }

                    // Inserts the caller's text value unchanged. QueryConstants.condPlus is added
                    // only outside my-timesheet mode, and the bxon fragment only when bxon stayed
                    // true.
                    strSQL = strSQL + StringTable.ResolveString(145064450) + ValueConverter.Str(conditions[StringTable.ResolveString(144657565)]) +
                        StringTable.ResolveString(143290360) + (isMyTimeSheet ? string.Empty : QueryConstants.condPlus) +
                        StringTable.ResolveString(143290360) + (bxon ? StringTable.ResolveString(145064667) : string.Empty) +
                        StringTable.ResolveString(143331888);

                    if (ValueConverter.Bool(conditions[StringTable.ResolveString(145064883)]))
                    {
                        strSQL += StringTable.ResolveString(145064579);
                    }

                    // For this page type, the caller's extra conditions are followed by
                    // QueryConstants.ModuleCondition. In my-timesheet mode a filter on
                    // Users.ModuleName is added as well. Other page types get the extra conditions
                    // alone.
                    if (strPageType == StringTable.ResolveString(145058933))
                    {
                        strSQL = strSQL + ValueConverter.Str(conditions[StringTable.ResolveString(143334080)]) + QueryConstants.ModuleCondition +
                            (isMyTimeSheet ? StringTable.ResolveString(144406777) + Users.ModuleName + StringTable.ResolveString(143288107) : string.Empty);
                    }
                    else
                    {
                        strSQL += ValueConverter.Str(conditions[StringTable.ResolveString(143334080)]);
                    }

                    if (hasIdFilter)
                    {
                        strSQL = strSQL + StringTable.ResolveString(145064279) + ValueConverter.Int(conditions[StringTable.ResolveString(145064736)]) + StringTable.ResolveString(143290360);
                    }

                    // This page type also scopes the result to the signed-in user's company.
                    if (strPageType == StringTable.ResolveString(145058036))
                    {
                        strSQL = strSQL + StringTable.ResolveString(143058449) + Users.CompanyID;
                    }

                    if (conditions.Contains(StringTable.ResolveString(145064411)) && !ValueConverter.IsBlank(conditions[StringTable.ResolveString(145064411)]))
                    {
                        // The dictionary supplies a session key name, and the value stored under
                        // that name in the session becomes the filter text. It is used only when
                        // it is not blank and differs from one resolved value, and it is inserted
                        // three times.
                        string strchr = ValueConverter.Str(EasyPay.Utils.SessionValue.GetSessionValue(ValueConverter.Str(conditions[StringTable.ResolveString(145064411)])));

                        if (!ValueConverter.IsBlank(strchr) && strchr != StringTable.ResolveString(144446586))
                        {
                            strSQL = strSQL + StringTable.ResolveString(145064364) + strchr + StringTable.ResolveString(145063958) + strchr +
                                StringTable.ResolveString(145064150) + strchr + StringTable.ResolveString(145067979);
                        }
                    }
                }
                else if (searchName == StringTable.ResolveString(145067524))
                {
                    // For the page type excluded here, and for any page type matching neither
                    // inner branch, strSQL stays empty and the empty text is executed.
                    if (strPageType != StringTable.ResolveString(145067536))
                    {
                        if (strPageType == StringTable.ResolveString(145067745))
                        {
                            string strNotInClause = string.Empty;
                            string strNotIncludeRoles = ValueConverter.Str(conditions[StringTable.ResolveString(143151819)]);

                            // An empty role list is replaced by a resolved default. The length
                            // check that follows skips the not-in clause only if that default is
                            // itself empty.
                            if (strNotIncludeRoles.Length == 0)
                            {
                                strNotIncludeRoles = StringTable.ResolveString(143288186);
                            }
                            if (strNotIncludeRoles.Length > 0)
                            {
                                strNotInClause = StringTable.ResolveString(145067760) + strNotIncludeRoles + StringTable.ResolveString(143290360);
                            }

                            strSQL = StringTable.ResolveString(145067730) + Users.CompanyID + StringTable.ResolveString(145067362) + QueryConstants.ModuleCondition + strNotInClause;
                        }
                        else if (strPageType == StringTable.ResolveString(145067144))
                        {
                            string strExtra = string.Empty;
                            // When the flag is set, an extra fragment goes inside the role filter.
                            // The filter itself is added only when the caller supplied a non-empty
                            // role list.
                            if (ValueConverter.Bool(conditions[StringTable.ResolveString(145066853)]))
                            {
                                strExtra = StringTable.ResolveString(144493862);
                            }

                            string strRoleFilter = string.Empty;
                            string strRoles = ValueConverter.Str(conditions[StringTable.ResolveString(143151819)]);

                            if (strRoles.Length > 0)
                            {
                                strRoleFilter = StringTable.ResolveString(145066878) + strExtra + StringTable.ResolveString(144234329) + strRoles + StringTable.ResolveString(143290113);
                            }

                            // Scopes this query by company, current user and module name, and
                            // places the optional role filter before the closing fragment.
                            strSQL = StringTable.ResolveString(145067730) + Users.CompanyID + StringTable.ResolveString(145066844) + Users.UserID +
                                StringTable.ResolveString(144403436) + Users.ModuleName + StringTable.ResolveString(143274813) + strRoleFilter +
                                StringTable.ResolveString(145066526);
                        }
                    }
                }
                else if (searchName == StringTable.ResolveString(145066697))
                {
                    // Combines the signed-in user's company with one integer taken from the
                    // dictionary.
                    strSQL = StringTable.ResolveString(145066663) + Users.CompanyID + StringTable.ResolveString(145066367) + ValueConverter.Int(conditions[StringTable.ResolveString(145066327)]);
                }

                // Runs the built text. All branches return the data tier's DataTable through this
                // line.
                return dt.ExecuteDataTable(strSQL, out errorString);
            }
            return null;
        }

        #endregion
    }
}
