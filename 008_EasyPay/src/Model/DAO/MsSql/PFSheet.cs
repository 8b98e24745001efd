/*
 * Answers data requests made through the IDao interface by building SQL text and running it on an
 * MSDataTier instance. Each of the three methods takes a HybridDictionary of parameters and reads
 * one selector entry from it. It then picks a query branch by comparing that entry with fixed
 * resolved strings. Queries are assembled by joining StringTable fragments with parameter values
 * and Users.CompanyID, which every branch splices in. Input that is not a HybridDictionary, or a
 * selector that matches no branch, gets null with an empty message, and SelectObject also writes
 * its finished query back into the caller's dictionary.
 */
using System;
using System.Data;
using System.Collections.Specialized;

using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using DAL;
using EasyPayDomain;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao methods are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a variable typed as PFSheet.
    /// </summary>
    public class PFSheet : BaseDao, IDao
    {

        /// <summary>
        /// Created with each PFSheet instance and shared by all three query methods; every result
        /// and every non-empty message comes from this object.
        /// </summary>
        private MSDataTier objMSDataTier = new MSDataTier();

        #region CTOR

        public PFSheet()
        {
        }

        #endregion

        #region IDao Members

        #region DataTable

        /// <summary>
        /// Returns a DataTable for one of four selector values; strMessage is cleared first so it
        /// stays empty on the null paths and otherwise carries whatever the data tier reports.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            // Anything other than a HybridDictionary, including null, fails this test, skips every
            // branch and falls through to return null.
            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;

                // Each else-if re-reads and converts the same selector entry, and only the first
                // matching branch runs.
                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143776899))
                {
                    // The company ID forms the tail of this query text.
                    string strQueryDataTable = StringTable.ResolveString(143776919) + Users.CompanyID;
                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
                else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144149898))
                {
                    string strQueryDataTable;

                    // Base query with the company ID between two fragments; the two checks below
                    // may extend it or replace it.
                    strQueryDataTable = StringTable.ResolveString(144149914) + Users.CompanyID + StringTable.ResolveString(144149740);

                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144149705))
                    {
                        // Appends an extra fragment when a second entry matches; this addition is
                        // lost if the next test also matches, because that test rebuilds the
                        // string.
                        strQueryDataTable += StringTable.ResolveString(144149668);
                    }

                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144149646) || ValueConverter.Str(hshParameters[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144149349))
                    {
                        // Assigns a new query instead of appending to it, so the base text and any
                        // fragment added above are discarded.
                        strQueryDataTable = StringTable.ResolveString(144149362) + Users.CompanyID + StringTable.ResolveString(144149416);
                    }

                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
                else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144149111))
                {
                    // Built line by line. The first two lines embed integer parameters through
                    // ValueConverter.Int, each paired with the company ID. The fragment sequence
                    // matches the one SelectDataSet uses for the same selector, except that this
                    // version has a fixed fragment where that one splices in two limit values.
                    string strQueryDataTable = string.Empty;
                    strQueryDataTable += StringTable.ResolveString(144149067);
                    strQueryDataTable += StringTable.ResolveString(144149001) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144149213)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strQueryDataTable += StringTable.ResolveString(144149166) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143004426)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strQueryDataTable += StringTable.ResolveString(144148850);
                    strQueryDataTable += StringTable.ResolveString(144148612) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144152145);
                    strQueryDataTable += StringTable.ResolveString(144152293) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144152012);
                    strQueryDataTable += StringTable.ResolveString(144151958) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144151420);
                    // The company ID is inserted three times, then a string parameter through
                    // ValueConverter.Str, before the closing fragment.
                    strQueryDataTable += StringTable.ResolveString(144151296) + Users.CompanyID + StringTable.ResolveString(144150808) + Users.CompanyID + StringTable.ResolveString(144154459) + Users.CompanyID + StringTable.ResolveString(143086571) + ValueConverter.Str(hshParameters[StringTable.ResolveString(144154517)]) + StringTable.ResolveString(144154526);
                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
                else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144154179))
                {
                    // Both date parameters are formatted with the same format string, and the
                    // company ID appears twice.
                    string strQueryDataTable = StringTable.ResolveString(144154207) + ValueConverter.Date(hshParameters[StringTable.ResolveString(143263602)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144154324) + ValueConverter.Date(hshParameters[StringTable.ResolveString(143263525)]).ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144154257) + Users.CompanyID + StringTable.ResolveString(144153835) + Users.CompanyID;
                    // The optional filter value is appended only when its entry is not blank.
                    if (!ValueConverter.IsBlank(hshParameters[StringTable.ResolveString(143278046)]))
                    {
                        strQueryDataTable += StringTable.ResolveString(143086571) + ValueConverter.Str(hshParameters[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
                    }
                    // The mode entry is upper-cased before each comparison, so its case does not
                    // matter; a value matching none of the three tests adds nothing.
                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144400000)]).ToUpper() == StringTable.ResolveString(144153188))
                    {
                        strQueryDataTable += StringTable.ResolveString(144153193);
                    }
                    else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144400000)]).ToUpper() == StringTable.ResolveString(144153166))
                    {
                        strQueryDataTable += StringTable.ResolveString(144153168);
                    }
                    else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144400000)]).ToUpper() == StringTable.ResolveString(144153136))
                    {
                        // This integer is read once and reused by whichever of the five options
                        // below matches. The option entry is lower-cased first, and an unmatched
                        // option appends nothing.
                        int intFlag = ValueConverter.Int(hshParameters[StringTable.ResolveString(142705314)]);
                        if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144153095)]).ToLower() == StringTable.ResolveString(143295148))
                        {
                            strQueryDataTable += StringTable.ResolveString(144153108) + intFlag;
                        }
                        else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144153095)]).ToLower() == StringTable.ResolveString(143295208))
                        {
                            strQueryDataTable += StringTable.ResolveString(144153326) + intFlag;
                        }
                        else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144153095)]).ToLower() == StringTable.ResolveString(143295179))
                        {
                            strQueryDataTable += StringTable.ResolveString(144153280) + intFlag;
                        }
                        else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144153095)]).ToLower() == StringTable.ResolveString(143295230))
                        {
                            strQueryDataTable += StringTable.ResolveString(144153306) + intFlag;
                        }
                        else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144153095)]).ToLower() == StringTable.ResolveString(143295196))
                        {
                            strQueryDataTable += StringTable.ResolveString(144153279) + intFlag;
                        }
                    }
                    // The closing fragment is appended on every path through this branch, whatever
                    // the mode and option.
                    strQueryDataTable += StringTable.ResolveString(144153232);
                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
            }
            // Reached when the input is not a HybridDictionary or when no selector value matched.
            return null;
        }

        #endregion

        #region DataSet

        /// <summary>
        /// Returns a DataSet for two selector values, using the same dispatch on the selector entry
        /// as SelectData.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;

                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144152958))
                {
                    // Two parameters pass through ValueConverter.StrDBSafe and a third, which
                    // appears twice, through ValueConverter.Str; the company ID also appears
                    // twice.
                    string strSQLquery = StringTable.ResolveString(144152914) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144153024)]) + StringTable.ResolveString(144153040) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144152971)]) + StringTable.ResolveString(144152985) + ValueConverter.Str(hshParameters[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143943585) + Users.CompanyID + StringTable.ResolveString(143943158) + Users.CompanyID + StringTable.ResolveString(143942860) + ValueConverter.Str(hshParameters[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143942805);
                    return objMSDataTier.ExecuteDataSet(strSQLquery, out strMessage);
                }
                else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144149111))
                {
                    // This first query is built from two company-scoped parts. The code below
                    // reads Tables[0] and Tables[1] from its result, so it must return at least
                    // two tables.
                    string strLimitQuery = StringTable.ResolveString(143942569) + Users.CompanyID + StringTable.ResolveString(143290841);
                    strLimitQuery += StringTable.ResolveString(143942225) + Users.CompanyID;
                    DataSet dstLimits = objMSDataTier.ExecuteDataSet(strLimitQuery, out strMessage);
                    // Takes the first column of the first row. When a table has no rows, a fixed
                    // resolved string is used instead, so an empty table still yields a value to
                    // splice in.
                    string strFirstLimit = ValueConverter.Str(dstLimits.Tables[0].Rows.Count > 0 ? dstLimits.Tables[0].Rows[0][0] : StringTable.ResolveString(143288115));
                    string strSecondLimit = ValueConverter.Str(dstLimits.Tables[1].Rows.Count > 0 ? dstLimits.Tables[1].Rows[0][0] : StringTable.ResolveString(143288115));

                    string strQueryDataTable = string.Empty;
                    strQueryDataTable += StringTable.ResolveString(144149067);
                    strQueryDataTable += StringTable.ResolveString(144149001) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144149213)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strQueryDataTable += StringTable.ResolveString(144149166) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143004426)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290113);
                    // The two limit values go into the main query here. The strMessage set by the
                    // limit query is overwritten by the final ExecuteDataSet call.
                    strQueryDataTable += StringTable.ResolveString(143942340) + strFirstLimit + StringTable.ResolveString(143942035) + strSecondLimit + StringTable.ResolveString(143941736);
                    strQueryDataTable += StringTable.ResolveString(144148612) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144152145);
                    strQueryDataTable += StringTable.ResolveString(144152293) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144152012);
                    strQueryDataTable += StringTable.ResolveString(144151958) + Users.CompanyID + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144151420);
                    strQueryDataTable += StringTable.ResolveString(143941823) + Users.CompanyID + StringTable.ResolveString(143944999) + Users.CompanyID + StringTable.ResolveString(144154459) + Users.CompanyID + StringTable.ResolveString(143086571) + ValueConverter.Str(hshParameters[StringTable.ResolveString(144154517)]) + StringTable.ResolveString(143944888);
                    // Each of the last two lines ends with the company ID followed by the same
                    // closing fragment.
                    strQueryDataTable += StringTable.ResolveString(143944559) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strQueryDataTable += StringTable.ResolveString(143944612) + Users.CompanyID + StringTable.ResolveString(143290113);

                    return objMSDataTier.ExecuteDataSet(strQueryDataTable, out strMessage);
                }
            }
            return null;
        }

        #endregion

        #region IDao Object

        /// <summary>
        /// Returns either the data tier's CSV result or a DataTable for one selector value, so
        /// callers must check the runtime type of the object they receive.
        /// </summary>
        object IDao.SelectObject(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;

                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017))
                {
                    string strQueryParams = string.Empty;

                    // The same format entry is tested again before execution. One value selects
                    // this prefix here and CSV output later; any other value selects the alternate
                    // prefix and a DataTable.
                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        strQueryParams += StringTable.ResolveString(143776587);
                    }
                    else
                    {
                        strQueryParams += StringTable.ResolveString(143776557);
                    }

                    // The text after the first '(' of one parameter is compared with a fixed
                    // fragment. If they are equal, a substitute fragment is used; otherwise the
                    // whole parameter goes in through StrDBSafe. With no '(', IndexOf gives -1, so
                    // Substring(0) compares the full value; for "ab(cd" the compared remainder is
                    // "cd". Two integer parameters and the company ID twice follow, ending with
                    // QueryConstants.condPlus.
                    string strSQLQuery = strQueryParams
                                       + StringTable.ResolveString(143944209)
                                       + (ValueConverter.Str(hshParameters[StringTable.ResolveString(143002724)]).Substring(ValueConverter.Str(hshParameters[StringTable.ResolveString(143002724)]).IndexOf('(') + 1) == StringTable.ResolveString(143290113) ? StringTable.ResolveString(143943699) : ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143002724)]))
                                       + StringTable.ResolveString(144490557) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144657852)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144657795)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144242329) + Users.CompanyID + QueryConstants.condPlus;


                    // An extra value is appended only when its entry converts to a non-empty
                    // string.
                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143334080)]) != string.Empty)
                    {
                        strSQLQuery += StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143334080)]);
                    }

                    // This integer is appended only when it is greater than zero, so zero or a
                    // negative value leaves the query unchanged.
                    if (ValueConverter.Int(hshParameters[StringTable.ResolveString(142874085)]) > 0)
                    {
                        strSQLQuery += StringTable.ResolveString(144490711) + ValueConverter.Int(hshParameters[StringTable.ResolveString(142874085)]);
                    }

                    // The finished SQL is stored back into the caller's dictionary before it runs.
                    // The caller can read the exact query afterwards, and the entry is already set
                    // even if execution goes wrong.
                    hshParameters[StringTable.ResolveString(142873738)] = strSQLQuery;

                    if (ValueConverter.Str(hshParameters[StringTable.ResolveString(144656831)]) == StringTable.ResolveString(143333753))
                    {
                        // The arguments after the query are fixed values, and the CSV result is
                        // returned as the object.
                        return objMSDataTier.GetCsvResult(strSQLQuery, false, false, StringTable.ResolveString(143288297), out strMessage);
                    }

                    return objMSDataTier.ExecuteDataTable(strSQLQuery, out strMessage);
                }
            }
            // Reached when the input is not a HybridDictionary or when the selector did not match.
            return null;
        }

        #endregion

        #endregion
    }
}
