/*
 * Inserts and reads cost-centre ledger data through a dao created under the name CostCategoryDao,
 * and deletes department rows through the current NHibernate session. All three IModel write entry
 * points reach ExecuteOperation, whose IDao branch passes the whole request dictionary to
 * InsertData whatever the mode. A positive InsertData result counts as success and leads to an
 * audit entry. Load chooses SelectData or SelectObject by QueryType, or loads a TblDepartment by
 * DepartmentPid for NHDao requests. Outcomes are left in Message, ExcMessage, ResultType and
 * DataSource.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Web.SessionState;
using System.Timers;
using System.IO;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_CostCenterLedger_Add : ModelBase, IModel
    {
        #region Public Constructors...

        public M_CostCenterLedger_Add() : base() { }

        #endregion

        #region IModel Members...

        void IModel.Save(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.Update);
        }

        #endregion

        private object PopulateEntity(object c, bool isPidRequired)
        {
            if (c is TblDepartment)
            {
                TblDepartment _CostCategory = (TblDepartment)c;
                if (isPidRequired) { _CostCategory.DepartmentPid = ValueConverter.Int(Hash["DepartmentPid"]); }
                _CostCategory.Departmentcode = ValueConverter.Str(Hash["CostcategoryCode"]);
                _CostCategory.Departmentname = ValueConverter.Str(Hash["CostcategoryName"]); ;
                _CostCategory.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        /// <summary>
        /// The mode changes only the success message and the audit action; Save, Update and
        /// OverWrite all call InsertData. The dao's message first goes to the local _ExcMessage, so
        /// ExcMessage is replaced only once the outcome is known.
        /// </summary>
        private void ExecuteOperation(object c, Enums.CRUDMode cOperation)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Only IDao requests are handled here; any other DaoInterface value leaves the
                // result members untouched.
                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   The Data Manipulation Operation   * * *

                    int _Result = 0;
                    string _ExcMessage;
                    IDao daoCategory = (IDao)ObjectFactory.CreateObject("CostCategoryDao");

                    _Result = daoCategory.InsertData(Hash, out _ExcMessage);



                    // Only a result above zero counts as success. A result of 0 or below reports
                    // Record_Message_Save_Failure with the dao's message. Update and OverWrite get
                    // the update success key.
                    if (_Result > 0)
                    {
                        ResultType = Enums.Result.Success;
                        Message = (cOperation == Enums.CRUDMode.Save) ? "Record_Message_Save_Success" : "Record_Message_Update_Success";
                        ExcMessage = string.Empty;

                        if (ExcMessage == string.Empty)
                        {
                            // The first audit value joins DepartmentType, DepartmentNameAndNO and
                            // the company ID with no separator. For example, "A", "D1" and 5 give
                            // "AD15". Partner goes in the third position and DepartmentNameAndNO
                            // in the fourth.
                            AuditController.WriteAudit
                            (
                                (ValueConverter.Str(Hash["DepartmentType"])) + (ValueConverter.Str(Hash["DepartmentNameAndNO"]) + (ValueConverter.Str(Users.CompanyID))),
                                ValueConverter.Str(Hash["CostおCenterID"]),
                                ValueConverter.Str(Hash["Partner"]),
                                ValueConverter.Str(Hash["DepartmentNameAndNO"]),
                                cOperation,
                                AuditController.AuditTypes.Cost_Center_Ledger
                            );
                        }

                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = "Record_Message_Save_Failure";
                        ExcMessage = _ExcMessage;
                    }

                    #endregion * * *   The Data Manipulation Operation   * * *
                }
            }
        }

        /// <summary>
        /// For IDao requests, Select and CostCenterLedger_View store SelectData results, and
        /// Select_SingleRecord stores one object from SelectObject. ResultType is set to Success
        /// after these branches even when no QueryType matched, then becomes Error if ExcMessage is
        /// non-empty.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   For Select Operation   * * *

                    IDao dao = (IDao)ObjectFactory.CreateObject("CostCategoryDao");
                    if (ValueConverter.Str(Hash["QueryType"]) == "Select")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "CostCenterLedger_View")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                    }

                    else if (ValueConverter.Str(Hash["QueryType"]) == "Select_SingleRecord")
                    {
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                    }
                   
                    ResultType = Enums.Result.Success;
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Record_Message_Error";
                        ResultType = Enums.Result.Error; return;
                    }

                    #endregion
                }
                else if (ValueConverter.Str(Hash["DaoInterface"]) == "NHDao")
                {
                    #region * * *   The Get[List] Operation   * * *

                    if (ValueConverter.Str(Hash["QueryType"]) == "CostCenterLedger_View")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblDepartment _CostCategory = new TblDepartment();
                        try
                        {
                            // Loads the department with the DepartmentPid key into the new
                            // instance. Evict then detaches it, so changes to DataSource are not
                            // flushed by this session.
                            session.Load(_CostCategory,
                                ValueConverter.Int(Hash["DepartmentPid"])
                                );
                            DataSource = _CostCategory;
                            session.Evict(_CostCategory);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }

                    #endregion * * *   The Get[List] Operation   * * *                        
                }
            }
        }

        /// <summary>
        /// Deletes by HQL inside a transaction on the current session. Success clears ExcMessage, a
        /// failure records the outer and inner exception messages, and no audit entry is written on
        /// either path.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "NHDao")
                {
                    #region * * *   The Delete Operation   * * *

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();
                        // DepartmentPid is converted to an integer before it enters the HQL, which
                        // matches on DepartmentPid.
                        session.Delete("FROM TblDepartment WHERE DepartmentPid=" + ValueConverter.Int(Hash["DepartmentPid"]) + "");
                        transaction.Commit();
                        Message = "Record_Message_Delete_Success";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                    #endregion * * *   The Delete Operation   * * *
                }
            }
        }
    }
}
