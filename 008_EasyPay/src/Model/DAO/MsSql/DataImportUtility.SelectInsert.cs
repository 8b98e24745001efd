/*
 * Implements the IDao select and insert entry points of DataImportUtility by turning a
 * HybridDictionary of request values into query text and handing that text to dataTier. Both
 * methods store the dictionary in the filterValues field and branch on the string under the key
 * StringTable.jj(143289925). Nested cases branch further on other keys, a group name, a table name
 * or session flags. Query text is built by joining StringTable.jj fragments with dictionary
 * values, table details from DataImportTableDefinitionStore and Users.CompanyID. SelectData
 * returns the DataTable from ExecuteDataTable and InsertData the int from UpdateDB; any other
 * parameter type yields null or 0 with an empty strError.
 */
using EasyPay.Core;
using EasyPay.Model;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net.Mail;
using System.Web;
using System.Web.UI.WebControls;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class DataImportUtility : BaseDao,IDao
    {

        #region IDao Members

        /// <summary>
        /// As an explicit interface implementation, this method can only be called through an IDao
        /// reference. Most branches only assign strQuery and fall through to the single
        /// ExecuteDataTable call at the end, while several return early with their own call. When
        /// no branch matches, strQuery stays string.Empty and that empty text is still passed to
        /// ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object parameters, out string strError)
        {
            // strError is cleared first so the out parameter is assigned even on the path that
            // returns null without touching the data tier.
            strError = string.Empty;
            string strQuery = string.Empty;
            // Parameters that are not a HybridDictionary, null included, skip all query building,
            // and the method returns null.
            if (parameters is HybridDictionary)
            {
                // The dictionary is kept in an instance field, not a local, so this object still
                // references it after the call. The cast does not copy it, so writes through
                // filterValues reach the caller's dictionary.
                filterValues = (HybridDictionary)parameters;

                // Each test in this chain rereads and converts the value under the same key, and
                // the first branch whose constant matches wins.
                if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144241020))
                {
                    // Inside this branch a second key chooses between two queries; if it equals
                    // neither constant, strQuery stays empty.
                    if (ValueConverter.Str(filterValues[StringTable.jj(144240969)]) == StringTable.jj(143281673))
                    {
                        // Commas are trimmed only from the ends of the list value, so ",3,5,"
                        // becomes "3,5" while inner commas stay. Users.CompanyID is spliced into
                        // the text twice.
                        strQuery = StringTable.jj(144240984) + ValueConverter.Int(filterValues[StringTable.jj(143055543)]) + StringTable.jj(144240778) + ValueConverter.Str(filterValues[StringTable.jj(144244727)]).Trim(',') + StringTable.jj(144244676) + Users.CompanyID + StringTable.jj(144244642) + Users.CompanyID + StringTable.jj(144244326);
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(144240969)]) == StringTable.jj(143282086))
                    {
                        strQuery = StringTable.jj(144244475) + Users.CompanyID + StringTable.jj(144244079);
                    }
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143154852))
                {
                    // Both dictionary values pass through ValueConverter.Int before being joined,
                    // so only integer text reaches the query.
                    strQuery = StringTable.jj(144244010) + ValueConverter.Int(filterValues[StringTable.jj(144244138)]) + StringTable.jj(144244158) + ValueConverter.Int(filterValues[StringTable.jj(143008580)]) + StringTable.jj(144243725);
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(142710959))
                {
                    // The value under jj(142710975) goes through ValueConverter.StrDBSafe, unlike
                    // the ValueConverter.Str values used in the neighbouring branches.
                    strQuery = StringTable.jj(144240121) + Users.CompanyID + StringTable.jj(144239657) + Users.CompanyID + StringTable.jj(144239779) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(142710975)]) + StringTable.jj(143273497);
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143029052))
                {
                    // This branch and the next two share the leading fragment jj(144243880) and
                    // the company id, and differ only in the closing fragment.
                    strQuery = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243503);
                }
                else if ((ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143027490)) || (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143027858)))
                {
                    // Two different dispatch values lead to the same query here.
                    strQuery = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243680);
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143029453))
                {
                    strQuery = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243646);
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144243326))
                {
                    // Only the SalaryStructure group builds a query; any other group name leaves
                    // strQuery empty.
                    string groupName = ValueConverter.Str(filterValues[StringTable.jj(144243285)]);
                    if (groupName == EasyPay.Core.GroupName.SalaryStructure)
                    {
                        strQuery = StringTable.jj(144243237) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144243001) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144243172)]);
                    }
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144243198))
                {
                    // The table name and group name are read once into locals, and a query is then
                    // chosen by group. The OtherMasters and default cases go on to choose by table
                    // name.
                    string tableName = ValueConverter.Str(filterValues[StringTable.jj(143009664)]);
                    string groupName = ValueConverter.Str(filterValues[StringTable.jj(144243285)]);
                    if (groupName == EasyPay.Core.GroupName.SalaryStructure)
                    {
                        // HttpContext.Current.Session is read directly, so this path needs a live
                        // HTTP request with session state. Outside one, HttpContext.Current is
                        // null and the member access throws NullReferenceException.
                        if (ValueConverter.Bool(System.Web.HttpContext.Current.Session[StringTable.jj(143009716)]))
                        {
                            // The value under jj(144242997) appears twice in this query, and the
                            // company id appears twice as well.
                            strQuery = StringTable.jj(144243157) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144242693) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144242869) + Users.CompanyID + StringTable.jj(144242840) + Users.CompanyID + StringTable.jj(144230216);
                        }
                        else
                        {
                            strQuery = StringTable.jj(144230203) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144230289) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144243172)]);
                        }
                    }
                    else if (groupName == EasyPay.Core.GroupName.MonthlyValues)
                    {
                        // The last value passes through ValueConverter.Int, so the query ends with
                        // integer text.
                        strQuery = StringTable.jj(144230013) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144230080) + ValueConverter.Int(filterValues[StringTable.jj(143282541)]);
                    }
                    else if (groupName == EasyPay.Core.GroupName.FNFMonthlyValues)
                    {
                        // The query is built in two statements; the second appends a fragment and
                        // the current time formatted with the format string jj(143288094).
                        strQuery = StringTable.jj(144230106) + Users.CompanyID + StringTable.jj(144229678) + Users.CompanyID;
                        // DateTime.Now is local server time, so the resulting text depends on the
                        // machine clock and time zone.
                        strQuery = strQuery + StringTable.jj(144229864) + DateTime.Now.ToString(StringTable.jj(143288094)) + StringTable.jj(144335902);
                    }
                    else if (groupName == EasyPay.Core.GroupName.OtherMasters)
                    {
                        // For OtherMasters, three named tables get their own queries. Any other
                        // table name falls to the final else, which reads a different dictionary
                        // key.
                        if (tableName == StringTable.jj(143175611))
                        {
                            // When this sub-key matches, the table definition from
                            // DataImportTableDefinitionStore is not consulted at all.
                            if (ValueConverter.Str(filterValues[StringTable.jj(144229848)]) == StringTable.jj(144229815))
                            {
                                strQuery = StringTable.jj(144229766) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144229619) + Users.CompanyID;
                            }
                            else
                            {
                                string filterValue = ValueConverter.Str(filterValues[StringTable.jj(144242997)]);
                                // An empty filter value is replaced by the fragment jj(143288115)
                                // before being spliced in. The same defaulting is repeated in the
                                // later branches that use filterValue.
                                if (filterValue == string.Empty)
                                {
                                    filterValue = StringTable.jj(143288115);
                                }
                                // The table text comes from
                                // DataImportTableDefinitionStore.getTableInfo(tableName) rather
                                // than from the dictionary's table name itself.
                                strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144229230) + Users.CompanyID + StringTable.jj(144229186) + filterValue + StringTable.jj(143290113);
                            }
                        }
                        else if (tableName == StringTable.jj(143175578))
                        {
                            string filterValue = ValueConverter.Str(filterValues[StringTable.jj(144242997)]);
                            if (filterValue == string.Empty)
                            {
                                filterValue = StringTable.jj(143288115);
                            }
                            // Here the company id closes the query instead of coming before the
                            // filter value.
                            strQuery = StringTable.jj(144229155) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144229370) + filterValue + StringTable.jj(144228980) + Users.CompanyID;
                        }
                        else if (tableName == StringTable.jj(143175284))
                        {
                            string filterValue = ValueConverter.Str(filterValues[StringTable.jj(144242997)]);
                            // The stored table name passes through ValueConverter.Str before it is
                            // used.
                            string sourceTable = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableName).tableName);
                            if (filterValue == string.Empty)
                            {
                                filterValue = StringTable.jj(143288115);
                            }
                            // Every occurrence of the fragment jj(144228952) is removed from the
                            // stored table name before it is spliced in; apart from that, the
                            // query matches the previous branch.
                            strQuery = StringTable.jj(144229155) + sourceTable.Replace(StringTable.jj(144228952), string.Empty) + StringTable.jj(144229370) + filterValue + StringTable.jj(144228980) + Users.CompanyID;
                        }
                        else
                        {
                            // This fallback filters on the StrDBSafe value under jj(144229038)
                            // rather than on the defaulted filterValue.
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144228906) + Users.CompanyID + StringTable.jj(144239779) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144229038)]) + StringTable.jj(143288107);
                        }
                    }
                    else if (groupName == EasyPay.Core.GroupName.LoanTransaction)
                    {
                        // These two dictionary values are concatenated as objects without
                        // ValueConverter, so their ToString text is used. A missing key adds
                        // nothing, since string concatenation turns null into an empty string.
                        strQuery = StringTable.jj(144228999) + filterValues[StringTable.jj(144242997)] + StringTable.jj(144228786) + filterValues[StringTable.jj(144228407)] + StringTable.jj(144228365) + Users.CompanyID + StringTable.jj(144228563);
                        // The continuation appends Users.CompanyID a second time, after its own
                        // fragment.
                        strQuery = strQuery + StringTable.jj(144228510) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.ReimbursementBill)
                    {
                        strQuery = StringTable.jj(144232226) + ValueConverter.Str(filterValues[StringTable.jj(144242997)]) + StringTable.jj(144232057) + ValueConverter.Str(filterValues[StringTable.jj(144232187)]) + StringTable.jj(144232150) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.TRAININGPROGRAM)
                    {
                        // For the two training groups, only the company id varies in the query.
                        strQuery = StringTable.jj(144232067) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.TRAININGPROGRAMCALENDER)
                    {
                        strQuery = StringTable.jj(144231541) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.PMS_Manager_Rating)
                    {
                        // If the table name is not PMS_Manager_Rating, or the sub-key matches none
                        // of the three constants below, strQuery stays empty.
                        if (tableName == TableName.PMS_Manager_Rating)
                        {
                            if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(144231169))
                            {
                                strQuery = StringTable.jj(144231397) + ValueConverter.Str(filterValues[StringTable.jj(143330664)]) + StringTable.jj(144230915) + Users.CompanyID;
                            }
                            else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(144231150))
                            {
                                // This middle case inserts the value under jj(144231087) between
                                // the value under jj(143330664) and the company id.
                                strQuery = StringTable.jj(144231397) + ValueConverter.Str(filterValues[StringTable.jj(143330664)]) + StringTable.jj(144231108) + ValueConverter.Str(filterValues[StringTable.jj(144231087)]) + StringTable.jj(144230915) + Users.CompanyID;
                            }
                            else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(144231099))
                            {
                                strQuery = StringTable.jj(144230757) + ValueConverter.Str(filterValues[StringTable.jj(143330664)]) + StringTable.jj(144230500) + Users.CompanyID;
                            }
                        }
                    }
                    else
                    {
                        // Any group not named above lands here. filterValue gets the same
                        // empty-value default, and the sub-key under jj(144231217) picks the
                        // fragment that follows the table name.
                        string filterValue = ValueConverter.Str(filterValues[StringTable.jj(144242997)]);
                        if (filterValue == string.Empty)
                        {
                            filterValue = StringTable.jj(143288115);
                        }
                        if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(143384354))
                        {
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230479) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(143199524))
                        {
                            // This case and the next produce identical query text for two
                            // different sub-key values.
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230437) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(143025270))
                        {
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230437) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(143384445))
                        {
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230456) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(143384404))
                        {
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230417) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(filterValues[StringTable.jj(144231217)]) == StringTable.jj(144230633))
                        {
                            // Of these sub-key cases, only this one does not use the stored table
                            // definition.
                            strQuery = StringTable.jj(144230649) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else
                        {
                            // When the sub-key matches none of the listed constants, both table
                            // and column come from the stored definition for tableName, so
                            // getTableInfo is called twice.
                            strQuery = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(143227912) + DataImportTableDefinitionStore.getTableInfo(tableName).coloumnName + StringTable.jj(144234329) + filterValue + StringTable.jj(142992345) + Users.CompanyID;
                        }
                    }
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144234285))
                {
                    // The field value, field name and table name are read as strings; fieldName
                    // and fieldValue are later spliced into the query text as read.
                    string fieldValue = ValueConverter.Str(filterValues[StringTable.jj(144234298)]);
                    string fieldName = ValueConverter.Str(filterValues[StringTable.jj(144234261)]);
                    string tableName = ValueConverter.Str(filterValues[StringTable.jj(143009664)]);
                    if (tableName == TableName.PAYDETAILS)
                    {
                        // PAYDETAILS ignores the field name and value and uses the integer under
                        // jj(143282541) instead.
                        strQuery = StringTable.jj(144234471) + ValueConverter.Int(filterValues[StringTable.jj(143282541)]) + StringTable.jj(144234385) + Users.CompanyID;
                    }
                    else
                    {
                        if ((tableName == TableName.ReimbursementBill) || (tableName == TableName.ReimbursementOpeningBalance))
                        {
                            // Only this one field name returns early; other field names on these
                            // two tables continue to the checks below.
                            if (fieldName == StringTable.jj(143396808))
                            {
                                strQuery = StringTable.jj(144234107) + Users.CompanyID;
                                return dataTier.ExecuteDataTable(strQuery, out strError);
                            }
                        }
                        // The employee special case builds its column text from fieldName and from
                        // a copy with jj(143029549) replaced by jj(143288242).
                        if (fieldValue == StringTable.jj(143029526) && tableName == TableName.EMPLOYEE)
                        {
                            strQuery = StringTable.jj(144234146) + fieldName + StringTable.jj(144234133) + fieldName.Replace(StringTable.jj(143029549), StringTable.jj(143288242)) + StringTable.jj(144233728) + Users.CompanyID;
                        }
                        else
                        {
                            // EMPLOYEEREPORTING returns from inside this block in both of its
                            // cases, so the later field-name checks never run for that table.
                            if (tableName == TableName.EMPLOYEEREPORTING)
                            {
                                // All three conditions must hold for the group-wide query, which
                                // filters by Users.CompanyGroup instead of Users.CompanyID.
                                if (ValueConverter.Bool(filterValues[StringTable.jj(144233974)]) && fieldName == StringTable.jj(143282392) && ValueConverter.Str(filterValues[StringTable.jj(144233932)]) == StringTable.jj(143028053))
                                {
                                    strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(144233900) + fieldName + StringTable.jj(143385144) + fieldValue + StringTable.jj(144233857) + Users.CompanyGroup + StringTable.jj(143273497);
                                }
                                else
                                {
                                    strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(143385144) + fieldValue + StringTable.jj(144229230) + Users.CompanyID;
                                }
                                return dataTier.ExecuteDataTable(strQuery, out strError);
                            }
                            // This field name gets the company filter plus the extra tail
                            // jj(144233491), and the method returns at once.
                            if (fieldName == StringTable.jj(143323806))
                            {
                                strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(143385144) + fieldValue + StringTable.jj(144229230) + Users.CompanyID + StringTable.jj(144233491);
                                return dataTier.ExecuteDataTable(strQuery, out strError);
                            }
                            // For these six field names, the query carries no company id.
                            if (fieldName == StringTable.jj(143374067) || fieldName == StringTable.jj(143373659) || fieldName == StringTable.jj(143373669) || fieldName == StringTable.jj(143373420) || fieldName == StringTable.jj(143373702) || fieldName == StringTable.jj(143454758))
                            {
                                strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(143385144) + fieldValue;
                                return dataTier.ExecuteDataTable(strQuery, out strError);
                            }
                            // An empty value under jj(144233705) adds the company filter, and the
                            // value jj(144233727) leaves it out. Any other value builds nothing,
                            // so strQuery stays empty and falls through to the shared call.
                            if (ValueConverter.Str(filterValues[StringTable.jj(144233705)]) == string.Empty)
                            {
                                strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(143385144) + fieldValue + StringTable.jj(144229230) + Users.CompanyID;
                            }
                            else if (ValueConverter.Str(filterValues[StringTable.jj(144233705)]) == StringTable.jj(144233727))
                            {
                                strQuery = StringTable.jj(144233950) + fieldName + StringTable.jj(143385144) + fieldValue;
                            }
                        }
                    }
                }
                else
                {
                    // Each test in this first run executes and returns its own result, so a match
                    // here ends the method before the trailing else-if chain is reached.
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144233673))
                    {
                        // The column value goes through StrDBSafe, while the column name is taken
                        // as read.
                        string columnValue = ValueConverter.StrDBSafe(filterValues[StringTable.jj(144233645)]);
                        string columnName = ValueConverter.Str(filterValues[StringTable.jj(143032147)]);
                        strQuery = StringTable.jj(144233600) + columnName + StringTable.jj(144233440) + columnValue + StringTable.jj(144233420) + Users.CompanyID + StringTable.jj(144233407);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144233078))
                    {
                        strQuery = StringTable.jj(144233037) + Users.CompanyID + StringTable.jj(144233094);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(142710875))
                    {
                        strQuery = StringTable.jj(144238967) + Users.CompanyID + StringTable.jj(144233112);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144232778))
                    {
                        // This query, like the one under jj(144232566), contains no dictionary
                        // value and no company id.
                        strQuery = StringTable.jj(144232749);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if ((ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144232911)) || (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144232866)))
                    {
                        // Two dispatch values run whatever text is stored under jj(143282900) as
                        // the query, without adding any fragment.
                        return dataTier.ExecuteDataTable(ValueConverter.Str(filterValues[StringTable.jj(143282900)]), out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143375847))
                    {
                        strQuery = StringTable.jj(144232890) + Users.CompanyID;
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144232566))
                    {
                        strQuery = StringTable.jj(144232520);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144232459))
                    {
                        strQuery = StringTable.jj(144232673) + Users.CompanyID;
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143117643))
                    {
                        strQuery = StringTable.jj(144232608) + Users.CompanyID + StringTable.jj(143005520);
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144236400))
                    {
                        strQuery = StringTable.jj(144236364) + Users.CompanyID;
                        return dataTier.ExecuteDataTable(strQuery, out strError);
                    }
                    // This test and the next read the key jj(143323592), while the tests after
                    // them go back to the dispatch key jj(143289925). A dictionary matching none
                    // of them leaves strQuery empty.
                    if (ValueConverter.Str(filterValues[StringTable.jj(143323592)]) == StringTable.jj(144236299))
                    {
                        strQuery = StringTable.jj(144236518) + ValueConverter.Str(filterValues[StringTable.jj(144236488)]) + StringTable.jj(144236454) + ValueConverter.Str(filterValues[StringTable.jj(144235992)]) + StringTable.jj(144242329) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143323592)]) == StringTable.jj(144235947))
                    {
                        // Like the session read in the salary structure branch, this needs a live
                        // HTTP request with session state.
                        bool useHistory = ValueConverter.Bool(System.Web.HttpContext.Current.Session[StringTable.jj(143009702)]);
                        // The converted date is written back into the dictionary under
                        // jj(143566458). Because filterValues is the caller's dictionary, the
                        // caller sees the new entry after the call, while the query below reads
                        // the original value under jj(144243172).
                        filterValues[StringTable.jj(143566458)] = ValueConverter.Date(filterValues[StringTable.jj(144243172)]);
                        if (!useHistory)
                        {
                            // Without the history flag the query has no date part, and the value
                            // under jj(144235992) is used twice.
                            strQuery = StringTable.jj(144235913) + ValueConverter.Str(filterValues[StringTable.jj(144236488)]) + StringTable.jj(144235929) + ValueConverter.Str(filterValues[StringTable.jj(144235992)]) + StringTable.jj(144235752) + ValueConverter.Str(filterValues[StringTable.jj(144235992)]) + StringTable.jj(144235310) + Users.CompanyID + StringTable.jj(144235295) + Users.CompanyID;
                        }
                        else
                        {
                            // With the flag set, the StrDBSafe date text is inserted before the
                            // company id.
                            strQuery = StringTable.jj(144235913) + ValueConverter.Str(filterValues[StringTable.jj(144236488)]) + StringTable.jj(144235929) + ValueConverter.Str(filterValues[StringTable.jj(144235992)]) + StringTable.jj(144235752) + ValueConverter.Str(filterValues[StringTable.jj(144235992)]) + StringTable.jj(144235438) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144243172)]) + StringTable.jj(144235403) + Users.CompanyID + StringTable.jj(144235295) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(143052384))
                    {
                        strQuery = StringTable.jj(144235129) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144235204))
                    {
                        // This case and the next two filter by one or both StrDBSafe values under
                        // jj(143380035) and jj(144234780), each closing with jj(143288107).
                        strQuery = StringTable.jj(144235223) + Users.CompanyID + StringTable.jj(144235158) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(143380035)]) + StringTable.jj(143288107);
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144234858))
                    {
                        strQuery = StringTable.jj(144234816) + Users.CompanyID + StringTable.jj(144234757) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144234988))
                    {
                        strQuery = StringTable.jj(144234945) + Users.CompanyID + StringTable.jj(144234539) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(143380035)]) + StringTable.jj(144234757) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                    }
                    else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144234508))
                    {
                        strQuery = StringTable.jj(144234523) + Users.CompanyID + StringTable.jj(144235158) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(143380035)]) + StringTable.jj(144222040) + ValueConverter.StrDBSafe(filterValues[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                    }
                }

                // This is the shared exit for every branch that only assigned strQuery; an empty
                // strQuery is passed through unchanged.
                return dataTier.ExecuteDataTable(strQuery, out strError);
            }

            // Reached only when parameters is not a HybridDictionary.
            return null;
        }

        /// <summary>
        /// This explicit IDao method runs statement text supplied by the caller instead of building
        /// its own, and result holds whatever dataTier.UpdateDB returns.
        /// </summary>
        int IDao.InsertData(object parameters, out string strError)
        {
            strError = string.Empty;
            string strQuery = string.Empty;
            int result = 0;
            if (parameters is HybridDictionary)
            {
                filterValues = (HybridDictionary)parameters;
                // Three dispatch values are handled the same way: the text under jj(144221963) is
                // passed to UpdateDB as is, and its result is returned.
                if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144222002))
                {
                    strQuery = ValueConverter.Str(filterValues[StringTable.jj(144221963)]);
                    result = dataTier.UpdateDB(strQuery, out strError);
                    return result;
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144221976))
                {
                    strQuery = ValueConverter.Str(filterValues[StringTable.jj(144221963)]);
                    result = dataTier.UpdateDB(strQuery, out strError);
                    return result;
                }
                else if (ValueConverter.Str(filterValues[StringTable.jj(143289925)]) == StringTable.jj(144222186))
                {
                    strQuery = ValueConverter.Str(filterValues[StringTable.jj(144221963)]);
                    result = dataTier.UpdateDB(strQuery, out strError);
                    return result;
                }
            }
            // Returns 0, with strError left empty, when parameters is not a HybridDictionary or
            // the dispatch value matches none of the three constants.
            return 0;
        }
        #endregion

    }
}
