/*
 * Manages test illustration requests from a HybridDictionary, working on the TblRcrTest entity
 * through the NHibernate session and on rows through the DAO_RCR_TestIllustrations object.
 * InsertUpdate has two routes: FLAG "I" fills a TblRcrTest with PopulateDomain and writes it in a
 * transaction after an id check by the illustrations DAO, while FLAG "R" hands the whole
 * dictionary to that DAO for insert or update after a duplicate check. Load returns lists from the
 * same DAO or one entity from the session, and Delete goes through DAO_RCR_Test. Outcomes are
 * reported through Message, ExcMessage, ResultType and DataSource.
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
    public class M_RCR_TestIllustrations : ModelBase, IModel
    {
        public M_RCR_TestIllustrations()
            : base()
        {
        }

        #region IModel Members

        /// <summary>
        /// OverWrite skips the id check and uses SaveOrUpdate on the FLAG "I" path; the FLAG "R"
        /// path ignores the mode, so Save, Create and Update behave alike there.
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
        /// Only TESTPID depends on CreateNew; TITLE is always copied and no other TblRcrTest field
        /// is set, so the entity carries just the id and title from the form.
        /// </summary>
        private object PopulateDomain(object oInputs, bool CreateNew)
        {
            if (oInputs is TblRcrTest)
            {
                var objRCBU = (TblRcrTest)oInputs;
                if (CreateNew == true)
                {
                    objRCBU.TestPid = ValueConverter.Int(Hash["TESTPID"]);
                }
                objRCBU.Title = ValueConverter.Str(Hash["TITLE"]);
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
                if (ValueConverter.Str(Hash["FLAG"]) == "I")
                {
                    // Add the crudmode 
                    Hash["CRUDMODE"] = scrudMode;
                    // create transaction
                    objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestIllustrations");
                    // The id check below asks the illustrations DAO while the write goes to the
                    // TblRcrTest entity on the session; CRUDMODE set just above tells the DAO
                    // which write it is checking.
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
                                Message = M_RCR_TestIllustrations.MessageText.IDEXISTS;
                                ExcMessage = M_RCR_TestIllustrations.MessageText.IDEXISTS;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        if (scrudMode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objRCBU);
                        }
                        else if (scrudMode == Enums.CRUDMode.Update)
                        {
                            // Update passes TESTPID explicitly as the key of the row this freshly
                            // built instance stands for.
                            objSession.Update(objRCBU, objRCBU.TestPid);
                        }
                        if (scrudMode == Enums.CRUDMode.OverWrite) objSession.SaveOrUpdate(objRCBU);
                        trans.Commit();
                        // Only Save reports ADDEDMSG; Update and OverWrite report UPDATEMSG.
                        Message = (scrudMode == Enums.CRUDMode.Save) ? ConstantMessages.ADDEDMSG : ConstantMessages.UPDATEMSG;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // On any failure the transaction is rolled back and the exception and
                        // inner exception messages are joined in ExcMessage.
                        trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ConstantMessages.ERRORSAVEMSG;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestIllustrations");
                    // This route does not write CRUDMODE into Hash, so CheckRecordExist sees
                    // whatever CRUDMODE the caller supplied; a match ends with the DUPEXISTS alert
                    // before anything is written.
                    if (ValueConverter.Str(Hash["RETALL"]) == "NEWRCRTEST")
                    {
                        //See if ID already exists
                        if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                        {
							Message = M_RCR_TestIllustrations.MessageText.DUPEXISTS;
							ExcMessage = M_RCR_TestIllustrations.MessageText.DUPEXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // The insert result is passed on unchanged as DataSource.
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = ConstantMessages.ADDEDMSG;
                        ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(Hash["RETALL"]) == "UPDRCRTEST")
					{
						//See if ID already exists
						if (objDAO.CheckRecordExist(Hash, out ExcMessage))
						{
							Message = M_RCR_TestIllustrations.MessageText.DUPEXISTS;
							ExcMessage = M_RCR_TestIllustrations.MessageText.DUPEXISTS;
							ResultType = Enums.Result.Alert;
							return;
						}
						// UPDRCRTEST runs the same duplicate check before UpdateData, whose result
						// also becomes DataSource.
						DataSource = objDAO.UpdateData(Hash, out ExcMessage);
						Message = ConstantMessages.UPDATEMSG;
						ResultType = Enums.Result.Success;
					}
                    // The Success set in either branch becomes Error when the DAO left a message
                    // in ExcMessage.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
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
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestIllustrations");
                    // RCRTEST and RCRTESTLIST take the same path; the DAO chooses the query from
                    // RETALL in Hash.
                    if (ValueConverter.Str(Hash["RETALL"]) == "RCRTEST")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["RETALL"]) == "RCRTESTLIST")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["FLAG"]) == "I" && ValueConverter.Str(Hash["RETALL"]) == "RCRTESTLIST")
                {
                    //get the session
                    var objSession = NHibernateHttpModule.CurrentSession;
                    var objKUP = new TblRcrTest();
                    try
                    {
                        // FLAG "I" with RCRTESTLIST loads one TblRcrTest by TESTPID, and Evict
                        // then detaches it so edits made through DataSource are not flushed by the
                        // session; a failure becomes an Error with the exception text in
                        // ExcMessage.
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
        /// Delete sets CRUDMODE to Delete and calls DeleteData on the test DAO, not the
        /// illustrations DAO, with no existence check beforehand.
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
                    int iRowAffected = 0;
                    iRowAffected = objDAO.DeleteData(Hash, out ExcMessage);
                    // Only a negative row count counts as failure; zero rows still report
                    // DELETEDMSG.
                    if (iRowAffected < 0)
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = ConstantMessages.DELETEDMSG;
                    ResultType = Enums.Result.Success;
                }
            }
        }

        #endregion
    }
}
