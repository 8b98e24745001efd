/*
 * Manages the records behind salary-structure generation, where the CheckRadioButton value in the
 * request switches between TLV configuration and shift-binding records. Each request is a
 * HybridDictionary whose operation-mode entry picks the branch. Saves, updates and grid deletes
 * first ask the DAO whether a blocking record exists, then write and log an audit entry whose type
 * follows the radio value. Loads go through a separate DAO, and group deletes briefly switch to
 * the claim-group DAO. Results come back in the inherited DataSource, Message, ExcMessage and
 * ResultType fields, and the caller supplies the rejection text in Not_Allowed_To_Proceed_Msg.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;


namespace EasyPay.Model
{
    public class M_GenerateSalaryStructure : ModelBase, IModel
    {
        public M_GenerateSalaryStructure()
        {

        }
        /// <summary>
        /// Create, Save and Update share one private Save; the CRUD mode they pass reaches only the
        /// audit entries.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        private object Load(object c, bool a)
        {
            return c;
        }

        private void Save(object c, Enums.CRUDMode a)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                // Non-component requests return with nothing set.
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_GenerateSalaryStructure_DALC");
                    // SAVE_RECORD inserts only when CheckRecordExist, read through
                    // Conversion.C.Bool, reports false.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SAVE_RECORD")
                    {
                        if (!Conversion.C.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // DataSource holds InsertData's result, which also becomes the first
                            // audit argument; an insert error is not checked here but by the
                            // ExcMessage test at the end of the method.
                            this.DataSource = dao.InsertData(Hash, out ExcMessage);

                            // The radio value picks the audit type: ThisisTLVRadio logs
                            // TLV_Config, and any other value logs Shift_Binding.
                            if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                            {
                                AuditController.WriteAudit(Conversion.C.Str(DataSource), Conversion.C.Str(Hash["AppPk"]), Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Str(Hash["CreatedBy"]), a, AuditController.AuditTypes.TLV_Config);
                            }
                            else
                            {
                                AuditController.WriteAudit(Conversion.C.Str(DataSource), Conversion.C.Str(Hash["AppPk"]), Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Str(Hash["CreatedBy"]), a, AuditController.AuditTypes.Shift_Binding);
                            }
                            this.Message = "Record Saved Successfully";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // The rejection text is not built here but read from the request, and
                            // it is also copied into ExcMessage, so the closing check leaves it as
                            // the Message.
                            this.Message = Conversion.C.Str(Hash["Not_Allowed_To_Proceed_Msg"]);
                            this.ExcMessage = Conversion.C.Str(Hash["Not_Allowed_To_Proceed_Msg"]);
                            this.ResultType = Enums.Result.Error;
                        }

                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "UPDATE_RECORD")
                    {
                        // UPDATE_RECORD makes the same existence check as SAVE_RECORD but writes
                        // through UpdateData.
                        if (!Conversion.C.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            this.DataSource = dao.UpdateData(Hash, out ExcMessage);

                            if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                            {
                                // Update audits carry the name before the edit (OnEditClaimsName),
                                // a history DataTable taken from the request (HistoryTableName for
                                // TLV, PostUpdation otherwise) and the request itself; the cast
                                // throws if that entry holds anything other than a DataTable or
                                // null.
                                AuditController.WriteAudit(Conversion.C.Str(Hash["OnEditClaimsName"]), Conversion.C.Str(Hash["AppPk"]), Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Str(Hash["CreatedBy"]), a, AuditController.AuditTypes.TLV_Config, (DataTable)Hash["HistoryTableName"], Hash);
                            }
                            else
                            {
                                AuditController.WriteAudit(Conversion.C.Str(Hash["OnEditClaimsName"]), Conversion.C.Str(Hash["AppPk"]), Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Str(Hash["CreatedBy"]), a, AuditController.AuditTypes.Shift_Binding, (DataTable)Hash["PostUpdation"], Hash);
                            }
                            this.Message = "Record Updated Successfully";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // The two CheckDelete radio values get a fixed message, yet ExcMessage
                            // still receives Not_Allowed_To_Proceed_Msg, so whenever that text is
                            // non-empty the closing check makes it the final Message.
                            if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ClaimGroup_CheckDelete" || Conversion.C.Str(Hash["CheckRadioButton"]) == "Payroll_CheckDelete")
                            { this.Message = "O.T code Already allocated with this claim"; }
                            else
                            { this.Message = Conversion.C.Str(Hash["Not_Allowed_To_Proceed_Msg"]); }
                            this.ExcMessage = Conversion.C.Str(Hash["Not_Allowed_To_Proceed_Msg"]);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    // Any error text from the DAO or from the rejection path becomes the user
                    // message, overriding a Success set earlier.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    // Loads use a different DAO from the one Save and Delete use.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_MillsEmp_DALC");
                    // The first two modes are separate if statements, and CLAIM_GROUPNAME starts
                    // an else-if chain; each compares the same mode string, so at most one branch
                    // runs.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SALARY_GENERATION_STRUCTURE_LOAD")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "CHECK_MSETTLEMENT_OR_NOT")
                    {
                        // CHECK_MSETTLEMENT_OR_NOT is the only load mode that returns a DataSet
                        // from SelectDataSet.
                        this.DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "CLAIM_GROUPNAME")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SALARY_GENERATION_STRUCTURE_GRID_RECORD_LOAD" ||
                        Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SALARY_GENERATION_STRUCTURE_UPDATE_GRID_RECORD_LOAD")
                    {
                        // The insert-grid and update-grid load modes share one SelectData call.
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "LOAD_DATA")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any DAO error replaces the result with a generic failure, while the detailed
                    // text stays in ExcMessage.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {

                        this.Message = "Query Execution Failed";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_GenerateSalaryStructure_DALC");
                    // GRID_DELETE_BUTTON runs two blocks keyed on CheckRadioButton: the first
                    // handles every value except ThisisTLVRadio and the second only that value, so
                    // exactly one of them acts.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "GRID_DELETE_BUTTON")
                    {
                        if (Conversion.C.Str(Hash["CheckRadioButton"]) != "ThisisTLVRadio")
                        {
                            // The delete goes ahead only when CheckRecordExist reports false;
                            // otherwise the request ends as an Alert with a message chosen below.
                            if (!Conversion.C.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                            {
                                this.DataSource = dao.DeleteData(this.Hash, out ExcMessage);
                                if (ExcMessage == string.Empty)
                                {
                                    this.Message = "Record Deleted Successfully";

                                    if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                                    {
                                        AuditController.WriteAudit(Conversion.C.Str(Hash["ModifiedBy"]), string.Empty, Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Int(Hash["AppPk"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.TLV_Config, (DataTable)Hash["HistoryTableName"], Hash);
                                    }
                                    else
                                    {
                                        // The delete is logged under ModifiedBy, with AppPk passed
                                        // as the string form of Conversion.C.Int, together with
                                        // the request's PostUpdation table and the request itself.
                                        AuditController.WriteAudit(Conversion.C.Str(Hash["ModifiedBy"]), string.Empty, Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Int(Hash["AppPk"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Shift_Binding, (DataTable)Hash["PostUpdation"], Hash);
                                    }
                                    ResultType = Enums.Result.Success;
                                }
                                else
                                {

                                    // Delete has no closing ExcMessage check, so each branch sets
                                    // its own Message and ResultType, and this error text is shown
                                    // as it is.
                                    this.Message = ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }

                            }
                            else
                            {
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                                {
                                    string val = string.Empty;
                                    this.Message = string.Empty;
                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                    DataTable dt = (DataTable)DataSource;
                                    Hash["CheckDataTable"] = dt;
                                    DataTable dt1 = (DataTable)Hash["PostUpdation"];
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            val = val + Conversion.C.Str(dt.Rows[i]["LEAVE_TYPE_CODE"]) + ",";
                                        }
                                        this.Message = this.Message + "Not allowed to proceed due to association of TLV: " + val.Trim(',') + " with Leave Application";

                                    }
                                    else if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        string StratDate = string.Empty, Enddate = string.Empty, TLVall = string.Empty;
                                        for (int t = 0; t < dt1.Rows.Count; t++)
                                        {
                                            StratDate = StratDate + Conversion.C.Str(dt1.Rows[t]["AMOUNT_START_DATE"]) + ",";
                                            Enddate = Enddate + Conversion.C.Str(dt1.Rows[t]["AMOUNT_END_DATE"]) + ",";
                                            TLVall = TLVall + Conversion.C.Str(dt1.Rows[t]["TLV_CODE"]) + ",";
                                        }
                                        this.Message = this.Message + "Not allowed to proceed due to duplicate entry of the TLV on the same period: StartDate: " + StratDate.Trim(',') + " and End Date: " + Enddate.Trim(',') + "  on TLV: " + TLVall.Trim(',') + "";
                                    }
                                }
                                // The association message depends on the radio value; a value not
                                // listed here keeps whatever Message already held, while the
                                // result still becomes Alert.
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ClaimGroup_CheckDelete")
                                {
                                    this.Message = "Cannot Delete, The Record Is Associated With A Claim Group";
                                }
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "Payroll_CheckDelete")
                                {
                                    this.Message = "Cannot Delete, The Record Is Associated With Payroll Settlements";
                                }
                                this.ResultType = Enums.Result.Alert;
                            }
                        }
                        // Every branch of the TLV block returns, so nothing after it runs.
                        if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                        {
                            // As in the other block, a TLV delete needs CheckRecordExist to report
                            // false.
                            if (!Conversion.C.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                            {
                                DataSource = dao.DeleteData(Hash, out ExcMessage);
                                if (ExcMessage == string.Empty)
                                {
                                    this.Message = "Record Deleted Successfully";
                                    // TLV deletes are logged as TLV_Config with the request's
                                    // HistoryTableName table.
                                    AuditController.WriteAudit(Conversion.C.Str(Hash["ModifiedBy"]), string.Empty, Conversion.C.Str(Hash["ClaimsName"]), Conversion.C.Int(Hash["AppPk"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.TLV_Config, (DataTable)Hash["HistoryTableName"], Hash);
                                    ResultType = Enums.Result.Success;
                                    return;
                                }
                                this.Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ThisisTLVRadio")
                                {
                                    string val = string.Empty;
                                    this.Message = string.Empty;
                                    // When the delete is blocked, SelectData on the same request
                                    // supplies rows, and their LEAVE_TYPE_CODE values are listed
                                    // in the message.
                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                    DataTable dt = (DataTable)DataSource;
                                    DataTable dt1 = (DataTable)Hash["PostUpdation"];
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            // Codes are joined with a trailing comma that
                                            // Trim(',') then removes: rows CL and SL build
                                            // "CL,SL," and then "CL,SL".
                                            val = val + Conversion.C.Str(dt.Rows[i]["LEAVE_TYPE_CODE"]) + ",";
                                        }
                                        this.Message = this.Message + "Not allowed to proceed due to association of TLV: " + val.Trim(',') + " with Leave Application";

                                    }
                                    else if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        // With no such rows, the request's PostUpdation table is
                                        // used instead, and its start dates, end dates and TLV
                                        // codes are each listed as a separate comma-joined string
                                        // rather than paired per row.
                                        string StratDate = string.Empty, Enddate = string.Empty, TLVall = string.Empty;
                                        for (int t = 0; t < dt1.Rows.Count; t++)
                                        {
                                            StratDate = StratDate + Conversion.C.Str(dt1.Rows[t]["AMOUNT_START_DATE"]) + ",";
                                            Enddate = Enddate + Conversion.C.Str(dt1.Rows[t]["AMOUNT_END_DATE"]) + ",";
                                            TLVall = TLVall + Conversion.C.Str(dt1.Rows[t]["TLV_CODE"]) + ",";
                                        }
                                        this.Message = this.Message + "Not allowed to proceed due to duplicate entry of the TLV on the same period: StartDate: " + StratDate.Trim(',') + " and End Date: " + Enddate.Trim(',') + "  on TLV: " + TLVall.Trim(',') + "";
                                    }
                                }
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "ClaimGroup_CheckDelete")
                                {
                                    this.Message = "Cannot Delete, The Record Is Associated With A Claim Group";
                                }
                                if (Conversion.C.Str(Hash["CheckRadioButton"]) == "Payroll_CheckDelete")
                                {
                                    this.Message = "Cannot Delete, The Record Is Associated With Payroll Settlements";
                                }
                                // A blocked TLV delete is an Alert, not an Error, and returns at
                                // once.
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SALARY_GEN_STRU_DELETE_LOAD_GROUP")
                    {
                        // SALARY_GEN_STRU_DELETE_LOAD_GROUP refuses with an Alert when
                        // CheckRecordExist reports a record, and here it tests that result
                        // directly rather than through Conversion.C.Bool.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = "Cannot delete, selected record is associated with a claim rule";
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            // The detail rows are deleted through the claim-group DAO under the
                            // temporary mode SALARY_GEN_DELETE_GROUP_DETAIL, which that DAO
                            // receives in the request.
                            dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_ClaimGroup_DALC");
                            this.Hash[NameStore.cnstOperationMode] = "SALARY_GEN_DELETE_GROUP_DETAIL";
                            dao.DeleteData(this.Hash, out ExcMessage);
                            // The original mode is put back because Hash is the caller's own
                            // dictionary, so the caller would otherwise see the temporary mode
                            // after the call.
                            this.Hash[NameStore.cnstOperationMode] = "SALARY_GEN_STRU_DELETE_LOAD_GROUP";
                            // The mode is already restored when this check runs, so a failed
                            // delete still leaves the request's mode as the caller sent it.
                            if (ExcMessage != string.Empty)
                            {
                                this.Message = "Query Execution Failed";
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            // Success here means both the existence check and the detail delete
                            // passed without leaving error text.
                            this.Message = "Record Deleted Successfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                    }
                }
            }
        }
    }
}
