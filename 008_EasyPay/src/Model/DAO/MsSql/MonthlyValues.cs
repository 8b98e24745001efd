/*
 * Reads and writes per-company monthly values for a HybridDictionary request, dispatching on its
 * clsConstants.htCommand entry and running the text through one MSDataTier per instance. There are
 * seven SelectData queries, one SelectDataSet query and two UpdateData paths. Most query text
 * carries Users.CompanyID. One SelectData path merges two query results into a five-column table
 * of strings. One UpdateData path loads stored values and codes, writes every supplied field and
 * builds a summary of changes. The other turns a two-dimensional string array into a batch of
 * statements. Both UpdateData paths write a derived string back into the caller's dictionary.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class MonthlyValues : BaseDao, IDao
    {
        /// <summary>
        /// DataTier object used to call CRUD operation methods
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();

        #region IDao Members

        /// <summary>
        /// Method to Select an record from Database based on the cmCondition passed
        /// </summary>
        /// <param name="anyObject">condition object containing the where cmCondition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>DataTable object whoes returned from datatier class object.
        /// See <see cref="DataTable"/> for details on DataTable</returns>
        DataTable IDao.SelectData(object anyObject, out string strError)
        {
            strError = string.Empty;
            string strQuery = String.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashCondition = (HybridDictionary)anyObject;
                // Takes string values from keys 143161614 and 143161630 and places Users.CompanyID
                // three times; the branch that adds an integer from key 143163048 repeats this
                // same pattern.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143001786))
                {
                    strQuery = StringTable.ResolveString(144093351) + Users.CompanyID +
                               StringTable.ResolveString(144097096) + Users.CompanyID +
                               StringTable.ResolveString(144655833) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143161614)]) +
                               StringTable.ResolveString(144097042) + Users.CompanyID +
                               StringTable.ResolveString(144655833) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143161630)]) +
                               StringTable.ResolveString(144097189);
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                // Reads keys 143282541 and 143282841 as integers; later branches and UpdateData
                // read these same two keys as strings through StrDBSafe.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144097211))
                {
                    strQuery = StringTable.ResolveString(144096866) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144096958) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143282841)]) +
                               StringTable.ResolveString(144096636) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                // This branch and the next need only the command name; each appends
                // Users.CompanyID to a single fragment.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143682415))
                {
                    strQuery = StringTable.ResolveString(144096550) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144096532))
                {
                    strQuery = StringTable.ResolveString(144096539) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                // Besides the two string keys, adds an integer from key 143163048, which
                // SelectDataSet also reads, and puts QueryConstants.condPlus ahead of the last
                // fragment.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144096733))
                {
                    strQuery = StringTable.ResolveString(144096683) + Users.CompanyID +
                               StringTable.ResolveString(144655833) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143161614)]) +
                               StringTable.ResolveString(144097042) + Users.CompanyID +
                               StringTable.ResolveString(144655833) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143161630)]) +
                               StringTable.ResolveString(144095943) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143163048)]) +
                               StringTable.ResolveString(144095906) + Users.CompanyID + QueryConstants.condPlus +
                               StringTable.ResolveString(144095586);
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                // Here key 143282841 comes before 143282541 in the text, the reverse of the
                // integer branch above.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144095560))
                {
                    strQuery = StringTable.ResolveString(144095521) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282841)]) +
                               StringTable.ResolveString(143142616) + Users.CompanyID +
                               StringTable.ResolveString(144535401) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282541)]);
                    return objDataTier.ExecuteDataTable(strQuery, out strError);
                }
                // Builds its result in memory from two queries rather than returning a query
                // result directly.
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144095662))
                {
                    DataTable dtRes = new DataTable();
                    strQuery = StringTable.ResolveString(144095622) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282841)]) +
                               StringTable.ResolveString(144535401) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144219480) + Users.CompanyID + StringTable.ResolveString(144082787);
                    // Each row of this first result names a column that is later read from the
                    // second result.
                    DataTable dtEmp = objDataTier.ExecuteDataTable(strQuery, out strError);
                    strQuery = string.Empty;
                    strQuery = StringTable.ResolveString(144082762) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282841)]) +
                               StringTable.ResolveString(144535401) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144082706) + ValueConverter.Int(hashCondition[StringTable.ResolveString(144082901)]) +
                               StringTable.ResolveString(144082861) + Users.CompanyID;
                    // The second query also takes an integer from key 144082901; its strError
                    // replaces the first query's, so only this query's error reaches the caller.
                    DataTable dtRecent = objDataTier.ExecuteDataTable(strQuery, out strError);
                    // These five string columns are the whole schema of the returned table,
                    // present even when no rows are added.
                    DataColumn dcText = new DataColumn(StringTable.ResolveString(143279323), typeof(string));
                    DataColumn dcValue = new DataColumn(StringTable.ResolveString(143272026), typeof(string));
                    DataColumn dcFieldValue = new DataColumn(StringTable.ResolveString(142769227), typeof(string));
                    DataColumn dcCaption = new DataColumn(StringTable.ResolveString(144082836), typeof(string));
                    DataColumn dcFieldValue2 = new DataColumn(StringTable.ResolveString(144082533), typeof(string));
                    dtRes.Columns.Add(dcText);
                    dtRes.Columns.Add(dcValue);
                    dtRes.Columns.Add(dcFieldValue);
                    dtRes.Columns.Add(dcCaption);
                    dtRes.Columns.Add(dcFieldValue2);
                    // An empty first result returns the empty five-column table; a non-empty first
                    // result with an empty second result returns null instead, since there is no
                    // row to read values from.
                    if (dtEmp.Rows.Count > 0)
                    {
                        if (dtRecent.Rows.Count <= 0)
                            return null;
                        DataRow dr;
                        for (int i = 0; i < dtEmp.Rows.Count; i++)
                        {
                            dr = dtRes.NewRow();
                            dr[StringTable.ResolveString(143279323)] = ValueConverter.Str(dtEmp.Rows[i][StringTable.ResolveString(143278121)]);
                            dr[StringTable.ResolveString(142769227)] = ValueConverter.Str(dtEmp.Rows[i][StringTable.ResolveString(144368647)]);
                            dr[StringTable.ResolveString(144082836)] = ValueConverter.Str(dtEmp.Rows[i][StringTable.ResolveString(144368716)]);
                            // Only the first row of the second result is used, and the column is
                            // chosen by name per row, so a name missing from that result makes the
                            // DataRow indexer throw. Example: if row i names column F, the value
                            // column gets dtRecent.Rows[0][F] and the fifth column records F.
                            string strFieldName = ValueConverter.Str(dtEmp.Rows[i][StringTable.ResolveString(143282021)]);
                            dr[StringTable.ResolveString(144082533)] = strFieldName;
                            dr[StringTable.ResolveString(143272026)] = ValueConverter.Str(dtRecent.Rows[0][strFieldName]);
                            dtRes.Rows.Add(dr);
                        }
                    }
                    return dtRes;
                }
            }
            // Non-dictionary input and unknown commands return null.
            return null;
        }

        /// <summary>
        /// Method to Select only one record from Database based on the cmCondition passed
        /// </summary>
        /// <param name="anyObject">condition object containing the where cmCondition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>DataSet object whoes returned from datatier class object.
        /// See <see cref="DataSet"/> for details on DataSet</returns>
        DataSet IDao.SelectDataSet(object anyObject, out string strError)
        {
            strError = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashCondition = (HybridDictionary)anyObject;
                string strQuery = String.Empty;
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144082551))
                {
                    // A second fragment with its own Users.CompanyID is appended to the same text,
                    // so one ExecuteDataSet call runs both parts.
                    strQuery = StringTable.ResolveString(144082497) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143163048)]) +
                               StringTable.ResolveString(144082289) + Users.CompanyID + StringTable.ResolveString(144082787);
                    strQuery += StringTable.ResolveString(144082262) + Users.CompanyID;
                    return objDataTier.ExecuteDataSet(strQuery, out strError);
                }
            }
            // Non-dictionary input or any other command returns null.
            return null;
        }

        /// <summary>
        /// Function used to save record, delete record or update record based upon the update folder
        /// attribute inside the <see cref="HybridDictionary"/>
        /// </summary>
        /// <param name="anyObject">HybridDictionary containing the where cmCondition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>The number of rows affected by CRUD operation on database</returns>
        int IDao.UpdateData(object anyObject, out string strError)
        {
            strError = string.Empty;
            string strQuery = string.Empty;
            int intAffected = 0;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashCondition = (HybridDictionary)anyObject;
                if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144082187))
                {
                    // The fields to write arrive as a nested HybridDictionary under this key, and
                    // its keys are used directly as column names below; the key resolves from the
                    // same id as one of SelectData's command names.
                    HybridDictionary htMonthly = (HybridDictionary)
                                                 hashCondition[StringTable.ResolveString(144096733)];
                    // Errors from the load query stay in strLoadError and are not copied to
                    // strError; the caller only sees the error from the final UpdateDB.
                    string strLoadError = string.Empty;
                    string strLoadQuery = StringTable.ResolveString(144082403);
                    strLoadQuery = strLoadQuery + StringTable.ResolveString(144348152) + Users.CompanyID +
                                   StringTable.ResolveString(143159978) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282841)]) +
                                   StringTable.ResolveString(144082377) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282541)]) +
                                   StringTable.ResolveString(143290841);
                    strLoadQuery = strLoadQuery + StringTable.ResolveString(144082342) + Users.CompanyID;
                    // The load must yield at least two tables: Tables[0] holds stored values
                    // filtered by the company and the two keys used again in the final where text,
                    // and Tables[1] holds code rows looked up by field name.
                    DataSet dsPay = objDataTier.ExecuteDataSet(strLoadQuery, out strLoadError);
                    DataTable dtCurrentValues = dsPay.Tables[0];
                    DataTable dtPayCodes = dsPay.Tables[1];
                    // The change list opens and closes with the same fragment; entries are
                    // appended between them inside the loop.
                    string strUpdateList = StringTable.ResolveString(144082328);
                    // The update text starts with five header values converted as Int, StrDBSafe,
                    // DBInt, DBInt and Flt, before the per-field assignments are appended.
                    strQuery = StringTable.ResolveString(144082025) + ValueConverter.Int(hashCondition[StringTable.ResolveString(144082014)]) +
                               StringTable.ResolveString(144081963) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(144081934)]) +
                               StringTable.ResolveString(144082144) + ValueConverter.DBInt(hashCondition[StringTable.ResolveString(144082160)]) +
                               StringTable.ResolveString(144082116) + ValueConverter.DBInt(hashCondition[StringTable.ResolveString(144082143)]) +
                               StringTable.ResolveString(144082083) + ValueConverter.Flt(hashCondition[StringTable.ResolveString(144082099)]);
                    foreach (DictionaryEntry dh in htMonthly)
                    {
                        // Keys whose lower-cased text contains either resolved fragment are
                        // neither written nor listed.
                        if (!dh.Key.ToString().ToLower().Contains(StringTable.ResolveString(143327094)) &&
                            !dh.Key.ToString().ToLower().Contains(StringTable.ResolveString(143184249)))
                        {
                            // With no stored row, each remaining field is listed with its new
                            // value only. Otherwise, only fields whose stored text differs from
                            // the new text are listed, and indexing Rows[0] by the key needs that
                            // key to be a column of the loaded values.
                            if (dtCurrentValues == null || dtCurrentValues.Rows.Count == 0)
                            {
                                // A matching code row supplies the list text; with no match, the
                                // key itself, upper-cased, is used.
                                DataRow[] row = dtPayCodes.Select(StringTable.ResolveString(143307204) + dh.Key +
                                                                  StringTable.ResolveString(143288107));
                                if (row != null && row.Length > 0)
                                    strUpdateList = strUpdateList + row[0][StringTable.ResolveString(143278121)] +
                                                    StringTable.ResolveString(144082049) +
                                                    ValueConverter.StrDBSafe(ValueConverter.Dbl(ValueConverter.Str(dh.Value))) +
                                                    StringTable.ResolveString(143029549);
                                else
                                    strUpdateList = strUpdateList + ValueConverter.Str(dh.Key).ToUpper() +
                                                    StringTable.ResolveString(144082049) +
                                                    ValueConverter.StrDBSafe(ValueConverter.Dbl(ValueConverter.Str(dh.Value))) +
                                                    StringTable.ResolveString(143029549);
                            }
                            else if (
                                ValueConverter.StrDBSafe(dtCurrentValues.Rows[0][ValueConverter.Str(dh.Key)]) !=
                                ValueConverter.StrDBSafe(
                                    ValueConverter.Str(dh.Value)))
                            {
                                // Same lookup as the first-time case, but each entry carries the
                                // stored value and then the new value, with the new one passed
                                // through ValueConverter.Dbl first.
                                DataRow[] row =
                                    dtPayCodes.Select(
                                        StringTable.ResolveString(143307204) +
                                        ValueConverter.Str(dh.Key) + StringTable.ResolveString(143288107));
                                if (row != null && row.Length > 0)
                                    strUpdateList = strUpdateList + row[0][StringTable.ResolveString(143278121)] +
                                                    StringTable.ResolveString(144082068) +
                                                    ValueConverter.StrDBSafe(dtCurrentValues.Rows[0][ValueConverter.Str(dh.Key)]) +
                                                    StringTable.ResolveString(144082068) +
                                                    ValueConverter.StrDBSafe(ValueConverter.Dbl(ValueConverter.Str(dh.Value))) +
                                                    StringTable.ResolveString(143029549);
                                else
                                    strUpdateList = strUpdateList + ValueConverter.Str(dh.Key).ToUpper() +
                                                    StringTable.ResolveString(144082068) +
                                                    ValueConverter.StrDBSafe(dtCurrentValues.Rows[0][ValueConverter.Str(dh.Key)]) +
                                                    StringTable.ResolveString(144082068) +
                                                    ValueConverter.StrDBSafe(ValueConverter.Dbl(ValueConverter.Str(dh.Value))) +
                                                    StringTable.ResolveString(143029549);
                            }
                            // Every field that survives the filter is written, changed or not; the
                            // change list only affects what is reported back. Example: three
                            // entries, one filtered out, one unchanged and one changed, give two
                            // assignments here and one list entry.
                            strQuery = strQuery + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(dh.Key) +
                                       StringTable.ResolveString(143286638) + ValueConverter.StrDBSafe(dh.Value);
                        }
                    }
                    strUpdateList += StringTable.ResolveString(144082328);
                    // The finished list is stored back in the caller's dictionary, so it is a
                    // result of the call alongside the row count.
                    hashCondition[StringTable.ResolveString(144082078)] = strUpdateList;
                    // The where text repeats the load query's fragments, company id and two keys,
                    // so the update targets the same rows whose values were compared.
                    strQuery = strQuery + StringTable.ResolveString(144348152) + Users.CompanyID +
                               StringTable.ResolveString(143159978) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282841)]) +
                               StringTable.ResolveString(144082377) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(143290841);
                    intAffected = objDataTier.UpdateDB(strQuery, out strError);
                }
                else if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081762))
                {
                    string strNotIn = string.Empty;
                    // Each array row becomes one statement. Column 0 is the integer placed after
                    // the closing fragment, the middle columns are joined into the statement body,
                    // and a non-blank last column goes to strNotIn instead.
                    if (hashCondition[StringTable.ResolveString(143365296)] is string[,])
                    {
                        string[,] strToAdd = (string[,])hashCondition[StringTable.ResolveString(143365296)];
                        // With one column or fewer there is nothing to set, so nothing runs and 0
                        // is returned.
                        if (strToAdd.GetLength(1) <= 1)
                            return 0;

                        for (int i = 0; i < strToAdd.GetLength(0); i++)
                        {
                            strQuery += StringTable.ResolveString(143847603);
                            string strUpdCondn = string.Empty;
                            for (int j = 1; j < strToAdd.GetLength(1); j++)
                            {
                                // A blank last column falls into the else branch and joins the
                                // body like the middle columns. Example: with four columns {"5",
                                // a, b, c}, a and b go to the body, c goes to strNotIn, and 5
                                // becomes the integer.
                                if (j == strToAdd.GetLength(1) - 1 && !ValueConverter.IsBlank(strToAdd[i, strToAdd.GetLength(1) - 1]))
                                    strNotIn = strNotIn + strToAdd[i, strToAdd.GetLength(1) - 1] +
                                               StringTable.ResolveString(143288297);
                                else
                                    strUpdCondn = strUpdCondn + strToAdd[i, j] + StringTable.ResolveString(143288297);
                            }
                            // Commas and spaces are stripped from both ends of the joined body
                            // before it goes into the statement.
                            strUpdCondn = strUpdCondn.Trim(',', ' ');
                            strQuery = strQuery + strUpdCondn + StringTable.ResolveString(144094440) +
                                       ValueConverter.Int(strToAdd[i, 0]) + StringTable.ResolveString(143290841);
                        }
                        // Semicolons and spaces are stripped from both ends of the whole batch.
                        // strNotIn, stripped of end commas, is stored back in the caller's
                        // dictionary before the batch runs.
                        strQuery = strQuery.Trim(';', ' ');
                        hashCondition[StringTable.ResolveString(143556212)] = strNotIn.Trim(',');
                        intAffected = objDataTier.UpdateDB(strQuery, out strError);
                    }
                }
                // Unmatched commands, and the array path when the value is not a string[,], return
                // 0.
                return intAffected;
            }
            return 0;
        }
        #endregion
    }
}
