/*
 * Saves and reads appraisal questionnaire detail rows, which link a questionnaire, a designation
 * and a question with a weightage and sort order. The private Save has two paths chosen by
 * DataFor. The model-layer path maps Hash onto a TblAppraisalquestionnairedetails and writes it
 * through NHibernate with no duplicate check. The screen path hands Hash to a DAO named
 * "pr_TblAppraisalquestionnaire_Save" for insert or update. Load serves screen selections through
 * that DAO or SProcTableScreenData, or a single detached entity. Delete removes by key with HQL.
 * Results are reported through the inherited Message, ExcMessage, ResultType and DataSource.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Web;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    public class M_QuestionnaireDetails : ModelBase, IModel
    {
        #region Constructor

        public M_QuestionnaireDetails()
        {
        }

        #endregion

        #region IModel Members

        void IModel.Save(Object input)
        {
            Save(input, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object input)
        {
            Save(input, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object input)
        {
            Save(input, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Maps Hash onto a details entity: the detail key when isInsert is true, the company from
        /// Users.CompanyID, three association keys, and two numbers through ValueConverter.Dbl. Any
        /// other type is returned as given.
        /// </summary>
        private object Mapper(object input, bool isInsert)
        {
            if (input is TblAppraisalquestionnairedetails)
            {
                TblAppraisalquestionnairedetails domain = (TblAppraisalquestionnairedetails)input;
                if (isInsert)
                    domain.AppraisalquestionnairedetailsPid = ValueConverter.Int(Hash[DefineModulePropert.AppraisalquestionnairedetailsPid]);
                domain.CompanyFid = Users.CompanyID;
                // Each association key is written into an existing related object, so a new
                // details entity must already hold instances for AppraisalquestionnaireFid,
                // DesignationFid and QuestionFid, or mapping throws outside the transaction.
                domain.AppraisalquestionnaireFid.AppraisalquestionnairePid = ValueConverter.Int(Hash[DefineModulePropert.AppraisalquestionnaireFidAppraisalquestionnairePid]);

                domain.DesignationFid.DesignationPid = ValueConverter.Int(Hash[DefineModulePropert.DesignationFidDesignationPid]);

                domain.QuestionFid.QuestionPid = ValueConverter.Int(Hash[DefineModulePropert.QuestionFidQuestionPid]);

                domain.Questionweightage = ValueConverter.Dbl(Hash[DefineModulePropert.Questionweightage]);

                domain.Sortorder = ValueConverter.Dbl(Hash[DefineModulePropert.Sortorder]);
            }
            return input;
        }

        /// <summary>
        /// Model-layer requests write the entity directly. Screen requests call the DAO's
        /// InsertData or UpdateData with the raw Hash.
        /// </summary>
        private void Save(Object input, Enums.CRUDMode mode)
        {

            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    // Unlike the question models, this path never calls CheckRecordExist, so Save,
                    // Update and OverWrite all go straight to the session.
                    TblAppraisalquestionnairedetails domain = (TblAppraisalquestionnairedetails)Mapper(new TblAppraisalquestionnairedetails(), true);


                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // Save inserts, and Update uses the explicit
                        // AppraisalquestionnairedetailsPid. OverWrite calls SaveOrUpdate, which
                        // decides from the identifier per the mapping.
                        if (mode == Enums.CRUDMode.Save)
                            session.Save(domain);
                        else if (mode == Enums.CRUDMode.Update)
                            session.Update(domain, domain.AppraisalquestionnairedetailsPid);
                        if (mode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(domain);
                        tx.Commit();
                        // Every mode except Save is reported as "Updated Successfully".
                        Message = ((mode == Enums.CRUDMode.Save) ? "Saved " : "Updated ") + "Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception e)
                    {
                        // Rolls back. ExcMessage then holds the outer message, a new line, and the
                        // inner message when one exists.
                        tx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "Unable to save record in question";
                        ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {

                    // The DAO is created before the StoreProcedureName check, so it exists even
                    // when neither insert nor update is requested.
                    IDao dao = (IDao)ObjectFactory.CreateObject("pr_TblAppraisalquestionnaire_Save");

                    // StoreProcInsert calls InsertData and StoreProcUpdate calls UpdateData. Both
                    // set "Saved Successfully" first and rely on the check below to overturn it.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcInsert)
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        Message = "Saved Successfully";
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcUpdate)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = "Saved Successfully";
                        ResultType = Enums.Result.Success;
                    }
                    // Compares against string.Empty, so a null ExcMessage also counts as failure.
                    // On failure the DAO's own text becomes Message, replacing "Saved
                    // Successfully". If no name matched above, the earlier ExcMessage decides.
                    if (ExcMessage != string.Empty)
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }

        }

        /// <summary>
        /// Screen data selects through a DAO picked by name. Model-layer data loads one details
        /// entity by its key.
        /// </summary>
        void IModel.Load(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {


                    IDao dao = null;


                    // The literal DAO name and EditView take the same action, SelectData on the
                    // "pr_TblAppraisalquestionnaire_Save" DAO. Only SProcTableScreenData switches
                    // to another DAO.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == "pr_TblAppraisalquestionnaire_Save")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("pr_TblAppraisalquestionnaire_Save");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.EditView)
                    {

                        dao = (IDao)ObjectFactory.CreateObject("pr_TblAppraisalquestionnaire_Save");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == SProcTableScreenData)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage after selection turns the Success above into Error
                    // and returns.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Unable to load record from new question";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    // The single-entity load runs only when StoreProcedureName is the literal DAO
                    // name. Any other value leaves every result field unchanged.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == "pr_TblAppraisalquestionnaire_Save")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblAppraisalquestionnairedetails domain = new TblAppraisalquestionnairedetails();
                        try
                        {
                            // Loads by AppraisalquestionnairedetailsPid into the new instance,
                            // then evicts it so changes made to DataSource are not written back by
                            // the session.
                            session.Load(domain, ValueConverter.Int(Hash[DefineModulePropert.AppraisalquestionnairedetailsPid]));
                            DataSource = domain;
                            session.Evict(domain);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            Message = "Unable to load record from new question";
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete handles model-layer requests only, inside its own transaction.
        /// </summary>
        void IModel.Delete(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // HQL delete of each matching details row. The key is converted with
                        // ValueConverter.Int before concatenation, so a key of 15 produces a query
                        // ending in "= 15".
                        session.Delete("from TblAppraisalquestionnairedetails a where a.AppraisalquestionnairedetailsPid = " + ValueConverter.Int(Hash[DefineModulePropert.AppraisalquestionnairedetailsPid]));
                        tx.Commit();
                        Message = "Deleted Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception e)
                    {
                        // Rolls back. ExcMessage is built the same way as in Save: outer text, a
                        // new line, then any inner text.
                        tx.Rollback();
                        Message = "Unable to load record from new question";
                        ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }

            }

        }
        #endregion
    }
}
