/*
 * Serves date-wise attendance screens that work on many records at once. Requests arrive as a
 * HybridDictionary, and ObjectType SHIFT_ROTATION plus CurrentMode decide the action. Saves hand
 * the whole dictionary to one DAO's UpdateData. Loads pick a DAO and either SelectData or
 * SelectDataSet by mode, with the result placed in DataSource. Deletes run NHibernate HQL deletes
 * on machine punch records inside a transaction. A helper also keeps a dictionary of values in the
 * session for the daily attendance process.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using EasyPayDomain;
using NHibernate;
using EasyPay.Utils;
using EasyPay.Model.DAO;





namespace EasyPay.Model
{
    public class M_AttendanceDateWiseRecord_Multiple : ModelBase, IModel
    {
        public M_AttendanceDateWiseRecord_Multiple()
        {
        }

        #region IModel Methods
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
        /// Every write mode uses UpdateData on the same DAO, and the mode only changes the success
        /// message. The return value of UpdateData is not used; success depends solely on the
        /// message it returns being empty.
        /// </summary>
        private void DoProcess(object obj, Enums.CRUDMode mode)
        {
            string message = string.Empty;

            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    IDao dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                    dao.UpdateData(Hash, out message);
                    if (message == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        // Only Save reports SAVE_SUCCESS; Update and OverWrite report
                        // UPDATE_SUCCESS.
                        Message = mode == Enums.CRUDMode.Save ? Constants.SAVE_SUCCESS : Constants.UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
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

        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    IDao dao = null;
                    // The modes are tested in an else-if chain, so only the first match runs. A
                    // CurrentMode that matches none leaves DataSource and ResultType as they were.
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.SEARCH_RECORD || ValueConverter.Str(Hash["CurrentMode"]) == Constants.BINLIST_MODE || ValueConverter.Str(Hash["CurrentMode"]) == Constants.CHECK_RECORD)
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.LOAD_PUNCHINGS || ValueConverter.Str(Hash["CurrentMode"]) == Constants.BIND_EMPLOYEE || ValueConverter.Str(Hash["CurrentMode"]) == Constants.LOAD_DETAILS || ValueConverter.Str(Hash["CurrentMode"]) == Constants.BINDRECORD_MODE || ValueConverter.Str(Hash["CurrentMode"]) == Constants.SEARCH_CONFIRMED || ValueConverter.Str(Hash["CurrentMode"]) == Constants.PRINT_CONFIRMED || ValueConverter.Str(Hash["CurrentMode"]) == StringTable.ResolveString(143069640) || ValueConverter.Str(Hash["CurrentMode"]) == StringTable.ResolveString(143069614))
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.CP_ITEM_SAVE)
                    {
                        // CP_ITEM_SAVE is served by the RegionQuery DAO, and GET_SHIFT_PATTERN by
                        // D_Pattern. All other modes use AttsilenceNEWQuerry.
                        dao = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.SHIFT_DETAILS)
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.CP_ITEM_SAVE_ALL)
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.GET_SHIFT_PATTERN)
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("D_Pattern"));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.LOAD_ATT_DETAILS)
                    {
                        dao = (IDao)(ObjectFactory.CreateObject("AttsilenceNEWQuerry"));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Errors reported by the DAO override the Success set above, so callers should
                    // check ResultType rather than DataSource alone.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.LOAD_ERR;
                        ResultType = Enums.Result.Error;
                        return;
                    }

                }


            }
        }

        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {

                Hash = (HybridDictionary)obj;
                // The session is taken before the ObjectType check, but a transaction is started
                // only inside the shift rotation branch.
                ISession session = NHibernateHttpModule.CurrentSession;
                ITransaction tran = null;

                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    try
                    {
                        tran = session.BeginTransaction();
                        if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.DELETE_RECORDS)
                        {
                            // Deletes every raw machine record whose punchdate equals the int
                            // value of Hash["punchDate"]; the value is converted with
                            // ValueConverter.Int before being placed into the HQL text.
                            session.Delete("from TblMachineraw where punchdate = " + ValueConverter.Int(Hash["punchDate"]));
                        }
                        else if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.DELETE_SELECTED_RECORDS)
                        {
                            // Deletes the single raw machine record whose id is the int value of
                            // Hash["AtdIds"].
                            session.Delete("from TblMachineraw where machinerawPid = " + ValueConverter.Int(Hash["AtdIds"]));
                        }
                        // The commit runs whether or not a delete mode matched, so a CurrentMode
                        // of neither value still reports DELETE_SUCCESS.
                        tran.Commit();
                        Message = Constants.DELETE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back so that a delete failing part way leaves no partial removal,
                        // then reports the error with both exception levels.
                        tran.Rollback();
                        Message = Constants.LOAD_ERR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }

            }
        }
        /// <summary>
        /// Stores the given dictionary in the session under the DAILYATTENDANCEPROCESS key,
        /// replacing whatever that key held before.
        /// </summary>
        internal void StoreSessionValues(Dictionary<string, object> objects)
        {
            SessionValue.SetSessionValue(Constants.DAILYATTENDANCEPROCESS, objects);
        }
        #endregion
    }
}
