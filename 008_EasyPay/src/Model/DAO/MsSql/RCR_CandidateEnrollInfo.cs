/*
 * Builds SQL text for one record kind and runs it through a database helper, under the IDao
 * operations, always taking a HybridDictionary of parameters whose "Mode" entry picks the
 * statement. Each statement is put together from fragments returned by StringTable.ResolveString.
 * Numeric parameters pass through ValueConverter.Int, text parameters pass through
 * ValueConverter.StrDBSafe, and the current Users.CompanyID is added as well. All methods share
 * the single MSDataTier field. Select reads a fixed multi-table result or a combo list, Insert and
 * Update each run one batch, and Delete and CheckRecordExist are keyed on one parameter. Input
 * that is not a HybridDictionary gives null, 0 or false without touching the database.
 */
using System;
using System.Collections.Specialized;
using DAL;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers can reach them only through an IDao
    /// reference, not through a RCR_CandidateEnrollInfo variable.
    /// </summary>
    public class RCR_CandidateEnrollInfo : BaseDao, IDao
    {
        #region Variable Declaration
        /// <summary>
        /// Created once per DAO instance and reused by every query method below, so all calls on
        /// one instance go through the same data-tier object.
        /// </summary>
        MSDataTier objDataTier = new MSDataTier();
        #endregion

        #region Constructor
        public RCR_CandidateEnrollInfo()
        { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispatches on htParam["Mode"]: "Search" returns a 15-table DataSet with named tables,
        /// and "Combo" returns the raw result of one fixed query. Any other mode, or a
        /// non-HybridDictionary argument, falls through to null. alertmsg is cleared first so that
        /// it is always assigned, then it is overwritten by the data tier when a query runs.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object objinfo, out string alertmsg)
        {
            alertmsg = string.Empty;
            System.Text.StringBuilder sbsql = new System.Text.StringBuilder();
            if (objinfo is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)objinfo;
                System.Data.DataSet myds = new System.Data.DataSet();
                if (ValueConverter.Str(htParam["Mode"]) == "Search")
                {
                    // The Search batch is assembled from fixed fragments in order, with the
                    // company id spliced into many of them. Changing the order of these appends
                    // changes the order of the result sets, and that order is what the table
                    // renaming below relies on.
                    sbsql.Append(StringTable.ResolveString(145715342) + Users.CompanyID);
                    sbsql.Append(StringTable.ResolveString(144278572));
                    sbsql.Append(StringTable.ResolveString(144278358));
                    sbsql.Append(StringTable.ResolveString(144278333));
                    sbsql.Append(StringTable.ResolveString(144278294));
                    sbsql.Append(StringTable.ResolveString(144278527));
                    sbsql.Append(StringTable.ResolveString(144278486));
                    sbsql.Append(StringTable.ResolveString(144278449));
                    sbsql.Append(StringTable.ResolveString(145719035));
                    // Request values are turned into integers with ValueConverter.Int before they
                    // are concatenated, so only a number reaches the SQL text at these points.
                    sbsql.Append(StringTable.ResolveString(144278107) + ValueConverter.Int(htParam[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145718955) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145718470) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145718140) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145718270) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717867) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145718006) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717606) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717529) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717365) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717481) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145717408) + Users.CompanyID + StringTable.ResolveString(143290841));
                    // The two parameter keys used here also key the rows in InsertData and
                    // UpdateData. The same record pair is therefore read here and written there.
                    sbsql.Append(StringTable.ResolveString(145717393) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145713416) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(143290841));
                    sbsql.Append(StringTable.ResolveString(145704760) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145704663) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(145704595));
                    // Every Search fragment is sent as one batch and returns a single DataSet.
                    // DataTableCollection's integer indexer throws if fewer tables come back, so
                    // the batch must produce at least 15 result sets. The null checks do not cover
                    // that case.
                    myds = objDataTier.ExecuteDataSet(sbsql.ToString(), out alertmsg);
                    if (myds.Tables[0] != null)
                    {
                        // Names are given by position: result set 0 gets the first name, set 1 the
                        // second, and so on. Callers that look tables up by name depend on the
                        // fragment order above matching this list.
                        myds.Tables[0].TableName = StringTable.ResolveString(143009074);
                    }
                    if (myds.Tables[1] != null)
                    {
                        myds.Tables[1].TableName = StringTable.ResolveString(143009256);
                    }
                    if (myds.Tables[2] != null)
                    {
                        myds.Tables[2].TableName = StringTable.ResolveString(143009060);
                    }
                    if (myds.Tables[3] != null)
                    {
                        myds.Tables[3].TableName = StringTable.ResolveString(143295074);
                    }
                    if (myds.Tables[4] != null)
                    {
                        myds.Tables[4].TableName = StringTable.ResolveString(143295089);
                    }
                    if (myds.Tables[5] != null)
                    {
                        myds.Tables[5].TableName = StringTable.ResolveString(143295040);
                    }

                    if (myds.Tables[6] != null)
                    {
                        myds.Tables[6].TableName = StringTable.ResolveString(143295060);
                    }
                    if (myds.Tables[7] != null)
                    {
                        myds.Tables[7].TableName = StringTable.ResolveString(143295014);
                    }
                    if (myds.Tables[8] != null)
                    {
                        myds.Tables[8].TableName = StringTable.ResolveString(143295019);
                    }
                    if (myds.Tables[9] != null)
                    {
                        myds.Tables[9].TableName = StringTable.ResolveString(143295033);
                    }
                    if (myds.Tables[10] != null)
                    {
                        myds.Tables[10].TableName = StringTable.ResolveString(143294998);
                    }
                    if (myds.Tables[11] != null)
                    {
                        myds.Tables[11].TableName = StringTable.ResolveString(144076234);
                    }
                    if (myds.Tables[12] != null)
                    {
                        myds.Tables[12].TableName = StringTable.ResolveString(144372184);
                    }
                    if (myds.Tables[13] != null)
                    {
                        myds.Tables[13].TableName = StringTable.ResolveString(145704419);
                    }
                    if (myds.Tables[14] != null)
                    {
                        myds.Tables[14].TableName = StringTable.ResolveString(145704390);
                    }
                    // Only the Search branch renames tables. The Combo result below keeps whatever
                    // names ExecuteDataSet assigned.
                    return myds;
                }
                else if (ValueConverter.Str(htParam["Mode"]) == "Combo")
                {
                    // Lists the RCR_SHIFTNAME rows with ACTIVESTATUS = 1 for the logged-in
                    // company. The company id is the only value concatenated in.
                    sbsql.Append("SELECT * FROM RCR_SHIFTNAME WHERE (ACTIVESTATUS = 1) AND COMPANYID=" + Users.CompanyID + "");
                    return objDataTier.ExecuteDataSet(sbsql.ToString(), out alertmsg);
                }
            }
            // This is reached for a HybridDictionary whose Mode is neither "Search" nor "Combo",
            // as well as for any other argument type.
            return null;
        }

        /// <summary>
        /// Runs only when Mode equals one resolved string. Otherwise it returns 0 without touching
        /// the database. The whole insert, the optional extra statements and a closing fragment
        /// form a single string that is sent to UpdateDB once.
        /// </summary>
        int IDao.InsertData(object objinfo, out string alertmsg)
        {
            alertmsg = string.Empty;
            string StrQuery = string.Empty;
            int retVal = 0;
            if (objinfo is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)objinfo;
                if (ValueConverter.Str(htParam["Mode"]) == StringTable.ResolveString(142873763))
                {
                    // This opening fragment starts the batch. The record pair follows, converted
                    // to integers, with the same two keys that Search and UpdateData use.
                    StrQuery = StringTable.ResolveString(145704130);
                    StrQuery = StrQuery + StringTable.ResolveString(145704103) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145703712) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(144225343);
                    StrQuery += StringTable.ResolveString(145703738);
                    // The field values that follow are read in the same key order as in
                    // UpdateData. Adding or removing a column therefore means editing both methods
                    // in step and keeping each value next to its matching separator fragment.
                    StrQuery = StrQuery + StringTable.ResolveString(145703705) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(143288297);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(143268775)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143268778)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143268798)]) + StringTable.ResolveString(143288297);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(143375637)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143150434)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143268745)]) + StringTable.ResolveString(143288297);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(143150417)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145256513)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143283203)]) + StringTable.ResolveString(143288297);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(143283295)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143212790)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145703595)]) + StringTable.ResolveString(143288297);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(143283253)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(143205503)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(143282692);
                    // Text values go through ValueConverter.StrDBSafe instead of Int. The resolved
                    // fragments on either side of them differ from the plain numeric separator, so
                    // a value cannot be switched between Int and StrDBSafe without also changing
                    // the fragments around it.
                    StrQuery = StrQuery + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(145703567)]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143150519)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(144267638)]) + StringTable.ResolveString(143282692);
                    StrQuery = StrQuery + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(145703266)]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143150753)]) + StringTable.ResolveString(143331851);
                    StrQuery = StrQuery + ValueConverter.Int(htParam[StringTable.ResolveString(145703291)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145703257)]) + StringTable.ResolveString(143141830);
                    // The extra statements are added only when the value under this key converts
                    // to a positive integer. With 0, or a value that converts to 0 or less, the
                    // batch holds just the main insert and the closing fragment. UpdateData uses
                    // the same test and nearly the same block.
                    if (ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) > 0)
                    {
                        // This block reuses the tested value together with the record pair. Apart
                        // from its first fragment, it is identical to the block in UpdateData.
                        StrQuery = StrQuery + StringTable.ResolveString(145703225) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(145703404) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145713416) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]);
                        // DateTime.Now is read twice and formatted with the same resolved format.
                        // The two stamps come from separate calls, so they can differ if the clock
                        // moves on between them.
                        StrQuery = StrQuery + StringTable.ResolveString(145703360) + Users.CompanyID + StringTable.ResolveString(145702992) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145702973) + DateTime.Now.ToString(StringTable.ResolveString(143270829));
                        StrQuery = StrQuery + StringTable.ResolveString(145703138) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(145703166);
                    }
                    // The closing fragment is appended after the optional block, so it ends the
                    // batch whether or not that block was added.
                    StrQuery += StringTable.ResolveString(143333946);
                    // The data tier's result goes through ValueConverter.Int and is returned to
                    // the caller. Any message from the data tier comes back in alertmsg.
                    retVal = ValueConverter.Int(objDataTier.UpdateDB(StrQuery, out alertmsg));
                    return retVal;
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs only for Mode "UpdateForDetails" and otherwise returns 0. It reads the same keys as
        /// InsertData in the same order, but each value is placed after its own resolved fragment
        /// rather than after a shared separator.
        /// </summary>
        int IDao.UpdateData(object objinfo, out string alertmsg)
        {
            alertmsg = string.Empty;
            string StrQuery = string.Empty;
            int retVal = 0;
            if (objinfo is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)objinfo;
                if (ValueConverter.Str(htParam["Mode"]) == "UpdateForDetails")
                {
                    // The record pair appears at the start here and is appended again after all
                    // the field values. The second use is separated by the same fragment that
                    // Search uses between these two keys.
                    StrQuery = StringTable.ResolveString(145703107) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145703044) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145703056) + ValueConverter.Int(htParam[StringTable.ResolveString(143268775)]) + StringTable.ResolveString(145706861) + ValueConverter.Int(htParam[StringTable.ResolveString(143268778)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706879) + ValueConverter.Int(htParam[StringTable.ResolveString(143268798)]) + StringTable.ResolveString(145706836) + ValueConverter.Int(htParam[StringTable.ResolveString(143375637)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706796) + ValueConverter.Int(htParam[StringTable.ResolveString(143150434)]) + StringTable.ResolveString(145706815) + ValueConverter.Int(htParam[StringTable.ResolveString(143268745)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706762) + ValueConverter.Int(htParam[StringTable.ResolveString(143150417)]) + StringTable.ResolveString(145706982) + ValueConverter.Int(htParam[StringTable.ResolveString(145256513)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706949) + ValueConverter.Int(htParam[StringTable.ResolveString(143283203)]) + StringTable.ResolveString(145706963) + ValueConverter.Int(htParam[StringTable.ResolveString(143283295)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706926) + ValueConverter.Int(htParam[StringTable.ResolveString(143212790)]) + StringTable.ResolveString(145706880) + ValueConverter.Int(htParam[StringTable.ResolveString(145703595)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706910) + ValueConverter.Int(htParam[StringTable.ResolveString(143283253)]) + StringTable.ResolveString(144082116) + ValueConverter.Int(htParam[StringTable.ResolveString(143205503)]);
                    // The positive-value key read here is also tested below to decide whether the
                    // extra block runs. The same key is therefore both written and used as that
                    // condition.
                    StrQuery = StrQuery + StringTable.ResolveString(145706615) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(145706564) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(145703567)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706590) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143150519)]) + StringTable.ResolveString(144295377) + ValueConverter.Int(htParam[StringTable.ResolveString(144267638)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706552) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(145703266)]) + StringTable.ResolveString(145706516) + ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143150753)]);
                    StrQuery = StrQuery + StringTable.ResolveString(145706729) + ValueConverter.Int(htParam[StringTable.ResolveString(145703291)]) + StringTable.ResolveString(145706697) + ValueConverter.Int(htParam[StringTable.ResolveString(145703257)]);
                    // The record pair is added a second time, after every field assignment. Later
                    // appends are placed after it.
                    StrQuery = StrQuery + StringTable.ResolveString(145706667) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145713416) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]);


                    // Same condition and nearly the same block as in InsertData. Only the first
                    // fragment differs, so a change to one copy usually needs the same change in
                    // the other.
                    if (ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) > 0)
                    {
                        StrQuery = StrQuery + StringTable.ResolveString(145706639) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(145703404) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(145713416) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]);
                        StrQuery = StrQuery + StringTable.ResolveString(145703360) + Users.CompanyID + StringTable.ResolveString(145702992) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145702973) + DateTime.Now.ToString(StringTable.ResolveString(143270829));
                        StrQuery = StrQuery + StringTable.ResolveString(145703138) + ValueConverter.Int(htParam[StringTable.ResolveString(145703613)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145704796)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(htParam[StringTable.ResolveString(145704745)]) + StringTable.ResolveString(145703166);
                    }
                    // Unlike InsertData, nothing is appended after the optional block, and the
                    // UpdateDB result is assigned without ValueConverter.Int.
                    retVal = objDataTier.UpdateDB(StrQuery, out alertmsg);
                    return retVal;
                }
            }
            return 0;
        }

        /// <summary>
        /// A HybridDictionary argument always leads to an UpdateDB call. When Mode is not
        /// "DeleteParticipantData", StrQuery stays empty and that empty string is what gets passed,
        /// so the result then depends on how UpdateDB handles empty text.
        /// </summary>
        int IDao.DeleteData(object objinfo, out string alertmsg)
        {
            alertmsg = string.Empty;
            string StrQuery = string.Empty;
            int retVal = 0;
            if (objinfo is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)objinfo;
                if (ValueConverter.Str(htParam["Mode"]) == "DeleteParticipantData")
                {
                    // The statement is keyed by one integer parameter. CheckRecordExist reads the
                    // same key for its Delete check.
                    StrQuery = StringTable.ResolveString(145657750) + ValueConverter.Int(htParam[StringTable.ResolveString(145665129)]);
                }
                retVal = objDataTier.UpdateDB(StrQuery, out alertmsg);
                return retVal;
            }
            return 0;
        }

        /// <summary>
        /// Returns false without querying when the argument is not a HybridDictionary. It is meant
        /// to be called with the same parameter key that DeleteData uses.
        /// </summary>
        bool IDao.CheckRecordExist(object objinfo, out string alertmsg)
        {
            alertmsg = string.Empty;
            if (objinfo is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)objinfo;
                string StrQuery = string.Empty;
                // The entry under this key is unboxed straight to Enums.CRUDMode. A missing entry,
                // or one stored as another type, throws here instead of giving false.
                if ((Enums.CRUDMode)htParam[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {
                    // The same parameter value is spliced into the query twice, on either side of
                    // one resolved fragment.
                    StrQuery = StringTable.ResolveString(145657586) + ValueConverter.Int(htParam[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145715229) + ValueConverter.Int(htParam[StringTable.ResolveString(145665129)]);
                }
                // For modes other than Delete, StrQuery is still empty when it reaches
                // checkloginexist. Whatever boolean that call returns is passed back unchanged,
                // along with its alertmsg.
                return objDataTier.checkloginexist(StrQuery, out alertmsg);
            }
            return false;
        }
        #endregion
    }
}
