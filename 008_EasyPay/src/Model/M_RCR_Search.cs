using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// Model for candidate search and saved search history. It works only with TransactionType "AD"
    /// and the DAO_RCR_Search DAO.
    /// </summary>
    public class M_RCR_Search : ModelBase, IModel
    {
        public M_RCR_Search()
        {
        }
        #region "IModel Members"

        /// <summary>
        /// Save, Create and Update all behave the same. lMode is never read and is not stored in
        /// Hash, so only Operation chooses what happens.
        /// </summary>
        void IModel.Save(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Update);
        }

    #endregion
    

        /// Remarks: object c is hybridDictionary, it insert/update data from hashtable Hash
        /// Enums.CRUDMode lMode : OverWrite mode for Save
        /// create table column value list
        private void CreateUpdateSave(object c, Enums.CRUDMode lMode)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                // Any TransactionType other than "AD" does nothing.
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search");//change dao factory object

                    // InsertSearchHistory is the only write. Any other Operation leaves DataSource
                    // unchanged.
                    if (ValueConverter.Str(Hash["Operation"]) == "InsertSearchHistory")
                    {
                        DataSource = lInsertObject.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // A successful history insert reports UpdateMessage.
                        Message = ModelMessage.UpdateMessage;
                    }

                    // Any error text from InsertData turns the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    if (ValueConverter.Str(Hash["Operation"]) == "GetEmployeeBySearch")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search");
                        // The employee search returns a DataSet through SelectDataSet. The history
                        // lookups below use SelectData.
                        DataSource = lGetData.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetSearchHistory" || ValueConverter.Str(Hash["Operation"]) == "GetSearchHistoryWithDelete")
                    {

                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetClientById")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search");
                        DataSource = lGetData.GetStringData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }

                }
            }

        }

    }
}
