/*
 * Reads employee PAN details through the data-access object created under
 * DAO.TDSEmployeesPANDetails, with the request dictionary stored in the inherited Hash field. Load
 * is where the data access happens. For a SYSTEMFILE of OPLIB and a DAOACTION of SelectObject, it
 * fills DataSource and reports the outcome through ResultType, Message and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSEmployeePANDetails : ModelBase, IModel
    {
        public M_TDSEmployeePANDetails()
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
            }
        }

        /// <summary>
        /// ResultType is set to Success after SelectObject returns and is changed to Error, with a
        /// fixed Message, when ExcMessage holds text. The data-access text stays in ExcMessage.
        /// </summary>
        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectObject")
                    {
                        // This factory key has no IXTARIX segment, unlike the keys used by the
                        // other models in this namespace.
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.TDSEmployeesPANDetails");
                        this.DataSource = iDao.SelectObject(Hash, out this.ExcMessage);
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
