/*
 * Saves, loads and deletes employee categories. Writes first ask the BLMEmployeeCategory DAO
 * whether a matching record exists; if none does, they write a TblEmployeecategory in an
 * NHibernate transaction and audit it. Loads either query lists through that DAO, or read one
 * category by key and add its administrator list to the caller's Hash. Deletes go entirely through
 * the DAO, which is first asked whether the category may be removed. Results come back through the
 * inherited Message, ExcMessage, ResultType and DataSource members.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_EmployeeCategory : ModelBase, IModel
    {
        public M_EmployeeCategory()
            : base()
        {
        }

        void IModel.Save(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Save);
        }

        void IModel.Update(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a new category from Hash. The administrator employee key is read from key
        /// EmployeecategoryAdminemployee and converted with Int, and CompanyFid comes from
        /// Users.CompanyID rather than from Hash.
        /// </summary>
        private object AssignXMLDetails(object objXML, bool isPIDNeeded)
        {
            if (objXML is TblEmployeecategory)
            {
                var objxml = (TblEmployeecategory)objXML;
                if (isPIDNeeded)
                {
                    objxml.EmployeecategoryPid = ValueConverter.Int(Hash["EmployeecategoryPID"]);
                }
                objxml.Employeecategorycode = ValueConverter.Str(Hash["Employeecategorycode"]);
                objxml.Employeecategoryname = ValueConverter.Str(Hash["Employeecategoryname"]);
                objxml.CompanyFid =Users.CompanyID;
                objxml.EmployeeCategoryAdminEmployeeFid =  ValueConverter.Int( Hash["EmployeecategoryAdminemployee"]);
            }
            return objXML;
        }

        private void AssignHashToXML(object objHash, Enums.CRUDMode enumCRUDMode)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    // CheckRecordExist receives the running mode through OPERATION_TYPE; this also
                    // writes into the caller's dictionary, because Hash is that same object.
                    Hash["OPERATION_TYPE"] = enumCRUDMode;

                    DAO.IDao objIDao = null;
                    objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeCategory");

                    var xml = (TblEmployeecategory)AssignXMLDetails(new TblEmployeecategory(), true);
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        
                        // The existence check runs only for Create and Update, so IModel.Save
                        // (OverWrite) skips it. A match returns an Alert with RecordExisted in
                        // both Message and ExcMessage before any entity is written.
                        if (enumCRUDMode == Enums.CRUDMode.Save || enumCRUDMode == Enums.CRUDMode.Update)
                        {
                            if (objIDao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = Resources.Messages.RecordExisted;
                                ExcMessage = Resources.Messages.RecordExisted;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        // Save inserts, Update uses the posted EmployeecategoryPID as the key, and
                        // OverWrite leaves the choice to SaveOrUpdate.
                        if (enumCRUDMode == Enums.CRUDMode.Save )
                        {
                            objSession.Save(xml);
                        }
                        else if (enumCRUDMode == Enums.CRUDMode.Update )
                        {
                            objSession.Update(xml, xml.EmployeecategoryPid);
                        }
                        if(enumCRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            objSession.SaveOrUpdate(xml);
                        }
                        objTransaction.Commit();
                        Message = (enumCRUDMode == Enums.CRUDMode.Save ? Resources.Messages.SavedSuccessfully : Resources.Messages.UpdatedSuccessfully);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success ;
                        // The audit records the key, code and name of the category that was
                        // written, with the CRUD mode used.
                        EasyPay.Core.AuditController.WriteAudit(xml.EmployeecategoryPid.ToString(), xml.Employeecategorycode, xml.Employeecategoryname, null, enumCRUDMode, EasyPay.Core.AuditController.AuditTypes.Employee_Category);
                                    
                    }
                    catch (Exception ex)
                    {
                        objTransaction.Rollback();
                        ResultType = Enums.Result.Error ;
                        Message = Resources.Messages.TransactionFailed;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// With MODE LOAD, GRID and COMBO make the same DAO call and differ only in the ACTION
        /// value carried in Hash. With MODE SAVE and ACTION MAIN, one category is read by key.
        /// </summary>
        void IModel.Load(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "LOAD")
                {
                    DAO.IDao objIDao = null;
                    if (ValueConverter.Str(Hash["ACTION"]) == "GRID")
                    {
                        objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeCategory");
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ACTION"]) == "COMBO")
                    {
                        objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeCategory");
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any ExcMessage set by the select turns the result into an Error with
                    // LoadDataError.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Messages.LoadDataError;
                        ResultType = Enums.Result.Error ;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    if (ValueConverter.Str(Hash["ACTION"]) == "MAIN")
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        TblEmployeecategory objTblEmployeeCategory;
                        objTblEmployeeCategory = new TblEmployeecategory();
                        try
                        {
                            // Reads the category into the new instance and then detaches it, so
                            // edits to DataSource are not flushed by the session.
                            objSession.Load(objTblEmployeeCategory, ValueConverter.Int(Hash["EmployeecategoryPID"]));
                            DataSource = objTblEmployeeCategory;
                            objSession.Evict(objTblEmployeeCategory);
                            ResultType = Enums.Result.Success;

                            DAO.IDao objIDao = null;
                            objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeCategory");
                            // DataSource already holds the category, so the administrator list
                            // goes into the caller's Hash under RESULTSET_ADMINISTRATORS, and the
                            // caller reads it from the dictionary it passed in. The DAO sees MODE
                            // SAVE and ACTION MAIN in that same Hash.
                            Hash["RESULTSET_ADMINISTRATORS"] = objIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete acts only when MODE is LOAD, unlike the asset and filter models, and it never
        /// uses the NHibernate session directly.
        /// </summary>
        void IModel.Delete(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "LOAD")
                {
                    Hash["OPERATION_TYPE"]=Enums.CRUDMode.Delete;
                    DAO.IDao objIDao = null;
                    objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeCategory");

                    // With OPERATION_TYPE set to Delete, a true result is reported as RecordInUse
                    // with an Alert and stops the delete before DeleteData runs.
                    if(objIDao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = Resources.Messages.RecordInUse;
                        ExcMessage = Resources.Messages.RecordInUse;
                        ResultType = Enums.Result.Alert ;
                        return;
                    }

                    int saved = 0;
                    // The count from DeleteData decides the outcome. Any negative value is an
                    // Error; zero or more, including 0, is reported as DeleteSuccessfully and
                    // audited.
                    saved = objIDao.DeleteData(Hash, out ExcMessage);
                    if (saved < 0)
                    {
                        Message = Resources.Messages.LoadDataError;
                        ResultType = Enums.Result.Error ;
                        return;
                    }
                    Message = Resources.Messages.DeleteSuccessfully;
                    ResultType = Enums.Result.Success ;
                    EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["EmployeecategoryPID"]),string.Empty,string.Empty,null,Enums.CRUDMode.Delete,EasyPay.Core.AuditController.AuditTypes.Employee_Category);
                
                }
            }
        }
    }
}
