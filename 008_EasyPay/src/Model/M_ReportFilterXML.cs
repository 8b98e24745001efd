/*
 * Stores and reads report filter XML through the DAO kept under REPORTFILTERXML, using a
 * HybridDictionary held in the shared Hash field. Save inserts for the SAVE selector and updates
 * for UPDATE, setting Success first and then replacing it with the DAO's message when one comes
 * back. Load answers LOADXML and CHECKXMLEXIST with the same SelectData call. Delete runs for the
 * DELETE selector and reports Success only when ExcMessage is exactly empty. Every path requires
 * the OPERATION entry to equal INSERT_OPERATION.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    public class M_ReportFilterXML : ModelBase, IModel
    {
        #region Constructors

        public M_ReportFilterXML()
            : base()
        {
        }
        #endregion

        void IModel.Save(object c)
        {
            // Save picks insert or update from the SELECTOR entry, so the mode passed here does
            // not change which write runs.
            Save(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        private object GetData(object c, bool IsNew)
        {

            return c;
        }
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    // All three entry points resolve this same DAO key.
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.REPORTFILTERXML);
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.SAVE)
                    {
                        // DataSource gets InsertData's return value. Success and the SAVE message
                        // hold only until the ExcMessage check below.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.Message = Constants.SAVE;
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.UPDATE)
                    {
                        // Same pattern as the insert, using UpdateData and the UPDATE message.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = Constants.UPDATE;
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // On failure the DAO's own text becomes Message, instead of
                        // CHECK_FOR_ERROR as in Load.
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;

                    }
                }
            }

            
        }

        /// <summary>
        /// Load method for <see cref="M_ReportFilterXML"/> class
        /// </summary>
        /// <param name="c">A free object (or null)</param>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.REPORTFILTERXML);
                    // Loading the XML and checking whether it exists run the same SelectData call,
                    // so the DAO tells them apart through the dictionary.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.LOADXML)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.CHECKXMLEXIST)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    
                    // Any DAO message overrides the Success set by either branch.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.CHECK_FOR_ERROR;
                        this.ResultType = Enums.Result.Error;

                    }
                }
            }

        }
        /// <summary>
        /// Delete operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.REPORTFILTERXML);
                    // Only the DELETE selector triggers a delete; other selectors return without
                    // setting a result.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.DELETE)
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        // The test is against string.Empty exactly. A null ExcMessage falls
                        // through to the error path, leaving Message null.
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = Constants.DELETE;
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        // The DAO's message is shown directly as Message on failure.
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
