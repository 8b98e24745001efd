/*
 * Handles team settings and team membership assignments by sending a HybridDictionary request to
 * the DAO registered under M_TS_Team, with the entry "Mode" choosing the operation. Save, Create
 * and Update all enter InsertUpdate and pass their CRUDMode only to the audit log. Settings and
 * assignments each have their own save, update and delete modes. Several write paths first call
 * the DAO's CheckRecordExist and stop with an Alert result when it reports true. Results go to the
 * inherited Hash, DataSource, Message and ResultType, which stay unchanged unless the argument is
 * a HybridDictionary whose "DBOperation" is "Insert_Update".
 */
using System;
using System.Linq;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    ///Function           : Create Model class for Team
    /// </summary>
    public class M_TS_Team : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// Function For class Constructor
        /// </summary>
        public M_TS_Team() { ;}
        #endregion
        #region "Save function"
        /// <summary>
        /// Function For Save Mode
        /// </summary>
        void IModel.Save(object c)
        {

            // The CRUDMode passed here only labels audit entries; Hash["Mode"] decides what the
            // DAO does.
            InsertUpdate(c, Enums.CRUDMode.OverWrite);
        }
        #endregion

        #region "Create function"
        /// <summary>
        /// Function For Creating Team
        /// </summary>
        void IModel.Create(object c)
        {

            // Create is logged as CRUDMode.Save on the paths that use e.
            InsertUpdate(c, Enums.CRUDMode.Save);

        }
        #endregion

        #region "Update function"
        /// <summary>
        /// Function For update Team
        /// </summary>
        void IModel.Update(object c)
        {

            InsertUpdate(c, Enums.CRUDMode.Update);

        }
        #endregion

        #region "InsertUpdate function"
        /// <summary>
        /// Function for Insert/Update Action Performed on Team
        /// </summary>
        private void InsertUpdate(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    // A new DAO instance is obtained on every call from the M_TS_Team key.
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_Team"));

                    //For Setting
                    if (ValueConverter.Str(Hash["Mode"]) == "Save_Setting")
                    {
                        // A true CheckRecordExist result skips the insert and returns a Duplicate
                        // alert instead.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);

                            if (ExcMessage == string.Empty)
                            {
                                // On insert, the DAO's return value, converted to a string, is the
                                // record the audit stores.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Team);
                                Message = Resources.Messages.SaveSuccessful;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                // On failure the DAO's text in ExcMessage is not shown; the
                                // generic SaveError is shown instead.
                                Message = Resources.Messages.SaveError;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Resources.Messages.Duplicate;
                            ResultType = Enums.Result.Alert;
                        }
                    }

                    //For Assignment
                    else if (ValueConverter.Str(Hash["Mode"]) == "Save_Assignment")
                    {
                        // The return of CheckRecordExist is discarded here; the decision rests on
                        // Hash["Existflag"], which must be neither empty nor the text "NULL".
                        // Otherwise no insert runs, and Message and ResultType keep their earlier
                        // values.
                        dao.CheckRecordExist(Hash, out ExcMessage);
                        if ((ValueConverter.Str(Hash["Existflag"]) != "") && (ValueConverter.Str(Hash["Existflag"]) != "NULL"))
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);

                            if (ExcMessage == string.Empty)
                            {
                                // Saved assignments are not written to the audit log.
                                Message = Resources.Messages.SaveSuccessful;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = Resources.Messages.SaveError;
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }




                    else if (ValueConverter.Str(Hash["Mode"]) == "Update_Setting")
                    {

                        // When CheckRecordExist reports true, the setting update is skipped and a
                        // Duplicate alert is returned.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.UpdateData(Hash, out ExcMessage);

                            if (ExcMessage == string.Empty)
                            {

                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Team);
                                // A successful settings update reports SaveSuccessful, not
                                // UpdateSuccessful.
                                Message = Resources.Messages.SaveSuccessful;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = Resources.Messages.SaveError;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Resources.Messages.Duplicate;
                            ResultType = Enums.Result.Alert;
                        }

                    }


                    else if (ValueConverter.Str(Hash["Mode"]) == "Update_Assignment")
                    {

                        // Assignment updates run without any existence check.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            // This audit entry always uses CRUDMode.Save and the Team_Members
                            // type, whatever e holds. Its third argument is a composed sentence
                            // naming HeadUserName rather than the IpInformation entry.
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), "New Supervisor" + ValueConverter.Str(Hash["HeadUserName"]) + "Has been assigned as primary head in this team", null, Enums.CRUDMode.Save, EasyPay.Core.AuditController.AuditTypes.Team_Members);
                            Message = Resources.Messages.UpdateSuccessful;
                            ResultType = Enums.Result.Success;
                        }

                        else
                        {
                            // A failed assignment update reports the generic SaveError, not the
                            // DAO's own text.
                            Message = Resources.Messages.SaveError;
                            ResultType = Enums.Result.Error;
                        }


                    }

                }
            }
        }
        #endregion

        #region "Load Function"
        /// <summary>
        /// Unlike the write paths, Load never looks at Mode: every accepted request goes straight
        /// to SelectData.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_Team"));

                    DataSource = dao.SelectData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;

                    // Any DAO error becomes the generic LoadError, while DataSource keeps what
                    // SelectData returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Messages.LoadError;
                        ResultType = Enums.Result.Error;
                    }
                }
            }

        }
        #endregion

        #region "Delete Function"
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_Team"));
                    // Only Delete_Assignment and Delete_Setting lead to any action; any other Mode
                    // leaves every result member unchanged.
                    if (ValueConverter.Str(Hash["Mode"]) == "Delete_Assignment")
                    {
                        // When CheckRecordExist reports true, the member is not removed and a
                        // DeleteStopForProject alert is returned.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                // With Povsflag true the delete has already succeeded, yet an
                                // Alert carrying extra guidance text is returned and no audit
                                // entry is written.
                                if (ValueConverter.Bool(Hash["Povsflag"]))
                                {
                                    Message = Resources.Messages.DeleteSuccessful + "But this only how it's indirect member,update secondary head from list";
                                    ResultType = Enums.Result.Alert;
                                }
                                else
                                {
                                    // The third audit argument is a sentence built around the
                                    // IpInformation entry, and the entry is typed Team_Members
                                    // with CRUDMode.Delete.
                                    EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), "User" + ValueConverter.Str(Hash["IpInformation"]) + "has been deleted from the team", null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Team_Members);
                                    Message = Resources.Messages.DeleteSuccessful;
                                    ResultType = Enums.Result.Success;
                                }
                            }
                            else
                            {
                                // Assignment deletes report the DAO's own error text, while
                                // setting deletes below use the generic DeleteError.
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Resources.Messages.DeleteStopForProject;
                            ResultType = Enums.Result.Alert;
                        }

                    }

                    else if (ValueConverter.Str(Hash["Mode"]) == "Delete_Setting")
                    {
                        // A true existence check blocks deleting the setting and returns a
                        // DeleteStopForTeam alert.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Team);
                                Message = Resources.Messages.DeleteSuccessful;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = Resources.Messages.DeleteError;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Resources.Messages.DeleteStopForTeam;
                            ResultType = Enums.Result.Alert;
                        }
                    }

                }
            }
        }
        #endregion
    }
}
