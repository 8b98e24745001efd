/*
 * Forwards inserts, reads and deletes for rights and reporting assignments to one DAO named
 * M_EmployeeReportingViewJunior. The request dictionary is held in the inherited Hash. Save runs
 * InsertData for four function values; the error check after them turns a DAO message into Error.
 * Load uses SelectDataSet for company-wise employee rights and SelectData for every other
 * function. Delete calls DeleteData with no existence check.
 */
using System.IO;
using System.Web;
using System.Data.SqlClient ;
using System.Collections.Specialized;
using System.Net.Mail;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

using System.Web.UI;

using System.Web.Caching;

using System.Web.Security;

using System.Resources;

using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_EmployeeReportingViewJunior : ModelBase, IModel
    {



        #region [ Constructor function Block ]

        public M_EmployeeReportingViewJunior()
        {
        }

        #endregion

        #region [ Exposed Functions (Save,Update) ]



        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);

        }

        #endregion


        #region [ View Model Mapping ]

        private object ViewModelToDomainObject(object c, bool bView)
        {

            return c;
        }
        #endregion


        #region [ Private functions (called by model functions) ]

        /// <summary>
        /// The first two function checks are separate ifs, and the last two form an if/else pair,
        /// so vkFunction is compared against all four constants. Every match calls InsertData with
        /// the same dictionary. An unmatched function writes nothing but still runs the error
        /// check.
        /// </summary>
        private void Save(object c, Enums.CRUDMode VSaveMode)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO;

                    vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingViewJunior");

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSaveCompanyRights)
                    {
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSaveEmployeeRights)
                    {
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionInsertEmployeeReporting)
                    {
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSaveEmployeeGridRights)
                    {
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }



                    // A DAO message turns the Success set above into Error with the generic text.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                    }


                }

            }

        }

        /// <summary>
        /// No error check follows. ResultType is Success whenever the view-model module is
        /// requested, and any DAO text stays in ExcMessage.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {
                    EasyPay.Model.DAO.IDao vDAO;
                    // Only the company-wise rights function returns a DataSet. Any other
                    // vkFunction, including unrecognised ones, goes to SelectData.
                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetCompanyWiseEmployeeRights)
                    {


                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingViewJunior");
                        this.DataSource = vDAO.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingViewJunior");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;

                    }

                }
            }
        }

        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                // The DAO is created before the module and function test. DeleteData runs only for
                // the view-model module with the delete function.
                EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingViewJunior");

                if ((ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel) && (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionDelete))
                {
                    this.DataSource = vDAO.DeleteData(this.Hash, out this.ExcMessage);

                    // Success requires an exactly empty ExcMessage. Otherwise the result is Error
                    // with the generic text and the DAO's message is kept.
                    if (this.ExcMessage == string.Empty)
                    {
                        this.Message = VMessage.VMDelete;

                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    this.Message = VMessage.VMExcep;
                    this.ResultType = Enums.Result.Error;

                }

            }

        }

        #endregion

    }
}
