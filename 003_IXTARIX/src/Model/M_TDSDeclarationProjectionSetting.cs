/*
 * Reads and updates projection settings through the data-access object created under
 * DAO.IXTARIX1920.TDSDeclarationProjectionSetting, with the request dictionary kept in the
 * inherited Hash field. Execute is reached from Save, Create and Update. It handles a read action,
 * and an update action that writes an audit record on success. Load handles one more read action.
 * COMPANY requests stop Execute at once, and only OPLIB requests reach data access.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationProjectionSetting : ModelBase, IModel
    {
        public M_TDSDeclarationProjectionSetting()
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
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "COMPANY")
                {
                    return;
                }
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    // This read runs from Execute rather than Load, so a caller reaches it through
                    // Save, Create or Update. Its result is Success or Error depending on
                    // ExcMessage, and no Message is set.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData1")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSDeclarationProjectionSetting");
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Conversion.C.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                        return;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "UpdateArithmeticOpration")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSDeclarationProjectionSetting");
                        DataSource = iDao.UpdateData(Hash, out this.ExcMessage);
                        ResultType = Conversion.C.IsEmpty(this.ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                        if (this.ExcMessage == string.Empty)
                        {
                            // The value UpdateData returned, held in DataSource, is the audit key.
                            // The audit ID argument is empty, and the mode is always recorded as
                            // Update whatever pMode was.
                            Audit.WriteAuditWithFromCondn(Conversion.C.Str(DataSource), "Audit.Datapath", string.Empty, null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.TDS_21BALANCING, string.Empty, "Audit Data Saved of " + Conversion.C.Int(Hash["SRNO"]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only SelectData11 makes a data-access call. The error check afterwards changes the
        /// result to Error with a fixed Message, and it runs even when no call was made.
        /// </summary>
        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData11")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSDeclarationProjectionSetting");
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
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
    }
}
