/*
 * Handles write, read and delete requests through a DAO created from the resolved name 145886604.
 * Each request comes as a HybridDictionary that is kept in the shared Hash field, must pass a gate
 * entry, and is routed by a mode entry. Results return through DataSource, Message, ResultType and
 * ExcMessage. Successful writes and deletes are audited as Special_Day_And_Milestone, and Load can
 * instead read a TblCourse from the current NHibernate session.
 */
using System;
using System.Collections.Specialized;
using NHibernate;
using GardaTro.Model.DAO;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;
using EasyPay.Core;
using GardaTroDomain = EasyPayDomain;

namespace GardaTro.Model
{
    public class M_TrainingProgramDayType : ModelBase, IModel
    {
        #region "GVariable"
        #endregion

        #region "constructor"
        public M_TrainingProgramDayType()
        {
        }

        #endregion

        #region "get set propery method"
        #endregion

        #region IModel Members
        /// <summary>
        /// The CRUDMode chosen here is only forwarded to WriteAudit; the dictionary's mode entry
        /// decides between insert and update.
        /// </summary>
        void IModel.Save(object pobjEntity)
        {
            CRUD_TrainingProgramType(pobjEntity, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pobjEntity)
        {
            CRUD_TrainingProgramType(pobjEntity, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pobjEntity)
        {
            CRUD_TrainingProgramType(pobjEntity, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblCourse from Hash and the current user's company, copying the id only for a
        /// new record. Hash must already hold the request, and other object types are returned
        /// unchanged.
        /// </summary>
        private object PrepareData(object pobjEntity, bool kblnIsNew)
        {
            if (pobjEntity is GardaTroDomain.TblCourse)
            {
                GardaTroDomain.TblCourse objEntity = (GardaTroDomain.TblCourse)pobjEntity;

                if (kblnIsNew) { objEntity.CoursePid = ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]); }
                objEntity.Coursecode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                objEntity.Coursename = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                objEntity.Coursedetails = ValueConverter.Str(Hash[StringTable.ResolveString(143296182)]);
                objEntity.CompanyFid = Users.CompanyID;
            }
            return pobjEntity;
        }


        /// <summary>
        /// Only two mode values are handled: an insert with no existence check and a direct update.
        /// Any other mode, or a failed gate test, leaves the result fields unchanged.
        /// </summary>
        private void CRUD_TrainingProgramType(object pobjEntity, Enums.CRUDMode penDBOperation)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The same DAO name is used by Load and Delete below.
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886604));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144996316))
                    {
                        DataSource = objDao.InsertData(Hash, out ExcMessage);
                        // A return of -99 from InsertData skips everything below: this method sets
                        // neither Message nor ResultType and writes no audit entry. Any other
                        // value, such as 15, is then judged by ExcMessage.
                        if (ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                                // The audit id is InsertData's return as text. The second argument
                                // is the value under the key from 142652198, and the third is a
                                // resolved prefix joined to the value under the key from
                                // 143279323.
                                AuditController.WriteAudit(ValueConverter.Str(DataSource),
                            ValueConverter.Str(Hash[StringTable.ResolveString(142652198)]),
                            StringTable.ResolveString(146626175) + ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]),
                            null, penDBOperation, AuditController.AuditTypes.Special_Day_And_Milestone);
                     
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        
                       
                    }
                    else
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995995))
                        {
                            DataSource = objDao.UpdateData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                                // Update audits take the id from the key 143333753 in the
                                // dictionary, not from UpdateData's return; the other arguments
                                // match the insert audit.
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(142652198)]),
                            StringTable.ResolveString(146626175) + ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]),
                            null, penDBOperation, AuditController.AuditTypes.Special_Day_And_Milestone);
                     
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Two separate if statements, not an else chain, test the mode, and each calls SelectData
        /// on the same DAO. The ExcMessage test afterwards can replace their Success with Error.
        /// </summary>
        void IModel.Load(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886604));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992408))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144996145))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // If neither mode matched, this reads ExcMessage as it stood before the call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                {
                    // Uses the other gate value together with the mode from 144388345 to read a
                    // TblCourse directly through NHibernate instead of the DAO.
                    ISession session = NHibernateHttpModule.CurrentSession;

                    GardaTroDomain.TblCourse objEntity = new GardaTroDomain.TblCourse();
                    try
                    {
                        session.Load(objEntity, ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]));
                        DataSource = objEntity;
                        // Detaching the loaded object keeps the session from tracking changes the
                        // caller makes to it.
                        session.Evict(objEntity);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = StringTable.ResolveString(143364489);
                        // Keeps the exception text, plus any inner exception message on a new
                        // line, for the caller.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException == null ? string.Empty : ex.InnerException.Message);
                        ResultType = Enums.Result.Error;
                    }
                }

            }

        }

        /// <summary>
        /// Deletes only for the mode from 144995836, and only when CheckRecordExist returns false.
        /// When it returns true, nothing is deleted and an Alert with the text from 145886307 is
        /// returned.
        /// </summary>
        void IModel.Delete(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886604));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995836))
                    {
                        if (!objDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = objDao.DeleteData(Hash, out ExcMessage);

                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;

                                // The deletion is always audited as CRUDMode.Delete, under the id
                                // from the key 143333753, with empty second and third arguments.
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), string.Empty,
                                string.Empty,
                                null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Special_Day_And_Milestone);

                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                           
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145886307);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                   
                    
                }
                
            }

        }
        #endregion
    }
}
