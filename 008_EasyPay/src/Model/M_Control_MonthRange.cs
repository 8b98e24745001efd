/*
 * Handles load and delete requests given as a HybridDictionary of named settings, and leaves the
 * outcome in Message, ExcMessage, ResultType and DataSource instead of returning it. Load creates
 * a data-access object from the name held under DaoConstantName and, for a Select query, stores
 * its result as DataSource. Delete opens a transaction on the current NHibernate session and
 * removes TblDataVersion rows whose key matches InstanceRelPid. Both ignore arguments that are not
 * a HybridDictionary, and they touch data only when DaoInterface holds the expected value.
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
    public class M_Control_MonthRange : ModelBase, IModel
    {

        #region Public Constructors...

        public M_Control_MonthRange() : base() { }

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
        private object PopulateEntity(object c, bool isPidRequired) { return c; }
        private void ExecuteOperation(object c, Enums.CRUDMode cOperation)
        {
        }

        /// <summary>
        /// The dao is created from a name carried in the request, so the dictionary decides which
        /// source is queried. The error check runs after the select branch, so a non-empty
        /// ExcMessage replaces Success with Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   For Select Operation   * * *

                    IDao dao = (IDao)ObjectFactory.CreateObject(ValueConverter.Str(Hash["DaoConstantName"]));

                    if (ValueConverter.Str(Hash["QueryType"]) == "Select")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Record_Message_Error";
                        ResultType = Enums.Result.Error; return;
                    }

                    #endregion
                }
            }
        }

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
                        // The key passes through ValueConverter.Int before it joins the HQL text.
                        // Delete with a query removes every TblDataVersion row it matches, and
                        // Commit writes the change.
                        session.Delete("FROM TblDataVersion WHERE DataVersionPid=" + ValueConverter.Int(Hash["InstanceRelPid"]) + "");
                        transaction.Commit();
                        Message = "Record_Message_Delete_Success";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        // Message holds only the fixed error key. The outer and any inner
                        // exception messages are joined by AppManager.NewLine into ExcMessage.
                        Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                    #endregion * * *   The Delete Operation   * * *
                }
            }
        }
    }
}
