/*
 * Converts request dictionaries into TblPfchallan records and back. PersistData stores the
 * dictionary in base Hash, has MapToEntity build a new entity from it, then saves, updates or
 * save-or-updates that entity through the current NHibernate session in one transaction and writes
 * an audit entry after the commit. Create, Update and Save differ only in the mode they pass.
 * Delete removes a challan by id through a session query, and Load either runs one of several DAO
 * queries chosen by a selector key or loads one TblPfchallan using one of two id keys. Results
 * come back through the base DataSource, Message, ExcMessage and ResultType fields.
 */
namespace EasyPay.Model
{
    using EasyPay.Core;
    using EasyPay.Model.DAO;
    using System;
    using System.Collections.Specialized;

    public class M_PFChallan : ModelBase, IModel
    {
        public M_PFChallan()
        {
        }

        /// <summary>
        /// Reads every value from base.Hash, not from the data argument, so Hash must be set before
        /// this is called; data only supplies the instance to fill and is returned so the caller
        /// can cast it back. Any other object type passes through unchanged.
        /// </summary>
        private object MapToEntity(object data, bool includePid)
        {
            if (data is EasyPayDomain.TblPfchallan)
            {
                EasyPayDomain.TblPfchallan challan = (EasyPayDomain.TblPfchallan) data;
                // PersistData always passes true, so the id in the dictionary decides which row
                // Update and SaveOrUpdate target.
                if (includePid)
                {
                    challan.PfchallanPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(144159317)]);
                }
                // MonthFid and PfregistrationFid are written through as nested objects, so a new
                // TblPfchallan must already hold non-null instances of both or these assignments
                // throw a NullReferenceException.
                challan.MonthFid.MonthPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(146618604)]);
                // Every amount from here through the left-subscriber counts is converted with
                // ValueConverter.Dbl.
                challan.Subscribersepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663652)]);
                challan.Subscriberseps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663667)]);
                challan.Subscribersedli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663630)]);
                challan.Wagesepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663588)]);
                challan.Wageseps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663605)]);
                challan.Wagesedli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663610)]);
                challan.Employerepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146663562)]);
                challan.Employereps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667364)]);
                challan.Employeredli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667382)]);
                challan.Employeeepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667331)]);
                challan.Employeeeps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667357)]);
                challan.Employeeedli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667311)]);
                challan.AdmpFadmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667320)]);
                challan.AdmedlIadmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667275)]);
                challan.InspFadmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667492)]);
                challan.InsedlIadmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667511)]);
                challan.Penalepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667456)]);
                challan.PenalpFadmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667473)]);
                challan.Penaleps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667426)]);
                challan.Penaledli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667443)]);
                challan.PenaledliAdmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667395)]);
                challan.MiscpfAdmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667422)]);
                challan.MiscedliAdmin = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667112)]);
                challan.TotalContract = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(143615182)]);
                challan.TotalRest = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(143615194)]);
                challan.SubscribersepfLastMonth = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667076)]);
                challan.SubscribersepsLastMonth = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667098)]);
                challan.SubscribersedliLastMonth = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667064)]);
                challan.NewSubscribersepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667033)]);
                challan.NewSubscriberseps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667249)]);
                challan.NewSubscribersedli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667209)]);
                challan.LeftSubscribersepf = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667168)]);
                challan.LeftSubscriberseps = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667195)]);
                challan.LeftSubscribersedli = ValueConverter.Dbl(base.Hash[StringTable.ResolveString(146667154)]);
                challan.PaymentmodeFid = ValueConverter.Str(base.Hash[StringTable.ResolveString(146619976)]);
                // CompanyFid comes from Users.CompanyID rather than from the dictionary, so
                // request values cannot set it.
                challan.CompanyFid = Users.CompanyID;
                challan.PfregistrationFid.PfregistrationPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(146666868)]);
                // These are direct casts: the stored value must be a boxed DateTime or null, or an
                // InvalidCastException is thrown. A missing key yields null because the
                // HybridDictionary indexer returns null for absent keys.
                challan.Dateofpfchallan = (DateTime?) base.Hash[StringTable.ResolveString(146666828)];
                challan.Instrumentdated = (DateTime?) base.Hash[StringTable.ResolveString(146618499)];
                challan.EmployerbankinformationFid = ValueConverter.Int(base.Hash[StringTable.ResolveString(146618583)]);
                challan.Instrumentno = ValueConverter.Str(base.Hash[StringTable.ResolveString(146618550)]);
                challan.Instrumentpayableat = ValueConverter.Str(base.Hash[StringTable.ResolveString(146618521)]);
                challan.Otherinstrumentinfo = ValueConverter.Str(base.Hash[StringTable.ResolveString(146605939)]);
            }
            return data;
        }

        private void PersistData(object data, Enums.CRUDMode mode)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                // Only the session dispatch value is handled; any other value leaves every result
                // field unchanged.
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // The new entity is filled from Hash, which is why Hash is assigned just
                    // above.
                    EasyPayDomain.TblPfchallan entity = (EasyPayDomain.TblPfchallan) this.MapToEntity(new EasyPayDomain.TblPfchallan(), true);
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    try
                    {
                        transaction = currentSession.BeginTransaction();
                        // Save inserts; Update attaches the entity under its mapped id; OverWrite
                        // uses SaveOrUpdate, which lets NHibernate choose insert or update from
                        // the entity's id.
                        if (mode == Enums.CRUDMode.Save)
                        {
                            currentSession.Save(entity);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            // The explicit id passed here is the PfchallanPid that MapToEntity
                            // copied from the dictionary.
                            currentSession.Update(entity, entity.PfchallanPid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            currentSession.SaveOrUpdate(entity);
                        }
                        transaction.Commit();
                        // Save gets its own success text, while Update and OverWrite share the
                        // other one.
                        base.Message = mode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        base.ExcMessage = string.Empty;
                        base.ResultType = Enums.Result.Success;
                        // The audit is written only after a successful Commit. It records the
                        // challan id and two descriptive values from the dictionary, tagged with
                        // the mode and the PF_Challan audit type.
                        AuditController.WriteAudit(ValueConverter.Int(entity.PfchallanPid).ToString(), ValueConverter.Str(bag[StringTable.ResolveString(146666842)]), ValueConverter.Str(bag[StringTable.ResolveString(146605975)]), null, mode, AuditController.AuditTypes.PF_Challan);
                    }
                    catch (Exception exception)
                    {
                        // Rolls back the session work when Save, Update, SaveOrUpdate or Commit
                        // throws, then reports Error with the combined outer and inner exception
                        // text.
                        transaction.Rollback();
                        base.ResultType = Enums.Result.Error;
                        base.Message = StringTable.ResolveString(143364489);
                        base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        void IModel.Create(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Save);
        }

        void IModel.Delete(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    try
                    {
                        transaction = currentSession.BeginTransaction();
                        // The challan id is appended to the resolved query text;
                        // ISession.Delete(string) removes every object that query selects.
                        currentSession.Delete(StringTable.ResolveString(146666815) + ValueConverter.Int(bag[StringTable.ResolveString(144159317)]));
                        transaction.Commit();
                        base.Message = StringTable.ResolveString(146574924);
                        base.ExcMessage = string.Empty;
                        base.ResultType = Enums.Result.Success;
                        // Audited with only the id and Delete mode, because no entity is loaded on
                        // this path.
                        AuditController.WriteAudit(ValueConverter.Int(bag[StringTable.ResolveString(144159317)]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.PF_Challan);
                    }
                    catch (Exception exception)
                    {
                        // Undoes the delete when it or the commit fails.
                        transaction.Rollback();
                        base.Message = StringTable.ResolveString(143364489);
                        base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                        base.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao;
                    // The selector key chooses the DAO type and, in one case, the select method.
                    // Several values share the same DAO and SelectData call, and an unmatched
                    // selector leaves DataSource unset and ResultType unchanged.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144159738))
                    {
                        // The same resolved string serves both as the selector value and as the
                        // type name passed to ObjectFactory.
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(144159738));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143683756)) || (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144492047)))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503264))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143679961))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144160049))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(144159738));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144505600))
                    {
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(144159738));
                        // Uses SelectDataSet instead of SelectData, so DataSource holds that
                        // method's result type for this selector.
                        base.DataSource = dao.SelectDataSet(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    // Runs after whichever branch ran; error text from the DAO overrides the
                    // Success set inside the branch.
                    if (!ValueConverter.IsEmpty(base.ExcMessage))
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    // Both selector values load a TblPfchallan but read its id from different
                    // keys. The first uses the key MapToEntity copies into PfchallanPid; the
                    // second uses the key MapToEntity copies into
                    // PfregistrationFid.PfregistrationPid.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144159738))
                    {
                        EasyPayDomain.TblPfchallan entity = new EasyPayDomain.TblPfchallan();
                        try
                        {
                            currentSession.Load(entity, ValueConverter.Int(bag[StringTable.ResolveString(144159317)]));
                            base.DataSource = entity;
                            // Detaches the loaded challan so changes made through DataSource are
                            // not tracked or flushed by the session.
                            currentSession.Evict(entity);
                            base.ResultType = Enums.Result.Success;
                        }
                        catch (Exception exception)
                        {
                            base.Message = StringTable.ResolveString(143364489);
                            base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                            base.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144160049))
                    {
                        EasyPayDomain.TblPfchallan entity = new EasyPayDomain.TblPfchallan();
                        try
                        {
                            // Whatever integer that key holds is passed to Load as the
                            // TblPfchallan primary key.
                            currentSession.Load(entity, ValueConverter.Int(bag[StringTable.ResolveString(146666868)]));
                            base.DataSource = entity;
                            currentSession.Evict(entity);
                            base.ResultType = Enums.Result.Success;
                        }
                        catch (Exception exception)
                        {
                            base.Message = StringTable.ResolveString(143364489);
                            base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                            base.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// OverWrite makes PersistData call SaveOrUpdate, so one call can either insert or update.
        /// </summary>
        void IModel.Save(object data)
        {
            this.PersistData(data, Enums.CRUDMode.OverWrite);
        }

        void IModel.Update(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Update);
        }
    }
}
