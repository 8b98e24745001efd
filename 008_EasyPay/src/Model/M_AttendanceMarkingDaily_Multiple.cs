/*
 * Saves and reads batch in/out attendance through the DAO from
 * Constants.AttendanceMarkingDailyStore, and deletes bulk run control rows through NHibernate.
 * Save passes the whole request to UpdateData and decides success only by whether the DAO's error
 * text is empty. Load chooses SelectData or SelectDataSet by DaoOperationType. Delete removes a
 * row from one of two run-control tables, taking the table and the key entry from the request.
 */
#region Namespaces

using System;
using System.Collections.Specialized;

using EasyPay.Model.DAO;

using NHibernate;

using EasyPayDomain;

#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_AttendanceMarkingDaily_Multiple.
    /// </summary>

    public class M_AttendanceMarkingDaily_Multiple : ModelBase, IModel
    {
        #region Constructor

        public M_AttendanceMarkingDaily_Multiple()
        {

        }

        #endregion

        #region Interface Implementaion

        /// <summary>
        /// All three entry points share Save, and the mode changes only whether the message says
        /// "saved" or "updated".
        /// </summary>
        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }

        #endregion

        #region Save

        /// <summary>
        /// Acts only when ModelOperationType is InsertData. Unlike the count-based models, success
        /// here depends on ExcMsg being empty after UpdateData, and the DAO's return value is
        /// ignored.
        /// </summary>
        private void Save(object c, Enums.CRUDMode e)
        {
            string ExcMsg = string.Empty;
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {
                    IDao objAttendanceMarkingDaily =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceMarkingDailyStore);

                    objAttendanceMarkingDaily.UpdateData(this.Hash, out ExcMsg);

                    // The test compares against string.Empty, so a null ExcMsg from the DAO counts
                    // as an error.
                    if (ExcMsg == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                        this.Message = e == Enums.CRUDMode.Save ? string.Format(Constants.SavedSuccessfully, "Batch In Out") : string.Format(Constants.Updated_Successfully, "Batch In Out");
                        this.ExcMessage = string.Empty;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.ApplicationError;
                        this.ExcMessage = ExcMsg;
                    }
                }
            }
        }

        #endregion

        #region Load

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InitLists")
                {
                    IDao objEasyPayTrnBulkRunControl = null;
                    // ExcMessage is cleared first so the check below sees only an error from this
                    // request, not one left over from an earlier call.
                    this.ExcMessage = string.Empty;
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "BulkRunControl" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceDetails")
                    {
                        objEasyPayTrnBulkRunControl = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceMarkingDailyStore);
                        this.DataSource = objEasyPayTrnBulkRunControl.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // This check sits between the first branch and GetLoginRecord. For
                    // BulkRunControl or GetAttendanceDetails it turns an error text into an error
                    // state. Otherwise the else-if tries GetLoginRecord, which sets its own
                    // result.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.ApplicationError;
                        this.ResultType = Enums.Result.Error;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetLoginRecord")
                    {
                        objEasyPayTrnBulkRunControl = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceMarkingDailyStore);
                        // GetLoginRecord returns a DataSet. ResultType comes straight from whether
                        // ExcMessage is empty, and Message is set only on error.
                        this.DataSource = objEasyPayTrnBulkRunControl.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = ValueConverter.IsEmpty(this.ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                        if (!ValueConverter.IsEmpty(this.ExcMessage)) this.Message = Constants.ApplicationError;
                    }
                    // GetEmployeeData is a separate if, evaluated after the chain above, with its
                    // own success and error handling.
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetEmployeeData")
                    {
                        objEasyPayTrnBulkRunControl = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceMarkingDailyStore);
                        this.DataSource = objEasyPayTrnBulkRunControl.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = ValueConverter.IsEmpty(this.ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                        if (!ValueConverter.IsEmpty(this.ExcMessage)) this.Message = Constants.ApplicationError;
                    }
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Acts only when ModelOperationType is InsertData. The delete runs as HQL inside a
        /// transaction, with the target chosen by DaoOperationType.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {
                    ISession objNH = NHibernateHttpModule.CurrentSession;
                    ITransaction ntr = null;

                    try
                    {
                        ntr = objNH.BeginTransaction();

                        // LoadBulkRunControl deletes by RunControlPid, and
                        // LoadBulkRunControlHistory deletes by RunControlHistoryPid. Any other
                        // name commits a transaction with no delete and still reports a successful
                        // deletion.
                        if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "LoadBulkRunControl")
                        {
                            objNH.Delete("FROM TblEasypaytrnbulkruncontrol WHERE EasypaytrnbulkruncontrolPid = " + ValueConverter.Int(this.Hash["RunControlPid"]));
                        }
                        else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "LoadBulkRunControlHistory")
                        {
                            objNH.Delete("FROM TblEasypaytrnbulkruncontrolhistory WHERE EasypaytrnbulkruncontrolhistoryPid = " + ValueConverter.Int(this.Hash["RunControlHistoryPid"]));
                        }

                        ntr.Commit();

                        this.Message = Constants.DeletedSuccessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // ntr stays null only if BeginTransaction itself threw, and in that case
                        // there is nothing to roll back.
                        if (ntr != null) ntr.Rollback();

                        this.Message = Constants.ApplicationError;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion
    }
}
