/*
 * Saves, reads and deletes declaration list rows through the data-access object created under
 * DAO.IXTARIX.TDSDeclarationList. Each request travels in a HybridDictionary held in the inherited
 * Hash field. Execute chooses between insert and update from the INDEVERIFICATIONNO entry and
 * writes an audit record after a successful write; Delete also audits on success. Load maps four
 * DAOACTION values onto the same SelectData call. All outcomes are reported through the inherited
 * DataSource, ExcMessage, Message and ResultType fields.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationList : ModelBase, IModel
    {
        public M_TDSDeclarationList()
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
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationList");
                        // An empty INDEVERIFICATIONNO means a new row, so InsertData runs. Any
                        // other value is treated as the key of an existing row, so UpdateData
                        // runs. For example, a blank entry inserts, while an entry of 12 updates
                        // row 12.
                        if (Conversion.C.Str(Hash["INDEVERIFICATIONNO"]) == string.Empty)
                        {
                            DataSource = iDao.InsertData(Hash, out this.ExcMessage);
                        }
                        else
                        {
                            DataSource = iDao.UpdateData(Hash, out this.ExcMessage);
                        }
                        if (this.ExcMessage == string.Empty)
                        {
                            // The audit key follows the same split. After an insert it is
                            // DataSource, the value InsertData returned; after an update it is
                            // INDEVERIFICATIONNO. pMode is passed through, so the audit records
                            // Save, Create or Update as the caller invoked it.
                            Audit.WriteAuditWithFromCondn(Conversion.C.Str(Hash["INDEVERIFICATIONNO"]) == string.Empty ? Conversion.C.Str(DataSource) : Conversion.C.Str(Hash["INDEVERIFICATIONNO"]), "Audit.Datapath", Conversion.C.Str(Hash["AUDIT.AUDITID"]), null, pMode, EasyPay.Core.AuditController.AuditTypes.RENT_FREE_ACC_TDS, string.Empty, "Audit Data Saved of " + Conversion.C.Int(Hash["SRNO"]));
                        }
                        // Success is set only when the write returned no error message.
                        ResultType = Conversion.C.IsEmpty(this.ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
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
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationList");
                    // The four read actions all call SelectData with the same Hash. They differ
                    // only in the DAOACTION entry, which travels inside Hash to the data-access
                    // object.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData")
                    {
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData1")
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData11")
                    {
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectDataSet")
                    {
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        Message = "A ExcMessageor Occoured while Searching Data";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        void IModel.Delete(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationList");
                // Delete checks neither SYSTEMFILE nor DAOACTION, so every dictionary request
                // reaches DeleteData.
                DataSource = iDao.DeleteData(Hash, out this.ExcMessage);
                // Message is set to the deletion text before the audit is written. A null
                // ExcMessage fails this == string.Empty test and takes the error branch.
                if (this.ExcMessage == string.Empty)
                {
                    Message = "Data Deleted Successfully";
                    ResultType = Enums.Result.Success;
                    if (this.ExcMessage == string.Empty)
                    {
                        // The audit uses the LOCKREC.LOCKID entry as its key and records the
                        // action as a Delete.
                        Audit.WriteAudit(Conversion.C.Str(Hash["LOCKREC.LOCKID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.RENT_FREE_ACC_TDS);
                    }
                }
                else
                {
                    Message = "A ExcMessageor Occoured while Searching Data";
                    ResultType = Enums.Result.Error;
                }
            }
        }
    }
}
