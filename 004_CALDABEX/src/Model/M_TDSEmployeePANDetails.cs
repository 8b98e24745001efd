/*
 * Looks up employee PAN details through the DAO registered as "TDSDeclarationEmployeePAN". Save,
 * Create and Update only store the dictionary in Hash and call no DAO. Load, for DATAFROM "MODEL",
 * accepts four operations that make the same SelectObject call and differ only in the OPERATION
 * value the DAO receives. A non-empty ExcMessage afterwards marks the result as an error.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSEmployeePANDetails : ModelBase, IModel
    {
        public M_TDSEmployeePANDetails() { }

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
            // There is no DATAFROM or OPERATION check here, so writes through this model leave
            // DataSource and ResultType unchanged.
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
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
                    // Each branch creates its own DAO instance. An OPERATION that matches none of
                    // the four leaves DataSource as it was.
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORPANINFO")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationEmployeePAN");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "FETCHPANINFO")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationEmployeePAN");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "SEARCHEMPLOYEE")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationEmployeePAN");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "SEARCHPAN")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationEmployeePAN");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs after whichever branch matched and turns a DAO message into
                    // an error result.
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
