/*
 * Builds SQL text for appraisal forms and their detail rows from a HybridDictionary and runs it
 * through one DAL.MSDataTier instance. Each IDao method reads the dictionary's TYPE_KEY entry to
 * pick a statement, and most statements append Users.CompanyID so they act on the current company
 * only. Numbers are passed through ValueConverter.Int or DBInt and text through
 * ValueConverter.StrDBSafe before being joined into the SQL. Results and error text come back from
 * ExecuteDataSet, ExecuteDataTable, UpdateDB, GetExecuteScalar or checkloginexist through the out
 * message parameter. The objDB field is the only state the methods share, and Users.CompanyID is
 * read fresh on every call.
 */
using System.Data.SqlClient;
using System;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so these methods can only be called through an IDao
    /// reference, not through a PMS_AppraisalFormDetails variable.
    /// </summary>
    public class PMS_AppraisalFormDetails : BaseDao, IDao
    {
        /// <summary>
        /// Created once per instance by this initializer, and every method in the class sends its
        /// SQL through it.
        /// </summary>
        private DAL.MSDataTier objDB = new DAL.MSDataTier();
        /// <summary>
        /// Needs no setup of its own because the field initializer above creates objDB.
        /// </summary>
        public PMS_AppraisalFormDetails()
        { }
        #region IDao Members
        /// <summary>
        /// Handles only the Types.AppraisalForm type. For any other input the query stays an empty
        /// string and is still passed to ExecuteDataSet.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object pobjObject, out string pstrErrMssg)
        {
            string strSQLQuery = string.Empty;
            // An out parameter must be assigned on every path. This empty value is kept only if
            // the later DAL call leaves it unchanged.
            pstrErrMssg = string.Empty;
            if (pobjObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;
                // The type test is a plain string == comparison after ValueConverter.Str, so it is
                // ordinal and case-sensitive, and the first matching branch wins.
                if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == Types.AppraisalForm)
                {
                    // Alias b is the form's employee, c is that employee's ReportingToSuperID row
                    // and d is the ReportingTo row. Because the WHERE clause tests b.CompanyID, a
                    // form with no matching employee is dropped even though the join is LEFT.
                    // USER_ID holds the AppraisalID here. For example, USER_ID 15 with company 3
                    // ends the query with "a.CompanyID = 3 AND b.CompanyID = 3 AND a.AppraisalID =
                    // 15".
                    strSQLQuery = "SELECT a.*,b.EmployeeName,c.EmployeeName as SuperName,d.EmployeeName as MgrName FROM PMS_AppraisalForm a LEFT OUTER JOIN dbo.PAY_EmployeeInfo b ON a.EmployeeID = b.EmployeeID" +
                    " LEFT OUTER JOIN dbo.PAY_EmployeeInfo c ON b.ReportingToSuperID = c.EmployeeID LEFT OUTER JOIN dbo.PAY_EmployeeInfo d ON b.ReportingTo = d.EmployeeID WHERE a.CompanyID = " + Users.CompanyID + " AND b.CompanyID = " +
                    Users.CompanyID + " AND a.AppraisalID = " + ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]);
                }
            }
            return objDB.ExecuteDataSet(strSQLQuery, out pstrErrMssg);
        }

        /// <summary>
        /// The TYPE_KEY value is tested against each branch in turn. A dictionary whose type
        /// matches no branch still reaches ExecuteDataTable with an empty query. Input that is not
        /// a HybridDictionary returns null without calling the database.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object pobjObject, out string pstrErrMssg)
        {
            string strSQLQuery = string.Empty;
            pstrErrMssg = string.Empty;

            if (pobjObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;

                if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143979255))
                {
                    strSQLQuery = StringTable.ResolveString(143979213) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978969)]) +
                        StringTable.ResolveString(143978924) + Users.CompanyID;

                    // The extra filter is added only when the converted value is above -1. A value
                    // of 4 appends the fragment and then 4. A value of 0 is also appended, while
                    // -1 leaves the filter out.
                    if (ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(142973864)]) > -1)
                    {
                        strSQLQuery += StringTable.ResolveString(143978907) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(142973864)]);
                    }

                    // The closing fragment is added after the optional filter, so any new
                    // condition must be inserted before this line to land in the right place.
                    strSQLQuery += StringTable.ResolveString(143978561);
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == Types.EmpAppraisalForm)
                {
                    // In this branch USER_ID is compared with EmployeeID, while the other visible
                    // queries treat USER_ID as an AppraisalID. Callers must put the right kind of
                    // id under that key for each type.
                    strSQLQuery = "Select * From PMS_AppraisalForm Where EmployeeID = " +
                        ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) + " AND CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(144123153))
                {
                    strSQLQuery = StringTable.ResolveString(143978718) + Users.CompanyID;
                    // Returns straight away. The result is the same as falling through to the
                    // shared ExecuteDataTable call at the end of the method.
                    return objDB.ExecuteDataTable(strSQLQuery, out pstrErrMssg);
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143982460))
                {
                    // Three choices depend on the value under key 143921617. The first two compare
                    // it with fixed resolved strings, and the final else takes every other value,
                    // including a missing entry. The insert and update builders below test the
                    // same key against the same two strings.
                    if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982409))
                    {
                        strSQLQuery = StringTable.ResolveString(143982372) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982466))
                    {
                        // The company id is placed at three points in one statement, so each of
                        // those parts is limited to the same company.
                        strSQLQuery = StringTable.ResolveString(143982482) + Users.CompanyID +
                            StringTable.ResolveString(143064134) + Users.CompanyID +
                            StringTable.ResolveString(143982284) + Users.CompanyID;
                    }
                    else
                    {
                        strSQLQuery = StringTable.ResolveString(143981853) + Users.CompanyID +
                            StringTable.ResolveString(143064134) + Users.CompanyID +
                            StringTable.ResolveString(143981629) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143981352))
                {
                    // A nonzero id under key 143981314 narrows the query to that id, and 0 falls
                    // through to the company-wide form below.
                    if (ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143981314)]) != 0)
                    {
                        strSQLQuery = StringTable.ResolveString(143981337) + Users.CompanyID +
                            StringTable.ResolveString(143981503) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143981314)]);
                    }
                    else
                    {
                        strSQLQuery = StringTable.ResolveString(143981337) + Users.CompanyID;
                        // The same entry, 143924451, is read once as a flag and again at the next
                        // line as the number that is appended. The filter is added only when that
                        // entry converts to true.
                        if (ValueConverter.Bool(dictsUserRecord[StringTable.ResolveString(143924451)]))
                        {
                            strSQLQuery += StringTable.ResolveString(143981459) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143924451)]);
                        }
                    }
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143981179))
                {
                    // Reads its main id from the same key, 143978969, as the first branch. The
                    // optional part reuses the fragment and key (143978907 and 142973864) from
                    // that branch, but here it is gated by the flag under 143980803 rather than by
                    // a range check.
                    strSQLQuery = StringTable.ResolveString(143981136) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978969)]);
                    if (ValueConverter.Bool(dictsUserRecord[StringTable.ResolveString(143980803)]))
                    {
                        strSQLQuery += StringTable.ResolveString(143978907) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(142973864)]);
                    }
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(144319545))
                {
                    // This branch and the next two differ only in the resolved prefix, and each
                    // appends only the company id.
                    strSQLQuery = StringTable.ResolveString(143980822) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143980609))
                {
                    strSQLQuery = StringTable.ResolveString(143980638) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(143980774))
                {
                    strSQLQuery = StringTable.ResolveString(143980797) + Users.CompanyID;
                }
                // Every dictionary branch ends here. An unmatched type sends the empty query that
                // was set at the top of the method.
                return objDB.ExecuteDataTable(strSQLQuery, out pstrErrMssg);
            }
            // Reached only for input that is not a HybridDictionary, so callers must be ready for
            // a null table.
            return null;
        }

        /// <summary>
        /// Two types are handled, and the meaning of the returned int differs between them. The
        /// first returns UpdateDB's result. The second returns the scalar from GetExecuteScalar
        /// converted to int. Non-dictionary input or an unmatched type returns 0 with an empty
        /// message and no database call.
        /// </summary>
        int IDao.InsertData(object pobjObject, out string pstrErrMssg)
        {
            pstrErrMssg = string.Empty;
            string strSQLQuery = string.Empty;
            int intAffectedRows = 0;
            if (pobjObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;
                if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) ==
                    StringTable.ResolveString(143974663))
                {
                    // This is a positional value list: the company id, then eighteen dictionary
                    // values, separated mostly by fragment 143288297. The single text value sits
                    // between fragments 143282692 and 143282923 instead of that separator. The
                    // order must match the column list in the prefix, so adding or moving a field
                    // means changing both. UpdateData's first branch sets the same fields from the
                    // same keys and should stay in step with this one.
                    strSQLQuery = StringTable.ResolveString(143968085) + Users.CompanyID + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978247)]) + StringTable.ResolveString(143282692) +
                        ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143978471)]) + StringTable.ResolveString(143282923) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143599644)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143268559)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978495)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978453)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978402)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978430)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978389)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978087)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978096)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967783)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978029)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978046)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143977994)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978208)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978164)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978118)]) + StringTable.ResolveString(143290113);
                    // The row count from UpdateDB becomes the return value for this type.
                    intAffectedRows = objDB.UpdateDB(strSQLQuery, out pstrErrMssg);
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) ==
                    StringTable.ResolveString(143967806))
                {
                    // What follows the prefix depends on the flag under 143967956. When the flag
                    // is true, the 143921617 test appends one of three fragments, each with the id
                    // from a different key. When it is false, the text under 143603553 is appended
                    // instead.
                    strSQLQuery = StringTable.ResolveString(143967763);
                    if (ValueConverter.Bool(dictsUserRecord[StringTable.ResolveString(143967956)]))
                    {
                        if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982466))
                        {
                            strSQLQuery += StringTable.ResolveString(143967911) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(144502446)]) + StringTable.ResolveString(143290113);
                        }
                        else if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982409))
                        {
                            strSQLQuery += StringTable.ResolveString(143967584) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967493)]) + StringTable.ResolveString(143290113);
                        }
                        else
                        {
                            strSQLQuery += StringTable.ResolveString(143967510) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967663)]) + StringTable.ResolveString(143290113);
                        }
                    }
                    else
                    {
                        // The false-flag path puts a text value between fragments 143967666 and
                        // 143288107, so no id from the three-way choice above is written here.
                        strSQLQuery = strSQLQuery + StringTable.ResolveString(143967666) +
                            ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143603553)]) + StringTable.ResolveString(143288107);
                    }

                    // Another positional list that must match the column order of the statement
                    // built so far. The flag 143967956 is itself written as a value, and so are
                    // the three ids from the choice above (read here with DBInt). Users.CompanyID
                    // sits in the middle of this list rather than at its start.
                    strSQLQuery = strSQLQuery + StringTable.ResolveString(143967628) +
                        ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143339269)]) + StringTable.ResolveString(143282923) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143599644)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967956)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(144502446)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967493)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967663)]) + StringTable.ResolveString(143282692) +
                        ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143967096)]) + StringTable.ResolveString(143282923) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143552903)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(142854716)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967062)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967014)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967030)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143288297) +
                        Users.CompanyID + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143966989)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967213)]) + StringTable.ResolveString(143551607);
                    // The closing fragment is appended last. The next line reads its result as a
                    // single scalar.
                    strSQLQuery += StringTable.ResolveString(143967228);
                    // The value returned is whatever scalar the statement yields, converted with
                    // ValueConverter.Int, not a count of affected rows. Callers of this type
                    // receive that value.
                    intAffectedRows = ValueConverter.Int(objDB.GetExecuteScalar(strSQLQuery, out pstrErrMssg));
                }
            }
            return intAffectedRows;
        }

        /// <summary>
        /// Three types are handled. Unlike InsertData, UpdateDB at the end runs on every path, so
        /// an unmatched type or non-dictionary input sends an empty query.
        /// </summary>
        int IDao.UpdateData(object pobjObject, out string pstrErrMssg)
        {
            pstrErrMssg = string.Empty;
            string strSQLQuery = string.Empty;
            int intAffectedRows = 0;
            if (pobjObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;

                if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) ==
                    StringTable.ResolveString(143977205))
                {
                    // Each resolved fragment comes just before the value it sets, so the order of
                    // the pairs can change without affecting the result as long as each pair stays
                    // together. The row is chosen by USER_ID and the company. For example, USER_ID
                    // 15 with company 3 ends with "15 AND CompanyID = 3". Key 143978247, which
                    // InsertData writes, is not set here.
                    strSQLQuery = StringTable.ResolveString(143976767) + ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143978471)]) +
                        StringTable.ResolveString(143976903) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143599644)]) +
                        StringTable.ResolveString(143976922) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143268559)]) +
                        StringTable.ResolveString(143976874) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978495)]) +
                        StringTable.ResolveString(143976845) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978453)]) +
                        StringTable.ResolveString(143976548) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978402)]) +
                        StringTable.ResolveString(143976573) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978430)]) +
                        StringTable.ResolveString(143976522) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978389)]) +
                        StringTable.ResolveString(143976481) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978087)]) +
                        StringTable.ResolveString(143976508) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978096)]) +
                        StringTable.ResolveString(143967191) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967783)]) +
                        StringTable.ResolveString(143976692) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978029)]) +
                        StringTable.ResolveString(143976642) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978046)]) +
                        StringTable.ResolveString(143976664) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143977994)]) +
                        StringTable.ResolveString(143976627) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978208)]) +
                        StringTable.ResolveString(143976586) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978164)]) +
                        StringTable.ResolveString(143980385) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143978118)]) +
                        StringTable.ResolveString(143979958) + ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) +
                        " AND CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) ==
                    StringTable.ResolveString(143967144))
                {
                    // Uses the same flag and the same three-way selection as InsertData's second
                    // branch, with a different prefix. Changes to the selection rules need to be
                    // made in both places.
                    strSQLQuery = StringTable.ResolveString(143967117);
                    if (ValueConverter.Bool(dictsUserRecord[StringTable.ResolveString(143967956)]))
                    {
                        if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982466))
                        {
                            strSQLQuery += StringTable.ResolveString(143967911) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(144502446)]) + StringTable.ResolveString(143290113);
                        }
                        else if (ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(143921617)]) == StringTable.ResolveString(143982409))
                        {
                            strSQLQuery += StringTable.ResolveString(143967584) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967493)]) + StringTable.ResolveString(143290113);
                        }
                        else
                        {
                            strSQLQuery += StringTable.ResolveString(143967510) +
                                ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967663)]) + StringTable.ResolveString(143290113);
                        }
                    }
                    else
                    {
                        strSQLQuery = strSQLQuery + StringTable.ResolveString(143967666) +
                            ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143603553)]) + StringTable.ResolveString(143288107);
                    }

                    // These are fragment-and-value pairs, so the order differs from the insert
                    // list without harm: 143967663 comes before 143967493, and 144319079 before
                    // 143967030. Each value must stay next to its own fragment.
                    strSQLQuery = strSQLQuery + StringTable.ResolveString(143966824) +
                        ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143339269)]) +
                        StringTable.ResolveString(143966783) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967956)]) +
                        StringTable.ResolveString(143966730) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(144502446)]) +
                        StringTable.ResolveString(143966948) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967663)]) +
                        StringTable.ResolveString(143966975) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967493)]) +
                        StringTable.ResolveString(143966935) + ValueConverter.StrDBSafe(dictsUserRecord[StringTable.ResolveString(143967096)]) +
                        StringTable.ResolveString(143966889) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143552903)]) +
                        StringTable.ResolveString(143966851) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(142854716)]) +
                        StringTable.ResolveString(143966876) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967062)]) +
                        StringTable.ResolveString(143966569) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967014)]) +
                        StringTable.ResolveString(143966586) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(144319079)]) +
                        StringTable.ResolveString(143966557) + ValueConverter.DBInt(dictsUserRecord[StringTable.ResolveString(143967030)]) +
                        StringTable.ResolveString(143966517) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143966989)]) +
                        StringTable.ResolveString(143966480) + ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143967213)]) +
                        StringTable.ResolveString(143966705) + ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) +
                        " AND CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) ==
                    StringTable.ResolveString(144357276))
                {
                    // Splits a comma-separated id list and adds one statement per id into a single
                    // batch. The loop index is also written into each statement, so an id's
                    // position in the list becomes a stored value. For example, "7,3,9" produces
                    // three statements: id 7 with 0, id 3 with 1 and id 9 with 2.
                    string[] strIDs = ValueConverter.Str(dictsUserRecord[StringTable.ResolveString(144356962)]).Split(',');
                    strSQLQuery = string.Empty;
                    for (int intIndex = 0; intIndex < strIDs.Length; intIndex++)
                    {
                        // Fragment 143966705 also comes just before the id in the previous
                        // branch's WHERE part. Fragment 143290841 ends each statement so the batch
                        // can hold several of them.
                        strSQLQuery += StringTable.ResolveString(143966687) + intIndex +
                            StringTable.ResolveString(143966705) + ValueConverter.Int(strIDs[intIndex]) +
                            StringTable.ResolveString(143290841);
                    }
                }
            }
            // The whole text, including a multi-statement batch, goes to UpdateDB in one call, and
            // its count is returned as is.
            intAffectedRows = objDB.UpdateDB(strSQLQuery, out pstrErrMssg);
            return intAffectedRows;
        }

        /// <summary>
        /// Casts without an is check. Input of another type throws InvalidCastException. A null
        /// input casts to null and then throws NullReferenceException on the first indexer read.
        /// </summary>
        int IDao.DeleteData(object pobjObject, out string pstrErrMssg)
        {
            pstrErrMssg = string.Empty;
            System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;
            string strSQLQuery = string.Empty;
            if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == Types.AppraisalFormParameters)
            {
                // Removes every detail row for the AppraisalID held in USER_ID. This targets the
                // same rows that CheckRecordExist tests for the AppraisalFormParameters type.
                strSQLQuery = "DELETE FROM PMS_AppraisalFormDetails WHERE AppraisalID = " +
                    ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) + " AND CompanyID = " + Users.CompanyID;

            }
            else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == StringTable.ResolveString(142992460))
            {
                // This type reads its id from key 143014808 rather than USER_ID, but still limits
                // the delete to the current company.
                strSQLQuery = StringTable.ResolveString(143844034) +
                    ValueConverter.Int(dictsUserRecord[StringTable.ResolveString(143014808)]) + " AND CompanyID = " +
                    Users.CompanyID;
            }
            // An unmatched type reaches UpdateDB with the empty query set above.
            return objDB.UpdateDB(strSQLQuery, out pstrErrMssg);
        }


        /// <summary>
        /// Checks whether rows exist by passing a SELECT to checkloginexist. Both branches treat
        /// USER_ID as an AppraisalID: the header type checks PMS_AppraisalForm and the parameters
        /// type checks PMS_AppraisalFormDetails.
        /// </summary>
        bool IDao.CheckRecordExist(object pobjObject, out string pstrErrMssg)
        {
            pstrErrMssg = string.Empty;
            if (pobjObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictsUserRecord = (System.Collections.Specialized.HybridDictionary)pobjObject;
                string strSQLQuery = string.Empty;
                if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == Types.AppraisalFormHeader)
                {
                    strSQLQuery = "Select * From PMS_AppraisalForm Where AppraisalID = " +
                        ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) + " AND CompanyID = " + Users.CompanyID;

                    // The DAL result is returned directly, and any error text comes back through
                    // pstrErrMssg.
                    return objDB.checkloginexist(strSQLQuery, out pstrErrMssg);
                }

                else if (ValueConverter.Str(dictsUserRecord[DictionaryKeys.TYPE_KEY]) == Types.AppraisalFormParameters)
                {
                    strSQLQuery = "SELECT * FROM PMS_AppraisalFormDetails WHERE AppraisalID =" +
                        ValueConverter.Int(dictsUserRecord[DictionaryKeys.USER_ID]) + " AND CompanyID = " + Users.CompanyID;

                    return objDB.checkloginexist(strSQLQuery, out pstrErrMssg);

                }
            }
            // Returned for non-dictionary input and for unmatched types with no database call.
            // Callers cannot tell this apart from "no rows found" except by the type they passed.
            return false;
        }
        #endregion
    }
}
