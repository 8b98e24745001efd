/*
 * Serves a course-related model for requests given as a HybridDictionary. In DAO mode, Save
 * inserts or updates through one DAO, and Load serves five select actions through the same DAO. In
 * NHibernate mode, Load fetches one TblCourse by id and detaches it. Delete calls CheckRecordExist
 * before deleting and answers with an Alert when that check returns true. Results come back
 * through the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

using NHibernate;
using NHibernate.Criterion;

using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_Trainer : ModelBase, IModel
    {
        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        public M_Trainer()
        {
        }

        void IModel.Save(object c)
        {
            // All three IModel write entry points share the private Save; the mode argument is not
            // read there.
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

        #endregion


        #region "Save(CRUD+) Methods"

        /// <summary>
        /// Copies course fields from the shared Hash onto a TblCourse. Any other object type is
        /// returned untouched.
        /// </summary>
        private object CreateObject(object obj, bool iCrElSv)
        {
            if ((obj is TblCourse))
            {
                TblCourse bObj = (TblCourse)obj;

                // The primary key is copied only when the flag is true, so a caller that passes
                // false leaves the entity's id as it was.
                if ((iCrElSv))
                {
                    bObj.CoursePid = ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]);
                }
                bObj.Coursecode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                bObj.Coursename = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                bObj.Coursedetails = ValueConverter.Str(Hash[StringTable.ResolveString(143296182)]);
                // The company key comes from the current user, Users.CompanyID, and never from the
                // request dictionary.
                bObj.CompanyFid = Users.CompanyID;
            }
            return obj;
        }

        /// <summary>
        /// Used to Save(CrElSv), Create(Cr only), Update(El only)
        /// </summary>
        private void Save(object c, Enums.CRUDMode pMode)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145214624));
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // The write results are not stored in DataSource; only Message and ResultType
                    // report the outcome.
                    if (action == StringTable.ResolveString(145214676))
                    {
                        dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (action == StringTable.ResolveString(145214110))
                    {
                        dao.UpdateData(Hash, out ExcMessage);
                    }
                    // Success requires ExcMessage to be exactly string.Empty. If neither action
                    // matched, this check judges whatever ExcMessage already held.
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.ResolveString(146574816);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region "Load Methods"

        /// <summary>
        /// Used to GetList, View (CrUmDe)
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145214624));
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // All five actions make the same SelectData call on the same DAO; Hash tells
                    // the DAO which data to return.
                    if (action == StringTable.ResolveString(145212095))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(145211567))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(144376187))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(145215255))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(145215378))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage sets Error with a generic message and returns at
                    // once.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // Only one action is served in NHibernate mode; others leave the result state
                    // unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblCourse setting = new EasyPayDomain.TblCourse();
                        try
                        {
                            // Fills the new TblCourse with the row whose id is the integer form of
                            // the id value in Hash.
                            session.Load(setting, ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]));
                            DataSource = setting;
                            // Detaching the entity keeps the session from tracking or flushing
                            // later changes made through DataSource.
                            session.Evict(setting);

                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = StringTable.ResolveString(143364489);
                            // Joins the outer and inner exception messages with
                            // AppManager.NewLine; the second part is empty when there is no inner
                            // exception.
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion

        #region "Delete Methods"

        /// <summary>
        /// Used to Delete Delete Alt records from the database
        /// </summary>
        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)))
                {
                    IDao dao =(IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145214624));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144424352))
                    {
                        // A true result from CheckRecordExist blocks the delete with an Alert.
                        // Otherwise DeleteData overwrites the check's ExcMessage, and success
                        // requires it to be exactly empty.
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                         {
                            Message = StringTable.ResolveString(145887125);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
