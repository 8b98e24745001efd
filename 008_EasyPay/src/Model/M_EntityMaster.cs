using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    public class M_EntityMaster : ModelBase, IModel
    {
        void IModel.Save(object c)
        {
            SaveRecord(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Update);
        }
        private object CreateToDomainObject(object c, bool createFresh)
        {
            if (c is TblEntitymaster)
            {
                TblEntitymaster o = (TblEntitymaster)c;
                if (createFresh)
                {
                    o.EntitymasterPid = ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]);
                }
                o.Entitymasterrecordname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.Entitymasterrecordcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o.EntitydefinitionFid.EntitydefinitionPid = ValueConverter.Int(Hash[StringTable.ResolveString(144506807)]);
                o.CompanyFid = Users.CompanyID;
            }
            else if (c is TblEntitydefinition)
            {
                TblEntitydefinition o2 = (TblEntitydefinition)c;
                if (createFresh)
                {
                    o2.EntitydefinitionPid = ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]);
                }
                o2.Entitydefinitionname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o2.Entitydefinitioncode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o2.Entitydefinitionisactivated = ValueConverter.Bool(Hash[StringTable.ResolveString(144381948)]);
                o2.Entityattachedtoemployee = ValueConverter.Bool(Hash[StringTable.ResolveString(146619028)]);
                o2.Entitydefinitionissystem = ValueConverter.Bool(Hash[StringTable.ResolveString(146618735)]);
                o2.Entitydefinitioncannotbeedited = ValueConverter.Bool(Hash[StringTable.ResolveString(146618700)]);
                o2.Transferinfostored = ValueConverter.Bool(Hash[StringTable.ResolveString(146618667)]);
                o2.Entitysortorder = ValueConverter.Int(Hash[StringTable.ResolveString(143268559)]);
                o2.Entitycompulsorytoemployee = ValueConverter.Bool(Hash[StringTable.ResolveString(146618626)]);
                o2.CompanyFid = Users.CompanyID;
                o2.EntityUserDefinedTitle = ValueConverter.Str(Hash[StringTable.ResolveString(146618855)]);
            }
            return c;
        }
        private void SaveRecord(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144506711))
                    {
                        Hash[StringTable.ResolveString(143011686)] = mode;
                        IDao crudObject5 = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        TblEntitymaster objT3 = (TblEntitymaster)CreateToDomainObject(new TblEntitymaster(), createFresh: true);
                        ISession objSession3 = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction3 = null;
                        try
                        {
                            objTransaction3 = objSession3.BeginTransaction();
                            if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                            {
                                bool existFlag = crudObject5.CheckRecordExist(Hash, out ExcMessage);
                                if (existFlag)
                                {
                                    Message = StringTable.ResolveString(146618878);
                                    ExcMessage = StringTable.ResolveString(146618878);
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (mode == Enums.CRUDMode.Save)
                            {
                                objSession3.Save(objT3);
                            }
                            else if (mode == Enums.CRUDMode.Update)
                            {
                                objSession3.Update(objT3, objT3.EntitymasterPid);
                            }
                            if (mode == Enums.CRUDMode.OverWrite)
                            {
                                objSession3.SaveOrUpdate(objT3);
                            }
                            objTransaction3.Commit();
                            Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(objT3.EntitymasterPid.ToString(), objT3.Entitymasterrecordcode, objT3.Entitymasterrecordname, null, mode, AuditController.AuditTypes.Attached_UDF_field_Master);
                        }
                        catch (Exception objException3)
                        {
                            objTransaction3.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143279899);
                            ExcMessage = objException3.Message + AppManager.NewLine + ((objException3.InnerException != null) ? objException3.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144229038))
                    {
                        Hash[StringTable.ResolveString(143011686)] = mode;
                        IDao crudObject4 = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        TblEntitydefinition objT2 = (TblEntitydefinition)CreateToDomainObject(new TblEntitydefinition(), createFresh: true);
                        ISession objSession2 = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction2 = null;
                        try
                        {
                            objTransaction2 = objSession2.BeginTransaction();
                            if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                            {
                                bool existFlag2 = crudObject4.CheckRecordExist(Hash, out ExcMessage);
                                if (existFlag2)
                                {
                                    Message = StringTable.ResolveString(146618786);
                                    ExcMessage = StringTable.ResolveString(146618786);
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (mode == Enums.CRUDMode.Save)
                            {
                                objSession2.Save(objT2);
                                DataSource = objT2.EntitydefinitionPid;
                            }
                            else if (mode == Enums.CRUDMode.Update)
                            {
                                objSession2.Update(objT2, objT2.EntitydefinitionPid);
                            }
                            if (mode == Enums.CRUDMode.OverWrite)
                            {
                                objSession2.SaveOrUpdate(objT2);
                            }
                            objTransaction2.Commit();
                            Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(objT2.EntitydefinitionPid.ToString(), objT2.Entitydefinitioncode, objT2.Entitydefinitionname, null, mode, AuditController.AuditTypes.UDF_Master_Type);
                        }
                        catch (Exception objException2)
                        {
                            objTransaction2.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException2.Message + AppManager.NewLine + ((objException2.InnerException != null) ? objException2.InnerException.Message : string.Empty);
                        }
                    }
                }
            }
        }
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    IDao crudObject = null;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142718105))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143671506))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502997))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502997))
                    {
                        ISession objSession4 = NHibernateHttpModule.CurrentSession;
                        TblEntitymaster objT4 = new TblEntitymaster();
                        try
                        {
                            objSession4.Load(objT4, ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]));
                            DataSource = objT4;
                            objSession4.Evict(objT4);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146619293))
                    {
                        ISession objSession3 = NHibernateHttpModule.CurrentSession;
                        TblEntitydefinition objT3 = new TblEntitydefinition();
                        try
                        {
                            objSession3.Load(objT3, ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                            DataSource = objT3;
                            objSession3.Evict(objT3);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc2)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = exc2.Message + AppManager.NewLine + ((exc2.InnerException != null) ? exc2.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144506711))
                    {
                        ISession objSession2 = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction2 = null;
                        try
                        {
                            objTransaction2 = objSession2.BeginTransaction();
                            objSession2.Delete(StringTable.ResolveString(146618779) + ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]));
                            objTransaction2.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception objException2)
                        {
                            objTransaction2.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException2.Message + AppManager.NewLine + ((objException2.InnerException != null) ? objException2.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144229038))
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction = null;
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            objSession.Delete(StringTable.ResolveString(146618449) + ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                            objTransaction.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(142973864)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.UDF_Master_Type);
                        }
                        catch (Exception objException)
                        {
                            objTransaction.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
