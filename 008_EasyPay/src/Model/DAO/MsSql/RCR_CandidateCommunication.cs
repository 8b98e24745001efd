/*
 * Reads and writes candidate communication records by building SQL text and running it through a
 * single MSDataTier instance. Every entry point takes a HybridDictionary whose METHOD.CD value
 * picks a branch; the other inputs are read by resolved string keys and passed through
 * ValueConverter before being joined into the SQL. Selects return a DataSet or DataTable, inserts
 * return a scalar or an affected count, and updates, deletes and existence checks go through
 * UpdateDB or checkloginexist. When the parameter is not a HybridDictionary, or no branch matches,
 * the selects fall back to empty SQL or null and the writes to 0 or false. Several statements are
 * scoped by Users.CompanyID rather than by a dictionary value.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Text;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers can reach them only through an IDao
    /// reference, not through a RCR_CandidateCommunication variable.
    /// </summary>
    public class RCR_CandidateCommunication : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per DAO instance, shared by every method below; each call passes it
        /// finished SQL and receives its error text through errorMessage.
        /// </summary>
        private MSDataTier oDataSet = new MSDataTier();
        public RCR_CandidateCommunication()
        {
        }
        /// <summary>
        /// szSQL stays empty unless one of the two method codes matches, and it is still handed to
        /// ExecuteDataSet at the end.
        /// </summary>
        DataSet IDao.SelectDataSet(object parameter, out String errorMessage)
        {
            String szSQL = String.Empty;
            errorMessage = String.Empty;

            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;

                // The same method code also selects the insert and update branches further down,
                // so one caller value drives the select, the write and the rewrite.
                if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145712864))
                {
                    String szCriteria = String.Empty;
                    String szCriteriaManager = String.Empty;
                    // Prepare Sql Condition
                    String szCriteriaKeyword = String.Empty;
                    String szCondSort = String.Empty;

                    // With the flag set, key 145665129 holds a team string of parts joined by
                    // "!xSx!", and each part is decrypted separately. For "A!xSx!B", teamArr has
                    // two items, first = Decrypt("A") and second = Decrypt("B"). With no
                    // separator, second stays empty.
                    if (ValueConverter.Bool(dicParam[StringTable.ResolveString(145712835)]))
                    {
                        string[] teamArr = ValueConverter.Str(dicParam[StringTable.ResolveString(145665129)]).Split(new string[] { "!xSx!" }, StringSplitOptions.None);
                        string first = string.Empty;
                        string second = string.Empty;

                        if (teamArr.Length > 0)
                        {
                            first = ValueConverter.Decrypt(teamArr[0]);
                        }

                        if (teamArr.Length > 1)
                        {
                            second = ValueConverter.Decrypt(teamArr[1]);
                        }

                        // LastIndexOf returns -1 when a text is absent, so the trailing ", "
                        // segment is cut only if ", " occurs after the other resolved marker.
                        // Example with the marker absent: for "1, 2, 3", the last ", " is at index
                        // 4, which is greater than -1, so first becomes "1, 2".
                        if (first.LastIndexOf(", ") > first.LastIndexOf(StringTable.ResolveString(143290113)))
                        {
                            first = first.Substring(0, first.LastIndexOf(", "));
                        }

                        first = "( '" + first + "' )";
                        // The second decrypted part is appended only when it is non-blank after
                        // trimming; otherwise the closing parenthesis directly follows the first
                        // part.
                        if (second.Trim().Length > 0)
                        {
                            first = first + " or '" + second;
                        }
                        first += ")";
                        // When this branch runs, szCriteria stays empty. The else branch leaves
                        // szCriteriaManager empty instead, so only one of the two ever contributes
                        // text where both are concatenated below.
                        szCriteriaManager = first;
                    }
                    else
                    {
                        // Outside the team path, the same key is treated as plain text and escaped
                        // with StrDBSafe, not decrypted.
                        szCriteria = StringTable.ResolveString(145712416) + ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(143290113);
                    }

                    // This default fragment is kept whenever the 145712624 value is zero, negative
                    // or not numeric. A positive value replaces it with one of two conditions, and
                    // only the second of those also pins MJ.CandidateID to that value.
                    String szJobCondition = " and (";
                    if (ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]) > 0)
                    {
                        if (ValueConverter.Str(dicParam[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145712605))
                        {
                            szJobCondition = StringTable.ResolveString(145712545) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(145712372);
                        }
                        else
                        {
                            szJobCondition = StringTable.ResolveString(145712332) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) +
                                " and MJ.CandidateID =" + ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145712372);
                        }
                    }

                    // Sort and keyword fragments are fixed apart from the 145712356 integer, which
                    // reaches the SQL through ValueConverter.Int and therefore only ever as a
                    // number.
                    szCondSort = StringTable.ResolveString(145712081);
                    szCriteriaKeyword = StringTable.ResolveString(145711626) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(145711460);

                    // The fragments are joined with no added separators, so their order here is
                    // the order they appear in the statement; reordering these lines changes the
                    // SQL.
                    szSQL = szSQL + StringTable.ResolveString(145711199) + szJobCondition + szCondSort +
                            StringTable.ResolveString(142719547) + szCriteriaManager + szCriteriaKeyword + szCriteria;
                    // Keys 145711253 and 145715035 are converted to integers before they are
                    // spliced into the SQL.
                    szSQL += StringTable.ResolveString(145711327) + ValueConverter.Int(dicParam[StringTable.ResolveString(145711253)]);
                    szSQL += StringTable.ResolveString(145711258) + ValueConverter.Int(dicParam[StringTable.ResolveString(145715035)]);
                    // Results are limited to the company of the current user, taken from
                    // Users.CompanyID rather than from the dictionary.
                    szSQL += StringTable.ResolveString(145714998) + Users.CompanyID + StringTable.ResolveString(145714755);
                    // Later fragments repeat the same criteria and the 145712356 and 145712624
                    // values several times, so both keys must be set consistently for every part
                    // of the batch to agree.
                    szSQL += StringTable.ResolveString(145714931) + szCriteriaManager + szCriteria +
                             StringTable.ResolveString(145714553) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]);
                    szSQL += StringTable.ResolveString(145714477) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]) +
                             StringTable.ResolveString(145714258) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]);
                    szSQL += StringTable.ResolveString(145714317) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) +
                             StringTable.ResolveString(145713976) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]);
                    szSQL += StringTable.ResolveString(145713947) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) +
                             StringTable.ResolveString(145713786) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]);
                }
                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145713754))
                {
                    // The second method code ignores every other key and filters only by the
                    // current company.
                    szSQL = StringTable.ResolveString(145713706) + Users.CompanyID + StringTable.ResolveString(145714755);
                }
            }

            // ExecuteDataSet sets errorMessage here, replacing the empty value assigned at the
            // top.
            return oDataSet.ExecuteDataSet(szSQL, out errorMessage);
        }

        /// <summary>
        /// Each of the five branches runs one statement and returns its table. An unknown method
        /// code or a non-dictionary parameter returns null, so callers must check for null as well
        /// as errorMessage.
        /// </summary>
        DataTable IDao.SelectData(object parameter, out String errorMessage)
        {
            errorMessage = String.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145713476))
                {
                    String szCondition = String.Empty;
                    // The mode key decides the filter. Either of two mode values adds the
                    // 145712356 condition, and only the second also adds the candidate condition.
                    // With the second mode, szCondition ends up holding both.
                    if (ValueConverter.Str(dicParam[StringTable.ResolveString(145713447)]) == StringTable.ResolveString(145713462) ||
                        ValueConverter.Str(dicParam[StringTable.ResolveString(145713447)]) == StringTable.ResolveString(145713412))
                    {
                        szCondition += StringTable.ResolveString(145713416) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]);
                    }
                    if (ValueConverter.Str(dicParam[StringTable.ResolveString(145713447)]) == StringTable.ResolveString(145713412))
                    {
                        szCondition += " and MJ.CandidateID =" + ValueConverter.Int(dicParam[StringTable.ResolveString(145712624)]);
                    }

                    // Here key 145665129 is read as an integer, while SelectDataSet treats the
                    // same key as encrypted or escaped text; callers must supply the form that the
                    // chosen method expects.
                    string szSQL = StringTable.ResolveString(145713632) + ValueConverter.Int(dicParam[StringTable.ResolveString(145665129)]) +
                                   szCondition + StringTable.ResolveString(145713236);
                    return oDataSet.ExecuteDataTable(szSQL, out errorMessage);
                }
                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145713207))
                {
                    // Filters only by the integer under key 145713321, the same key UpdateData
                    // places at the end of its statement.
                    string szSQL = StringTable.ResolveString(145713174) + ValueConverter.Int(dicParam[StringTable.ResolveString(145713321)]);
                    return oDataSet.ExecuteDataTable(szSQL, out errorMessage);
                }
                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145713294))
                {
                    string szSQL = StringTable.ResolveString(145717101) + Users.CompanyID;
                    return oDataSet.ExecuteDataTable(szSQL, out errorMessage);
                }
                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145716993))
                {
                    // Combines the company scope with the 145711253 integer between resolved
                    // fragments.
                    string szSQL = StringTable.ResolveString(145717011) + Users.CompanyID + StringTable.ResolveString(145717172) +
                                   ValueConverter.Int(dicParam[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(145717133);
                    return oDataSet.ExecuteDataTable(szSQL, out errorMessage);
                }
                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145716780))
                {
                    // Uses the 145712356 integer as its only input.
                    string szSQL = StringTable.ResolveString(145716740) + ValueConverter.Int(dicParam[StringTable.ResolveString(145712356)]) +
                                   StringTable.ResolveString(143000959);
                    return oDataSet.ExecuteDataTable(szSQL, out errorMessage);
                }
            }
            return null;
        }

        /// <summary>
        /// For the shared method code, the boolean under key 145716543 selects the path: false
        /// inserts one record from dictionary values, true inserts one record per row of a supplied
        /// DataTable.
        /// </summary>
        Int32 IDao.InsertData(object parameter, out String errorMessage)
        {
            errorMessage = String.Empty;
            String szSQL = String.Empty;

            Int32 result = 0;

            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145712864) &&
                    !ValueConverter.Bool(dicParam[StringTable.ResolveString(145716543)]))
                {
                    // Values follow the column order set by the resolved prefix. Integers go
                    // through Int or DBInt, and text goes through StrDBSafe. Adding a field means
                    // changing both the fragment and this order.
                    szSQL = StringTable.ResolveString(145716495) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.DBInt(dicParam[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.DBInt(dicParam[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716243)]) + StringTable.ResolveString(143282692) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716461)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716479)]) + StringTable.ResolveString(145716425) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716443)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716394)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716358)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145716382)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716078)]) + StringTable.ResolveString(143282692) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(142711312)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145715035)]) + StringTable.ResolveString(143675398);

                    // The single-record path returns the statement's scalar converted to Int, not
                    // an affected-row count.
                    result = ValueConverter.Int(oDataSet.GetExecuteScalar(szSQL, out errorMessage));
                    return result;
                }

                else if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145712864) &&
                         ValueConverter.Bool(dicParam[StringTable.ResolveString(145716543)]))
                {
                    // The DataTable under key 145716039 is cast directly, and each of its rows
                    // adds one statement to the StringBuilder.
                    DataTable dtHistories =
                        ((DataTable) dicParam[StringTable.ResolveString(145716039)]);

                    szSQL = String.Empty;

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < dtHistories.Rows.Count; i++)
                    {
                        DataRow drow = dtHistories.Rows[i];
                        // The category defaults to "General". A dictionary value of "HA" takes
                        // precedence over row data. Otherwise, a non-blank row field sets
                        // "Rejected" and copies that field, escaped, into origin.
                        string discussionCategory = "General";
                        string origin = String.Empty;

                        if (ValueConverter.Str(dicParam[StringTable.ResolveString(145716443)]) == "HA")
                        {
                            discussionCategory = "HA";
                        }
                        else if (!ValueConverter.IsBlank(drow[StringTable.ResolveString(143388489)]))
                        {
                            discussionCategory = "Rejected";
                            origin = ValueConverter.StrDBSafe(drow[StringTable.ResolveString(143388489)]);
                        }

                        // Row values fill most columns, while the 145715035 and 145716479 values
                        // come from the dictionary and are repeated for every row. The timestamp
                        // is taken from the server clock once per row, in 24-hour "yyyy-MM-dd
                        // HH:mm:ss" form.
                        sb.Append(StringTable.ResolveString(145716052) +
                              ValueConverter.Int(drow[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145715801) +
                              ValueConverter.DBInt(drow[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(143288297) +
                              ValueConverter.DBInt(drow[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145715771) +
                              ValueConverter.Int(dicParam[StringTable.ResolveString(145715035)]) + StringTable.ResolveString(143282692) +
                              DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + StringTable.ResolveString(142968962) +
                              ValueConverter.StrDBSafe(drow[StringTable.ResolveString(143151944)]) + StringTable.ResolveString(143287773) +
                              ValueConverter.StrDBSafe(drow[StringTable.ResolveString(143151962)]) + StringTable.ResolveString(143287773) +
                              ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716479)]) + StringTable.ResolveString(145716425) +
                              discussionCategory + StringTable.ResolveString(143287773) +
                              origin + StringTable.ResolveString(143287719));
                    }

                    // Trim(';') removes semicolons only at the ends of the joined batch. An empty
                    // table yields an empty string, which is still passed to UpdateDB.
                    szSQL = sb.ToString().Trim(';');
                    result = oDataSet.UpdateDB(szSQL, out errorMessage);
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Only the shared method code is handled here. It rewrites the same fields the single
        /// insert writes and adds the 145713321 value at the end of the statement.
        /// </summary>
        Int32 IDao.UpdateData(object parameter, out String errorMessage)
        {
            errorMessage = String.Empty;
            String szSQL = String.Empty;

            Int32 result = 0;

            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) ==
                    StringTable.ResolveString(145712864))
                {
                    szSQL = StringTable.ResolveString(145715720) +
                            ValueConverter.DBInt(dicParam[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(145715881) +
                            ValueConverter.DBInt(dicParam[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145715842) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716243)]) + StringTable.ResolveString(145715870) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716461)]) + StringTable.ResolveString(145715573) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716479)]) + StringTable.ResolveString(145715523) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716443)]) + StringTable.ResolveString(145715550) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716394)]) + StringTable.ResolveString(145715510) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716358)]) + StringTable.ResolveString(145715466) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145716382)]) + StringTable.ResolveString(145715687) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(145716078)]) + StringTable.ResolveString(145715710) +
                            ValueConverter.StrDBSafe(dicParam[StringTable.ResolveString(142711312)]) + StringTable.ResolveString(145715670) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145715035)]) + StringTable.ResolveString(145715625) +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145713321)]) + StringTable.ResolveString(143290841);

                    // Returns UpdateDB's integer result directly; any other method code, or a
                    // non-dictionary parameter, returns 0 without touching the database.
                    result = oDataSet.UpdateDB(szSQL, out errorMessage);
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// The ID to delete is converted to an integer before it is concatenated into the
        /// statement.
        /// </summary>
        Int32 IDao.DeleteData(object parameter, out String errorMessage)
        {
            errorMessage = String.Empty;
            String szSQL = String.Empty;

            Int32 result = 0;

            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;

                if (ValueConverter.Str(dicParam[Constants.DAOProperties.METHOD.CD]) == StringTable.ResolveString(145715600))
                {
                    szSQL = "DELETE FROM tbCommunication where ID = " + ValueConverter.Int(dicParam[StringTable.ResolveString(145715214)]);
                }
                // UpdateDB runs for every dictionary parameter, including when the method code
                // does not match and szSQL is still empty.
                result = oDataSet.UpdateDB(szSQL, out errorMessage);

                return result;
            }
            return 0;
        }

        /// <summary>
        /// Only the Delete mode builds a query. The mode value is unboxed straight to
        /// Enums.CRUDMode, so a missing key throws NullReferenceException and a value of another
        /// type throws InvalidCastException.
        /// </summary>
        Boolean IDao.CheckRecordExist(Object parameter, out String errorMessage)
        {
            errorMessage = String.Empty;


            if (parameter is HybridDictionary)
            {
                HybridDictionary dicParam = (HybridDictionary)parameter;
                string szSQL = String.Empty;
                //case on delete action
                if ((Enums.CRUDMode)dicParam[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {
                    // The record counts as present only when the candidate ID and the
                    // communication ID match on the same row; an ID that belongs to another
                    // candidate is treated as absent.
                    szSQL = "select CandidateID from tbCommunication where CandidateID= " +
                            ValueConverter.Int(dicParam[StringTable.ResolveString(145665129)]) +
                            " and ID = " + ValueConverter.Int(dicParam[StringTable.ResolveString(145715214)]);
                }

                // checkloginexist is used here as a general existence check; in modes other than
                // Delete, it receives an empty string.
                bool result = oDataSet.checkloginexist(szSQL, out errorMessage);


                return result;
            }
            return false;
        }
    }
}
