/*
 * Serves requests that remove employee TDS declaration information. Save, Create and Update share
 * one routine that, for OPERATION GETDELETESTRING, asks the "DeleteString" DAO for string data,
 * with no DATAFROM check. Load requires DATAFROM "MODEL". For EMPLOYEEINFODELETE it calls
 * SelectObject on the "TDSDeleteEmployeeInformation" DAO and reports an error when ExcMessage
 * comes back non-empty.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationEmployee : ModelBase, IModel
    {
        public M_TDSDeclarationEmployee() { }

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
                // The CRUD mode passed in is not read, so Save, Create and Update behave alike.
                // The result is marked success as soon as GetStringData returns.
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
                    // The deletion is requested through the select-style SelectObject call, with
                    // the whole Hash as its parameters.
                    if (C.Str(Hash["OPERATION"]) == "EMPLOYEEINFODELETE")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeleteEmployeeInformation");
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
