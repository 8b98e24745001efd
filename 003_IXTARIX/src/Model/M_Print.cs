/*
 * Serves TDS print requests. Given the select action code and the type-code action type, Load
 * reads the actual print parameters from the web session under the key in the request. It then
 * dispatches on their action type: fresh print data from TDSFunctions.Process, an archived DataSet
 * held in session, DAO lookups for fields, user preference and certificate data, or certificate
 * generation with a progress status record. A missing session entry, or any DAO message, makes the
 * result INVALID.
 */
using System;
using IXTARIX.Model.DAO;
using System.IO;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using EasyPay;

namespace IXTARIX.Model
{
    public class M_Print : ModelBase, IModel
    {

        void IModel.Save(object obj)
        {
            this.ProcessCRUD(obj, Enums.CRUDMode.SAVE);
        }

        void IModel.Create(object obj)
        {
            this.ProcessCRUD(obj, Enums.CRUDMode.NEW);
        }

        void IModel.Update(object obj)
        {
            this.ProcessCRUD(obj, Enums.CRUDMode.UPDATE);
        }

        private object FilterLoad(object objParam, bool isCollection)
        {
            return objParam;
        }

        private void ProcessCRUD(object obj, Enums.CRUDMode crudMode)
        {

        }

        void IModel.Load(object obj)
        {

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)obj;

                if (Conversion.C.Str(this.Hash[EasyPayFields.ActionCode.C]) == EasyPayFields.SelectCode.C)
                {
                    IDao dao;
                    // The DAO is built from the GetPrint name before the action type is checked,
                    // and only the SelectObject branches use it.
                    dao = (IDao)ObjectFactory.CreateObject(TDSFields.GetPrint.C);

                    // Only the TypeCode action type is handled. Any other leaves DataSource and
                    // ResultType as they were, apart from the message check at the end.
                    if (Conversion.C.Str(this.Hash[TDSFields.ActionType.C]) == TDSFields.TypeCode.C)
                    {
                        HybridDictionary PrintHash;
                        // The print parameters come from the session under the key passed in the
                        // request. A missing entry leaves PrintHash null, and the load is then
                        // reported as invalid.
                        PrintHash = (HybridDictionary)HttpContext.Current.Session[Conversion.C.Str(this.Hash[TDSFields.SessionKey.C])];
                        if (PrintHash == null)
                        {
                            this.Message = EasyPayFields.InvalidMessageCode.C;
                            this.ResultType = Enums.Result.INVALID;
                            return;
                        }

                        // PrintHash, not Hash, drives the dispatch and is what reaches the DAO. An
                        // action type that matches no branch leaves ResultType as it was.
                        if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.PrintDataActiocType.C)
                        {
                            this.DataSource = TDSFunctions.Process(PrintHash);
                            this.ResultType = Enums.Result.SUCCESS;
                        }
                        else if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.ArchivedPrintDataActionType.C)
                        {
                            // This branch returns whatever DataSet is stored in session under the
                            // TDSFields.Session key, without calling the DAO.
                            this.DataSource = (DataSet)SessionValue.GetSessionValue(TDSFields.Session.C);
                            this.ResultType = Enums.Result.SUCCESS;
                        }
                        else if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.GetFEilds.C)
                        {
                            this.DataSource = dao.SelectObject(PrintHash, out this.ExcMessage);
                            this.ResultType = Enums.Result.SUCCESS;
                        }
                        else if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.GetuserPrefrence.C)
                        {
                            this.DataSource = dao.SelectObject(PrintHash, out this.ExcMessage);
                            this.ResultType = Enums.Result.SUCCESS;
                        }

                        else if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.GetDeducteeForm16.C
                          || Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.GetDeducteeFormNo16_B.C)
                        {
                            // GetCompanyUserKey derives the progress key from the action type, and
                            // the final status is stored under that key.
                            string ProgressStatus = TDSFunctions.GetCompanyUserKey(Conversion.C.Str(PrintHash[TDSFields.ActionType.C]));

                            // The status is published only after CertificateProcess returns, set
                            // to 100 with Count and CurrentPosition both 1. If CertificateProcess
                            // throws, no status is written here.
                            EntityProgStatus _proStatus = new EntityProgStatus();
                            _proStatus.Count = 0;
                            _proStatus.CurrentPosition = 0;
                            _proStatus.Name = string.Empty;
                            _proStatus.Status = 0;

                            this.DataSource = TDSFunctions.CertificateProcess(PrintHash);
                            this.ResultType = Enums.Result.SUCCESS;

                            _proStatus.Status = 100;
                            _proStatus.CurrentPosition = _proStatus.Count = 1;

                            ProgressInfo.SetEntityStatus(ProgressStatus, _proStatus);
                        }

                        else if (Conversion.C.Str(PrintHash[TDSFields.ActionType.C]) == TDSFields.GetDeducteeNMMRCertificate.C)
                        {
                            this.DataSource = dao.SelectObject(PrintHash, out this.ExcMessage);
                            this.ResultType = Enums.Result.SUCCESS;
                        }
                    }
              
                    // Any non-empty ExcMessage, whether from a DAO call or already held in the
                    // field, lowers the result to INVALID.
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = EasyPayFields.InvalidMessageCode.C;
                        this.ResultType = Enums.Result.INVALID;
                    }
                }
            }
        }

        void IModel.Delete(object obj)
        {
        }
    }
}
