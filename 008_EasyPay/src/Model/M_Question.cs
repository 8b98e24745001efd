/*
 * Stores and reads question records, either through the current NHibernate session or through a
 * DAO built by name, depending on the request dictionary the caller passes in. Each IModel entry
 * point takes a HybridDictionary, keeps it in the inherited Hash and branches on its DataFor key.
 * The model-layer value maps Hash onto a TblQuestion entity. The screen value runs a DAO
 * selection. Create, Update and Save all go through one private Save that differs only in CRUD
 * mode. Nothing is returned: outcomes land in the inherited Message, ExcMessage, ResultType and
 * DataSource, which the caller reads after the call.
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
    /// <summary>
    /// The IModel members are implemented explicitly, so they can be called only through an IModel
    /// reference, not through an M_Question variable.
    /// </summary>
    public class M_Question : ModelBase, IModel
    {
        //M_Question
        #region Constructor

        public M_Question()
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
        /// Copies values from Hash onto a TblQuestion and passes any other type back untouched. The
        /// key is copied only when isInsert is true, and the one caller shown passes true. The
        /// company always comes from Users.CompanyID, never from Hash.
        /// </summary>
        private object Mapper(object input, bool isInsert)
        {
            if (input is TblQuestion)
            {
                TblQuestion domain = (TblQuestion)input;
                if (isInsert)
                    domain.QuestionPid = ValueConverter.Int(Hash[DefineModulePropert.QuestionPid]);
                domain.CompanyFid = Users.CompanyID;
                // Sets the key on the existing associated group object instead of replacing that
                // object. A new TblQuestion must therefore already hold a QuestiongroupFid
                // instance, or this line throws before any transaction opens.
                domain.QuestiongroupFid.QuestiongroupPid = ValueConverter.Int(Hash[DefineModulePropert.QuestiongroupFidQuestiongroupPid]);

                domain.Questionname = ValueConverter.Str(Hash[DefineModulePropert.Questionname]);

                domain.Questiondescription = ValueConverter.Str(Hash[DefineModulePropert.Questiondescription]);
            }
            return input;
        }

        /// <summary>
        /// Acts only when input is a HybridDictionary whose DataFor is the model-layer value. Any
        /// other input returns without touching Message or ResultType.
        /// </summary>
        private void Save(Object input, Enums.CRUDMode mode)
        {

            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    Hash[DefineModuleMethods.CRUDMode] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(BussLayerStoreProcClass);

                    // The entity is mapped outside the try block, so a conversion failure here
                    // escapes to the caller instead of being turned into an Error result.
                    TblQuestion domain = (TblQuestion)Mapper(new TblQuestion(), true);


                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // Only Save and Update ask CheckRecordExist; OverWrite skips the check. A
                        // true result sets Alert and returns before any write is issued.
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
                        // Save inserts, and Update updates under the explicit QuestionPid.
                        // OverWrite calls SaveOrUpdate, which lets NHibernate choose insert or
                        // update from the identifier according to its mapping.
                        if (mode == Enums.CRUDMode.Save)
                            session.Save(domain);
                        else if (mode == Enums.CRUDMode.Update)
                            session.Update(domain, domain.QuestionPid);
                        if (mode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(domain);
                        tx.Commit();
                        // Every mode except Save reports "Updated", so OverWrite produces "Updated
                        // Successfully".
                        Message = ((mode == Enums.CRUDMode.Save) ? "Saved " : "Updated ") + "Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception e)
                    {
                        // Rolls back and combines the exception texts. For example, an outer
                        // message "A" with an inner message "B" gives "A", a new line, then "B".
                        // With no inner exception the text ends right after the new line.
                        tx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "Unable to save record in question";
                        ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                    }
                }
            }

        }

        /// <summary>
        /// Screen data runs SelectData on a DAO chosen by the StoreProcedureName in Hash.
        /// Model-layer data loads a single TblQuestion by QuestionPid.
        /// </summary>
        void IModel.Load(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {

                    IDao dao = null;


                    // Both accepted names run the same steps with different DAOs. If
                    // StoreProcedureName matches neither name, no DAO runs, and the check below
                    // judges whatever ExcMessage already held.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == BussLayerStoreProcClass)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(BussLayerStoreProcClass);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == SProcTableScreenData)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from SelectData replaces the Success set above with
                    // Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Unable to load record from new question";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ModelLayerData)
                {
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == BussLayerStoreProcClass)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblQuestion domain = new TblQuestion();
                        try
                        {
                            // Load fills the supplied instance from the row with that key. Evict
                            // then detaches the instance from the session, so later edits to
                            // DataSource are not flushed back.
                            session.Load(domain, ValueConverter.Int(Hash[DefineModulePropert.QuestionPid]));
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
        /// Acts only on model-layer data. A screen-data request leaves every result field as it
        /// was.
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
                        // ISession.Delete with an HQL string deletes each TblQuestion the query
                        // returns. The key passes through ValueConverter.Int before it is
                        // appended, so a QuestionPid of 42 produces a query ending in "= 42".
                        session.Delete("from TblQuestion a where a.QuestionPid = " + ValueConverter.Int(Hash[DefineModulePropert.QuestionPid]));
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
