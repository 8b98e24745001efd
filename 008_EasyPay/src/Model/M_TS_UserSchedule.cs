/*
 * Manages user schedules through the D_TS_UserSchedule data-access object. The "Mode" entry of a
 * HybridDictionary picks the action, and nothing runs unless the StringTable guard entry matches.
 * Save, Create and Update share one routine, whose only branch is UpdateRange. Load serves four
 * report and detail modes with a plain select, and Delete handles DeleteRanges. Outcomes are set
 * on the inherited DataSource, Message, ResultType and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TS_UserSchedule : ModelBase, IModel
    {
        public M_TS_UserSchedule()  
        {

        }

        #region IModel Members

        void IModel.Save(object c)
        {
            M_TS_UserSchedule_CRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            M_TS_UserSchedule_CRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            M_TS_UserSchedule_CRUD(c, Enums.CRUDMode.Update);
        }

        private Object M_TS_UserSchedule_Assign(Object c, bool getKey)
        {
            return c;
        }

        private void M_TS_UserSchedule_CRUD(Object c, Enums.CRUDMode p_CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_UserSchedule");
                    // UpdateRange calls InsertData and not UpdateData, so the DAO's insert path
                    // decides how the range is stored.
                    if (ValueConverter.Str(Hash["Mode"]) == "UpdateRange")
                    {
                        DataSource = _dao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Recored Sucessfully Saved!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Inserting!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }

        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_UserSchedule");
                    // Only these four modes query; any other mode leaves DataSource and ResultType
                    // untouched.
                    if (ValueConverter.Str(Hash["Mode"]) == "TimeSheetReport" || ValueConverter.Str(Hash["Mode"]) == "LoadAbsDetailsReport" || ValueConverter.Str(Hash["Mode"]) == "LoadShiftPattern" || ValueConverter.Str(Hash["Mode"]) == "LoadTimeSheetDetails")
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A DAO error message marks the load as Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error in Loading Data!!!";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_UserSchedule");

                    // DeleteRanges is the only delete mode, and it calls DeleteData with no prior
                    // existence check.
                    if (ValueConverter.Str(Hash["Mode"]) == "DeleteRanges")
                    {
                        DataSource = _dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Recored Sucessfully Deleted!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Deleting Shift!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }
        #endregion
    }
}
