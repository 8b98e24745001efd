/*
 * Handles write, read and delete requests through a DAO created from the resolved name 145886280.
 * Each request comes as a HybridDictionary that is stored in the shared Hash field, must pass a
 * gate entry, and is routed by a mode entry. Outcomes are reported in DataSource, Message,
 * ResultType and ExcMessage, and successful writes and deletes are audited as Program_Type. Load
 * can alternatively read a TblCourse from the current NHibernate session.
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
    public class M_TrainingProgramType : ModelBase, IModel
    {
        #region "GVariable"
        #endregion

        #region "constructor"
        public M_TrainingProgramType()
        {
        }

        #endregion

        #region "get set propery method"
        #endregion

        #region IModel Members
        /// <summary>
        /// The CRUDMode passed here only reaches the audit entry; the insert or update choice comes
        /// from the dictionary.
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
        /// Copies values from Hash onto a TblCourse and stamps the current user's company. The id
        /// is set only when kblnIsNew is true, and other object types are returned untouched.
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
        /// Handles two mode values: an insert without an existence check and a direct update. A
        /// failed gate test or an unmatched mode leaves the result fields unchanged.
        /// </summary>
        private void CRUD_TrainingProgramType(object pobjEntity, Enums.CRUDMode penDBOperation)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886280));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995190))
                    {
                        DataSource = objDao.InsertData(Hash, out ExcMessage);
                        // A return of -99 from InsertData skips the rest, so neither Message nor
                        // ResultType is set by this call and no audit entry is written. Any other
                        // value, such as 3, is judged by ExcMessage.
                        if (ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                                // Logs InsertData's return as the audit id, the value from the key
                                // 142652198, and a resolved prefix joined to the value from the
                                // key 143279323.
                                AuditController.WriteAudit(ValueConverter.Str(DataSource),
                            ValueConverter.Str(Hash[StringTable.ResolveString(142652198)]),
                            StringTable.ResolveString(146626175) + ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]),
                            null, penDBOperation, AuditController.AuditTypes.Program_Type);

                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        
                       
                    }
                    else
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995053))
                        {
                            DataSource = objDao.UpdateData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                                // The update audit uses the dictionary id under the key 143333753
                                // rather than UpdateData's return.
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(142652198)]),
                            StringTable.ResolveString(146626175) + ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]),
                            null, penDBOperation, AuditController.AuditTypes.Program_Type);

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
        /// The two mode tests are independent if statements, each calling SelectData. The
        /// ExcMessage check afterwards turns their Success into Error when the DAO reported text.
        /// </summary>
        void IModel.Load(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886280));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995391))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144995540))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // When neither mode matched, this check still reads ExcMessage as it stood
                    // before the call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                {
                    // With the alternative gate value and the mode from 144388345, a TblCourse is
                    // read directly by the integer id under the key 143226631.
                    ISession session = NHibernateHttpModule.CurrentSession;

                    GardaTroDomain.TblCourse objEntity = new GardaTroDomain.TblCourse();
                    try
                    {
                        session.Load(objEntity, ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]));
                        DataSource = objEntity;
                        // Evicting detaches the loaded object, so the session will not flush
                        // changes the caller makes to DataSource.
                        session.Evict(objEntity);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = StringTable.ResolveString(143364489);
                        // Combines the exception message with any inner exception message for the
                        // caller.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException == null ? string.Empty : ex.InnerException.Message);
                        ResultType = Enums.Result.Error;
                    }
                }

            }

        }

        /// <summary>
        /// Deletes only for the mode from 144994668, and only when CheckRecordExist returns false.
        /// When it returns true, nothing is deleted, Message gets the text from 145886242 and
        /// ResultType is still Success, so callers must read Message to tell the two outcomes
        /// apart.
        /// </summary>
        void IModel.Delete(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145886280));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994668))
                    {
                        if (!objDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = objDao.DeleteData(Hash, out ExcMessage);

                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;
                                // The deletion is audited as CRUDMode.Delete under the dictionary
                                // id, with empty second and third arguments.
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), string.Empty, string.Empty,
                                null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Program_Type);

                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145886242);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
