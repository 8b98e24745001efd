/*
 * Processes create, edit, load and delete requests for training venues, passed in as a
 * HybridDictionary. Each IModel entry point assigns that dictionary to Hash. Under App_Mode
 * "MODEL" it routes P_ACTION to Dao_TrainingLocationVenu, and under "NHibernate" Load fetches one
 * TblCourse through the current session. The outcome stays in the inherited DataSource,
 * ExcMessage, Message and ResultType members for the caller to read once the call returns. Inserts
 * and edits are audited with P_REASON attached, and deletes are audited too, all under
 * Training_Venus.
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
    /// Because IModel is implemented explicitly, its members are callable only through an
    /// IModel-typed reference.
    /// </summary>
    public class M_TrainingLocationVenue : ModelBase, IModel
    {
        public M_TrainingLocationVenue() { }

        /// <summary>
        /// Save, Create and Update forward to SaveUpdateDelete with different CRUD modes. Only the
        /// audit entry sees that mode; the DAO method follows P_ACTION. For example, Create with
        /// P_ACTION "edit" calls UpdateData and audits it as CRUDMode.Save.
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
        /// Sets the code, name and details of a TblCourse from Hash and its CompanyFid from
        /// Users.CompanyID. It writes CoursePid from P_ID only when updating. Objects of any other
        /// type are returned unmodified.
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
        /// Nothing is written when cmd is not a HybridDictionary, App_Mode is not "MODEL", or
        /// P_ACTION is something other than "insert" or "edit". The result members then hold
        /// whatever the previous call left.
        /// </summary>
        private void SaveUpdateDelete(object cmd, Enums.CRUDMode mode)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {

                    // The DAO type is looked up by this exact string on every call, so the string
                    // must keep matching the DAO class name.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocationVenu");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "insert")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        
                        // If InsertData's result converts to -99, the message, result type and
                        // audit steps are all skipped.
                        if (Conversion.ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("alert_saved");
                                ResultType = Enums.Result.Success;

                                // Unlike the other audits here, the fourth argument carries
                                // P_REASON from Hash. The record id is InsertData's returned
                                // value, and the description is "Training Venue " plus
                                // P_COURSENAME.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource),
                                                Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Venue " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                                Conversion.ValueConverter.Str(Hash["P_REASON"]),
                                                mode, AuditController.AuditTypes.Training_Venus);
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
                        // Edit success is decided by an empty ExcMessage alone, without the -99
                        // check used for insert. The audit record id is P_FID_ID, and P_REASON is
                        // again passed through.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = Lang.msg("alert_saved");
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]),
                                             Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Venue " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                                Conversion.ValueConverter.Str(Hash["P_REASON"]),
                                                mode, AuditController.AuditTypes.Training_Venus);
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
        /// Yields an empty string in every case. The selected rows are handed back through
        /// DataSource, and IModel.Load discards the return value.
        /// </summary>
        private object GetEmployees(object cmd)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocationVenu");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "sg")
                    {
                        // "sg", "load" and "loads" are tested as one exclusive chain, and each
                        // runs the same SelectData call with the whole Hash.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if( Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "load")
                    {                      
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "loads")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Checked after whichever select ran: any DAO error replaces the Success
                    // result with Error and the general error message.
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
                            // Load copies the row for P_ID into the given TblCourse instance.
                            // Evict then detaches it, so the session neither tracks nor flushes
                            // changes the caller later makes to DataSource.
                            session.Load(course, Conversion.ValueConverter.Int(Hash["P_ID"]));
                            DataSource = course;
                            session.Evict(course);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Lang.error("general");
                            // The raw exception message, followed on a new line by any inner
                            // exception message, goes to ExcMessage. Message is set only to the
                            // localized general error.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingLocationVenu");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "delete")
                    {
                        // DeleteData is reached only when CheckRecordExist returns false.
                        Boolean recordExist = dao.CheckRecordExist(Hash, out ExcMessage);
                        if (recordExist == false)
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("del_alert");
                                ResultType = Enums.Result.Success;
                                // Delete audits pass empty user and description strings, take the
                                // id from P_FID_ID, and pass null rather than P_REASON as the
                                // fourth argument.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]), string.Empty, string.Empty,
                                         null,
                                        Enums.CRUDMode.Delete, AuditController.AuditTypes.Training_Venus);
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
