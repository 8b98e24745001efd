/*
 * Maintains journal entry formats: TblJournal headers and their TblJournaldetail rows. Writes go
 * through Execute, which calls GetEntity to copy request values from the shared Hash into a new
 * entity. It then saves, updates or overwrites that entity inside a transaction on the session
 * from NHibernateHttpModule.CurrentSession and writes an audit entry once the commit succeeds.
 * Load dispatches on QryTyp. SQLType queries go to DAOs, NHType loads a single entity through the
 * session, and STType builds a fixed voucher-type table in memory. Delete removes headers or
 * details with HQL under NHType and journal rights through DAOs under SQLType. Every path reports
 * through DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Generic;
using EasyPay.Model.DAO;
using System.Collections;
using System.Collections.Specialized;
using EasyPayDomain;
using System.Data;

namespace EasyPay.Model
{
    public class M_Journal : ModelBase, IModel
    {
        #region IModel Members

        public M_Journal()
        {
        }

        /// <summary>
        /// Save maps to OverWrite, Create to Save, and Update to Update. OverWrite skips the
        /// duplicate check in Execute and writes with SaveOrUpdate.
        /// </summary>
        void IModel.Save(object pData)
        {
            Execute(pData, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pData)
        {
            Execute(pData, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pData)
        {
            Execute(pData, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Reads every value from Hash, so Hash must already hold the request; Execute assigns it
        /// before calling here. pIsNew decides whether the primary key is copied from Hash. Objects
        /// of any other type come back unchanged.
        /// </summary>
        private object GetEntity(object pEntity, bool pIsNew)
        {
            if (pEntity is TblJournal)
            {
                TblJournal tblJournal = (TblJournal)pEntity;
                if (pIsNew)
                {
                    tblJournal.JournalPid = ValueConverter.Int(Hash[Globals.Common.JournalPid]);
                }
                // Header text fields pass through StrDBSafe, while the detail fields below use
                // plain Str.
                tblJournal.Journalcode=ValueConverter.StrDBSafe(Hash[Globals.Common.Journalcode]);
                tblJournal.Journalname = ValueConverter.StrDBSafe(Hash[Globals.Common.Journalname]);
                tblJournal.Vouchertype = ValueConverter.StrDBSafe(Hash[Globals.Common.Vouchertype]);
                tblJournal.Narration = ValueConverter.StrDBSafe(Hash[Globals.Common.Narration]);
                // The company comes from Users.CompanyID, not from the request, so a caller cannot
                // write a journal for another company through Hash.
                tblJournal.CompanyFid = Users.CompanyID;
                tblJournal.Grouping = ValueConverter.StrDBSafe(Hash[Globals.Common.Journalgrouping]);
                tblJournal.Grouping1 = ValueConverter.StrDBSafe((Hash[Globals.Common.Journalgrouping1]));
                tblJournal.Grouping2 = ValueConverter.StrDBSafe((Hash[Globals.Common.Journalgrouping2]));
                tblJournal.CostCenter = ValueConverter.StrDBSafe(Hash[Globals.Common.Journalcostcenter]);
                tblJournal.CostCenter1 = ValueConverter.StrDBSafe((Hash[Globals.Common.Journalcostcenter1]));
                tblJournal.CostCenter2 = ValueConverter.StrDBSafe((Hash[Globals.Common.Journalcostcenter2]));
                tblJournal.PWD = ValueConverter.StrDBSafe((Hash[Globals.Common.Journalpassword]));
            }
            else if (pEntity is TblJournaldetail)
            {
                TblJournaldetail tblJournaldetail = (TblJournaldetail)pEntity;
                if (pIsNew)
                {
                    tblJournaldetail.JournaldetailPid = ValueConverter.Int(Hash[Globals.Common.JournaldetailPid]);
                }
                // Only the key of the referenced journal is set. This expects JournalFid to be
                // non-null on the new detail and links the detail to its header by id.
                tblJournaldetail.JournalFid.JournalPid = ValueConverter.Int(Hash[Globals.Common.JournalFid]);
                tblJournaldetail.Accountingcode = ValueConverter.Str(Hash[Globals.Common.Accountingcode]);
                tblJournaldetail.Description = ValueConverter.Str(Hash[Globals.Common.Description]);
                tblJournaldetail.Dc = ValueConverter.Str(Hash[Globals.Common.Dc]);
                tblJournaldetail.Sortno = ValueConverter.Int(Hash[Globals.Common.Sortno]);
                tblJournaldetail.JournalrightsFid = ValueConverter.Int(Hash[Globals.Common.JournalrightsFid]);
                // Isbalancing and Isemployeewise are converted with ValueConverter.Bool, while the
                // other detail fields are strings or ints.
                tblJournaldetail.Isbalancing = ValueConverter.Bool(Hash[Globals.Common.Isbalancing]);
                tblJournaldetail.Isemployeewise = ValueConverter.Bool(Hash[Globals.Common.Isemployeewise]);
                tblJournaldetail.Journalsalaryheads = ValueConverter.Str(Hash[Globals.Common.Journalsalaryheads]);
                tblJournaldetail.GroupingDet = ValueConverter.Str(Hash[Globals.Common.JournalGroupingDet]);
                tblJournaldetail.GroupingDet2 = ValueConverter.Str(Hash[Globals.Common.JournalGroupingDet2]);
                tblJournaldetail.GroupingDet3 = ValueConverter.Str(Hash[Globals.Common.JournalGroupingDet3]);
                tblJournaldetail.CompanyFid = Users.CompanyID;
                tblJournaldetail.Rounding = ValueConverter.Str(Hash[Globals.Common.Rounding]);
                tblJournaldetail.PostingCode = ValueConverter.Str(Hash[Globals.Common.PostingCode]);

                tblJournaldetail.OtherInformation1 = ValueConverter.Str(Hash[Globals.Common.OtherInformation1]);
                tblJournaldetail.OtherInformation2 = ValueConverter.Str(Hash[Globals.Common.OtherInformation2]);
                tblJournaldetail.OtherInformation3 = ValueConverter.Str(Hash[Globals.Common.OtherInformation3]);
            }
            return pEntity;
        }

        /// <summary>
        /// Execution method used to execute all the paramaters.
        /// </summary>
        /// <param name="pData">Any object typically Hashtable.</param>
        /// <param name="pMode">Operation required for the object save, update, save or update.</param>
        private void Execute(object pData, Enums.CRUDMode pMode)
        {
            // Only NHType requests are handled here. Write requests of any other QryTyp do nothing
            // and leave the result properties as they were.
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                Hash = pData as HybridDictionary;
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.NHType)
                {
                    if (ValueConverter.Str(Hash["QueryName"]) == "InsertJournal")
                    {
                        // The mode is written back into Hash, so CheckRecordExist, which receives
                        // the whole Hash, can see whether this is a Save or an Update.
                        Hash[Globals.Common.CRUDMode] = pMode;
                        IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_Journal);
                        // The entity is built with pIsNew true for every mode, so JournalPid is
                        // always copied from Hash. Update and OverWrite depend on that key to
                        // reach the existing row.
                        TblJournal tblJournal = (TblJournal)GetEntity(new TblJournal(), true);
                        NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                        NHibernate.ITransaction tx = null;
                        try
                        {
                            tx = session.BeginTransaction();
                            // The duplicate check runs for Save and Update only. A hit returns
                            // with an Alert before anything is written to the session.
                            if (pMode == Enums.CRUDMode.Save || pMode == Enums.CRUDMode.Update)
                            {
                                if (iDao.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    this.Message = "Journal Code Already Exsited.";
                                    this.ExcMessage = "Journal Code Already Exsited.";
                                    this.ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (pMode == Enums.CRUDMode.Save)
                            {
                                session.Save(tblJournal);
                                // After session.Save the generated JournalPid is on the entity,
                                // and it is returned to the caller as DataSource. The detail
                                // branch does not return its key this way.
                                this.DataSource = tblJournal.JournalPid;
                            }
                            else if (pMode == Enums.CRUDMode.Update)
                                session.Update(tblJournal, tblJournal.JournalPid);
                            // OverWrite lets NHibernate choose between insert and update from the
                            // entity's identifier.
                            if (pMode == Enums.CRUDMode.OverWrite)
                                session.SaveOrUpdate(tblJournal);
                            tx.Commit();
                            // Every mode other than Save, including OverWrite, reports "Updated".
                            this.Message = pMode == Enums.CRUDMode.Save ? "Journal Saved  Successfully." : "Journal  Updated Successfully.";
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            // The audit is written only after the commit succeeds. It records the
                            // key, code and name, with null in the parent position for a header.
                            EasyPay.Core.AuditController.WriteAudit(tblJournal.JournalPid.ToString(), tblJournal.Journalcode, tblJournal.Journalname, null, pMode, Core.AuditController.AuditTypes.Journal_Entry_Format_Designer);
                        }
                        catch (Exception ex)
                        {
                            // On any exception the transaction is rolled back. ExcMessage then
                            // joins the exception message and any inner exception message with
                            // AppManager.NewLine, and the user sees only the generic text.
                            tx.Rollback();
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "InsertJournalDetails")
                    {
                        Hash[Globals.Common.CRUDMode] = pMode;
                        IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_Journal);
                        // The variable is named tblJournal but holds a TblJournaldetail. This
                        // branch mirrors the header branch, keyed on JournaldetailPid.
                        TblJournaldetail tblJournal = (TblJournaldetail)GetEntity(new TblJournaldetail(), true);

                        NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                        NHibernate.ITransaction tx = null;
                        try
                        {
                            tx = session.BeginTransaction();
                            if (pMode == Enums.CRUDMode.Save || pMode == Enums.CRUDMode.Update)
                            {
                                // For details the duplicate check produces the AccountCode message
                                // instead of the Journal Code one.
                                if (iDao.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    this.Message = "AccountCode Already Exsited.";
                                    this.ExcMessage = "AccountCode Already Exsited.";
                                    this.ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (pMode == Enums.CRUDMode.Save)
                                session.Save(tblJournal);
                            else if (pMode == Enums.CRUDMode.Update)
                                session.Update(tblJournal, tblJournal.JournaldetailPid);
                            if (pMode == Enums.CRUDMode.OverWrite)
                                session.SaveOrUpdate(tblJournal);
                            tx.Commit();
                            this.Message = pMode == Enums.CRUDMode.Save ? "Journal Saved  Successfully." : "Journal  Updated Successfully.";
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            // The detail audit passes the parent JournalPid as its fourth
                            // argument, which ties the entry to its header.
                            EasyPay.Core.AuditController.WriteAudit(tblJournal.JournaldetailPid.ToString(), tblJournal.Accountingcode, tblJournal.Description, tblJournal.JournalFid.JournalPid.ToString(), pMode, Core.AuditController.AuditTypes.Journal_Entry_Format_Designer_Details);
                        }
                        catch (Exception ex)
                        {
                            tx.Rollback();
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load the data from the database.
        /// </summary>
        /// <param name="pData">IDictionary object with parameters.</param>
        void IModel.Load(object pData)
        {
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                Hash = pData as HybridDictionary;
                // SQLType selects go through the M_Journal DAO, except SelectAllTblJournal, which
                // uses the BaseQuery DAO.
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.SQLType)
                {
                    if (ValueConverter.Str(Hash["QueryName"]) == "SelectAllJournal")
                    {
                        IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_Journal);
                        // SelectAllJournal uses SelectDataSet, while the three detail queries
                        // below share SelectData and differ only by the QueryName in Hash.
                        this.DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "SelectAllJournaldetail" || ValueConverter.Str(Hash["QueryName"]) == "SelectAllJournaldetailNotProcessed" || ValueConverter.Str(Hash["QueryName"]) == "SelectJournaldetailByid")
                    {
                        IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_Journal);
                        this.DataSource = iDao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "SelectAllTblJournal")
                    {
                        IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.BaseQuery);
                        // The BaseQuery result is cast to a DataSet, and only its "EM_M_Journal"
                        // table is returned.
                        System.Data.DataSet ds = (System.Data.DataSet)iDao.SelectObject(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.DataSource = ds.Tables["EM_M_Journal"];
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    // This check runs after whichever SQL branch ran. Any DAO message replaces the
                    // result with the generic text and Error, while ExcMessage keeps the raw text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Unable to process the request. Please contact software support.";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.NHType)
                {
                    if (ValueConverter.Str(Hash["QueryName"]) == "SelectJournalByid")
                    {
                        // session.Load fills the new instance for the given JournalPid. Evict then
                        // detaches it, so later changes to the returned object are not tracked or
                        // flushed by this session.
                        NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                        TblJournal TblJournal= new TblJournal();
                        try
                        {
                            session.Load(TblJournal, ValueConverter.Int(Hash[Globals.Common.JournalPid]));
                            this.DataSource = TblJournal;
                            session.Evict(TblJournal);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "SelectBillCycleByid")
                    {
                        NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                        TblJournaldetail TblJournaldetail = new TblJournaldetail();
                        try
                        {
                            session.Load(TblJournaldetail, ValueConverter.Int(Hash[Globals.Common.JournaldetailPid]));
                            this.DataSource = TblJournaldetail;
                            session.Evict(TblJournaldetail);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                       
                    }
                }
                else if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.STType)
                {
                    // STType needs no database. It builds one table named JournalVoucherType with
                    // twelve rows in fixed order, ending with "Others". Each row's ID and Name
                    // hold the same value.
                    DataSet ds = new DataSet();

                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add(Globals.Common.ID, typeof(string));
                    dataTable.Columns.Add(Globals.Common.Name, typeof(string));
                    dataTable.TableName = "JournalVoucherType";

                    DataRow dataRow;
                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Receipt;
                    dataRow[Globals.Common.Name] = Globals.Common.Receipt;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Payment;
                    dataRow[Globals.Common.Name] = Globals.Common.Payment;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Journal;
                    dataRow[Globals.Common.Name] = Globals.Common.Journal;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Salary;
                    dataRow[Globals.Common.Name] = Globals.Common.Salary;
                    dataTable.Rows.Add(dataRow);


                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.CreditNote;
                    dataRow[Globals.Common.Name] = Globals.Common.CreditNote;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Sales;
                    dataRow[Globals.Common.Name] = Globals.Common.Sales;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Debitnote;
                    dataRow[Globals.Common.Name] = Globals.Common.Debitnote;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Purchase;
                    dataRow[Globals.Common.Name] = Globals.Common.Purchase;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Employeecontract;
                    dataRow[Globals.Common.Name] = Globals.Common.Employeecontract;
                    dataTable.Rows.Add(dataRow);


                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.CostCenter;
                    dataRow[Globals.Common.Name] = Globals.Common.CostCenter;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = Globals.Common.Contra;
                    dataRow[Globals.Common.Name] = Globals.Common.Contra;
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow[Globals.Common.ID] = "Others";
                    dataRow[Globals.Common.Name] = "Others";
                    dataTable.Rows.Add(dataRow);
                    ds.Tables.Add(dataTable); 
                    this.DataSource = ds;
                    this.ResultType = Enums.Result.Success;
                }
            }
        }

        /// <summary>
        /// Deletion method used to delete the record.
        /// </summary>
        /// <param name="pData">IDictionary object with parameters.</param>
        void IModel.Delete(object pData)
        {
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                Hash = pData as HybridDictionary;
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.NHType)
                {
                    // The transaction stays null until a recognised QueryName begins one.
                    NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction tx = null;
                    if (ValueConverter.Str(Hash["QueryName"]) == "DeleteJournal")
                    {
                        try
                        {
                            tx = session.BeginTransaction();
                            // The key is converted to an int with ValueConverter.Int before it is
                            // appended to the HQL, so a header is deleted by its JournalPid alone.
                            session.Delete("from TblJournal where JournalPid =" + ValueConverter.Int(Hash[Globals.Common.JournalPid]));
                            tx.Commit();
                            this.Message = "Journal Deleted successfully.";
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            // The delete audit records the key as it appears in Hash, with empty
                            // code and name.
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[Globals.Common.JournalPid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Journal_Entry_Format_Designer);
                        }
                        catch (Exception ex)
                        {
                            tx.Rollback();
                            this.Message = "Unable to process the request. Please contact software support.";
                            // Here ExcMessage has the fixed suffix "Delete Journal" instead of the
                            // inner exception text that the other branches use.
                            this.ExcMessage = ex.Message + "Delete Journal";
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "DeleteJournaldetail")
                    {
                        try
                        {
                            tx = session.BeginTransaction();
                            session.Delete("from TblJournaldetail where JournaldetailPid=" + ValueConverter.Int(Hash[Globals.Common.JournaldetailPid]));
                            tx.Commit();
                            this.Message = "Journal Deleted successfully.";
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[Globals.Common.JournaldetailPid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Journal_Entry_Format_Designer_Details);
                        }
                        catch (Exception ex)
                        {
                            tx.Rollback();
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
                else if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.SQLType)
                {
                    IDao iDao = null;
                    // Deleting journal rights first asks the M_Journal DAO whether accounts still
                    // use them. If they do, it returns an Alert with JournalAccountsExistsMsg and
                    // deletes nothing. Otherwise the BaseQuery DAO performs the delete.
                    if (ValueConverter.Str(Hash["QueryName"]) == "DeleteJournalRights")
                    {
                        iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_Journal);
                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = Globals.Common.JournalAccountsExistsMsg;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.BaseQuery);
                        iDao.DeleteData(Hash, out ExcMessage);
                        // The value returned by DeleteData is ignored. Success is judged only by
                        // whether ExcMessage is empty.
                        if (ExcMessage != string.Empty)
                        {
                            this.Message = "Unable to process the request. Please contact software support.";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        this.Message = Globals.Common.DeleteMessage;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion
    }
}
