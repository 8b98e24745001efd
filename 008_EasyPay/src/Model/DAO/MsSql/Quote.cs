/*
 * Works with the quote records of one QuoteTypeID within Users.CompanyID, which the update and
 * delete SQL store in FormSource. It selects them in several orders, inserts and edits them, and
 * deletes them. FormID acts as a position number: DeleteData closes the gaps after a delete, and
 * the reorder mode of UpdateData reassigns FormIDs in list order. Most SQL comes from
 * StringTable.ResolveString fragments joined with values converted from the HybridDictionary.
 * Every method runs its SQL on the instance's MSDataTier.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Quote : BaseDao, IDao
    {
        System.Data.DataTable IDao.SelectData(object Param, out string ErrMsg)
        {
            string ssql = string.Empty;
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                // SelectByType picks its SQL by DateSortDir. The choices are ASC or empty, DESC,
                // or one further StringTable value. An unrecognised value leaves ssql empty, and
                // the shared ExecuteDataTable call below still runs it.
                if (ValueConverter.Str(Cond["Mode"]) == "SelectByType")
                {
                    #region Paging Source From
                    if ((ValueConverter.Str(Cond["DateSortDir"]) == "ASC") 
                        || (ValueConverter.Str(Cond["DateSortDir"]) == string.Empty))
                    {
                     
                        // With Paging set, the batch is expected to return two result sets.
                        // Today's date is formatted as yyyy-MM-dd into the first query. The method
                        // returns only the second table, with a computed Dummy date added to it.
                        if (ValueConverter.Bool(Cond["Paging"]))
                        {
                            ssql = StringTable.ResolveString(145673263) + ValueConverter.Int(Cond["QuoteTypeID"])
                                 + StringTable.ResolveString(145673361) + DateTime.Now.ToString("yyyy-MM-dd")
                                 + StringTable.ResolveString(145672991) + Users.CompanyID;
                            ssql += StringTable.ResolveString(145673177) + ValueConverter.Int(Cond["QuoteTypeID"])
                                 + StringTable.ResolveString(145672543) + Users.CompanyID
                                 + StringTable.ResolveString(145672660);
                            // Tables[0] and Tables[1] are indexed without a count check, so the
                            // batch must yield at least two tables.
                            DataSet ds = dataTier.ExecuteDataSet(ssql, out ErrMsg);
                            DataTable dt = ds.Tables[0];
                            DataTable dt1 = ds.Tables[1];

                            // Dummy exists only in the returned DataTable and is not written to
                            // the database.
                            dt1.Columns.Add("Dummy", typeof(DateTime));
                            DateTime dummydate = DateTime.Now;

                            // dummydate starts at now and is pushed forward while any row in dt
                            // has a QuoteDateString on or after it. The yyyy-MM-dd text compares
                            // correctly as a string. Once dummydate is past the latest date, the
                            // while loop stays false. Example: if dt's latest date is three days
                            // ahead, the first dt1 row gets day four, the next day five, and so
                            // on.
                            for (int i = 0; i < dt1.Rows.Count; )
                            {
                                while (dt.Select("QuoteDateString >= '" + dummydate.ToString("yyyy-MM-dd") + "'").Length > 0)
                                {
                                    dummydate = dummydate.AddDays(1);
                                }
                                dt1.Rows[i]["Dummy"] = dummydate;
                                dummydate = dummydate.AddDays(1);
                                i++;
                            }
                            // The paged path returns here, so the ExecuteDataTable call after the
                            // region is not reached.
                            return dt1;
                        }
                        else
                        {
                            // Without paging, ASC or empty only builds ssql. The shared
                            // ExecuteDataTable call after the region runs it.
                            ssql = StringTable.ResolveString(145672606) + ValueConverter.Int(Cond["QuoteTypeID"])
                             + StringTable.ResolveString(145676267) + Users.CompanyID
                             + StringTable.ResolveString(145675854);

                        }
                    }
                    else if (ValueConverter.Str(Cond["DateSortDir"]) == "DESC")
                    {
                        ssql = StringTable.ResolveString(145675830) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(145675662) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(Cond["DateSortDir"]) == StringTable.ResolveString(143341158))
                    {
                        ssql = StringTable.ResolveString(145675272) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(145674849) + Users.CompanyID;
                    }
                    #endregion
                    return dataTier.ExecuteDataTable(ssql, out ErrMsg);
                }
                // QuoteById filters on QuoteTypeID, the lower-case searchID key, and the company.
                if (ValueConverter.Str(Cond["Mode"]) == "QuoteById")
                {
                    ssql = StringTable.ResolveString(145674803) + ValueConverter.Int(Cond["QuoteTypeID"])
                        + StringTable.ResolveString(145674957) + ValueConverter.Int(Cond["searchID"])
                        + " and CompanyID=" + Users.CompanyID;
                    return dataTier.ExecuteDataTable(ssql, out ErrMsg);
                }
            }
            return null;
        }
        /// <summary>
        /// Every insert branch ends with the same closing StringTable fragment. The batch's scalar
        /// result goes through ValueConverter.Int and is returned. If no mode matches,
        /// GetExecuteScalar is still called with an empty ssql.
        /// </summary>
        int IDao.InsertData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string ssql = string.Empty;
            int retVal = 0;

            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                if (ValueConverter.Str(Cond["Mode"]) == "InsertQuoteBatch")
                {
                    // A boolean stored under a StringTable key chooses the shape of the insert.
                    // When it is set, a single insert includes Price. Otherwise a first statement
                    // parameterised by QuoteTypeID and company runs, followed by an insert without
                    // Price.
                    if (ValueConverter.Bool(Cond[StringTable.ResolveString(145674884)]))
                    {
                        ssql = StringTable.ResolveString(145674891) + Users.CompanyID
                            + StringTable.ResolveString(143331858) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Cond["Name"])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Cond["Contents"])
                            + StringTable.ResolveString(144319376) + ValueConverter.StrDBSafe(Cond["Price"])
                            + StringTable.ResolveString(143551607);
                        ssql += StringTable.ResolveString(142894234);
                    }
                    else
                    {
                        ssql = StringTable.ResolveString(145674691);
                        ssql += StringTable.ResolveString(145674656) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(143307410) + Users.CompanyID
                            + StringTable.ResolveString(143551607);
                        ssql += StringTable.ResolveString(145674354) + Users.CompanyID
                            + StringTable.ResolveString(143331858) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Cond["Name"])
                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Cond["Contents"])
                            + StringTable.ResolveString(145674489);
                        ssql += StringTable.ResolveString(142894234);
                    }
                }
                else if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145674407))
                {
                    // This mode inserts a value read under a StringTable key, together with Name,
                    // Contents, Users.UserID and the current time in a StringTable format. When
                    // that value, lower-cased, equals a fixed StringTable string, Contents is
                    // written as empty.
                    ssql = StringTable.ResolveString(145674417) + Users.CompanyID
                        + StringTable.ResolveString(143331858) + ValueConverter.Str(Cond[StringTable.ResolveString(143273004)])
                        + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(Cond["Name"])
                        + StringTable.ResolveString(143334929)
                        + (ValueConverter.Str(Cond[StringTable.ResolveString(143273004)]).ToLower() == StringTable.ResolveString(145678092)
                            ? string.Empty
                            : ValueConverter.StrDBSafe(Cond["Contents"]))
                        + StringTable.ResolveString(143282923) + Users.UserID
                        + StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(144014762);
                    ssql += StringTable.ResolveString(142894234);
                }
                // GetExecuteScalar overwrites ErrMsg, and its result becomes the return value.
                retVal = ValueConverter.Int(dataTier.GetExecuteScalar(ssql, out ErrMsg));
                return retVal;
            }
            return 0;
        }
        /// <summary>
        /// Each mode only builds ssql. A single UpdateDB call at the end runs it and returns its
        /// result, so an unmatched mode sends an empty string.
        /// </summary>
        int IDao.UpdateData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string ssql = string.Empty;
            int retVal = 0;


            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145678097))
                {
                    // The same flag key as in InsertData is used here. When it is set, Name,
                    // Contents and Price of the searchID row are updated together. When it is not,
                    // a statement on the quote type and company runs first, then only Name and
                    // Contents are updated.
                    if (ValueConverter.Bool(Cond[StringTable.ResolveString(145674884)]))
                    {
                        ssql = StringTable.ResolveString(145678307) + ValueConverter.StrDBSafe(Cond["Name"])
                            + StringTable.ResolveString(145678280) + ValueConverter.StrDBSafe(Cond["Contents"])
                            + StringTable.ResolveString(145678247) + ValueConverter.StrDBSafe(Cond["Price"])
                            + StringTable.ResolveString(145678214) + ValueConverter.Int(Cond["searchID"])
                            + " and CompanyID='" + Users.CompanyID + "'";
                    }
                    else
                    {
                        ssql = StringTable.ResolveString(145677930) + ValueConverter.Int(Cond["QuoteTypeID"])
                            + StringTable.ResolveString(144402757) + Users.CompanyID
                            + StringTable.ResolveString(143331888);
                        ssql += StringTable.ResolveString(145678307) + ValueConverter.StrDBSafe(Cond["Name"])
                            + StringTable.ResolveString(145678069) + ValueConverter.StrDBSafe(Cond["Contents"])
                            + StringTable.ResolveString(145678019) + ValueConverter.Int(Cond["searchID"])
                            + " and CompanyID='" + Users.CompanyID + "'";
                    }
                }
                else if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145674884))
                {
                    // This mode's name resolves from the same StringTable id as the flag key
                    // above. It updates Price for searchID only.
                    ssql = StringTable.ResolveString(145677674) + ValueConverter.StrDBSafe(Cond["Price"])
                        + StringTable.ResolveString(145677607) + ValueConverter.Int(Cond["searchID"])
                        + StringTable.ResolveString(143545537);
                }
                else if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145677804))
                {
                    // This mode and the next one build the same two statements. They differ only
                    // in the fragment that closes the first statement.
                    ssql = StringTable.ResolveString(145677930) + ValueConverter.Int(Cond["QuoteTypeID"])
                        + StringTable.ResolveString(144402757) + Users.CompanyID
                        + StringTable.ResolveString(143290360);
                    ssql += StringTable.ResolveString(145677823) + ValueConverter.Int(Cond["searchID"])
                        + " and CompanyID='" + Users.CompanyID + "'";
                }
                else if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145677378))
                {
                    ssql = StringTable.ResolveString(145677930) + ValueConverter.Int(Cond["QuoteTypeID"])
                        + StringTable.ResolveString(144402757) + Users.CompanyID
                        + StringTable.ResolveString(143331888);
                    ssql += StringTable.ResolveString(145677823) + ValueConverter.Int(Cond["searchID"])
                        + " and CompanyID='" + Users.CompanyID + "'";
                }
                else if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145677402))
                {
                    // Reorders rows from a comma-separated FormID list. The i-th listed ID is
                    // first set to -(i+1), and a final statement turns every negative FormID
                    // positive. Using negative values keeps the new numbers from clashing with
                    // FormIDs that have not been moved yet. Example: "3,1,2" becomes -1, -2, -3,
                    // then 1, 2, 3 in list order.
                    ssql = string.Empty;
                    string[] ids = ValueConverter.Str(Cond[StringTable.ResolveString(144356962)]).Split(',');
                    if (ids != null)
                    {
                        string typeFilter = " and QuoteTypeID=" + ValueConverter.Int(Cond["QuoteTypeID"])
                            + " and CompanyID='" + Users.CompanyID + "'";
                        for (int i = 0; i < ids.Length; i++)
                        {
                            ssql += "Update FormSource set FormID=" + (-(i + 1)) + " where FormID=" + ValueConverter.Int(ids[i])
                                + typeFilter + ";";
                        }
                        ssql += "Update FormSource set FormID=-FormID where FormID<0" + typeFilter + ";";
                    }
                }
                retVal = dataTier.UpdateDB(ssql, out ErrMsg);
                return retVal;
            }
            return 0;
        }
        int IDao.DeleteData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string ssql = string.Empty;
            int retVal = 0;

            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                // Only "DeleteQuote" builds a delete. Any other mode runs UpdateDB with an empty
                // ssql.
                if (ValueConverter.Str(Cond["Mode"]) == "DeleteQuote")
                {
                    ssql = "delete FormSource where FormID=" + ValueConverter.Int(Cond["searchID"])
                        + " and QuoteTypeID=" + ValueConverter.Int(Cond["QuoteTypeID"])
                        + " and CompanyID='" + Users.CompanyID + "'";
                }
                retVal = dataTier.UpdateDB(ssql, out ErrMsg);

                // Renumbering runs only when the delete reports more than zero affected rows.
                if (retVal > 0)
                {
                    // The remaining FormIDs are read in ascending order and reassigned 1..n. In
                    // that order each target number is already free. Example: after deleting 2
                    // from 1,2,3,4, rows 3 and 4 become 2 and 3, while 1 keeps its value.
                    ssql = "Select FormID from FormSource where QuoteTypeID = " + ValueConverter.Int(Cond["QuoteTypeID"])
                        + " and CompanyID = '" + Users.CompanyID + "' order by FormID";
                    DataTable dt = dataTier.ExecuteDataTable(ssql, out ErrMsg);
                    string sql = string.Empty;
                    if (dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            sql += "Update FormSource set FormID=" + (i + 1) + " where FormID=" + ValueConverter.Int(dt.Rows[i]["FormID"])
                                + " and QuoteTypeID=" + ValueConverter.Int(Cond["QuoteTypeID"])
                                + " and CompanyID='" + Users.CompanyID + "';";
                        }
                        if (dt.Rows.Count > 0)
                        {
                            // The method returns the delete's row count. ErrMsg holds the message
                            // from whichever data-tier call ran last.
                            dataTier.UpdateDB(sql, out ErrMsg);
                        }
                    }

                }
                return retVal;

            }
            return 0;
        }
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

    }
}
