/*
 * Saves, loads and deletes TDS declarations through the DAO registered as "TDSV5Declaration" and
 * writes an audit entry after each successful save or delete. On a save, an empty APPDECL_LOT
 * inserts a new record, and any other value updates that lot. Load sends four check and view
 * operations to the same SelectData call. Delete works without looking at DATAFROM or OPERATION.
 * Results go back through the inherited DataSource, ResultType, Message and ExcMessage members.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationList : ModelBase, IModel
    {
        public M_TDSDeclarationList() { }

        void IModel.Save(object e)
        {
            SetModelData(e, Enums.CRUDMode.Save);
        }

        void IModel.Create(object e)
        {
            SetModelData(e, Enums.CRUDMode.Create);
        }

        void IModel.Update(object e)
        {
            SetModelData(e, Enums.CRUDMode.Update);
        }

        private object SetModelDataInformation(object e, bool isValid)
        {
            return e;
        }

        private void SetModelData(object e, Enums.CRUDMode p_mode)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    // Only TDSSAVENOTAPPROVED is handled here. Any other OPERATION leaves the
                    // result members as they were.
                    if (C.Str(Hash["OPERATION"]) == "TDSSAVENOTAPPROVED")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSV5Declaration");
                        // The lot decides the DAO call: an empty value goes to InsertData, and a
                        // value such as "12" goes to UpdateData for that lot instead of creating a
                        // new one.
                        if (C.Str(Hash["APPDECL_LOT"]) == string.Empty)
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                        }
                        else
                        {
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                        }
                        if (ExcMessage == string.Empty)
                        {
                            // On insert, the audit key is the DAO's return value as a string. On
                            // update, it is the existing APPDECL_LOT, so both paths log against
                            // the lot that was written. p_mode is passed through, so the audit
                            // records the mode that was called. The last argument joins the module
                            // text with the year converted by C.Int.
                            Audit.WriteAuditWithFromCondn((C.Str(Hash["APPDECL_LOT"]) == string.Empty) ? C.Str(DataSource) : C.Str(Hash["APPDECL_LOT"]), Messages.m_stringMenuTDSdeclaration, C.Str(Hash["APPDECLARATION_EMPLOYEE_ID"]), null, p_mode, EasyPay.Core.AuditController.AuditTypes.TDSDeclarationList, string.Empty, Messages.m_stringModule + C.Int(Hash["APPDECL_YEAR"]));
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // A non-empty ExcMessage marks the save as failed and skips the audit entry.
                            Message = Messages.m_stringOperationFailed;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSV5Declaration");
                    // All four operations make the same SelectData call, and the DAO reads
                    // OPERATION from the Hash. The DAO is created before the branches, so it
                    // exists even when no branch matches.
                    if (C.Str(Hash["OPERATION"]) == "LOADDATA")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "CHECKDATAEXISTINGANNUALYEAR")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "CHECKDATAEXISTINGEMPCODE")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "GETTDSDATAFORVIEWFREEZE")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty message from whichever SelectData ran turns the load into an
                    // error.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = Messages.m_stringOperationFailed;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                // Delete skips the DATAFROM and OPERATION checks used elsewhere and calls
                // DeleteData for every HybridDictionary argument.
                IDao dao = (IDao)ObjectFactory.CreateObject("TDSV5Declaration");
                DataSource = dao.DeleteData(Hash, out ExcMessage);
                if (ExcMessage == string.Empty)
                {
                    Message = Messages.m_stringDeleteCompletedSuccessfully;
                    ResultType = Enums.Result.Success;
                    if (ExcMessage == string.Empty)
                    {
                        // The audit is keyed by APPDECL_ID and always records the Delete mode. It
                        // is written only after DeleteData returned no message.
                        Audit.WriteAudit(C.Str(Hash["APPDECL_ID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.TDSDeclarationList);
                    }
                }
                else
                {
                    Message = Messages.m_stringOperationFailed;
                    ResultType = Enums.Result.Error;
                }
            }
        }
    }
}
