/*
 * Handles request dictionaries for workflow records, sending each call to a DAO and, on two
 * submission paths, through workflow checks and a notification email. Every entry point stores the
 * incoming HybridDictionary in the shared Hash field and reads one dispatch entry to choose a
 * branch. ProcessData and Load also require a gate entry to match first, while Delete does not.
 * Branches write their outcome into DataSource, Message and ResultType, and DAO errors come back
 * through ExcMessage, which each method checks after its branch to override that outcome. Some
 * branches rewrite the dispatch entry for one call and then restore it.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Data;
using EasyPay.Utils;
using System.Data.SqlClient;
using System.Web;

namespace EasyPay.Model
{
    public class M_WF_Loan_Distribution : ModelBase, IModel
    {
        public M_WF_Loan_Distribution() { }

        #region IModel Implementation

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update. ProcessData here
        /// branches on the dictionary's dispatch entry.
        /// </summary>
        void IModel.Save(object c)
        {
            ProcessData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ProcessData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ProcessData(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Non-dictionary input leaves every result member untouched. Dictionary input that fails
        /// the gate still reaches the ExcMessage check at the end, so the outcome then depends only
        /// on the current ExcMessage.
        /// </summary>
        private void ProcessData(object c, Enums.CRUDMode process)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                        == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940597));
                    // The four dispatch values after this first one each call UpdateData and set
                    // the same success text. Only the dispatch value that the DAO receives inside
                    // the dictionary differs between them.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146686954))
                    {
                        // Success is set before ExcMessage is inspected. The check after the
                        // dispatch replaces it with Error when the insert reported a message.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146688407))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146690927))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                       == StringTable.ResolveString(146580801))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146690751))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(145940558))
                    {
                        // Submission path: the dictionary first goes through
                        // WorkflowRecords.EmployeeWorkflowConfigRecords, and Hash is reassigned to
                        // the dictionary it returns. The flag test, the insert and the email below
                        // all read that returned dictionary.
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        // A flag of exactly 1 in the returned dictionary blocks the insert. The
                        // message comes from the dictionary's own text entry when present,
                        // otherwise from a fixed text, and the result is an Alert. Any other
                        // value, for example 0, falls through to the insert.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                this.Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                Message = StringTable.ResolveString(145940514);
                            }
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // ResultType is Success as soon as the insert returns. The email step
                            // runs only when ExcMessage is empty and both boolean entries
                            // (143330774 and 143330694) are true. With either flag false, the
                            // record is saved and no mail is attempted.
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            if (ValueConverter.IsEmpty(ExcMessage) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)])
                                && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                // The current user's id and the new record's id are added to the
                                // mail data before sending. The record id is the insert's return
                                // value converted by ValueConverter.Int: a returned 57, for
                                // example, is written into the first row of the table stored under
                                // 143334100.
                                Hash[StringTable.ResolveString(143228838)] = Users.UserID;
                                // The entry must hold a DataTable. With zero rows nothing is
                                // stamped, but the email is still attempted.
                                DataTable dt = (DataTable)Hash[StringTable.ResolveString(143334100)];
                                if (dt.Rows.Count > 0)
                                {
                                    dt.Rows[0][StringTable.ResolveString(143226118)] = ValueConverter.Int(DataSource);
                                }
                                // Two fixed values are written into the dictionary before
                                // SendEmail reads it. The update-workflow branch below writes the
                                // same pair.
                                Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(143361575);
                                Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(143228848);
                                bool result = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                // On a send failure, the prefix text is joined to the error. A
                                // returned "timeout", for example, gives the prefix followed by
                                // "timeout" in both Message and ExcMessage. Because ExcMessage is
                                // then non-empty, the final check copies that same text into
                                // Message and keeps Error.
                                if (result == false)
                                {
                                    this.Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(145940497))
                    {
                        // Same shape as the submission path, but the dictionary goes through
                        // WorkflowRecords.UpdateLoanRequestWorkflow instead. When blocked, the
                        // chosen message is also written back into the returned dictionary under
                        // 143333867.
                        Hash = WorkflowRecords.UpdateLoanRequestWorkflow(Hash);
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                this.Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                Message = StringTable.ResolveString(145940514);
                            }
                            Hash[StringTable.ResolveString(143333867)] = Message;
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // Here the new record's identity goes into the mail data as the whole
                            // DataSource value under 143228813, rather than being stamped into a
                            // table row as in the submission path.
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            if (ValueConverter.IsBlank(ExcMessage) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)])
                                && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {

                                Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(143361575);
                                Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(143228848);
                                Hash[StringTable.ResolveString(143228813)] = DataSource;
                                bool result = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (result == false)
                                {
                                    this.Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146689840))
                    {
                        // This dispatch value inserts but reports the same success text as the
                        // UpdateData branches.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                    }
                }

                // This check sits outside the gate test, so it runs for any dictionary input,
                // whichever branch ran or none. Any non-empty ExcMessage replaces the branch's
                // message with the raw ExcMessage and sets Error, including a blocked submission's
                // Alert if ExcMessage was non-empty.
                if (ExcMessage != string.Empty)
                {
                    this.Message = ExcMessage;
                    ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// Load chooses a query by the dispatch entry. Most values call SelectData or SelectDataSet
        /// on the DAO from 145940597, six values query a separate DAO, and one value runs the
        /// filtered lookup below. Values matching no branch leave DataSource and ResultType as they
        /// were.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                        == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940597));


                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146700113))
                    {
                        // Three dispatch values return a DataSet from SelectDataSet, and the rest
                        // return a SelectData result, so the type held in DataSource depends on
                        // the dispatch value.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146381780))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143684537))
                    {
                        // Filtered lookup: the dispatch entry is swapped to another value so the
                        // DAO runs that query, then restored after filtering. Without the restore,
                        // the dictionary shared with the caller would keep the substituted value.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146687802);
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940597));
                        DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);
                        // The returned DataSet must hold at least one table, and its first table
                        // is the one filtered.
                        DataTable dtLoanRequest = ds.Tables[0];

                        // The filter applies only when the current employee table has rows, the
                        // lookup returned rows, and the first returned row's company column equals
                        // Users.CompanyID. With CompanyID 3 and a first row of company 3, the
                        // filter runs. With company 4, or with either table empty, it is skipped.
                        if (Users.DtEmployee.Rows.Count > 0 && dtLoanRequest.Rows.Count > 0 &&
                            ValueConverter.Int(dtLoanRequest.Rows[0][StringTable.ResolveString(143285948)]) == Users.CompanyID)
                        {
                            // CheckApplicability receives the lookup table and the employee's
                            // first row before the row filter is set on the table's default view.
                            UtilityRights.CheckApplicability(dtLoanRequest, Users.DtEmployee.Rows[0]);
                            dtLoanRequest.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                        }

                        // ToTable copies only the rows visible through the default view. With the
                        // filter set, DataSource holds the matching rows; otherwise it holds a
                        // copy of all rows.
                        DataSource = dtLoanRequest.DefaultView.ToTable();
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143684537);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143684347))
                    {
                        // These six dispatch values query through a second DAO created from
                        // 143377364 instead of the one built above, and each runs the same
                        // SelectData call.
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143684286))
                    {
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143683917))
                    {
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143683868))
                    {
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143684053))
                    {
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(142984965))
                    {
                        IDao ProviderDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = ProviderDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146700725))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146695012))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(144656588))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146487533))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146694456))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(143546043))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any non-empty ExcMessage replaces the message with a fixed error text and
                    // sets Error, overriding the Success set by a branch.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete skips the gate test used by ProcessData and Load and starts with a DAO from
        /// 145940723, which later branches replace. The first branch stores the DeleteData result
        /// in DataSource; the next two discard it and share one success text.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                IDao dao = null;
                dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940723));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146690525))
                {
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage != string.Empty)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = StringTable.ResolveString(146574924);
                        ResultType = Enums.Result.Success;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146690482))
                {
                    dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage != string.Empty)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = StringTable.ResolveString(146625608);
                        ResultType = Enums.Result.Success;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146690053))
                {
                    dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage != string.Empty)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = StringTable.ResolveString(146625608);
                        ResultType = Enums.Result.Success;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146380225))
                {
                    // Before deleting, a DAO from 143331188 checks for an existing record. A hit
                    // gives an Alert, and nothing is deleted.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    bool bRet = dao.CheckRecordExist(Hash, out ExcMessage);
                    if (bRet)
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        // The delete through the DAO from 143184264 runs with the dispatch entry
                        // set to 142992460 for that one call. The entry is then restored to this
                        // branch's own value, so the dictionary ends the call as it was sent.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);
                        dao.DeleteData(Hash, out ExcMessage);
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146380225);
                        if (ExcMessage != string.Empty)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146574387);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(145082052))
                {
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146584483));
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.ResolveString(146575083);
                        ResultType = Enums.Result.Success;
                        // The audit is written only when ExcMessage is empty. It uses the value
                        // under 143906235 as the first argument, with Delete mode and the
                        // Goal_Sheet_Configuration_Letter audit type.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143906235)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete,
                                                                       AuditController.AuditTypes.Goal_Sheet_Configuration_Letter);
                    }
                    else
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
