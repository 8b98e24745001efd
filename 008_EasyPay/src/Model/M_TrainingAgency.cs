/*
 * Handles create, edit, load and delete requests for training agency records, given as a
 * HybridDictionary of request values. Each IModel entry point stores that dictionary in Hash. When
 * App_Mode is "MODEL", it builds the Dao_TrainingAgency DAO by type name and chooses the DAO call
 * from P_ACTION. Nothing is returned; outcomes are left in the inherited DataSource, ExcMessage,
 * Message and ResultType members for the caller to read afterwards. Successful inserts, edits and
 * deletes also write an Agency audit entry. When App_Mode is "NHibernate", Load can instead read
 * one TblCourse through the current NHibernate session.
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
    /// IModel is implemented explicitly, so Save, Create, Update, Load and Delete can only be
    /// reached through an IModel reference, not through an M_TrainingAgency variable.
    /// </summary>
    public class M_TrainingAgency : ModelBase, IModel
    {
        public M_TrainingAgency() { }

        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they pass on, and that mode is used
        /// only as the audit label. The DAO call itself is chosen from P_ACTION. For example,
        /// Update with P_ACTION "insert" runs InsertData and audits it as CRUDMode.Update.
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
        /// Copies course code, name and details from Hash into a TblCourse and sets CompanyFid from
        /// Users.CompanyID. The key is taken from P_ID only when updating is true. Any other object
        /// type comes back unchanged.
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
        /// If cmd is not a HybridDictionary, App_Mode is not "MODEL", or P_ACTION is neither
        /// "insert" nor "edit", DataSource, Message and ResultType keep whatever values they had
        /// before the call.
        /// </summary>
        private void SaveUpdateDelete(object cmd, Enums.CRUDMode mode)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {

                    // The DAO is resolved from its full type name on every call, so renaming that
                    // class breaks this string without any compile error.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingAgency");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "insert")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        
                        // When InsertData's result converts to -99, nothing further happens: no
                        // message, no result type and no audit entry.
                        if (Conversion.ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("alert_saved");
                                ResultType = Enums.Result.Success;

                                // The audit record id is the value InsertData returned, converted
                                // to a string. The description is the fixed prefix plus
                                // P_COURSENAME, and pt_user is passed alongside.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource),
                                                Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Agency " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                                 null,
                                                mode, AuditController.AuditTypes.Agency);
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
                        // Edit has no -99 check; success depends only on ExcMessage staying empty.
                        // Its audit takes the record id from P_FID_ID rather than from the DAO
                        // result.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = Lang.msg("alert_saved");
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]),
                                             Conversion.ValueConverter.Str(Hash["pt_user"]),
                                                "Training Agency " + Conversion.ValueConverter.Str(Hash["P_COURSENAME"]),
                                             null,
                                                mode, AuditController.AuditTypes.Agency);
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
        /// Always returns an empty string. The loaded data travels through DataSource, and
        /// IModel.Load discards the return value.
        /// </summary>
        private object GetEmployees(object cmd)
        {
            if (cmd is HybridDictionary)
            {
                Hash = (HybridDictionary)cmd;
                if (Conversion.ValueConverter.Str(Hash["App_Mode"]) == "MODEL")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingAgency");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "sg")
                    {
                        // "sg" and "load" make the same SelectData call with the whole Hash, so
                        // this method treats the two actions alike.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "load")
                    {                      
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs after either select, so a DAO error turns the Success just
                    // set into Error and replaces Message with the general error text.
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
                            // Load fills the new TblCourse instance with the row keyed by P_ID.
                            // Evict then detaches it from the session, so NHibernate does not
                            // track or flush later changes made through DataSource.
                            session.Load(course, Conversion.ValueConverter.Int(Hash["P_ID"]));
                            DataSource = course;
                            session.Evict(course);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Lang.error("general");
                            // ExcMessage keeps the exception text, plus the inner exception's text
                            // on a new line when there is one. Message shows only the general
                            // error.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Dao_TrainingAgency");

                    if (Conversion.ValueConverter.Str(Hash["P_ACTION"]) == "delete")
                    {
                        // The delete runs only when CheckRecordExist returns false; a true result
                        // leaves the row in place.
                        Boolean recordExist = dao.CheckRecordExist(Hash, out ExcMessage);
                        if (recordExist == false)
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = Lang.msg("del_alert");
                                // The delete audit passes empty user and description values and
                                // takes the record id from P_FID_ID.
                                AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash["P_FID_ID"]), string.Empty, string.Empty,
                                         null,
                                        Enums.CRUDMode.Delete, AuditController.AuditTypes.Agency);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = Lang.error("general");
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else if (ExcMessage == string.Empty)
                        {
                            Message = Lang.msg("del_used_alert");
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
