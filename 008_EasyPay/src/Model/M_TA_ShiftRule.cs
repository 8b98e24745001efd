/*
 * Handles shift-rule requests through the DAO created as "M_TA_ShiftRuleDAO", using the same
 * FetchAct "Exc" gate and ActType dispatch on a HybridDictionary. Saves with ActType "SaveSR1"
 * insert or update, depending on the mode chosen by Create or Update, and write an audit entry.
 * Load reads rules back through SelectData. Outcomes are left in DataSource, Message, ResultType
 * and ExcMessage.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_TA_ShiftRule : ModelBase, IModel
    {
        public M_TA_ShiftRule() { }

        #region IModel Members

        /// <summary>
        /// Save passes OverWrite mode, which with "SaveSR1" makes no DAO call and writes no audit,
        /// yet still sets Success.
        /// </summary>
        void IModel.Save(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Update);
        }

        private object CheckIfValueExist(object pobjBackup, bool blnDelete)
        {
            return pobjBackup;
        }

        private void BasicSaveFunc(object pobjBackup, Enums.CRUDMode peMode)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRuleDAO");
                    if (ValueConverter.Str(Hash["ActType"]) == "SaveSR1")
                    {
                        // InsertData's result becomes DataSource and, as a string, the audit's
                        // record id. The Update branch audits with the caller-supplied ShrIdx
                        // instead.
                        if (peMode == Enums.CRUDMode.Save)
                        {
                            this.DataSource = poDao.InsertData(Hash, out this.ExcMessage);

                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource),
                                                ValueConverter.Str(Hash["ProjIdx"]),
                                                ValueConverter.Str(Hash["ShrName"]),
                                                null,
                                                peMode,
                                                AuditController.AuditTypes.Shift_Rule);

                        }
                        else if (peMode == Enums.CRUDMode.Update)
                        {
                            this.DataSource = poDao.UpdateData(Hash, out this.ExcMessage);

                            AuditController.WriteAudit(ValueConverter.Str(Hash["ShrIdx"]),
                                                ValueConverter.Str(Hash["ProjIdx"]),
                                                ValueConverter.Str(Hash["ShrName"]),
                                                null,
                                                peMode,
                                                AuditController.AuditTypes.Shift_Rule);

                        }

                        this.ResultType = Enums.Result.Success;
                    }
                    // A DAO message overrides the Success above with Error. With no matching
                    // ActType, ExcMessage keeps its earlier value.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }

        }

        void IModel.Load(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRuleDAO");
                    // "SaveSR1" is accepted here as well, so the same ActType used for saving also
                    // reloads rules through SelectData.
                    if (ValueConverter.Str(Hash["ActType"]) == "SelSR" ||
                        ValueConverter.Str(Hash["ActType"]) == "SaveSR1")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
