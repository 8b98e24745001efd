/*
 * Handles leave-application configuration and leave-application requests. Each request arrives as
 * a HybridDictionary, and its mode entry is compared with resolved string-table values to pick a
 * data-access object built by ObjectFactory and the operation to run. Save, Create and Update all
 * go into ProcessSave, Load runs the read branches and Delete runs the delete branches. Every
 * entry point stores its argument in the inherited Hash and leaves its outcome in the inherited
 * DataSource, Message, ResultType and ExcMessage members, which the caller reads after the call.
 * Write branches can also call LeaveApplication for validation, cancellation and mail, write audit
 * records, and send mobile notifications. Some read branches assemble per-leave and per-employee
 * balance tables in memory from the multi-table DataSets the DAOs return.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;
using EasyPay.View;
using System.Collections.Generic;

namespace EasyPay.Model
{
    /// <summary>
    /// Model for the leave-application screens; it keeps no fields of its own. All state sits in
    /// ModelBase members, and each IModel method replaces Hash with its argument and overwrites the
    /// result members. An instance therefore describes only the most recent call made on it.
    /// </summary>
    public class M_WF_LAConfig : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// Parameterless constructor that sets nothing. Every result member keeps its ModelBase
        /// default until one of the IModel methods runs.
        /// </summary>
        public M_WF_LAConfig() { }

        #endregion

        #region IModel Members

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IModel reference.
        /// The CRUDMode passed here, OverWrite, reaches only the audit calls inside ProcessSave.
        /// Which DAO call actually runs is chosen by the dictionary's mode entry, not by this enum.
        /// </summary>
        void IModel.Save(object c)
        {
            ProcessSave(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create passes CRUDMode.Save to ProcessSave. Audit records written by a Create call
        /// therefore carry Save as their operation, while the stored data depends only on the mode
        /// entry in the dictionary.
        /// </summary>
        void IModel.Create(object c)
        {
            ProcessSave(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update passes CRUDMode.Update. As with Save and Create, the enum affects only what the
        /// audit trail records; the same branch runs for all three entry points when the dictionary
        /// is the same.
        /// </summary>
        void IModel.Update(object c)
        {
            ProcessSave(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Central write dispatcher. It does nothing unless c is a HybridDictionary whose gate
        /// entry matches a resolved value, and then runs the first else-if branch whose resolved
        /// value equals the mode entry. A mode that matches no branch leaves DataSource, Message
        /// and ResultType as they were, although Hash has already been replaced by c. The parameter
        /// e is used only in audit calls.
        /// </summary>
        private void ProcessSave(object c, Enums.CRUDMode e)
        {
            // The is-check, rather than a cast, makes any other argument type a silent no-op. A
            // null argument also fails the check, so no result member is touched and no exception
            // is raised.
            if (c is HybridDictionary)
            {
                // This is a reference cast, so Hash is the caller's own dictionary. Keys the
                // branches add, such as the run number, are visible to the caller until a branch
                // replaces Hash with a dictionary returned from LeaveApplication.
                Hash = (HybridDictionary)c;

                // Gate check shared with Load and with the dictionaries this class builds for its
                // own DAO calls. When the entry is absent or different, no branch runs and only
                // Hash has changed.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    int i = 0;

                    // One DAO, created from a resolved type name, serves most branches below. The
                    // applicability insert and the last branch swap in a different DAO, and the
                    // local variable then points to that one for the rest of its branch.
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

                    // Each else-if converts and compares the mode entry again, and the first match
                    // wins. Two branches cannot both run for one call, and the order of the chain
                    // matters only if two resolved values were equal.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146390602))
                    {
                        // InsertData returns the new record's id and fills ExcMessage. The success
                        // message and Success result are assigned whatever ExcMessage holds; only
                        // the audit below depends on ExcMessage being empty.
                        i = dao.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;

                        if (ExcMessage == string.Empty)
                        {
                            int o = ValueConverter.Int(i);
                            // The audit records the id returned by the insert as the entity id,
                            // two dictionary entries as code and description, null for the fourth
                            // argument, and the CRUDMode chosen by the entry point.
                            AuditController.WriteAudit(o.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146390026)]), ValueConverter.Str(Hash[StringTable.ResolveString(146390247)]), null, e, AuditController.AuditTypes.Leave_Application_Configuration);
                        }

                        // Callers read the new id from DataSource after a Create or Save in this
                        // mode; a failed insert leaves whatever integer the DAO returned.
                        DataSource = i;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146375811))
                    {
                        // UpdateData's result becomes DataSource directly. The audited id is
                        // passed through ValueConverter.Int before ToString, so the audit receives
                        // the integer form of the entry rather than its raw text.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;


                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143333753)]).ToString(),
                                ValueConverter.Str(Hash[StringTable.ResolveString(146390026)]), ValueConverter.Str(Hash[StringTable.ResolveString(146390247)]), null, e, AuditController.AuditTypes.Leave_Application_Configuration);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146378244))
                    {
                        // This update branch sets ResultType but never assigns Message, so Message
                        // keeps whatever value it had before the call.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (ExcMessage == string.Empty)
                        {
                            string entityId = ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]);
                            // The audit code is a resolved prefix followed by one dictionary
                            // entry.
                            string entityCode = StringTable.ResolveString(146665619) + ValueConverter.Str(Hash[StringTable.ResolveString(143385592)]);
                            string entityDescription = ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]);
                            Char[] ch = { ',' };

                            // Trim with a comma array removes commas only at the two ends, so
                            // ",12,15," is audited as "12,15" with the inner comma kept.
                            AuditController.WriteAudit(entityId, entityCode, entityDescription.Trim(ch), ValueConverter.Str(Hash[StringTable.ResolveString(143384806)]), e, AuditController.AuditTypes.Leave_Application_Configuration_level);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146377087))
                    {
                        // This update branch audits through WriteAuditWithFromCondn. It passes a
                        // condition string built from resolved fragments, the record id and
                        // Users.CompanyID, so the audit is tied to the current company.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]),
                                StringTable.ResolveString(145889332), StringTable.ResolveString(145889338) + ValueConverter.Str(Hash[StringTable.ResolveString(143385592)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(143384806)]), e, AuditController.AuditTypes.Leave_Application_CMOff_Configuration,
                                string.Empty, StringTable.ResolveString(145889288) + ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID);

                        }


                        // Success is set after the audit block whether or not ExcMessage came back
                        // empty, and no Message is assigned in this branch.
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143327357))
                    {
                        // LeaveApplication.InsertApplication returns the dictionary that replaces
                        // Hash. Every later read in this branch, including the mail and
                        // notification calls, uses that returned dictionary rather than
                        // necessarily the caller's object.
                        Hash = LeaveApplication.InsertApplication(Hash);

                        // Three outcomes are tried in order. A validation entry equal to 1 gives
                        // an Alert with the returned message, or a resolved default when none was
                        // returned. Otherwise a true boolean entry gives an Alert with its own
                        // message. Only when neither applies is the application inserted.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143327279)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143327236)))
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143327236)]);
                            else
                                Message = StringTable.ResolveString(145889472);
                            // No DataSource is assigned on either Alert path, so DataSource keeps
                            // its value from before the call.
                            ResultType = Enums.Result.Alert;
                        }
                        else if (Hash.Contains(StringTable.ResolveString(143331052)) && ValueConverter.Bool(Hash[StringTable.ResolveString(143331052)]))
                        {

                            Message = ValueConverter.Str(Hash[StringTable.ResolveString(143331059)]);
                            ResultType = Enums.Result.Alert;

                        }
                        else
                        {

                            // The insert returns the run number, which is written back into Hash
                            // under a resolved key. The mail and notification code below reads
                            // Hash and therefore sees the number.
                            int runno = 0;
                            runno = dao.InsertData(Hash, out ExcMessage);
                            Hash[StringTable.ResolveString(145889455)] = runno;


                            // The entry must hold a DataTable; a missing entry casts to null and
                            // Rows then throws. Only the first row receives the run number, and an
                            // empty table is left as it is.
                            DataTable dtLeaveApplication = (DataTable)Hash[StringTable.ResolveString(143334100)];
                            if (dtLeaveApplication.Rows.Count > 0)
                            {
                                dtLeaveApplication.Rows[0][StringTable.ResolveString(143387349)] = runno;
                            }
                            DataSource = runno;


                            // ResultType follows ExcMessage from the insert: blank gives Success,
                            // anything else gives Error. A later mail failure can still change
                            // Success to Error.
                            if (ValueConverter.IsBlank(ExcMessage)) ResultType = Enums.Result.Success;
                            else ResultType = Enums.Result.Error;


                            #region Insert Applicability

                            // Follow-up work runs only when the run number is positive. When it is
                            // zero or negative, the applicability rows, mail and notification are
                            // all skipped.
                            if (runno > 0)
                            {
                                DataTable dtApplicability = null;
                                // The session value is fetched twice and used only when it is a
                                // DataTable. When it is absent or of another type, the
                                // applicability inserts are skipped, but the mail and notification
                                // steps below still run.
                                if (SessionValue.GetSessionValue(StringTable.ResolveString(145889469)) is DataTable)
                                {
                                    dtApplicability = (DataTable)SessionValue.GetSessionValue(StringTable.ResolveString(145889469));
                                }

                                if (dtApplicability != null)
                                {
                                    // The applicant defaults to the logged-in employee. A positive
                                    // employee entry in Hash overrides it, so an entry of 42 gives
                                    // 42 while 0, a negative value or no entry keeps the login id.
                                    int employeeId = Users.LoginEmployeeId;

                                    if (Hash.Contains(StringTable.ResolveString(143330351)) && ValueConverter.Int(Hash[StringTable.ResolveString(143330351)]) > 0)
                                    {
                                        employeeId = ValueConverter.Int(Hash[StringTable.ResolveString(143330351)]);
                                    }

                                    // The row filter narrows the session table's default view to
                                    // this employee's rows. The filter stays set on that session
                                    // table after this method returns.
                                    dtApplicability.DefaultView.RowFilter = StringTable.ResolveString(143139773) + employeeId;

                                    // The local dao now refers to the applicability DAO for the
                                    // rest of this branch; the main DAO is no longer used here.
                                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146606480));

                                    // One insert runs per visible row, each with a fresh
                                    // dictionary that carries the gate entry and its own mode
                                    // entry, because the DAO dispatches on those keys. Each call
                                    // overwrites ExcMessage, so afterwards it holds only the last
                                    // insert's message, and ResultType is not recalculated from
                                    // it.
                                    for (int i1 = 0; i1 < dtApplicability.DefaultView.Count; i1++)
                                    {
                                        HybridDictionary hashData = new HybridDictionary();

                                        hashData[StringTable.ResolveString(143139401)] = ValueConverter.Str(dtApplicability.DefaultView[i1][StringTable.ResolveString(143139360)]);
                                        hashData[StringTable.ResolveString(143139379)] = ValueConverter.Str(dtApplicability.DefaultView[i1][StringTable.ResolveString(143139342)]);
                                        hashData[StringTable.ResolveString(143139355)] = ValueConverter.Str(dtApplicability.DefaultView[i1][StringTable.ResolveString(143139583)]);
                                        hashData[StringTable.ResolveString(143311421)] = employeeId;
                                        hashData[StringTable.ResolveString(143292511)] = dtApplicability.DefaultView[i1][StringTable.ResolveString(143139502)];
                                        // Each applicability row is linked to the new application
                                        // through its run number and to the chosen employee id.
                                        hashData[StringTable.ResolveString(143384806)] = runno;

                                        // A fixed zero and the current Users.UserID fill two more
                                        // fields of every row.
                                        hashData[StringTable.ResolveString(143882509)] = ValueConverter.Int(0);
                                        hashData[StringTable.ResolveString(143226351)] = Users.UserID;
                                        hashData[StringTable.ResolveString(143273004)] = StringTable.ResolveString(143281673);
                                        hashData[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143869566);

                                        dao.InsertData(hashData, out ExcMessage);
                                    }
                                }
                                #region Leave applied with The single level workflow
                                // Mail is sent only when both boolean entries are true. On failure
                                // the same resolved prefix is put before the mail error in both
                                // Message and ExcMessage, and Error replaces the earlier result.
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                                {
                                    bool mailStatus = LeaveApplication.LeaveApplicationSendMail(Hash, out ExcMessage);

                                    if (!mailStatus)
                                    {
                                        Message = StringTable.ResolveString(143143653) + ExcMessage;
                                        ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                        ResultType = Enums.Result.Error;
                                    }
                                }
                                #endregion
                                // The mobile notification has its own flag and runs whatever the
                                // mail outcome was. The workflow entry must hold a DataTable for
                                // the cast to succeed.
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143329298)]))
                                {
                                    DataTable dtWorkFlow = (DataTable)Hash[StringTable.ResolveString(143334118)];
                                    BasePage.SendMobileNotification(dtWorkFlow);
                                }
                            }
                            #endregion
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143386225))
                    {
                        // In this branch htValues becomes DataSource on both of its exits, and
                        // both exits end the method with return.
                        HybridDictionary htValues = new HybridDictionary();

                        // LeaveApplication.UpdateApplication replaces Hash, and the boolean entry
                        // tested next comes from its result.
                        Hash = LeaveApplication.UpdateApplication(Hash);

                        // When the boolean entry is false, four entries are copied into htValues
                        // and the method returns without reading the ledger. Error is set only
                        // when the first integer is 0 or the third is 1; for example 1 and 0 leave
                        // ResultType untouched on this path.
                        if (!ValueConverter.Bool(Hash[StringTable.ResolveString(143385262)]))
                        {
                            htValues[StringTable.ResolveString(143334068)] = ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]);
                            htValues[StringTable.ResolveString(143333867)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333867)]);
                            htValues[StringTable.ResolveString(143333880)] = ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]);
                            htValues[StringTable.ResolveString(143333832)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333832)]);

                            DataSource = htValues;


                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]) == 0 || ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]) == 1)
                            {
                                ResultType = Enums.Result.Error;
                                Message = ValueConverter.Str(htValues[StringTable.ResolveString(143333867)]);
                            }

                            DataSource = htValues;

                            return;
                        }

                        // The leave ledger is read with the dictionary returned by
                        // UpdateApplication. Each returned row is either reported as a conflict or
                        // turned into update text below.
                        DataTable dtLeaveLedger = dao.SelectData(Hash, out ExcMessage);

                        // The status starts at 1 with an empty message. The first ledger row whose
                        // two flag columns are both 1 sets it to 0 for the rest of the call.
                        htValues[StringTable.ResolveString(143334068)] = 1;
                        htValues[StringTable.ResolveString(143333867)] = string.Empty;

                        string sMsg = string.Empty;

                        string baseBalance = string.Empty;

                        string leaveTypes = ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]);
                        string[] arrLeaveTypes = leaveTypes.Split(',');

                        // sMsg begins with a resolved header. That header is stored as the message
                        // even when no row adds a detail block, so the message on this path is
                        // never blank.
                        sMsg = StringTable.ResolveString(145889410);

                        // Rows whose two flag columns are both 1 add a detail block to sMsg, made
                        // of text columns and three dates in a resolved format. Every other row
                        // adds four fragments to baseBalance. For example, three rows with one
                        // flagged give status 0, one detail block, and eight fragments for the
                        // other two rows.
                        for (int intCount = 0; intCount < dtLeaveLedger.Rows.Count; intCount++)
                        {
                            if (ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(145942487)]) == 1
                                && ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(145942441)]) == 1)
                            {
                                htValues[StringTable.ResolveString(143334068)] = 0;

                                sMsg = sMsg + StringTable.ResolveString(143284661)
                                    + ValueConverter.Str(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143282392)])
                                    + StringTable.ResolveString(143284634)
                                    + ValueConverter.Str(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143282357)])
                                    + StringTable.ResolveString(143388519)
                                    + ValueConverter.Date(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143384947)]).ToString(StringTable.ResolveString(143280049))
                                    + StringTable.ResolveString(143284634) + ValueConverter.Str(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143385180)])
                                    + StringTable.ResolveString(143388519)
                                    + ValueConverter.Date(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143308892)]).ToString(StringTable.ResolveString(143280049))
                                    + StringTable.ResolveString(143388519)
                                    + ValueConverter.Date(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143308811)]).ToString(StringTable.ResolveString(143280049))
                                    + StringTable.ResolveString(145942456);
                            }
                            else
                            {
                                // Each unflagged row puts its integer id column into several
                                // fragments, together with Users.CompanyID and Users.UserID,
                                // building one text value that is later sent to UpdateData as a
                                // whole.
                                baseBalance = baseBalance + StringTable.ResolveString(145942115)
                                         + ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143387358)])
                                         + StringTable.ResolveString(143290841);

                                baseBalance = baseBalance + StringTable.ResolveString(143389983)
                                            + ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143387358)])
                                            + StringTable.ResolveString(143310428) + Users.CompanyID;

                                // DateTime.Now is read again for each row, so rows handled at
                                // slightly different moments can carry different times. The
                                // dictionary entry goes through ValueConverter.StrDBSafe before it
                                // is concatenated.
                                baseBalance = baseBalance + StringTable.ResolveString(145942076)
                                            + Users.CompanyID
                                            + StringTable.ResolveString(143331851) + ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143387358)]) + StringTable.ResolveString(143331851) + Users.UserID
                                            + StringTable.ResolveString(146757734) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                            + StringTable.ResolveString(145941794) + ValueConverter.StrDBSafe(Hash[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(146757720);

                                baseBalance = baseBalance + StringTable.ResolveString(145941760)
                                            + ValueConverter.Int(dtLeaveLedger.Rows[intCount][StringTable.ResolveString(143387358)])
                                            + StringTable.ResolveString(143290841);

                            }
                        }

                        // The message with any detail blocks is stored before the update and mail
                        // steps, so it is the message callers see unless a mail failure replaces
                        // it.
                        htValues[StringTable.ResolveString(143333867)] = sMsg;

                        // mailHash stays an empty dictionary unless baseBalance has text. With
                        // zero ledger rows the status stays 1 and baseBalance is empty, so the
                        // mail call below receives this empty dictionary.
                        HybridDictionary mailHash = new HybridDictionary();

                        if (baseBalance.Length > 0)
                        {
                            // The cancellation mail helper runs before the update, and its
                            // returned dictionary is the one mailed later; its error text lands in
                            // ExcMessage until UpdateData overwrites it.
                            mailHash = LeaveApplication.CancelLAApplicationSendMail(Hash, out ExcMessage);

                            // The update dictionary carries only the mode entry and the built
                            // text, with no gate entry. UpdateData's result is kept in htValues
                            // under a resolved key.
                            HybridDictionary upDateData = new HybridDictionary();
                            upDateData[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143386225);
                            upDateData[StringTable.ResolveString(142935523)] = baseBalance;
                            htValues[StringTable.ResolveString(145941975)] = dao.UpdateData(upDateData, out ExcMessage);

                        }
                        else
                        {
                            htValues[StringTable.ResolveString(145941975)] = string.Empty;
                        }

                        // Status 1 gives Success and a mail send, and a mail failure sets Message,
                        // prefixes the htValues message and gives Error. Status 0 gives Alert with
                        // no mail, although the update for the unflagged rows has already run.
                        if (ValueConverter.Int(htValues[StringTable.ResolveString(143334068)]) == 1)
                        {
                            ResultType = Enums.Result.Success;

                            #region Leave applied with The single level workflow
                            bool mailStatus = LeaveApplication.LeaveApplicationSendMail(mailHash, out ExcMessage);

                            if (!mailStatus)
                            {
                                Message = ExcMessage;

                                htValues[StringTable.ResolveString(143333867)] = StringTable.ResolveString(143143653) + Message;
                                ResultType = Enums.Result.Error;
                            }
                            #endregion
                        }
                        else
                        {
                            ResultType = Enums.Result.Alert;
                        }

                        DataSource = htValues;
                        return;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143389094))
                    {
                        // Cancellation-insert branch; htValues is filled only when the validation
                        // step lets the insert go ahead.
                        HybridDictionary htValues = new HybridDictionary();

                        // LeaveApplication.InsertCancelApplication replaces Hash, and its
                        // validation entry decides whether anything is inserted.
                        Hash = LeaveApplication.InsertCancelApplication(Hash);

                        // Same Alert pattern as the insert branch. DataSource is not assigned on
                        // this path, so it keeps its value from before the call.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143327279)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143327236)))
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143327236)]);
                            else
                                Message = StringTable.ResolveString(145889472);
                            ResultType = Enums.Result.Alert;

                        }
                        else
                        {
                            int runno = 0;

                            // The insert's run number is used only to decide on mail. The four
                            // values copied next come from the dictionary InsertCancelApplication
                            // returned.
                            runno = dao.InsertData(Hash, out ExcMessage);

                            htValues[StringTable.ResolveString(143334068)] = ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]);
                            htValues[StringTable.ResolveString(143333867)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333867)]);
                            htValues[StringTable.ResolveString(143333880)] = ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]);
                            htValues[StringTable.ResolveString(143333832)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333832)]);

                            DataSource = htValues;

                            // Success is set without looking at ExcMessage from the insert,
                            // because ProcessSave has no final ExcMessage check like Load does.
                            ResultType = Enums.Result.Success;

                            // Mail needs a positive run number and both boolean entries true. A
                            // failure prefixes Message and ExcMessage with the same resolved text
                            // and sets Error.
                            if (runno > 0)
                            {
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                                {
                                    bool mailStatusUpdated = LeaveApplication.LeaveApplicationSendMail(Hash, out ExcMessage);

                                    if (!mailStatusUpdated)
                                    {
                                        Message = StringTable.ResolveString(143143653) + ExcMessage;
                                        ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                        ResultType = Enums.Result.Error;
                                    }
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143380324))
                    {
                        HybridDictionary htValues = new HybridDictionary();
                        // LeaveApplication.UpdateCancelApplication replaces Hash before its
                        // validation entry is read.
                        Hash = LeaveApplication.UpdateCancelApplication(Hash);

                        // On the Alert path the message is also copied into htValues, so the
                        // DataSource assigned after the if/else carries it to the caller.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143327279)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143327236)))
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143327236)]);
                            else
                                Message = StringTable.ResolveString(145889472);
                            htValues[StringTable.ResolveString(143333867)] = Message;
                            ResultType = Enums.Result.Alert;

                        }
                        else
                        {
                            // Six entries are copied, and InsertData's result is stored under a
                            // resolved key, so the caller gets status, messages and the insert
                            // result in one dictionary.
                            htValues[StringTable.ResolveString(143334068)] = ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]);
                            htValues[StringTable.ResolveString(143333867)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333867)]);
                            htValues[StringTable.ResolveString(143333880)] = ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]);
                            htValues[StringTable.ResolveString(143333832)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333832)]);
                            htValues[StringTable.ResolveString(143389950)] = ValueConverter.Int(Hash[StringTable.ResolveString(143389950)]);
                            htValues[StringTable.ResolveString(143389900)] = ValueConverter.Str(Hash[StringTable.ResolveString(143389900)]);

                            htValues[StringTable.ResolveString(145941975)] = dao.InsertData(Hash, out ExcMessage);

                            DataSource = htValues;


                            // Status 1 gives Success, with mail when both boolean entries are
                            // true; any other status gives Alert.
                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]) == 1)
                            {
                                ResultType = Enums.Result.Success;
                                #region Leave applied with The single level workflow
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                                {
                                    bool mailStatus = LeaveApplication.LeaveApplicationSendMail(Hash, out ExcMessage);

                                    if (!mailStatus)
                                    {
                                        Message = ExcMessage;

                                        htValues[StringTable.ResolveString(143333867)] = StringTable.ResolveString(143143653) + Message;
                                        ResultType = Enums.Result.Error;
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                ResultType = Enums.Result.Alert;
                            }

                            // This check runs after the status result and overrides it. With
                            // status 1 and a failed mail, ResultType is first Error; an entry of 1
                            // here then changes it to Alert and replaces Message with its own
                            // text.
                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143389950)]) == 1)
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143389900)]);
                                ResultType = Enums.Result.Alert;
                            }

                        }

                        // DataSource is assigned after the if/else, so both the Alert and the
                        // insert paths return htValues.
                        DataSource = htValues;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143333851)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143333516))
                    {
                        // Two resolved mode values share this branch, and both go through
                        // LeaveApplication.UpdateApplication first.
                        HybridDictionary htValues = new HybridDictionary();
                        Hash = LeaveApplication.UpdateApplication(Hash);

                        // Same validation Alert as the other application branches, with the
                        // message also stored in htValues.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143327279)]) == 1)
                        {
                            if (Hash.Contains(StringTable.ResolveString(143327236)))
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143327236)]);
                            else
                                Message = StringTable.ResolveString(145889472);
                            htValues[StringTable.ResolveString(143333867)] = Message;
                            ResultType = Enums.Result.Alert;

                        }
                        else
                        {
                            // The insert runs first and its result is stored; the six values
                            // copied after it come from the dictionary UpdateApplication returned.
                            htValues[StringTable.ResolveString(145941975)] = dao.InsertData(Hash, out ExcMessage);
                            htValues[StringTable.ResolveString(143334068)] = ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]);
                            htValues[StringTable.ResolveString(143333867)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333867)]);
                            htValues[StringTable.ResolveString(143333880)] = ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]);
                            htValues[StringTable.ResolveString(143333832)] = ValueConverter.Str(Hash[StringTable.ResolveString(143333832)]);
                            htValues[StringTable.ResolveString(143389950)] = ValueConverter.Int(Hash[StringTable.ResolveString(143389950)]);
                            htValues[StringTable.ResolveString(143389900)] = ValueConverter.Str(Hash[StringTable.ResolveString(143389900)]);

                            DataSource = htValues;

                            // The checks apply in sequence. An entry of 1 gives Alert first;
                            // status 0 or a third entry of 1 then gives Error. Status 1 reaches
                            // the mail block, which sets Success or Error and so overrides that
                            // earlier Alert while keeping its Message.
                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143389950)]) == 1)
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143389900)]);
                                ResultType = Enums.Result.Alert;
                            }

                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]) == 0 || ValueConverter.Int(Hash[StringTable.ResolveString(143333880)]) == 1)
                            {
                                ResultType = Enums.Result.Error;
                                Message = ValueConverter.Str(htValues[StringTable.ResolveString(143333867)]);
                            }
                            else if (ValueConverter.Int(Hash[StringTable.ResolveString(143334068)]) == 1)
                            {
                                #region Leave applied with The single level workflow
                                // Without both boolean entries no mail is sent and the result is
                                // Success. A failed send puts the error in Message, prefixes it in
                                // htValues and gives Error.
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                                {
                                    bool mailStatus = LeaveApplication.LeaveApplicationSendMail(Hash, out ExcMessage);

                                    if (!mailStatus)
                                    {
                                        Message = ExcMessage;
                                        htValues[StringTable.ResolveString(143333867)] = StringTable.ResolveString(143143653) + Message;
                                        ResultType = Enums.Result.Error;
                                    }
                                    else
                                    {
                                        ResultType = Enums.Result.Success;
                                    }
                                }
                                else
                                {
                                    ResultType = Enums.Result.Success;
                                }
                                #endregion
                                // When the notification flag is set, the workflow table is sent
                                // and ResultType stays as the mail block left it; otherwise any
                                // non-Error result becomes Success.
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(143329298)]))
                                {
                                    DataTable dtWorkFlow = (DataTable)Hash[StringTable.ResolveString(143334118)];
                                    BasePage.SendMobileNotification(dtWorkFlow);
                                }
                                else if (ResultType != Enums.Result.Error)
                                    ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                // Reached only for a status other than 0 or 1, for example 2, with
                                // a third entry that is not 1; that case gives Alert.
                                ResultType = Enums.Result.Alert;
                            }


                        }

                        DataSource = htValues;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143869781))
                    {
                        // The last save branch swaps in the second DAO. On success the message is
                        // one of two resolved texts, chosen by comparing an entry with a resolved
                        // constant. A DAO error gives Alert with the DAO's text as Message.
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146606480));
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143323589)]) == StringTable.ResolveString(143384633))
                            {
                                Message = StringTable.ResolveString(145941927);
                            }
                            else
                            {
                                Message = StringTable.ResolveString(145941903);
                            }
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Alert;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read dispatcher with the same type and gate checks as ProcessSave. Each branch fills
        /// DataSource and sets Success. After the chain, a non-empty ExcMessage replaces the
        /// message with a resolved error text and sets Error. ExcMessage is used as an out
        /// argument, so it is a field; when no branch runs, the check sees whatever an earlier call
        /// left in it.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao iDao;
                    // The main DAO serves every read branch except two, which create the second
                    // DAO instead.
                    iDao = iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

                    // In the simple branches SelectData returns a DataTable and SelectDataSet a
                    // DataSet, so the type of DataSource depends on the mode and callers must cast
                    // to match.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146406645) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146406202))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146391844))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146292345))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146392016))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144070698))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146405975))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146394876))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146394839))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146394484))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146292654))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146393620))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146487547))
                    {
                        // When this boolean entry is true, no query runs and an empty DataSet is
                        // used. LoadLeaveAvailed can still add its table to that empty set.
                        if (ValueConverter.Bool(Hash[StringTable.ResolveString(145941623)]))
                        {
                            DataSource = new DataSet();
                        }
                        else
                        {
                            DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        }
                        ResultType = Enums.Result.Success;

                        // The summary table is added only when the flag entry is present and true;
                        // DataSource is then the same DataSet with one more table.
                        if (Hash.Contains(StringTable.ResolveString(145941625)) && ValueConverter.Bool(Hash[StringTable.ResolveString(145941625)]))
                        {
                            DataSource = LoadLeaveAvailed(DataSource);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377370)
                            || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146383644)
                            || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145941579))
                    {
                        // Three resolved modes share this plain SelectData call.
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143384767))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                    {
                        // Balance summary branch. It defines a 25-column table and fills it with
                        // at most one row per centre or employee key from the filtered centre
                        // rows.
                        DataTable dt = new DataTable();
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143341825), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143384682), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143284330), typeof(string)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941536), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145050198), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941559), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145899560), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143332840), typeof(double)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941506), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941533), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143439157), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143008454), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941730), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143385180), typeof(string)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941746), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941716), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941679), typeof(int)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941691), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143269133), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143269359), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143366534), typeof(string)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941650), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941354), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(145941325), typeof(bool)));
                        dt.Columns.Add(new DataColumn(StringTable.ResolveString(143172548), typeof(bool)));


                        // Tables are read by fixed position: 0 to 13 always, and 14 when the
                        // employee flag further down is set. A DataSet with fewer tables throws
                        // when one of those positions is read.
                        DataSet ds = iDao.SelectDataSet(Hash, out ExcMessage);

                        DataTable dtCentre = ds.Tables[0];
                        DataTable dtLeaveLedgerRights = ds.Tables[1];
                        // An extra integer column with a resolved name is added before
                        // CheckApplicability runs on the table. The same resolved name is added
                        // before every CheckApplicability call in this class, as an int column or,
                        // in one branch, a bool column.
                        DataColumn dcolCentre = new DataColumn(StringTable.ResolveString(143283842), typeof(int));
                        dtCentre.Columns.Add(dcolCentre);

                        // Rights are applied only when the rights table has a row and the centre
                        // table has a certain column. Otherwise the view stays unfiltered and
                        // every centre row is processed.
                        if (dtLeaveLedgerRights.Rows.Count > 0 && dtCentre.Columns.Contains(StringTable.ResolveString(143184734)))
                        {
                            UtilityRights.CheckApplicability(dtCentre, dtLeaveLedgerRights.Rows[0]);
                            dtCentre.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                        }

                        // Tables 2 to 13 are named before the whole set goes to
                        // LeaveLedgerStore.GetDataTable2Display. LoadLeaveAvailed uses the same
                        // names, except one, on tables 0 to 10 of its per-employee sets.
                        ds.Tables[2].TableName = StringTable.ResolveString(143365296);
                        ds.Tables[3].TableName = StringTable.ResolveString(143008479);
                        ds.Tables[4].TableName = StringTable.ResolveString(143008437);
                        ds.Tables[5].TableName = StringTable.ResolveString(143008113);
                        ds.Tables[6].TableName = StringTable.ResolveString(143008396);
                        ds.Tables[7].TableName = StringTable.ResolveString(143008408);
                        ds.Tables[8].TableName = StringTable.ResolveString(143008300);
                        ds.Tables[9].TableName = StringTable.ResolveString(143008315);
                        ds.Tables[10].TableName = StringTable.ResolveString(143174555);
                        ds.Tables[11].TableName = StringTable.ResolveString(143174356);
                        ds.Tables[12].TableName = StringTable.ResolveString(145941338);
                        ds.Tables[13].TableName = StringTable.ResolveString(143008074);

                        DataSet dsOut = DAO.LeaveLedgerStore.GetDataTable2Display(ds);

                        // Iterates the filtered view, not the table, so rows hidden by the rights
                        // filter never produce output rows.
                        for (int i = 0; i < dtCentre.DefaultView.Count; i++)
                        {
                            DataRow dr = dt.NewRow();
                            int centre = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(143384682)]);
                            int empID = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(143341825)]);
                            // The key is the centre when the dictionary entry equals 3 and the
                            // employee id otherwise. For example, in any other mode two centre
                            // rows for the same employee produce one output row, taken from the
                            // first of them.
                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143329985)]) == 3)
                            {
                                dt.DefaultView.RowFilter = StringTable.ResolveString(145941297) + centre;
                            }
                            else
                            {
                                dt.DefaultView.RowFilter = StringTable.ResolveString(145941267) + empID;
                            }

                            // Because dt's own view is filtered by that key, a row is added only
                            // when no earlier row matches it.
                            if (dt.DefaultView.Count <= 0)
                            {
                                dr[StringTable.ResolveString(143341825)] = empID;
                                dr[StringTable.ResolveString(143384682)] = centre;
                                dr[StringTable.ResolveString(143284330)] = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143284330)]);
                                dr[StringTable.ResolveString(143366534)] = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143366534)]);
                                dr[StringTable.ResolveString(145050198)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145180286)]);
                                dr[StringTable.ResolveString(145941536)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145941536)]);
                                dr[StringTable.ResolveString(145941559)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145941559)]);
                                dr[StringTable.ResolveString(145899560)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145899560)]);
                                dr[StringTable.ResolveString(145941506)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145941489)]);
                                dr[StringTable.ResolveString(145941533)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145941446)]);
                                dr[StringTable.ResolveString(143439157)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(143439157)]);
                                // The balance starts at 0 and is replaced only when the balance
                                // view has enough rows further down.
                                dr[StringTable.ResolveString(143332840)] = 0;
                                dr[StringTable.ResolveString(143172548)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(143172548)]);
                                dr[StringTable.ResolveString(143366534)] = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143366534)]);

                                // The table at position 11 is filtered by employee and only its
                                // first match is used. With no match the column is left as DBNull.
                                ds.Tables[11].DefaultView.RowFilter = StringTable.ResolveString(143376990) + empID;
                                if (ds.Tables[11].DefaultView.Count > 0)
                                {
                                    dr[StringTable.ResolveString(145941730)] = ValueConverter.Int(ds.Tables[11].DefaultView[0][StringTable.ResolveString(145941463)]);
                                }

                                dr[StringTable.ResolveString(143385180)] = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143385180)]);

                                // Each optional source column is copied only when the centre table
                                // has it; a missing column leaves the output column as DBNull
                                // rather than false or zero.
                                if (dtCentre.Columns.Contains(StringTable.ResolveString(145941746)))
                                {
                                    dr[StringTable.ResolveString(145941746)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(145941746)]);
                                }
                                if (dtCentre.Columns.Contains(StringTable.ResolveString(145941716)))
                                {
                                    dr[StringTable.ResolveString(145941716)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(145941716)]);
                                }

                                if (dtCentre.Columns.Contains(StringTable.ResolveString(145941679)))
                                {
                                    dr[StringTable.ResolveString(145941679)] = ValueConverter.Int(dtCentre.DefaultView[i][StringTable.ResolveString(145941679)]);
                                }

                                if (dtCentre.Columns.Contains(StringTable.ResolveString(145941691)))
                                {
                                    dr[StringTable.ResolveString(145941691)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(145941691)]);
                                }

                                if (dtCentre.Columns.Contains(StringTable.ResolveString(143269133)))
                                {
                                    dr[StringTable.ResolveString(143269133)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(143269133)]);
                                }

                                if (dtCentre.Columns.Contains(StringTable.ResolveString(143269359)))
                                {
                                    dr[StringTable.ResolveString(143269359)] = ValueConverter.Bool(dtCentre.DefaultView[i][StringTable.ResolveString(143269359)]);
                                }
                                if (dtCentre.Columns.Contains(StringTable.ResolveString(143366534)))
                                {
                                    dr[StringTable.ResolveString(143366534)] = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143366534)]);
                                }
                                if (dsOut.Tables[2] != null || dsOut.Tables[2].Rows.Count > 0)
                                {
                                    // The processed table at position 2 is filtered by centre; its
                                    // first matching value is used, and 0 when there is none.
                                    dsOut.Tables[2].DefaultView.RowFilter = StringTable.ResolveString(145941411) + centre;
                                    if (dsOut.Tables[2].DefaultView.Count > 0)
                                    {
                                        dr[StringTable.ResolveString(143008454)] = dsOut.Tables[2].DefaultView[0][StringTable.ResolveString(143008454)];
                                    }
                                    else
                                    {
                                        dr[StringTable.ResolveString(143008454)] = 0;
                                    }
                                }
                                else
                                {
                                    dr[StringTable.ResolveString(143008454)] = 0;
                                }
                                double dTo = 0;

                                // Two aggregate expressions over a named processed table are
                                // computed for this centre, and the second is subtracted from the
                                // first.
                                dTo = ValueConverter.Dbl(dsOut.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941395), StringTable.ResolveString(143159589) + centre));
                                dTo = dTo - (ValueConverter.Dbl(dsOut.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941096), StringTable.ResolveString(143159589) + centre)));

                                double dNoofHo = 0;
                                // A third aggregate over the same table and centre is taken off
                                // the balance separately.
                                dNoofHo = ValueConverter.Dbl(dsOut.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941070), StringTable.ResolveString(143159589) + centre));

                                DataTable dtBalance = dsOut.Tables[StringTable.ResolveString(143008954)];

                                // The balance table's view is filtered to this centre before the
                                // row at position 7 is read.
                                dtBalance.DefaultView.RowFilter = StringTable.ResolveString(143159589) + centre;

                                // A balance is computed only when the filtered view has more than
                                // seven rows, and the row at index 7 is used. For example 12,
                                // minus dTo 3, minus dNoofHo 1, with two round-off digits, gives
                                // 8; fewer rows keep the 0 set earlier.
                                if (dtBalance.DefaultView.Count > 7)
                                {
                                    dr[StringTable.ResolveString(143332840)] = ValueConverter.Str(Math.Round(ValueConverter.Dbl(dtBalance.DefaultView[7][StringTable.ResolveString(143008923)]) - dTo - dNoofHo, Users.LeaveRoundoffDigits));
                                }


                                // The employee-type, group and gender texts come from the first
                                // visible centre row, while the leave text comes from the current
                                // row i. All four are lower-cased before they are compared.
                                string strEmpType = ValueConverter.Str(dtCentre.DefaultView[0][StringTable.ResolveString(145941029)]).ToLower();
                                string strGroup = ValueConverter.Str(dtCentre.DefaultView[0][StringTable.ResolveString(145940999)]).ToLower();
                                string strGender = ValueConverter.Str(dtCentre.DefaultView[0][StringTable.ResolveString(145941216)]).ToLower();
                                string strLeave = ValueConverter.Str(dtCentre.DefaultView[i][StringTable.ResolveString(143366534)]).ToLower();

                                // Each of the three flags is set true only when the first row's
                                // flag is true and its text contains the leave text.
                                // string.Contains returns true for an empty leave text, and an
                                // unset flag stays DBNull.
                                if (ValueConverter.Bool(dtCentre.DefaultView[0][StringTable.ResolveString(145941650)]) && strEmpType.Contains(strLeave))
                                {
                                    dr[StringTable.ResolveString(145941650)] = true;
                                }
                                if (ValueConverter.Bool(dtCentre.DefaultView[0][StringTable.ResolveString(145941354)]) && strGroup.Contains(strLeave))
                                {
                                    dr[StringTable.ResolveString(145941354)] = true;
                                }
                                if (ValueConverter.Bool(dtCentre.DefaultView[0][StringTable.ResolveString(145941325)]) && strGender.Contains(strLeave))
                                {
                                    dr[StringTable.ResolveString(145941325)] = true;
                                }

                                dt.Rows.Add(dr);
                            }
                        }

                        // DataSource is the whole table. dt's default view still holds the last
                        // key filter, but Rows holds every added row.
                        DataSource = dt;
                        // Table 12 of the query result is handed back through the caller's
                        // dictionary rather than through DataSource.
                        Hash[StringTable.ResolveString(145941187)] = ds.Tables[12];

                        // The extra query dictionary carries only its mode and two copied entries,
                        // with no gate entry. Its DataSet is stored in Hash, and ExcMessage now
                        // reflects this call for the final check.
                        if (Hash.Contains(StringTable.ResolveString(143329281)) && ValueConverter.Str(Hash[StringTable.ResolveString(143329281)]) == StringTable.ResolveString(143288186))
                        {
                            HybridDictionary hs = new HybridDictionary();
                            hs[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146350131);
                            hs[StringTable.ResolveString(143282841)] = Hash[StringTable.ResolveString(143282841)];
                            hs[StringTable.ResolveString(143333753)] = Hash[StringTable.ResolveString(143333753)];
                            Hash[StringTable.ResolveString(145941215)] = iDao.SelectDataSet(hs, out ExcMessage);
                        }
                        // The employee table at position 14 gets the extra column and, when
                        // Users.DtEmployee has a row, is checked against that first row. The
                        // filtered copy is stored in Hash.
                        if (Hash.Contains(StringTable.ResolveString(143661204)) && ValueConverter.Bool(Hash[StringTable.ResolveString(143661204)]))
                        {
                            DataTable dtEmp = ds.Tables[14];
                            DataColumn dcolCentreEmp = new DataColumn(StringTable.ResolveString(143283842), typeof(int));
                            dtEmp.Columns.Add(dcolCentreEmp);
                            if (dtEmp != null && Users.DtEmployee.Rows.Count > 0)
                            {
                                UtilityRights.CheckApplicability(dtEmp, Users.DtEmployee.Rows[0]);
                            }
                            dtEmp.DefaultView.RowFilter = StringTable.ResolveString(145941171);
                            Hash[StringTable.ResolveString(145941142)] = dtEmp.DefaultView.ToTable();
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146405790))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143385234))
                    {
                        ResultType = Enums.Result.Success;
                        // The validation result becomes DataSource. The Success set just before
                        // can still become Error at the final check if ExcMessage is non-empty.
                        DataSource = LeaveApplicationValidation.ValidateLA(Hash);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146523850))
                    {
                        #region Table Columns
                        // An empty table with a fixed schema, mostly float and string columns, is
                        // built here. DataSource is this same table after PrepareAttendanceReport,
                        // so its rows are whatever that call adds.
                        DataTable dtEmp = new DataTable();
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(145645984), typeof(int)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566458), typeof(DateTime)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566415), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566556), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143273910), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143273861), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566418), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143330184), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566368), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566384), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566336), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566364), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143376975), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143284824), typeof(int)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143282357), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143282392), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566568), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566529), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526411), typeof(double)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566185), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566148), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526580), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143307163), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143164174), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566162), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566127), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143566143), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526246), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526260), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526266), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526228), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526182), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526201), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526160), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526370), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526396), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526359), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526318), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526328), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526282), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525997), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525956), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525974), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525920), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525947), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143525906), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526124), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526142), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526097), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526056), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526074), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143526036), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529839), typeof(float)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529798), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529821), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529771), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529734), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529756), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143529963), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143329964), typeof(string)));
                        dtEmp.Columns.Add(new DataColumn(StringTable.ResolveString(143329942), typeof(string)));

                        #endregion

                        // PrepareAttendanceReport also receives an empty second table, the whole
                        // request dictionary and false.
                        AttendanceProcess.PrepareAttendanceReport(dtEmp, new DataTable(), Hash, false);

                        DataSource = dtEmp;

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146360633))
                    {
                        // The DataSet is read in two parts: table 0 holds the rows to return and
                        // table 1 the rights row.
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);

                        DataSet ds = (DataSet)DataSource;
                        DataTable dt = ds.Tables[0];
                        DataTable dtCentreRights = ds.Tables[1];

                        if (dt.Rows.Count > 0)
                        {
                            // The bool column is added only when there are rows, and the rights
                            // filter only when a rights row exists.
                            dt.Columns.Add(StringTable.ResolveString(143283842), typeof(bool));

                            if (dtCentreRights.Rows.Count > 0)
                            {
                                UtilityRights.CheckApplicability(dt, dtCentreRights.Rows[0]);
                                dt.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                            }
                        }

                        // DataSource changes from the DataSet to a copy of table 0 holding only
                        // the visible rows. With no rows, ToTable gives an empty table with the
                        // same columns.
                        DataSource = dt.DefaultView.ToTable();

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143883245))
                    {
                        // This read uses the second DAO, the same one the applicability insert and
                        // the last save branch use.
                        iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146606480));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146360510))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146322182))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146388304))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143376996))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146403199))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146387038))
                    {
                        // The integer column is added to the table SelectData returns. Rights from
                        // the first row of Users.DtEmployee are applied only when that table has
                        // rows, while the row filter is applied either way.
                        DataTable dt = iDao.SelectData(Hash, out ExcMessage);
                        DataColumn dcolCheck = new DataColumn(StringTable.ResolveString(143283842), typeof(int));
                        dt.Columns.Add(dcolCheck);

                        if (dt != null && Users.DtEmployee.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dt, Users.DtEmployee.Rows[0]);
                        }
                        dt.DefaultView.RowFilter = StringTable.ResolveString(145941171);
                        // The caller gets a new table holding only the rows that pass the filter,
                        // not the DAO's table.
                        DataSource = dt.DefaultView.ToTable();
                        ResultType = Enums.Result.Success;

                    }
                    // Any non-empty ExcMessage, including one left by the extra query in the
                    // balance branch, turns the result into Error with a resolved generic message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a per-employee summary table to the given DataSet and returns the same object. For
        /// each distinct employee in a list query it runs a ledger query, processes it with
        /// LeaveLedgerStore.GetDataTable2Display and derives entitlement, balance and a percentage.
        /// </summary>
        private object LoadLeaveAvailed(object sourceDs)
        {

            // With no logged-in employee id the input is returned unchanged and no query runs.
            if (Users.LoginEmployeeId == 0)
                return sourceDs;

            #region Variable Declaration
            // DAO errors here go into the local excepMsg, never into ExcMessage, so they cannot
            // trigger Load's final error check.
            IDao iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146571909));
            string excepMsg = string.Empty;
            DataSet sourceDataSet = (DataSet)sourceDs;
            // Every column is created with Add(string) and is therefore a string column, so
            // numbers such as the holiday count and the percentage are stored as text.
            DataTable dt = new DataTable();
            dt.Columns.Add(StringTable.ResolveString(143384682));
            dt.Columns.Add(StringTable.ResolveString(143385180));
            dt.Columns.Add(StringTable.ResolveString(143332684));
            dt.Columns.Add(StringTable.ResolveString(143284330));
            dt.Columns.Add(StringTable.ResolveString(143129649));
            dt.Columns.Add(StringTable.ResolveString(145940838));
            dt.Columns.Add(StringTable.ResolveString(145940850));
            dt.Columns.Add(StringTable.ResolveString(145940813));
            dt.Columns.Add(StringTable.ResolveString(145940831));
            dt.Columns.Add(StringTable.ResolveString(145940778));
            dt.Columns.Add(StringTable.ResolveString(145940736));
            dt.Columns.Add(StringTable.ResolveString(143276770));
            dt.Columns.Add(StringTable.ResolveString(145940759));


            // This local Hash hides the inherited member, so the model's Hash, the caller's
            // dictionary, is left untouched by these queries.
            HybridDictionary Hash = new HybridDictionary();
            Hash[StringTable.ResolveString(143273004)] = StringTable.ResolveString(143281673);
            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(145177538);
            DataSet ds = iDao.SelectDataSet(Hash, out excepMsg);
            Dictionary<string, string> employeeDic = new Dictionary<string, string>();
            #endregion Variable Declaration

            // With no tables returned, the empty summary table is still added to the source
            // DataSet.
            if (ds != null && ds.Tables.Count > 0)
            {

                DataTable dtEmployee = ds.Tables[0];
                DataTable dtPageOptions = ds.Tables[1];


                // Per-employee ledger queries use a third DAO created from its own resolved name.
                iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146606203));

                if (dtEmployee != null && dtPageOptions != null && dtEmployee.Rows.Count > 0 && dtPageOptions.Rows.Count > 0)
                {
                    // Year, period bounds and pay-period text come from the first page-options row
                    // and are reused for every employee.
                    int year = ValueConverter.Int(dtPageOptions.Rows[0][StringTable.ResolveString(143276770)]);
                    int fromDate = ValueConverter.Int(dtPageOptions.Rows[0][StringTable.ResolveString(146614174)]);
                    int toDate = ValueConverter.Int(dtPageOptions.Rows[0][StringTable.ResolveString(146614517)]);
                    string payPeriod = ValueConverter.Str(dtPageOptions.Rows[0][StringTable.ResolveString(145940763)]);
                    for (int i = 0; i < dtEmployee.Rows.Count; i++)
                    {
                        string empName = ValueConverter.Str(dtEmployee.Rows[i][StringTable.ResolveString(143385180)]);
                        string empId = ValueConverter.Str(dtEmployee.Rows[i][StringTable.ResolveString(143384682)]);
                        // Employees are deduplicated by their id text; the first row's name is
                        // kept and later rows with the same id are skipped.
                        if (!employeeDic.ContainsKey(empId))
                        {
                            employeeDic.Add(empId, empName);
                            // Each employee gets a fresh query dictionary. The login employee id
                            // is passed under two different keys, along with a fixed 0.
                            Hash = new HybridDictionary();
                            Hash[StringTable.ResolveString(143273004)] = StringTable.ResolveString(143281673);
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143870725);
                            Hash[StringTable.ResolveString(143870933)] = fromDate;
                            Hash[StringTable.ResolveString(143870881)] = toDate;
                            Hash[StringTable.ResolveString(143276770)] = year;
                            Hash[StringTable.ResolveString(143870899)] = dtEmployee.Rows[i][StringTable.ResolveString(143384682)];
                            Hash[StringTable.ResolveString(143311421)] = Users.LoginEmployeeId;
                            Hash[StringTable.ResolveString(143389106)] = 0;
                            Hash[StringTable.ResolveString(143289972)] = Users.LoginEmployeeId;
                            DataSet dsDetails = iDao.SelectDataSet(Hash, out excepMsg);
                            // Only Count > 0 is tested, yet positions 0 to 10 are renamed, so the
                            // set needs eleven tables.
                            if (dsDetails != null && dsDetails.Tables.Count > 0)
                            {
                                dsDetails.Tables[0].TableName = StringTable.ResolveString(143365296);
                                dsDetails.Tables[1].TableName = StringTable.ResolveString(143008479);
                                dsDetails.Tables[2].TableName = StringTable.ResolveString(143008437);
                                dsDetails.Tables[3].TableName = StringTable.ResolveString(143008113);
                                dsDetails.Tables[4].TableName = StringTable.ResolveString(143008396);
                                dsDetails.Tables[5].TableName = StringTable.ResolveString(143008408);
                                dsDetails.Tables[6].TableName = StringTable.ResolveString(143008300);
                                dsDetails.Tables[7].TableName = StringTable.ResolveString(143008315);
                                dsDetails.Tables[8].TableName = StringTable.ResolveString(143174555);
                                dsDetails.Tables[9].TableName = StringTable.ResolveString(143174356);
                                dsDetails.Tables[10].TableName = StringTable.ResolveString(143008074);

                                dsDetails = LeaveLedgerStore.GetDataTable2Display(dsDetails);
                                // The row records the employee, the login employee as requester,
                                // the pay period, the year and one resolved constant.
                                DataRow dr = dt.NewRow();
                                dr[StringTable.ResolveString(143384682)] = dtEmployee.Rows[i][StringTable.ResolveString(143384682)];
                                dr[StringTable.ResolveString(143385180)] = empName;
                                dr[StringTable.ResolveString(143332684)] = Users.LoginEmployeeId;
                                dr[StringTable.ResolveString(143284330)] = payPeriod;
                                dr[StringTable.ResolveString(143276770)] = year;
                                dr[StringTable.ResolveString(145940759)] = StringTable.ResolveString(146299363);

                                DataTable leaveBalance = dsDetails.Tables[StringTable.ResolveString(143008954)];
                                // The four strings start from one resolved default and keep it
                                // when the balance table is too short for the row that replaces
                                // them.
                                string strLeaveEntitlementOriginal = StringTable.ResolveString(143288186);
                                string strLeaveBalanceOriginal = StringTable.ResolveString(143288186);
                                string strLeaveEntitlementcurrent = StringTable.ResolveString(143288186);
                                string strLeaveBalancecurrent = StringTable.ResolveString(143288186);
                                // Rows are read by position: 7 for the original entitlement, 3 for
                                // the current entitlement and 4 for the current balance. Each is
                                // read only when the table has more rows than that index.
                                if (leaveBalance.Rows.Count > 7)
                                {
                                    strLeaveEntitlementOriginal = ValueConverter.Str(Math.Round(ValueConverter.Dbl(leaveBalance.Rows[7][StringTable.ResolveString(143008923)]), Users.LeaveRoundoffDigits));
                                }
                                if (leaveBalance.Rows.Count > 3)
                                {
                                    strLeaveEntitlementcurrent = ValueConverter.Str(Math.Round(ValueConverter.Dbl(leaveBalance.Rows[3][StringTable.ResolveString(143008923)]), Users.LeaveRoundoffDigits));
                                }
                                if (leaveBalance.Rows.Count > 4)
                                {
                                    strLeaveBalancecurrent = ValueConverter.Str(Math.Round(ValueConverter.Dbl(leaveBalance.Rows[4][StringTable.ResolveString(143008923)]), Users.LeaveRoundoffDigits));
                                }

                                // These aggregates use an empty filter, so they cover the whole
                                // table; each is rounded to Users.LeaveRoundoffDigits.
                                double noOfHoliday = Math.Round(ValueConverter.Dbl(dsDetails.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941070), string.Empty)), Users.LeaveRoundoffDigits);
                                double consumed = Math.Round(ValueConverter.Dbl(dsDetails.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145940978), string.Empty)), Users.LeaveRoundoffDigits);
                                double dTo = Math.Round(ValueConverter.Dbl(dsDetails.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941395), string.Empty)), Users.LeaveRoundoffDigits);
                                double dFrom = Math.Round(ValueConverter.Dbl(dsDetails.Tables[StringTable.ResolveString(143008619)].Compute(StringTable.ResolveString(145941096), string.Empty)), Users.LeaveRoundoffDigits);

                                if (leaveBalance.Rows.Count > 7)
                                {
                                    // The original balance is row 7 minus dTo minus holidays plus
                                    // dFrom; for example 20 - 5 - 1 + 2 gives 16.
                                    strLeaveBalanceOriginal = ValueConverter.Str(Math.Round(ValueConverter.Dbl(leaveBalance.Rows[7][StringTable.ResolveString(143008923)]) - dTo - noOfHoliday + dFrom, Users.LeaveRoundoffDigits));
                                }

                                // The original entitlement is recalculated as its value minus dTo
                                // plus dFrom, so 20 becomes 17 in the same example.
                                strLeaveEntitlementOriginal = ValueConverter.Str(Math.Round(ValueConverter.Dbl(ValueConverter.Dbl(strLeaveEntitlementOriginal) - dTo + dFrom), Users.LeaveRoundoffDigits));
                                // The current balance adds both dTo and dFrom and, unlike the
                                // other values, is not rounded.
                                strLeaveBalancecurrent = ValueConverter.Str(ValueConverter.Dbl(strLeaveBalancecurrent) + dTo + dFrom);

                                dr[StringTable.ResolveString(143129649)] = strLeaveEntitlementOriginal;
                                dr[StringTable.ResolveString(145940838)] = noOfHoliday;
                                dr[StringTable.ResolveString(145940850)] = strLeaveBalanceOriginal;
                                dr[StringTable.ResolveString(145940813)] = strLeaveEntitlementcurrent;
                                dr[StringTable.ResolveString(145940831)] = strLeaveBalancecurrent;
                                double per = 0;
                                // A current entitlement of zero or less gives 0% and avoids
                                // division by zero. Otherwise a balance of 16 against an
                                // entitlement of 24 gives 66.67.
                                if (ValueConverter.Dbl(strLeaveEntitlementcurrent) <= 0)
                                {
                                    per = 0;
                                }
                                else
                                {
                                    per = Math.Round(ValueConverter.Dbl(strLeaveBalanceOriginal) / ValueConverter.Dbl(strLeaveEntitlementcurrent) * 100, 2);
                                }
                                dr[StringTable.ResolveString(145940778)] = per;
                                // The serial number is the row's position in the employee list
                                // plus one, so skipped duplicates leave gaps: ids 5, 5, 7 give
                                // serials 1 and 3.
                                dr[StringTable.ResolveString(145940736)] = (i + 1);


                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            // The summary table is added to the caller's DataSet itself, which is then returned.
            sourceDataSet.Tables.Add(dt);
            return sourceDataSet;
        }

        #endregion

        /// <summary>
        /// Delete dispatcher. It checks only that c is a HybridDictionary; unlike ProcessSave and
        /// Load it does not test the gate entry. A mode that matches no branch changes nothing but
        /// Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                IDao dao = null;

                // This delete always sets the success message and writes an audit with the integer
                // form of the id. Neither step depends on ExcMessage.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146380527))
                {
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));
                    DataSource = dao.DeleteData(Hash, out ExcMessage);

                    Message = StringTable.ResolveString(146574924);
                    ResultType = Enums.Result.Success;

                    AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143333753)]).ToString(), string.Empty, string.Empty,
                        null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Leave_Application_Configuration);
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
                {
                    // When CheckRecordExist reports the record in use, the method returns with an
                    // Alert and deletes nothing.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    // The delete runs on another DAO under a resolved delete mode. The mode entry
                    // is then set back to this branch's value, so the caller's dictionary leaves
                    // the call with the mode it was sent with.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));

                    Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);

                    dao.DeleteData(Hash, out ExcMessage);
                    Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143014848);
                    // The result depends only on ExcMessage from the delete: non-empty gives the
                    // generic error text and Error, empty gives the resolved success text.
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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423709))
                {
                    // Same check, delete and mode-restore sequence as the branch above, but the
                    // entry is restored to this branch's own mode value.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));

                    Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);

                    dao.DeleteData(Hash, out ExcMessage);
                    Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144423709);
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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146380225))
                {
                    // Again the same sequence; each of the three branches restores its own mode
                    // value, so a caller can reuse the dictionary for another call.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));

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
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143869412))
                {
                    // This delete uses the second DAO with no existence check, and its result
                    // becomes DataSource.
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146606480));
                    DataSource = dao.DeleteData(Hash, out ExcMessage);

                    if (ExcMessage != string.Empty)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = StringTable.ResolveString(145940950);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Helper for other classes in the assembly. The parameter named Hash hides the member, so
        /// the model's Hash is untouched, but DataSource and ExcMessage are overwritten. No gate
        /// check is made here, so the dictionary must already hold whatever the DAO dispatches on.
        /// </summary>
        internal DataTable SelectDataTable(HybridDictionary Hash)
        {
            IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

            DataSource = dao.SelectData(Hash, out ExcMessage);
            // The returned table is the same object stored in DataSource; callers check ExcMessage
            // to tell an error from an empty result.
            return (DataTable)DataSource;
        }

        /// <summary>
        /// Same as SelectDataTable but returns the DataSet from SelectDataSet, likewise leaving it
        /// in DataSource and any error in ExcMessage.
        /// </summary>
        internal DataSet SelectDataSet(HybridDictionary Hash)
        {
            IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285404));

            DataSource = dao.SelectDataSet(Hash, out ExcMessage);
            return (DataSet)DataSource;
        }
        #endregion
    }
}
