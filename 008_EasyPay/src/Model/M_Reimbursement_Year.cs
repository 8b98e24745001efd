/*
 * Keeps reimbursement-year records for the company in Users.CompanyID and works out the next
 * reimbursement period to offer on a form. Each public entry point takes a HybridDictionary,
 * stores it in the shared Hash, and reads action and operation keys from it to pick a branch;
 * results go back through the inherited Message, ExcMessage, ResultType and DataSource fields.
 * Save, Create and Update all route into one private Save that checks for duplicates, inserts or
 * updates through the reimbursement-year DAO, writes an audit entry and can start
 * ReimbursementYearProcess. Load either queries the DAO, computes a one-row proposal table, or
 * loads one entity through the NHibernate session, and Delete removes one row by id.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_Reimbursement_Year : ModelBase, IModel
    {
        public M_Reimbursement_Year()
        {
        }

        #region IModel Members
        /// <summary>
        /// Save record details into tables
        /// </summary>
        /// <param name="model"></param>
        void IModel.Save(object model)
        {
            // The private Save picks insert or update from DAO_OPERATION in the hash, so the
            // OverWrite mode passed here only reaches the audit entry.
            this.Save(model, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create record details into table
        /// </summary>
        /// <param name="model"></param>
        void IModel.Create(object model)
        {
            // As with Save, the dictionary decides which DAO call runs; the Save mode is only
            // handed on to the audit entry.
            this.Save(model, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update record details into table
        /// </summary>
        /// <param name="model"></param>
        void IModel.Update(object model)
        {
            this.Save(model, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// This method is used to map the properties from the record and create a object of type TblReimbursementyear
        /// so that the record can be saved into database or be updated into database table
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isCreateMode"></param>
        /// <returns></returns>
        private object TblMapping(object model, bool isCreateMode)
        {
            // Only a TblReimbursementyear is filled; any other object is returned untouched. All
            // values come from Hash, so Hash must be set before this is called.
            if (model is TblReimbursementyear)
            {
                TblReimbursementyear objTblReimbursementyear = (TblReimbursementyear)model;

                if (isCreateMode)
                {
                    // The primary key is copied from ALREADIED only when isCreateMode is true;
                    // otherwise the object keeps the key it already had.
                    objTblReimbursementyear.ReimbursementyearPid = ValueConverter.Int(Hash["ALREADIED"]);
                }

                // The company key comes from Users.CompanyID rather than from the hash.
                objTblReimbursementyear.CompanyFid = Users.CompanyID;
                objTblReimbursementyear.SalaryheadFid = ValueConverter.Int(Hash["SALARYHEADFID"]);
                objTblReimbursementyear.Reimbursementyearstartmonth = ValueConverter.Str(Hash["STARTMONTH"]);
                objTblReimbursementyear.Reimbursementyearendmonth = ValueConverter.Str(Hash["ENDMONTH"]);
                objTblReimbursementyear.Reimbursementyearname = ValueConverter.Str(Hash["YEARNAME"]);
                objTblReimbursementyear.Reimbursementstartyear = ValueConverter.Int(Hash["STARTYEAR"]);
                objTblReimbursementyear.Reimbursementendyear = ValueConverter.Int(Hash["FINALYEAR"]);
            }

            return model;
        }

        /// <summary>
        /// Save record details into table
        /// </summary>
        /// <param name="model"></param>
        /// <param name="actionMode"></param>
        private void Save(object model, Enums.CRUDMode actionMode)
        {
            // Input that is not a HybridDictionary is ignored and leaves every result field as it
            // was.
            if (model is HybridDictionary)
            {
                Hash = (HybridDictionary)model;
                IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);

                // Writing happens only when HASH_ACTION equals ACTION_SELECT; any other action
                // returns without touching Message, ResultType or DataSource.
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_SELECT)
                {

                    // The duplicate check runs before both insert and update; a hit sets an Alert
                    // result and returns, so nothing is written and no processing starts.
                    if (objIDao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "Duplicate Record found, record can not be saved";
                        ExcMessage = "Duplicate Record found, record can not be saved";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    //Check the mode to decide whether it is save or update
                    if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_INSERT)
                    {
                        // The value SelectObject returns is treated as the new record's id:
                        // converted to int, it is kept in SalaryData.ReimbursementYearID and used
                        // as the audit key.
                        DataSource = objIDao.SelectObject(Hash, out ExcMessage);
                        // Only an exact empty string counts as success here; a null ExcMessage
                        // takes the error branch.
                        if (ExcMessage == string.Empty)
                        {
                            SalaryData.ReimbursementYearID = ValueConverter.Int(DataSource);
                            Message = StringTable.ResolveString(143364539);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // The audit entry names the year, the salary head and the company so
                            // the change can be traced by those values.
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(DataSource).ToString(), 
                                "Reimbursement Year", "Name : " + ValueConverter.Str(Hash["YEARNAME"]), null, actionMode, 
                                EasyPay.Core.AuditController.AuditTypes.Reimbursements_Year, string.Empty, "Salary Year Type : " 
                                + ValueConverter.Str(Hash["SALARYHEADFID"]) + " And CompanyId : " + Users.CompanyID);
                        }
                        else
                        {
                            Message = Constants.ERROR_MESSAGE;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_UPDATE)
                    {
                        // On update the id is not returned by the DAO; it is taken from ALREADIED
                        // in the hash for both SalaryData and the audit key.
                        DataSource = objIDao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            SalaryData.ReimbursementYearID = ValueConverter.Int(Hash["ALREADIED"]);
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(Hash["ALREADIED"]).ToString(), 
                                "Reimbursement Year", "Name : " + ValueConverter.Str(Hash["YEARNAME"]), null, actionMode,
                                EasyPay.Core.AuditController.AuditTypes.Reimbursements_Year, string.Empty, "Salary Year Type : "
                                + ValueConverter.Str(Hash["SALARYHEADFID"]) + " And CompanyId : " + Users.CompanyID);
                        }
                        else
                        {
                            Message = Constants.ERROR_MESSAGE;
                            ResultType = Enums.Result.Error;
                        }
                    }

                    // This check also passes when DAO_OPERATION was neither insert nor update, as
                    // long as the duplicate check left ExcMessage empty.
                    if (ExcMessage == string.Empty)
                    {
                        // If either RUNPROCESS or RUNPROCESSWC is true, the salary head is stored
                        // in SalaryData first and then the whole hash is handed to
                        // StartProcessing, which also resets ResultType to Success.
                        if (ValueConverter.Bool(Hash["RUNPROCESS"]) || ValueConverter.Bool(Hash["RUNPROCESSWC"]))
                        {
                            SalaryData.ReimbursementSalaryID = ValueConverter.Int(Hash["SALARYHEADFID"]);
                            ReimbursementYearProcess.StartProcessing(Hash);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used to return the datasource for the form
        /// </summary>
        /// <param name="model"></param>
        void IModel.Load(object model)
        {
            //Cast the generic object in-to HybridDictionary
            if (model is HybridDictionary)
            {
                //Copy all the properties into hash
                Hash = (HybridDictionary)model;

                //check if the action is select then call the select method of the dao layer
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_SELECT)
                {
                    //call the dao factory using the interface for selecting the record
                    if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTALL)
                    {
                        // The SELECTALL, SELECTBYSALARYYEAR, SELECTCURRENTREIMBURSEMENT and
                        // GETYEAROFHR branches make the same SelectData call; the hash passed in
                        // still carries DAO_OPERATION.
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                        //select records by salary year
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "SELECTBYSALARYYEAR")
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "SELECTCURRENTREIMBURSEMENT")
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "SELECTFORMAXYEAR")
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);
                        // SELECTFORMAXYEAR builds a one-row table proposing the next reimbursement
                        // period; a null dataset returns before any result field is set.
                        DataSet objDSet = objIDao.SelectDataSet(Hash, out ExcMessage);
                        if (objDSet == null)
                            return;

                        DataTable resultDataTable = new DataTable();

                        string stReimburseValidDate = string.Empty;

                        DataColumn idColumn = new System.Data.DataColumn("theTID", typeof(int));
                        DataColumn iaddRowColumn = new System.Data.DataColumn("addRow", typeof(int));
                        DataColumn strStartMonthNameColumn = new System.Data.DataColumn("startMonthName", typeof(string));
                        DataColumn strEndMonthNameColumn = new System.Data.DataColumn("endMonthName", typeof(string));
                        DataColumn istartMonthIDColumn = new System.Data.DataColumn("startMonthID", typeof(int));
                        DataColumn iendMonthIDColumn = new System.Data.DataColumn("endMonthID", typeof(int));
                        DataColumn istartYearColumn = new System.Data.DataColumn("startYear", typeof(int));
                        DataColumn iendYearColumn = new System.Data.DataColumn("endYear", typeof(int));
                        DataColumn strReimburseValidDateColumn = new System.Data.DataColumn("strReimburseValidDate", typeof(string));

                        // Columns are added in a different order than they were declared;
                        // everything below reads and writes them by name, so the order does not
                        // matter.
                        resultDataTable.Columns.Add(idColumn);
                        resultDataTable.Columns.Add(strStartMonthNameColumn);
                        resultDataTable.Columns.Add(strEndMonthNameColumn);
                        resultDataTable.Columns.Add(istartMonthIDColumn);
                        resultDataTable.Columns.Add(iendMonthIDColumn);
                        resultDataTable.Columns.Add(istartYearColumn);
                        resultDataTable.Columns.Add(iendYearColumn);
                        resultDataTable.Columns.Add(iaddRowColumn);
                        resultDataTable.Columns.Add(strReimburseValidDateColumn);

                        DataRow nDataRow = resultDataTable.NewRow();

                        string strStartMonthName = string.Empty;
                        string strEndMonthName = string.Empty;

                        // The dataset is expected to hold at least three tables in this order;
                        // they are renamed so later code can refer to them by name.
                        objDSet.Tables[0].TableName = "MaxYear";//Select Max Year from ReimbursementYear
                        objDSet.Tables[1].TableName = "Months";//Select Month Details from Month
                        objDSet.Tables[2].TableName = "LastEmpReimburse";// Select Last EmployeeReimburse Details

                        // With a previous employee reimbursement the new period starts the month
                        // after it; without one a default range for the salary year type is used.
                        if (objDSet.Tables["LastEmpReimburse"].Rows.Count > 0)
                        {
                            nDataRow["theTID"] = 0;
                            nDataRow["addRow"] = 0;
                            // strLastDate is read as yyyymm: for "202403" the year is 2024 and the
                            // month is 3, so the proposal starts at month 4 of 2024.
                            string strLastDate = ValueConverter.Str(objDSet.Tables["LastEmpReimburse"].Rows[0]["strLastDate"]);
                            int iLastYear = ValueConverter.Int(strLastDate.Substring(0, 4));
                            int iLastMonth = ValueConverter.Int(strLastDate.Substring(4));
                            int iStartMonthID = iLastMonth + 1;
                            int iStartYear = iLastYear;
                            int iEndMonthID = 0;
                            int iEndYear = 0;

                            // For "202412" the start month becomes 13, which wraps to 1 of 2025
                            // and sets addRow to 1.
                            if (iStartMonthID > 12)
                            {
                                iStartMonthID = iStartMonthID - 12;
                                iStartYear = iStartYear + 1;
                                nDataRow["addRow"] = 1; // When the Month ID is greater than 12 then it is wrapped around and addRow value is kept as 1
                            }

                            int endYearForCalc = iStartYear;

                            // The month is padded to two digits, so year 2024 and month 4 give
                            // "202404".
                            string strStartMonthId = ValueConverter.Str(iStartYear) + (ValueConverter.Str(iStartMonthID).Length > 1 ? ValueConverter.Str(iStartMonthID) : "0" + ValueConverter.Str(iStartMonthID));

                            // startMonthID receives the start year and startYear receives the
                            // yyyymm text, e.g. 2024 and "202404".
                            nDataRow["startMonthID"] = iStartYear;
                            nDataRow["startYear"] = strStartMonthId;

                            // Months rows are matched on MONTH_NM equal to the month number; the
                            // match's MONTH_NO goes into startMonthName and its MONTH_NM plus the
                            // year forms the display text.
                            objDSet.Tables["Months"].DefaultView.RowFilter = "MONTH_NM = " + iStartMonthID;
                            if (objDSet.Tables["Months"].DefaultView.Count > 0)
                            {
                                nDataRow["startMonthName"] = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NO"]);
                                strStartMonthName = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NM"]) + " / " + ValueConverter.Str(iStartYear);
                            }

                            // The salary year type is compared upper-cased, so letter case in the
                            // data does not matter; MaxYear must have at least one row.
                            if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "CALENDERYEAR".ToUpper())
                            {
                                iEndMonthID = ValueConverter.Int(objDSet.Tables["MaxYear"].Rows[0]["ENDMONTH"]);
                                // iEndYear holds the end month number before wrapping: start 4
                                // with ENDMONTH 12 gives 15, which wraps below to month 3 of the
                                // next year.
                                iEndYear = iStartMonthID + iEndMonthID - 1;
                            }
                            else if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "FINANCIALYEAR".ToUpper())
                            {
                                // A financial year spans twelve months from the start month: start
                                // 4 gives 15, which wraps to 3.
                                iEndYear = iStartMonthID + 11;
                            }
                            else if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "TAXYEAR".ToUpper())
                            {
                                // Tax year uses the same twelve-month span but sets addRow to 1
                                // even when no wrap happens.
                                iEndYear = iStartMonthID + 11;
                                nDataRow["addRow"] = 1;
                            }

                            // Only one wrap is applied; the end year for display and yyyymm is the
                            // start year plus one when it happens. An unrecognized year type
                            // leaves the end month at 0.
                            if (iEndYear > 12)
                            {
                                iEndYear = iEndYear - 12;
                                endYearForCalc = endYearForCalc + 1;
                                nDataRow["addRow"] = 1;
                            }

                            // The end month is looked up the same way as the start month, with the
                            // wrapped year used in the display text.
                            objDSet.Tables["Months"].DefaultView.RowFilter = "MONTH_NM = " + iEndYear;
                            if (objDSet.Tables["Months"].DefaultView.Count > 0)
                            {
                                nDataRow["endMonthName"] = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NO"]);
                                strEndMonthName = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NM"]) + " / " + ValueConverter.Str(endYearForCalc);
                            }

                            string stryearName = ValueConverter.Str(endYearForCalc) + (ValueConverter.Str(iEndYear).Length > 1 ? ValueConverter.Str(iEndYear) : "0" + ValueConverter.Str(iEndYear));

                            // As with the start columns, endMonthID gets the year and endYear gets
                            // the yyyymm text.
                            nDataRow["endMonthID"] = endYearForCalc;
                            nDataRow["endYear"] = stryearName;
                        }
                        else
                        {
                            // With no previous reimbursement only the month name columns are set;
                            // the id and year columns stay empty and the display text stays blank
                            // on both sides, giving " - ".
                            nDataRow["theTID"] = 1;
                            nDataRow["addRow"] = 0;

                            int iMonthStart = 0;
                            int iMonthEnd = 0;
                            if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "CALENDERYEAR".ToUpper())
                            {
                                int iEndMonthID = ValueConverter.Int(objDSet.Tables["MaxYear"].Rows[0]["ENDMONTH"]);

                                // The STARTYEAR value of MaxYear is used here as the start month
                                // number, and the end month is that value plus ENDMONTH minus 1.
                                iMonthStart = ValueConverter.Int(objDSet.Tables["MaxYear"].Rows[0]["STARTYEAR"]);

                                iMonthEnd = iMonthStart + iEndMonthID - 1;
                            }
                            else if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "FINANCIALYEAR".ToUpper())
                            {
                                iMonthStart = 1;
                                iMonthEnd = 12;
                            }
                            else if (ValueConverter.Str(objDSet.Tables["MaxYear"].Rows[0]["SALARYYEARTYPE"]).ToUpper() == "TAXYEAR".ToUpper())
                            {
                                // Tax year runs from month 4 to month 3, so addRow is set to 1 for
                                // the crossing into the next year.
                                iMonthStart = 4;
                                iMonthEnd = 3;
                                nDataRow["addRow"] = 1;
                            }
                            // For calendar years an end month past 12 is wrapped once: a start of
                            // 4 with ENDMONTH 12 gives 15, then 3.
                            if (iMonthEnd > 12)
                            {
                                iMonthEnd = (iMonthEnd - 12);
                                nDataRow["addRow"] = 1;
                            }

                            objDSet.Tables["Months"].DefaultView.RowFilter = "MONTH_NM = " + iMonthStart;
                            if (objDSet.Tables["Months"].DefaultView.Count > 0)
                            {
                                nDataRow["startMonthName"] = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NO"]);
                            }

                            objDSet.Tables["Months"].DefaultView.RowFilter = "MONTH_NM = " + iMonthEnd;
                            if (objDSet.Tables["Months"].DefaultView.Count > 0)
                            {
                                nDataRow["endMonthName"] = ValueConverter.Str(objDSet.Tables["Months"].DefaultView[0]["MONTH_NO"]);
                            } 
                        }
                        // The validity text joins the start and end display strings, for example a
                        // start month with "/ 2024" and an end month with "/ 2025".
                        stReimburseValidDate = strStartMonthName + " - " + strEndMonthName;
                        nDataRow["strReimburseValidDate"] = stReimburseValidDate;
                        resultDataTable.Rows.Add(nDataRow);
                        // The computed table replaces the DAO dataset as the form's data source.
                        DataSource = resultDataTable;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "GETYEAROFHR")
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_REIMBURSEMENTYEAR);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //Check the exception message if it is not empty then display appropriate message
                    //to the end user else retrun a dataset
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // A non-empty ExcMessage from any select branch overrides the Success set
                        // above.
                        Message = Constants.FAILURE_MESSAGE;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                    //selects a single record in the database
                else if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC && ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "GETYEAROFHR")
                {
                    // The EXEC form of GETYEAROFHR loads one entity by the ALREADIED key instead
                    // of calling the DAO.
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;

                    TblReimbursementyear objTblReimbursementyear = new TblReimbursementyear();
                    try
                    {
                        //Load the properties of the record into object
                        //the Load method uses the primary key to load the record
                        objSession.Load(objTblReimbursementyear, ValueConverter.Int(Hash["ALREADIED"]));

                        //Assign the object as the datasource
                        DataSource = objTblReimbursementyear;

                        //Call the evict to remove the cached objects considering future call
                        objSession.Evict(objTblReimbursementyear);

                        // Evicting after the load detaches the entity from the session, so later
                        // changes to it are not tracked or flushed by that session.
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Load errors leave DataSource as it was and report the exception text,
                        // with the inner message when present.
                        Message = Constants.FAILURE_MESSAGE;
                        //Assign the exception message to the property for displaying purposes
                        ExcMessage = ex.Message + AppManager.NewLine +
                        (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete a record from the database
        /// </summary>
        /// <param name="model"></param>
        void IModel.Delete(object model)
        {
            //Cast the generic object in-to HybridDictionary
            if (model is HybridDictionary)
            {
                //Copy all the properties into hash
                Hash = (HybridDictionary)model;

                // Delete acts only for the EXEC action; other actions leave the result fields
                // unchanged.
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC)
                {
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    try
                    {

                        transaction = objSession.BeginTransaction();
                        // The id is converted to int before it is joined into the HQL text, so
                        // only a number enters the query.
                        objSession.Delete("FROM TblReimbursementyear  WHERE ReimbursementyearPid =" + ValueConverter.Int(Hash["ALREADIED"]));
                        transaction.Commit();
                        Message = Constants.DELETE_MESSAGE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written after the commit, so only a successful delete
                        // is recorded.
                        AuditController.WriteAudit(ValueConverter.Str(Hash["ALREADIED"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete,
                            EasyPay.Core.AuditController.AuditTypes.Reimbursements_Year);
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is rolled back and no audit entry is written.
                        transaction.Rollback();
                        Message = Constants.FAILURE_MESSAGE;
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        #endregion
    }
}
