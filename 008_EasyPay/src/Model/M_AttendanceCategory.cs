/*
 * Processes attendance category requests passed in as a HybridDictionary, using the inherited
 * Hash, DataSource, Message, ExcMessage and ResultType members for input and output. Save, Create
 * and Update all go through DoProcess. DoProcess writes only when ObjectType is SHIFT_ROTATION and
 * CurrentMode is EDIT_MODE: it checks for a duplicate first, then updates through a DAO from
 * ObjectFactory and audits the change. Load either lists categories through the same DAO or loads
 * a single TblAttendancecategory through NHibernate.
 */
using System;
using NHibernate;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_AttendanceCategory : ModelBase, IModel
    {
        public M_AttendanceCategory()
        {
        }

        #region IModel Members
        void IModel.Save(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns the object it was given without reading Hash.
        /// </summary>
        private object doConvertPhyToDomain(object obj, bool requireConvertPID)
        {

            return obj;
        }

        private void DoProcess(object obj, Enums.CRUDMode enumMode)
        {


            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {

                    // Stores the caller's CRUD mode in the dictionary so the DAO can read it
                    // during the existence check and the update.
                    Hash["SaveMode"] = enumMode;
                    int returnInt = 0;
                    string message = string.Empty;

                    IDao dao = (IDao)(ObjectFactory.CreateObject("OtProcessQuerry"));
                    //check record exists
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.EDIT_MODE)
                    {
                        // A duplicate category stops processing with an Alert before UpdateData
                        // runs.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "The Category Already Exists in System. Please check.";
                            ExcMessage = "The Category Already Exists in System. Please check.";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        //update the record
                        returnInt = dao.UpdateData(Hash, out message);
                        // The DAO's return value decides the outcome: more than zero is success.
                        // For example, 1 updated row gives Success, while 0 gives Error with the
                        // DAO's message copied into ExcMessage.
                        if (returnInt > 0)
                        {
                            ResultType = Enums.Result.Success;
                            // This branch runs only in edit mode, but the message still depends on
                            // enumMode, so a call through Create reports SAVE_SUCCESS.
                            Message = enumMode == Enums.CRUDMode.Save ? Constants.SAVE_SUCCESS : Constants.UPDATE_SUCCESS;
                            ExcMessage = string.Empty;
                            // The audit records the category id, code and name taken straight from
                            // the form dictionary.
                            AuditController.WriteAudit(ValueConverter.Int(Hash["attcategoryPid"]).ToString(), ValueConverter.Str(Hash["catcode"]), ValueConverter.Str(Hash["catname"]), null, enumMode, AuditController.AuditTypes.Attendance_Leave_Category);
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = Constants.ERR_OCCURRED;
                            ExcMessage = message;
                        }
                    }
                }
            }
        }

        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    IDao dao = (IDao)(ObjectFactory.CreateObject("OtProcessQuerry"));
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.BINDLIST_MODE)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any text in ExcMessage after the select marks the load as failed, replacing
                    // the Success result.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.LOAD_ERR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["ObjectType"]) == Constants.LEAVE_ARREARS)
                {
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.ITEM_LOAD)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblAttendancecategory attcategory = new TblAttendancecategory();
                        try
                        {
                            // Loads the category by the id in Hash["attcategoryPid"], then evicts
                            // it so the detached copy in DataSource is not tracked by the session.
                            session.Load(attcategory, ValueConverter.Int(Hash["attcategoryPid"]));
                            DataSource = attcategory;
                            session.Evict(attcategory);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Constants.LOAD_ERR;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }

        void IModel.Delete(object obj)
        {
        }
        #endregion
    }
}
