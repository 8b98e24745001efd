/*
 * Routes create, save, update, load and delete requests to data-access objects. Each request
 * arrives as a HybridDictionary, and the outcome lands in members inherited from ModelBase: Hash,
 * DataSource, Message, ResultType and ExcMessage. The three write entry points all call
 * ProcessSave and differ only in the CRUDMode they pass on to the audit calls. Save and Load run
 * only when a gating key in the dictionary holds the expected value, and Delete has no such gate.
 * Inside each method, the value under the key resolved from 143289925 picks the branch, a DAO from
 * ObjectFactory does the work, and an empty ExcMessage both allows the audit entry through
 * Core.AuditController and leaves the result as Success.
 */
namespace EasyPay.Model
{
    using System;
    using System.Collections.Specialized;
    using System.Data;

    /// <summary>
    /// Implements IModel explicitly, so callers reach these operations only through an IModel
    /// reference. They read results back from the inherited members after each call, not from
    /// return values.
    /// </summary>
    public class M_WF_WorkflowConfig : ModelBase, IModel
    {
        /// <summary>
        /// Nothing is set up here; every operation takes all of its input from the dictionary
        /// passed to that call.
        /// </summary>
        public M_WF_WorkflowConfig()
        {
        }

        /// <summary>
        /// Uses OverWrite mode. The mode only reaches the audit calls, because ProcessSave picks
        /// its branch from the dictionary's contents and not from the mode.
        /// </summary>
        void IModel.Save(object c)
        {
            ProcessSave(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Uses Save mode. A dictionary that selects an update branch is still run as an update,
        /// and only the audit records this mode.
        /// </summary>
        void IModel.Create(object c)
        {
            ProcessSave(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Uses Update mode. As with Create, the mode is passed to the audit calls and has no
        /// effect on which DAO method runs.
        /// </summary>
        void IModel.Update(object c)
        {
            ProcessSave(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Shared write path. It stores the dictionary in Hash, checks the gate, creates one DAO,
        /// and then runs at most one action branch chosen by exact string comparison. Each branch
        /// calls InsertData or UpdateData, may write an audit entry, and sets Message and
        /// ResultType, except the workflow-record branch, which can stop with an Alert before any
        /// insert.
        /// </summary>
        private void ProcessSave(object data, Enums.CRUDMode mode)
        {
            // Any other argument type returns at once and leaves every inherited member as the
            // previous call left it.
            if (data is HybridDictionary)
            {
                // The cast keeps the caller's dictionary object, so later reads come from that
                // same instance until a branch below replaces Hash.
                Hash = (HybridDictionary)data;
                // When the gating value does not match, nothing below runs: no DAO is created, and
                // Message and ResultType are left unchanged.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created from a name held in the string table. The same instance
                    // serves whichever branch runs, and the same name is used in Load and in parts
                    // of Delete.
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    // Insert branch with audit. The action values compared below are matched
                    // exactly after ValueConverter.Str, so a value that differs only in case or
                    // spacing matches no branch and the method ends silently.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146603951))
                    {
                        // DataSource takes whatever InsertData returns. Converted to a string, it
                        // becomes the first audit argument below, whereas the update branches take
                        // that argument from the Hash value under 143333753.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // At most one of these four audits runs, chosen by the value under key
                        // 143226319. Each value maps to one AuditTypes member, and a value
                        // matching none of them writes no audit while the insert stands.
                        if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143340412))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Goal_Sheet_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146545287))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Employee_Profile_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Employee_Exit_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Training_Configuration);
                        }

                        // Message and ResultType report an error when ExcMessage is not empty.
                        Message = StringTable.ResolveString(146575280);
                        // Success is set first and overridden when ExcMessage holds text, so the
                        // outcome depends only on ExcMessage and not on what InsertData returned.
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145602949))
                    {
                        // This insert writes no audit entry.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Same reporting rule as the audited insert: the success text stays unless
                        // ExcMessage is non-empty.
                        Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146588332))
                    {
                        // This update path audits the same four configuration types as the insert
                        // branch and compares them against the same sub-type values.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143340412))
                        {
                            // The first audit argument here is the Hash value under 143333753
                            // rather than DataSource, since an update's DAO result is not used as
                            // the record reference.
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Goal_Sheet_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146545287))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Employee_Profile_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Employee_Exit_Configuration);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628))
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, Core.AuditController.AuditTypes.Training_Configuration);
                        }

                        // Updates report the success text 146575327, while inserts use 146575280.
                        // The error text 143364489 is shared by all branches.
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146592592))
                    {
                        // Level update branch. All of its audits pass the Hash value under
                        // 145945845 as both the first and the fourth argument and the value under
                        // 143262103 as the second, and they run only after an empty ExcMessage.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            // The sub-type values compared in this branch (146563035, 146562803,
                            // 146562575) differ from the ones the insert branch compares against
                            // the same key. These are the values Delete's first branch also uses.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146563035))
                            {
                                Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Employee_Exit_Level);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                            {
                                // The second audit argument is the resolved prefix 145945854
                                // joined directly to the Hash value under 143262103, with no
                                // separator added here.
                                Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945854) + ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Goal_Sheet_Configuration_Level);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                            {
                                // Compared after ToLower, so the stored value may be in any case,
                                // whereas the string it is compared with is used as resolved. A
                                // value matching neither option writes no audit, but the update
                                // stands.
                                if (ValueConverter.Str(Hash[StringTable.ResolveString(145945794)]).ToLower() == StringTable.ResolveString(145945810))
                                {
                                    Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945854) + ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Training_Cancellation_Stage_Level);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(145945794)]).ToLower() == StringTable.ResolveString(145945782))
                                {
                                    Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945854) + ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Training_Nomination_Stage_Level);
                                }
                            }
                            else
                            {
                                // Catch-all: any sub-type value not matched above, including an
                                // empty one, is audited as Employee_Profile_Level.
                                Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Employee_Profile_Level);
                            }
                        }

                        // The result fields are set after the audit block; the audit has already
                        // run or been skipped based on the same ExcMessage.
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146580801))
                    {
                        // This update writes no audit entry.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146592194))
                    {
                        // This branch reports Error when ExcMessage is not empty. The audit
                        // depends on an empty ExcMessage.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        // Here the result fields are set before the audit, the reverse of the
                        // other branches. The outcome is the same, because the audit block reads
                        // ExcMessage, which the result step does not change.
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                        if (ExcMessage == string.Empty)
                        {
                            // This branch chooses its audit type from the key resolved from
                            // 144254102, not the 143226319 key the other branches use, so the
                            // caller must fill that key for this action.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(146563035))
                            {
                                // WriteAuditWithFromCondn also receives a condition string. For
                                // example, if the Hash value under 143333753 is "12" and
                                // Users.CompanyID is 3, the last argument is resolved 145945450 +
                                // "12" + resolved 145945550 + "3".
                                Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), StringTable.ResolveString(145889332), StringTable.ResolveString(145945729), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Employee_Exit_Configuration_Level, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(146562803))
                            {
                                // Same condition string as the branch above; only the third
                                // argument (145945528 instead of 145945729) and the audit type
                                // differ.
                                Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), StringTable.ResolveString(145889332), StringTable.ResolveString(145945528), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Goal_Sheet_Level_Configuration_Level, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(146562901))
                            {
                                Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), StringTable.ResolveString(145889332), StringTable.ResolveString(145945729), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Employee_Profile_Configuration_Level, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(146562575))
                            {
                                // Training sub-branch: three lowercased options select the
                                // nomination-stage, cancellation or nomination level audit. Any
                                // other value writes nothing.
                                if (ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]).ToLower() == StringTable.ResolveString(146603117))
                                {
                                    // Unlike the sibling branches, the first argument is the value
                                    // under 145945845, and the third is the value under 146546523
                                    // followed by resolved 145945121. The condition string is
                                    // still built from the value under 143333753.
                                    Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945196), ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]) + StringTable.ResolveString(145945121), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Training_Level_Configuration, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]).ToLower() == StringTable.ResolveString(145945810))
                                {
                                    Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945196), ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]) + StringTable.ResolveString(145945121), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Training_Cancellation_Level_Configuration, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]).ToLower() == StringTable.ResolveString(145945782))
                                {
                                    Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), StringTable.ResolveString(145945196), ValueConverter.Str(Hash[StringTable.ResolveString(146546523)]) + StringTable.ResolveString(145945121), ValueConverter.Str(Hash[StringTable.ResolveString(145945845)]), mode, Core.AuditController.AuditTypes.Training_Nomination_Level_Configuration, string.Empty, StringTable.ResolveString(145945450) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145945550) + Users.CompanyID);
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146595600))
                    {
                        // This update writes no audit entry.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145945149))
                    {
                        // Hash is replaced by the dictionary that Core.WorkflowRecords returns, so
                        // every later read, including the insert and the mail, uses that result
                        // and not the dictionary the caller passed.
                        Hash = Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        // A value of exactly 1 under 143327279 in the returned dictionary stops
                        // the insert and reports an Alert. Any other integer proceeds to
                        // InsertData.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143327279)]) == 1)
                        {
                            // A message supplied in the returned dictionary takes priority over
                            // the fixed alert text 146626039.
                            if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                Message = StringTable.ResolveString(146626039);
                            }

                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // Here InsertData's result is kept as an int, because the mail
                            // condition below needs the count of inserted records.
                            int records = 0;
                            records = dao.InsertData(Hash, out ExcMessage);
                            DataSource = records;
                            // This is set to Success even when records is 0, unless InsertData
                            // reported an error in ExcMessage. The mail path may replace Message.
                            Message = StringTable.ResolveString(146575280);
                            ResultType = Enums.Result.Success;
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                            else if (records > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                // The mail call reuses ExcMessage as its out parameter, so the
                                // insert's empty message is replaced by the mail's message from
                                // here on.
                                bool statusMail = Core.LeaveApplication.LeaveApplicationSendMail(Hash, out ExcMessage);
                                if (statusMail == false)
                                {
                                    // On mail failure, Message and ExcMessage both become resolved
                                    // 143143653 followed by the mail's error text, and the result
                                    // is Error even though the records were inserted.
                                    Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    // A successful mail replaces the insert success text with
                                    // resolved 143292572.
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read path. It uses the same dictionary cast and gating key as ProcessSave, then runs at
        /// most one query branch chosen by the value under 143289925. Each branch sets DataSource
        /// and Success, and a single check at the end turns the result into Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    // Each branch passes the whole Hash to the DAO, so the action value travels
                    // with the query parameters. The branches differ only in whether DataSource
                    // ends up as a DataTable from SelectData or a DataSet from SelectDataSet.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545871))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545300))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545546))
                    {
                        // Training stage branch: it starts from the stage table that
                        // Core.WorkflowRecords builds and overlays values from the stored workflow
                        // rows onto it.
                        DataTable dtTrainingWorkflowStages = Core.WorkflowRecords.dtTrainingWorkflowStages();
                        DataTable dtWFGlobal = null;
                        // The stored rows are queried only when the value under 143333753 is
                        // greater than 0. Otherwise dtWFGlobal stays null, and the stage table is
                        // returned as built.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143333753)]) > 0)
                        {
                            dtWFGlobal = dao.SelectData(Hash, out ExcMessage);
                        }

                        if (dtWFGlobal != null)
                        {
                            // For each stage row, a filter is built from resolved strings around
                            // that row's 143227064 value. Where stored rows match, the stage row
                            // takes an int from column 143334944 and its 145945115 column is set
                            // to true.
                            for (int s = 0; s < dtTrainingWorkflowStages.Rows.Count; s = s + 1)
                            {
                                dtWFGlobal.DefaultView.RowFilter = StringTable.ResolveString(145945096) + ValueConverter.Str(dtTrainingWorkflowStages.Rows[s][StringTable.ResolveString(143227064)]) + StringTable.ResolveString(143288107);
                                if (dtWFGlobal.DefaultView.Count > 0)
                                {
                                    // Only the first matching row in the view is used. For
                                    // example, if three stage rows exist and two find matches,
                                    // those two are updated and the third keeps the values it was
                                    // built with.
                                    dtTrainingWorkflowStages.Rows[s][StringTable.ResolveString(143334944)] = ValueConverter.Int(dtWFGlobal.DefaultView[0][StringTable.ResolveString(143334944)]);
                                    dtTrainingWorkflowStages.Rows[s][StringTable.ResolveString(145945115)] = true;
                                }
                            }
                        }

                        // DataSource is the merged stage table, not the queried rows. ExcMessage
                        // from that query is still checked by the shared error step below.
                        DataSource = dtTrainingWorkflowStages;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146559207))
                    {
                        // This action returns a DataSet, so the caller must cast DataSource to
                        // DataSet and not DataTable.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146544952))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146562687))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145945323))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146544895))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597742))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146562691))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146393620))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145945282))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146542712))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145095761))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146598128))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146601693))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146381099) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003348))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146603836))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Message is written only on error. After a successful load, Message keeps
                    // whatever value it held before this call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete path. Unlike Save and Load, it has no gating-key check; it goes straight to the
        /// action value. Three of its branches run an existence check first and delete through a
        /// second DAO only when no dependent record is found.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                DAO.IDao dao = null;
                // Configuration delete: the DAO runs DeleteData, and when ExcMessage is empty one
                // audit is chosen by the same sub-type values the level update branch uses, always
                // with CRUDMode.Delete.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146579628))
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                    {
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Goal_Sheet_Configuration);
                    }
                    else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562901))
                    {
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Employee_Profile_Configuration);
                    }
                    else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146563035))
                    {
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Employee_Exit_Configuration);
                    }
                    else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143556559)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Training_Configuration);
                    }

                    Message = StringTable.ResolveString(146574924);
                    ResultType = Enums.Result.Success;
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    // When CheckRecordExist returns true, the delete is refused with an Alert, and
                    // the second DAO below is never created.
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        // The delete runs on a different DAO (143184264) with the action value
                        // swapped to 142992460. That value is put back afterwards, so the caller's
                        // dictionary ends with its original action.
                        dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);
                        dao.DeleteData(Hash, out ExcMessage);
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143014848);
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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423709))
                {
                    // The action value is rewritten to 146583508 before the existence check, so
                    // the check runs under that action and not the one the caller sent.
                    Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146583508);
                    dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        // Same delete sequence as the branch above: DAO 143184264 runs with the
                        // action temporarily set to 142992460.
                        dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);
                        dao.DeleteData(Hash, out ExcMessage);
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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146380225))
                {
                    // Same check-then-delete pattern as the 143014848 branch. Here the action
                    // value is restored to 146380225 after DeleteData.
                    dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145082052))
                {
                    // Uses its own DAO (146584483) with no existence check. When ExcMessage is
                    // empty, it reports success and audits a deletion keyed by the value under
                    // 143906235, with empty second and third arguments.
                    dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146584483));
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.ResolveString(146575083);
                        ResultType = Enums.Result.Success;
                        // The audit runs after the success fields are set and only in this
                        // no-error path, so a failed delete leaves no audit entry.
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143906235)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Goal_Sheet_Configuration_Letter);
                    }
                    else
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
