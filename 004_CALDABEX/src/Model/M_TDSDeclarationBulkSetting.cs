/*
 * Saves and loads bulk TDS declaration settings through the DAO registered as
 * "TDSDeclarationBulkSetting". Save, Create and Update share one routine: a DATAFROM of "VIEW"
 * returns at once, while "MODEL" with OPERATION SAVEBULKINFO inserts through InsertData and then
 * picks a success or failure message. Load serves two view operations through SelectData, and
 * Delete only stores the dictionary.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationBulkSetting : ModelBase, IModel
    {
        public M_TDSDeclarationBulkSetting() { }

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
                // Requests marked as coming from the view are ignored here and leave the result
                // members unchanged.
                if (C.Str(Hash["DATAFROM"]) == "VIEW") { return; }
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    if (C.Str(Hash["OPERATION"]) == "SAVEBULKINFO")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationBulkSetting");
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    // This test sits outside the SAVEBULKINFO branch and compares with
                    // string.Empty rather than calling C.IsEmpty. It runs for every MODEL request,
                    // even when InsertData was not called.
                    if (ExcMessage == string.Empty)
                    {
                        // The message depends on the mode: Create reports a completed creation,
                        // while both Save and Update report a completed update.
                        Message = p_mode == Enums.CRUDMode.Create ? Messages.m_stringCreateCompletedSuccessfully : Messages.m_stringUpdateCompletedSuccessfully;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = Messages.m_stringOperationFailed;
                        ExcMessage = this.ExcMessage;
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
                    // Both operation names reach the same SelectData call. Any difference between
                    // them is left to the DAO, which receives OPERATION in the Hash.
                    if (C.Str(Hash["OPERATION"]) == "GETDECLARATIONBULKVIEW" || C.Str(Hash["OPERATION"]) == "GETDECLARATIONBULKVIEWSALARY")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationBulkSetting");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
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
        /// <summary>
        /// Delete only records the dictionary in Hash and calls no DAO.
        /// </summary>
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
            }
        }
    }
}
