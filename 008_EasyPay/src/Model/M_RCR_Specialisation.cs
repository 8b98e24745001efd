/*
 * Maps specialisation records between a HybridDictionary of form values and the
 * TblRcrSpecialisation entity, exposing create, update, overwrite, load and delete through the
 * explicit IModel members. Save, Create and Update all funnel into InsertUpdate with a different
 * CRUDMode, which builds the entity through PopulateDomain and writes it on the current NHibernate
 * session inside a transaction. Lists and deletions go through the DAO that ObjectFactory resolves
 * by name, while a single record is loaded straight from the session. Each call stores its input
 * in Hash and reports through Message, ExcMessage, ResultType and DataSource instead of return
 * values, so those members hold the outcome after the call.
 */
using System;
using System.Web;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_RCR_Specialisation : ModelBase, IModel
    {
        public M_RCR_Specialisation()
            : base()
        {
        }

        #region IModel Members

        /// <summary>
        /// OverWrite skips the duplicate-id check in InsertUpdate and writes with SaveOrUpdate, so
        /// it can insert or replace a row; its success message is UPDATEMSG either way.
        /// </summary>
        void IModel.Save(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save mode runs the duplicate-id check and then inserts with session.Save, reporting
        /// ADDEDMSG on success.
        /// </summary>
        void IModel.Create(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Save);
        }

        void IModel.Update(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies form values from Hash into a TblRcrSpecialisation, so Hash must already hold the
        /// current input, which InsertUpdate sets before calling. The id is copied only when
        /// CreateNew is true, the company always comes from Users.CompanyID rather than from the
        /// form, and the master link is always cleared. Inputs of any other type come back
        /// unchanged.
        /// </summary>
        private object PopulateDomain(object oInputs, bool CreateNew)
        {
            if (oInputs is TblRcrSpecialisation)
            {
                var objRCBU = (TblRcrSpecialisation)oInputs;
                if (CreateNew == true)
                {
                    objRCBU.SpecialisationPid = ValueConverter.Int(Hash["SPLPID"]);
                }
                objRCBU.SpldisplayName = ValueConverter.Str(Hash["SPLDISPLAYNAME"]);
                objRCBU.CompanyFid = Users.CompanyID;
                objRCBU.MasterSpecialisationFid = null;
            }

            return oInputs;
        }

        private void InsertUpdate(object oInputs, Enums.CRUDMode scrudMode)
        {
            // check if inpput is of type hybrid dictionary
            if (oInputs is HybridDictionary)
            {
                // Kept in the shared Hash because PopulateDomain and the DAO both read this same
                // dictionary.
                Hash = (HybridDictionary)oInputs;
                // Only FLAG "I" does any work here; any other flag leaves Message, ExcMessage and
                // ResultType untouched.
                if (ValueConverter.Str(Hash["FLAG"]) == "I")
                {
                    // Add the crudmode 
                    Hash["CRUDMODE"] = scrudMode;
                    // create transaction
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Specialisation");
                    // CRUDMODE was written into Hash just above so CheckRecordExist can tell which
                    // kind of write it is checking. The entity is built with CreateNew true on
                    // every path, so its id always comes from SPLPID.
                    var objRCBU = (TblRcrSpecialisation)PopulateDomain(new TblRcrSpecialisation(), true);
                    //get the session
                    var objSession = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {
                        // Start Transaction
                        trans = objSession.BeginTransaction();
                        //See if ID already exists
                        if (scrudMode == Enums.CRUDMode.Save || scrudMode == Enums.CRUDMode.Update)
                            if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                            {
                                // A clash on the id under Save or Update ends the call as an Alert
                                // before anything is written; OverWrite never reaches this check.
                                Message = M_RCR_Specialisation.MessageText.IDEXISTS;
                                ExcMessage = M_RCR_Specialisation.MessageText.IDEXISTS;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        if (scrudMode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objRCBU);
                        }
                        else if (scrudMode == Enums.CRUDMode.Update)
                        {
                            // Update passes the id explicitly, so NHibernate treats this freshly
                            // built instance as the persistent row with that key.
                            objSession.Update(objRCBU, objRCBU.SpecialisationPid);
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
                        // Any failure in the writes or the commit rolls the transaction back and
                        // joins the exception text and, when present, the inner exception text in
                        // ExcMessage, separated by AppManager.NewLine.
                        trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ConstantMessages.ERRORSAVEMSG;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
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
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Specialisation");
                    // DDLLIST, GRIDLIST and LSTDDL take the same path: the DAO gets the whole Hash
                    // and picks the query from RETALL. Any other RETALL under FLAG "R" leaves the
                    // result members unchanged.
                    if (ValueConverter.Str(Hash["RETALL"]) == "DDLLIST")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // The DAO signals failure through a non-empty ExcMessage rather than an
                        // exception, so the Success set just above is overwritten with Error here.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = ConstantMessages.ERRORDISPMSG;
                            ResultType = Enums.Result.Error;
                        }

                    }
                    if (ValueConverter.Str(Hash["RETALL"]) == "GRIDLIST")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = ConstantMessages.ERRORDISPMSG;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash["RETALL"]) == "LSTDDL")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = ConstantMessages.ERRORDISPMSG;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
                else if (ValueConverter.Str(Hash["FLAG"]) == "I" && ValueConverter.Str(Hash["RETALL"]) == "SINGLE")
                {
                    //get the session
                    var objSession = NHibernateHttpModule.CurrentSession;
                    var objKUP = new TblRcrSpecialisation();
                    try
                    {
                        // Load fills the given instance with the row whose key is SPLPID; Evict
                        // then detaches it, so later changes made through DataSource are not
                        // flushed by the session.
                        objSession.Load(objKUP, ValueConverter.Int(Hash["SPLPID"]));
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
        /// Delete acts only on FLAG "R". CRUDMODE is set to Delete so CheckRecordExist answers for
        /// deletion, and a true answer stops the call with the IDNOTEXISTS alert before anything is
        /// removed.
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
                    var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Specialisation");
                    // See if id already exists
                    if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = EasyPay.Model.M_RCR_Specialisation.MessageText.IDNOTEXISTS;
                        ExcMessage = EasyPay.Model.M_RCR_Specialisation.MessageText.IDNOTEXISTS;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    int iRowAffected = 0;
                    iRowAffected = objDAO.DeleteData(Hash, out ExcMessage);
                    // DeleteData returns the affected row count; only a negative value counts as
                    // failure, so zero rows still report DELETEDMSG.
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
