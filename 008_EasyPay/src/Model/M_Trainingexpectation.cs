/*
 * Handles create, edit, load and delete requests for training expectations, given as a
 * HybridDictionary. Every IModel entry point saves the dictionary in Hash. In "MODEL" mode it
 * calls Dao_TrainingExpectation according to P_ACTION; in "NHibernate" mode Load reads a single
 * TblCourse from the current NHibernate session. Results are exchanged through the inherited
 * DataSource, ExcMessage, Message and ResultType members rather than return values. Successful
 * inserts, edits and deletes each write an audit entry of type Expectation.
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
    /// IModel's members are implemented explicitly and are therefore visible only through an IModel
    /// reference.
    /// </summary>
    public class M_Trainingexpectation : ModelBase, IModel
    {
        public M_Trainingexpectation() { }

        /// <summary>
        /// The three write entry points pass a different CRUD mode to one shared routine. P_ACTION
        /// still decides between insert and update, so the mode changes only the audit label. For
        /// example, Save with P_ACTION "insert" inserts and audits as CRUDMode.OverWrite.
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
        /// Loads code, name and details from Hash into a TblCourse, with CompanyFid taken from
        /// Users.CompanyID. P_ID becomes CoursePid only when updating is true. Other object types
        /// pass through unchanged.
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
        /// Requires a HybridDictionary cmd, App_Mode "MODEL" and P_ACTION "insert" or "edit".
        /// Without all three, the result members keep their earlier values.
        /// </summary>
        private void SaveUpdateDelete(object cmd, Enums.CRUDMode mode)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {

                    // Builds the DAO from its full type name as a string each time, so the name
                    // must stay in step with the DAO class.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingExpectation");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "insert")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        
                        // When InsertData's result converts to -99, no Message, ResultType or
                        // audit entry is produced.
                        if (Conversion.ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("alert_saved");
                                ResultType = Enums.Result.Success;

                                // The audit is keyed by InsertData's returned value as a string.
                                // Its description is "Training Expectations " plus P_COURSENAME,
                                // and pt_user is passed as well.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource),
                                                Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Expectations " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                                 null,
                                                mode, AuditController.AuditTypes.Expectation);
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
                        // The update path checks only that ExcMessage is empty, with no -99 test,
                        // and audits against P_FID_ID from Hash instead of the DAO result.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = Lang.msg("alert_saved");
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]),
                                             Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Expectations " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                             null,
                                                mode, AuditController.AuditTypes.Expectation);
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
        /// Returns an empty string whatever happens. Loaded data is read back from DataSource, and
        /// IModel.Load discards the returned value.
        /// </summary>
        private object GetEmployees(object cmd)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingExpectation");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "sg")
                    {
                        // "sg" and "load" run identical SelectData calls with the complete Hash.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "load")
                    {                      
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Runs after either select: a non-empty ExcMessage replaces the Success just
                    // set with Error and the general error text.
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
                            // The supplied TblCourse is filled with the row keyed by P_ID. Evict
                            // then detaches it from the session, so NHibernate will not track or
                            // flush changes made to it through DataSource.
                            session.Load(course, Conversion.ValueConverter.Int(Hash["P_ID"]));
                            DataSource = course;
                            session.Evict(course);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Lang.error("general");
                            // The exception message and, when present, the inner exception message
                            // on a new line are both kept in ExcMessage. Message receives only the
                            // general error.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingExpectation");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "delete")
                    {
                        // Deletion proceeds only if CheckRecordExist returns false.
                        Boolean recordExist = dao.CheckRecordExist(Hash, out ExcMessage);
                        if (recordExist == false)
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("del_alert");
                                ResultType = Enums.Result.Success;
                                // The delete audit uses P_FID_ID as the id and empty strings for
                                // user and description, under CRUDMode.Delete.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]), string.Empty, string.Empty,
                                         null,
                                        Enums.CRUDMode.Delete, AuditController.AuditTypes.Expectation);
                            }
                            else
                            {
                                Message = Lang.error("general");
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Lang.msg("del_used_alert");
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }
    }
}
