/*
 * Manages training course and attendance records through the DAO built for
 * DaoName.G_MyTrainingPrograms. Save, Create and Update share InsertUpdateSave. There, inserts
 * first pass through WorkflowRecords, whose returned dictionary is used from then on and can block
 * the insert, and then insert and optionally send mail; several MODE values call UpdateData. Load
 * picks SelectData or SelectDataSet by MODE for ACTION STR_ZERO, or loads a TblCourse through the
 * NHibernate session for ACTION STR_ONE. Delete removes attendance or employee course records.
 * Results go to the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_MyTrainingPrograms : ModelBase, IModel
    {
        public M_MyTrainingPrograms() { }

        #region IModel Members

        void IModel.Save(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Update);
        }

        private void InsertUpdateSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                int count = 0;
                // resultSet marks that Message and ResultType were already chosen by the alert or
                // email branch, so the closing block must not overwrite them.
                bool resultSet = false;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MyTrainingPrograms);
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.INSERT || ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.INSERTAPPROVALDATA)
                    {
                        // TABLE is lowercased before it is matched against EMP_REC and EMPREC, and
                        // the dictionary either workflow call returns replaces Hash for every
                        // later step.
                        if (ValueConverter.Str(Hash[CoreKeys.TABLE]).ToLower() == CoreKeys.EMP_REC || ValueConverter.Str(Hash[CoreKeys.TABLE]).ToLower() == CoreKeys.EMPREC)
                        {
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }

                        // An EXCEPTION value of 1 from the workflow step blocks the insert and
                        // reports an Alert. The text comes from MSG when TABLE is ATTD_REC or MSG
                        // is present, and is REC_EXIST otherwise.
                        if (ValueConverter.Int(Hash[CoreKeys.EXCEPTION]) == 1)
                        {
                            if (ValueConverter.Str(Hash[CoreKeys.TABLE]) == CoreKeys.ATTD_REC)
                            {

                                Message = ValueConverter.Str(Hash[CoreKeys.MSG]);
                            }
                            else if (Hash.Contains(CoreKeys.MSG))
                            {
                                Message = ValueConverter.Str(Hash[CoreKeys.MSG]);

                            }
                            else
                            {
                                Message = AppMessages.REC_EXIST;
                            }
                            ResultType = Enums.Result.Alert;
                            resultSet = true;
                        }
                        else
                        {
                            count = 0;
                            // MODE is rewritten to INSERT so an INSERTAPPROVALDATA request reaches
                            // the DAO as a plain insert; the change stays in the dictionary held
                            // by Hash.
                            Hash[DPKeys.MODE] = DPKeys.INSERT;
                            count = Dao.InsertData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            // Mail goes out only when a row was inserted and both IS_MAIL and
                            // IS_UPDATE are true. SendEmail receives the COURSE_MASTER template
                            // code through the hash.
                            if (count > 0 && ValueConverter.Bool(Hash[DPKeys.IS_MAIL]) && ValueConverter.Bool(Hash[DPKeys.IS_UPDATE]))
                            {
                                Hash[DPKeys.TEMPLATE_CODE] = AppMessages.COURSE_MASTER;

                                // SendEmail's out parameter overwrites the DAO's ExcMessage, so on
                                // failure the reported text is the mail error prefixed with
                                // EMAIL_EXCEPTION.
                                bool res = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                resultSet = true;
                                if (!res)
                                {
                                    Message = CoreKeys.EMAIL_EXCEPTION + ExcMessage;
                                    ExcMessage = CoreKeys.EMAIL_EXCEPTION + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = AppMessages.EMAIL_SUCCESS;
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.UPDATE)
                    {
                        // The update modes only record the DAO outcome in ExcMessage; the closing
                        // block then turns it into Message and ResultType.
                        count = Dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.UPDATELEAVESTATUS || ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.UPDATELEAVESTATUSREJECTED)
                    {
                        count = Dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.ENCASHUPDATE)
                    {
                        count = Dao.UpdateData(Hash, out ExcMessage);
                    }
                    // For example, an insert with count 1, IS_MAIL true and IS_UPDATE false sends
                    // no mail and leaves resultSet false. With an empty ExcMessage it ends with
                    // RECORD_WITHDRAWN and Success, the same text that follows any successful
                    // update mode.
                    if (!resultSet && ExcMessage == string.Empty)
                    {
                        Message = AppMessages.RECORD_WITHDRAWN;
                        ResultType = Enums.Result.Success;
                    }
                    else if (!resultSet)
                    {
                        Message = AppMessages.MODEL_EXCEPTION;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MyTrainingPrograms);
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_DS)
                    {
                        // For LOAD_DS, a LEAVE_CODE of ENCASH switches to SelectDataSet; every
                        // other leave code uses SelectData.
                        if(ValueConverter.Str(Hash[DPKeys.LEAVE_CODE]) == DPKeys.ENCASH)
                        {
                            DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        }
                        else
                        {
                            DataSource = Dao.SelectData(Hash, out ExcMessage);
                        }
                        
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_LIST)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOADTEAMLIST)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }      
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOADCAPACITYLIST)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOADPENDINGTRAININGDS)
                    {
                        // Pending training, the two by-code detail lookups and LOAD_DETAILS use
                        // SelectDataSet, while the list and team modes use SelectData.
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOADEMPDETAILSBYCODE)
                    {
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_EMPLISTBYPID)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                   else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOADDETAILSBYCODE)
                    {
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                   else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_DETAILS)
                    {
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any DAO error text turns the result into Error with the generic
                    // MODEL_EXCEPTION message, and the method returns at once.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.MODEL_EXCEPTION;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ONE)
                {
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_RECORD)
                    {
                        ISession Session = NHibernateHttpModule.CurrentSession;
                        TblCourse _class = new TblCourse();

                        try
                        {
                            // Session.Load fills the new TblCourse for the COURSE_PID key, and
                            // Evict detaches it from the session before it is handed out through
                            // DataSource.
                            Session.Load(_class, ValueConverter.Int(Hash[DPKeys.COURSE_PID]));
                            DataSource = _class;
                            Session.Evict(_class);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            Message = AppMessages.MODEL_EXCEPTION;
                            // The outer and inner exception messages are joined with
                            // AppManager.NewLine; with no inner exception the second part is
                            // empty.
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }

        }

        void IModel.Delete(object c)
        {

            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MyTrainingPrograms);
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.DELETEATTDREC)
                    {
                        DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.DELETEEMPCOURSEREC)
                    {
                        DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    }
                }

                // This check sits outside the ACTION test, so it runs for every HybridDictionary
                // input. Only an exact empty ExcMessage gives DELETE_DONE; anything else, null
                // included, reports MODEL_EXCEPTION.
                if (ExcMessage == string.Empty)
                {
                    Message = AppMessages.DELETE_DONE;
                    ResultType = Enums.Result.Success;
                }
                else
                {
                    Message = AppMessages.MODEL_EXCEPTION;
                    ResultType = Enums.Result.Error;
                }
            }

        }
        #endregion
    }

}
