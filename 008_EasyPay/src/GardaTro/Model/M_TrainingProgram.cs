/*
 * Routes training-program requests to a data-access object (DAO) and reports each outcome through
 * the ModelBase fields DataSource, Message, ResultType and ExcMessage. A request arrives as a
 * HybridDictionary, which is stored in the shared Hash field. It must pass a gate entry and is
 * then routed by a mode entry to one DAO call; the DAO is created by a resolved type name through
 * ObjectFactory. The CRUDMode passed by Save, Create and Update only reaches AuditController,
 * which records successful writes and deletes. Load can also read one TblCourse directly from the
 * current NHibernate session instead of going through the DAO.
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
    /// <summary>
    /// Declares no fields of its own. Every call overwrites the inherited Hash, DataSource,
    /// Message, ResultType and ExcMessage, so one instance holds only the latest request and its
    /// result.
    /// </summary>
    public class M_TrainingProgram : ModelBase, IModel
    {
        #region "GVariable"
        #endregion

        #region "constructor"
        public M_TrainingProgram()
        {
        }

        #endregion

        #region "get set propery method"
        #endregion

        #region IModel Members
        /// <summary>
        /// Save, Create and Update all call CRUD_TrainingProgram and differ only in the CRUDMode
        /// they pass. That mode is forwarded to WriteAudit and never decides which DAO call runs;
        /// the dictionary's mode entry does that.
        /// </summary>
        void IModel.Save(object pobjEntity)
        {
            CRUD_TrainingProgram(pobjEntity, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pobjEntity)
        {
            CRUD_TrainingProgram(pobjEntity, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pobjEntity)
        {
            CRUD_TrainingProgram(pobjEntity, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies code, name and details onto a TblCourse and stamps it with the current user's
        /// company. It copies the id only when kblnIsNew is true. Values are read from Hash, not
        /// from the argument, so Hash must already hold the request dictionary. An object that is
        /// not a TblCourse comes back unchanged.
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
        /// Handles every write request. Nothing happens unless the argument is a HybridDictionary
        /// whose entry under the key from 143273004 equals the string from 143281673. The entry
        /// under the key from 143289925 then selects one branch. A value matching no branch leaves
        /// every result field as it was.
        /// </summary>
        private void CRUD_TrainingProgram(object pobjEntity, Enums.CRUDMode penDBOperation)
        {
            if (pobjEntity is HybridDictionary)
            {
                // Hash keeps this dictionary after the call returns, and PrepareData and later
                // calls on the same instance read it.
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // One DAO instance, created from the resolved name 146625970, serves every
                    // branch below.
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146625970));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145202216))
                    {
                        // The insert runs only when CheckRecordExist reports no matching record.
                        // CheckRecordExist also assigns ExcMessage, which InsertData's out
                        // parameter then replaces.
                        if (!objDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = objDao.InsertData(Hash, out ExcMessage);
                        }
                        else
                        {
                            // A matching record is reported as an Alert, not an Error. The method
                            // returns before DataSource, the success check or the audit log are
                            // touched.
                            Message = StringTable.ResolveString(145886708);
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // Success requires ExcMessage to equal string.Empty exactly; a null value
                        // falls through to the error branch.
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                            // The first audit argument is InsertData's return converted to text,
                            // so a return of 42 is logged as "42". The next two arguments come
                            // from the keys resolved from 143279323 and 143278037.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource),
                            ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]),
                            null, penDBOperation, AuditController.AuditTypes.Training_Program);
                            
                        }
                        else
                        {
                            // On failure the DAO's text stays in ExcMessage, Message gets the
                            // general text from 143364489, and no audit entry is written.
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144990709))
                    {
                        // This update uses the same CheckRecordExist guard as the insert. When a
                        // match is reported, no update runs and the method returns with an Alert.
                        if (!objDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = objDao.UpdateData(Hash, out ExcMessage);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145886708);
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;

                            // Unlike the insert, the audit id comes from the dictionary entry
                            // under the key from 143333753, not from UpdateData's return.
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(143279323)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]),
                                null, penDBOperation, AuditController.AuditTypes.Training_Program);

                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994270) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994225))
                    {
                        // Two mode values share this branch. Both call UpdateData with no
                        // existence check and return with an Error on failure; they differ only in
                        // the audit entry written below.
                        DataSource = objDao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                            // The audit id is the value under the key from 143263741 plus a suffix
                            // that depends on the mode, and the second argument is also a
                            // mode-specific resolved string. Both modes are logged as
                            // Priority_Weightage.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994270))
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]) + StringTable.ResolveString(145431495)
                                       , StringTable.ResolveString(145886684), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]),
                                       ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]), penDBOperation, AuditController.AuditTypes.Priority_Weightage);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]) + StringTable.ResolveString(143281673)
                                       , StringTable.ResolveString(145886634), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]),
                                       ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]), penDBOperation, AuditController.AuditTypes.Priority_Weightage);
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144993687))
                    { 
                        // The same update-then-audit pattern, logged as Program_Feedback. The
                        // value under the key from 143263741 is passed as both the id and the
                        // fourth argument.
                        DataSource = objDao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;

                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]) 
                                , ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]),
                                   ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]), penDBOperation, AuditController.AuditTypes.Program_Feedback);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144418843))
                    {
                        // Update-then-audit logged as Program_Trainers_And_Coordinators; the audit
                        // entry is written only while ExcMessage is empty.
                        DataSource = objDao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                            if (ExcMessage == string.Empty)
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143263741)])
                                    , ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]),
                                       ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]), penDBOperation, AuditController.AuditTypes.Program_Trainers_And_Coordinators);
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992185))
                    {
                        // This insert keeps the DAO's integer result in DataSource and treats -99
                        // as a rejection. A return of -99 sets ResultType to Alert and shows
                        // ExcMessage itself as the message; any other value, such as 7, is judged
                        // by ExcMessage alone. This mode writes no audit entry.
                        int intResult = objDao.InsertData(Hash, out ExcMessage);
                        DataSource = intResult;
                        if (intResult == -99)
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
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
            }
        }

        /// <summary>
        /// Reads data for one of many mode values. When the gate entry matches, every listed mode
        /// selects through the DAO and sets Success, and the ExcMessage test after the chain can
        /// turn that into Error. With the other gate value and the mode from 144388345, a TblCourse
        /// is loaded through NHibernate instead.
        /// </summary>
        void IModel.Load(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                // This is the same gate test used by the write and delete paths.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146625970));

                    // Every branch passes the whole dictionary, so the DAO receives the mode entry
                    // along with the query parameters.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423564))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145210038))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143375847))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209653))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209797))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209569))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145514906))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196934) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196295))
                    {
                        // Two mode values share this branch, as do the pair from 145199051 and
                        // 145099675 further down.
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196195))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145195287))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145195231))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145199051) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145099675))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198407))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198530))
                    {
                        // This mode uses SelectDataSet instead of SelectData, as do the modes from
                        // 145200532 and 145200234.
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198166))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145197187))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388249))
                    {
                        // Only this mode replaces the DAO with one created from the resolved name
                        // 143377364 before selecting.
                        objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144436266))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145200532))
                    {
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145200234))
                    {
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145215725))
                    {
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                // Runs after whichever branch ran and overrides its Success with Error when
                // ExcMessage is not empty; DataSource keeps what the DAO returned. If no mode
                // matched, this test reads whatever ExcMessage already held.
                if (!ValueConverter.IsEmpty(ExcMessage))
                {
                    Message = StringTable.ResolveString(143364489);
                    ResultType = Enums.Result.Error;
                    return;
                }
            }

            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
            {
                // This branch bypasses the DAO and works on the request's current NHibernate
                // session.
                ISession session = NHibernateHttpModule.CurrentSession;
                GardaTroDomain.TblCourse objEntity = new GardaTroDomain.TblCourse();
                try
                {
                    // Fills the new TblCourse with the row whose id is the integer under the key
                    // from 143226631. Any exception raised here is caught below.
                    session.Load(objEntity, ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]));
                    DataSource = objEntity;
                    // Evict detaches the loaded object, so the session no longer tracks or flushes
                    // changes the caller makes to DataSource.
                    session.Evict(objEntity);
                    ResultType = Enums.Result.Success;
                }
                catch (Exception ex)
                {
                    Message = StringTable.ResolveString(143364489);
                    // Joins the exception message and, if present, the inner exception's message
                    // with a newline.
                    ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException == null ? string.Empty : ex.InnerException.Message);
                    ResultType = Enums.Result.Error;
                }
            }

            }

        }

        /// <summary>
        /// Deletes through the DAO for either of two mode values, with no existence check. Success
        /// is audited as a Delete under the id from the key 143333753, with empty second and third
        /// arguments.
        /// </summary>
        void IModel.Delete(object pobjEntity)
        {
            if (pobjEntity is HybridDictionary)
            {
                Hash = (HybridDictionary)pobjEntity;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146625970));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554804))
                    {
                        DataSource = objDao.DeleteData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992545))
                    {
                        DataSource = objDao.DeleteData(Hash, out ExcMessage);
                    }
                }
                // This test sits outside the gate check, so it runs for any dictionary input. If
                // no delete branch ran, it reads whatever ExcMessage already held.
                if (ExcMessage == string.Empty)
                {
                    Message = StringTable.ResolveString(146575083);
                    ResultType = Enums.Result.Success;

                    AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), string.Empty,
                    string.Empty,
                    null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Training_Program);
               

                }
                else
                {
                    // A failed delete writes no audit entry and returns the general error text
                    // from 143364489.
                    Message = StringTable.ResolveString(143364489);
                    ResultType = Enums.Result.Error;
                }
            }

        }
        #endregion
    }
}
