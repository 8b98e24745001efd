/*
 * Manages employee workflow records sent as a HybridDictionary, branching first on an operation
 * key and, in the workflow path, on a second action key. In that path the request goes through
 * WorkflowRecords to be checked and prepared. A returned flag of 1 stops the call with an Alert.
 * Otherwise the DAO inserts, updates or deletes, and when rows were affected and two boolean
 * request flags are true, WorkflowRecords.SendEmail runs. Other operation values go straight to
 * plain DAO insert, update, select or delete calls. Hash is replaced by whatever dictionary
 * WorkflowRecords returns, so every later lookup reads that dictionary.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;
using Telerik.Web.UI;

namespace EasyPay.Model
{
    public class M_WF_Employee_FNF : ModelBase, IModel
    {
        public M_WF_Employee_FNF()
        {

        }
        /// <summary>
        /// Save passes OverWrite, but the shared method never reads the mode; it branches only on
        /// keys inside the dictionary.
        /// </summary>
        void IModel.Save(object c)
        {
            PrivateWorkflowEmployeeConsolidatedUpdateNew(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            PrivateWorkflowEmployeeConsolidatedUpdateNew(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            PrivateWorkflowEmployeeConsolidatedUpdateNew(c, Enums.CRUDMode.Update);
        }
        private object OTS(object c, bool re)
        {
            return c;
        }
        #region WorkflowEmployeeConsolidatedNewUpdate
        /// <summary>
        /// The crudmode parameter is not used in the body, so Save, Create and Update behave the
        /// same for the same dictionary contents.
        /// </summary>
        private void PrivateWorkflowEmployeeConsolidatedUpdateNew(object c, Enums.CRUDMode crudmode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    int iInsert = 0;

                    // This operation value selects the workflow path: validation through
                    // WorkflowRecords, a DAO write, then an optional notification email.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145890175))
                    {

                        // This key is set before WorkflowRecords runs, and it is set again after
                        // Hash has been replaced, so whichever dictionary comes back still carries
                        // the value.
                        Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226072);
                        // Two action values go through UpdateWorkflowConfigRecords; every other
                        // action, including the insert action checked below, goes through
                        // EmployeeWorkflowConfigRecords.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(145890125) || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(145890141))
                        {
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        // A flag value of exactly 1 in the returned dictionary means the request
                        // was refused; any other value, or a missing one that converts to
                        // something else, lets the write proceed.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                        {
                            // For this action the message is read without first checking that the
                            // key exists; for the others a default resolved text is used when the
                            // key is absent.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143196379))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {

                                Message = StringTable.ResolveString(146626039);
                            }
                            ResultType = Enums.Result.Alert;
                            // Returning here means no DAO is created and no email is sent.
                            return;
                        }
                        else
                        {
                            IDao iDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                            iInsert = 0;
                            // The insert action rewrites the operation key before InsertData, so
                            // the DAO receives a different operation value from the one that chose
                            // this path.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143196276))
                            {
                                Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226072);
                                Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146498170);
                                iInsert = iDAO.InsertData(Hash, out ExcMessage);
                                ResultType = Enums.Result.Success;
                                if (ValueConverter.IsEmpty(ExcMessage) == false)
                                {
                                    Message = ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    // An insert error ends the call with the raw DAO text as
                                    // Message, so no id is stored and no email is sent.
                                    return;
                                }
                                // The new record's id is written back into Hash, and SendEmail
                                // receives it as part of the whole dictionary.
                                Hash[StringTable.ResolveString(143228680)] = iInsert;
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143196379) || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(145890125) || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(145890141))
                            {
                                Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226072);
                                Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146497576);
                                iInsert = iDAO.UpdateData(Hash, out ExcMessage);
                                ResultType = Enums.Result.Success;
                                if (ValueConverter.IsEmpty(ExcMessage) == false)
                                {
                                    Message = ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                            }
                            // Email goes out only when the write touched at least one row and both
                            // request flags convert to true. For example, InsertData returning 5
                            // with both flags true sends mail, while a return of 0 or an action
                            // that matched neither branch leaves iInsert at 0 and sends none.
                            if (iInsert > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                // These two keys are set just before the call so that SendEmail
                                // receives them inside Hash.
                                Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(145890107);
                                Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(143275345);
                                bool bIsSuccess = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (!bIsSuccess)
                                {
                                    // On a mail failure the resolved prefix plus SendEmail's error
                                    // text goes into both Message and ExcMessage, and the result
                                    // becomes Error even though the record was already written.
                                    Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                else
                                {
                                    // A successful send replaces any earlier message with the
                                    // resolved success text.
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside the workflow path, each operation value maps to a single DAO
                        // call whose result is stored in DataSource, with no WorkflowRecords check
                        // and no email.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146498215))
                        {
                            IDao iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                            DataSource = iDao.InsertData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146575280);
                            ResultType = Enums.Result.Success;
                            // Here the DAO's own error text is shown as Message, unlike Load,
                            // which replaces it with generic text.
                            if (ValueConverter.IsEmpty(ExcMessage) == false)
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146497543))
                        {
                            IDao iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                            DataSource = iDao.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146659863);
                            ResultType = Enums.Result.Success;
                            if (ValueConverter.IsEmpty(ExcMessage) == false)
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146501494))
                        {
                            IDao iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                            DataSource = iDao.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146659863);
                            ResultType = Enums.Result.Success;
                            if (ValueConverter.IsEmpty(ExcMessage) == false)
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                } 
            }

        }
        #endregion EmployeeWorkflowConsolidatedNewUpdate

        /// <summary>
        /// Selects data for one of many operation values. Most values use SelectData, two use
        /// SelectDataSet, one reshapes the request first, and one switches to a different DAO.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao iDao = null;
                    // One DAO is created up front and reused by every branch except the last,
                    // which replaces it.
                    iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377370))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146446154))
                    {

                        // This operation and one other use SelectDataSet instead of SelectData, so
                        // DataSource may hold either kind of result depending on the operation.
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144295325))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146446293))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144300584))
                    {
                        // RecordDetailsQuery replaces Hash before the select, so the DAO queries
                        // with the dictionary it returns.
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146444571))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144258432))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146447837))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146493232))
                    {
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146447398))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146447193))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146499529) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146498969))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146498569))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146379548))
                    {
                        // This operation alone is served by a separately named DAO.
                        iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614014));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // If no operation value matched, DataSource is untouched and only this error
                    // check runs.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Deletes either through the workflow path, with validation, a DAO delete and an optional
        /// email, or through a plain DAO delete for a second operation value.
        /// </summary>
        void IModel.Delete(object c)
        {
            // iDelete stays 0 whenever the workflow check refuses the request, which keeps the
            // email condition below false on that path.
            int iDelete = 0;
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                IDao iDao = null;
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145890175))
                    {
                        // Unlike the update path, delete always uses
                        // EmployeeWorkflowConfigRecords, whatever the action value.
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                        {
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
                            iDelete = 0;
                            // For this action the operation key is rewritten before DeleteData, so
                            // the DAO sees a different operation value.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143254355))
                            {
                                Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146503444);
                            }
                            // The returned count drives the email decision; ResultType is set to
                            // Success without checking ExcMessage.
                            iDelete = iDao.DeleteData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        // The same two request flags as in the write path must both be true, and
                        // at least one row must have been deleted.
                        if (iDelete > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                        {
                            Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(145890107);
                            Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(143275345);

                            bool bIsSuccess = WorkflowRecords.SendEmail(Hash, out ExcMessage);

                            if (!bIsSuccess)
                            {
                                Message = StringTable.ResolveString(143143653) + ExcMessage;
                                ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                ResultType = Enums.Result.Error;
                                // A mail failure turns the result into an Error after the delete
                                // has already happened; on a successful send the Success result
                                // stands and Message is left unchanged.
                                return;
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146503648))
                    {
                        iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890093));
                        // The plain delete stores the DAO's return value in DataSource.
                        DataSource = iDao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
    }
}
