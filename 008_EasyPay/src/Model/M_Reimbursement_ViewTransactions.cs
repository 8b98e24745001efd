using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;


namespace EasyPay.Model
{
    /// <summary>
    /// Model for reimbursement transactions and bills. It reads through the view-transactions DAO,
    /// deletes bills through the same DAO, and saves TblExpense rows through the NHibernate
    /// session. Every entry point acts only on a HybridDictionary and ignores any other argument
    /// type.
    /// </summary>
    public class M_Reimbursement_ViewTransactions : ModelBase, IModel
    {
        public M_Reimbursement_ViewTransactions()
        {
        }

        #region IModel Members
        
        /// <summary>
        /// Save record details into tables
        /// </summary>
        /// <param name="model"></param>
        void IModel.Save(object model)
        {
            // Save, Create and Update differ only in the CRUDMode passed on. OverWrite lets
            // NHibernate choose between insert and update.
            this.Save(model, Enums.CRUDMode.OverWrite);
        }
        
        /// <summary>
        /// Create record details into table
        /// </summary>
        /// <param name="model"></param>
        void IModel.Create(object model)
        {
            this.Save(model, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update record details into table
        /// </summary>
        /// <param name="model"></param>
        void IModel.Update(object model)
        {
            this.Save(model, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// This method is used to map the properties from the record and create a object of type TblExpense
        /// so that the record can be saved into database or be updated into database table
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isCreateMode"></param>
        /// <returns></returns>
        private object TblMapping(object model, bool isCreateMode)
        {
            // Any other object is returned untouched, so the caller's cast decides which type must
            // come in.
            if (model is TblExpense)
            {
                TblExpense objTblExpense = (TblExpense)model;

                // The key is copied only in create mode. Save always passes true, so Update finds
                // its row by the EXPENSE_PID value in Hash.
                if (isCreateMode)
                {
                    objTblExpense.ExpensePid = ValueConverter.Int(Hash[Constants.EXPENSE_PID]);
                }

                objTblExpense.Expensecode = ValueConverter.Str(Hash[Constants.EXPENSE_CODE]);
                objTblExpense.Expensename = ValueConverter.Str(Hash[Constants.EXPENSE_NAME]);
                objTblExpense.AttachCustomerInfo = ValueConverter.Bool(Hash[Constants.EXPENSE_ATTACHCUSTOMERINFO]);
                objTblExpense.SalaryheadFid = ValueConverter.Int(Hash[Constants.EXPENSE_SALARYFID]);
                // The company always comes from the signed-in user, never from the posted values.
                objTblExpense.CompanyFid = Users.CompanyID;
            }

            return model;
        }


        /// <summary>
        /// Save record details into table
        /// </summary>
        /// <param name="model"></param>
        /// <param name="actionMode"></param>
        private void Save(object model, Enums.CRUDMode actionMode)
        {
            //Cast the generic object in-to HybridDictionary
            if (model is HybridDictionary)
            {
                //Copy all the properties into hash
                Hash = (HybridDictionary)model;

                //check if the action is equal to exec then only save the record into database
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC)
                {
                    //Map the properties of the object with the database object
                    TblExpense objTblExpense = (TblExpense)this.TblMapping(new TblExpense(), true);

                    //Get the session object
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    // Declared outside the try so the catch block can roll back the same
                    // transaction.
                    NHibernate.ITransaction transaction = null;

                    try
                    {
                        //Begin the transaction so that it can only be done when work is completed
                        transaction = objSession.BeginTransaction();

                        //Check the mode to decide whether it is save or update
                        if (actionMode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objTblExpense);
                        }
                        else if (actionMode == Enums.CRUDMode.Update)
                        {
                            //Call the generic update to update the record
                            objSession.Update(objTblExpense, objTblExpense.ExpensePid);
                        }

                        // A mode other than Save, Update or OverWrite reaches Commit with no
                        // pending write.
                        if (actionMode == Enums.CRUDMode.OverWrite)
                        {
                            //call the generic method to update/save the record
                            objSession.SaveOrUpdate(objTblExpense);
                        }

                        //Commit the transaction
                        transaction.Commit();

                        //assign the message property if there is a success
                        Message = actionMode == Enums.CRUDMode.Save ? Constants.SAVE_MESSAGE : Constants.UPDATE_MESSAGE;
                        // Both Update and OverWrite report UPDATE_MESSAGE; only Save reports
                        // SAVE_MESSAGE. ExcMessage is left empty after every success.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        //rollback the transaction incase of failure
                        transaction.Rollback();
                        // On failure nothing is committed. The inner exception text, when present,
                        // is appended on a new line for display.
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERROR_MESSAGE;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Used to return the datasource for the form
        /// </summary>
        /// <param name="model"></param>
        void IModel.Load(object model)
        {
            //Cast the generic object in-to HybridDictionary
            if (model is HybridDictionary)
            {
                //Copy all the properties into hash
                Hash = (HybridDictionary)model;

                //check if the action is select then call the select method of the dao layer
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_SELECT)
                {
                    //call the dao factory using the interface for selecting the record
                    IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_VIEWTRANSACTIONS);

                    //check if the mode of select/selectdata is used
                    //selectdata will return the dataset
                    if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTDATASET)
                    {
                        // A null DataSet returns at once, leaving DataSource and ResultType as
                        // they were.
                        DataSet objDSet = objIDao.SelectDataSet(Hash, out ExcMessage);
                        if (objDSet == null)
                            return;

                        if (objDSet.Tables.Count > 0)
                        {
                            // Once renamed, callers can reach the result tables by name rather
                            // than by position.
                            objDSet.Tables[0].TableName = "Report";

                            if (objDSet.Tables.Count > 1)
                                objDSet.Tables[1].TableName = "ReimbursementYear";

                            ResultType = Enums.Result.Success;
                        }
                        DataSource = objDSet;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTBYREIMBURSEMENT)
                    {
                        // The bill, report and summary branches below make the same SelectData
                        // call. The DAO tells them apart by DAO_OPERATION in Hash.
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTBYREIMBURSEMENTBILL)
                    {
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTREPORT)
                    {
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTREPORT_EMP_DETAILSUMMARY)
                    {
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //Check the exception message if it is not empty then display appropriate message
                    //to the end user else retrun a dataset
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // This runs after every select branch. A DAO error replaces the Success
                        // set above with Error, while DataSource keeps whatever the DAO returned.
                        Message = Constants.FAILURE_MESSAGE;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                //selects a single record in the database
                else if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC && ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTBYID)
                {
                    // ACTION_EXEC with MODE_SELECTBYID loads a single TblExpense by EXPENSE_PID
                    // instead of going through the DAO.
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;

                    TblExpense objTblExpense = new TblExpense();
                    // The entity is evicted after loading so the returned object is detached.
                    // Later edits to it are not flushed by this session.
                    try
                    {
                        //Load the properties of the record into object
                        //the Load method uses the primary key to load the record
                        objSession.Load(objTblExpense, ValueConverter.Int(Hash[Constants.EXPENSE_PID]));

                        //Assign the object as the datasource
                        DataSource = objTblExpense;

                        //Call the evict to remove the cached objects considering future call
                        objSession.Evict(objTblExpense);

                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // A failed load ends here with Error and leaves DataSource unchanged.
                        Message = Constants.FAILURE_MESSAGE;
                        //Assign the exception message to the property for displaying purposes
                        ExcMessage = ex.Message + AppManager.NewLine +
                        (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete a record from the database
        /// </summary>
        /// <param name="model"></param>
        void IModel.Delete(object model)
        {
            //Cast the generic object in-to HybridDictionary
            if (model is HybridDictionary)
            {
                //Copy all the properties into hash
                Hash = (HybridDictionary)model;

                //check if the action is select then call the select method of the dao layer
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_SELECT)
                {
                    //call the dao factory using the interface for selecting the record
                    IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_VIEWTRANSACTIONS);

                    //check if the mode of delete is selected using the below statement
                    if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_DELETEBYID)
                    {
                        // Deletion goes through the DAO under ACTION_SELECT, not ACTION_EXEC. Any
                        // other action or operation deletes nothing.
                        DataSource = objIDao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage != string.Empty) //Check if there is an error
                        {
                            Message = Constants.FAILURE_MESSAGE;
                            ExcMessage = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        Message = Constants.DELETE_MESSAGE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only after a successful delete. Its record id
                        // is read from Hash under a key that StringTable resolves.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145571238)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, 
                            EasyPay.Core.AuditController.AuditTypes.Reimbursements_Bill);
                    }
                }
            }
        }
        #endregion
    }
}
