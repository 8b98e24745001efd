/*
 * Handles IP address binding requests by passing a HybridDictionary of parameters to the DAO that
 * ObjectFactory creates for M_IPAddressBinding. Save, Create and Update all call Execute. Execute
 * picks the DAO write method from QueryName alone, so the CRUDMode it receives does not change
 * what happens. Load and Delete do their own dispatch on QueryName. Every entry point stores the
 * dictionary in the inherited Hash and acts only when QryTyp equals Globals.Common.SQLType.
 * Results come back through DataSource, Message and ResultType, and a non-empty ExcMessage from
 * the DAO turns the result into Error.
 */
using System.Collections.Generic;
using EasyPay.Model.DAO;
using EasyPayDomain;
using System.Collections;
using System.Collections.Specialized;
using MySql.Data.MySqlClient;
namespace EasyPay.Model
{
    public class M_IPAddressBinding : ModelBase, IModel
    {
        #region IModel Members

        public M_IPAddressBinding() { }
        /// <summary>
        /// The three write entry points differ only in the CRUDMode they pass to Execute.
        /// </summary>
        void IModel.Save(object pData)
        {
            Execute(pData, Enums.CRUDMode.OverWrite);

        }

        void IModel.Create(object pData)
        {
            Execute(pData, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pData)
        {
            Execute(pData, Enums.CRUDMode.Update);
        }

        private object GetEntity(object pEntity, bool pIsNew)
        {
            return pEntity;
        }

        private void Execute(object pData, Enums.CRUDMode pMode)
        {
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                Hash = pData as HybridDictionary;
                // A request with any other QryTyp leaves DataSource, Message and ResultType
                // untouched.
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.SQLType)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_IPAddressBinding);
                    // "Insert" and "Update" both go to UpdateData, while only "InsertData" reaches
                    // InsertData. The whole Hash is passed, so the DAO also receives QueryName.
                    if (ValueConverter.Str(Hash["QueryName"]) == "Insert" || ValueConverter.Str(Hash["QueryName"]) == "Update")
                    {
                        this.DataSource = iDao.UpdateData(Hash, out ExcMessage);
                        this.Message = "Saved Successfully.";
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["QueryName"]) == "InsertData")
                    {
                        this.DataSource = iDao.InsertData(Hash, out ExcMessage);
                        this.Message = "Inserted Successfully.";
                        this.ResultType = Enums.Result.Success;
                    }
                    // DAO error text replaces the success message shown to the caller.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Load the data from the database.
        /// </summary>
        /// <param name="pData">IDictionary object with parameters.</param>
        void IModel.Load(object pData)
        {
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                Hash = pData as HybridDictionary;
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.SQLType)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_IPAddressBinding);
                    // All three select names share SelectData, and only the QueryName inside Hash
                    // separates them.
                    if (ValueConverter.Str(Hash["QueryName"]) == "SelectAll" || ValueConverter.Str(Hash["QueryName"]) == "SelectByBranchId" || ValueConverter.Str(Hash["QueryName"]) == "SelectByClientId")
                    {
                        this.DataSource = iDao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // Unlike Execute and Delete, Load hides the DAO text behind a generic
                        // message. The raw text stays in ExcMessage.
                        this.Message = "Unable to process the request. Please contact software support.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletion method used to delete the record.
        /// </summary>
        /// <param name="pData">IDictionary object with parameters.</param>
        void IModel.Delete(object pData)
        {
            if (pData is System.Collections.Specialized.HybridDictionary)
            {
                // In Delete the DAO is created before QryTyp is checked, so it is built even when
                // nothing is deleted.
                IDao iDao = (IDao)ObjectFactory.CreateObject(BLLBase.Models.M_IPAddressBinding);
                Hash = pData as HybridDictionary;
                if (ValueConverter.Str(Hash["QryTyp"]) == Globals.Common.SQLType)
                {
                    if (ValueConverter.Str(Hash["QueryName"]) == "Delete")
                    {
                        // Any DAO message turns the result into Error and replaces the message.
                        this.DataSource = iDao.DeleteData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            this.Message = ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
