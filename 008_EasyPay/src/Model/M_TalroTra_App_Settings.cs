/*
 * Updates, loads and resets application settings through a single settings DAO resolved by type
 * name. Unlike the other models, it does not check the component-mode entry, so every
 * HybridDictionary request is routed only by its operation-mode value. Saving UPDATECONFIGUERR
 * first reads the current rows to build an audit text, then updates, and writes the audit only if
 * the update left no error; the other modes just call the DAO. Each public method ends by turning
 * any ExcMessage into the Message with an Error result.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TalroTra_App_Settings : ModelBase, IModel
    {
        public M_TalroTra_App_Settings()
        {

        }
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        private object Load(object c, bool a)
        {
            return c;
        }
        private void Save(object c, Enums.CRUDMode a)
        {
            if (c is HybridDictionary)
            { 
                IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_TalroTra_App_Settings_DALC");
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "UPDATECONFIGUERR")
                {
                    // The current configuration rows are read first; when the result is null or
                    // empty, no update runs, ResultType is not set, and any SelectData error is
                    // left for the closing check.
                    System.Data.DataTable db = dao.SelectData(Hash, out ExcMessage);
                    if (db != null && db.Rows.Count > 0)
                    {
                        string ScrName = string.Empty;
                        string StrUpd = "SET THREAD SETTINGS: ";
                       
                        // Rows A/1 and B/2 make ScrName "A,B," and then "A,B"; StrUpd becomes "SET
                        // THREAD SETTINGS: Value:1, Value:2, ", and its trailing space stops
                        // TrimEnd(',') from removing anything, so the final text ends in ", are
                        // modified".
                        for (int i = 0; i < db.Rows.Count; i++)
                        {
                            ScrName = string.Concat(ScrName, db.Rows[i]["CONFIG_NAME"], ",");
                            StrUpd = string.Concat(StrUpd, "Value:", db.Rows[i]["CONFIG_VALUE"], ", ");
                        }
                        char[] comma = { ',' };
                        ScrName = ScrName.TrimEnd(comma);
                        StrUpd =StrUpd.TrimEnd(comma);
                        StrUpd +="are modified";
                        // A failed update leaves its error text in ExcMessage: it is not
                        // audited, and the check at the end reports it.
                        this.DataSource = dao.UpdateData(Hash,out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "Settings Updated Successfully";
                        

                        // ScrName is passed as both the first and second audit argument, and the
                        // audit text lists values only, in row order.
                        if (Conversion.C.IsEmpty(ExcMessage))
                            AuditController.WriteAudit(ScrName, ScrName, StrUpd, string.Empty, Enums.CRUDMode.Update, AuditController.AuditTypes.Talrotra_app_setting);//Save History 
                    }
                } 
                else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "UPDATECONFIGUERREMAIL")
                {
                        // The UPDATECONFIGUERREMAIL and OVERTIME_SETTINGS modes update without
                        // reading or auditing anything first.
                        this.DataSource = dao.UpdateData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "Settings Updated Successfully";

                }
                else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "OVERTIME_SETTINGS")
                {
                    this.DataSource = dao.UpdateData(Hash, out this.ExcMessage);
                    ResultType = Enums.Result.Success;
                    Message = "Settings Updated Successfully";
                }
                // UpdateData's error text overwrites the Success and the message set above.
                if (!Conversion.C.IsEmpty(ExcMessage))
                {
                    this.Message = ExcMessage;
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_TalroTra_App_Settings_DALC");
                this.Hash = (HybridDictionary)c;
                // Only THREADLOAD loads anything, returning the DataSet from SelectDataSet.
                if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "THREADLOAD")
                {
                    this.DataSource = dao.SelectDataSet(this.Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                
                if (!Conversion.C.IsEmpty(ExcMessage))
                {
                    this.Message = ExcMessage;
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_TalroTra_App_Settings_DALC");
                this.Hash = (HybridDictionary)c;
                // The only delete mode calls DeleteData to reset the configuration, and any error
                // text replaces the reset message below.
                if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "RESETTHREAODCONFIGUERATION")
                {
                    this.DataSource = dao.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                    Message = "Reset To Default Successfully";

                }
                if (!Conversion.C.IsEmpty(ExcMessage))
                {
                    this.Message = ExcMessage;
                    this.ResultType = Enums.Result.Error;
                }
            }
        }
    }
}
