/*
 * Routes challan bank requests, each passed as a HybridDictionary, to the data-access object
 * created under the key DAO.IXTARIX.TDSChallanBank. Every entry point stores the dictionary in the
 * inherited Hash field. It acts only when the SYSTEMFILE entry reads OPLIB, and it picks the
 * data-access call from the DAOACTION entry. Results land in the inherited DataSource, ExcMessage,
 * Message and ResultType fields, which the caller reads after the call returns. Save, Create and
 * Update all funnel into Execute, while Load and Delete each handle their own actions.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSChallanBank : ModelBase, IModel
    {
        public M_TDSChallanBank()
        {
        }

        /// <summary>
        /// These methods are implemented explicitly, so Save, Create and Update can be reached only
        /// through an IModel reference. All three hand the same dictionary to Execute.
        /// </summary>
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
        /// Execute handles two actions: Save reads through SelectObject, and Update writes through
        /// UpdateData. Any other DAOACTION, a SYSTEMFILE other than OPLIB, or an entity that is not
        /// a dictionary leaves DataSource, Message and ResultType as they were.
        /// </summary>
        private void Execute(Object Entity, Enums.CRUDMode pMode)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "Save")
                    {
                        // A new data-access object is created on each call. The cast throws
                        // InvalidCastException if the created object does not implement IDao.
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSChallanBank");
                        this.DataSource = iDao.SelectObject(Hash, out this.ExcMessage);
                        // ResultType is set to Success first and changed to Error when the call
                        // left text in ExcMessage. That text is then copied into Message, so the
                        // caller sees the data-access text itself.
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            this.Message = this.ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    // This is a separate if rather than an else, but DAOACTION cannot equal both
                    // strings, so at most one branch runs per call.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "Update")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSChallanBank");
                        this.DataSource = iDao.UpdateData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            this.Message = this.ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The SelectData and Update actions both read through SelectData, so a request tagged
        /// Update fetches data here rather than writing it. The error check after the branches
        /// replaces Message with fixed text, so the detail stays only in ExcMessage.
        /// </summary>
        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSChallanBank");
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "Update")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSChallanBank");
                        this.DataSource = iDao.SelectData(Hash, out this.ExcMessage);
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

        /// <summary>
        /// The data-access object is created before DAOACTION is checked. It is therefore built for
        /// every OPLIB request, even when the action is not Delete.
        /// </summary>
        void IModel.Delete(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSChallanBank");
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "Delete")
                    {
                        // The DeleteData result is overwritten on the next line, so callers get
                        // the REQUESTOBJECT entry of the request back; ExcMessage carries a
                        // failure.
                        DataSource = iDao.DeleteData(Hash, out ExcMessage);
                        DataSource = Hash["REQUESTOBJECT"];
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
