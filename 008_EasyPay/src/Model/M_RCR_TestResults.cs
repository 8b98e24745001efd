/*
 * Writes and reads applicant test results for IModel callers that pass a HybridDictionary, which
 * is stored in Hash. Only the "Core" ACTION is handled, and every call goes to the DAO named
 * ApplicantTestResultsDAO. Create, Update and Save share one private method in which CMD alone
 * decides between InsertData and UpdateData, and Load handles CMD_GET_RESULT. Outcomes are left in
 * the inherited DataSource, Message, ExcMessage and ResultType members.
 */
using System;
using System.Collections.Specialized;
using NHibernate;

namespace EasyPay.Model
{
    public class M_RCR_TestResults : ModelBase, IModel
    {
        #region Constructor and Destructor

        public M_RCR_TestResults()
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
        /// Copies the key from Hash only when bInsert is true, and Title in every case, onto a
        /// TblRcrTest. Other source types pass through unchanged.
        /// </summary>
        private object SourceToDomainMapping(object source, bool bInsert)
        {
            if (source is EasyPayDomain.TblRcrTest)
            {
                EasyPayDomain.TblRcrTest DomainObject = (EasyPayDomain.TblRcrTest)source;
                if (bInsert)
                {
                    DomainObject.TestPid = ValueConverter.Int(Hash["PK"]);
                }
                DomainObject.Title = ValueConverter.Str(Hash["Title"]);
            }
            return source;
        }

        /// <summary>
        /// The mode passed in has no effect on the outcome here; CMD_INSERT always inserts and
        /// CMD_UPDATE always updates.
        /// </summary>
        private void Save(System.Object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_INSERT")
                    {
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultsDAO");
                        DataSource = idao.InsertData(Hash, out ExcMessage);
                        Message = "savedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_UPDATE")
                    {
                        EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultsDAO");
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        Message = "updatedSuccessfully";
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage replaces the success message and result set above
                    // with "exceptionOccurred" and Error.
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
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("ApplicantTestResultsDAO");

                    // Any other CMD leaves DataSource unchanged, and only the ExcMessage check
                    // below runs.
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_GET_RESULT")
                    {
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

        #endregion
    }
}
