/*
 * Updates and reads RentFreeAcc declaration data through the data-access object created under
 * DAO.IXTARIX1920.TDSDeclarationRentFreeAcc, holding each request dictionary in the inherited Hash
 * field. Save, Create and Update all reach Execute, which supports only UpdateData and audits each
 * successful write. Load supports only SelectData1. Both require SYSTEMFILE to be OPLIB, and their
 * outcome is left in the inherited DataSource, ExcMessage, Message and ResultType fields.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationRentFreeAcc : ModelBase, IModel
    {
        public M_TDSDeclarationRentFreeAcc()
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
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSDeclarationRentFreeAcc");
                        // No Message is set on this path, so callers see a failure only through
                        // ResultType and ExcMessage.
                        this.DataSource = iDao.UpdateData(Hash, out this.ExcMessage);
                        // Success is set before ExcMessage is checked; the check decides whether
                        // to audit or to report an error.
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            ResultType = Enums.Result.Error;
                        }
                        // The audit runs only when ExcMessage equals string.Empty exactly, so a
                        // null message skips it. The audit is keyed by SRNO and is recorded as an
                        // Update whatever pMode was.
                        if (this.ExcMessage == string.Empty)
                        {
                            Audit.WriteAuditWithFromCondn(Conversion.C.Str(Hash["SRNO"]), "Audit.Datapath", Conversion.C.Str(Hash["AUDIT.AUDITID"]), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.OWN_HOUSEPROPERTY_TDS, string.Empty, "Audit Data Saved of " + Conversion.C.Int(Hash["SRNO"]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On a data-access message, the result becomes Error with a fixed Message. The check also
        /// runs for other DAOACTION values, where no call is made and DataSource is unchanged.
        /// </summary>
        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData1")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSDeclarationRentFreeAcc");
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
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
