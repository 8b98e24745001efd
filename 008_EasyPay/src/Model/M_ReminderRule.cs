/*
 * Saves and loads reminder rules through the DAO stored under M_REMINDER_RULE, using a
 * HybridDictionary kept in the shared Hash field. Save inserts for the SAVE selector and updates
 * for the UPDATE selector. It sets Success first and then replaces both the result and the message
 * with the DAO's own text when ExcMessage is non-empty. Load answers the EDIT and GRIDLOAD
 * selectors with the same SelectData call. The OPERATION entry must equal INSERT_OPERATION for any
 * of this to run.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_ReminderRule : ModelBase, IModel
    {
        #region Constructors

        public M_ReminderRule()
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.M_REMINDER_RULE);

                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.SAVE)
                    {
                        // DataSource gets InsertData's return value. Success and the SAVE message
                        // are provisional until the ExcMessage check below.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.Message = Constants.SAVE;
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.UPDATE)
                    {
                        // Same pattern as the insert, with UpdateData and the UPDATE message.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = Constants.UPDATE;
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // Unlike the Load error path, the raw DAO message is shown as Message
                        // instead of CHECK_FOR_ERROR.
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;

                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.M_REMINDER_RULE);
                    // EDIT and GRIDLOAD run the same SelectData query; other selectors leave
                    // DataSource unchanged.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.EDIT || ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.GRIDLOAD)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // Any DAO message overrides the Success set above.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.M_REMINDER_RULE);
                }
            }
        }
    }
}
