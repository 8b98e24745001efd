/*
 * Processes employee declaration requests passed as a HybridDictionary, which is kept in the
 * inherited Hash field. The outcome is written to DataSource, ExcMessage, Message and ResultType.
 * Save, Create and Update all reach Execute, which checks only DAOACTION. Load first requires
 * SYSTEMFILE to be OPLIB.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    /// <summary>
    /// Model for employee declarations. Load reads from the TDSDeclarationEmployee object, while
    /// Execute uses the IXTARIX1920 TDSComputation object for GetStringData.
    /// </summary>
    public class M_TDSDeclarationEmployee : ModelBase, IModel
    {
        public M_TDSDeclarationEmployee()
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
        /// ResultType becomes Success once GetStringData returns, whatever it put in ExcMessage.
        /// The caller has to read ExcMessage to tell a failed call apart.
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
        /// A non-empty ExcMessage after the branch changes the result to Error and sets a fixed
        /// Message, keeping the data-access text only in ExcMessage. For any DAOACTION other than
        /// SelectObject, no data-access call is made and DataSource is left unchanged.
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
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationEmployee");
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
