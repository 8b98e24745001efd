/*
 * Serves create, edit, load and delete requests for training locations, given as a
 * HybridDictionary. Every IModel entry point keeps the dictionary in Hash. In "MODEL" mode it
 * calls Dao_TrainingLocations, chosen by P_ACTION, and in "NHibernate" mode Load reads a single
 * TblCourse from the current session. Results are not returned but placed in the inherited
 * DataSource, ExcMessage, Message and ResultType members. Successful inserts, edits and deletes
 * are recorded with AuditController under Training_Locations.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are explicit interface implementations, so callers must hold an IModel
    /// reference to use them.
    /// </summary>
    public class M_TrainingLocation : ModelBase, IModel
    {
        public M_TrainingLocation() { }

        /// <summary>
        /// All three write entry points share SaveUpdateDelete. The mode they pass affects only the
        /// audit entry, while P_ACTION decides whether an insert or an update runs. For example,
        /// Save with P_ACTION "edit" updates the record and audits it as CRUDMode.OverWrite.
        /// </summary>
        void IModel.Save(object cmd)
        {
            SaveUpdateDelete(cmd, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object cmd)
        {
            SaveUpdateDelete(cmd, Enums.CRUDMode.Save);
        }

        void IModel.Update(object cmd)
        {
            SaveUpdateDelete(cmd, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblCourse from the P_COURSECODE, P_COURSENAME and P_COURSEDETAIL values in Hash
        /// and sets CompanyFid to Users.CompanyID. CoursePid is assigned from P_ID only on update.
        /// Non-TblCourse input is returned as given.
        /// </summary>
        private object CreateObject(object obj, Boolean updating)
        {
            if (obj is TblCourse)
            {
                TblCourse course = (TblCourse)obj;
                if (updating)
                {
                    course.CoursePid = Conversion.ValueConverter.Int(Hash["P_ID"]);
                }
                course.Coursecode = Conversion.ValueConverter.Str(Hash["P_COURSECODE"]);
                course.Coursename = Conversion.ValueConverter.Str(Hash["P_COURSENAME"]);
                course.Coursedetails = Conversion.ValueConverter.Str(Hash["P_COURSEDETAIL"]);
                course.CompanyFid = Users.CompanyID;
            }
            return obj;
        }

        /// <summary>
        /// Work is done only when cmd is a HybridDictionary, App_Mode equals "MODEL" and P_ACTION
        /// is "insert" or "edit". Any other input leaves the result members from an earlier call
        /// untouched.
        /// </summary>
        private void SaveUpdateDelete(object cmd, Enums.CRUDMode mode)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {

                    // Creates the DAO from a type-name string on each call, so the compiler cannot
                    // catch a mismatch with the DAO class name.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocations");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "insert")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        
                        // A result of -99 from InsertData skips all handling below, so Message,
                        // ResultType and the audit are left alone.
                        if (Conversion.ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("alert_saved");
                                ResultType = Enums.Result.Success;

                                // The audit id is InsertData's returned value as a string. The
                                // description joins "Training Location " with P_COURSENAME, and
                                // pt_user is passed as the second argument.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource),
                                                Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Location " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                                 null,
                                                mode, AuditController.AuditTypes.Training_Locations);
                            }
                            else
                            {
                                Message = Lang.error("general");
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                    else if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "edit")
                    {
                        // The edit branch sets Success purely from an empty ExcMessage, with no
                        // check on the UpdateData result. Its audit id comes from P_FID_ID in
                        // Hash.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = Lang.msg("alert_saved");
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]),
                                             Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Location " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                             null,
                                                mode, AuditController.AuditTypes.Training_Locations);
                        }
                        else
                        {
                            Message = Lang.error("general");
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }


        void IModel.Load(object cmd)
        {
            GetEmployees(cmd);
        }

        /// <summary>
        /// Returns an empty string on every path. Callers read the selection from DataSource, and
        /// IModel.Load ignores the return value.
        /// </summary>
        private object GetEmployees(object cmd)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocations");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "sg")
                    {
                        // Both "sg" and "load" pass the full Hash to SelectData in the same way.
                        // No branch here distinguishes them further.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "load")
                    {                      
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Evaluated after whichever select ran: a non-empty ExcMessage overrides the
                    // Success result with Error and the general error message.
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Lang.error("general");
                        ResultType = Enums.Result.Error;
                        return string.Empty;
                    }                    
                }
                else if(Conversion.ValueConverter.Str(Hash["App_Mode"]) == "NHibernate"){

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "getnhlist")
                    {                        
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblCourse course = new TblCourse();                        
                        try
                        {
                            // NHibernate's Load populates the supplied TblCourse with the row for
                            // P_ID. Evict then removes it from the session, so edits to the
                            // returned object are not persisted by a later flush.
                            session.Load(course, Conversion.ValueConverter.Int(Hash["P_ID"]));
                            DataSource = course;
                            session.Evict(course);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Lang.error("general");
                            // Keeps the full exception detail, outer message and then inner
                            // message on the next line, in ExcMessage. Message carries only the
                            // general error text.
                            ExcMessage = ex.Message + AppManager.NewLine +  (ex.InnerException == null? string.Empty: ex.InnerException.Message);
                            ResultType = Enums.Result.Error;
                        }
                    }
                
                }
            }
            return string.Empty;
        }


        void IModel.Delete(object cmd)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocations");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "delete")
                    {
                        // CheckRecordExist must return false before DeleteData is called;
                        // otherwise nothing is deleted.
                        Boolean recordExist = dao.CheckRecordExist(Hash, out ExcMessage);
                        if (recordExist == false)
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("del_alert");
                                ResultType = Enums.Result.Success;
                                // The delete audit takes its id from P_FID_ID and passes empty
                                // strings for user and description, labelled CRUDMode.Delete.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]), string.Empty, string.Empty,
                                         null,
                                        Enums.CRUDMode.Delete, AuditController.AuditTypes.Training_Locations);
                            }
                            else
                            {
                                Message = Lang.error("general");
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Lang.msg("WARNING");
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
    }
}
