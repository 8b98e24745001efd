/*
 * Stores and reads question-group records, using the same Hash-driven dispatch as the question
 * model but with a single DAO name, SProcTableScreenData, throughout. Create, Update and Save
 * become CRUD modes of one private Save. That Save maps Hash onto a TblQuestiongroup and writes it
 * in an NHibernate transaction, after a duplicate check for Save and Update. Load serves screen
 * lists through SelectData, or a single detached entity. Delete removes by key through HQL. Each
 * outcome is left in the inherited Message, ExcMessage, ResultType and DataSource instead of being
 * returned.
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
    public class M_QuestionGroup : ModelBase, IModel
    {
        #region Constructor

        public M_QuestionGroup()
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
        /// Fills a TblQuestiongroup from Hash, and only that type; anything else is returned
        /// unchanged. The key is set only when isInsert is true, which is the case for the call
        /// shown. The company is always taken from Users.CompanyID.
        /// </summary>
        private object Mapper(object input, bool isInsert)
        {
            if (input is TblQuestiongroup)
            {
                TblQuestiongroup domain = (TblQuestiongroup)input;
                if (isInsert)
                    domain.QuestiongroupPid = ValueConverter.Int(Hash[DefineModulePropert.QuestiongroupPid]);
                domain.CompanyFid = Users.CompanyID;
                domain.Questiongroupname = ValueConverter.Str(Hash[DefineModulePropert.Questiongroupname]);

                domain.Questiongroupdescription = ValueConverter.Str(Hash[DefineModulePropert.Questiongroupdescription]);
            }
            return input;
        }

        /// <summary>
        /// Acts only when input is a HybridDictionary whose DataFor is the model-layer value. The
        /// mode is written into Hash before the DAO receives it.
        /// </summary>
        private void Save(Object input, Enums.CRUDMode mode)
        {

            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    Hash[DefineModuleMethods.CRUDMode] = mode;
                    // The duplicate check uses the SProcTableScreenData DAO, the same one Load
                    // uses for screen lists.
                    IDao dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);

                    TblQuestiongroup domain = (TblQuestiongroup)Mapper(new TblQuestiongroup(), true);


                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // OverWrite bypasses CheckRecordExist. For Save and Update, a duplicate
                        // sets Alert and returns before any session write.
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Record Alredy Exists";
                                ExcMessage = "Record Alredy Exists";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // Save inserts, and Update updates by QuestiongroupPid. OverWrite leaves
                        // the insert-or-update choice to SaveOrUpdate and the identifier's
                        // mapping.
                        if (mode == Enums.CRUDMode.Save)
                            session.Save(domain);
                        else if (mode == Enums.CRUDMode.Update)
                            session.Update(domain, domain.QuestiongroupPid);
                        if (mode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(domain);
                        tx.Commit();
                        // Any mode but Save gives "Updated Successfully", OverWrite included.
                        Message = ((mode == Enums.CRUDMode.Save) ? "Saved " : "Updated ") + "Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception e)
                    {
                        // Rolls back. ExcMessage becomes the outer message, a new line, and then
                        // the inner message, or nothing after the new line if there is no inner
                        // exception.
                        tx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "Unable to save record in question";
                        ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                    }
                }
            }

        }

        void IModel.Load(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {

                    // The DAO is built before the name is checked, so it is created even when
                    // StoreProcedureName does not match.
                    IDao dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);


                    // Only the SProcTableScreenData name runs SelectData. Any other name leaves
                    // DataSource unchanged, and the error check then depends on the earlier
                    // ExcMessage.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == SProcTableScreenData)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Unable to load record from new question";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    // The single-entity load also requires StoreProcedureName to equal
                    // SProcTableScreenData. Without it, nothing is loaded and no result field
                    // changes.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == SProcTableScreenData)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblQuestiongroup domain = new TblQuestiongroup();
                        try
                        {
                            // Fills the new instance from the row keyed by QuestiongroupPid, then
                            // evicts it so edits to DataSource stay out of the session.
                            session.Load(domain, ValueConverter.Int(Hash[DefineModulePropert.QuestiongroupPid]));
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
        /// Removes by key only for model-layer requests; screen data does nothing.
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
                        // The HQL delete removes each TblQuestiongroup the query returns. The id
                        // is run through ValueConverter.Int before being concatenated, so a key of
                        // 7 produces a query ending in "= 7".
                        session.Delete("from TblQuestiongroup a where a.QuestiongroupPid = " + ValueConverter.Int(Hash[DefineModulePropert.QuestiongroupPid]));
                        tx.Commit();
                        Message = "Deleted Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception e)
                    {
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
