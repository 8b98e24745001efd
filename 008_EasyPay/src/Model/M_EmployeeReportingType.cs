/*
 * Handles reporting-type records through a DAO created by name, using the request dictionary held
 * in the inherited Hash. Save inserts or updates only after CheckRecordExist returns false, and
 * otherwise reports that the code is already assigned. Load answers the get and find functions
 * from SelectData. Delete first honours a record-exist flag supplied in the dictionary, then asks
 * the DAO the same question, before deleting. Requests that are not dictionaries, or whose
 * vkModule is not the view-model marker, produce no DAO call.
 */
using EasyPay.Core;
using EasyPay.Model;

using EasyPay.Model.DAO;
using System.Collections.Specialized;


using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_EmployeeReportingType : ModelBase, IModel
    {

        #region [ Constructor function Block ]

        public M_EmployeeReportingType()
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

            if ((c is TblPanregistration))
            {
                TblPanregistration objPanRegistration = (TblPanregistration)c;

            }

            return c;

        }
        #endregion


        #region [ Private functions (called by model functions) ]

        /// <summary>
        /// Unlike M_EmployeeReporting, this Save does not write the mode into the dictionary. The
        /// vkFunction entry alone chooses between UpdateData and InsertData.
        /// </summary>
        private void Save(object c, Enums.CRUDMode VSaveMode)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;


                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingType");

                    // The DAO's answer goes through ValueConverter.Bool. Only false lets the write
                    // run; true falls through to the VMSameCodeAssigned Alert at the end.
                    if (!ValueConverter.Bool(vDAO.CheckRecordExist(this.Hash, out this.ExcMessage)))
                    {
                        if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionUpdate)
                        {
                            this.DataSource = vDAO.UpdateData(this.Hash, out this.ExcMessage);
                        }
                        else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSave)
                        {
                            this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        }



                        // If vkFunction is neither update nor save, no write happens. Whatever
                        // ExcMessage CheckRecordExist left still decides the result: empty gives
                        // VMSave and Success, anything else gives Error.
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = VMessage.VMSave;
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                        return;


                    }
                    this.Message = VMessage.VMSameCodeAssigned;
                    this.ResultType = Enums.Result.Alert;

                }
            }
        }

        /// <summary>
        /// Both get and find send the same dictionary to SelectData. Other functions leave
        /// DataSource unchanged and only run the error check.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingType");

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionget)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionFind)
                    {

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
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

        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReportingType");

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionDelete)
                    {


                        //Check the Record Availability in employeereportingtype Table                        
                        if (ValueConverter.Bool(this.Hash[VKey.vKRecordExist]))
                        {
                            this.Message = VMessage.VMRecordExist;
                            this.ResultType = Enums.Result.Alert; ;
                            return;
                        }
                        // After the caller's flag, the DAO's own existence check runs. Delete
                        // happens only when it returns false, and both refusals give the same
                        // VMRecordExist Alert.
                        if (!ValueConverter.Bool(vDAO.CheckRecordExist(this.Hash, out this.ExcMessage)))
                        {
                            this.DataSource = vDAO.DeleteData(this.Hash, out this.ExcMessage);

                            // Success needs ExcMessage to equal string.Empty after DeleteData. Any
                            // other value, including null, ends in Error with the generic text.
                            if (this.ExcMessage == string.Empty)
                            {
                                this.Message = VMessage.VMDelete;

                                this.ResultType = Enums.Result.Success;
                                return;
                            }
                            this.Message = VMessage.VMExcep;
                            this.ResultType = Enums.Result.Error;
                            return;

                        }
                        this.Message = VMessage.VMRecordExist;

                        this.ResultType = Enums.Result.Alert;

                    }




                }

            }


        }

        #endregion

    }
}
