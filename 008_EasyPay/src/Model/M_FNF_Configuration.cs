/*
 * Routes requests for a configuration screen to a data-access object and reports the outcome
 * through the ModelBase members Hash, DataSource, Message, ResultType and ExcMessage. Each IModel
 * call takes a HybridDictionary and stores it as Hash, but data access runs only when its
 * DataTransferMode entry equals Literal.External. Save, Create and Update all go into the private
 * Update, which chooses between insert and update from the ModuleName entry. Load runs a select
 * for three module names. Delete stores the dictionary and makes no data call.
 */
using System.Collections.Specialized;
using System.IO;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using Telerik.Web.UI;

namespace EasyPay.Model
{
    public class M_FNF_Configuration : ModelBase, IModel
    {
        public M_FNF_Configuration() { }

        #region IModel Members
        
        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they pass. The private Update reads
        /// ModuleName to choose its action and never branches on that mode.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Update(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Update(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Update(c, Enums.CRUDMode.Update);
        }

        private object assignValues(object c, bool isCreateMode)
        {
            return c;
        }

        private void Update(object c, Enums.CRUDMode cRUDMode)
        {
            if (c is HybridDictionary)
            {
                // The dictionary becomes the model's Hash, which is the only input the DAO calls
                // below receive.
                this.Hash = (HybridDictionary)c;

                // Only the External transfer mode leads to any data access. Any other mode just
                // leaves the dictionary recorded in Hash.
                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {

                    // The DAO is requested from ObjectFactory by a type-name string, so the
                    // compiler does not check that name.
                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_FNF_Configuration_Dao");

                    if (ValueConverter.Str(Hash[Literal.ModuleName]) == "Save")
                    {
                        // The InsertData result becomes DataSource, and any error text goes to
                        // ExcMessage. ResultType is set to Success here and can be changed to
                        // Error by the check below.
                        DataSource = Obj.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = Literal.RecordCreatedSuccessfully;
                    }
                    else if (ValueConverter.Str(Hash[Literal.ModuleName]) == "Update")
                    {
                        DataSource = Obj.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = Literal.SetRecordSuccessfully;
                    }
                    // This error check is shared by both branches. When ModuleName is neither
                    // "Save" nor "Update", no DAO call runs, so the test reads whatever ExcMessage
                    // the model already held.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {

                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_FNF_Configuration_Dao");

                    // All three branches make the same SelectData call with the same Hash, so any
                    // difference in the result comes from how the DAO reads the dictionary.
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == Literal.CaseType)
                    {
                        this.DataSource = Obj.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == Literal.FNFConfiguration)
                    {
                        this.DataSource = Obj.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == Literal.LOPConfigLoad)
                    {
                        this.DataSource = Obj.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from the select replaces the Success result with
                    // Literal.SystemErr and an Error result.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            // No DAO is created here, so Message, ResultType and DataSource keep their previous
            // values.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {

                }
            }
        }
        #endregion
    }
}
