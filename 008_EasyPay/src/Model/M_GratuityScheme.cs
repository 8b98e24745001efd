/*
 * Maintains gratuity schemes through a DAO that ObjectFactory creates from a type name. Each
 * IModel call takes a HybridDictionary stored as Hash and acts only when DataTransferMode is
 * Literal.External. The ModuleName entry then chooses the DAO call: a checked insert for Save, a
 * plain insert for Create, UpdateData for Update and Remove, several selects in Load, and
 * DeleteData for Abolish and Remove in Delete. A DAO error is passed on as Message itself rather
 * than as a fixed text.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using Telerik.Web.UI;


namespace EasyPay.Model
{
    public class M_GratuityScheme : ModelBase, IModel
    {
        public M_GratuityScheme() { }

        #region IModel Members
        
        /// <summary>
        /// Save, Create and Update differ only in the mode passed. The private Update chooses its
        /// DAO call from ModuleName, so the mode does not change what runs.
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
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    

                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_GratuityScheme_Dao");

                     if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Save)
                    {

                        // ModuleName is switched to CheckExistWithNew for the existence check and
                        // set back to Save before the insert, so the DAO sees a different module
                        // name for each call. On the Alert path, Hash keeps CheckExistWithNew.
                        this.Hash[Literal.ModuleName] = DataTransfer.CheckExistWithNew;
                        #region COMMON FOR SAVE AND UPDATE
                        if (Obj.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            // An existing record gives an Alert with FormItemUpdated, and no
                            // insert is made.
                            this.Message = Literal.FormItemUpdated;
                            this.ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            this.Hash[Literal.ModuleName] = DataTransfer.Save;
                            DataSource = Obj.InsertData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                        }
                        #endregion
                    }
                     else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Create)
                     {
                         DataSource = Obj.InsertData(this.Hash, out this.ExcMessage);
                         this.ResultType = Enums.Result.Success;
                     }
                     else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Update)
                     {
                         DataSource = Obj.UpdateData(this.Hash, out this.ExcMessage);
                         this.ResultType = Enums.Result.Success;
                     }
                     else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Remove)
                     {
                         // Remove calls UpdateData here, while Delete below also accepts Remove
                         // and calls DeleteData. Which IModel method the caller uses therefore
                         // decides the DAO call for Remove.
                         DataSource = Obj.UpdateData(this.Hash, out this.ExcMessage);
                         this.ResultType = Enums.Result.Success;
                     }

                    // A non-empty ExcMessage becomes the Message and turns the result into an
                    // Error. With an unknown module name no DAO call runs, and ExcMessage keeps
                    // its previous value.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = this.ExcMessage;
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
                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_GratuityScheme_Dao");

                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Edit)
                    {
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.LOP)
                    {
                        // LOP is the only load that calls SelectDataSet. Edit, PayrollCalculation,
                        // LoadGrid and Load all make the same SelectData call with the same Hash.
                        this.DataSource = Obj.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.PayrollCalculation)
                    {
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.LoadGrid)
                    {
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Load)
                    {
                       
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = this.ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
                
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_GratuityScheme_Dao");
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Abolish)
                    {
                        // Abolish and Remove make the same DeleteData call. Its integer status
                        // becomes DataSource without being tested, so the ExcMessage check below
                        // is the only failure test.
                        DataSource = Obj.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == DataTransfer.Remove)
                    {
                        DataSource = Obj.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = this.ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
