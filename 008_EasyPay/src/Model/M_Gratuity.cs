/*
 * Starts gratuity processing and reads gratuity data. Each call takes a HybridDictionary, stores
 * it as Hash, and acts only when DataTransferMode is Literal.External. Save, Create and Update all
 * reach the private Update, which runs ProcessGratuity.StartProcessing for the LoadData module and
 * places its result in DataSource. Load chooses between SelectData and SelectObject on a DAO that
 * ObjectFactory creates from a type name.
 */
using System.Collections.Specialized;
using System.IO;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using Telerik.Web.UI;

using EasyPay.Core;
namespace EasyPay.Model
{
    public class M_Gratuity : ModelBase, IModel
    {
        public M_Gratuity() { }

        #region IModel Members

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
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    string strErrMessage = string.Empty;

                    // Only the module name "LoadData" starts processing. Any other module name
                    // skips it but still reaches the result block below.
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == "LoadData")
                    {
                        DataSource = ProcessGratuity.StartProcessing(string.Empty);
                    }

                    // The result block reads the local strErrMessage, not the model's ExcMessage,
                    // to decide between success and error.
                    if (strErrMessage == string.Empty)
                    {
                        this.Message = Literal.OpSuccess;
                        this.ExcMessage = strErrMessage;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = Literal.SystemErr;
                        this.ExcMessage = strErrMessage;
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
                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_Gratuity_Dao");
                    // Load returns the SelectData result and ends at once, while Display uses
                    // SelectObject. Neither branch checks ExcMessage, so ResultType stays Success
                    // whatever the DAO reports.
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Load)
                    {
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Display)
                    {
                        this.DataSource = Obj.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                }
                
            }
        }

        /// <summary>
        /// Delete accepts any input and changes no state.
        /// </summary>
        void IModel.Delete(object c)
        {
        }
        #endregion
    }
}
