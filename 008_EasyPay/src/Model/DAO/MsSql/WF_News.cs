/*
 * Builds SQL text for reading, inserting, updating, deleting and checking WF_News-related records,
 * and runs it through one data-tier object. Each IDao method takes an untyped criteria object and
 * acts only when it is a HybridDictionary. Values are read from the dictionary under keys resolved
 * through StringTable, converted with ValueConverter, and joined with fixed resolved fragments,
 * Users.CompanyID and Users.LoginEmployeeId. The select, delete and existence methods choose a
 * branch from the value stored under one shared selector key. When the input is not a dictionary,
 * or no branch matches, the methods return null, 0 or false and leave errorMessage empty.
 */
using System;
using System.Linq;

using EasyPay;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every IDao member is implemented explicitly, so callers reach these methods only through an
    /// IDao reference and not through a WF_News variable.
    /// </summary>
    public class WF_News : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object. Every query in this class goes through it:
        /// ExecuteDataSet, ExecuteDataTable, UpdateDB or checkloginexist.
        /// </summary>
        private DAL.MSDataTier objdataccess = new DAL.MSDataTier();
        public WF_News()
        {
        }

    #region IDao Members
        /// <summary>
        /// Returns a DataSet for one of four modes. The mode is picked by comparing the selector
        /// value in the criteria with four resolved strings, in order. The first equal string wins.
        /// </summary>
        DataSet IDao.SelectDataSet(object cri, out string errorMessage)
        {
            // The out parameter is cleared first so the early null return leaves it set. The
            // branches that run a query overwrite it with the data tier's message.
            errorMessage = string.Empty;
            // Any other criteria type, including null, skips every branch and returns null.
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                // First mode. The query starts scoped to Users.CompanyID. A flag then chooses
                // between two date filters, and an optional positive integer can narrow the
                // result.
                if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146677194))
                {
                    // Users.CompanyID is appended directly as a number between two resolved
                    // fragments. The same pattern recurs throughout the class.
                    string sql = StringTable.ResolveString(146677159) + Users.CompanyID;
                    sql = sql + StringTable.ResolveString(146676968) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146676943)]) + StringTable.ResolveString(143288107);
                    // The flag is read with ValueConverter.Bool, so the first block runs whenever
                    // that conversion yields false. Only the else block looks at the two optional
                    // bound values.
                    if (!ValueConverter.Bool(criteria[StringTable.ResolveString(146472475)]))
                    {
                        // The current time is formatted with the same resolved format string in
                        // each of the three appends. DateTime.Now is read anew at each call.
                        sql += StringTable.ResolveString(146472693) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472656);
                        sql += DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472588);
                        sql += DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472312);
                    }
                    else
                    {
                        // Same three timestamps as the other block, but with a different opening
                        // fragment and a different closing fragment.
                        sql += StringTable.ResolveString(146472327) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472656);
                        sql += DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472588);
                        sql += DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146472022);
                        // Both optional values differ from the resolved comparison string, so both
                        // are appended around a joining fragment. When only one differs, the
                        // else-if below handles it. When both equal it, no bound is added.
                        if (ValueConverter.Str(criteria[StringTable.ResolveString(143263602)]) != StringTable.ResolveString(143288085)
                            && ValueConverter.Str(criteria[StringTable.ResolveString(143263525)]) != StringTable.ResolveString(143288085))
                        {
                            // The value under key 143263602 goes before the joining fragment and
                            // the value under 143263525 goes after it. Both pass through
                            // StrDBSafe.
                            sql += StringTable.ResolveString(146471999) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483);
                            sql += ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(143290360);
                        }
                        else if (ValueConverter.Str(criteria[StringTable.ResolveString(143263602)]) != StringTable.ResolveString(143288085)
                            || ValueConverter.Str(criteria[StringTable.ResolveString(143263525)]) != StringTable.ResolveString(143288085))
                        {
                            // Exactly one of the two values differs here. If the first equals the
                            // comparison string, only the second is appended with its own prefix.
                            if (ValueConverter.Str(criteria[StringTable.ResolveString(143263602)]) == StringTable.ResolveString(143288085))
                            {
                                sql += StringTable.ResolveString(146472165) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143263525)]);
                            }
                            else if (ValueConverter.Str(criteria[StringTable.ResolveString(143263525)]) == StringTable.ResolveString(143288085))
                            {
                                // The mirror case: the second value equals the comparison string,
                                // so only the first is appended, with a different prefix.
                                sql += StringTable.ResolveString(146472187) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143263602)]);
                            }
                        }
                    }
                    // This closing fragment is appended in every first-mode path, after whichever
                    // date filter was chosen.
                    sql += StringTable.ResolveString(146676947);
                    // Only a converted value greater than zero adds this filter. Zero and negative
                    // values leave the query unfiltered by it. The key is converted a second time
                    // for the append.
                    if (ValueConverter.Int(criteria[StringTable.ResolveString(146676927)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(146471776) + ValueConverter.Int(criteria[StringTable.ResolveString(146676927)]);
                    }
                    // The tail adds Users.CompanyID and Users.LoginEmployeeId, so the result also
                    // depends on the logged-in employee.
                    sql = sql + StringTable.ResolveString(146471756)
                        + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;

                    // The DataSet and the error message both come straight from the data tier.
                    return objdataccess.ExecuteDataSet(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146676872))
                {
                    // Second mode. Company scope is followed by one text value from key 143336208
                    // and the same kind of company and login-employee tail.
                    string sql = StringTable.ResolveString(146676583) + Users.CompanyID;
                    sql = sql + StringTable.ResolveString(146676302) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146676273);

                    sql = sql + StringTable.ResolveString(146471255)
                        + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                    return objdataccess.ExecuteDataSet(sql, out errorMessage);

                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146676475))
                {
                    // Third mode. Unlike the others, the query starts with an integer taken from
                    // the criteria under key 143285492 instead of Users.CompanyID. The tail still
                    // uses Users.CompanyID.
                    string sql = StringTable.ResolveString(146676436) + ValueConverter.Int(criteria[StringTable.ResolveString(143285492)]);
                    sql = sql + StringTable.ResolveString(146676157) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146675812);

                    sql = sql + StringTable.ResolveString(146471255)
                        + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                    return objdataccess.ExecuteDataSet(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146675753))
                {
                    // Fourth mode. By default it is scoped to the logged-in company and employee.
                    // A flag can switch it to a company and user supplied in the criteria.
                    string sql = string.Empty;
                    // These defaults are used unless the flag at the next check is true.
                    int csiId = Users.CompanyID;
                    int usrId = Users.LoginEmployeeId;

                    // When the flag converts to true, both ids come from the criteria instead.
                    // This flag is read directly, without a Contains check, unlike in SelectData.
                    if (ValueConverter.Bool(criteria[StringTable.ResolveString(143661204)]))
                    {
                        csiId = ValueConverter.Int(criteria[StringTable.ResolveString(143285492)]);
                        usrId = ValueConverter.Int(criteria[StringTable.ResolveString(143311421)]);
                    }

                    // csiId is used only in these opening fragments and in the flag-true tail. The
                    // else block below appends Users.CompanyID directly.
                    sql = StringTable.ResolveString(146675720) + csiId;
                    sql = sql + StringTable.ResolveString(146471634) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728959);
                    sql = sql + StringTable.ResolveString(146728832) + csiId;
                    // Two text values are embedded here: key 143448437 and key 143336208. The
                    // value under 143336208 is reused many times in this mode.
                    sql = sql + StringTable.ResolveString(146728315) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143448437)])
                        + StringTable.ResolveString(146728196) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728202);

                    // The same flag is tested again. It must agree with the test above, or the ids
                    // and the tail would come from different sources.
                    if (ValueConverter.Bool(criteria[StringTable.ResolveString(143661204)]))
                    {
                        // Flag true: the query ends with the supplied usrId and csiId, and none of
                        // the longer tail below is added.
                        sql = sql + StringTable.ResolveString(144164905) + usrId + StringTable.ResolveString(143310428) + csiId;
                    }
                    else
                    {
                        // Flag false: a long tail is added. It repeats the company and
                        // login-employee filter pattern twice.
                        sql += StringTable.ResolveString(146728414);
                        sql = sql + StringTable.ResolveString(146727982) + Users.CompanyID + StringTable.ResolveString(146727958)
                            + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728128);
                        sql = sql + StringTable.ResolveString(146728112) + Users.CompanyID + StringTable.ResolveString(146727909) + Users.LoginEmployeeId;
                        sql += StringTable.ResolveString(146727883);
                        sql += StringTable.ResolveString(146727838);
                        sql = sql + StringTable.ResolveString(146727637) + Users.CompanyID + StringTable.ResolveString(146727612)
                            + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728128);
                        sql = sql + StringTable.ResolveString(146728112) + Users.CompanyID + StringTable.ResolveString(146727909) + Users.LoginEmployeeId;
                        sql += StringTable.ResolveString(146727883);
                        // Three timestamps in the shared format are embedded, then the company id.
                        sql = sql + StringTable.ResolveString(146727276) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730791) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730993) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730971) + Users.CompanyID;
                        // QueryConstants.condPlus is appended only when Users.ESSManager is false,
                        // so managers skip this extra condition. The same choice is made again for
                        // the next segment.
                        if (!Users.ESSManager)
                        {
                            sql += QueryConstants.condPlus;
                        }
                        sql = sql + StringTable.ResolveString(146730554) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730234) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730993) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(146730129) + Users.CompanyID;
                        if (!Users.ESSManager)
                        {
                            sql += QueryConstants.condPlus;
                        }
                        // The two segments appended here and below differ only in their fixed
                        // fragments. Each embeds the key 143336208 value three times and
                        // Users.CompanyID four times.
                        sql = sql + StringTable.ResolveString(146729969) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143142616) + Users.CompanyID
                            + StringTable.ResolveString(146729473) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143142616) + Users.CompanyID
                            + StringTable.ResolveString(146729311) + Users.CompanyID
                            + StringTable.ResolveString(146729061) + Users.CompanyID
                            + StringTable.ResolveString(146729139) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(146732853);
                        sql = sql + StringTable.ResolveString(146733017) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143142616) + Users.CompanyID
                            + StringTable.ResolveString(146732574) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143142616) + Users.CompanyID
                            + StringTable.ResolveString(146732342) + Users.CompanyID
                            + StringTable.ResolveString(146732158) + Users.CompanyID
                            + StringTable.ResolveString(146729139) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(146732853);
                    }
                    // Both flag paths of the fourth mode end in one ExecuteDataSet call.
                    return objdataccess.ExecuteDataSet(sql, out errorMessage);
                }
            }
            // Reached for a non-dictionary argument or a selector value that matches none of the
            // four modes.
            return null;
        }

        /// <summary>
        /// Returns a DataTable for one of six modes chosen by the same selector key. Two of the
        /// mode strings are also used as mode values in SelectDataSet, but the queries built here
        /// differ.
        /// </summary>
        DataTable IDao.SelectData(object cri, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                // Filters by company and by the integer under key 146459207. That key is also the
                // final value in UpdateData and the optional value in CheckRecordExist.
                if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146732182))
                {
                    string sql = StringTable.ResolveString(146731879) + Users.CompanyID;
                    sql = sql + StringTable.ResolveString(146731858) + ValueConverter.Int(criteria[StringTable.ResolveString(146459207)]);

                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146677194))
                {
                    // Uses the same integer key as the optional filter in SelectDataSet, but here
                    // it is always appended, even when it converts to zero.
                    string sql = StringTable.ResolveString(146731819) + Users.CompanyID + StringTable.ResolveString(146471776)
                        + ValueConverter.Int(criteria[StringTable.ResolveString(146676927)]) + StringTable.ResolveString(146731908);
                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146731616))
                {
                    // These three modes take nothing from the criteria but the selector. Each is
                    // scoped only by Users.CompanyID between fixed fragments.
                    string sql = StringTable.ResolveString(146471097) + Users.CompanyID + StringTable.ResolveString(146731643);
                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146731566))
                {
                    string sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146731577);
                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146676927))
                {
                    // The selector is compared with the string resolved from 146676927, the same
                    // id used as a criteria key elsewhere in this class.
                    string sql = StringTable.ResolveString(146457373) + Users.CompanyID + StringTable.ResolveString(146731643);
                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
                else if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146731548))
                {
                    // Default fragments used when the flag is absent or false. Both are replaced
                    // when the flag is set.
                    string condition = StringTable.ResolveString(146731758);
                    string addnehc = StringTable.ResolveString(146731772);

                    // Contains is checked before the flag is read. The same two-part test is
                    // repeated twice below and must stay in step with this one.
                    if (criteria.Contains(StringTable.ResolveString(143661204)) && ValueConverter.Bool(criteria[StringTable.ResolveString(143661204)]))
                    {
                        condition = StringTable.ResolveString(143288242);
                        // With the flag set, the second fragment becomes the caller-supplied
                        // string under key 143921617, converted with Str but not passed through
                        // StrDBSafe.
                        addnehc = ValueConverter.Str(criteria[StringTable.ResolveString(143921617)]);
                    }

                    string sql = StringTable.ResolveString(144233950) + condition + StringTable.ResolveString(146731713);
                    sql = sql + StringTable.ResolveString(146727637) + Users.CompanyID + StringTable.ResolveString(146731326) + addnehc
                        + StringTable.ResolveString(142982966) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143336208)]) + StringTable.ResolveString(146728128);

                    // Flag set: an optional positive integer from key 146731492 narrows the query.
                    // Flag unset: the login-employee filter is appended instead.
                    if (criteria.Contains(StringTable.ResolveString(143661204)) && ValueConverter.Bool(criteria[StringTable.ResolveString(143661204)]))
                    {
                        if (ValueConverter.Int(criteria[StringTable.ResolveString(146731492)]) > 0)
                        {
                            sql = sql + StringTable.ResolveString(146731509) + ValueConverter.Int(criteria[StringTable.ResolveString(146731492)]);
                        }
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(146728112) + Users.CompanyID + StringTable.ResolveString(146727909) + Users.LoginEmployeeId;
                        sql += StringTable.ResolveString(146727883);
                    }

                    // Flag set only: a second query is built and run before the main one.
                    if (criteria.Contains(StringTable.ResolveString(143661204)) && ValueConverter.Bool(criteria[StringTable.ResolveString(143661204)]))
                    {
                        string headcount = StringTable.ResolveString(146731468) + Users.CompanyID + StringTable.ResolveString(143288242);
                        headcount = headcount + StringTable.ResolveString(146731099) + Users.CompanyID + StringTable.ResolveString(143288242);
                        headcount = headcount + StringTable.ResolveString(146731201) + Users.CompanyID + StringTable.ResolveString(143288242);
                        headcount = headcount + StringTable.ResolveString(146734972) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                        // The resulting DataSet is written back into the caller's dictionary under
                        // another resolved key, so the caller gets it through the criteria object
                        // and not the return value. The errorMessage set here is replaced by the
                        // main query's message on the next line.
                        criteria[StringTable.ResolveString(146734567)] = objdataccess.ExecuteDataSet(headcount, out errorMessage);
                    }

                    // The main query runs last, after the optional second query above.
                    return objdataccess.ExecuteDataTable(sql, out errorMessage);
                }
            }
            // Reached for a non-dictionary argument or an unmatched selector value.
            return null;
        }

        /// <summary>
        /// Builds one statement from Users.CompanyID and twelve criteria values in fixed positions.
        /// Text values go through StrDBSafe and numeric ones through Int. There is no selector: any
        /// dictionary produces a statement.
        /// </summary>
        int IDao.InsertData(object cri, out string errorMessage)
        {

            errorMessage = string.Empty;
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                // The twelve keys and their order match UpdateData, so adding or renaming a field
                // means changing both methods together.
                string sql = string.Concat(
                        StringTable.ResolveString(146734577), Users.CompanyID,
                        StringTable.ResolveString(143894508),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146734311)]), StringTable.ResolveString(143332080),
                        ValueConverter.Int(criteria[StringTable.ResolveString(146734321)]), StringTable.ResolveString(143331851),
                        ValueConverter.Int(criteria[StringTable.ResolveString(146456995)]), StringTable.ResolveString(143331858),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146457014)]), StringTable.ResolveString(143332080),
                        ValueConverter.Int(criteria[StringTable.ResolveString(146734284)]), StringTable.ResolveString(143331851),
                        ValueConverter.Int(criteria[StringTable.ResolveString(146456990)]), StringTable.ResolveString(143288297),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456686)]), StringTable.ResolveString(143288297),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456698)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(criteria[StringTable.ResolveString(146456660)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(criteria[StringTable.ResolveString(145388829)]), StringTable.ResolveString(143288297),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456623)]), StringTable.ResolveString(143282692),
                        ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146734302)]), StringTable.ResolveString(143273497)
                        );
                // The integer returned comes straight from UpdateDB.
                return objdataccess.UpdateDB(sql, out errorMessage);
            }

            // A non-dictionary argument runs nothing and returns 0.
            return 0;

        }

        /// <summary>
        /// Uses the same twelve values as InsertData, with different joining fragments, plus the
        /// integer under key 146459207 appended last.
        /// </summary>
        int IDao.UpdateData(object cri, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                string sql = string.Concat(
                    StringTable.ResolveString(146734261), Users.CompanyID,
                    StringTable.ResolveString(146734239),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146734311)]), StringTable.ResolveString(146456763),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146734321)]), StringTable.ResolveString(146456730),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146456995)]), StringTable.ResolveString(146460523),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146457014)]), StringTable.ResolveString(144209818),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146734284)]), StringTable.ResolveString(146460538),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146456990)]), StringTable.ResolveString(146460500),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456686)]), StringTable.ResolveString(146460450),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456698)]), StringTable.ResolveString(146460478),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146456660)]), StringTable.ResolveString(146460435),
                    ValueConverter.Int(criteria[StringTable.ResolveString(145388829)]), StringTable.ResolveString(146460640),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146456623)]), StringTable.ResolveString(146733930),
                    ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(146734302)]), StringTable.ResolveString(146733892),
                    ValueConverter.Int(criteria[StringTable.ResolveString(146459207)])
                    );
                // The count of values and the order of fragments must stay aligned. Each fragment
                // sits between two values in the concatenation.
                return objdataccess.UpdateDB(sql, out errorMessage);
            }
            return 0;

        }

        /// <summary>
        /// Only one selector value is handled. Any other value, like a non-dictionary argument,
        /// returns 0 without touching the database.
        /// </summary>
        int IDao.DeleteData(object cri, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146733916))
                {
                    // The statement is scoped by Users.CompanyID and the integer under key
                    // 143333753.
                    string sql = string.Concat(
                        StringTable.ResolveString(146733871), Users.CompanyID,
                        StringTable.ResolveString(146733854), ValueConverter.Int(criteria[StringTable.ResolveString(143333753)])
                        );

                    return objdataccess.UpdateDB(sql, out errorMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Answers through checkloginexist for one selector value. Other values and non-dictionary
        /// input return false.
        /// </summary>
        bool IDao.CheckRecordExist(object cri, out string errorMessage)
        {
            errorMessage = string.Empty;
            string sql = string.Empty;
            if (cri is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)cri;
                if (ValueConverter.Str(criteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142992460))
                {
                    // Unlike most queries here, this one is not prefixed with Users.CompanyID. It
                    // starts from the integer under key 143014808.
                    sql = string.Concat(StringTable.ResolveString(146459562), ValueConverter.Int(criteria[StringTable.ResolveString(143014808)]));
                    // When the value under key 143263518 equals the resolved string, the integer
                    // under key 146459207 is appended as a further condition.
                    if (ValueConverter.Str(criteria[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        sql = string.Concat(sql, StringTable.ResolveString(146459246), ValueConverter.Int(criteria[StringTable.ResolveString(146459207)]));
                    }
                    // The boolean and the error message come straight from checkloginexist.
                    return objdataccess.checkloginexist(sql, out errorMessage);
                }
            }

            return false;
        }
        #endregion
    }
}
