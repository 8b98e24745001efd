/*
 * Loads TDS data for an employee-filter screen through the DAO layer, reading each request from a
 * HybridDictionary passed as context. Load handles Normal service requests: it gets either a
 * single object from a DAO chosen by name or a DataSet whose tables get fixed names. Save, Create
 * and Update go through ProcessData, which serves only GetStringData requests. Results land in
 * DataSource, ResultType and Message, and a DAO error message in ExcMessage turns a load into an
 * error.
 */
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
    public class M_EmployeeFilter : ModelBase, IModel
    {
        #region Constructor
        public M_EmployeeFilter()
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

        /// <summary>
        /// Every mode is handled alike: only a GetStringData request does anything, reading a
        /// string result from the TDS database. Any other context or ManipulationType leaves the
        /// result members as they were.
        /// </summary>
        private void ProcessData(object context, Enums.CRUDMode mode)
        {
            if (context is HybridDictionary)
            {
                Hash = (HybridDictionary)context;
                if (Conversion.Str(Hash[QueryConstants.ManipulationType]) == ManipulationType.GetStringData)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(DataBases.TDS);
                    DataSource = dao.GetStringData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
            }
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
                    IDao dao = null;

                    // Here ManipulationType is compared with the TDS database name. When they
                    // match, the DAO class named under ObjectToCreate is created and asked for an
                    // object.
                    if (Conversion.Str(Hash[QueryConstants.ManipulationType]) == DataBases.TDS)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Conversion.Str(Hash[HSConstants.ObjectToCreate]));
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[QueryConstants.ManipulationType]) == ManipulationType.SelectDataSet)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(DataBases.TDS);
                        DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);

                        if (ds != null)
                        {
                            // Names the seven result tables by position, so the query must return
                            // at least seven tables in this order or indexing throws. A null
                            // DataSet skips the renaming but still counts as success unless
                            // ExcMessage is set.
                            ds.Tables[0].TableName = HSConstants.dtCheckedPaycode;
                            ds.Tables[1].TableName = "dtConfigData";
                            ds.Tables[2].TableName = MasterTableNames.dbo_Company;
                            ds.Tables[3].TableName = MasterTableNames.dbo_Locations;
                            ds.Tables[4].TableName = "dtAssessmentYear";
                            ds.Tables[5].TableName = "dtFilterPeriod";
                            ds.Tables[6].TableName = "dtTdsDetails";
                        }

                        DataSource = ds;
                        ResultType = Enums.Result.Success; 

                    }

                    // Checked after either branch: a non-empty DAO error message replaces the
                    // success result with an error and a fetch-failure message.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = HRMessages.MsgFetchDataFailure;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only records the context; nothing is deleted.
        /// </summary>
        void IModel.Delete(object context)
        {
            if (context is HybridDictionary)
            {
                Hash = (HybridDictionary)context;
            }
        }
        #endregion
    }
}
