/*
 * Handles monthly pay values. Writes go through UpdateData on the DAO built for
 * DaoName.G_MonthlyValues_Add and are followed by an audit entry, reads use that DAO or an
 * NHibernate session, and deletes run an NHibernate query inside a transaction. Save, Create and
 * Update share InsertUpdateSave, and the CRUD mode they pass changes only the success text and the
 * mode recorded in the audit. The ACTION key picks the path: STR_ZERO means DAO calls, and STR_ONE
 * means direct session work on TblMonth. Results are reported through the inherited DataSource,
 * Message, ExcMessage and ResultType.
 */
namespace EasyPay.Model
{
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;
using EasyPay.Core;

    public class M_MonthlyValues_Add : ModelBase, IModel
{
        public M_MonthlyValues_Add() { }

        #region IModel Members

        void IModel.Save(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Update);
        }

        private void InsertUpdateSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {

                Hash = (HybridDictionary)c;
                int count = 0;
                string sExcMessage = String.Empty;
                IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MonthlyValues_Add);
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    // Every write, Create included, goes to UpdateData, whose return value is
                    // treated as a row count. Its error text lands in the local sExcMessage, and
                    // ExcMessage is set only once the outcome is known.
                    count = Dao.UpdateData(Hash,out sExcMessage);

                    if (count > 0)
                    {
                        ResultType = Enums.Result.Success;
                        // Save (OverWrite) reports UPDATESAVE_DONE; Create and Update both report
                        // UPDATE_DONE.
                        Message= (mode == Enums.CRUDMode.OverWrite) ? AppMessages.UPDATESAVE_DONE : AppMessages.UPDATE_DONE;
                        ExcMessage = string.Empty;

                        // The two conditions are exact opposites, so exactly one audit entry is
                        // written per successful update. With no PREVIOUSMONTH, the key is
                        // E_MONTH_PID and MONTH_YEAR joined with no separator (a pid of "15" and a
                        // month-year of "X" give "15X"), and the login user is recorded.
                        if (ValueConverter.IsBlank(Hash[DPKeys.PREVIOUSMONTH]))
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[DPKeys.E_MONTH_PID]) + ValueConverter.Str(Hash[DPKeys.MONTH_YEAR]), ValueConverter.Str(Hash[DPKeys.MONTH_YEAR]), ValueConverter.Str(Hash[DPKeys.LOGIN_USER_ID]),
                                                        ValueConverter.Str(Hash[DPKeys.E_MONTH_PID]), mode, AuditController.AuditTypes.Employee_Month_Master);
                        }
                        else if (!ValueConverter.IsBlank(Hash[DPKeys.PREVIOUSMONTH]))
                        {
                            // When a previous month was also changed, the entry gets a fresh Guid
                            // as its key, with text built from UPDATE_ACTION, MONTH_YEAR, the
                            // OTHER_MONTH value, ALSOUPDATED, PREVIOUSMONTH and MONTH, and no user
                            // id.
                            AuditController.WriteAudit(ValueConverter.Str(Guid.NewGuid()), AuditMessage.UPDATE_ACTION + ValueConverter.Str(Hash[DPKeys.MONTH_YEAR]) + ValueConverter.Str(Hash[AuditMessage.OTHER_MONTH]), AuditMessage.ALSOUPDATED + ValueConverter.Str(Hash[DPKeys.PREVIOUSMONTH]) + AuditMessage.MONTH, null, mode, AuditController.AuditTypes.Employee_Month_Master);
                        }

                    }

                    else
                    {
                        // A count of zero or less reports UPDATE_FAILED, passes the DAO's text on
                        // through ExcMessage and writes no audit entry.
                        ResultType = Enums.Result.Error;
                        Message= AppMessages.UPDATE_FAILED;
                        ExcMessage = sExcMessage;
                    }


                }


            }


        }


        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MonthlyValues_Add);
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_PAY_VALUE ||
                        ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_MONTH_VALUE_LIST ||
                        ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_MONTH_NAME ||
                        ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_PART_NO ||
                        ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_EMPL_NAME||
                        ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_EMPL_PAY_NAME)
                    {
                        // ResultType is set to Success after each ACTION zero read; any DAO error
                        // text is left in ExcMessage for the caller to inspect.
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.MONTHLY_VALUES_LIST_BY_YEAR_EID)
                    {
                        // This mode alone uses SelectDataSet; the other ACTION zero modes share
                        // SelectData.
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.RETRIEVECURRENTMONTH)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                }

                else if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ONE)
                {
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_MONTH_VALUE)
                    {
                        ISession Session = NHibernateHttpModule.CurrentSession;
                        TblMonth _class = new TblMonth();

                        try
                        {
                            // Session.Load fills the new TblMonth instance for the MONTH_PID key,
                            // and Evict then detaches it so later changes to DataSource are not
                            // tracked by the session.
                            Session.Load(_class, ValueConverter.Int(Hash[DPKeys.MONTH_PID]));
                            DataSource = _class;
                            Session.Evict(_class);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            Message = AppMessages.MODEL_EXCEPTION;
                            // The outer and inner exception messages are joined with
                            // AppManager.NewLine; with no inner exception the second part is
                            // empty.
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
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
                Hash = (HybridDictionary)c;
                // Deletes run only for ACTION STR_ONE; other ACTION values leave the results
                // untouched.
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ONE)
                {


                    ISession Session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;

                    try
                    {
                        trans = Session.BeginTransaction();
                        // The HQL text is built by appending the integer MONTH_PID to
                        // CoreKeys.SELECTMONTH, and ISession.Delete removes every object that
                        // query returns. The commit makes the delete permanent, and any exception
                        // rolls the transaction back.
                        Session.Delete(CoreKeys.SELECTMONTH + ValueConverter.Int(Hash[DPKeys.MONTH_PID]));
                        trans.Commit();
                        Message =AppMessages.DELETE_DONE;
                        ExcMessage =string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        Message =AppMessages.MODEL_EXCEPTION;
                        ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }

        }
        #endregion
    }
}
