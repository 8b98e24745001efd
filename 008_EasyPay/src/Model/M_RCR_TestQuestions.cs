/*
 * Handles recruitment test question and answer records for callers that pass a HybridDictionary of
 * parameters through IModel. The dictionary is stored in Hash. Its ACTION entry chooses between
 * the NHibernate path ("Domain") and the DAO path ("Core"), and its CMD entry chooses the
 * operation and the DAO, which is created by name through ObjectFactory. Save, Create and Update
 * all run the private Save, each with its own CRUDMode. Nothing is returned: the outcome is left
 * in the inherited DataSource, Message, ExcMessage and ResultType members for the caller to read.
 * A source that is not a HybridDictionary leaves those members as they were.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using NHibernate;

namespace EasyPay.Model
{
    public class M_RCR_TestQuestions : ModelBase, IModel
    {
        #region Constructor and Destructor

        public M_RCR_TestQuestions()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Maps to OverWrite mode, which on the Domain path becomes a session SaveOrUpdate, so
        /// NHibernate decides between insert and update.
        /// </summary>
        void IModel.Save(System.Object source)
        {
            Save(source, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(System.Object source)
        {
            Save(source, Enums.CRUDMode.Save);
        }

        void IModel.Update(System.Object source)
        {
            Save(source, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies values from Hash onto a TblRcrTest. The key TestPid is taken from Hash["PK"] only
        /// when bInsert is true, while Title is written in both cases. A source of any other type
        /// is returned unchanged.
        /// </summary>
        private object SourceToDomainMapping(object source, bool bInsert)
        {
            if (source is EasyPayDomain.TblRcrTest)
            {
                EasyPayDomain.TblRcrTest DomainObject = (EasyPayDomain.TblRcrTest)source;
                if (bInsert)
                {
                    DomainObject.TestPid = ValueConverter.Int(Hash["PK"]);
                }
                DomainObject.Title = ValueConverter.Str(Hash["Title"]);
            }
            return source;
        }

        private void Save(System.Object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;

                if (ValueConverter.Str(Hash["ACTION"]) == "Domain")
                {
                    // The mode travels inside Hash, because Hash is the only input
                    // CheckRecordExist receives.
                    Hash["MODE"] = mode;

                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                    // Always mapped with bInsert true, so TestPid comes from Hash["PK"] in every
                    // mode, including Update, which passes it to the session as the identifier.
                    EasyPayDomain.TblRcrTest DomainObject = (EasyPayDomain.TblRcrTest)SourceToDomainMapping(new EasyPayDomain.TblRcrTest(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;

                    try
                    {
                        trans = session.BeginTransaction();
                        //Check Record Exist Before Insert or Update
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // A true result stops Save and Update with an Alert and "recordExist"
                            // in both messages, before anything is written. OverWrite mode skips
                            // this check.
                            if (idao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "recordExist";
                                ExcMessage = "recordExist";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(DomainObject);//Insert
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            session.Update(DomainObject, DomainObject.TestPid);//Update
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(DomainObject);//Insert or Update
                        }
                        trans.Commit();
                        // Any mode other than Save reports "recordUpdated", OverWrite included.
                        Message = mode == Enums.CRUDMode.Save ? "recordSaved" : "recordUpdated";
                        ExcMessage = String.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        // Rolling back keeps a failed insert or update from being committed. The
                        // message is the exception text, a newline, then the inner exception's
                        // text when there is one.
                        trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "exceptionOccurred";
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                    }
                }
                // Core path: each CMD value creates a DAO by name and makes one call on it, and
                // the call's return value becomes DataSource.
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_SAVE")
                    {
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                        DataSource = idao.InsertData(Hash, out ExcMessage);
                        Message = "savedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_UPDATE")
                    {
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        Message = "updatedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_OVERWRITE")
                    {
                        // CMD_OVERWRITE makes the same UpdateData call as CMD_UPDATE.
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        Message = "updatedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_INSERT")
                    {
                        // CMD_INSERT and CMD_OVERWRITEQUESTION use RecruitmentTestDAO rather than
                        // ApplicantTestQuestionsDAO.
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentTestDAO");
                        DataSource = idao.InsertData(Hash, out ExcMessage);
                        Message = "savedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_OVERWRITEQUESTION")
                    {
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentTestDAO");
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        Message = "updatedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_UPDATEANSWER" || ValueConverter.Str(Hash["CMD"]) == "CMD_UPDATEANSWERTEST")
                    {
                        // Both answer commands go to UpdateData on ApplicantTestResultsDAO.
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultsDAO");
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        Message = "updatedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    // When the DAO left text in ExcMessage, the Success set in the branch above is
                    // replaced with Error and "exceptionOccurred".
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Fills DataSource for the caller. Core commands read through ApplicantTestQuestionsDAO,
        /// and only CMD_GETLOAD_Q also has a Domain variant that loads an entity.
        /// </summary>
        void IModel.Load(System.Object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;

                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                    
                    // These three commands make the same SelectData call. CMD stays in Hash, which
                    // is the DAO's only input.
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETDETAILS")
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETANSWERSLIST")
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_Q")
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_A")
                    {
                        DataSet ds = idao.SelectDataSet(Hash, out ExcMessage);

                        if (ds != null)
                        {
                            // Tables are named by position, so the DAO must return at least seven
                            // tables in this order, or an index error is thrown before DataSource
                            // is set. A null DataSet skips the renaming and is still stored with
                            // Success.
                            ds.Tables[0].TableName = "GetAnswer";
                            ds.Tables[1].TableName = "AnswerFile";
                            ds.Tables[2].TableName = "RecruiterDetails";
                            ds.Tables[3].TableName = "CheckAttemptQuestion";
                            ds.Tables[4].TableName = "TestDetails";
                            ds.Tables[5].TableName = "TestTime";
                            ds.Tables[6].TableName = "GetCurrentQuestion";
                        }

                        DataSource = ds;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_C")
                    {
                        // ResultType becomes Success only when a DataSet came back; otherwise it
                        // keeps whatever value it already had.
                        DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        DataSet ds = (DataSet)DataSource;
                        if (ds != null)
                        {
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETRecruiterAnswer") 
                    {
                        idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                        DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        DataSet ds = (DataSet)DataSource;

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_QANDA")
                    {
                        DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage from any branch above turns the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["ACTION"]) == "Domain" && ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_Q")
                {
                    // Loads the TblRcrTest whose key is Hash["PK"] into a new instance and stores
                    // the entity itself, not a table, in DataSource.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblRcrTest DomainObject = new EasyPayDomain.TblRcrTest();
                    try
                    {
                        //Load=getReference; Get=getData
                        session.Load(DomainObject, ValueConverter.Int(Hash["PK"]));
                        DataSource = DomainObject;

                        //detach the domain object from the O-R(session) session
                        session.Evict(DomainObject);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        Message = "exceptionOccurred";
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only the Core action deletes. MODE is set to Delete in Hash before the existence check.
        /// CMD_DELETEAPPLICANTQUESTION uses RecruitmentTestDAO, and every other command uses
        /// ApplicantTestQuestionsDAO.
        /// </summary>
        void IModel.Delete(System.Object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    Hash["MODE"] = Enums.CRUDMode.Delete;
                    EasyPay.Model.DAO.IDao idao;

                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_DELETEAPPLICANTQUESTION")
                    {
                        idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentTestDAO");
                        // When CheckRecordExist returns true, the delete is refused with an Alert
                        // and "cannotDelete", and DeleteData is not called.
                        if (idao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "cannotDelete";
                            ExcMessage = "cannotDelete";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    else
                    {
                        idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestQuestionsDAO");
                        if (idao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "cannotDelete";
                            ExcMessage = "cannotDelete";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    int r = 0;
                    r = idao.DeleteData(Hash, out ExcMessage);
                    // A negative count from DeleteData means failure; zero or any positive count
                    // is reported as success.
                    if (r < 0)
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        Message = "recordDeletedSuccessfully";
                        ResultType = Enums.Result.Success;
                        // An audit entry is written only after a successful delete, and only when
                        // frmSrc names one of these two views. The audit type differs between
                        // them, and EmployeeID from Hash is passed as the first argument.
                        if (ValueConverter.Str(Hash["frmSrc"]) == "frmEmployeeView")
                        {
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["EmployeeID"]), string.Empty, string.Empty, null, EasyPay.Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Test_Details_From_Employee);
                        }
                        else if (ValueConverter.Str(Hash["frmSrc"]) == "frmTrainerView")
                        {
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["EmployeeID"]), string.Empty, string.Empty, null, EasyPay.Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Test_Details_From_Trainer);
                        }
                    }
                } 
            }
        }

        #endregion
    }
}
