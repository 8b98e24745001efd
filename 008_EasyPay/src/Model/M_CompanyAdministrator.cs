/*
 * Maintains records through a DAO made by ObjectFactory from a HybridDictionary request, gated by
 * the same resolved key check as the other models. Save copies the CRUD mode into the dictionary
 * for the DAO, checks for duplicates before creating or updating, then inserts or updates. It also
 * writes an audit entry of one of two types, chosen by another dictionary value. Load dispatches
 * several action values to SelectData, and Delete supports two delete actions, one of them
 * audited. Results are left in the inherited DataSource, ResultType, Message and ExcMessage
 * members.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Pretend summary for M_CompAdmin
    /// </summary>
    public class M_CompanyAdministrator : ModelBase, IModel
    {
        #region Default Constructor
        public M_CompanyAdministrator()
        {

        }
        #endregion Default Constructor

        #region IModel Members
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        #endregion IModel Members

        #region Private Methods
        private object Save(object c, bool NewRecord)
        {
            return c;
        }

        private void Save(object c, Enums.CRUDMode Mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144406104));
                    // The mode is written into the dictionary under a resolved key before any DAO
                    // call, so the existence check, InsertData and UpdateData all receive it along
                    // with the rest of the request.
                    Hash[StringTable.ResolveString(143011686)] = Mode;
                    if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144406104))
                    {
                        // The duplicate check runs for Save and Update only, and is skipped when
                        // Users.ModuleName equals one resolved value. A hit returns Alert, with
                        // the same string in Message and ExcMessage.
                        if (Mode == Enums.CRUDMode.Save || Mode == Enums.CRUDMode.Update)
                        {
                            if (Users.ModuleName != StringTable.ResolveString(143152010) && dao.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                Message = StringTable.ResolveString(146624219);
                                ExcMessage = StringTable.ResolveString(146624219);
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // OverWrite, which IModel.Save passes, matches neither branch, so no DAO
                        // call or audit happens and only the ResultType lines below run.
                        if (Mode == Enums.CRUDMode.Save)
                        {
                            this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                            // The audit type is chosen by comparing one dictionary value against
                            // two resolved constants, and a value matching neither writes no
                            // audit. Audits here are written before ExcMessage is examined, so a
                            // failed insert is still audited.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143292646))
                            {
                                // On insert, the audit id is DataSource as an int in text form, so
                                // 305 becomes "305". On update, the id is taken from the
                                // dictionary instead.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Int(DataSource).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(144405893)]),StringTable.ResolveString(146624148) + ValueConverter.Str(Hash[StringTable.ResolveString(146623846)]), null, Mode, EasyPay.Core.AuditController.AuditTypes.Manage_Administrator_and_External_User);
                            }
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143278674))
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Int(DataSource).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(144405893)]), StringTable.ResolveString(146624148) + ValueConverter.Str(Hash[StringTable.ResolveString(146623846)]), null, Mode, EasyPay.Core.AuditController.AuditTypes.Manage_T_A_User);
                            }
                        }
                        else if (Mode == Enums.CRUDMode.Update)
                        {
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143292646))
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143329470)]), ValueConverter.Str(Hash[StringTable.ResolveString(144405893)]), StringTable.ResolveString(146624148) + ValueConverter.Str(Hash[StringTable.ResolveString(146623846)]), null, Mode, EasyPay.Core.AuditController.AuditTypes.Manage_Administrator_and_External_User);
                            }
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143278674))
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143329470)]), ValueConverter.Str(Hash[StringTable.ResolveString(144405893)]), StringTable.ResolveString(146624148) + ValueConverter.Str(Hash[StringTable.ResolveString(146623846)]), null, Mode, EasyPay.Core.AuditController.AuditTypes.Manage_T_A_User);
                            }
                        }
                        // Success is set first and changed to Error when ExcMessage is anything
                        // but string.Empty, so a null ExcMessage also counts as an error. Message
                        // is not set on this path.
                        this.ResultType = Enums.Result.Success;
                        if (this.ExcMessage != string.Empty)
                        {
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144405138))
                    {
                        // The second save action is a plain UpdateData, with no duplicate check
                        // and no audit.
                        DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (this.ExcMessage != string.Empty)
                        {
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion Private Methods

        #region Query
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144406104));
                    // All three branches call SelectData and set Success without consulting
                    // ExcMessage, so callers must check ExcMessage themselves. An unmatched action
                    // leaves the prior state in place.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144403632) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144402966))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349728) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144402704) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144402597) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144406505))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358014))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion Query

        #region Delete
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The DAO is built before the gate, so it is created even when the gate then skips
                // all work.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144406104));
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144404600))
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        // Success requires ExcMessage to be exactly string.Empty. On success
                        // ExcMessage is reset, and an audit entry may follow.
                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143292646))
                            {
                                // The delete audit passes only the dictionary value as its id,
                                // with empty strings for the other text fields. It uses the same
                                // two-way type choice as Save.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144404492)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Manage_Administrator_and_External_User);
                            }
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143278674))
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144404492)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Manage_T_A_User);
                            }
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144404498))
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        // The second delete action is never audited. Success and the delete
                        // message are set first, then replaced by Error and the generic message
                        // when ExcMessage is not string.Empty.
                        this.ResultType = Enums.Result.Success;
                        Message = StringTable.ResolveString(146574924);
                        if (this.ExcMessage != string.Empty)
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                        }
                    }
                }
            }
        }
        #endregion Delete
    }
}
