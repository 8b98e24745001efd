/*
 * Builds company-scoped read queries from fixed string-table fragments and runs them through one
 * MSDataTier instance, returning either a DataTable or a DataSet. Both select methods take a
 * HybridDictionary of criteria and use its mode entry to pick a query shape. Some shapes also
 * depend on a sub-type entry or a flag that is lowercased before comparison. Every shape includes
 * Users.CompanyID, and filter text is passed through ValueConverter.StrDBSafe before it is spliced
 * in. An argument that is not a HybridDictionary returns null before any query runs.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Web;
using Ionic.Zip;
using System.Data.SqlClient;
using System.Web.Security;
using System.Management;
using System.IO.Compression;

namespace EasyPay.Model.DAO.MsSql
{
    public class ConflictStatus : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object; both select methods send their finished command
        /// strings through it.
        /// </summary>
        DAL.MSDataTier msDataTire = new DAL.MSDataTier();

        public ConflictStatus()
        {
        }

        /// <summary>
        /// Recognises one mode value, then uses a second criteria entry to choose among three query
        /// shapes. If the mode or the sub-type matches nothing, strSQL stays string.Empty, and that
        /// empty text is still handed to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(Object argument, out String msg)
        {
            String strSQL = string.Empty;
            msg = string.Empty;

            // A null argument also fails this type test, so it falls through to the final return
            // null.
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;

                // The mode and sub-type comparisons are exact and case-sensitive. Only the flag
                // checked in the nested branch is lowercased first.
                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144400048))
                {
                    if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(144400000)]) == StringTable.ResolveString(144400019))
                    {
                        // strSQL is still empty at this point, so += has the same effect as the
                        // plain assignments in the sibling branches. The company ID sits between
                        // two fixed fragments.
                        strSQL += StringTable.ResolveString(144400026) + Users.CompanyID + StringTable.ResolveString(144399816);
                    }
                    else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(144400000)]) == StringTable.ResolveString(144399760))
                    {
                        // The flag is lowercased first, so any casing of the expected value
                        // selects this query. Any other value, including a blank one, takes the
                        // else branch.
                        if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143331355)]).ToLower() == StringTable.ResolveString(144399771))
                        {
                            // The same two fragments, with the company ID appended last, are
                            // reused by the second mode of SelectDataSet.
                            strSQL = StringTable.ResolveString(144399458);
                            strSQL += StringTable.ResolveString(144399543) + Users.CompanyID;
                        }
                        else
                        {
                            strSQL = StringTable.ResolveString(144399333);
                            strSQL += StringTable.ResolveString(144399253) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(144400000)]) == StringTable.ResolveString(144399092))
                    {
                        // This sub-type takes no filter value; only the company ID is spliced in,
                        // between two fixed fragments.
                        strSQL = StringTable.ResolveString(144399103) + Users.CompanyID + StringTable.ResolveString(144398609);
                    }
                }
                // msg is whatever the data tier reports; this method does not inspect it.
                return msDataTire.ExecuteDataTable(strSQL, out msg);
            }
            return null;
        }

        /// <summary>
        /// Concatenates several fragments into one command string and sends it in a single
        /// ExecuteDataSet call. First comes a common prefix, which carries the current timestamp,
        /// the company ID and an optional filter. Then zero or more mode-specific parts are
        /// appended. If the mode matches none of the three values, only the common prefix is
        /// executed.
        /// </summary>
        DataSet IDao.SelectDataSet(Object argument, out String msg)
        {
            string strSQL = string.Empty;
            msg = string.Empty;

            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;

                strSQL += StringTable.ResolveString(144398771);
                // DateTime.Now is the server's local time at the moment the string is built. It is
                // formatted with a pattern taken from the string table and spliced directly into
                // the SQL text.
                strSQL = strSQL + StringTable.ResolveString(144398751) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143388122);
                strSQL += StringTable.ResolveString(144398452);
                strSQL += StringTable.ResolveString(144362760) + Users.CompanyID;
                // The optional filter is added only when its entry is not blank. Its value is
                // passed through StrDBSafe and then wrapped between two fixed fragments.
                if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(143278046)]))
                {
                    strSQL = strSQL + StringTable.ResolveString(144385736) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
                }

                // First mode: appends three company-scoped parts in order. After each part, if the
                // filter entry is non-blank, the same value is added again, so that one value
                // filters all three parts.
                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144385705))
                {
                    strSQL += StringTable.ResolveString(144385679) + Users.CompanyID;
                    if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(144385252) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143551607);
                    }
                    strSQL += StringTable.ResolveString(144385228) + Users.CompanyID;
                    if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(144385252) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143551607);
                    }
                    // This prefix fragment is the same one SelectData uses for its first sub-type.
                    // Here a further fixed fragment follows the company ID.
                    strSQL += StringTable.ResolveString(144400026) + Users.CompanyID + StringTable.ResolveString(144384612);
                    if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(144384557) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143551607);
                    }
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144384533))
                {
                    // Second mode: this first check on the lowercased flag appends one of two
                    // parts. A flag matching neither value appends nothing here.
                    if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143331355)]).ToLower() == StringTable.ResolveString(144399771))
                    {
                        strSQL += StringTable.ResolveString(144384744) + Users.CompanyID + StringTable.ResolveString(144384072);
                        if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                        {
                            strSQL = strSQL + StringTable.ResolveString(143076927) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                        }
                    }
                    else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143331355)]).ToLower() == StringTable.ResolveString(144384238))
                    {
                        strSQL += StringTable.ResolveString(144384241) + Users.CompanyID + StringTable.ResolveString(144387979);
                        if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                        {
                            strSQL = strSQL + StringTable.ResolveString(144387711) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                        }
                    }

                    // The second check on the same flag always appends one part, because its else
                    // arm covers every other value. For example, a flag that matched neither
                    // earlier value still gets the else-arm query.
                    if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143331355)]).ToLower() == StringTable.ResolveString(144399771))
                    {
                        // Same fragments as SelectData's matching branch, but appended to the text
                        // already built instead of replacing it.
                        strSQL += StringTable.ResolveString(144399458);
                        strSQL += StringTable.ResolveString(144399543) + Users.CompanyID;
                        if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                        {
                            strSQL = strSQL + StringTable.ResolveString(143076927) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                        }
                    }
                    else
                    {
                        strSQL += StringTable.ResolveString(144399333);
                        strSQL += StringTable.ResolveString(144399253) + Users.CompanyID;
                        if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                        {
                            strSQL = strSQL + StringTable.ResolveString(144387672) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                        }
                    }
                }
                else if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144387585))
                {
                    // Third mode: two company-scoped parts separated by a fixed fragment. Each
                    // part is followed by the optional filter when that entry is non-blank.
                    strSQL += StringTable.ResolveString(144387813) + Users.CompanyID;
                    if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(144387512) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                    }
                    strSQL += StringTable.ResolveString(144387142);
                    strSQL += StringTable.ResolveString(144387108) + Users.CompanyID + StringTable.ResolveString(144386928);
                    if (!ValueConverter.IsBlank(hdcriteria[StringTable.ResolveString(144385045)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(144387050) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144385045)]) + StringTable.ResolveString(143290360);
                    }
                }
                // msg is filled by the data tier; the DataSet is returned as-is.
                return msDataTire.ExecuteDataSet(strSQL, out msg);
            }
            return null;
        }

        int IDao.InsertData(Object argument, out String msg)
        {

            msg = string.Empty;
            StringBuilder strSQL = new StringBuilder();

            return 0;
        }

        int IDao.UpdateData(Object argument, out String msg)
        {

            msg = string.Empty;
            StringBuilder strSQL = new StringBuilder();

            return 0;
        }

        Boolean IDao.CheckRecordExist(Object argument, out String msg)
        {
            msg = string.Empty;


            return false;
        }

        String IDao.GetStringData(Object argument, out String msg)
        {
            string strSQL = string.Empty;
            msg = string.Empty;

            return strSQL;

        }
    }
}
