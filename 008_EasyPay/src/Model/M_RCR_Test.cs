/*
 * Handles test records (TblRcrTest) from a HybridDictionary of form values and writes audit
 * entries for feedback when the request carries a role type. Save, Create and Update go through
 * InsertUpdate, whose FLAG "I" path builds the entity with PopulateDomain and writes it on the
 * NHibernate session inside a transaction, and whose FLAG "R" path hands the dictionary to the
 * DAO_RCR_Test object for insert or update. Load reads lists through either the test DAO or the
 * illustrations DAO, or one entity from the session, and Delete goes through the test DAO. Results
 * come back through Message, ExcMessage, ResultType and DataSource, with Hash keeping the last
 * input.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Xml.XPath;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_RCR_Test : ModelBase, IModel
    {
        public M_RCR_Test()
            : base()
        {
        }

        #region IModel Members

        /// <summary>
        /// OverWrite bypasses the id check on the FLAG "I" path; on the FLAG "R" path the mode only
        /// reaches the audit entry.
        /// </summary>
        void IModel.Save(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Save);
        }

        void IModel.Update(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblRcrTest from Hash, which must be set first. Every field, Inactive included,
        /// is copied only when CreateNew is true, so with false the entity comes back exactly as
        /// passed in.
        /// </summary>
        private object PopulateDomain(object oInputs, bool CreateNew)
        {
            if (oInputs is TblRcrTest)
            {
                var objRCBU = (TblRcrTest)oInputs;
                if (CreateNew == true)
                {
                    objRCBU.TestPid = ValueConverter.Int(Hash["TESTPID"]);
                    objRCBU.Title = ValueConverter.Str(Hash["TITLE"]);
                    objRCBU.Description = ValueConverter.Str(Hash["DESCRIPTION"]);
                    objRCBU.Inactive = ValueConverter.Bool(Hash["INACTIVE"]);
                }
            }

            return oInputs;
        }

        private void InsertUpdate(object oInputs, Enums.CRUDMode scrudMode)
        {
            // check if inpput is of type hybrid dictionary
            if (oInputs is HybridDictionary)
            {
                Hash = (HybridDictionary)oInputs;
				IDao objDAO;
				TblRcrTest objRCBU;
				ISession objSession;
				ITransaction trans;
                // FLAG "I" and FLAG "R" are tested as separate ifs, but since neither path changes
                // FLAG, at most one of them runs.
                if (ValueConverter.Str(Hash["FLAG"]) == "I")
                {
                    // Add the crudmode 
                    Hash["CRUDMODE"] = scrudMode;
                    // create transaction
                    objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                    // CRUDMODE written just above tells CheckRecordExist which write it is
                    // checking; the entity always takes its id from TESTPID.
                    objRCBU = (TblRcrTest)PopulateDomain(new TblRcrTest(), true);
                    //get the session
                    objSession = NHibernateHttpModule.CurrentSession;
                    trans = null;
                    try
                    {
                        // Start Transaction
                        trans = objSession.BeginTransaction();
                        //See if ID already exists
                        if (scrudMode == Enums.CRUDMode.Save || scrudMode == Enums.CRUDMode.Update)
                            if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                            {
                                // A clash under Save or Update ends as an Alert before any write;
                                // OverWrite skips this check.
                                Message = M_RCR_Test.MessageText.IDEXISTS;
                                ExcMessage = M_RCR_Test.MessageText.IDEXISTS;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        if (scrudMode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objRCBU);
                        }
                        else if (scrudMode == Enums.CRUDMode.Update)
                        {
                            objSession.Update(objRCBU, objRCBU.TestPid);
                        }
                        if (scrudMode == Enums.CRUDMode.OverWrite) objSession.SaveOrUpdate(objRCBU);
                        trans.Commit();
                        // Only Save reports ADDEDMSG; Update and OverWrite both report UPDATEMSG.
                        Message = (scrudMode == Enums.CRUDMode.Save) ? ConstantMessages.ADDEDMSG : ConstantMessages.UPDATEMSG;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the writes or the commit rolls back and joins the
                        // exception and inner exception messages in ExcMessage.
                        trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ConstantMessages.ERRORSAVEMSG;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                    // NEWRCRTEST always checks as a Save, whatever mode the caller used, before
                    // inserting through the DAO.
                    if (ValueConverter.Str(Hash["RETALL"]) == "NEWRCRTEST")
                    {
                        //// Add the crudmode 
                        Hash["CRUDMODE"] = Enums.CRUDMode.Save;
                        //See if ID already exists
                        if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = M_RCR_Test.MessageText.IDEXISTS;
                            ExcMessage = M_RCR_Test.MessageText.IDEXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // Whatever InsertData returns becomes DataSource and, turned into a
                        // string, the record id of the audit entry below.
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = ValueConverter.IsEmpty(ExcMessage) ? ConstantMessages.ADDEDMSG : ConstantMessages.ERRORSAVEMSG;
                        ResultType = ValueConverter.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
						// Audits follow only a write that left ExcMessage equal to string.Empty:
						// ROLETYPE "2" records employee feedback, "4" records trainer feedback,
						// and any other value writes none. The entry carries TITLE, AUDITSUBJECT
						// followed by DESCRIPTION, and the caller's scrudMode rather than the
						// CRUDMODE placed in Hash.
						if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ROLETYPE"]) == "2")
							AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["TITLE"]), ConstantMessages.AUDITSUBJECT + ValueConverter.Str(Hash["DESCRIPTION"]), null, scrudMode, AuditController.AuditTypes.Feedback_From_Employee);
						else if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ROLETYPE"]) == "4")
							AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["TITLE"]), ConstantMessages.AUDITSUBJECT + ValueConverter.Str(Hash["DESCRIPTION"]), null, scrudMode, AuditController.AuditTypes.Feedback_From_Trainer);
					}
                    else if (ValueConverter.Str(Hash["RETALL"]) == "UPDSSNUPD")
                    {
                        //// Add the crudmode 
                        Hash["CRUDMODE"] = Enums.CRUDMode.Save;
                        // UPDSSNUPD writes through UpdateData with no existence check and discards
                        // its return value, so only ExcMessage decides the outcome; the audit id
                        // comes from TESTPID instead of a DAO result.
                        objDAO.UpdateData(Hash, out ExcMessage);
						Message = ValueConverter.IsEmpty(ExcMessage) ? ConstantMessages.UPDATEMSG : ConstantMessages.ERRORSAVEMSG;
						ResultType = ValueConverter.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
						if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ROLETYPE"]) == "2")
							AuditController.WriteAudit(ValueConverter.Str(Hash["TESTPID"]), ValueConverter.Str(Hash["TITLE"]), ConstantMessages.AUDITSUBJECT + ValueConverter.Str(Hash["DESCRIPTION"]), null, scrudMode, AuditController.AuditTypes.Feedback_From_Employee);
						else if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ROLETYPE"]) == "4" && ExcMessage == string.Empty)
							AuditController.WriteAudit(ValueConverter.Str(Hash["TESTPID"]), ValueConverter.Str(Hash["TITLE"]), ConstantMessages.AUDITSUBJECT + ValueConverter.Str(Hash["DESCRIPTION"]), null, scrudMode, AuditController.AuditTypes.Feedback_From_Trainer);
					}
                }
            }
        }

        void IModel.Load(object oInputs)
        {
            // check if input is of hybrid dictionary type
            if (oInputs is HybridDictionary)
            {
                // store the hash
                Hash = (HybridDictionary)oInputs;
                // condition to execute
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                    // TESTLIST, EDITLIST and APPROVELIST all go to the test DAO, which picks the
                    // query from RETALL in Hash.
                    if (ValueConverter.Str(Hash["RETALL"]) == "TESTLIST" || ValueConverter.Str(Hash["RETALL"]) == "EDITLIST" || ValueConverter.Str(Hash["RETALL"]) == "APPROVELIST")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["RETALL"]) == "RCRTESTLIST")
                    {
                        // RCRTESTLIST is served by the illustrations DAO, given the same Hash.
                        var objPAT = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestIllustrations");
                        DataSource = objPAT.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Both list branches share this check: a non-empty ExcMessage from the DAO
                    // turns the earlier Success into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["FLAG"]) == "I" && ValueConverter.Str(Hash["RETALL"]) == "EDITLIST")
                {
                    //get the session
                    var objSession = NHibernateHttpModule.CurrentSession;
                    var objKUP = new TblRcrTest();
                    try
                    {
                        // FLAG "I" with EDITLIST loads one test by TESTPID into a new instance;
                        // Evict then detaches it so changes made through DataSource are not
                        // flushed by the session.
                        objSession.Load(objKUP, ValueConverter.Int(Hash["TESTPID"]));
                        DataSource = objKUP;
                        objSession.Evict(objKUP);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletion runs only for FLAG "R"; with CRUDMODE set to Delete, a true CheckRecordExist
        /// stops the call with the IDNOTEXISTS alert before anything is removed.
        /// </summary>
        void IModel.Delete(object oInputs)
        {
            // check if inpput is of type hybrid dictionary
            if (oInputs is HybridDictionary)
            {
                Hash = (HybridDictionary)oInputs;
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    // Add the crudmode 
                    Hash["CRUDMODE"] = Enums.CRUDMode.Delete;
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                    // See if id already exists
                    if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = EasyPay.Model.M_RCR_Test.MessageText.IDNOTEXISTS;
                        ExcMessage = EasyPay.Model.M_RCR_Test.MessageText.IDNOTEXISTS;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    int iRowAffected = 0;
                    iRowAffected = objDAO.DeleteData(Hash, out ExcMessage);
                    // A negative row count from DeleteData counts as failure and skips the audit;
                    // zero rows still report DELETEDMSG.
                    if (iRowAffected < 0)
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                        return;
                    }
					Message = ConstantMessages.DELETEDMSG;
					ResultType = Enums.Result.Success;
					// The delete audit is chosen by ROLETYPE as in InsertUpdate, but carries no
					// title or description and does not look at ExcMessage.
					if (ValueConverter.Str(Hash["ROLETYPE"]) == "2")
						AuditController.WriteAudit(ValueConverter.Str(Hash["TESTPID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Feedback_From_Employee);
					else if (ValueConverter.Str(Hash["ROLETYPE"]) == "4")
						AuditController.WriteAudit(ValueConverter.Str(Hash["TESTPID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Feedback_From_Trainer);
				}
            }
        }

        #endregion
    }
}
