/*
 * Reads and saves TDS projection settings through the DAO registered as
 * "TDSDeclarationProjectionSetting". Save, Create and Update share one routine that returns at
 * once for DATAFROM "VIEW". For "MODEL", it either loads the projection form through SelectData or
 * saves the settings through UpdateData and then writes an audit entry. Load answers a single
 * check operation through SelectData.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationProjectionSetting : ModelBase, IModel
    {
        public M_TDSDeclarationProjectionSetting() { }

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
                if (C.Str(Hash["DATAFROM"]) == "VIEW") { return; }
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    // This routine routes on OPERATION rather than on the CRUD mode, so Save,
                    // Create and Update can also perform this form read.
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORTDSPROJECTIONFORM")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationProjectionSetting");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!C.IsEmpty(ExcMessage))
                        {
                            Message = Messages.m_stringOperationFailed;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (C.Str(Hash["OPERATION"]) == "SAVEPROJECTIONSETTING")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationProjectionSetting");
                        // After UpdateData, the success and error checks come first. The audit
                        // follows and runs only when ExcMessage equals string.Empty.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!C.IsEmpty(ExcMessage))
                        {
                            Message = Messages.m_stringOperationFailed;
                            ResultType = Enums.Result.Error;
                        }
                        if (ExcMessage == string.Empty)
                        {
                            // The audit is keyed by the DAO's return value as a string and carries
                            // no employee id. It records Update whatever mode called this routine,
                            // and its last argument joins the module text with APPDECL_YEAR
                            // converted by C.Int.
                            Audit.WriteAuditWithFromCondn(C.Str(DataSource), Messages.m_stringMenuTDSdeclaration, string.Empty, null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.TDSDeclProjectionSetting, string.Empty, Messages.m_stringModule + C.Int(Hash["APPDECL_YEAR"]));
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
                    if (C.Str(Hash["OPERATION"]) == "CHECKDATAINTDSPROJECTION")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationProjectionSetting");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // The check follows the branch, so a message from SelectData marks the check
                    // as failed.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = Messages.m_stringOperationFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
