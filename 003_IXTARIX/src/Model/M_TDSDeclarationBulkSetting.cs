/*
 * Saves and reads bulk declaration settings through the data-access object created under
 * DAO.IXTARIX.TDSDeclaretionBulkSetting, using the request dictionary kept in the inherited Hash
 * field. Save, Create and Update share Execute, where pMode picks the success text, and Load
 * handles the read actions. A SYSTEMFILE of COMPANY stops Execute at once. Execute and Load reach
 * data access only for OPLIB.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationBulkSetting : ModelBase, IModel
    {
        public M_TDSDeclarationBulkSetting()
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
                // A COMPANY request returns before any result field is set, so ResultType and
                // Message keep the values they had before the call.
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "COMPANY")
                {
                    return;
                }
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "InsertData")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclaretionBulkSetting");
                        DataSource = iDao.InsertData(Hash, out this.ExcMessage);
                    }
                    // This check runs for every OPLIB request, not only InsertData, so any other
                    // DAOACTION is judged on the ExcMessage already present. Only Create reports
                    // "Data Saved Successfully"; Save and Update both report the Updated text.
                    if (ExcMessage == string.Empty)
                    {
                        this.Message = (pMode == Enums.CRUDMode.Create) ? "Data Saved Successfully" : "Data Updated Successfully";
                        this.ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    // This line is reached when ExcMessage is null or holds text. The ==
                    // string.Empty test fails in both cases, so a null message is also treated as
                    // an error.
                    ResultType = Enums.Result.Error;
                    Message = "A ExcMessageor Occoured while Saving Data";
                    this.ExcMessage = this.ExcMessage;
                    return;
                }
            }
        }

        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    // SelectData and SelectDataCrud are handled the same way. The DAOACTION value
                    // stays in Hash, so the data-access object receives it as well.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData" || Conversion.C.Str(Hash["DAOACTION"]) == "SelectDataCrud")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclaretionBulkSetting");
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

        void IModel.Delete(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
            }
        }
    }
}
