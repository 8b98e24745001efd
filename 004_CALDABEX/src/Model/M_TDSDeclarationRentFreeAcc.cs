/*
 * Saves and loads the rent-free accommodation part of TDS declarations through the DAO registered
 * as "TDSDeclarationRentFreeAcc". Save, Create and Update share one routine: for DATAFROM "MODEL"
 * and OPERATION SAVEDATAFORRENTFREEACC, it writes through UpdateData and audits a successful
 * write. Load reads through SelectData for EMPLOYEETOPRERENTFREEACC. Delete only stores the
 * dictionary.
 */
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationRentFreeAcc : EasyPay.Model.ModelBase, IModel
    {
        public M_TDSDeclarationRentFreeAcc() { }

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
                    if (C.Str(Hash["OPERATION"]) == "SAVEDATAFORRENTFREEACC")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationRentFreeAcc");
                        // The same UpdateData call handles every CRUD mode, and success is set
                        // before its message is inspected.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // Only an exactly empty ExcMessage triggers the audit. It is keyed by
                        // APPDECL_YEAR and the employee id and is logged as Update regardless of
                        // mode.
                        if (ExcMessage == string.Empty)
                        {
                            Audit.WriteAuditWithFromCondn(C.Str(Hash["APPDECL_YEAR"]), Messages.m_stringMenuTDSdeclaration, C.Str(Hash["APPDECLARATION_EMPLOYEE_ID"]), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.TDSDeclarationRentFreeAcc, string.Empty, Messages.m_stringModule + C.Int(Hash["APPDECL_YEAR"]));
                        }
                        // A non-empty message replaces the earlier success with Error and the
                        // generic failure text.
                        if (!C.IsEmpty(ExcMessage))
                        {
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
                    IDao dao = null;
                    if (C.Str(Hash["OPERATION"]) == "EMPLOYEETOPRERENTFREEACC")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationRentFreeAcc"); 
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any message left by SelectData turns the load result into an error.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = Messages.m_stringOperationFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
            }
        }
    }
}
