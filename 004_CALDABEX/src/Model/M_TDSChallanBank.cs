/*
 * Routes challan requests to the DAO that the object factory builds under the name
 * "TDSV5ChallanGeneration" and leaves the outcome in the inherited DataSource, ResultType, Message
 * and ExcMessage members. Each entry point acts only when its argument is a HybridDictionary whose
 * DATAFROM key reads "MODEL". The OPERATION key then picks the DAO call. Save, Create and Update
 * share one routine that never reads the CRUD mode, so all three run the same code. A non-empty
 * ExcMessage after a DAO call turns the result into an error with the generic failure message.
 */
using EasyPay.Model;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSChallanBank : ModelBase, IModel
    {
        #region IModel Members

        public M_TDSChallanBank() { }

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
            // Any other argument type leaves the result members as they were.
            if (e is HybridDictionary)
            {
                // The caller's dictionary is kept as Hash and handed to the DAO unchanged, so the
                // DAO reads its parameters, OPERATION included, from the same keys.
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    // GETDATAFORVIEW fetches through SelectObject, and whatever the DAO returns
                    // becomes DataSource.
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORVIEW")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSV5ChallanGeneration");
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // SAVEDATAFORVIEW writes through UpdateData. Success is set first and is
                    // downgraded to Error if the DAO reported a message.
                    if (C.Str(Hash["OPERATION"]) == "SAVEDATAFORVIEW")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSV5ChallanGeneration");
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!C.IsEmpty(ExcMessage))
                        {
                            Message = Messages.m_stringOperationFailed;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load accepts LOADDATA and SAVEDATAFORVIEW, and both read through SelectData, so under
        /// Load the save operation name fetches rather than writes.
        /// </summary>
        void IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    if (C.Str(Hash["OPERATION"]) == "LOADDATA")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSV5ChallanGeneration");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "SAVEDATAFORVIEW")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSV5ChallanGeneration");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This check sits after both branches, so a message from either DAO call marks
                    // the load as failed.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = Messages.m_stringOperationFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    // The DAO is built before OPERATION is checked, so it is created even when the
                    // operation is not CANCELCHALLAN.
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSV5ChallanGeneration");
                    if (C.Str(Hash["OPERATION"]) == "CANCELCHALLAN")
                    {
                        // The next line replaces this return value with the caller's MAILOPERATION
                        // entry. The caller therefore gets back the MAILOPERATION value it
                        // supplied, and the DAO call only contributes ExcMessage here.
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        DataSource = Hash["MAILOPERATION"];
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

        #endregion

    }
}
