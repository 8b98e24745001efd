using System;
using System.Collections.Specialized;

using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;


namespace EasyPay.Model
{
    /// <summary>
    /// Model for monthly accrual records. List queries go through the accrual DAO. Save and single
    /// load work on TblDepartment through the NHibernate session, and delete removes TblMisAccrual
    /// rows by department.
    /// </summary>
    public class M_ReimbursementMonthlyAccrual : ModelBase, IModel
    {
        public M_ReimbursementMonthlyAccrual()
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
        /// This method is used to map the properties from the record and create a object of type TblDepartment
        /// so that the record can be saved into database or be updated into database table
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isCreateMode"></param>
        /// <returns></returns>
        private object TblMapping(object model, bool isCreateMode)
        {
            // Any other object is returned untouched, so the caller's cast decides which type must
            // come in.
            if (model is TblDepartment)
            {
                TblDepartment objTblDepartment = (TblDepartment)model;

                // Save always passes true, so the key is always taken from Hash, and Update finds
                // its row by that key.
                if (isCreateMode)
                {
                    objTblDepartment.DepartmentPid = ValueConverter.Int(Hash[StringTable.ResolveString(144265339)]);
                }

                objTblDepartment.Departmentcode = ValueConverter.Str(Hash[Constants.DEPARTMENT_CODE]);
                objTblDepartment.Departmentname = ValueConverter.Str(Hash[Constants.DEPARTMENT_NAME]);
                // The company always comes from the signed-in user, never from the posted values.
                objTblDepartment.CompanyFid =  Users.CompanyID;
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
                    TblDepartment objTblDepartment = (TblDepartment)this.TblMapping(new TblDepartment(), true);

                    //Get the session object
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    // Declared outside the try so the transaction begun inside it stays in scope
                    // for the whole block.
                    NHibernate.ITransaction transaction = null;

                    try
                    {
                        //Begin the transaction so that it can only be done when work is completed
                        transaction = objSession.BeginTransaction();

                        //Check the mode to decide whether it is save or update
                        if (actionMode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objTblDepartment);
                        }
                        else if (actionMode == Enums.CRUDMode.Update)
                        {
                            //Call the generic update to update the record
                            objSession.Update(objTblDepartment, objTblDepartment.DepartmentPid);
                        }

                        // A mode other than Save, Update or OverWrite reaches Commit with no
                        // pending write.
                        if (actionMode == Enums.CRUDMode.OverWrite)
                        {
                            //call the generic method to update/save the record
                            objSession.SaveOrUpdate(objTblDepartment);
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
                        // Errors are reported through ResultType and ExcMessage rather than
                        // thrown. The inner exception text, when present, is appended on a new
                        // line.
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
                    if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == StringTable.ResolveString(143001786))
                    {
                        // All three list operations make the same SelectData call on the accrual
                        // DAO. The DAO tells them apart by DAO_OPERATION in Hash.
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_MISACCRUAL);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == Constants.MODE_SELECTBYCOMPANY)
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_MISACCRUAL);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == "SELECTALLCHKACCRUAL")
                    {
                        IDao objIDao = (IDao)ObjectFactory.CreateObject(Constants.DAO_MISACCRUAL);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //Check the exception message if it is not empty then display appropriate message
                    //to the end user else retrun a dataset
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // This runs after every list branch. A DAO error replaces the Success set
                        // above with Error, while DataSource keeps whatever the DAO returned.
                        Message = Constants.FAILURE_MESSAGE;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                //selects a single record in the database
                else if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC && ValueConverter.Str(Hash[Constants.DAO_OPERATION]) == StringTable.ResolveString(144266071))
                {
                    // This path loads one TblDepartment by DEPARTMENT_PID instead of going through
                    // the DAO.
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;

                    TblDepartment objTblDepartment = new TblDepartment();
                    // The entity is evicted after loading so the returned object is detached.
                    // Later edits to it are not flushed by this session.
                    try
                    {
                        //Load the properties of the record into object
                        //the Load method uses the primary key to load the record
                        objSession.Load(objTblDepartment, ValueConverter.Int(Hash[Constants.DEPARTMENT_PID]));

                        //Assign the object as the datasource
                        DataSource = objTblDepartment;

                        //Call the evict to remove the cached objects considering future call
                        objSession.Evict(objTblDepartment);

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

                // Deletion acts only when HASH_ACTION is ACTION_EXEC.
                if (ValueConverter.Str(Hash[Constants.HASH_ACTION]) == Constants.ACTION_EXEC)
                {
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    try
                    {

                        transaction = objSession.BeginTransaction();
                        // This deletes every TblMisAccrual row whose DepartmentFid equals
                        // DEPARTMENT_PID, which may be many rows. When none match, the call still
                        // commits and reports success. No audit entry is written here.
                        objSession.Delete("FROM TblMisAccrual  WHERE DepartmentFid =" + ValueConverter.Int(Hash[Constants.DEPARTMENT_PID]));
                        transaction.Commit();
                        Message = Constants.DELETE_MESSAGE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // The exception text is kept for display, and ResultType becomes Error.
                        Message = Constants.FAILURE_MESSAGE;
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        #endregion
    }
}
