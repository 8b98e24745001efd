/*
 * Creates, updates, lists and deletes attendance rules through a DAO and writes an audit entry
 * after each successful change. save stamps the CRUD mode into Hash["CRUD"], rejects Save and
 * Update when the DAO reports an existing record, then inserts or updates and treats a positive
 * returned id as success. Load returns DAO rows for a fixed set of reference codes, or a
 * four-entry name dictionary for "NRF-06269". Delete has two paths. One deletes and audits. The
 * other first checks the record with the rule DAO, then deletes through a second DAO without
 * auditing. Outcomes go to the inherited Message, ExcMessage, ResultType and DataSource members.
 */
using System.Data;
using System.Collections.Specialized;
using System.Collections.Generic;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceRule : ModelBase, IModel
    {
        public M_AttendanceRule()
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
                return c;
            }

        }

        private void save(object c, Enums.CRUDMode PCRUD)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {



                Hash = (System.Collections.Specialized.HybridDictionary)c;
                string err = string.Empty;
                int GUID = 0;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146634163));
                    // The mode is written into Hash before any DAO call, so both CheckRecordExist
                    // and the insert or update receive it.
                    Hash["CRUD"] = PCRUD;
                    // OverWrite, which Save passes, skips both the duplicate check and the write.
                    // GUID therefore stays 0 and the call ends in the error branch below.
                    if (PCRUD == Enums.CRUDMode.Save || PCRUD == Enums.CRUDMode.Update)
                    {
                        // On a duplicate, the method returns early as an Alert with the same text
                        // in Message and ExcMessage, and nothing is written.
                        if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "Attendance Rule already exist.";
                            ExcMessage = "Attendance Rule already exist.";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    if (PCRUD == Enums.CRUDMode.Save)
                    {
                        // The DAO result is converted to int. A value that does not convert to a
                        // positive number counts as failure below.
                        GUID = ValueConverter.Int(objDAO.InsertData(Hash, out err));
                    }
                    else if (PCRUD == Enums.CRUDMode.Update)
                    {
                        GUID = ValueConverter.Int(objDAO.UpdateData(Hash, out err));
                    }

                    // Only a positive id counts as success. A result of 0 or less goes to the
                    // error branch, and the DAO's err text becomes ExcMessage.
                    if (ValueConverter.Int(GUID) > 0)
                    {
                        ResultType = Enums.Result.Success;
                        Hash["InAudittrail"] = StringTable.ResolveString(142938489);
                        // A positive HideReferenceGUID replaces GUID. For example, Update with
                        // HideReferenceGUID 42 and a DAO result of 1 ends with GUID 42. The
                        // Save-mode audit below uses GUID, while the Update audit reads
                        // HideReferenceGUID directly.
                        if (ValueConverter.Int(Hash["HideReferenceGUID"]) > 0)
                        {
                            GUID = ValueConverter.Int(Hash["HideReferenceGUID"]);
                        }
                        // Chooses between two resolved messages depending on whether the mode was
                        // Save.
                        Message = ValueConverter.Bool((PCRUD == Enums.CRUDMode.Save)) == true ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                        // The Update audit calls ToString on Hash["HideReferenceGUID"] directly,
                        // so Update requires that key to be present.
                        if (PCRUD == Enums.CRUDMode.Update)
                        {
                            EasyPay.Core.AuditController.WriteAudit(Hash["HideReferenceGUID"].ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(142938489)]), ValueConverter.Str(Hash["Remarks"]), null, PCRUD, EasyPay.Core.AuditController.AuditTypes.Attendance_Rules);
                        }
                        else
                        {
                            EasyPay.Core.AuditController.WriteAudit(GUID.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(142938489)]), ValueConverter.Str(Hash["Remarks"]), null, PCRUD, EasyPay.Core.AuditController.AuditTypes.Attendance_Rules);
                        }
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = err;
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
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146634163));
                    // All seven codes run the same SelectData call with the full Hash,
                    // ReferenceGUID included.
                    if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13004") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12800") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13003") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13119") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13240") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13123") || (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12751"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "NRF-06269"))
                    {
                        // "NRF-06269" makes no DAO call. The four keys map to themselves, and
                        // clearing ExcMessage lets the check below keep Success.
                        Dictionary<string, string> ret = new Dictionary<string, string>();
                       {
                            ret.Add("Tardy", "Tardy");
                            ret.Add("LateIn", "LateIn");
                            ret.Add("EarlyCheckout", "EarlyCheckout");
                            ret.Add("LateLunchIn", "LateLunchIn");
                            DataSource = ret;
                        }
                        ResultType = Enums.Result.Success;
                        ExcMessage = string.Empty;
                    }
                    // A non-empty ExcMessage from SelectData turns the preceding Success into
                    // Error with a generic resolved message.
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
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = null;
                    // This path deletes with no existence check and audits under
                    // HideReferenceGUID, which must be present because ToString is called on it.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12761")
                    {
                        objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146634163));
                        objDAO.DeleteData(Hash, out ExcMessage);
                        // Only an exact empty string counts as success here.
                        if (ExcMessage != string.Empty)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }

                        Message = "AttendanceRule Deleted";
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(Hash["HideReferenceGUID"].ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Attendance_Rules);

                    }

                    else if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12776")
                    {
                        objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146634163));
                        // A true CheckRecordExist blocks the delete with an Alert. The check uses
                        // the rule DAO, while the delete below uses a DAO built from a different
                        // string-table entry.
                        if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146633782);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        objDAO.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage != string.Empty)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // This path reports success without writing an audit entry.
                        Message = "AttendanceRule Deleted";
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
    }
}
