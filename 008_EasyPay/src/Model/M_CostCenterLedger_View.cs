/*
 * Reads the cost-centre ledger view and deletes department rows, acting on a HybridDictionary
 * request and leaving the outcome in Message, ExcMessage, ResultType and DataSource. IDao requests
 * with QueryType SELECT go to SelectData on a dao created under the name CostCenterLedgerView.
 * NHDao requests with QueryType CostCenterLedger_View load one TblDepartment by DepartmentPid and
 * detach it from the session. Delete removes TblDepartment rows by DepartmentPid inside an
 * NHibernate transaction.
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
    public class M_CostCenterLedger_View : ModelBase, IModel
    {
        #region Public Constructors...

        public M_CostCenterLedger_View() : base() { }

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

        private void ExecuteOperation(object c, Enums.CRUDMode cOperation)
        {
        }

        /// <summary>
        /// Hash is replaced with the request before any branch, so later reads of Hash see this
        /// request even when no branch runs.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   For Select Operation   * * *

                    IDao dao = (IDao)ObjectFactory.CreateObject("CostCenterLedgerView");
                    // The comparison is case-sensitive, so only the exact string SELECT runs the
                    // query, unlike the Select used by the ledger add model.
                    if (ValueConverter.Str(Hash["QueryType"]) == "SELECT")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
                    // This check runs whether or not the select ran, so a non-empty ExcMessage
                    // replaces Success with Error.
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
                            // session.Load fills the given instance with the row for
                            // DepartmentPid, and a load failure is caught and reported as Error.
                            // Evict then detaches the instance, so edits to the returned
                            // DataSource are not written back by this session.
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
        /// Acts only on NHDao requests. Any other DaoInterface value leaves the result members as
        /// they were, though Hash is still replaced.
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
                        // DepartmentPid is converted to an integer before it enters the HQL that
                        // matches on DepartmentPid. Commit writes the delete.
                        session.Delete("FROM TblDepartment WHERE DepartmentPid=" + ValueConverter.Int(Hash["DepartmentPid"]) + "");
                        transaction.Commit();
                        Message = "Record_Message_Delete_Success";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        // On failure, Message keeps the fixed error key and ExcMessage gets the
                        // outer and inner exception messages joined by AppManager.NewLine. No
                        // audit entry is written on either path.
                        Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                    #endregion * * *   The Delete Operation   * * *
                }
            }
        }
    }
}
