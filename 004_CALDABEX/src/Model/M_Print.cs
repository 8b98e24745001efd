/*
 * Serves TDS print and export requests. Load takes a small request hash, uses the key it carries
 * to fetch the full settings hash from session, and dispatches on that settings hash's
 * ManipulationType. Depending on the type, the data comes from TDSFunctions processing, from a
 * DataSet already in session, or from the TDSPrint DAO. Certificate forms also publish a finished
 * progress record under a key from TDSFunctions.GenerateDestination. Save, Create, Update and
 * Delete do nothing.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using CALDABEX.Model.DAO;

namespace CALDABEX.Model
{
    public class M_Print : ModelBase, IModel
    {
        #region Constructor

        public M_Print()
            : base()
        {
        }
        #endregion

        #region Interface Methods

        void IModel.Save(object context)
        {
            ProcessData(context, Enums.CRUDMode.Save);
        }
        void IModel.Create(object context)
        {
            ProcessData(context, Enums.CRUDMode.Create);
        }

        void IModel.Update(object context)
        {
            ProcessData(context, Enums.CRUDMode.Update);
        }


        #endregion

        #region Private Methods

        private object FillEntityObject(object context, bool fromView)
        {
            return context;
        }

        private void ProcessData(object context, Enums.CRUDMode mode)
        {

        }

        #endregion

        #region Functions

        void IModel.Load(object context)
        {

            if (context is HybridDictionary)
            {
                Hash = (HybridDictionary)context;

                if (Conversion.Str(Hash[QueryConstants.ServiceType]) == ServiceTypes.Normal)
                {
                    // Created before the manipulation type is checked; only the TDSProcessReturn,
                    // GenerateFormulae and GenerateExcelReport cases use it.
                    IDao dao = (IDao)ObjectFactory.CreateObject(DataBases.TDSPrint);

                    // Only GenerateExl requests are served; any other type leaves DataSource and
                    // ResultType as they were.
                    if (Conversion.Str(Hash[QueryConstants.ManipulationType]) == ManipulationType.GenerateExl)
                    {
                        // The actual request settings are stored in session under the key given in
                        // the incoming hash. If that entry was cleared, Hash1 is null and the
                        // load ends with an error result.
                        HybridDictionary Hash1 = (HybridDictionary)System.Web.HttpContext.Current.Session[Conversion.Str(Hash[TDSConstants.TDSSessionValue])];
                        if (Hash1 == null)
                        {
                            Message = HRMessages.MsgFetchDataFailure;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                       

                        if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == ManipulationType.GetConfigData)
                        {
                            // GetConfigData builds the data from the settings hash through
                            // TDSFunctions.Process.
                            DataSource = TDSFunctions.Process(Hash1);
                            ResultType = Enums.Result.Success;
                        }
                        else if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == ManipulationType.GetConfigData2)
                        {
                            // GetConfigData2 reuses whatever DataSet is stored in session under
                            // dsTdsReturn, without running a query.
                            DataSource = (DataSet)EasyPay.Utils.SessionValue.GetSessionValue("dsTdsReturn");
                            ResultType = Enums.Result.Success;

                        }
                        else if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == TDSConstants.TDSProcessReturn)
                        {
                            DataSource = dao.SelectObject(Hash1, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        else if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == TDSConstants.GenerateFormulae)
                        {
                            DataSource = dao.SelectObject(Hash1, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        else if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == TDSConstants.Form24Q || Conversion.Str(Hash1[QueryConstants.ManipulationType]) == TDSConstants.Form24Page2)
                        {
                            // Form24Q and Form24Page2 get a progress key from GenerateDestination.
                            // The progress record is published only after CertificateProcess
                            // returns, with Count and CurrentPosition both 1 and Status 100. No
                            // intermediate progress is reported, and if CertificateProcess throws,
                            // nothing is published.
                            string Guid=TDSFunctions.GenerateDestination(Conversion.Str(Hash1[QueryConstants.ManipulationType]));

                            EntityProgStatus progressInfo = new EntityProgStatus();
                            progressInfo.Count=0;
                            progressInfo.CurrentPosition=0;
                            progressInfo.Name=string.Empty;
                            progressInfo.Status=0;

                            DataSource = TDSFunctions.CertificateProcess(Hash1);
                            ResultType = Enums.Result.Success;

                            progressInfo.Status=100;
                            progressInfo.CurrentPosition=progressInfo.Count=1;
                            ProgressInfo.SetEntityStatus(Guid,progressInfo);
                        }
                        else if (Conversion.Str(Hash1[QueryConstants.ManipulationType]) == TDSConstants.GenerateExcelReport)
                        {
                            DataSource = dao.SelectObject(Hash1, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }

                    }

                    // A non-empty ExcMessage, such as one set by the DAO branches, overrides any
                    // success with an error result and a fetch-failure message.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = HRMessages.MsgFetchDataFailure;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        void IModel.Delete(object context)
        {
        }
        #endregion
    }
}
