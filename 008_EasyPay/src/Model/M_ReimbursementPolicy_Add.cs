/*
 * Handles the reimbursement policy screen's save, load and delete requests, each of which arrives
 * as a HybridDictionary. Every entry point first stores the dictionary in the shared Hash field,
 * then branches on its OPERATION and SELECTOR entries. Save, Create and Update all go through the
 * private Save. It inserts when the holiday PID entry is zero or less and updates when it is
 * positive, then writes an audit entry on success. Load fills DataSource through a DAO from
 * ObjectFactory. Delete removes TblHoliday rows by PID inside an NHibernate transaction. Each call
 * reports its outcome through ResultType, Message and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using System.Reflection;
using EasyPay.Model.DAO;
using NHibernate;
namespace EasyPay.Model
{
    /// <summary>
    /// Class for Reimbursement Policy Module
    /// </summary>
    public class M_ReimbursementPolicy_Add : ModelBase, IModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="M_ReimbursementPolicy_Add"/> class.
        /// </summary>
        public M_ReimbursementPolicy_Add()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Implements Save of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Save(object c)
        {
            // OverWrite mode reaches the audit entry and, since it is not Save, makes a successful
            // write report Constants.UPDATE.
            Save(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Implements Create of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Create(object c)
        {
            // Save mode makes a successful write report Constants.SAVE.
            Save(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Implements Update of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Update(object c)
        {
            // Update mode makes a successful write report Constants.UPDATE.
            Save(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies the holiday values from Hash onto a TblHoliday and returns any other object
        /// unchanged, so Hash must already be set. The PID is copied only when IsNew is true, which
        /// leaves an existing entity's key alone on update.
        /// </summary>
        private object GetData(object c, bool IsNew)
        {
            if (c is TblHoliday)
            {
                TblHoliday co = (TblHoliday)c;
                if (IsNew)
                {
                    co.HolidayPid = ValueConverter.Int(Hash[Constants.Holiday.PID]);
                }

                // This is an unboxing cast, so the entry must hold a DateTime or null; a string or
                // any other type throws InvalidCastException.
                co.Holidaydate = (DateTime?)Hash[Constants.Holiday.DATE];
                co.Holidayname = ValueConverter.Str(Hash[Constants.Holiday.NAME]);
                co.Holidayremarks = ValueConverter.Str(Hash[Constants.Holiday.REMARKS]);
                co.Holidaytype = ValueConverter.Str(Hash[Constants.Holiday.TYPE]);
                // The company key comes from the logged-in user, not from the dictionary.
                co.CompanyFid = Users.CompanyID;
             }
            return c;
        }
        /// <summary>
        /// Save operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        /// <param name="e">The <see cref="Enums.CRUDMode"/> enumeration</param>
        private void Save(object c, Enums.CRUDMode e)
        {
            // Input that is not a HybridDictionary is ignored and the result properties keep their
            // previous values.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                string sexcMessage = string.Empty;
                // Only INSERT_OPERATION is handled here; any other operation value returns without
                // setting a result.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    int intreturn;

                    // This facade key is also used by Load for EDIT and DELETE.
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_REIMBURSEMENT_POLICY_FACADE);

                    // The PID entry decides the write. For example, a PID of 0 calls InsertData
                    // and a PID of 15 calls UpdateData.
                    if (ValueConverter.Int(Hash[Constants.Holiday.PID]) <= 0)
                    {
                        intreturn = dao.InsertData(Hash, out sexcMessage);

                    }
                    else
                    {
                        intreturn = dao.UpdateData(Hash, out sexcMessage);
                    }
                    // The DAO's return value counts as success only when it is positive. Zero or a
                    // negative value takes the error branch, which shows the DAO's out message.
                    if (intreturn > 0)
                    {
                        // On an update the audit is keyed by the existing PID instead of the DAO's
                        // return value. For example, PID 15 with UpdateData returning 1 audits
                        // "15". On an insert the InsertData value is used as returned.
                        if (ValueConverter.Int(Hash[Constants.Holiday.PID]) > 0)
                        {
                            intreturn = ValueConverter.Int(Hash[Constants.Holiday.PID]);
                        }
                        // The audit records who created the record, the holiday name and the CRUD
                        // mode, under the Reimbursement_Policy type.
                        AuditController.WriteAudit(intreturn.ToString(), ValueConverter.Str(Hash[Constants.CreatedBy]), ValueConverter.Str(Hash[Constants.Holiday.NAME]), null, e,
                        AuditController.AuditTypes.Reimbursement_Policy);
                        this.ResultType = Enums.Result.Success;
                        // Both OverWrite and Update give the UPDATE message.
                        this.Message = e == Enums.CRUDMode.Save ? Constants.SAVE : Constants.UPDATE;
                        this.ExcMessage = string.Empty;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.DATA_NAVIGATION_ERROR;
                        // Carries the DAO's out message so the caller sees the cause behind the
                        // generic navigation error.
                        this.ExcMessage = sexcMessage;
                    }


                }

            }
        }
       
        /// <summary>
        /// Load method for <see cref="M_ReimbursementPolicy_Add"/> class
        /// </summary>
        /// <param name="c">A free object (or null)</param>
        void IModel.Load(object c)
        {
            // Reads data for the screen. Only INSERT_OPERATION with a GRIDLOAD, EDIT or DELETE
            // selector fetches anything, and the result goes to DataSource.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.GRIDLOAD)
                    {
                        // The grid uses a DAO key resolved from StringTable, not the facade key
                        // used by the EDIT and DELETE branches.
                        IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146635256));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.EDIT)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_REIMBURSEMENT_POLICY_FACADE);
                        // EDIT calls SelectObject, which fetches a single record, while the grid
                        // and DELETE call SelectData.
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.DELETE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_REIMBURSEMENT_POLICY_FACADE);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // Any text the DAO put in ExcMessage turns the Success set above into Error.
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
                // This model deletes under DELETE_OPERATION, unlike its Save and Load, which
                // expect INSERT_OPERATION.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.DELETE_OPERATION)
                {
                    //Implements deletion in a NHibernate session
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        //Trans. begins
                        transaction = session.BeginTransaction();
                        // The PID is converted to an int before it goes into the HQL text, so PID
                        // 7 runs "from TblHoliday Where HolidayPid=7". NHibernate loads each match
                        // and deletes it.
                        session.Delete("from TblHoliday Where HolidayPid=" + ValueConverter.Int(Hash[Constants.Holiday.PID]));
                        // The success fields are set only after the commit returns, so a failed
                        // commit ends in the catch block.
                        transaction.Commit();
                        this.Message = Constants.DELETE;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        this.Message = Constants.CHECK_FOR_ERROR;
                        // Joins the outer and inner exception messages with AppManager.NewLine;
                        // the inner part is empty when there is no inner exception.
                        this.ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException == null ? string.Empty : exc.InnerException.Message);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }


        #endregion
    }
}
