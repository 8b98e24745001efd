/*
 * Builds SQL command text out of a HybridDictionary of criteria and runs it through one
 * MSDataTier, either to read a DataTable or DataSet or to write batches of per-employee rows. Each
 * IDao method reads the string stored under the shared selector key jj(143289925) and compares it
 * against fixed constants, taking the first branch that matches. Criteria that are not a
 * HybridDictionary, or a selector that matches no branch, give null from the two read methods and
 * 0 from UpdateData. Every query reads static settings from Users, such as CompanyID,
 * LoginEmployeeId, UserID and the module flags. UpdateData also writes results back into the
 * caller's dictionary under two keys, so callers read those keys after the call returns.
 */
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;

namespace EasyPay.Model.DAO.MsSql
{

    /// <summary>
    /// Implements IDao explicitly, so the three methods can only be called through an IDao
    /// reference. Each method assembles its command text by plain string concatenation, or with a
    /// StringBuilder, from StringTable fragments and criteria values, then hands the whole text to
    /// dataTier in a single call, or in several calls in the batched branch of UpdateData.
    /// </summary>
    public class AttendanceDateWise_Multiple : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per DAO instance. Every read and write in this class goes through it,
        /// including the scalar lookup of managed employees inside SelectDataSet and each batch
        /// flush in UpdateData.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();


        public AttendanceDateWise_Multiple()
        {
        }
        /// <summary>
        /// Sets error to an empty string first, so a caller gets an empty string and not an
        /// unassigned value when no query runs. When a branch does run, both the returned DataTable
        /// and the error text come from ExecuteDataTable. There are five branches, and the first
        /// one whose constant equals the selector is used.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string error)
        {   
            error = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                
                // The first three branches start the same way: the fixed opening fragment, then a
                // fragment that carries Users.CompanyID. They differ only in what is appended
                // after the optional company override.
                if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143081860))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    // The override is appended only when the key exists and converts to an integer
                    // above 0. It reuses the same fragment as the Users.CompanyID part, so both
                    // values end up in the text, the override second. Example: CompanyID 3 and an
                    // override of 7 give the fragment with 3 followed by the fragment with 7. An
                    // override of 0, a negative value or a missing key leaves only the fragment
                    // with 3.
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    query += StringTable.jj(143081537);
                    return dataTier.ExecuteDataTable(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143285460))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // Same prefix as the branch above. Only the closing fragment differs.
                    query += StringTable.jj(143081682);
                    return dataTier.ExecuteDataTable(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143085237))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // Adds Users.LoginEmployeeId and Users.CompanyID once more. This always uses
                    // the Users.CompanyID value, not the override, even when an override was
                    // appended just above.
                    query += StringTable.jj(143085204) + Users.LoginEmployeeId + StringTable.jj(143084638) + Users.CompanyID + StringTable.jj(143084781);
                    query += StringTable.jj(143084714);
                    return dataTier.ExecuteDataTable(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143084682))
                {
                    // Unlike the other branches, this one takes its opening text from
                    // ReportConstants.GetCompanyIDSql(values). The override is then appended with
                    // its own fragment, jj(143084387), rather than the shared one.
                    string query = ReportConstants.GetCompanyIDSql(values);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143084387) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // The integer under jj(143282541) is inserted without any check, so whatever
                    // ValueConverter.Int yields for that entry ends up in the text. The
                    // jj(143084435) filter below is added only when its value converts to more
                    // than 0.
                    query += StringTable.jj(143084357) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143084496);
                    if (values.Contains(StringTable.jj(143084435)) && ValueConverter.Int(values[StringTable.jj(143084435)]) > 0)
                    {
                        query += StringTable.jj(143084132) + ValueConverter.Int(values[StringTable.jj(143084435)]);
                    }
                    return dataTier.ExecuteDataTable(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143084108))
                {                    
                    // The whole command text comes from ReportConstants.GetCompanyList_MSS, and
                    // nothing is appended to it here.
                    string query = ReportConstants.GetCompanyList_MSS(values);                 
                    return dataTier.ExecuteDataTable(query, out error);
                }
            }
            // Reached when criteria is not a HybridDictionary or the selector matches none of the
            // five constants.
            return null;
        }

        /// <summary>
        /// Uses the same selector dispatch as SelectData but returns the DataSet from
        /// ExecuteDataSet. There are six branches, and two of them accept either of two selector
        /// constants. The shared prefix and company override rule from SelectData apply to every
        /// branch here as well.
        /// </summary>
        DataSet IDao.SelectDataSet(object criteria, out string error)
        {            
            error = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                // A single date, read from jj(143083899), is converted with ValueConverter.Date
                // five times in this branch. It is formatted once with jj(143280049) and four
                // times with jj(143288094), so the same date appears in the text in two different
                // formats.
                if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143084122))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    query += StringTable.jj(143084083) + ValueConverter.Date(values[StringTable.jj(143083899)]).ToString(StringTable.jj(143280049)) + StringTable.jj(143083849);
                    // QueryConstants.sqlPlus and QueryConstants.condPlus are spliced in between
                    // the fixed fragments. The order of the fragments relative to these two
                    // constants must be kept when editing this branch.
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143087174) + ValueConverter.Date(values[StringTable.jj(143083899)]).ToString(StringTable.jj(143288094));
                    query += StringTable.jj(143087084) + ValueConverter.Date(values[StringTable.jj(143083899)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107);
                    query += QueryConstants.condPlus;
                    query += StringTable.jj(143086389) + ValueConverter.Date(values[StringTable.jj(143083899)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107);
                    // The optional list is stripped of commas at both ends before it is inserted.
                    // Example: ",4,5," becomes "4,5". A blank value adds no fragment at all. Only
                    // this branch trims the list; the last branch of this method inserts the same
                    // key untrimmed.
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143086571) + ValueConverter.Str(values[StringTable.jj(143278046)]).Trim(',') + StringTable.jj(143290360);
                    }
                    // The override is appended a second time here, now with the fragment
                    // jj(143086542), under the same test of being present and above 0.
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143086542) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // The restriction to the logged-in employee applies only when all three hold:
                    // Users.RestrictMssInAttendance is set, Users.ModuleName equals jj(143278662),
                    // and Users.ESSManager is true. If any one of them is false, the fragment with
                    // LoginEmployeeId is left out. The same three-part test recurs in several
                    // branches below.
                    if (Users.RestrictMssInAttendance && Users.ModuleName == StringTable.jj(143278662) && Users.ESSManager)
                    {
                        query += StringTable.jj(143086519) + Users.LoginEmployeeId + StringTable.jj(143290360);
                    }
                    query += StringTable.jj(143086495);
                    query += StringTable.jj(143086106);
                    query += StringTable.jj(143086061) + ValueConverter.Date(values[StringTable.jj(143083899)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143085678);
                    query += StringTable.jj(143089383);
                    return dataTier.ExecuteDataSet(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143089127))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    query += StringTable.jj(143089148) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143088761) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143088693);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143088428);
                    // The optional filters jj(143273009) and jj(143364535) are applied here in the
                    // first part of the text. They are applied again with different fragments
                    // after the condPlus further down, so both parts are filtered alike, and
                    // changing one place calls for the matching change in the other.
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143273009)]))
                    {
                        query += StringTable.jj(143087717) + ValueConverter.Str(values[StringTable.jj(143273009)]) + StringTable.jj(143290360);
                    }
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143364535)]))
                    {
                        query += StringTable.jj(143087681) + ValueConverter.Str(values[StringTable.jj(143364535)]) + StringTable.jj(143290360);
                    }
                    if (Users.RestrictMssInAttendance && Users.ModuleName == StringTable.jj(143278662) && Users.ESSManager)
                    {
                        query += StringTable.jj(143086519) + Users.LoginEmployeeId + StringTable.jj(143290360);
                    }
                    query += QueryConstants.condPlus;
                    query += StringTable.jj(143087667);
                    // The integer under jj(143282541) is inserted four times across these two
                    // fragments. It is always inserted, with no test for presence.
                    query += StringTable.jj(143075143) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143075069) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143074962);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143074786) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143074719) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143074521);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143273009)]))
                    {
                        query += StringTable.jj(143073858) + ValueConverter.Str(values[StringTable.jj(143273009)]) + StringTable.jj(143290360);
                    }
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143364535)]))
                    {
                        query += StringTable.jj(143073826) + ValueConverter.Str(values[StringTable.jj(143364535)]) + StringTable.jj(143290360);
                    }
                    if (Users.RestrictMssInAttendance && Users.ModuleName == StringTable.jj(143278662) && Users.ESSManager)
                    {
                        query += StringTable.jj(143086519) + Users.LoginEmployeeId + StringTable.jj(143290360);
                    }
                    query += QueryConstants.condPlus + StringTable.jj(143074028);
                    query += StringTable.jj(143073944);
                    // managedEmployees stays an empty string unless the jj(143073434) value,
                    // lower-cased, equals jj(143279120). Only in that case is the scalar lookup
                    // below run.
                    string managedEmployees = string.Empty;
                    if (ValueConverter.Str(values[StringTable.jj(143073434)]).ToLower() == StringTable.jj(143279120))
                    {
                        string scalarQuery = StringTable.jj(143081876);
                        scalarQuery += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                        if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                        {
                            scalarQuery += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                        }
                        // The scalar query reuses the main prefix and override rule, then adds
                        // LoginEmployeeId and CompanyID. Its result is cast to string. The error
                        // written by this call is replaced by the one ExecuteDataSet writes at the
                        // end of the branch.
                        scalarQuery += StringTable.jj(143077237) + Users.LoginEmployeeId + StringTable.jj(143084638) + Users.CompanyID + StringTable.jj(143084781);
                        scalarQuery += StringTable.jj(143084714);
                        managedEmployees = (string)dataTier.GetExecuteScalar(scalarQuery, out error);
                        // The list is appended as a filter only when it is not blank and differs
                        // from jj(143288186). Its leading and trailing commas are removed first.
                        // Example: ",12,15," is inserted as "12,15".
                        if (!ValueConverter.IsBlank(managedEmployees) && managedEmployees != StringTable.jj(143288186))
                        {
                            query += StringTable.jj(143076927) + managedEmployees.TrimStart(',').TrimEnd(',') + StringTable.jj(143290360);
                        }
                    }
                    // managedEmployees is appended here whether or not the filter above was added.
                    // The result is an empty string when the lookup did not run, and the untrimmed
                    // scalar text when it did.
                    query += StringTable.jj(143076888) + managedEmployees + StringTable.jj(143077096);
                    query += StringTable.jj(143077056);
                    query += StringTable.jj(143076452);
                    return dataTier.ExecuteDataSet(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143076118))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    query += StringTable.jj(143076335) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143088761) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143076251);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143075978);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143273009)]))
                    {
                        query += StringTable.jj(143087717) + ValueConverter.Str(values[StringTable.jj(143273009)]) + StringTable.jj(143290360);
                    }
                    if (Users.RestrictMssInAttendance && Users.ModuleName == StringTable.jj(143278662) && Users.ESSManager)
                    {
                        query += StringTable.jj(143086519) + Users.LoginEmployeeId + StringTable.jj(143290360);
                    }
                    query += QueryConstants.condPlus;
                    query += StringTable.jj(143079421);
                    query += StringTable.jj(143078960);
                    query += StringTable.jj(143078723) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143078785);
                    // Each flag adds its fragment only when ValueConverter.Bool returns true for
                    // it. The order of these blocks sets the order of the fragments in the text.
                    if (ValueConverter.Bool(values[StringTable.jj(143078509)]))
                    {
                        query += StringTable.jj(143078514);
                    }
                    if (ValueConverter.Bool(values[StringTable.jj(143078416)]))
                    {
                        query += StringTable.jj(143078631);
                    }
                    // Each of the four flags that has a companion value works the same way. A
                    // blank companion adds a fixed fragment. Otherwise the fragment carries the
                    // companion's text and is closed with jj(143289784). Example: flag true and
                    // companion "X" gives jj(143078180) + "X" + jj(143289784).
                    if (ValueConverter.Bool(values[StringTable.jj(143078538)]))
                    {
                        if (ValueConverter.IsBlank(values[StringTable.jj(143078552)]))
                        {
                            query += StringTable.jj(143078250);
                        }
                        else
                        {
                            query += StringTable.jj(143078180) + ValueConverter.Str(values[StringTable.jj(143078552)]) + StringTable.jj(143289784);
                        }
                    }
                    if (ValueConverter.Bool(values[StringTable.jj(143078153)]))
                    {
                        if (ValueConverter.IsBlank(values[StringTable.jj(143078175)]))
                        {
                            query += StringTable.jj(143078377);
                        }
                        else
                        {
                            query += StringTable.jj(143078363) + ValueConverter.Str(values[StringTable.jj(143078175)]) + StringTable.jj(143289784);
                        }
                    }
                    if (ValueConverter.Bool(values[StringTable.jj(143078287)]))
                    {
                        if (ValueConverter.IsBlank(values[StringTable.jj(143078301)]))
                        {
                            query += StringTable.jj(143077999);
                        }
                        else
                        {
                            query += StringTable.jj(143077955) + ValueConverter.Str(values[StringTable.jj(143078301)]) + StringTable.jj(143289784);
                        }
                    }
                    if (ValueConverter.Bool(values[StringTable.jj(143077983)]))
                    {
                        if (ValueConverter.IsBlank(values[StringTable.jj(143077933)]))
                        {
                            query += StringTable.jj(143077951);
                        }
                        else
                        {
                            query += StringTable.jj(143077907) + ValueConverter.Str(values[StringTable.jj(143077933)]) + StringTable.jj(143289784);
                        }
                    }
                    // The last optional fragment carries the jj(143282541) integer between two
                    // fixed pieces.
                    if (ValueConverter.Bool(values[StringTable.jj(143283404)]))
                    {
                        query += StringTable.jj(143078127) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143078071);
                    }
                    // TrimEnd(',') removes every trailing comma from the whole text built so far.
                    // Example: "...a,b,," becomes "...a,b". It runs after all the optional blocks,
                    // so it acts on whichever fragment came last, and also when no flag was set.
                    query = query.TrimEnd(',');
                    query += StringTable.jj(143077713);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143077670) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143077808);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143273009)]))
                    {
                        query += StringTable.jj(143073858) + ValueConverter.Str(values[StringTable.jj(143273009)]) + StringTable.jj(143290360);
                    }
                    if (Users.RestrictMssInAttendance && Users.ModuleName == StringTable.jj(143278662) && Users.ESSManager)
                    {
                        query += StringTable.jj(143086519) + Users.LoginEmployeeId + StringTable.jj(143290360);
                    }
                    query += QueryConstants.condPlus + StringTable.jj(143074028);
                    return dataTier.ExecuteDataSet(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143081253))
                {
                    string filter = string.Empty;
                    string joins = string.Empty;
                    // When the module name is one of the two constants, joins is set (not
                    // appended) and filter gets the LoginEmployeeId restriction. This is skipped
                    // only when jj(143073434) is present and equals jj(143278664), the same
                    // constant that is compared with ModuleName. For any other module, both
                    // strings start empty.
                    if (Users.ModuleName == StringTable.jj(143278662) || Users.ModuleName == StringTable.jj(143278664))
                    {
                        if (!values.Contains(StringTable.jj(143073434)) || ValueConverter.Str(values[StringTable.jj(143073434)]) != StringTable.jj(143278664))
                        {
                            joins = StringTable.jj(143081265);
                            filter = StringTable.jj(143081463) + Users.LoginEmployeeId + StringTable.jj(143290360);
                        }
                    }
                    // This join fragment is always appended, so joins is never empty when it is
                    // inserted below.
                    joins += StringTable.jj(143081345);
                    // The jj(143081039) condition is added only for values above 0. It goes after
                    // the login restriction when that restriction exists.
                    if (values.Contains(StringTable.jj(143081039)) && ValueConverter.Int(values[StringTable.jj(143081039)]) > 0)
                    {
                        filter += StringTable.jj(143081041) + ValueConverter.Int(values[StringTable.jj(143081039)]);
                    }
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // joins and filter are inserted between fixed fragments, in that order.
                    query += StringTable.jj(143081001) + joins + StringTable.jj(143081099) + filter + StringTable.jj(143080830);
                    query += StringTable.jj(143080792);
                    query += StringTable.jj(143080928);
                    query += StringTable.jj(143080873);
                    return dataTier.ExecuteDataSet(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143080560) || ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143080524))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // The two period values and the jj(143282541) integer are inserted the same
                    // way as in branch two.
                    query += StringTable.jj(143080536) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143088761) + ValueConverter.Str(values[StringTable.jj(143263525)]);
                    query += StringTable.jj(143080650) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143080002);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143074786) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143080143);
                    query += StringTable.jj(143067077);
                    query += StringTable.jj(143067056);
                    query += StringTable.jj(143066667);
                    query += QueryConstants.condPlus;
                    // In this branch the jj(143364535) filter is applied only once, after the
                    // condPlus.
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143364535)]))
                    {
                        query += StringTable.jj(143073826) + ValueConverter.Str(values[StringTable.jj(143364535)]) + StringTable.jj(143290360);
                    }
                    query += StringTable.jj(143066812);
                    query += StringTable.jj(143066472);
                    string managedEmployees = string.Empty;
                    // Runs the same managed-employee lookup as branch two. The scalar query here
                    // ends with jj(143066337) instead of the CompanyID fragments.
                    if (ValueConverter.Str(values[StringTable.jj(143073434)]).ToLower() == StringTable.jj(143279120))
                    {
                        string scalarQuery = StringTable.jj(143081876);
                        scalarQuery += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                        if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                        {
                            scalarQuery += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                        }
                        scalarQuery += StringTable.jj(143077237) + Users.LoginEmployeeId + StringTable.jj(143066337);
                        scalarQuery += StringTable.jj(143084714);
                        managedEmployees = (string)dataTier.GetExecuteScalar(scalarQuery, out error);
                        // Same rule as in branch two: the list is used only when it is not blank
                        // and differs from jj(143288186), and it is inserted with its edge commas
                        // trimmed.
                        if (!ValueConverter.IsBlank(managedEmployees) && managedEmployees != StringTable.jj(143288186))
                        {
                            query += StringTable.jj(143076927) + managedEmployees.TrimStart(',').TrimEnd(',') + StringTable.jj(143290360);
                        }
                    }
                    query += StringTable.jj(143066249);
                    query += StringTable.jj(143066086) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143065825);
                    query += QueryConstants.sqlPlus;
                    query += StringTable.jj(143065410);
                    query += QueryConstants.condPlus + StringTable.jj(143288242);
                    // The raw managedEmployees value is appended again here: empty when the lookup
                    // did not run, untrimmed when it did.
                    query += StringTable.jj(143076888) + managedEmployees + StringTable.jj(143077096);
                    query += StringTable.jj(143065324) + QueryConstants.sqlPlus + StringTable.jj(143069053);
                    query += QueryConstants.condPlus + StringTable.jj(143068696);
                    query += StringTable.jj(143068866);
                    return dataTier.ExecuteDataSet(query, out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143069640) || ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143069614))
                {
                    string query = StringTable.jj(143081876);
                    query += StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983);
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        query += StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]);
                    }
                    // periodFilter is built once, with jj(143263525) placed before jj(143263602).
                    // It is appended in five places below, so every section carries the same
                    // restriction text.
                    string periodFilter = StringTable.jj(143069568) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143069248) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143069185);
                    // jj(143073165) is placed between each pair of the seven fragments that
                    // follow. The whole sequence is fixed, with no conditions.
                    query += StringTable.jj(143069344);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143073183);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143072632);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143072292);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143072121);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143072139);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143071587);
                    query += StringTable.jj(143073165);
                    query += StringTable.jj(143071311);
                    // The two period values are inserted pairwise into each of these fragments,
                    // always as their ValueConverter.Str text.
                    query += StringTable.jj(143124267) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143270532) + ValueConverter.Str(values[StringTable.jj(143263525)]);
                    query += StringTable.jj(143123757) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143270234) + ValueConverter.Str(values[StringTable.jj(143263525)]);
                    query += StringTable.jj(143123737) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143270393) + ValueConverter.Str(values[StringTable.jj(143263525)]);
                    query += StringTable.jj(143123912) + ValueConverter.Str(values[StringTable.jj(143263602)]);
                    query += StringTable.jj(143123873) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143270234) + ValueConverter.Str(values[StringTable.jj(143263525)]);
                    query += StringTable.jj(143270007) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143123859);
                    // The optional list is inserted here without trimming its commas, unlike in
                    // the first branch. It appears in five sections, each closed by jj(143290113),
                    // and each is added only when the list is not blank.
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143000270) + ValueConverter.Str(values[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    query += periodFilter;
                    query += StringTable.jj(143123658);
                    query += StringTable.jj(143122962) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143123140) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143274813);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143123125) + ValueConverter.Str(values[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    query += periodFilter;
                    query += StringTable.jj(143123092);
                    query += StringTable.jj(143122911) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143123140) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143274813);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143000270) + ValueConverter.Str(values[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    query += periodFilter;
                    query += StringTable.jj(143122820);
                    query += StringTable.jj(143122549);
                    query += StringTable.jj(143126301) + ValueConverter.Str(values[StringTable.jj(143263602)]) + StringTable.jj(143126470) + ValueConverter.Str(values[StringTable.jj(143263525)]) + StringTable.jj(143274813);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143000270) + ValueConverter.Str(values[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    query += periodFilter;
                    query += StringTable.jj(143126443);
                    query += StringTable.jj(143126208) + QueryConstants.sqlPlus + StringTable.jj(143125754);
                    if (!ValueConverter.IsBlank(values[StringTable.jj(143278046)]))
                    {
                        query += StringTable.jj(143125085) + ValueConverter.Str(values[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    query += periodFilter;
                    query += StringTable.jj(143124999);
                    query += StringTable.jj(143125224);
                    return dataTier.ExecuteDataSet(query, out error);
                }
            }
            // Reached for non-dictionary criteria or an unmatched selector.
            return null;
        }

        /// <summary>
        /// Returns the count from dataTier.UpdateDB; in the batched branch this is the sum over
        /// every flush. It returns 0 when criteria is not a HybridDictionary or no branch matches.
        /// The method writes into the caller's dictionary: one key is reset on every call, and the
        /// second branch stores its list of failures.
        /// </summary>
        int IDao.UpdateData(object criteria, out string error)
        {
            error = string.Empty;
            int result = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;

                // This key is reset to an empty string on every call with a dictionary, before the
                // branch is chosen, so a value left from an earlier call does not survive even
                // when no branch runs.
                values[StringTable.jj(143125242)] = string.Empty;

                if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143125192))
                {
                    // The grid holds one row per employee. Column 0 is an existing header id (0
                    // means none), column 1 the employee id, columns 2 to 4 a code, an amount and
                    // an integer, columns 5 to 11 numeric values, columns 12 and 13 text, column
                    // 15 a flag, column 16 an integer and columns 17 and 18 dates. Columns up to
                    // 16 are indexed without a width check; only 17 and 18 are checked against
                    // GetLength(1).
                    string[,] rows = (string[,])values[StringTable.jj(143125167)];
                    StringBuilder sql = new StringBuilder();
                    // The opening fragment carries Users.CompanyID. The override is appended with
                    // jj(143124744) and without a closing fragment, unlike the read methods.
                    sql.Append(StringTable.jj(143125183) + Users.CompanyID + StringTable.jj(143290841));
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        sql.Append(StringTable.jj(143124744) + ValueConverter.Int(values[StringTable.jj(143264901)]));
                    }
                    // Statements for every row accumulate in one builder and run in a single
                    // UpdateDB call at the end. This branch does not batch.
                    for (int row = 0; row < rows.GetLength(0); row++)
                    {
                        int employeeId = ValueConverter.Int(rows[row, 1]);
                        int headerId = ValueConverter.Int(rows[row, 0]);
                        // Rows whose employee id converts to 0 or less are skipped entirely,
                        // including all the numeric and text blocks below.
                        if (employeeId > 0)
                        {
                            // Header id 0 means no header exists yet. If column 2 equals
                            // jj(143288186), no header statement is written. If only column 3
                            // equals it, the variant without column 4 is used. Example: columns 2
                            // to 4 of "5", "1.5" and "2" give Int 5, Flt 1.5 and Int 2 in the
                            // first variant.
                            if (headerId == 0)
                            {
                                if (ValueConverter.Str(rows[row, 2]) != StringTable.jj(143288186))
                                {
                                    if (ValueConverter.Str(rows[row, 3]) != StringTable.jj(143288186))
                                    {
                                        // The jj(143083899) value is inserted twice as the raw
                                        // object, with no conversion. The two jj(142708652) and
                                        // jj(143010826) values pass through StrDBSafe, together
                                        // with the current time formatted by jj(143270829) and
                                        // Users.UserID.
                                        sql.Append(StringTable.jj(143124963) + employeeId + StringTable.jj(143282692) + values[StringTable.jj(143083899)] + StringTable.jj(143287773) + values[StringTable.jj(143083899)] + StringTable.jj(143282923) + ValueConverter.Int(rows[row, 2]) + StringTable.jj(143288297) + ValueConverter.Flt(rows[row, 3]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143124501) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                                    }
                                    else {
                                        sql.Append(StringTable.jj(143124686) + employeeId + StringTable.jj(143282692) + values[StringTable.jj(143083899)] + StringTable.jj(143287773) + values[StringTable.jj(143083899)] + StringTable.jj(143282923) + ValueConverter.Int(rows[row, 2]) + StringTable.jj(143288297) + ValueConverter.Flt(rows[row, 3]) + StringTable.jj(143124501) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                                    }
                                }
                            }
                            else {
                                // For an existing header, a column 2 value other than the constant
                                // is written as an integer together with column 4. Otherwise the
                                // raw column 2 text is inserted unconverted and column 4 is left
                                // out.
                                if (ValueConverter.Str(rows[row, 2]) != StringTable.jj(143288186))
                                {
                                    sql.Append(StringTable.jj(143128552) + ValueConverter.Int(rows[row, 2]) + StringTable.jj(143055310) + ValueConverter.Flt(rows[row, 3]) + StringTable.jj(143128487) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143128497) + headerId + StringTable.jj(143290841));
                                }
                                else {
                                    sql.Append(StringTable.jj(143128552) + rows[row, 2] + StringTable.jj(143055310) + ValueConverter.Flt(rows[row, 3]) + StringTable.jj(143128185) + headerId + StringTable.jj(143290841));
                                }
                                // The column 15 flag adds a second statement for the same header
                                // id, carrying the two StrDBSafe values, the time and the user id.
                                // It is checked only for rows that already have a header.
                                if (ValueConverter.Bool(rows[row, 15]))
                                {
                                    sql.Append(StringTable.jj(143128064) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143128312) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143128286) + Users.UserID + StringTable.jj(143127910) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143127930) + headerId + StringTable.jj(143290841));
                                }

                            }

                            // Runs when either column 5 or column 6 is filled. Both values are
                            // written, each converted with ValueConverter.Dbl.
                            if (!ValueConverter.IsBlank(rows[row, 5]) || !ValueConverter.IsBlank(rows[row, 6]))
                            {
                                // Both bounds default to jj(143288085). Each is replaced by its
                                // date, formatted with jj(143279694) and wrapped in jj(143288107)
                                // on both sides, only when Users.EnableOTShift is set and that
                                // column exists in the grid and is not blank.
                                string shiftStart = StringTable.jj(143288085);
                                string shiftEnd = StringTable.jj(143288085);
                                if (Users.EnableOTShift)
                                {
                                    if (rows.GetLength(1) > 17 && !ValueConverter.IsBlank(rows[row, 17]))
                                        shiftStart = StringTable.jj(143288107) + ValueConverter.Date(rows[row, 17]).ToString(StringTable.jj(143279694)) + StringTable.jj(143288107);
                                    if (rows.GetLength(1) > 18 && !ValueConverter.IsBlank(rows[row, 18]))
                                        shiftEnd = StringTable.jj(143288107) + ValueConverter.Date(rows[row, 18]).ToString(StringTable.jj(143279694)) + StringTable.jj(143288107);
                                }
                                // Each numeric block writes two statements. The first uses the
                                // employee id, the raw jj(143083899) value and a code taken from
                                // the criteria. The second uses the jj(143191287) text twice
                                // together with the same code.
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143127652)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143127671));
                                // This test and the one after the next statement are identical, so
                                // the opening part and the value part of the statement always take
                                // the same form. Changing one of them without the other would make
                                // the two parts disagree.
                                if (Users.EnableOTShift && ValueConverter.Int(rows[row, 16]) > 0)
                                {
                                    sql.Append(StringTable.jj(143127706));
                                }
                                else {
                                    sql.Append(')');
                                }
                                // Column 5, column 4 and column 6 are inserted in that order,
                                // followed by the jj(143127328) integer, the two StrDBSafe values,
                                // the time and the user id.
                                sql.Append(StringTable.jj(143127369) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143127652)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 5]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 6]) + StringTable.jj(143288297) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143274813));
                                if (Users.EnableOTShift && ValueConverter.Int(rows[row, 16]) > 0)
                                {
                                    // Adds column 16 and the two shift bounds. When both bounds
                                    // are missing, both are the jj(143288085) default.
                                    sql.Append(StringTable.jj(143127351) + ValueConverter.Int(rows[row, 16]) + StringTable.jj(143288297) + shiftStart + StringTable.jj(143331851) + shiftEnd + StringTable.jj(143551122));
                                }
                                else {
                                    sql.Append(')');
                                }
                            }
                            // Columns 7, 8 and 11 each use their own code key from the criteria,
                            // and are written whenever the column is not blank.
                            if (!ValueConverter.IsBlank(rows[row, 7]))
                            {
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143127358)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143127305) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143127358)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 7]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143127049) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143127068) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                            }
                            if (!ValueConverter.IsBlank(rows[row, 8]))
                            {
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143127241)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143127305) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143127241)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 8]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143127049) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143127068) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                            }
                            // Columns 9 and 10 also need their code key to be above 0. Example: a
                            // jj(143127256) value of 0 means column 9 is ignored even when it is
                            // filled.
                            if (ValueConverter.Int(values[StringTable.jj(143127256)]) > 0 && !ValueConverter.IsBlank(rows[row, 9]))
                            {
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143127256)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143127211) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143127256)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 9]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143127049) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143127068) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                            }
                            if (ValueConverter.Int(values[StringTable.jj(143126967)]) > 0 && !ValueConverter.IsBlank(rows[row, 10]))
                            {
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143126967)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143127211) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143126967)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 10]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143127049) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143127068) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                            }
                            if (!ValueConverter.IsBlank(rows[row, 11]))
                            {
                                sql.Append(StringTable.jj(143127809) + employeeId + StringTable.jj(143128025) + values[StringTable.jj(143083899)] + StringTable.jj(143127940) + ValueConverter.Int(values[StringTable.jj(143126918)]) + StringTable.jj(143290841));
                                sql.Append(StringTable.jj(143126929) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143287773) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143282923) + ValueConverter.Int(values[StringTable.jj(143126918)]) + StringTable.jj(143288297) + ValueConverter.Dbl(rows[row, 11]) + StringTable.jj(143288297) + ValueConverter.Int(rows[row, 4]) + StringTable.jj(143127049) + ValueConverter.Int(values[StringTable.jj(143127328)]) + StringTable.jj(143127068) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                            }
                            // Both text columns pass through StrDBSafe and are used in every
                            // statement of this block, even when only one of them is filled.
                            if (!ValueConverter.IsBlank(rows[row, 12]) || !ValueConverter.IsBlank(rows[row, 13]))
                            {
                                string inValue = ValueConverter.StrDBSafe(rows[row, 12]);
                                string outValue = ValueConverter.StrDBSafe(rows[row, 13]);
                                sql.Append(StringTable.jj(143126675));
                                sql.Append(StringTable.jj(143130472) + inValue + StringTable.jj(143130417) + outValue + StringTable.jj(143130370) + employeeId + StringTable.jj(143130564) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143288107));
                                sql.Append(StringTable.jj(143054279));
                                sql.Append(StringTable.jj(143130533) + employeeId + StringTable.jj(143282692) + ValueConverter.Str(values[StringTable.jj(143191287)]) + StringTable.jj(143015479) + inValue + StringTable.jj(143288297) + outValue + StringTable.jj(143282692) + StringTable.jj(143185084));
                                sql.Append(StringTable.jj(143130175));
                            }
                        }
                    }

                    if (sql.ToString() == string.Empty)
                    {
                        sql.Append(StringTable.jj(143130340));
                    }
                    // The row count and error from the single UpdateDB call become the method's
                    // result.
                    result = dataTier.UpdateDB(sql.ToString(), out error);
                }
                else if (ValueConverter.Str(values[StringTable.jj(143289925)]) == StringTable.jj(143130356))
                {
                    // Holds one entry for each employee and leave type that the balance policy
                    // rejected. The list is handed back through the criteria dictionary at the
                    // end.
                    List<MannualMultiAttendance_Result> failures = new List<MannualMultiAttendance_Result>();
                    string flushErrors = string.Empty;
                    // entries, firstTexts and secondTexts are parallel arrays: index i of the two
                    // text arrays belongs to entry i. The text arrays are read for every entry
                    // that reaches the final statement block, so they must be at least as long as
                    // entries.
                    object[] entries = (object[])values[StringTable.jj(143140831)];
                    StringBuilder sql = new StringBuilder();
                    object[] firstTexts = (object[])values[StringTable.jj(143130319)];
                    object[] secondTexts = (object[])values[StringTable.jj(143130332)];
                    // A nested map: the outer key is the employee id as a string, and the inner
                    // key is the leave code as a string, mapping to the leaves already applied.
                    Dictionary<string, Object> leaveBalances = (Dictionary<string, Object>)values[StringTable.jj(143130285)];
                    // If any of these four flags is set, every non-blank entry writes the final
                    // per-employee statement, even when it has no date.
                    bool firstChange = ValueConverter.Bool(values[StringTable.jj(143130298)]);
                    bool secondChange = ValueConverter.Bool(values[StringTable.jj(143130250)]);
                    bool thirdChange = ValueConverter.Bool(values[StringTable.jj(143130266)]);
                    bool fourthChange = ValueConverter.Bool(values[StringTable.jj(143129962)]);
                    sql.Append(StringTable.jj(143081876));
                    sql.Append(StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983));
                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                    {
                        sql.Append(StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]));
                    }

                    // This instance is used only for CheckingLeaveBalancePolicy. A separate
                    // M_AttendanceIndividualTransaction is created and loaded for each entry.
                    M_AttendanceIndividualTransaction transaction = new M_AttendanceIndividualTransaction();

                    // Blank entries are skipped entirely, including the batch-size check.
                    for (int index = 0; index < entries.Length; index++)
                    {
                        int employeeId = 0;
                        if (!ValueConverter.IsBlank(entries[index]))
                        {
                            // Each entry is a '$'-separated string: employee id, a comma list of
                            // days, two integers, then a date. Fewer than five parts makes the
                            // indexing throw, and that throw is outside the try below. Example:
                            // "42$...$7$9$" gives employee 42, numbers 7 and 9, and a blank date.
                            int firstNumber = ValueConverter.Int(ValueConverter.Str(entries[index]).Split('$')[2]);
                            int secondNumber = ValueConverter.Int(ValueConverter.Str(entries[index]).Split('$')[3]);
                            string entryDate = ValueConverter.Str(entries[index]).Split('$')[4];
                            // A non-blank date is reformatted with jj(143288094). A blank date
                            // stays blank, which suppresses the date statement here and the date
                            // part of the final statement.
                            if (!ValueConverter.IsBlank(entryDate))
                            {
                                entryDate = ValueConverter.Date(entryDate).ToString(StringTable.jj(143288094));
                            }
                            employeeId = ValueConverter.Int(ValueConverter.Str(entries[index]).Split('$')[0]);
                            string[] days = ValueConverter.Str(ValueConverter.Str(entries[index]).Split('$')[1]).Trim(',').Split(',');
                            if (!ValueConverter.IsBlank(entryDate))
                            {
                                sql.Append(StringTable.jj(143129978) + entryDate + StringTable.jj(143129860) + employeeId + StringTable.jj(143129880));
                            }

                            // The load parameters use Users.CompanyID unless the override is
                            // present and above 0, in which case the override replaces it, rather
                            // than both being used as in the command text.
                            HybridDictionary loadParameters = new HybridDictionary();
                            loadParameters[StringTable.jj(143289972)] = employeeId;
                            loadParameters[StringTable.jj(143285492)] = Users.CompanyID;
                            if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                            {
                                loadParameters[StringTable.jj(143285492)] = values[StringTable.jj(143264901)];
                            }
                            loadParameters[StringTable.jj(143130059)] = true; 
                            loadParameters[StringTable.jj(143273004)] = StringTable.jj(143281673);
                            loadParameters[StringTable.jj(143289925)] = StringTable.jj(143130028);
                            IModel model = new M_AttendanceIndividualTransaction();
                            // The loaded table is consulted for each day only when the model
                            // reports CommandResultType.DataTable and the table is not null.
                            // Otherwise every day of this entry is written without a policy check.
                            model.Load(loadParameters);
                            DataTable leaveTable = (DataTable)model.DataSource;
                            // Each day is '|'-separated: a date text, an unused part, the leave
                            // code and the amount. Example: "d1|x|3|0.5" gives date "d1", code 3
                            // and 0.5. Fewer than four parts makes the indexing throw.
                            for (int day = 0; day < days.Length; day++)
                            {
                                if (!ValueConverter.IsBlank(days[day]))
                                {                                    
                                    string[] cells = days[day].Split('|');
                                    string leaveDate = cells[0];
                                    int leaveCode = ValueConverter.Int(cells[2]);
                                    float leaveDays = ValueConverter.Flt(cells[3]);
                                    // An employee id of 0 or less writes nothing for its days, but
                                    // the final per-employee block below is not guarded by this
                                    // test.
                                    if (employeeId > 0)
                                    {
                                        // Looking up an employee or code that is missing from
                                        // leaveBalances throws. Any exception in this block is
                                        // caught and ignored, and the day then falls through to
                                        // the statements below as if it had passed the check.
                                        try
                                        {
                                            Dictionary<string, Object> employeeBalances = (Dictionary<string, Object>)leaveBalances[ValueConverter.Str(employeeId)];
                                            double appliedLeaves = ValueConverter.Dbl(employeeBalances[ValueConverter.Str(leaveCode)]);
                                            string message = string.Empty;

                                            if (model.ResultType == CommandResultType.DataTable && leaveTable != null)
                                            {
                                                // Only the first row matching the jj(143159617)
                                                // filter on the leave code is used. With no match,
                                                // the day is written without a policy check.
                                                DataRow[] leaveRows = leaveTable.Select(StringTable.jj(143159617) + leaveCode);
                                                if (leaveRows.Length > 0)
                                                {
                                                    HybridDictionary check = new HybridDictionary();
                                                    check[StringTable.jj(143130015)] = ValueConverter.Date(leaveDate);
                                                    check[StringTable.jj(143129718)] = string.Empty;
                                                    check[StringTable.jj(143129679)] = leaveCode;
                                                    check[StringTable.jj(143282841)] = employeeId;
                                                    check[StringTable.jj(143130059)] = true;
                                                    check[StringTable.jj(143285492)] = Users.CompanyID;
                                                    if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                                                    {
                                                        check[StringTable.jj(143285492)] = values[StringTable.jj(143264901)];
                                                    }
                                                    // The remaining balance is the row's jj(143129649)
                                                    // value minus the applied leaves. Example: 10 minus
                                                    // 12 gives -2.
                                                    check[StringTable.jj(143129636)] = ValueConverter.Dbl(leaveRows[0][StringTable.jj(143129649)]) - appliedLeaves;

                                                    // A day is rejected only when the call returns false
                                                    // and the check's jj(143129613) entry converts to 1.
                                                    // continue skips the statements for this one day
                                                    // only.
                                                    if (!transaction.CheckingLeaveBalancePolicy(check, out message) && ValueConverter.Int(check[StringTable.jj(143129613)]) == 1)
                                                    {
                                                        // The search matches on EmpID and on the attendance
                                                        // type, trimmed and compared case-insensitively. A
                                                        // failure is recorded once per employee and type:
                                                        // later rejected days for the same pair are still
                                                        // skipped but keep the figures from the first
                                                        // rejection.
                                                        MannualMultiAttendance_Result failure = failures.Find(delegate(MannualMultiAttendance_Result item) { return item.EmpID == employeeId && item.AttendanceType.ToLower() == ValueConverter.Str(leaveRows[0][StringTable.jj(143638639)]).Trim().ToLower(); });
                                                       
                                                        if (failure == null)
                                                        {
                                                            failure = new MannualMultiAttendance_Result();
                                                            failure.EmpID = employeeId;
                                                            failure.AttendanceType = ValueConverter.Str(leaveRows[0][StringTable.jj(143638639)]).Trim();
                                                            failure.AppliedLeaves = ValueConverter.Str(appliedLeaves);
                                                            failure.LeaveBalanceAfterApply = ValueConverter.Str(ValueConverter.Dbl(leaveRows[0][StringTable.jj(143129649)]) - appliedLeaves);
                                                            failure.LeaveBalance = ValueConverter.Str(ValueConverter.Dbl(leaveRows[0][StringTable.jj(143129649)]));
                                                            failure.ErrorMessage = message;

                                                            failures.Add(failure);
                                                        }
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        // Leave code 0 writes two fragments keyed by the date and
                                        // the employee. A non-zero code writes an update followed
                                        // by the sequence that ends in the insert with the code
                                        // and amount.
                                        if (leaveCode == 0)
                                        {
                                            sql.Append(StringTable.jj(143129619) + leaveDate + StringTable.jj(143129860) + employeeId + StringTable.jj(143129821));
                                            sql.Append(StringTable.jj(143129740));
                                        }
                                        else {
                                            sql.Append(StringTable.jj(143128552) + leaveCode + StringTable.jj(143055310) + leaveDays + StringTable.jj(143129535) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143128312) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143128286) + Users.UserID + StringTable.jj(143127910) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143129490) + leaveDate + StringTable.jj(143129860) + employeeId);
                                            sql.Append(StringTable.jj(143129123));
                                            sql.Append(StringTable.jj(143128925));
                                            sql.Append(StringTable.jj(143128893) + employeeId + StringTable.jj(143282692) + leaveDate + StringTable.jj(143287773) + leaveDate + StringTable.jj(143282923) + leaveCode + StringTable.jj(143288297) + leaveDays + StringTable.jj(143282692) + ValueConverter.StrDBSafe(values[StringTable.jj(142708652)]) + StringTable.jj(143334929) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143331542) + Users.UserID + StringTable.jj(143331858) + ValueConverter.StrDBSafe(values[StringTable.jj(143010826)]) + StringTable.jj(143287719));
                                            sql.Append(StringTable.jj(143333946));
                                        }
                                    }
                                }
                            }

                            // Runs for any non-blank entry when a change flag is set or the date
                            // is filled, including entries whose employee id is 0 or less.
                            if (firstChange || secondChange || thirdChange || fourthChange || !ValueConverter.IsBlank(entryDate))
                            {
                                sql.Append(StringTable.jj(143128657) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143236440) + employeeId);
                                sql.Append(StringTable.jj(143128599));
                                // This date test and the one below are identical, so the optional
                                // date part and its value are added or left out together.
                                if (!ValueConverter.IsBlank(entryDate))
                                {
                                    sql.Append(StringTable.jj(143116129));
                                }
                                sql.Append(')');
                                // firstTexts and secondTexts are read at this entry's index and
                                // passed through StrDBSafe. The two numbers are the ones parsed
                                // from the entry.
                                sql.Append(StringTable.jj(143213262) + ValueConverter.Int(values[StringTable.jj(143282541)]) + StringTable.jj(143288297) + employeeId + StringTable.jj(143116155) + ValueConverter.StrDBSafe(firstTexts[index]) + StringTable.jj(143287773) + ValueConverter.StrDBSafe(secondTexts[index]) + StringTable.jj(143282923) + ValueConverter.Int(firstNumber) + StringTable.jj(143288297) + ValueConverter.Int(secondNumber));
                                if (!ValueConverter.IsBlank(entryDate))
                                {
                                    sql.Append(StringTable.jj(143282692) + ValueConverter.Str(entryDate) + StringTable.jj(143288107));
                                }
                                sql.Append(')');
                            }

                            // The builder is flushed once it holds more than 5000 characters. The
                            // check runs only after a whole entry, so one batch can exceed 5000 by
                            // up to one entry and an entry's statements are never split. Example:
                            // a length of 5120 after an entry is run, and the builder restarts
                            // with the company prefix.
                            if (sql.Length > 5000)
                            {
                                string batchError;
                                // Each flush adds its count to result. Its error text is collected
                                // with a newline and does not stop the loop.
                                result += dataTier.UpdateDB(sql.ToString(), out batchError);
                                if (!string.IsNullOrEmpty(batchError))
                                {
                                    flushErrors += batchError + Environment.NewLine;
                                }
                                sql = new StringBuilder(StringTable.jj(143081876));
                                sql.Append(StringTable.jj(143081579) + Users.CompanyID + StringTable.jj(143279983));
                                if (values.Contains(StringTable.jj(143264901)) && ValueConverter.Int(values[StringTable.jj(143264901)]) > 0)
                                {
                                    sql.Append(StringTable.jj(143081579) + ValueConverter.Int(values[StringTable.jj(143264901)]));
                                }
                            }
                        }
                    }

                    if (sql.ToString() == string.Empty)
                    {
                        sql.Append(StringTable.jj(143130340));
                    }
                    // The final batch always runs, even when it holds only the prefix, and its
                    // count is added to the flush totals.
                    result += dataTier.UpdateDB(sql.ToString(), out error);
                    // Flush errors are placed before the final error. Example: flush errors "e1"
                    // and "e2" and a final "e3" give "e1", "e2" and "e3" on separate lines.
                    if (!string.IsNullOrEmpty(flushErrors))
                    {
                        error = flushErrors + error;
                    }

                    // The failure list is stored in the caller's dictionary even when it is empty.
                    values[StringTable.jj(143116106)] = failures;
                }
            }
            return result;
        }
    }
}
