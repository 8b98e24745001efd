/*
 * Handles recruitment test result records for IModel callers that pass a HybridDictionary, which
 * is stored in Hash. Only the "Core" ACTION does any work, and it always goes through the DAO that
 * ObjectFactory creates under the name ApplicantTestResultDAO. Save acts only on CMD_INSERT and
 * Load only on CMD_GETLOAD_RESULT, while Delete runs an existence check first. Outcomes are left
 * in the inherited DataSource, Message, ExcMessage and ResultType members rather than returned.
 */
using System;
using System.Collections.Specialized;
using NHibernate;

namespace EasyPay.Model
{
    public class M_RCR_TestResult : ModelBase, IModel
    {
        #region Constructor and Destructor

        public M_RCR_TestResult()
        {
        }

        #endregion


        #region IModel Members

        void IModel.Save(System.Object source)
        {
            Save(source, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(System.Object source)
        {
            Save(source, Enums.CRUDMode.Save);
        }

        void IModel.Update(System.Object source)
        {
            Save(source, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Writes the key, Title, Description and Inactive from Hash onto a TblRcrTest, all of them
        /// only when bInsert is true; otherwise the object comes back untouched.
        /// </summary>
        private object SourceToDomainMapping(object source, bool bInsert)
        {
            if (source is EasyPayDomain.TblRcrTest)
            {
                EasyPayDomain.TblRcrTest DomainObject = (EasyPayDomain.TblRcrTest)source;
                if (bInsert)
                {
                    DomainObject.TestPid = ValueConverter.Int(Hash["PK"]);
                    DomainObject.Title = ValueConverter.Str(Hash["Title"]);
                    DomainObject.Description = ValueConverter.Str(Hash["Description"]);
                    DomainObject.Inactive = ValueConverter.Bool(Hash["Inactive"]);
                }
            }
            return source;
        }

        /// <summary>
        /// The mode does not change the outcome: every public entry point inserts when CMD is
        /// CMD_INSERT and does nothing for any other command.
        /// </summary>
        private void Save(System.Object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;

                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultDAO");
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_INSERT")
                    {
                        DataSource = idao.InsertData(Hash, out ExcMessage);                       
                        ResultType = Enums.Result.Success;
                    }
                    // Error replaces Success whenever the DAO filled ExcMessage. On success no
                    // Message is set.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(System.Object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;

                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultDAO");

                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETLOAD_RESULT")
                    {
                        // The DataSet is stored exactly as the DAO returned it, with no table
                        // renaming.
                        DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        void IModel.Delete(System.Object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    // MODE is set to Delete before CheckRecordExist, since Hash is all that call
                    // receives.
                    Hash["MODE"] = Enums.CRUDMode.Delete;
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultDAO");
                    // A true result refuses the delete, with an Alert and "cannotDelete" in both
                    // messages.
                    if (idao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "cannotDelete";
                        ExcMessage = "cannotDelete";
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    int r = 0;
                    r = idao.DeleteData(Hash, out ExcMessage);
                    // A negative row count from DeleteData means failure; any other count, zero
                    // included, is reported as success.
                    if (r < 0)
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        Message = "recordDeletedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion
    }
}
