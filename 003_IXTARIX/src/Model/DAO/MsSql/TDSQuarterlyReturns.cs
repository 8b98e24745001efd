/*
 * Builds SQL text for quarterly return reads and updates, and runs it through one shared
 * MSDataTier instance. Each of the four IDao members checks the EventType entry of a
 * HybridDictionary argument to pick a branch, then builds a statement by joining Constants
 * fragments with dictionary values and Users.CompanyID. QueryConstants and NonGstChallanQuery
 * supply the deducter, challan and deductee sub-queries for the head-office branch of
 * SelectObject. That branch first reads a list of column names and turns it into a table
 * definition, which is then spliced into the combined batch. InsertData writes the collected id
 * list back into the caller's dictionary under CMID, so callers can read it after the call.
 */
using System;
using System.Linq;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Data;
using System.Collections.Specialized;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so they can only be called through an IDao
    /// reference; QueryConstants is public and can also be called on the class itself.
    /// </summary>
    public class TDSQuarterlyReturns : BaseDao, IDao
    {
        /// <summary>
        /// A single data-tier instance is created with each DAO and used by every method here, so
        /// all statements from one DAO object go through the same object.
        /// </summary>
        private  DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #region Query Construction

        public TDSQuarterlyReturns()
        {
        }
        /// <summary>
        /// These keys do two jobs: they tell QueryConstants which sub-query to build, and they
        /// become the names of the first three result tables in SelectObject's head-office branch.
        /// </summary>
        public struct QueryType
        {
            public const string DEDUCTER = "Deducter";
            public const string CHALLANDETAILS = "ChallanDetails";
            /// <summary>
            /// The text of this key is "RawDeductee", so that is the name the third result table
            /// gets, not "Deductee".
            /// </summary>
            public const string DEDUCTEE = "RawDeductee";           
        }

        #endregion Query Construction

        #region Public Methods

        /// <summary>
        /// The return type depends on the event: a DataTable for the challan-detail and
        /// financial-year selects, a DataSet for the head-office select, and null for any other
        /// event or for an argument that is not a HybridDictionary.
        /// </summary>
        object IDao.SelectObject(object e, out string o)
        {

            #region out parameter Initialization
            // The out message is set to empty before any check, so callers get a defined value
            // even when no query runs.
            o = string.Empty;
            #endregion out paramert Initialization

            if (e is HybridDictionary)
            {
                #region Local declaration and Initilization
                HybridDictionary hd = (HybridDictionary)e;
                #endregion Local declaration and Initilization
                string Query = string.Empty;

                #region Select Challan Detail
                // Filters challans by company, head office and financial year. An optional challan
                // filter goes after EndCondition, and the sort statement is added last so that it
                // always follows the filter.
                if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.CHALLANDETAILSELECT)
                {
                    Query = Constants.SELECTDATA;
                    Query = Query +" where "+ DAO.MsSql.Constants.CM_COMPANY_ID + " = " + EasyPay.Users.CompanyID;
                    Query = Query + DAO.MsSql.Constants.AND + Constants.CM_HEAD_OFFICE_ID + " = "+ Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + DAO.MsSql.Constants.AND + Constants.FIN_YEAR_ID + " = " + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.EndCondition;
                    // The LIKE filter is added only when the challan id text is non-empty;
                    // otherwise every challan for that head office and year is selected. The id is
                    // the only text value here, and its single quotes are doubled before it goes
                    // between CondLike and WildLike.
                    if (Conversion.C.Str(hd[DAO.MsSql.Constants.CHALLAN_ID]) != string.Empty)
                    {
                        Query = Query+ DAO.MsSql.Constants.CondLike + Conversion.C.Str(hd[DAO.MsSql.Constants.CHALLAN_ID]).Replace("'", "''")+ DAO.MsSql.Constants.WildLike;
                    }
                    // The sort text must stay after the optional filter, because appending the
                    // filter after it would put the condition behind the ordering clause.
                    Query += EasyPay.Users.QuerySortStatement;
                    return dataTier.ExecuteDataTable(Query,out o);
                }
                #endregion Select Challan Detail

                // Select Quarterly Return together with Deducter and Deductee & Challan Detail for Save Return & H Office Bulk Processing
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.HOFFICESELECT)
                {
                    // This first query returns the column names that make up the table definition
                    // for the bulk batch built below. The head office and year here must match the
                    // ones passed to the batch.
                    Query = Constants.SelectColumnNames + EasyPay.Users.CompanyID + Constants.AndHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID]);
                    DataTable dt = dataTier.ExecuteDataTable(Query, out o);
                    string postFix = string.Empty;
                    // Each row adds its COLUMN_NAME value wrapped in CondPlus and FromPlus. For
                    // example, two rows A and B give CondPlus A FromPlus CondPlus B FromPlus, and
                    // any '+' characters left at the very end are then trimmed off.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        postFix = postFix + DAO.MsSql.Constants.CondPlus + Conversion.C.Str(dt.Rows[i][DAO.MsSql.Constants.COLUMN_NAME]) + DAO.MsSql.Constants.FromPlus;
                    }

                    postFix= postFix.TrimEnd('+');
                    // When the column query returns no rows, the NULL constant is used instead, so
                    // the table definition never has an empty body.
                    if (postFix == string.Empty)
                    {
                        postFix = DAO.MsSql.Constants.NULL;
                    }
                    // The column text is wrapped twice, first by CreateTable and IDENTITY, then by
                    // SelectDataWithoutCondition and EndBlock. The result stays in postFix until
                    // it replaces the COUNTER placeholder.
                    postFix = Constants.CreateTable + postFix + Constants.IDENTITY;
                    postFix = Constants.SelectDataWithoutCondition + postFix + Constants.EndBlock;
                    // The call text carries company, deducter type, form number, head office,
                    // financial year and return status. The three text parameters have their
                    // single quotes doubled, and the numeric ones are placed as they come.
                    Query = Constants.SpBulkProcessing + EasyPay.Users.CompanyID
                    + Constants.ParamDeducterType + Conversion.C.Str(hd[DAO.MsSql.Constants.DEDUCTER_TYPE]).Replace("'", "''")
                    + Constants.ParamFormNo + Conversion.C.Str(hd[DAO.MsSql.Constants.FORM_NO]).Replace("'", "''")
                    + Constants.ParamHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.ParamFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.ParamReturnStatus + Conversion.C.Str(hd[DAO.MsSql.Constants.RETURN_STATUS]).Replace("'", "''")
                    + Constants.IdentityInt;
                    // The sub-queries must be appended as deducter, then challan details, then
                    // deductee. The result tables come back in that order and are named by
                    // position below.
                    Query = Query + QueryConstants(QueryType.DEDUCTER, hd);                    
                    Query = Query+QueryConstants(QueryType.CHALLANDETAILS, hd);
                    Query = Query + QueryConstants(QueryType.DEDUCTEE, hd);
                    // The replacement runs only after all three sub-queries are appended, so every
                    // COUNTER placeholder, including any inside the sub-queries, receives the
                    // table definition.
                    Query = Query.Replace(Constants.COUNTER, postFix);
                    // This final select adds a fourth result set with the highest rec value in
                    // recordSet; it is named ROW_COUNT below.
                    Query += "; select max(recordSet.rec) as row_count from recordSet";
                    DataSet ds =dataTier.ExecuteDataSet(Query, out o);
                    // The result tables are renamed by position so callers can look them up by
                    // name. The Add branches would create empty tables with the same names.
                    if (ds.Tables[0] != null)
                    {
                        if(ds.Tables[0] != null)
                            ds.Tables[0].TableName = QueryType.DEDUCTER;
                        else
                            ds.Tables.Add(QueryType.DEDUCTER);
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = QueryType.CHALLANDETAILS;
                        else
                            ds.Tables.Add(QueryType.CHALLANDETAILS);
                        if (ds.Tables[2] != null)
                            ds.Tables[2].TableName = QueryType.DEDUCTEE;
                        else
                            ds.Tables.Add(QueryType.DEDUCTEE);
                       
                        if (ds.Tables[3] != null)
                            ds.Tables[3].TableName = DAO.MsSql.Constants.ROW_COUNT;
                        else
                            ds.Tables.Add(DAO.MsSql.Constants.ROW_COUNT);
                    }
                    return ds;
                }
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.FIN_YEAR_SELECT)
                {
                    // Reads the financial-year rows for the company and the requested year,
                    // ordered by start date.
                    Query ="select * from "+ DAO.MsSql.Constants.FINANCIAL_YEAR+ " where "+ DAO.MsSql.Constants.CM_COMPANY_ID + " = "+Conversion.C.Int(EasyPay.Users.CompanyID)
                    +DAO.MsSql.Constants.AND+ DAO.MsSql.Constants.FIN_YEAR_ID+ " = "+ Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    +"  order by "+ DAO.MsSql.Constants.START_DATE;
                    return  dataTier.ExecuteDataTable(Query,out o);
                }
            }
            return null;
        }

        /// <summary>
        /// Every branch only sets Query, and one ExecuteDataTable call at the end runs it. If the
        /// event type matches no branch, Query stays empty and that empty text is still passed to
        /// the data tier.
        /// </summary>
        DataTable IDao.SelectData(object e, out string o)
        {
            #region InitiaLise Ouput Parameter
            o = string.Empty;
            #endregion

            if (e is HybridDictionary)
            {
                #region Local declaration and initilization
                HybridDictionary hd = (HybridDictionary)e;
                #endregion
                string Query = string.Empty;

                #region Proceed Return
                if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.PROCEED_RETURN)
                {
                    // For this event the caller supplies the whole statement in the QUERY entry,
                    // and it is run unchanged.
                    Query = Conversion.C.Str(hd[DAO.MsSql.Constants.QUERY]);
                }
                #endregion Proceed Return

                #region Upload Return
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.UPLOADRETURN)
                {
                    // The table name comes from the dictionary and is placed in the statement
                    // between SelectCmid and IsTDS, followed by the company id.
                    Query = Constants.SelectCmid + Conversion.C.Str(hd[DAO.MsSql.Constants.TABLE_NAME]) + Constants.IsTDS + EasyPay.Users.CompanyID;
                }
                #endregion

                #region For Tds Return Preparation
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.RETURNPREPARATION)
                {
                    Query = Constants.SelectCmContinaing + EasyPay.Users.CompanyID + Constants.END;
                }
                #endregion For TDS Return Preparation

                #region Update challan
                 else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.UPDATECHALLAN)
                {
                    // Selects the company's challans for one head office, using the ordering in
                    // OrderByInserted.
                    Query = Constants.SELECTCHALLAN + EasyPay.Users.CompanyID + Constants.AndChallanHeadOffice
                    + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID]) + Constants.OrderByInserted;
                }
                #endregion Update Challan

                #region Challan Deducter
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.CHALLAN_DEDUCTER_SELECT)
                {
                    // The challan number fills two places, after SelectChallanDeducter and after
                    // AndChallanNo, so both slots always get the same value. The year, head office
                    // and company follow.
                    Query = Constants.SelectChallanDeducter + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_NO])
                    + Constants.AndChallanNo + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_NO])
                    + DAO.MsSql.Constants.COI + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.AndDeducterHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndCompanyId + EasyPay.Users.CompanyID;
                }
                #endregion Challan Deducter

                #region Quarter Dates
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.FIN_YEAR_QUARTER_SELECT)
                {
                    // Only the financial-year id goes into the quarter-date query; company and
                    // head office are not used.
                    Query = Constants.SelectQuarterDates + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID]);
                }
                #endregion Quarter Dates

                #region Return Status
                else if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.RETURN_STATUS_SELECT)
                {
                    // Builds two selects joined by UnionReturnStatus. Each half is filtered by
                    // year and head office, and the company and return form are added after the
                    // second half. The form text has its single quotes doubled.
                    Query = Constants.SelectReturnStatus + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.AndReturnHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.UnionReturnStatus + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.AndUnionHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndReturnCompany + EasyPay.Users.CompanyID
                    + Constants.AndReturnForm + Conversion.C.Str(hd[DAO.MsSql.Constants.RETURN_FORM]).Replace("'", "''")
                    + Constants.EndReturnStatus;
                }
                #endregion Return Status

                return dataTier.ExecuteDataTable(Query,out o);
            }
            return null;
        }

        /// <summary>
        /// Returns the UpdateDB result for a recognised event. It returns 0, without touching the
        /// database, when the argument is not a HybridDictionary or the event matches neither
        /// branch.
        /// </summary>
        int IDao.InsertData(object e, out string o)
        {
            #region InitiaLise Ouput Parameter
            o = string.Empty;
            #endregion

            string Query = string.Empty;
            int result = 0;
            if (e is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)e;
                   
                    #region For Status Change
                    if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == Constants.ChangeStatus)
                    {                        
                        // Sends two statements in one batch: a quarter update keyed by user, year,
                        // head office and company and closed with END, followed by a return-status
                        // update. The USERID value is used both as the user and as the modifier.
                        Query = Constants.UdDateQuarterWithUser + Conversion.C.Int(hd[DAO.MsSql.Constants.USERID]) + DAO.MsSql.Constants.COI  + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID]);                       
                          Query=Query+Constants.SQuarter +Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID]) 
                          +Constants.AmendmentUserWithCompanyId + EasyPay.Users.CompanyID + Constants.END;
                        Query=Query +Constants.UpdateReturnStatus + EasyPay.Users.CompanyID
                        + Constants.StatusHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                        + Constants.StatusFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                        + Constants.StatusUser + Conversion.C.Int(hd[DAO.MsSql.Constants.USERID])
                        + Constants.StatusFromDate + Conversion.C.Str(hd[DAO.MsSql.Constants.FROM_DATE]).Replace("'", "''")
                        + Constants.StatusToDate + Conversion.C.Str(hd[DAO.MsSql.Constants.TO_DATE]).Replace("'", "''")
                        + Constants.StatusModifiedBy + Conversion.C.Int(hd[DAO.MsSql.Constants.USERID])
                        + Constants.AndCompanyId + EasyPay.Users.CompanyID;
                        result = dataTier.UpdateDB(Query, out o);
                    }
                    #endregion For Status Change

                    #region For multiple Header and Challan
                    else if(Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == Constants.INSERTUPDATE)
                    {
                        // Each row of the two-dimensional array holds two text values in columns 0
                        // and 1 and an id in column 2. A row is skipped only when both text
                        // columns equal CondEqual, because the test uses ||.
                        string[,] dt = (string[,])hd[DAO.MsSql.Constants.TDS_ARRAY];
                        string cmid = string.Empty;
                        if (dt.Length > 0)
                        {
                            // Example: rows (X,Y,5), (CondEqual,CondEqual,7) and (X,CondEqual,9).
                            // Rows 0 and 2 qualify, so two quarter updates and two UCrtbal
                            // statements are added to the batch, and cmid collects 5 and 9.
                            for (int i = 0; i < dt.GetLength(0); i++)
                            {
                                if (Conversion.C.Str(dt[i, 0]) != DAO.MsSql.Constants.CondEqual || Conversion.C.Str(dt[i, 1]) != DAO.MsSql.Constants.CondEqual)
                                {
                                    cmid = cmid + dt[i, 2] + DAO.MsSql.Constants.comma;
                                    // For each qualifying row, a quarter update for that row's id
                                    // is added, with challan number, year, head office and
                                    // company, and closed with the end constant.
                                    Query = Query + Constants.UdDateQuarter + Conversion.C.Int(dt[i, 2])
                                        + Constants.ChallanNo + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_NO])
                                        + DAO.MsSql.Constants.COI + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID]) + Constants.SQuarter + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                                        + Constants.AmendmentUserWithCompanyId + EasyPay.Users.CompanyID + DAO.MsSql.Constants.end;
                                    // A UCrtbal statement is then added with company, head office,
                                    // year, row id, challan number and the row's two text values.
                                    // The text values have their single quotes doubled.
                                    Query = Query + Constants.UCrtbal + EasyPay.Users.CompanyID
                                        + Constants.Separator + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                                        + Constants.QuoteSeparator + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                                        + Constants.Separator + Conversion.C.Int(dt[i, 2])
                                        + Constants.Separator + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_NO])
                                        + Constants.QuoteSeparator + Conversion.C.Str(dt[i, 0]).Replace("'", "''")
                                        + Constants.Separator + Conversion.C.Str(dt[i, 1]).Replace("'", "''") + Constants.EndBracket;
                                }
                            }
                        }
                        // The id list is written back into the caller's dictionary before the
                        // update runs, with commas trimmed from both ends. If no row qualifies,
                        // CMID becomes empty and an empty batch is passed to UpdateDB.
                        hd[DAO.MsSql.Constants.CMID] = cmid.Trim(',');
                        result = dataTier.UpdateDB(Query, out o);
                    }
                    #endregion
                
            }
            return result;
        }

        /// <summary>
        /// Only the head-office bulk-processing event builds a query; any other event runs empty
        /// text. The method returns null only for a non-dictionary argument.
        /// </summary>
        DataSet IDao.SelectDataSet(object e, out string o)
        {
            #region InitiaLise Ouput Parameter
            o = string.Empty;
            #endregion

            if (e is HybridDictionary)
            {
                #region Local declaration and initilization
                HybridDictionary hd = (HybridDictionary)e;
                #endregion
                string Query = string.Empty;



                #region For H Office Bulk Processing
                if (Conversion.C.Str(hd[DAO.MsSql.Constants.EventType]) == DAO.MsSql.Constants.HOFFICEBULKPROCESSING)
                {
                    // Starts from the caller's QUERY text and trims trailing semicolons so the
                    // appended statements continue the same batch.
                    Query = Conversion.C.Str(hd[DAO.MsSql.Constants.QUERY]);
                    Query = Query.TrimEnd(';');
                    // Head office, challan id, year and company are repeated across many
                    // fragments. Each value fills the gap between two neighbouring constants, so
                    // the order of the constants and values must stay as it is.
                    Query = Query + Constants.DeducteeTable + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndChallanId + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID]) + Constants.AmdUserEquCompanyId + EasyPay.Users.CompanyID
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.IncomeTable + EasyPay.Users.CompanyID + Constants.IncomeHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.cmidcoqitool + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.RightJoin + EasyPay.Users.CompanyID + Constants.IncomeHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.AndChallanId + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.InnerJoin + EasyPay.Users.CompanyID + Constants.DEDUCTEE_CALCUALTION + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.AndChallanId + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.Second + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.LEFTJoin + EasyPay.Users.CompanyID + Constants.DeducteeHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.DeducteeCompany + EasyPay.Users.CompanyID
                    + Constants.AndChallanId + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.ChallanHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.OrderFincancialYear + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.EndWithoutBreak + EasyPay.Users.CompanyID
                    + Constants.Order + EasyPay.Users.CompanyID
                    + Constants.SummaryHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.SummaryCompany + EasyPay.Users.CompanyID
                    + Constants.SummaryChallan + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.SummaryChallanCompany + EasyPay.Users.CompanyID
                    + Constants.TaxHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.InterestHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.SummaryCompany + EasyPay.Users.CompanyID
                    + Constants.InterestChallan + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.SummaryChallanCompany + EasyPay.Users.CompanyID
                    + Constants.FeeHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.SummaryCompany + EasyPay.Users.CompanyID
                    + Constants.FeeChallan + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.SummaryChallanCompany + EasyPay.Users.CompanyID
                    + Constants.TotalChallan + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.TotalCompany + EasyPay.Users.CompanyID
                    + Constants.TotalCompanyEnd + EasyPay.Users.CompanyID
                    + Constants.AndChallanId + Conversion.C.Int(hd[DAO.MsSql.Constants.CHALLAN_ID])
                    + Constants.ChallanHeadOffice + Conversion.C.Int(hd[DAO.MsSql.Constants.CM_HEAD_OFFICE_ID])
                    + Constants.AndFinYear + Conversion.C.Int(hd[DAO.MsSql.Constants.FIN_YEAR_ID])
                    + Constants.EndWithoutQuote;
                }
                #endregion
              
                // The whole combined batch runs as one call, and each statement that returns rows
                // gives its own table in the DataSet.
                return dataTier.ExecuteDataSet(Query, out o);
            }
            return null;
        }

        #endregion Public Method
        #region Private Constants
        /// <summary>
        /// Returns the sub-query for one QueryType key, or an empty string for any other key. It
        /// reads FIN_YEAR, CMID_LIST, CHECKSTATUS, IS_CORRECTION and CORRECTION_IDS from the
        /// dictionary.
        /// </summary>
        public string QueryConstants(string type, HybridDictionary Hash)
        {
            string q = string.Empty;
            if (type == QueryType.DEDUCTER)
            {
                // The financial-year text is lowercased and the id list has its single quotes
                // doubled; the quote constant then closes the fragment.
                q = Constants.SelectCmidFrom + Conversion.C.Str(Hash[DAO.MsSql.Constants.FIN_YEAR]).ToLower()
                + Constants.AndCmidAsIn + Conversion.C.Str(Hash[DAO.MsSql.Constants.CMID_LIST]).Replace("'", "''") + DAO.MsSql.Constants.quote;
            }
            else if (type == QueryType.CHALLANDETAILS)
            {
                q = Constants.SelectChallanDetail;               
                // The same four-way status choice appears at three points (before QUERYCA,
                // WHERECAI and QUERYCA2). If the status matches no option, no form-specific
                // fragment is added at any of them, but the fixed fragments still are.
                if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == DAO.MsSql.Constants.CHECK_15CA)
                {
                    q += Constants.For15CA;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus26Q)
                {
                    q += Constants.For26Q;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27EQ)
                {
                    q += Constants.For27EQ;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27Q)
                {
                    q += Constants.For27Q;
                }
                q += Constants.QUERYCA;                
                if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == DAO.MsSql.Constants.CHECK_15CA)
                {
                    q += Constants.For15CA1;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus26Q)
                {
                    q += Constants.For26Q1;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27EQ)
                {
                    q += Constants.For27EQ1;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27Q)
                {
                    q += Constants.For27Q1;
                }
                // The third insertion point uses the For*2 fragments, which NonGstChallanQuery
                // also uses at its first point, so both halves of the union share that piece.
                q +=  Constants.WHERECAI;
                 if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == DAO.MsSql.Constants.CHECK_15CA)
                {
                    q += Constants.For15CA2;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus26Q)
                {
                    q += Constants.For26Q2;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27EQ)
                {
                    q += Constants.For27EQ2;
                }
                else if (Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS]) == Constants.CheckStatus27Q)
                { 
                q += Constants.For27Q2 ;
                }
                q += Constants.QUERYCA2;
                // The same status is passed on so the non-GST half uses the same form's fragments,
                // and SuffixEqu closes the union.
                q = q + Constants.UNION + NonGstChallanQuery(Conversion.C.Str(Hash[DAO.MsSql.Constants.CHECKSTATUS])) + DAO.MsSql.Constants.SuffixEqu;
            }
            else if (type == QueryType.DEDUCTEE)
            {
                // Three raw deductee selects are joined with condPlus. Each uses the shared column
                // list with every TablePrefix occurrence replaced by RawTablePrefix.
                q = Constants.SELECT_RAW_DEDUCTEE_PART1
                + Constants.DEDUCTEE_COLUMNS.Replace(Constants.TablePrefix, Constants.RawTablePrefix)
                + Constants.SELECT_RAW_DEDUCTEE_PART2 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus
                + Constants.SELECT_RAW_DEDUCTEE_NONGST_PART1
                + Constants.DEDUCTEE_COLUMNS.Replace(Constants.TablePrefix, Constants.RawTablePrefix)
                + Constants.SELECT_RAW_DEDUCTEE_NONGST_PART2 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus
                + Constants.SELECT_RAW_DEDUCTEE_PART3
                + Constants.DEDUCTEE_COLUMNS.Replace(Constants.TablePrefix, Constants.RawTablePrefix)
                + Constants.SELECT_RAW_DEDUCTEE_PART4 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus
                + Constants.SELECT_RAW_DEDUCTEE_END;

                // The correction select is added only when IS_CORRECTION is set, and it reuses the
                // same rewritten column list.
                if (Conversion.C.Bool(Hash[DAO.MsSql.Constants.IS_CORRECTION]))
                {
                    q = q + Constants.SELECT_CORRECTION_DEDUCTEE
                    + Constants.DEDUCTEE_COLUMNS.Replace(Constants.TablePrefix, Constants.RawTablePrefix)
                    + Constants.SELECT_CORRECTION_PART2 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    // If CORRECTION_IDS is blank, the NULL constant is used so the condition
                    // before WildLike still has a value; otherwise the ids have their single
                    // quotes doubled.
                    q = q + Constants.CORRECTION_CONDITION
                    + (Conversion.C.IsBlank(Hash[DAO.MsSql.Constants.CORRECTION_IDS]) ? DAO.MsSql.Constants.NULL : Conversion.C.Str(Hash[DAO.MsSql.Constants.CORRECTION_IDS]).Replace("'", "''"))
                    + DAO.MsSql.Constants.WildLike;
                    q += Constants.CORRECTION_END;
                }
            }
            return q;
        }
      
        /// <summary>
        /// Builds the non-GST half of the challan union. It has two status-dependent insertion
        /// points, For*2 and then For*3, around QUERYCA1; WHERECAI1 and NONGSTEnd always follow.
        /// </summary>
        private string NonGstChallanQuery(string Status)
        {
            string q=string.Empty;
            q = Constants.NONGST;
            // If the status matches none of the four forms, only the fixed NONGST, QUERYCA1,
            // WHERECAI1 and NONGSTEnd fragments are returned.
            if (Conversion.C.Str(Status) == DAO.MsSql.Constants.CHECK_15CA)
            {
                q += Constants.For15CA2;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus26Q)
            {
                q += Constants.For26Q2;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus27EQ)
            {
                q += Constants.For27EQ2;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus27Q)
            {
                q += Constants.For27Q2;
            }
            q = q + Constants.QUERYCA1;
            if (Conversion.C.Str(Status) == DAO.MsSql.Constants.CHECK_15CA)
            {
                q += Constants.For15CA3;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus26Q)
            {
                q += Constants.For26Q3;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus27EQ)
            {
                q += Constants.For27EQ3;
            }
            else if (Conversion.C.Str(Status) == Constants.CheckStatus27Q)
            {
                q += Constants.For27Q3;
            }
            q = q + Constants.WHERECAI1;
            q = q + Constants.NONGSTEnd;
            return q;
        }
        #endregion
    }
}
