/*
 * Handles learning attachment records. When "#task" is "#ModelManager", create, update and both
 * loads go through the DAO created under "P_LAEssentials"; when "#task" is "#ControlManager",
 * delete runs an NHibernate HQL delete in its own transaction. "#parameter" selects the DAO call,
 * and a non-empty ExcMessage afterwards replaces the result with a generic Error. Outcomes come
 * back through the inherited DataSource, Message, ExcMessage and ResultType members.
 */
using System;
using System.Collections.Specialized;

using NHibernate;


namespace EasyPay.Model
{
    public class M_LA_Attachement : ModelBase, IModel
    {
        public M_LA_Attachement()
        { }

        #region IModel Members

        void IModel.Save(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Update);
        }

        private object CTRL_M(object c, bool status)
        {
            return c;
        }

        /// <summary>
        /// mod is never read, so Save, Create and Update behave the same. "#parameter" alone
        /// decides between insert and update; any other value calls nothing and sets no result
        /// here.
        /// </summary>
        private void CRUD_M(object c, Enums.CRUDMode mod)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LAEssentials");
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#createParameter")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#updateParameter")
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LAEssentials");
                    // "#loadForm" and "#loadDocument" make the same SelectData call; any
                    // difference between them rests with the DAO, which receives #parameter in
                    // Hash.
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#loadForm")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#loadDocument")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the request's session from NHibernateHttpModule.CurrentSession and deletes the
        /// attachment whose iLearningAttachementId equals #laId converted by ValueConverter.Int.
        /// Success is reported only after the commit.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ControlManager")
                {
                    ISession orgSession = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = orgSession.BeginTransaction();
                        orgSession.Delete("from LearningAttachement where iLearningAttachementId = " + ValueConverter.Int(Hash["#laId"]));
                        transaction.Commit();
                        this.Message = "Deleted successfully";
                        this.ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception rolls back and reports Error. ExcMessage then holds the
                        // exception message followed by AppManager.NewLine and the inner
                        // exception's message, or nothing if there is no inner exception.
                        transaction.Rollback();
                        this.Message = "Error occured";
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

    }
}
