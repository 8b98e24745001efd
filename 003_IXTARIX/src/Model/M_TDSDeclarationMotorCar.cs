/*
 * Updates and reads motor car declaration data through the data-access object created under
 * DAO.IXTARIX.TDSDeclarationMotorCar, with each request held in the inherited Hash field as a
 * HybridDictionary. Save, Create and Update all reach Execute, whose only action, UpdateData,
 * writes the row and then audits it under the SRNO entry. Load serves two read actions. Every
 * outcome is left in the inherited DataSource, ExcMessage, Message and ResultType fields.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationMotorCar : ModelBase, IModel
    {
        public M_TDSDeclarationMotorCar()
        {
        }

        void IModel.Save(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Save);
        }

        void IModel.Create(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Create);
        }

        void IModel.Update(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Update);
        }

        private Object FindWithPrimaryKey(Object Entity,Boolean pIncludeRemoved)
        {
            return Entity;
        }

        private void Execute(Object Entity, Enums.CRUDMode pMode)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "UpdateData")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationMotorCar");
                        this.DataSource = iDao.UpdateData(Hash, out this.ExcMessage);
                        // ResultType is set to Success first and changed to Error only when
                        // ExcMessage is not exactly string.Empty. A null message therefore counts
                        // as a failure and skips the audit. Message is not set on either path.
                        ResultType = Enums.Result.Success;
                        if (this.ExcMessage == string.Empty)
                        {
                            // The audit is always recorded as an Update, even when Execute was
                            // entered through Save or Create. Both its key and its detail text
                            // come from SRNO.
                            Audit.WriteAuditWithFromCondn(Conversion.C.Str(Hash["SRNO"]), "Audit.Datapath", Conversion.C.Str(Hash["AUDIT.AUDITID"]), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.MOTOR_CAR_TDS, string.Empty, "Audit Data Saved of " + Conversion.C.Int(Hash["SRNO"]));
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    // SelectData1 calls SelectData, while SelectDataSet calls SelectDataSet. Each
                    // branch creates its own data-access object and sets Success before the shared
                    // error check.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData1")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationMotorCar");
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectDataSet")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationMotorCar");
                        this.DataSource = iDao.SelectDataSet(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = "A ExcMessageor Occoured while Searching Data";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
            }
        }
    }
}
