/*
 * Handles tax computation requests carried in a HybridDictionary. Each request is stored in the
 * inherited Hash field, and results are written to DataSource, ExcMessage, Message and ResultType.
 * Save, Create and Update all go through Execute, which looks only at DAOACTION and makes no
 * SYSTEMFILE check. Load requires SYSTEMFILE to be OPLIB before it looks at DAOACTION.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    /// <summary>
    /// Model for the tax computation. Reads go through SelectObject; string results go through
    /// GetStringData on the DAO.IXTARIX1920 object.
    /// </summary>
    public class M_TDSComputation : ModelBase, IModel
    {
        public M_TDSComputation()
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

        /// <summary>
        /// ResultType is set to Success as soon as GetStringData returns and is not changed here. A
        /// caller must inspect ExcMessage to detect a failed call.
        /// </summary>
        private void Execute(Object Entity, Enums.CRUDMode pMode)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["DAOACTION"]) == "GetStringData")
                {
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSComputation");
                    this.DataSource = iDao.GetStringData(Hash, out this.ExcMessage);
                    ResultType = Enums.Result.Success;
                }
            }
        }

        /// <summary>
        /// A data-access message turns the result into Error and sets a fixed Message, while the
        /// original text remains in ExcMessage. The check also runs when DAOACTION is not
        /// SelectObject; in that case it reads whatever ExcMessage already held.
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
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX1920.TDSComputation");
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
