/*
 * Records and reads attendance through the DaoAttendance data object, for requests whose DATMODE
 * equals Modes.Views. Create calls Saving in Save mode; it inserts one record and returns the
 * resulting id as DataSource. Load either queries the current attendance status or builds the
 * attendance processing store from the request values.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_Attendance : ModelBase, IModel
    {

        #region IModel Members

        public M_Attendance() { }

        void IModel.Save(object aid)
        { }

        void IModel.Create(object aid)
        {
            this.Saving(aid, Enums.CRUDMode.Save);
        }

        void IModel.Update(object aid)
        { }

        private void Saving(object aid, Enums.CRUDMode mode)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {

                    IDao oAttnDAO = (IDao)ObjectFactory.CreateObject("DaoAttendance");

                    string ErrMsg = string.Empty;
                    // AttnPID stays 0 unless the mode is Save. Any other mode therefore falls into
                    // the error branch, with an empty ErrMsg.
                    int AttnPID = 0;

                    if (mode == Enums.CRUDMode.Save)
                        AttnPID = oAttnDAO.InsertData(this.Hash, out ErrMsg);

                    // The value InsertData returns is treated as the new id. For example, a return
                    // of 42 makes DataSource 42. A return of zero or less is a failure, and the
                    // data object's error text becomes Message.
                    if (AttnPID > 0)
                    {
                        this.DataSource = AttnPID;
                        this.ResultType = Enums.Result.Success;

                        this.Message = (mode == Enums.CRUDMode.Save ? MessageManager.NEW_SAVE_SUCCUSS : MessageManager.UPDATE_SUCCUSS);
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;

                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = ErrMsg;
                    }
                }
            }
        }

        void IModel.Load(object aid)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {

                    IDao oAttnDAO = (IDao)ObjectFactory.CreateObject("DaoAttendance");

                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("CurrAttnStatus"))
                    {
                        this.DataSource = oAttnDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]) == "CalcAttn")
                    {
                        // CalcAttn passes the whole Hash to CreateDataStore and reports success
                        // without checking any result. This branch does not assign ExcMessage, so
                        // only an error already held there can turn the outcome into Error below.
                        Model.DAO.AttendanceProcessStore.CreateDataStore(this.Hash);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!this.ExcMessage.IsEmpty())
                    {
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
