/*
 * Handles saves, loads and deletes of appointment log data that arrive as a HybridDictionary. Each
 * call passes the work to a data access object, which ObjectFactory creates by the name
 * "AppointmentLogDao". Every entry point first stores the dictionary in the inherited Hash field.
 * It acts only when the event-type entry equals EventNull, and the "mode" entry then picks the DAO
 * call. Results go back through inherited fields: DataSource holds loaded data, ExcMessage holds
 * database error text, and Message and ResultType give the outcome. Input that is not a
 * HybridDictionary is ignored without any error.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using Conversion;

namespace EasyPay.Model
{
    public class M_AppointmentLog : ModelBase, IModel
    {

        public M_AppointmentLog()
        {
        }

        #region IModel Members
        /// <summary>
        /// Uses OverWrite mode, so the request itself chooses between insert and update rather than
        /// the caller.
        /// </summary>
        void IModel.Save(object objbusinesscomponent)
        {
            Save(objbusinesscomponent, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object objbusinesscomponent)
        {
            Save(objbusinesscomponent, Enums.CRUDMode.Save);
        }

        void IModel.Update(object objbusinesscomponent)
        {
            Save(objbusinesscomponent, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Create maps straight to Save mode and Update to Update mode, while the IModel.Save path
        /// passes OverWrite.
        /// </summary>
        private void Save(object objbusinesscomponent, Enums.CRUDMode p_Mode)
        {

            if (objbusinesscomponent is HybridDictionary)
            {

                Hash = (HybridDictionary)objbusinesscomponent;

                if (C.Str(Hash[EventType]) == EventNull)
                {


                    IDao objDao = (IDao)ObjectFactory.CreateObject("AppointmentLogDao");

                    // Success is set before the DAO call and stays unless ExcMessage comes back
                    // non-empty. A Save-mode call whose mode is not "GetTransactionInfo" writes
                    // nothing yet still reports Success.
                    ResultType = Enums.Result.Success;
                    // OverWrite runs the update when the request names the update statement and the insert otherwise.
                    if (p_Mode == Enums.CRUDMode.OverWrite)
                    {
                        p_Mode = C.Str(Hash[Constants.QueryString]) == Constants.UpdateData ? Enums.CRUDMode.Update : Enums.CRUDMode.Save;
                    }
                    if (p_Mode == Enums.CRUDMode.Save)
                    {
                        // In Save mode the insert only runs for this one mode value.
                        if (C.Str(Hash["mode"]) == "GetTransactionInfo")
                        {
                            objDao.InsertData(Hash, out ExcMessage);
                        }
                    }
                    else if (p_Mode == Enums.CRUDMode.Update)
                    {
                        objDao.UpdateData(Hash, out ExcMessage);
                    }

                    // Failure is judged from the DAO's error text in the out parameter, not from a
                    // return value.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = MessageDataBaseException; ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Load(object objbusinesscomponent)
        {
            if (objbusinesscomponent is HybridDictionary)
            {
                Hash = (HybridDictionary)objbusinesscomponent;
                if (C.Str(Hash[EventType]) == EventNull)
                {
                    IDao objDao = null;
                    // All three modes make the same SelectData call with the whole dictionary, so
                    // any difference between them lies in its entries. If no mode matches, no DAO
                    // is created and DataSource and ResultType are left unchanged.
                    if (C.Str(Hash["mode"]) == "SelectCandidate")
                    {
                        objDao = (IDao)ObjectFactory.CreateObject("AppointmentLogDao");
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    if (C.Str(Hash["mode"]) == "FillListbox")
                    {
                        objDao = (IDao)ObjectFactory.CreateObject("AppointmentLogDao");
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (C.Str(Hash["mode"]) == "FillAttendanceDevice")
                    {
                        objDao = (IDao)ObjectFactory.CreateObject("AppointmentLogDao");
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = MessageDataBaseException; ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Delete(object objbusinesscomponent)
        {

            if (objbusinesscomponent is HybridDictionary)
            {
                Hash = (HybridDictionary)objbusinesscomponent;
                // Result starts at 0, so when mode is not "DeleteLog" no DAO call runs and the
                // method still reports Deleted with Success.
                int result = 0;
                if (C.Str(Hash[EventType]) == EventNull)
                {

                    if (C.Str(Hash["mode"]) == "DeleteLog")
                    {
                        // The Delete CRUD mode is written into the dictionary before the DAO
                        // receives it.
                        Hash[KeyCRUDMode] = Enums.CRUDMode.Delete;
                        IDao objDao = (IDao)ObjectFactory.CreateObject("AppointmentLogDao");
                        result = objDao.DeleteData(Hash, out ExcMessage);
                    }
                    // Here a negative count from DeleteData marks failure; ExcMessage is not
                    // checked, unlike in Save and Load.
                    if (result < 0)
                    {
                        Message = MessageDataBaseException; ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        Message = MessageDeleted; ResultType = Enums.Result.Success;
                    }
                }
            }

        }
        #endregion
    }
}
