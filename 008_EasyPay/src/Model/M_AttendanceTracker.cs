/*
 * Saves, loads and deletes tracker entries, auditing them under AuditTypes.Location. save uses one
 * DAO, while Load and Delete use a DAO built from a different string-table entry. save stamps the
 * CRUD mode into Hash, blocks duplicates with an Alert, inserts or updates, audits, and then picks
 * a success message from a Hash value. Delete judges success only by the sign of the DAO's return
 * value.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceTracker : ModelBase, IModel
    {
        public M_AttendanceTracker()
        {
        }


        void IModel.Save(object c)
        {
            save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            save(c, Enums.CRUDMode.Update);
        }


        private object _intSave(object c, bool isResume)
        {
            {
                return null;
            }

        }


        private void save(object c, Enums.CRUDMode PCRUD)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {




                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633934));
                    // The mode goes into Hash before the duplicate check, so the DAO sees it in
                    // both calls.
                    Hash["CRUD"] = PCRUD;
                    // OverWrite, which Save passes, skips this whole block and leaves ResultType
                    // and Message unchanged.
                    if (PCRUD == Enums.CRUDMode.Save || PCRUD == Enums.CRUDMode.Update)
                    {
                        // On a duplicate, the method returns early as an Alert with the same
                        // resolved text in Message and ExcMessage.
                        if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146633894);
                            ExcMessage = StringTable.ResolveString(146633894);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        int GUID = 0;
                        if (PCRUD == Enums.CRUDMode.Save)
                        {
                            GUID = objDAO.InsertData(Hash, out ExcMessage);
                        }
                        else if (PCRUD == Enums.CRUDMode.Update)
                        {
                            GUID = objDAO.UpdateData(Hash, out ExcMessage);
                        }

                        // On a DAO error, the method returns before the success message below is
                        // chosen.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            if (PCRUD == Enums.CRUDMode.Save)
                            {

                                // An insert is audited under the id InsertData returned, with
                                // MachineIP as the second audit argument.
                                int MAudGUID = ValueConverter.Int(GUID);
                                EasyPay.Core.AuditController.WriteAudit(MAudGUID.ToString(), ValueConverter.Str(Hash["MachineIP"]), ValueConverter.Str(Hash[StringTable.ResolveString(145730685)]), null, PCRUD, EasyPay.Core.AuditController.AuditTypes.Location);
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;

                            }
                            else if (PCRUD == Enums.CRUDMode.Update)
                            {
                                // An update is audited under an id read from Hash through a
                                // string-table key, not under UpdateData's return value.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143337962)]).ToString(), ValueConverter.Str(Hash["MachineIP"]), ValueConverter.Str(Hash[StringTable.ResolveString(145730685)]), null, PCRUD, EasyPay.Core.AuditController.AuditTypes.Location);
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;

                            }

                        }
                        // This runs only after the success branch, so Message is replaced here
                        // on success. ResultType keeps the value set above.
                        Message = (ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143380346)) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146578743);

                    }
                }
            }
        }
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {

                    // Load uses the DAO shared with Delete, not the one save writes through.
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633887));
                    if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13198") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13268"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13160"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                // The DAO is built before the FormGUID check, so it is created even for other
                // forms.
                IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633887));
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    int result = 0;
                    // Only a negative count is failure. Zero counts as success, and ExcMessage is
                    // filled but not checked here.
                    result = objDAO.DeleteData(Hash, out ExcMessage);
                    if (result < 0)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = StringTable.ResolveString(146574924);
                    ResultType = Enums.Result.Success;
                    // The audit runs only after success and uses the same string-table key for the
                    // id as the update audit.
                    EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143337962)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Location);
                }
            }
        }
    }
}
