/*
 * Saves and loads the motor-car part of TDS declarations through the DAO registered as
 * "TDSDeclarationMotorCar". Save, Create and Update all run one routine: for DATAFROM "MODEL" and
 * OPERATION SAVEMOTORCARDATA, it writes through UpdateData and audits the change. Load offers one
 * read through SelectData and another through SelectDataSet. Delete only stores the dictionary.
 */
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationMotorCar : EasyPay.Model.ModelBase, IModel
    {
        public M_TDSDeclarationMotorCar() { }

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
                    if (C.Str(Hash["OPERATION"]) == "SAVEMOTORCARDATA")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationMotorCar");
                        // UpdateData serves all three CRUD modes, so creating and updating
                        // motor-car data take the same path.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // The audit runs only when ExcMessage is exactly string.Empty. It is keyed
                        // by APPDECL_YEAR and the employee id and is always logged as Update,
                        // whatever mode the caller used.
                        if (ExcMessage == string.Empty)
                        {
                            Audit.WriteAuditWithFromCondn(C.Str(Hash["APPDECL_YEAR"]), Messages.m_stringMenuTDSdeclaration, C.Str(Hash["APPDECLARATION_EMPLOYEE_ID"]), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.TDSDeclarationMotorCar, string.Empty, Messages.m_stringModule + C.Int(Hash["APPDECL_YEAR"]));
                        }
                        // Success was set before this check, so a non-empty message from
                        // UpdateData downgrades it to Error with the generic failure text.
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
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORTDSDECLARATIONFORMD")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationMotorCar");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "TDSDECLARATIONINFOFORMD")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationMotorCar");
                        // This branch returns the result of SelectDataSet, while the other branch
                        // returns the result of SelectData, so callers must read DataSource
                        // according to the operation they sent.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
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
