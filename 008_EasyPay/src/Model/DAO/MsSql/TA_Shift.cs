/*
 * Turns a HybridDictionary request into one hand-built SQL statement against the shift tables and
 * runs it through a single MSDataTier instance. Each explicit IDao method first checks that the
 * entity is a HybridDictionary, then compares ht["SelectedMethod"] against literal names or names
 * resolved from StringTable to pick a branch. Values are pulled from the dictionary through
 * ValueConverter and concatenated between fixed SQL fragments. Most branches scope rows by
 * Users.CompanyID or by the fragment ReportConstants.GetCompanyIDSql builds from the same
 * dictionary. A non-dictionary entity or an unmatched method name yields null, false or 0. Some
 * branches write results back into the dictionary, so callers read those entries after the call
 * returns.
 */
using System;
using System.Linq;
using EasyPayDomain;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// DAO for shift data. It is reached only through the IDao interface, because every member it
    /// implements is an explicit interface implementation.
    /// </summary>
    public class TA_Shift : BaseDao, IDao
    {

        /// <summary>
        /// Nothing to set up here; the only state is the data tier, which the field initializer
        /// creates.
        /// </summary>
        public TA_Shift()
        {
        }
        #region Common Methods
        /// <summary>
        /// Each DAO instance owns one data tier, and every method below sends its SQL through it.
        /// Two TA_Shift instances never share this object.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #endregion


        #region AutoCode: IDao Members

        /// <summary>
        /// Returns a DataSet for the three method names it knows, and null otherwise. errorMessage
        /// is cleared first, so it holds text only if the data tier set it during the chosen query.
        /// </summary>
        DataSet IDao.SelectDataSet(object entity, out String errorMessage)
        {
            // The out parameter must be set on every path, including the null return for a
            // non-dictionary entity.
            errorMessage = string.Empty;
            // Any other entity type skips all branches and ends in the null return below.
            if (entity is HybridDictionary)
            {
                // Every branch reads its inputs by key from this dictionary. Keys are looked up
                // exactly as written, so "locationid" and "LocationID" count as one entry only if
                // the caller built the dictionary case-insensitive.
                HybridDictionary ht = (HybridDictionary)entity;
                #region SELECT Blocks
                // Each branch assigns this variable before it is used, and each branch returns on
                // its own.
                String strsql;


                // The location id goes through ValueConverter.Int, so the IN list always holds a
                // single integer rendered by that converter. Whatever company filter
                // GetCompanyIDSql produces is appended after the closing parenthesis, so that
                // fragment has to begin with its own connector.
                if (ValueConverter.Str(ht["SelectedMethod"]) == "SelectByLocationID")
                {
                    // ValueConverter.Str wraps a literal table name here, so the table is fixed
                    // and not taken from the request.
                    strsql = "select * from " + ValueConverter.Str("locations") + " where LocationID in (" + ValueConverter.Int(ht["locationid"]) + ")" + ReportConstants.GetCompanyIDSql(ht) + "";
                    // Appends only a trailing space; the statement is already complete before this
                    // line.
                    strsql += " ";
                    // The first matching branch returns straight away; later comparisons are never
                    // evaluated.
                    return this.dataTier.ExecuteDataSet(strsql, out errorMessage);


                }

                // Builds a multi-part statement that uses the location value twice, the current
                // company twice plus a closing company filter, and two dates from the request.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145107528))
                {
                    strsql = string.Empty;
                    // The location value is escaped by StrDBSafe and set between resolved
                    // fragments; Users.CompanyID is concatenated as is.
                    strsql = strsql + StringTable.ResolveString(145107495) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(144244676) + Users.CompanyID + StringTable.ResolveString(143279983);
                    strsql = strsql + StringTable.ResolveString(145107186) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145110982) + Users.CompanyID + StringTable.ResolveString(145110964);
                    // Both dates are read with ValueConverter.Date and formatted with the same
                    // resolved format string, so the two bounds always have the same textual form.
                    // Changing the format in one line and not the other would make the two
                    // comparisons disagree.
                    strsql = strsql + ValueConverter.Date(ht[StringTable.ResolveString(143263602)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105869);
                    strsql = strsql + ValueConverter.Date(ht[StringTable.ResolveString(143263525)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143388122);
                    // The statement closes with one more company filter after the date bounds, so
                    // the order of these appends matters.
                    strsql = strsql + StringTable.ResolveString(145110942) + Users.CompanyID;
                    return this.dataTier.ExecuteDataSet(strsql, out errorMessage);
                }


                // Unlike the branch above, this one never adds Users.CompanyID; the escaped
                // location value is written in four places, and the same two date values are used.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145110610))
                {
                    strsql = string.Empty;
                    strsql = strsql + StringTable.ResolveString(145110585) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(143013110);
                    strsql = strsql + StringTable.ResolveString(145110170) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145109549) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145109639);
                    // Same two date keys and the same format string as the previous branch.
                    strsql = strsql + ValueConverter.Date(ht[StringTable.ResolveString(143263602)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143105869);
                    strsql = strsql + ValueConverter.Date(ht[StringTable.ResolveString(143263525)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143388122);
                    // The last fragment uses the location value once more and closes the
                    // statement.
                    strsql = strsql + StringTable.ResolveString(145109322) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(142890277);
                    return this.dataTier.ExecuteDataSet(strsql, out errorMessage);


                }
                #endregion
            }
            // Reached for a non-dictionary entity or when no method name matched.
            return null;
        }

        /// <summary>
        /// Same dispatch pattern as SelectDataSet but returns a DataTable. Most branches use
        /// Users.CompanyID; the ones that do not are noted where they occur. Unmatched names or
        /// non-dictionary entities give null.
        /// </summary>
        DataTable IDao.SelectData(object entity, out String errorMessage)
        {
            errorMessage = string.Empty;
            if (entity is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)entity;
                #region SELECT Blocks
                String strsql;
                // Returns every TA_Shift row for the current company with no Status filter, so
                // rows marked Status=1 by DeleteData are included.
                if (ValueConverter.Str(ht["SelectedMethod"]) == "GetShowAllDetails")
                {
                    // The table name is a fixed literal passed through ValueConverter.Str.
                    strsql = "Select * from " + ValueConverter.Str("TA_Shift") + " where Companyid=" + Users.CompanyID + "";

                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // The value under the "locationid" key is matched against sftid as a quoted
                // string, so here that key carries a shift id and not a location.
                if (ValueConverter.Str(ht["SelectedMethod"]) == "GetShiftName")
                {
                    // StrDBSafe is applied to the value before it is placed inside the quotes.
                    strsql = "select * from " + ValueConverter.Str("TA_Shift") + " where sftid='" + ValueConverter.StrDBSafe(ht["locationid"]) + "' and Companyid=" + Users.CompanyID + "";

                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // The GetCompanyIDSql fragment comes first, ahead of the fixed fragments, so its
                // text has to stand as the start of the statement.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145112844))
                {
                    strsql = string.Empty;
                    // The fixed fragments added next take no request values; the company fragment
                    // is the only input.
                    strsql += ReportConstants.GetCompanyIDSql(ht);
                    strsql += StringTable.ResolveString(145113056);
                    strsql += StringTable.ResolveString(145112666);
                    strsql += StringTable.ResolveString(145112401);
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Builds a statement from one leading fragment followed by five fragment pairs
                // around the escaped location value. No Users.CompanyID value is added.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145112362))
                {
                    strsql = string.Empty;
                    strsql += StringTable.ResolveString(145112350);
                    // Each of these lines sets the same escaped location value between a different
                    // pair of resolved fragments, and several pairs reuse the same closing
                    // fragment.
                    strsql = strsql + StringTable.ResolveString(145112162) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(142890277);
                    strsql = strsql + StringTable.ResolveString(145111922) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145111619);
                    strsql = strsql + StringTable.ResolveString(145111612) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145111372);
                    strsql = strsql + StringTable.ResolveString(145111388) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145111372);
                    strsql = strsql + StringTable.ResolveString(145111145) + ValueConverter.StrDBSafe(ht["locationid"]) + StringTable.ResolveString(145111372);
                    // Closing fragment; the statement is complete only after this append.
                    strsql += StringTable.ResolveString(145111230);
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // This branch and the next read "LocationID" with a capital L and convert it with
                // ValueConverter.Int, then append Users.CompanyID last.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098598))
                {
                    strsql = StringTable.ResolveString(145098614) + ValueConverter.Int(ht["LocationID"]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Same shape as the branch above, with a different leading fragment and company
                // connector.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098535))
                {
                    strsql = StringTable.ResolveString(145098557) + ValueConverter.Int(ht["LocationID"]) + StringTable.ResolveString(145098742) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Reads its integer from a resolved key rather than "LocationID". InsertData and
                // the first UpdateData-style insert branch close their statements with the integer
                // under this same key.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098663))
                {
                    strsql = StringTable.ResolveString(145098672) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]) + StringTable.ResolveString(145098742) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // This branch and the next read the same resolved integer key, which the first
                // UpdateData branch also uses for its row id.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098306))
                {
                    strsql = StringTable.ResolveString(145098334) + ValueConverter.Int(ht[StringTable.ResolveString(145098256)]) + StringTable.ResolveString(145098466) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Same input key as the branch above with different fragments around it.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098455))
                {
                    strsql = StringTable.ResolveString(145098409) + ValueConverter.Int(ht[StringTable.ResolveString(145098256)]) + StringTable.ResolveString(145098089) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Runs a fixed statement with no request values and no company filter.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(143908989))
                {
                    strsql = StringTable.ResolveString(145098072);
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Appends only a converted integer, with no company filter added.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145097985))
                {
                    strsql = StringTable.ResolveString(145098010) + ValueConverter.Int(ht[StringTable.ResolveString(145098144)]);
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                // Uses an escaped value under a resolved key that UpdateData's bulk branch splits
                // on commas as a list of ids; here it is placed whole in the statement, followed
                // by the company id.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145098168))
                {
                    strsql = StringTable.ResolveString(145098129) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143064134) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                }
                #endregion
            }
            // Reached for a non-dictionary entity or an unmatched method name.
            return null;
        }

        /// <summary>
        /// Answers whether a conflicting shift record exists before an insert or update. Only
        /// "InsertTimeRelatedDetails" is handled; anything else returns false without a query.
        /// </summary>
        bool IDao.CheckRecordExist(object entity, out String errorMessage)
        {
            errorMessage = string.Empty;
            if (entity is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)entity;
                #region CheckRecordExist Blocks
                // Starts empty so that a Mode matching none of the branches below leaves it empty
                // when it reaches checkloginexist.
                string strsql = string.Empty;
                // This name matches the one InsertData uses, so a caller can run this check and
                // the write with the same dictionary.
                if (ValueConverter.Str(ht["SelectedMethod"]) == "InsertTimeRelatedDetails")
                {
                    // Mode is first compared as a string against a resolved value. If that fails,
                    // the following tests unbox ht["Mode"] to Enums.CRUDMode, which needs the
                    // entry to hold that enum or its underlying integer; a null or other type
                    // throws at the cast.
                    if (ValueConverter.Str(ht["Mode"]) == StringTable.ResolveString(145097747))
                    {
                        // The resolved value is placed into the query between fixed fragments
                        // together with the company id.
                        string strvalue = StringTable.ResolveString(145097962);

                        DataTable dt;
                        strsql = StringTable.ResolveString(145097980) + strvalue + StringTable.ResolveString(145097518) + Users.CompanyID;
                        // The query runs here as well as in checkloginexist below, because this
                        // branch also collects the matching shift codes.
                        dt = dataTier.ExecuteDataTable(strsql, out errorMessage);
                        // Cleared before the loop so that a code list from an earlier call on the
                        // same dictionary is not carried over when no rows come back.
                        ht["shiftcode"] = string.Empty;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Concatenates each row's shiftcode followed by ", " into
                            // ht["shiftcode"], so the caller can read the list after the call.
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                ht["shiftcode"] = ht["shiftcode"] + ValueConverter.Str(dtRow["shiftcode"]) + ", ";
                            }
                            ht["shiftcode"] = (ValueConverter.Str(ht["shiftcode"]).Trim(','));
                        }
                    }
                    else if ((Enums.CRUDMode)ht["Mode"] == Enums.CRUDMode.Create)
                    {
                        // Create: any active row (Status=0) in the company with the same shift
                        // code counts as a duplicate. Rows that DeleteData marked Status=1 are
                        // ignored, so a code can be reused after a soft delete.
                        strsql = "select top(1) shiftcode from dbo.TA_Shift ";
                        // The code is taken from a resolved key and escaped by StrDBSafe inside
                        // the quotes.
                        strsql = strsql + " where Status=0 and companyid=" + Users.CompanyID + " and shiftcode='" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143262103)]) + "'";
                    }
                    else if ((Enums.CRUDMode)ht["Mode"] == Enums.CRUDMode.Update)
                    {
                        // Update: the same duplicate test, but excluding the row being edited.
                        strsql = "select top(1) shiftcode from dbo.TA_Shift ";
                        // The extra sftid<> condition lets a shift keep its own code. For example,
                        // saving shift 12 with code "A" finds no conflict from row 12 itself, yet
                        // still conflicts with another active row 15 that has code "A".
                        strsql = strsql + " where Status=0 and companyid=" + Users.CompanyID + " and shiftcode='" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143262103)]) + "' and sftid<>" + ValueConverter.Int(ht["LocationID"]) + "";
                    }
                    // Whichever branch ran, the statement left in strsql decides the result
                    // through checkloginexist.
                    return dataTier.checkloginexist(strsql, out errorMessage);

                }
                #endregion
            }
            // Non-dictionary entity or a method other than "InsertTimeRelatedDetails".
            return false;
        }

        /// <summary>
        /// Handles four resolved or literal method names. The shift branch returns the scalar from
        /// GetExecuteScalar, the large settings branch returns UpdateDB's count, one branch returns
        /// a scalar, and the last returns an id from the first result row. Unmatched input gives 0.
        /// </summary>
        int IDao.InsertData(object entity, out String errorMessage)
        {
            errorMessage = string.Empty;
            if (entity is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)entity;
                #region INSERT Blocks
                // Shared by all branches; the unnamed branch further down appends to it, so it has
                // to start empty.
                string strsql = string.Empty;
                // Assigned only in the last branch, which also hands the table back through the
                // dictionary.
                DataTable dt;
                if (ValueConverter.Str(ht["SelectedMethod"]) == "InsertTimeRelatedDetails")
                {
                    // The same unboxing cast to Enums.CRUDMode as in CheckRecordExist, so Mode
                    // must hold that enum type or its integer.
                    if ((Enums.CRUDMode)ht["Mode"] == Enums.CRUDMode.Create)
                    {
                        // The statement for a new shift starts with this fixed fragment; any
                        // optional prefix and the values are appended after it.
                        strsql += StringTable.ResolveString(145097638);
                        // When this flag equals 1, a company-scoped fragment is added before the
                        // column values. The same flag is written again later as one of the
                        // inserted integers, so both places read one input.
                        if (ValueConverter.Int(ht[StringTable.ResolveString(145097658)]) == 1)
                        {
                            strsql = strsql + StringTable.ResolveString(145097629) + Users.CompanyID + ")";
                        }
                        // From here values alternate between two resolved separator fragments.
                        // Text values go through StrDBSafe and numbers through Int, with a plain
                        // ", " before some integers, so a new column must follow the pattern of
                        // its neighbours.
                        strsql = strsql + StringTable.ResolveString(145097305) + Users.CompanyID;
                        strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143262103)]);
                        strsql = strsql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143341191)]);
                        strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(145097189)]);
                        strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097203)]);
                        strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097154)]);
                        strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097178)]);
                        strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097141)]);
                        // These integer values are joined with a literal ", " rather than a
                        // resolved separator.
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145097101)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145096805)]);
                        strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096818)]);
                        strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096780)]);
                        strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096742)]);
                        strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096752)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145096714)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145096939)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145096910)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145096879)]);
                        strsql = strsql + ", " + ValueConverter.Int(ht[StringTable.ResolveString(145097658)]);
                        // The last value gets its own closing connector, and the next fragment
                        // ends the value list.
                        strsql = strsql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(145096845)]);
                        strsql = strsql + StringTable.ResolveString(143141830);
                        // Fragments that follow the value list and run as part of the same
                        // statement text.
                        strsql += StringTable.ResolveString(145096856);
                        // Adds a company-scoped fragment on every create, before the conditional
                        // one below.
                        strsql = strsql + StringTable.ResolveString(145100665) + Users.CompanyID + StringTable.ResolveString(145100558);
                        // The second company fragment is added only when the value under this key
                        // differs from the resolved comparison string.
                        if (ValueConverter.Str(ht[StringTable.ResolveString(145096818)]) != StringTable.ResolveString(143174694) || ValueConverter.Str(ht[StringTable.ResolveString(145096818)]) != StringTable.ResolveString(143174694))
                        {
                            strsql = strsql + StringTable.ResolveString(145100665) + Users.CompanyID + StringTable.ResolveString(145100771);
                        }
                        // Closes the create statement; GetExecuteScalar below runs the whole text
                        // as one command.
                        strsql += StringTable.ResolveString(145100737);
                    }
                    else if ((Enums.CRUDMode)ht["Mode"] == Enums.CRUDMode.Update)
                    {
                        // Update: each following line adds an assignment fragment and a converted
                        // value, in the same key order the create branch uses for its values.
                        strsql = StringTable.ResolveString(145100761);
                        strsql = strsql + StringTable.ResolveString(145100732) + Users.CompanyID;
                        strsql = strsql + StringTable.ResolveString(145100388) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143262103)]);
                        strsql = strsql + StringTable.ResolveString(145100401) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143341191)]);
                        strsql = strsql + StringTable.ResolveString(145100364) + ValueConverter.Int(ht[StringTable.ResolveString(145097189)]);
                        strsql = strsql + StringTable.ResolveString(145100332) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097203)]);
                        strsql = strsql + StringTable.ResolveString(145100347) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097154)]);
                        strsql = strsql + StringTable.ResolveString(145100313) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097178)]);
                        strsql = strsql + StringTable.ResolveString(145100532) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145097141)]);
                        strsql = strsql + StringTable.ResolveString(145100490) + ValueConverter.Int(ht[StringTable.ResolveString(145097101)]);
                        strsql = strsql + StringTable.ResolveString(145100460) + ValueConverter.Int(ht[StringTable.ResolveString(145096805)]);
                        strsql = strsql + StringTable.ResolveString(145100428) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096818)]);
                        strsql = strsql + StringTable.ResolveString(145100442) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096780)]);
                        strsql = strsql + StringTable.ResolveString(145100155) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096742)]);
                        strsql = strsql + StringTable.ResolveString(145100113) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145096752)]);
                        // The value is converted with ValueConverter.Int twice; the result is the
                        // same integer as a single conversion.
                        strsql = strsql + StringTable.ResolveString(145100086) + ValueConverter.Int((ValueConverter.Int(ht[StringTable.ResolveString(145096714)])));
                        strsql = strsql + StringTable.ResolveString(145100048) + ValueConverter.Int(ht[StringTable.ResolveString(145096939)]);
                        strsql = strsql + StringTable.ResolveString(145100272) + ValueConverter.Int(ht[StringTable.ResolveString(145096910)]);
                        strsql = strsql + StringTable.ResolveString(145100242) + ValueConverter.Int(ht[StringTable.ResolveString(145096879)]);
                        strsql = strsql + StringTable.ResolveString(145100221) + ValueConverter.Int(ht[StringTable.ResolveString(145097658)]);
                        strsql = strsql + StringTable.ResolveString(145100182) + ValueConverter.Int(ht[StringTable.ResolveString(145096845)]);
                        // The row being updated is picked by ValueConverter.Int of "LocationID",
                        // closed with a literal parenthesis.
                        strsql = strsql + StringTable.ResolveString(145099881) + ValueConverter.Int(ht["LocationID"]) + ")";
                        // Same flag as in the create branch; a value of 1 adds a fragment tied to
                        // this row and the company.
                        if (ValueConverter.Int(ht[StringTable.ResolveString(145097658)]) == 1)
                        {
                            strsql = strsql + StringTable.ResolveString(145099840) + ValueConverter.Int(ht["LocationID"]) + StringTable.ResolveString(143064134) + Users.CompanyID;
                        }

                        // && binds tighter than ||, so this holds when the string test holds, or
                        // whenever the Bool under the second key is true, whatever the string test
                        // gives.
                        if (ValueConverter.Str(ht[StringTable.ResolveString(145096818)]) == StringTable.ResolveString(143174694) && ValueConverter.Str(ht[StringTable.ResolveString(145096818)]) == StringTable.ResolveString(143174694) || ValueConverter.Bool(ht[StringTable.ResolveString(145097101)]))
                        {
                            // This path adds one fragment keyed only by the row id.
                            strsql = strsql + StringTable.ResolveString(145099787) + ValueConverter.Int(ht["LocationID"]);
                        }
                        else
                        {
                            // The other path adds two fragments that combine the company id and
                            // the row id.
                            strsql = strsql + StringTable.ResolveString(145099993) + Users.CompanyID + StringTable.ResolveString(145124445) + ValueConverter.Int(ht["LocationID"]) + StringTable.ResolveString(145099627);
                            strsql = strsql + StringTable.ResolveString(145099592) + Users.CompanyID + ", " + ValueConverter.Int(ht["LocationID"]) + StringTable.ResolveString(145099767);
                        }
                        // Final fragment for the update, again with the row id, so the text ends
                        // the same way whichever path ran.
                        strsql = strsql + StringTable.ResolveString(142719942) + ValueConverter.Int(ht["LocationID"]);
                    }
                    // Create and update both return the scalar GetExecuteScalar gives, converted
                    // with ValueConverter.Int. When Mode matched neither case, strsql is still the
                    // empty string at this point.
                    return ValueConverter.Int(this.dataTier.GetExecuteScalar(strsql, out errorMessage));
                }
                // A large settings record that is written by one of two statement templates,
                // chosen by a boolean flag in the request.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145099727))
                {
                    // The flag chosen here is also written as an integer column in both templates,
                    // so the stored value matches the path taken.
                    if (ValueConverter.Bool(ht[StringTable.ResolveString(145099740)]))
                    {
                        // Both templates start with the same fragment and value. From the second
                        // value on, the true path uses its own connecting fragments and puts
                        // values in a different column order.
                        strsql = StringTable.ResolveString(145099691) + ValueConverter.Str(ht[StringTable.ResolveString(145099675)]);
                        strsql = strsql + StringTable.ResolveString(145099369) + ValueConverter.Str(ht[StringTable.ResolveString(143267803)]);
                        strsql = strsql + StringTable.ResolveString(145099333) + ValueConverter.Str(ht[StringTable.ResolveString(145099351)]);
                        strsql = strsql + StringTable.ResolveString(145099301) + ValueConverter.Int(ht[StringTable.ResolveString(143331478)]);
                        strsql = strsql + StringTable.ResolveString(145099314) + ValueConverter.Flt(ht[StringTable.ResolveString(145099285)]);
                        strsql = strsql + StringTable.ResolveString(145099490) + ValueConverter.Flt(ht[StringTable.ResolveString(145099512)]);
                        strsql = strsql + StringTable.ResolveString(145099476) + ValueConverter.Flt(ht[StringTable.ResolveString(145099433)]);
                        strsql = strsql + StringTable.ResolveString(145099392) + ValueConverter.Int(ht[StringTable.ResolveString(145099104)]);
                        strsql = strsql + StringTable.ResolveString(145099079) + ValueConverter.Flt(ht[StringTable.ResolveString(145099099)]);
                        strsql = strsql + StringTable.ResolveString(145099069) + ValueConverter.Int(ht[StringTable.ResolveString(145099036)]);
                        strsql = strsql + StringTable.ResolveString(145099250) + ValueConverter.Int(ht[StringTable.ResolveString(145099224)]);
                        strsql = strsql + StringTable.ResolveString(145099194) + ValueConverter.Flt(ht[StringTable.ResolveString(145098851)]);
                        strsql = strsql + StringTable.ResolveString(145098816) + ValueConverter.Int(ht[StringTable.ResolveString(145098797)]);
                        strsql = strsql + StringTable.ResolveString(145098754) + ValueConverter.Flt(ht[StringTable.ResolveString(145098990)]);
                        strsql = strsql + StringTable.ResolveString(145098957) + ValueConverter.Int(ht[StringTable.ResolveString(145098927)]);
                        strsql = strsql + StringTable.ResolveString(145098891) + ValueConverter.Int(ht[StringTable.ResolveString(145102699)]);
                        strsql = strsql + StringTable.ResolveString(145102666) + ValueConverter.Int(ht[StringTable.ResolveString(145102625)]);
                        // Several values in this template use ValueConverter.Str directly rather
                        // than StrDBSafe, so they go into the SQL exactly as converted.
                        strsql = strsql + StringTable.ResolveString(145102642) + ValueConverter.Str(ht[StringTable.ResolveString(143176599)]);
                        strsql = strsql + StringTable.ResolveString(145102612) + ValueConverter.Str(ht[StringTable.ResolveString(143176301)]);
                        strsql = strsql + StringTable.ResolveString(145102831) + ValueConverter.Int(ht[StringTable.ResolveString(145102788)]);
                        strsql = strsql + StringTable.ResolveString(145102800) + ValueConverter.Flt(ht[StringTable.ResolveString(145102782)]);
                        strsql = strsql + StringTable.ResolveString(145102747) + ValueConverter.Int(ht[StringTable.ResolveString(145102459)]);
                        strsql = strsql + StringTable.ResolveString(145102430) + ValueConverter.Int(ht[StringTable.ResolveString(145102396)]);
                        strsql = strsql + StringTable.ResolveString(145102353) + ValueConverter.Int(ht[StringTable.ResolveString(145102587)]);
                        strsql = strsql + StringTable.ResolveString(145102548) + ValueConverter.Int(ht[StringTable.ResolveString(145102499)]);
                        strsql = strsql + StringTable.ResolveString(145102524) + ValueConverter.Str(ht[StringTable.ResolveString(143176313)]);
                        strsql = strsql + StringTable.ResolveString(145102486) + ValueConverter.Str(ht[StringTable.ResolveString(143176279)]);
                        strsql = strsql + StringTable.ResolveString(145102185) + ValueConverter.Int(ht[StringTable.ResolveString(145102150)]);
                        strsql = strsql + StringTable.ResolveString(145102162) + ValueConverter.Flt(ht[StringTable.ResolveString(145102136)]);
                        strsql = strsql + StringTable.ResolveString(145102309) + ValueConverter.Int(ht[StringTable.ResolveString(145102277)]);
                        strsql = strsql + StringTable.ResolveString(145102296) + ValueConverter.Int(ht[StringTable.ResolveString(145102270)]);
                        strsql = strsql + StringTable.ResolveString(145102227) + ValueConverter.Int(ht[StringTable.ResolveString(145101934)]);
                        strsql = strsql + StringTable.ResolveString(145101947) + ValueConverter.Str(ht[StringTable.ResolveString(143176227)]);
                        strsql = strsql + StringTable.ResolveString(145101917) + ValueConverter.Str(ht[StringTable.ResolveString(143176249)]);
                        strsql = strsql + StringTable.ResolveString(145101876) + ValueConverter.Int(ht[StringTable.ResolveString(145101837)]);
                        strsql = strsql + StringTable.ResolveString(145101849) + ValueConverter.Flt(ht[StringTable.ResolveString(145102023)]);
                        strsql = strsql + StringTable.ResolveString(145101984) + ValueConverter.Int(ht[StringTable.ResolveString(145101952)]);
                        strsql = strsql + StringTable.ResolveString(145101671) + ValueConverter.Int(ht[StringTable.ResolveString(145101637)]);
                        strsql = strsql + StringTable.ResolveString(145101662) + ValueConverter.Int(ht[StringTable.ResolveString(145101619)]);
                        strsql = strsql + StringTable.ResolveString(145101578) + ValueConverter.Int(ht[StringTable.ResolveString(145101804)]);
                        strsql = strsql + StringTable.ResolveString(145101764) + ValueConverter.Int(ht[StringTable.ResolveString(145101785)]);
                        strsql = strsql + StringTable.ResolveString(145101744) + ValueConverter.Int(ht[StringTable.ResolveString(145101706)]);
                        strsql = strsql + StringTable.ResolveString(145101411) + ValueConverter.Int(ht[StringTable.ResolveString(145101380)]);
                        strsql = strsql + StringTable.ResolveString(145101407) + ValueConverter.Int(ht[StringTable.ResolveString(145101361)]);
                        strsql = strsql + StringTable.ResolveString(145101321) + ValueConverter.Int(ht[StringTable.ResolveString(145101543)]);
                        strsql = strsql + StringTable.ResolveString(145101555) + ValueConverter.Int(ht[StringTable.ResolveString(143179010)]);
                        strsql = strsql + StringTable.ResolveString(145101514) + ValueConverter.Int(ht[StringTable.ResolveString(143179035)]);
                        strsql = strsql + StringTable.ResolveString(145101485) + ValueConverter.Int(ht[StringTable.ResolveString(143179248)]);
                        strsql = strsql + StringTable.ResolveString(145101444) + ValueConverter.Int(ht[StringTable.ResolveString(143178484)]);
                        strsql = strsql + StringTable.ResolveString(145101469) + ValueConverter.Int(ht[StringTable.ResolveString(143178435)]);
                        strsql = strsql + StringTable.ResolveString(145101177) + ValueConverter.Int(ht[StringTable.ResolveString(143178413)]);
                        strsql = strsql + StringTable.ResolveString(145101093) + ValueConverter.Int(ht[StringTable.ResolveString(143178383)]);
                        strsql = strsql + StringTable.ResolveString(145101057) + ValueConverter.Flt(ht[StringTable.ResolveString(145101285)]);
                        strsql = strsql + StringTable.ResolveString(145101253) + ValueConverter.Flt(ht[StringTable.ResolveString(145101273)]);
                        strsql = strsql + StringTable.ResolveString(145101241) + ValueConverter.Str(ht[StringTable.ResolveString(145101201)]);
                        strsql = strsql + StringTable.ResolveString(145100909) + ValueConverter.Str(ht[StringTable.ResolveString(145100876)]);
                        strsql = strsql + StringTable.ResolveString(145100832) + ValueConverter.Int(ht[StringTable.ResolveString(145099740)]);
                        strsql = strsql + StringTable.ResolveString(145100856) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145100828)]);
                        // A literal quote is appended after some values, so these fields are
                        // closed by this concatenation and not by the following fragment.
                        strsql = strsql + StringTable.ResolveString(145101039) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145101005)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145101023) + ValueConverter.Int(ht[StringTable.ResolveString(143177490)]);
                        strsql = strsql + StringTable.ResolveString(145104752) + ValueConverter.Int(ht[StringTable.ResolveString(143178611)]);
                        strsql = strsql + StringTable.ResolveString(145104679) + ValueConverter.Int(ht[StringTable.ResolveString(145104649)]);
                        strsql = strsql + StringTable.ResolveString(145104865) + ValueConverter.Int(ht[StringTable.ResolveString(145104837)]);
                        strsql = strsql + StringTable.ResolveString(145104855) + ValueConverter.Str(ht[StringTable.ResolveString(145104814)]) + "'";
                        // These five flags are written as quoted integers first. The blocks below
                        // then add a related detail fragment only for flags that convert to true.
                        strsql = strsql + StringTable.ResolveString(145104772) + ValueConverter.Int(ht[StringTable.ResolveString(145104481)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104510) + ValueConverter.Int(ht[StringTable.ResolveString(145104474)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104434) + ValueConverter.Int(ht[StringTable.ResolveString(145104612)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104628) + ValueConverter.Int(ht[StringTable.ResolveString(145104606)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104558) + ValueConverter.Int(ht[StringTable.ResolveString(145104514)]) + "'";
                        // When a flag is false, no detail fragment is added for it.
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104481)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104229) + ValueConverter.Str(ht[StringTable.ResolveString(145104196)]);
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104474)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104222) + ValueConverter.Str(ht[StringTable.ResolveString(145104184)]);
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104606)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104157) + ValueConverter.Str(ht[StringTable.ResolveString(145104324)]) + "'";
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104612)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104337) + ValueConverter.Str(ht[StringTable.ResolveString(145104312)]) + "'";
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104514)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104277) + ValueConverter.Flt(ht[StringTable.ResolveString(145103991)]);
                        }
                        // Continues the fixed column list after the optional detail fragments.
                        strsql = strsql + StringTable.ResolveString(145103946) + ValueConverter.Int(ht[StringTable.ResolveString(145103925)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145103880) + ValueConverter.Int(ht[StringTable.ResolveString(143168318)]);
                        strsql = strsql + StringTable.ResolveString(145104117) + ValueConverter.Int(ht[StringTable.ResolveString(143178729)]);
                        // Two more values are added only when this flag is true; the flag itself
                        // was written on the previous line.
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(143178729)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104076) + ValueConverter.Str(ht[StringTable.ResolveString(143178694)]);
                            strsql = strsql + StringTable.ResolveString(145104039) + ValueConverter.Str(ht[StringTable.ResolveString(143178719)]);
                        }
                        strsql = strsql + StringTable.ResolveString(145104060) + ValueConverter.Str(ht[StringTable.ResolveString(143165428)]);
                        strsql = strsql + StringTable.ResolveString(145104017) + ValueConverter.Str(ht[StringTable.ResolveString(143165213)]);
                        strsql = strsql + StringTable.ResolveString(145103722) + ValueConverter.Int(ht[StringTable.ResolveString(143165391)]);
                        strsql = strsql + StringTable.ResolveString(145103694) + ValueConverter.Int(ht[StringTable.ResolveString(143165345)]);
                        strsql = strsql + StringTable.ResolveString(145103650) + ValueConverter.Int(ht[StringTable.ResolveString(143177798)]);
                        strsql = strsql + StringTable.ResolveString(145103627) + ValueConverter.Int(ht[StringTable.ResolveString(143177742)]);
                        strsql = strsql + StringTable.ResolveString(145103860) + ValueConverter.Int(ht[StringTable.ResolveString(143177961)]);
                        strsql = strsql + StringTable.ResolveString(145103831) + ValueConverter.Int(ht[StringTable.ResolveString(143177934)]);
                        strsql = strsql + StringTable.ResolveString(145103799) + ValueConverter.Int(ht[StringTable.ResolveString(143177900)]);
                        strsql = strsql + StringTable.ResolveString(145103760) + ValueConverter.Int(ht[StringTable.ResolveString(143177871)]);
                        strsql = strsql + StringTable.ResolveString(145103482) + ValueConverter.Int(ht[StringTable.ResolveString(143177773)]);
                        strsql = strsql + StringTable.ResolveString(145103393) + ValueConverter.Int(ht[StringTable.ResolveString(145103416)]);
                        strsql = strsql + StringTable.ResolveString(145103377) + ValueConverter.Int(ht[StringTable.ResolveString(143165328)]);
                        strsql = strsql + StringTable.ResolveString(145103612) + ValueConverter.Str(ht[StringTable.ResolveString(143164967)]);
                        strsql = strsql + StringTable.ResolveString(145103576) + ValueConverter.Int(ht[StringTable.ResolveString(143165053)]);
                        strsql = strsql + StringTable.ResolveString(145103500) + ValueConverter.Str(ht[StringTable.ResolveString(143165120)]);
                        strsql = strsql + StringTable.ResolveString(145103209) + ValueConverter.Str(ht[StringTable.ResolveString(143165091)]);
                        strsql = strsql + StringTable.ResolveString(145103177) + ValueConverter.Int(ht[StringTable.ResolveString(143164929)]);
                        strsql = strsql + StringTable.ResolveString(145103157) + ValueConverter.Int(ht[StringTable.ResolveString(143165155)]);
                        // An optional float goes in only when this flag is true; the flag value is
                        // written right after, whether it is true or false.
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(143165057)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145103124) + ValueConverter.Flt(ht[StringTable.ResolveString(143164768)]);
                        }
                        strsql = strsql + StringTable.ResolveString(145103350) + ValueConverter.Int(ht[StringTable.ResolveString(143165057)]);
                        // Closes the statement with the integer under the same resolved key that
                        // other branches use as their record reference.
                        strsql = strsql + StringTable.ResolveString(145103315) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    else
                    {
                        // Other template: the same opening fragment and first value, then a
                        // different set of connecting fragments and a different order of the same
                        // keys.
                        strsql = StringTable.ResolveString(145099691) + ValueConverter.Str(ht[StringTable.ResolveString(145099675)]);
                        strsql = strsql + StringTable.ResolveString(145103280) + ValueConverter.Str(ht[StringTable.ResolveString(143267803)]);
                        strsql = strsql + StringTable.ResolveString(145103245) + ValueConverter.Str(ht[StringTable.ResolveString(145099351)]);
                        strsql = strsql + StringTable.ResolveString(145103261) + ValueConverter.Int(ht[StringTable.ResolveString(143331478)]);
                        strsql = strsql + StringTable.ResolveString(145099314) + ValueConverter.Flt(ht[StringTable.ResolveString(145099285)]);
                        strsql = strsql + StringTable.ResolveString(145099490) + ValueConverter.Flt(ht[StringTable.ResolveString(145099512)]);
                        strsql = strsql + StringTable.ResolveString(145099476) + ValueConverter.Flt(ht[StringTable.ResolveString(145099433)]);
                        strsql = strsql + StringTable.ResolveString(145099392) + ValueConverter.Int(ht[StringTable.ResolveString(145099104)]);
                        strsql = strsql + StringTable.ResolveString(145099079) + ValueConverter.Flt(ht[StringTable.ResolveString(145099099)]);
                        strsql = strsql + StringTable.ResolveString(145099069) + ValueConverter.Int(ht[StringTable.ResolveString(145099036)]);
                        strsql = strsql + StringTable.ResolveString(145099250) + ValueConverter.Int(ht[StringTable.ResolveString(145099224)]);
                        strsql = strsql + StringTable.ResolveString(145099194) + ValueConverter.Flt(ht[StringTable.ResolveString(145098851)]);
                        strsql = strsql + StringTable.ResolveString(145098816) + ValueConverter.Int(ht[StringTable.ResolveString(145098797)]);
                        strsql = strsql + StringTable.ResolveString(145098754) + ValueConverter.Flt(ht[StringTable.ResolveString(145098990)]);
                        strsql = strsql + StringTable.ResolveString(145098957) + ValueConverter.Int(ht[StringTable.ResolveString(145098927)]);
                        strsql = strsql + StringTable.ResolveString(145098891) + ValueConverter.Int(ht[StringTable.ResolveString(145102699)]);
                        strsql = strsql + StringTable.ResolveString(145102666) + ValueConverter.Int(ht[StringTable.ResolveString(145102625)]);
                        strsql = strsql + StringTable.ResolveString(145102955) + ValueConverter.Str(ht[StringTable.ResolveString(143176599)]);
                        strsql = strsql + StringTable.ResolveString(145102914) + ValueConverter.Str(ht[StringTable.ResolveString(143176301)]);
                        strsql = strsql + StringTable.ResolveString(145102939) + ValueConverter.Int(ht[StringTable.ResolveString(145102788)]);
                        strsql = strsql + StringTable.ResolveString(145102800) + ValueConverter.Flt(ht[StringTable.ResolveString(145102782)]);
                        strsql = strsql + StringTable.ResolveString(145102747) + ValueConverter.Int(ht[StringTable.ResolveString(145102459)]);
                        strsql = strsql + StringTable.ResolveString(145102430) + ValueConverter.Int(ht[StringTable.ResolveString(145102396)]);
                        strsql = strsql + StringTable.ResolveString(145102353) + ValueConverter.Int(ht[StringTable.ResolveString(145102587)]);
                        strsql = strsql + StringTable.ResolveString(145102548) + ValueConverter.Int(ht[StringTable.ResolveString(145102499)]);
                        strsql = strsql + StringTable.ResolveString(145102897) + ValueConverter.Str(ht[StringTable.ResolveString(143176313)]);
                        strsql = strsql + StringTable.ResolveString(145102856) + ValueConverter.Str(ht[StringTable.ResolveString(143176279)]);
                        strsql = strsql + StringTable.ResolveString(145103073) + ValueConverter.Int(ht[StringTable.ResolveString(145102150)]);
                        strsql = strsql + StringTable.ResolveString(145102162) + ValueConverter.Flt(ht[StringTable.ResolveString(145102136)]);
                        strsql = strsql + StringTable.ResolveString(145102309) + ValueConverter.Int(ht[StringTable.ResolveString(145102277)]);
                        strsql = strsql + StringTable.ResolveString(145102296) + ValueConverter.Int(ht[StringTable.ResolveString(145102270)]);
                        strsql = strsql + StringTable.ResolveString(145102227) + ValueConverter.Int(ht[StringTable.ResolveString(145101934)]);
                        strsql = strsql + StringTable.ResolveString(145103103) + ValueConverter.Str(ht[StringTable.ResolveString(143176227)]);
                        strsql = strsql + StringTable.ResolveString(145103062) + ValueConverter.Str(ht[StringTable.ResolveString(143176249)]);
                        strsql = strsql + StringTable.ResolveString(145103023) + ValueConverter.Int(ht[StringTable.ResolveString(145101837)]);
                        strsql = strsql + StringTable.ResolveString(145101849) + ValueConverter.Flt(ht[StringTable.ResolveString(145102023)]);
                        strsql = strsql + StringTable.ResolveString(145101984) + ValueConverter.Int(ht[StringTable.ResolveString(145101952)]);
                        strsql = strsql + StringTable.ResolveString(145101671) + ValueConverter.Int(ht[StringTable.ResolveString(145101637)]);
                        // This template moves some of the fields up compared with the other
                        // template, so an edit to one template has to be mirrored by hand in the
                        // other.
                        strsql = strsql + StringTable.ResolveString(145101057) + ValueConverter.Flt(ht[StringTable.ResolveString(145101285)]);
                        strsql = strsql + StringTable.ResolveString(145101253) + ValueConverter.Flt(ht[StringTable.ResolveString(145101273)]);
                        strsql = strsql + StringTable.ResolveString(145101241) + ValueConverter.Str(ht[StringTable.ResolveString(145101201)]);
                        strsql = strsql + StringTable.ResolveString(145100909) + ValueConverter.Str(ht[StringTable.ResolveString(145100876)]);
                        strsql = strsql + StringTable.ResolveString(145100832) + ValueConverter.Int(ht[StringTable.ResolveString(145099740)]);
                        strsql = strsql + StringTable.ResolveString(145100856) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145100828)]);
                        strsql = strsql + StringTable.ResolveString(145101039) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145101005)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145101023) + ValueConverter.Int(ht[StringTable.ResolveString(143177490)]);
                        strsql = strsql + StringTable.ResolveString(145104752) + ValueConverter.Int(ht[StringTable.ResolveString(143178611)]);
                        strsql = strsql + StringTable.ResolveString(145104679) + ValueConverter.Int(ht[StringTable.ResolveString(145104649)]);
                        strsql = strsql + StringTable.ResolveString(145104865) + ValueConverter.Int(ht[StringTable.ResolveString(145104837)]);
                        strsql = strsql + StringTable.ResolveString(145101662) + ValueConverter.Int(ht[StringTable.ResolveString(145101619)]);
                        strsql = strsql + StringTable.ResolveString(145101578) + ValueConverter.Int(ht[StringTable.ResolveString(145101804)]);
                        strsql = strsql + StringTable.ResolveString(145101321) + ValueConverter.Int(ht[StringTable.ResolveString(145101543)]);
                        strsql = strsql + StringTable.ResolveString(145101764) + ValueConverter.Int(ht[StringTable.ResolveString(145101785)]);
                        strsql = strsql + StringTable.ResolveString(145101744) + ValueConverter.Int(ht[StringTable.ResolveString(145102981)]);
                        strsql = strsql + StringTable.ResolveString(145101411) + ValueConverter.Int(ht[StringTable.ResolveString(145101380)]);
                        strsql = strsql + StringTable.ResolveString(145101407) + ValueConverter.Int(ht[StringTable.ResolveString(145101361)]);
                        strsql = strsql + StringTable.ResolveString(145101555) + ValueConverter.Int(ht[StringTable.ResolveString(143179010)]);
                        strsql = strsql + StringTable.ResolveString(145101514) + ValueConverter.Int(ht[StringTable.ResolveString(143179035)]);
                        strsql = strsql + StringTable.ResolveString(145101485) + ValueConverter.Int(ht[StringTable.ResolveString(143179248)]);
                        strsql = strsql + StringTable.ResolveString(145101444) + ValueConverter.Int(ht[StringTable.ResolveString(143178484)]);
                        strsql = strsql + StringTable.ResolveString(145101469) + ValueConverter.Int(ht[StringTable.ResolveString(143178435)]);
                        strsql = strsql + StringTable.ResolveString(145101177) + ValueConverter.Int(ht[StringTable.ResolveString(143178413)]);
                        strsql = strsql + StringTable.ResolveString(145101093) + ValueConverter.Int(ht[StringTable.ResolveString(143178383)]);
                        // Same quoted-flag pattern and optional detail fragments as in the first
                        // template.
                        strsql = strsql + StringTable.ResolveString(145104855) + ValueConverter.Str(ht[StringTable.ResolveString(145104814)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104772) + ValueConverter.Int(ht[StringTable.ResolveString(145104481)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104510) + ValueConverter.Int(ht[StringTable.ResolveString(145104474)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104434) + ValueConverter.Int(ht[StringTable.ResolveString(145104612)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104628) + ValueConverter.Int(ht[StringTable.ResolveString(145104606)]) + "'";
                        strsql = strsql + StringTable.ResolveString(145104558) + ValueConverter.Int(ht[StringTable.ResolveString(145104514)]) + "'";
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104481)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104229) + ValueConverter.Str(ht[StringTable.ResolveString(145104196)]);
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104474)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104222) + ValueConverter.Str(ht[StringTable.ResolveString(145104184)]);
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104606)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104157) + ValueConverter.Str(ht[StringTable.ResolveString(145104324)]) + "'";
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104612)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104337) + ValueConverter.Str(ht[StringTable.ResolveString(145104312)]) + "'";
                        }
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(145104514)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104277) + ValueConverter.Flt(ht[StringTable.ResolveString(145103991)]);
                        }
                        strsql = strsql + StringTable.ResolveString(145103946) + ValueConverter.Int(ht[StringTable.ResolveString(145103925)]) + "'";
                        // A value written only by this template.
                        strsql = strsql + StringTable.ResolveString(145103005) + ValueConverter.Int(ht[StringTable.ResolveString(143178558)]);
                        strsql = strsql + StringTable.ResolveString(145103880) + ValueConverter.Int(ht[StringTable.ResolveString(143168318)]);
                        strsql = strsql + StringTable.ResolveString(145104117) + ValueConverter.Int(ht[StringTable.ResolveString(143178729)]);
                        strsql = strsql + StringTable.ResolveString(145103722) + ValueConverter.Int(ht[StringTable.ResolveString(143165391)]);
                        strsql = strsql + StringTable.ResolveString(145103694) + ValueConverter.Int(ht[StringTable.ResolveString(143165345)]);
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(143178729)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145104076) + ValueConverter.Str(ht[StringTable.ResolveString(143178694)]);
                            strsql = strsql + StringTable.ResolveString(145104039) + ValueConverter.Str(ht[StringTable.ResolveString(143178719)]);
                        }
                        // Two float values that only this template writes.
                        strsql = strsql + StringTable.ResolveString(145155952) + ValueConverter.Flt(ht[StringTable.ResolveString(145155916)]);
                        strsql = strsql + StringTable.ResolveString(145155932) + ValueConverter.Flt(ht[StringTable.ResolveString(145155880)]);
                        strsql = strsql + StringTable.ResolveString(145103650) + ValueConverter.Int(ht[StringTable.ResolveString(143177798)]);
                        strsql = strsql + StringTable.ResolveString(145103482) + ValueConverter.Int(ht[StringTable.ResolveString(143177773)]);
                        strsql = strsql + StringTable.ResolveString(145103627) + ValueConverter.Int(ht[StringTable.ResolveString(143177742)]);
                        strsql = strsql + StringTable.ResolveString(145103860) + ValueConverter.Int(ht[StringTable.ResolveString(143177961)]);
                        strsql = strsql + StringTable.ResolveString(145103831) + ValueConverter.Int(ht[StringTable.ResolveString(143177934)]);
                        strsql = strsql + StringTable.ResolveString(145103799) + ValueConverter.Int(ht[StringTable.ResolveString(143177900)]);
                        strsql = strsql + StringTable.ResolveString(145103760) + ValueConverter.Int(ht[StringTable.ResolveString(143177871)]);
                        strsql = strsql + StringTable.ResolveString(145104060) + ValueConverter.Str(ht[StringTable.ResolveString(143165428)]);
                        strsql = strsql + StringTable.ResolveString(145104017) + ValueConverter.Str(ht[StringTable.ResolveString(143165213)]);
                        strsql = strsql + StringTable.ResolveString(145103393) + ValueConverter.Int(ht[StringTable.ResolveString(145103416)]);
                        strsql = strsql + StringTable.ResolveString(145103377) + ValueConverter.Int(ht[StringTable.ResolveString(143165328)]);
                        strsql = strsql + StringTable.ResolveString(145103612) + ValueConverter.Str(ht[StringTable.ResolveString(143164967)]);
                        strsql = strsql + StringTable.ResolveString(145103576) + ValueConverter.Int(ht[StringTable.ResolveString(143165053)]);
                        strsql = strsql + StringTable.ResolveString(145103500) + ValueConverter.Str(ht[StringTable.ResolveString(143165120)]);
                        strsql = strsql + StringTable.ResolveString(145103209) + ValueConverter.Str(ht[StringTable.ResolveString(143165091)]);
                        strsql = strsql + StringTable.ResolveString(145103177) + ValueConverter.Int(ht[StringTable.ResolveString(143164929)]);
                        strsql = strsql + StringTable.ResolveString(145103157) + ValueConverter.Int(ht[StringTable.ResolveString(143165155)]);
                        // Same optional float and closing record reference as the first template.
                        if (ValueConverter.Bool(ht[StringTable.ResolveString(143165057)]))
                        {
                            strsql = strsql + StringTable.ResolveString(145103124) + ValueConverter.Flt(ht[StringTable.ResolveString(143164768)]);
                        }
                        strsql = strsql + StringTable.ResolveString(145103350) + ValueConverter.Int(ht[StringTable.ResolveString(143165057)]);
                        strsql = strsql + StringTable.ResolveString(145103315) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }

                    // Both templates return the value UpdateDB reports.
                    return this.dataTier.UpdateDB(strsql, out errorMessage);
                }
                // The statement starts from the empty strsql, adds the company id, a string, a
                // float with a closing fragment, another string and the shared record-reference
                // integer, and returns the scalar from GetExecuteScalar. UpdateData handles the
                // same method name for editing.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145155896))
                {
                    // The string values in this branch go through ValueConverter.Str, not
                    // StrDBSafe.
                    strsql = strsql + StringTable.ResolveString(145155848) + Users.CompanyID;
                    strsql = strsql + StringTable.ResolveString(143282692) + ValueConverter.Str(ht[StringTable.ResolveString(144359160)]);
                    strsql = strsql + StringTable.ResolveString(143282923) + ValueConverter.Flt(ht[StringTable.ResolveString(145156019)]) + StringTable.ResolveString(143290113);
                    strsql = strsql + StringTable.ResolveString(145155970) + ValueConverter.Str(ht[StringTable.ResolveString(145155691)]);
                    strsql = strsql + StringTable.ResolveString(145155654) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    strsql += StringTable.ResolveString(145155624);
                    // The scalar is converted with ValueConverter.Int, which is what this branch
                    // returns.
                    return ValueConverter.Int(this.dataTier.GetExecuteScalar(strsql, out errorMessage));
                }
                // A write whose statement shape depends on whether an id is given; the result row
                // supplies the returned id and is also handed back through the dictionary.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145155586))
                {
                    // Every variant starts with this fragment.
                    strsql = StringTable.ResolveString(145155611);
                    // An id of zero or below takes the path that adds a company-scoped fragment
                    // and one more fixed fragment; a positive id is appended directly.
                    if (ValueConverter.Int(ht[StringTable.ResolveString(145128817)]) <= 0)
                    {
                        strsql = strsql + StringTable.ResolveString(145155797) + Users.CompanyID + StringTable.ResolveString(145155430);
                        strsql += StringTable.ResolveString(145155445);
                    }
                    else
                    {
                        strsql = strsql + StringTable.ResolveString(145155411) + ValueConverter.Int(ht[StringTable.ResolveString(145128817)]);
                    }
                    // From here both paths share the same company id and four float values.
                    strsql = strsql + StringTable.ResolveString(145155372) + Users.CompanyID;
                    strsql = strsql + StringTable.ResolveString(145155517) + ValueConverter.Flt(ht[StringTable.ResolveString(143444952)]);
                    strsql = strsql + ", " + ValueConverter.Flt(ht[StringTable.ResolveString(143444904)]);
                    strsql = strsql + ", " + ValueConverter.Flt(ht[StringTable.ResolveString(142705314)]);
                    // The fourth float gets a different connector and a closing fragment, followed
                    // by two fixed fragments.
                    strsql = strsql + StringTable.ResolveString(143331851) + ValueConverter.Flt(ht[StringTable.ResolveString(145155456)]) + StringTable.ResolveString(143290113);
                    strsql += StringTable.ResolveString(145155477);
                    strsql += StringTable.ResolveString(145155194);
                    // Ten independent case-insensitive comparisons, with no else between them,
                    // test the same key against different resolved strings. Each match appends its
                    // own fragment with the shared record-reference integer, and a value equal to
                    // none adds nothing.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145155125).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145155130) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145155236).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145155242) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154903).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154851) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145155023).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145155038) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154680).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154634) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154794).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154810) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154712).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154410) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154314).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154330) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154488).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154442) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(145155108)]).ToLower() == StringTable.ResolveString(145154090).ToLower())
                    {
                        strsql = strsql + StringTable.ResolveString(145154106) + ValueConverter.Int(ht[StringTable.ResolveString(145098355)]);
                    }
                    // Two closing fragments complete the batch before it runs as a query.
                    strsql += StringTable.ResolveString(143333946);
                    strsql += StringTable.ResolveString(145154264);
                    // Runs as a query rather than UpdateDB, because the id to return comes from
                    // the result rows.
                    dt = this.dataTier.ExecuteDataTable(strsql, out errorMessage);
                    // The whole result table, or null, is stored back in the dictionary under a
                    // resolved key so the caller can read all rows.
                    ht[StringTable.ResolveString(145540459)] = dt;
                    // With a null table or no rows the branch returns 0. Otherwise it returns the
                    // first row's id column, whose name resolves from the same StringTable id that
                    // UpdateData reads as the row key for this method.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return ValueConverter.Int(dt.Rows[0][StringTable.ResolveString(145154192)]);
                    }
                    return 0;
                }
                #endregion
            }
            // Non-dictionary entity or no matching method name.
            return 0;
        }

        /// <summary>
        /// Dispatches edits for four method names. Two of these names match InsertData branches, so
        /// the caller chooses insert or update by which interface method it calls with the same
        /// dictionary.
        /// </summary>
        int IDao.UpdateData(object entity, out String errorMessage)
        {
            errorMessage = string.Empty;
            if (entity is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)entity;
                #region UPDATE Blocks
                // Stays empty, and the method returns 0, when no branch matches.
                string strsql = string.Empty;

                // Edits the same two fields that InsertData's matching branch writes, and uses the
                // integer under one key both in the SET part and in the closing row filter.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145155896))
                {
                    strsql = StringTable.ResolveString(145157985) + ValueConverter.Str(ht[StringTable.ResolveString(144359160)]);
                    strsql = strsql + StringTable.ResolveString(145157921) + ValueConverter.Flt(ht[StringTable.ResolveString(145156019)]);
                    strsql = strsql + StringTable.ResolveString(145157895) + ValueConverter.Int(ht[StringTable.ResolveString(145098256)]);
                    // The closing row-filter fragment is the same one InsertData's update path
                    // ends with.
                    strsql = strsql + StringTable.ResolveString(142719942) + ValueConverter.Int(ht[StringTable.ResolveString(145098256)]);
                    // Unlike the other branches here, this one returns the scalar from
                    // GetExecuteScalar, not UpdateDB's result.
                    return ValueConverter.Int(this.dataTier.GetExecuteScalar(strsql, out errorMessage));
                }
                // Updates the same four floats that InsertData's matching branch writes. The row
                // is picked by the id that branch returns from its result row.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145155586))
                {
                    strsql = StringTable.ResolveString(145157915) + ValueConverter.Flt(ht[StringTable.ResolveString(143444952)]);
                    strsql = strsql + StringTable.ResolveString(145158052) + ValueConverter.Flt(ht[StringTable.ResolveString(143444904)]);
                    strsql = strsql + StringTable.ResolveString(145158020) + ValueConverter.Flt(ht[StringTable.ResolveString(142705314)]);
                    strsql = strsql + StringTable.ResolveString(145158042) + ValueConverter.Flt(ht[StringTable.ResolveString(145155456)]);
                    strsql = strsql + StringTable.ResolveString(145157752) + ValueConverter.Int(ht[StringTable.ResolveString(145154192)]);
                    return this.dataTier.UpdateDB(strsql, out errorMessage);
                }
                // Bulk edit. A '|'-separated item list is applied to each id in a comma-separated
                // list, producing one header and one statement per item for each id.
                if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145157722))
                {
                    string itemList = ValueConverter.Str(ht[StringTable.ResolveString(145157682)]);
                    strsql = string.Empty;
                    // Each item has the form name$kind. Empty items, such as the one after a
                    // trailing '|', are skipped below; an item without '$' throws
                    // IndexOutOfRangeException at Split('$')[1].
                    string[] items = itemList.Split('|');
                    string columns = string.Empty;
                    string header = string.Empty;
                    // Ids are converted with ValueConverter.Int when used. An empty input still
                    // gives one element, so the loop runs once.
                    string[] ids = ValueConverter.Str(ht[StringTable.ResolveString(143278046)]).Split(',');
                    for (int idIndex = 0; idIndex < ids.Length; idIndex++)
                    {
                        // Columns are rebuilt for every id. Since they depend only on the item
                        // list, every id gets the same column list.
                        columns = string.Empty;
                        for (int itemIndex = 0; itemIndex < items.GetLength(0); itemIndex++)
                        {
                            if (items[itemIndex] != string.Empty)
                            {
                                // Items whose kind equals one resolved string are left out
                                // entirely, from both the column list and the statements.
                                if (items[itemIndex].Split('$')[1] != StringTable.ResolveString(145707484))
                                {
                                    columns = columns + items[itemIndex].Split('$')[0] + ", ";
                                    string itemValue = string.Empty;
                                    string itemDetail = string.Empty;
                                    // Default flag, replaced in both branches below.
                                    string itemFlag = StringTable.ResolveString(143288186);
                                    string itemKind = items[itemIndex].Split('$')[1];
                                    // Kind is either one of two resolved literals, used as the
                                    // value with a resolved detail and flag, or "flag%detail". For
                                    // example, "Col1$3%Late" gives column "Col1", flag "3" via Int
                                    // and detail "Late" via StrDBSafe. A kind with no '%' throws
                                    // at Split('%')[1].
                                    if (itemKind == StringTable.ResolveString(143366463) || itemKind == StringTable.ResolveString(143366594))
                                    {
                                        itemValue = itemKind;
                                        itemDetail = StringTable.ResolveString(143174470);
                                        itemFlag = StringTable.ResolveString(143288085);
                                    }
                                    else
                                    {
                                        itemDetail = ValueConverter.StrDBSafe(itemKind.Split('%')[1]);
                                        itemFlag = ValueConverter.Int(itemKind.Split('%')[0]).ToString();
                                        itemValue = StringTable.ResolveString(143164164);
                                    }
                                    // The column name from the item is written twice into the
                                    // statement and is not escaped.
                                    strsql = strsql + StringTable.ResolveString(145157652) + items[itemIndex].Split('$')[0] + ", " + items[itemIndex].Split('$')[0];
                                    strsql = strsql + StringTable.ResolveString(145157442) + Users.CompanyID;
                                    strsql = strsql + StringTable.ResolveString(145157393) + itemValue;
                                    strsql = strsql + StringTable.ResolveString(145157617) + itemFlag;
                                    strsql = strsql + StringTable.ResolveString(143122005) + itemDetail;
                                    // Each statement ends with the current id, so items × ids
                                    // statements are produced in total.
                                    strsql = strsql + StringTable.ResolveString(143122014) + ValueConverter.Int(ids[idIndex]) + StringTable.ResolveString(143142210);
                                }
                            }
                        }
                        // The header for an id is built only if at least one item qualified for
                        // it.
                        if (columns != string.Empty)
                        {
                            header = header + StringTable.ResolveString(145157573) + ValueConverter.Int(ids[idIndex]) + StringTable.ResolveString(143290113);
                            header = header + StringTable.ResolveString(145157508) + columns.Trim(',') + StringTable.ResolveString(143141830);
                        }
                    }
                    // The columns value left by the last id decides this check. Since every id
                    // yields the same columns, it is non-empty exactly when any header was built;
                    // otherwise the code falls through and returns 0.
                    if (columns != string.Empty)
                    {
                        // Headers for all ids come first, followed by all per-item statements, in
                        // one UpdateDB call.
                        return this.dataTier.UpdateDB(header + strsql, out errorMessage);
                    }
                }
                else if (ValueConverter.Str(ht["SelectedMethod"]) == StringTable.ResolveString(145157219))
                {
                    // Sets two escaped values on the row picked by "LocationID", then adds three
                    // more fragments tied to the same id.
                    strsql = StringTable.ResolveString(145157235) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145156882)]);
                    strsql = strsql + StringTable.ResolveString(145157090) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143330012)]);
                    strsql = strsql + StringTable.ResolveString(145157111) + ValueConverter.Int(ht["LocationID"]);
                    // A fixed fragment between the first statement and the id-specific ones that
                    // follow.
                    strsql += StringTable.ResolveString(145156851);
                    strsql = strsql + StringTable.ResolveString(145156774) + ValueConverter.Int(ht["LocationID"]);
                    strsql = strsql + StringTable.ResolveString(145158588) + ValueConverter.Int(ht["LocationID"]);
                    // Returns the value UpdateDB reports.
                    return this.dataTier.UpdateDB(strsql, out errorMessage);
                }
                #endregion
            }
            // Non-dictionary entity, an unmatched name, or a bulk edit with no qualifying items.
            return 0;
        }

        /// <summary>
        /// Soft delete: rows are marked Status=1 and never removed, and CheckRecordExist's Status=0
        /// filter then ignores them. The two names differ only in which key holds the shift id.
        /// </summary>
        int IDao.DeleteData(object entity, out String errorMessage)
        {
            errorMessage = string.Empty;
            if (entity is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)entity;
                #region DELETE Blocks
                string strsql = string.Empty;
                // "SoftDeleteTime" reads the id from "LocationID".
                if (ValueConverter.Str(ht["SelectedMethod"]) == "SoftDeleteTime")
                {
                    strsql = strsql + "";
                    strsql = strsql + " UPDATE dbo.TA_Shift SET Status=1 ";
                    strsql = strsql + " where sftid=" + ValueConverter.Int(ht["LocationID"]) + "";
                }

                else if (ValueConverter.Str(ht["SelectedMethod"]) == "ShiftDeletions")
                {
                    strsql = strsql + "";
                    strsql = strsql + "UPDATE dbo.TA_Shift SET Status=1 ";
                    strsql = strsql + "where Sftid=" + ValueConverter.Int(ht["LocationID1"]) + "";
                }

                // Runs whatever text was built. When neither name matched, UpdateDB is still
                // called with the empty string.
                return this.dataTier.UpdateDB(strsql, out errorMessage);
                #endregion
            }
            // Reached only for a non-dictionary entity; the dictionary branch always returns
            // above.
            return 0;
        }

        #endregion
    }
}
