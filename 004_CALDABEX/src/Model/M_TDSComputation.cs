/*
 * Handles delete-string requests for TDS computation through the DAO registered as "DeleteString".
 * Save, Create and Update share one routine that, for OPERATION GETDELETESTRING, asks the DAO for
 * string data without checking DATAFROM. Load acts only when DATAFROM is "MODEL". For
 * EMPTYDECLARATIONDELETE it fetches through SelectObject and turns a non-empty ExcMessage into an
 * error.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSComputation : ModelBase, IModel
    {
        public M_TDSComputation() { }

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
                // Unlike Load, this routine does not look at DATAFROM, so the operation runs
                // whatever the caller put there. Success is reported as soon as GetStringData
                // returns.
                if (C.Str(Hash["OPERATION"]) == "GETDELETESTRING")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("DeleteString");
                    DataSource = dao.GetStringData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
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
                    // EMPTYDECLARATIONDELETE uses SelectObject on the same DeleteString DAO and
                    // passes the whole Hash, so the DAO also sees the operation name.
                    if (C.Str(Hash["OPERATION"]) == "EMPTYDECLARATIONDELETE")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("DeleteString");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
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
    }
}
