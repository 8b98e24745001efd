/*
 * Builds SQL command text from a HybridDictionary of parameters and runs it through an MSDataTier
 * held by each instance. Each IDao method reads a mode entry from the dictionary and compares it
 * with strings resolved from StringTable. The matching branch joins resolved fragments with
 * Users.CompanyID and converted parameter values, and the finished text goes to a single data-tier
 * call whose result is returned. The insert path first queries rows for a filtered list of numeric
 * keys, which ToKeyList produces, and then emits one statement per returned row.
 */
using System;

using System.Data;

using System.Text;

using System.Collections.Specialized;




using System.Data.SqlClient;

using EasyPay.Model.DAO.MsSql;



namespace EasyPay.Model.DAO.MsSql

{
    /// <summary>
    /// IDao is implemented explicitly, so these methods are reachable only through an IDao
    /// reference. SelectData, InsertData, UpdateData, DeleteData and CheckRecordExist do their work
    /// only when the argument is a HybridDictionary.
    /// </summary>
    public class EmployeeReporting : BaseDao, EasyPay.Model.DAO.IDao

    {

        /// <summary>
        /// Each instance creates its own data tier, and every query and command in this class goes
        /// through it.
        /// </summary>
        DAL.MSDataTier objData = new DAL.MSDataTier();



        public EmployeeReporting()

        { }

        /// <summary>
        /// Splits the input on commas, trims each piece, keeps only pieces that parse as a long and
        /// rejoins them with single commas. For example " 12, x,7 ,," becomes "12,7", and input
        /// with no numeric piece gives an empty string. Only formatted long values and commas can
        /// reach SQL built from the result.
        /// </summary>
        private static string ToKeyList(string strKeyValues)
        {
            StringBuilder sbKeys = new StringBuilder();
            foreach (string strKey in strKeyValues.Split(','))
            {
                long lngKey;
                if (long.TryParse(strKey.Trim(), out lngKey))
                    sbKeys.Append(sbKeys.Length > 0 ? "," : "").Append(lngKey);
            }
            return sbKeys.ToString();
        }



        #region IDao Members



        /// <summary>
        /// Picks one query from the mode entry and returns the table ExecuteDataTable gives for it.
        /// A non-HybridDictionary argument returns null without touching the database. When no mode
        /// matches, the builder stays empty and that empty text is what gets executed.
        /// </summary>
        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object obj, out string Error)

        {

            StringBuilder sbXML = new StringBuilder();

            Error = String.Empty;

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                // Modes are compared by exact, case-sensitive string equality, and the dictionary
                // lookup is repeated in each else-if test.
                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349728))

                {

                    // The second entry picks between two query shapes. When it equals the resolved
                    // value, that same value is concatenated as is; any other value goes through
                    // StrDBSafe first.
                    string strAction = ValueConverter.Str(hdParms[StringTable.ResolveString(144392499)]);

                    if (strAction == StringTable.ResolveString(143292646))

                    {

                        sbXML.Append(StringTable.ResolveString(144392634) + strAction + StringTable.ResolveString(144392285) + Users.CompanyID + StringTable.ResolveString(144453809));

                    }

                    else

                    {

                        sbXML.Append(StringTable.ResolveString(144396208) + ValueConverter.StrDBSafe(strAction) + StringTable.ResolveString(144402757) + Users.CompanyID);

                    }

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144392337))

                {

                    string strAction = ValueConverter.Str(hdParms[StringTable.ResolveString(144392499)]);

                    if (strAction == StringTable.ResolveString(143292646))

                    {

                        // Same split as the branch above, plus an integer parameter converted by
                        // ValueConverter.Int and the current local time, formatted with a resolved
                        // format string.
                        sbXML.Append(StringTable.ResolveString(144392634) + strAction + StringTable.ResolveString(144392285) + Users.CompanyID + StringTable.ResolveString(144396136) + ValueConverter.Int(hdParms[StringTable.ResolveString(144396077)]) + StringTable.ResolveString(144396089) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(144396247));

                    }

                    else

                    {

                        sbXML.Append(StringTable.ResolveString(144396208) + ValueConverter.StrDBSafe(strAction) + StringTable.ResolveString(144402757) + Users.CompanyID + StringTable.ResolveString(144395855) + ValueConverter.Int(hdParms[StringTable.ResolveString(144396077)]) + StringTable.ResolveString(144396089) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(144396247));

                    }

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144395811))

                {

                    // The second entry is upper-cased before comparison, so its case does not
                    // matter here. A value matching none of the three branches leaves the builder
                    // empty.
                    string strAction = ValueConverter.Str(hdParms[StringTable.ResolveString(144392499)]);

                    if (strAction.ToUpper() == StringTable.ResolveString(143278662))

                    {

                        sbXML.Append(StringTable.ResolveString(144457573) + Users.CompanyID + StringTable.ResolveString(144395669) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144395368)]));

                    }

                    else if (strAction.ToUpper() == StringTable.ResolveString(143292646))

                    {

                        sbXML.Append(StringTable.ResolveString(144457263) + Users.CompanyID + StringTable.ResolveString(144395006) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144395368)]) + StringTable.ResolveString(144394972));

                    }

                    else if (strAction.ToUpper() == StringTable.ResolveString(143278664))

                    {

                        sbXML.Append(StringTable.ResolveString(144457145) + Users.CompanyID + StringTable.ResolveString(144395006) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144395368)]) + StringTable.ResolveString(144394972));

                    }

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144350155))

                {

                    // Appends QueryConstants.ModuleCondition after the resolved prefix. This
                    // branch does not add Users.CompanyID.
                    sbXML.Append(StringTable.ResolveString(144350112) + QueryConstants.ModuleCondition);

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144398299))

                {

                    // Only an integer, converted by ValueConverter.Int, reaches the text in this
                    // branch.
                    sbXML.Append(StringTable.ResolveString(144398248) + ValueConverter.Int(hdParms[StringTable.ResolveString(143329470)]));

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144456452))

                {

                    sbXML.Append(StringTable.ResolveString(144456471) + Users.CompanyID + StringTable.ResolveString(144456195));

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144456384))

                {

                    sbXML.Append(StringTable.ResolveString(144456408) + Users.CompanyID);

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144456346))

                {

                    // Six appends build one batch, with Users.CompanyID inserted in five places.
                    // No separator is added between parts, so any spacing between them comes from
                    // the resolved fragments.
                    sbXML.Append(StringTable.ResolveString(144456050));

                    sbXML.Append(StringTable.ResolveString(144455972) + Users.CompanyID + StringTable.ResolveString(144456130));

                    sbXML.Append(StringTable.ResolveString(144455747) + Users.CompanyID + StringTable.ResolveString(144443181) + Users.CompanyID + StringTable.ResolveString(144443037));

                    sbXML.Append(StringTable.ResolveString(144375754));

                    sbXML.Append(StringTable.ResolveString(144442750) + Users.CompanyID + StringTable.ResolveString(144442475) + Users.CompanyID);

                    sbXML.Append(StringTable.ResolveString(144442206));

                }

                // All dictionary branches end here, so one ExecuteDataTable call runs per
                // invocation and its Error goes straight to the caller.
                return objData.ExecuteDataTable(sbXML.ToString(), out Error);

            }

            else

                return null;

        }



        /// <summary>
        /// Returns null with an empty Error in every case. A non-null argument that is not a
        /// HybridDictionary makes the cast throw InvalidCastException first.
        /// </summary>
        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object obj, out string Error)

        {

            StringBuilder sbXML = new StringBuilder();

            Error = String.Empty;

            HybridDictionary hdParms = (HybridDictionary)obj;

            return null;

        }



        /// <summary>
        /// Two mode checks feed one builder, which is then sent to UpdateDB in a single call whose
        /// result is returned. A non-HybridDictionary argument returns 0. If the filtered key list
        /// is empty, the method returns 0 before any database call.
        /// </summary>
        int EasyPay.Model.DAO.IDao.InsertData(object obj, out string Error)

        {

            Error = String.Empty;

            StringBuilder sbInsertSQL = new StringBuilder();

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144397960))

                {

                    // The comma-separated keys pass through ToKeyList, so only numeric values form
                    // the list used in the lookup below.
                    string strKeyValues = ToKeyList(ValueConverter.Str(hdParms[StringTable.ResolveString(142874561)]));

                    strKeyValues = strKeyValues.Trim(',');

                    strKeyValues = strKeyValues.Trim(' ');

                    // With no usable key there is nothing to insert, so 0 is returned and neither
                    // the lookup nor UpdateDB runs.
                    if (strKeyValues == string.Empty)

                        return 0;

                    DataTable dt = new DataTable();

                    string strSQL = StringTable.ResolveString(144442168) + strKeyValues + StringTable.ResolveString(143064134) + Users.CompanyID;

                    // Reads the rows for those keys within Users.CompanyID. Any Error set here is
                    // replaced later by the one from UpdateDB.
                    dt = objData.ExecuteDataTable(strSQL, out Error);

                    // A null table appends nothing for this mode, and UpdateDB then gets whatever
                    // the builder already holds.
                    if (dt != null)

                    {

                        string strEmployeeCode = string.Empty;

                        int intUserID = 0;

                        for (int i = 0; i < dt.Rows.Count; i++)

                        {

                            strEmployeeCode = ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143282392)]);

                            intUserID = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143284824)]);

                            // Appends one statement per returned row. The value read into
                            // strEmployeeCode appears both as read and as passed through
                            // Users.EncryptPassword, alongside the row's user id and an integer
                            // parameter from the dictionary. Three rows give three statements in
                            // the same batch.
                            sbInsertSQL.Append(StringTable.ResolveString(144397580) + Users.CompanyID + StringTable.ResolveString(143282692) + strEmployeeCode + StringTable.ResolveString(143287773) + Users.EncryptPassword(strEmployeeCode) + StringTable.ResolveString(143282923) + intUserID + StringTable.ResolveString(143288297) + ValueConverter.Int(hdParms[StringTable.ResolveString(144395368)]) + StringTable.ResolveString(144397418));

                        }

                    }

                }

                // This is a separate if, not an else-if, so the mode is checked again after the
                // first block. A mode matching neither check leaves the builder empty for
                // UpdateDB.
                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144442312))

                {

                    string strKeyValues = ToKeyList(ValueConverter.Str(hdParms[StringTable.ResolveString(143333753)]));

                    strKeyValues = strKeyValues.Trim(',');

                    strKeyValues = strKeyValues.Trim(' ');

                    if (strKeyValues == string.Empty)

                        return 0;

                    // Two fixed statements, the second tied to Users.CompanyID, go ahead of the
                    // per-row statements and run first in the batch. They are appended before the
                    // lookup, so a null lookup result still sends them.
                    sbInsertSQL.Append(StringTable.ResolveString(144442331));

                    sbInsertSQL.Append(StringTable.ResolveString(144442253) + Users.CompanyID + StringTable.ResolveString(144456130));

                    DataTable dt = new DataTable();

                    string strSQL = StringTable.ResolveString(144442168) + strKeyValues + StringTable.ResolveString(143064134) + Users.CompanyID;

                    dt = objData.ExecuteDataTable(strSQL, out Error);

                    if (dt != null)

                    {

                        string strEmployeeCode = string.Empty;

                        int intUserID = 0;

                        for (int i = 0; i < dt.Rows.Count; i++)

                        {

                            strEmployeeCode = ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143282392)]);

                            intUserID = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143284824)]);

                            // Same as the per-row statement above, except the last value is picked
                            // by Users.AutoMoveToMss from two resolved fragments instead of coming
                            // from a dictionary parameter.
                            sbInsertSQL.Append(StringTable.ResolveString(144397580) + Users.CompanyID + StringTable.ResolveString(143282692) + strEmployeeCode + StringTable.ResolveString(143287773) + Users.EncryptPassword(strEmployeeCode) + StringTable.ResolveString(143282923) + intUserID + StringTable.ResolveString(144441899) + (Users.AutoMoveToMss ? StringTable.ResolveString(143288186) : StringTable.ResolveString(143289167)) + StringTable.ResolveString(143551122));

                        }

                    }

                }



                // All statements built above go in one UpdateDB call, and its Error overwrites any
                // earlier one from the lookup.
                int intOutPut = objData.UpdateDB(sbInsertSQL.ToString(), out Error);

                return intOutPut;

            }

            else

                return 0;

        }



        /// <summary>
        /// Builds one batch for the matching mode and returns the result of a single UpdateDB call.
        /// A non-HybridDictionary argument returns 0, and an unmatched mode sends empty text.
        /// </summary>
        int EasyPay.Model.DAO.IDao.UpdateData(object obj, out string Error)

        {

            Error = String.Empty;

            StringBuilder sbInsertSQL = new StringBuilder();

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144397438))

                {

                    // This flag decides whether an extra integer assignment is placed between the
                    // fixed part and the closing clause.
                    bool blnTrueUpdate = ValueConverter.Bool(hdParms[StringTable.ResolveString(144397397)]);

                    // The string values go through StrDBSafe, one value through
                    // Users.EncryptPassword and one through ValueConverter.Int before
                    // concatenation.
                    sbInsertSQL.Append(StringTable.ResolveString(144397350) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144405893)]) +

                                       StringTable.ResolveString(144397551) + Users.EncryptPassword(hdParms[StringTable.ResolveString(143292839)]) +

                                       StringTable.ResolveString(144397504) + ValueConverter.Int(hdParms[StringTable.ResolveString(143186572)]) +

                                       StringTable.ResolveString(144397477) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143184007)]));

                    

                    if (blnTrueUpdate)

                    {

                        sbInsertSQL.Append(StringTable.ResolveString(144397175) + ValueConverter.Int(hdParms[StringTable.ResolveString(144397135)]));

                    }

                    // The closing part, carrying an integer parameter, is appended in both cases,
                    // so the optional piece above always sits before it.
                    sbInsertSQL.Append(StringTable.ResolveString(144397151) + ValueConverter.Int(hdParms[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143290841));

                    

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144441863))

                {

                    // Fetches one scalar for the integer parameter within Users.CompanyID before
                    // the batch is built, and that value is later passed to Users.EncryptPassword.
                    // An Error from this call is overwritten by the one from UpdateDB.
                    string groupCode = ValueConverter.Str(objData.GetExecuteScalar(StringTable.ResolveString(144441887) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143142616) + Users.CompanyID, out Error));



                    // Eight appends form one batch, and the same integer parameter is inserted
                    // four times.
                    sbInsertSQL.Append(StringTable.ResolveString(144442029));

                    sbInsertSQL.Append(StringTable.ResolveString(144441711) + Users.CompanyID + StringTable.ResolveString(144441847));

                    sbInsertSQL.Append(StringTable.ResolveString(144441409) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144441348));

                    sbInsertSQL.Append(StringTable.ResolveString(144441570));

                    sbInsertSQL.Append(StringTable.ResolveString(144441548) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144441488));

                    sbInsertSQL.Append(StringTable.ResolveString(144445308));

                    sbInsertSQL.Append(StringTable.ResolveString(144445268) + Users.CompanyID + StringTable.ResolveString(144445362) + Users.EncryptPassword(groupCode) + StringTable.ResolveString(143282923) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144445320) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143141830));

                    sbInsertSQL.Append(StringTable.ResolveString(143333946));

                }

                // Runs the whole batch at once and returns UpdateDB's result.
                int intOutPut = objData.UpdateDB(sbInsertSQL.ToString(), out Error);

                return intOutPut;

            }

            else

                return 0;

        }



        /// <summary>
        /// Only one mode does any work. It joins three statements sharing the same integer
        /// parameter, runs them with GetExecuteScalar and returns that scalar converted by
        /// ValueConverter.Int. Any other mode or argument type returns 0 with an empty Error.
        /// </summary>
        int EasyPay.Model.DAO.IDao.DeleteData(object obj, out string Error)

        {

            Error = String.Empty;

                if (obj is HybridDictionary)

                {

                    HybridDictionary hdParms = (HybridDictionary)obj;

                    if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144445004))

                    {

                        string strSQL;

                        strSQL = StringTable.ResolveString(144445018) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144612684) + Users.CompanyID;

                        strSQL += StringTable.ResolveString(144445155) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144444755);

                        strSQL += StringTable.ResolveString(144444680) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144444755);

                        return  ValueConverter.Int(objData.GetExecuteScalar(strSQL, out Error));

                    }

                }

            return 0;



        }



        /// <summary>
        /// The CRUD mode entry is unboxed directly to Enums.CRUDMode, so it must be present and of
        /// that enum type or the cast throws. Only Update mode builds a query, chosen by the mode
        /// entry. Any other CRUD mode, or an unmatched mode entry, passes empty text to
        /// checkloginexist, whose result is returned.
        /// </summary>
        bool EasyPay.Model.DAO.IDao.CheckRecordExist(object obj, out string Error)

        {

            Error = String.Empty;

            

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                string strSqlString = String.Empty;

                if ((Enums.CRUDMode)hdParms[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)

                {

                    if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144397438))

                    {

                        strSqlString = StringTable.ResolveString(144397275) + Users.CompanyID + StringTable.ResolveString(143551122);

                        // Combines the second entry, a string parameter and an integer parameter,
                        // then repeats the string and integer with Users.CompanyID in a second
                        // condition.
                        strSqlString += StringTable.ResolveString(144396881) + Users.CompanyID + StringTable.ResolveString(144396972) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144392499)]) +

                                        StringTable.ResolveString(144396645) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144405893)]) +

                                        StringTable.ResolveString(144408481) + ValueConverter.Int(hdParms[StringTable.ResolveString(143329470)]) +

                                        StringTable.ResolveString(144396613) + Users.CompanyID +

                                        StringTable.ResolveString(144408361) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(144405893)]) +

                                        StringTable.ResolveString(144408481) + ValueConverter.Int(hdParms[StringTable.ResolveString(143329470)]) +

                                        StringTable.ResolveString(143290841);

                    }

                    else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144445004))

                    {

                        // Uses only the integer parameter; this text does not include
                        // Users.CompanyID.
                        strSqlString = StringTable.ResolveString(144444804) + ValueConverter.Int(hdParms[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144444653);

                    }

                }

                return objData.checkloginexist(strSqlString, out Error);

            }

            else

                return false;

        }

        #endregion

    }

}
