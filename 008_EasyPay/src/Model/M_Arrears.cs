/*
 * Runs arrears work for a request held in a HybridDictionary. It acts only when the dictionary's
 * DATMODE entry equals Modes.Views, and it picks the work from the LOVTYP entry. Create, Update
 * and Save all go through Saving, which does one of three things: inserts or updates an arrears
 * payment, starts arrears processing, or rebuilds pay-mode text for a bank file through the
 * DaoArrsSclSchl data object. Load and Delete use that same data object to read and delete. Every
 * path stores the dictionary in the inherited Hash field and audits successful writes. Outcomes
 * come back through Message, ExcMessage, ResultType and DataSource.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model
{
    /// <summary>
    /// Each entry point takes the request dictionary as a plain object. If the argument is any
    /// other type, the call does nothing and the result fields keep whatever they held before.
    /// </summary>
    public class M_Arrears : ModelBase, IModel
    {
        #region IModel Members

        public M_Arrears() { }

        /// <summary>
        /// Save maps to CRUDMode.OverWrite. Only Save mode selects the new-record message at the
        /// end of Saving, so OverWrite and Update both report the update message on success.
        /// </summary>
        void IModel.Save(object aid)
        {
            Saving(aid, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object aid)
        {
            Saving(aid, Enums.CRUDMode.Save);
        }

        void IModel.Update(object aid)
        {
            Saving(aid, Enums.CRUDMode.Update);
        }

        private object Populate(object aid, bool IsSave) { return aid; }

        /// <summary>
        /// Shared body of Create, Update and Save. The resutl counter starts at zero, and only a
        /// branch that makes it positive leads to success. An unmatched LOVTYP, or a bank-file run
        /// that finds no data or no rows, therefore ends in the failure branch.
        /// </summary>
        private void Saving(object aid, Enums.CRUDMode mode)
        {
            if (aid is HybridDictionary)
            {
                // The cast keeps a reference to the caller's dictionary, so the ArrsName,
                // DateRange and PayMode entries written below are visible to the caller
                // afterwards.
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {
                    int resutl = 0; string ErrMsg = string.Empty;

                    IDao DaoObjectSclArrs = (IDao)ObjectFactory.CreateObject("DaoArrsSclSchl");

                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("Arrears_Payment"))
                    {
                        // A SchArrsPID of zero or less marks a new payment, so InsertData runs;
                        // any positive value updates that record. For example, 0 inserts and 15
                        // updates row 15.
                        if (ValueConverter.Int(this.Hash[Keys.SchArrsPID.ToString()]) <= 0)
                            resutl = DaoObjectSclArrs.InsertData(this.Hash, out ErrMsg);
                        else
                            resutl = DaoObjectSclArrs.UpdateData(this.Hash, out ErrMsg);

                        if (resutl > 0)
                        {
                            // The audit key depends on the path. After an insert it is the value
                            // InsertData returned. After an update it is the existing SchArrsPID.
                            if (ValueConverter.Int(this.Hash[Keys.SchArrsPID.ToString()]) <= 0)
                                AuditController.WriteAudit(resutl.ToString(), ValueConverter.Str(this.Hash[Keys.ArrsCode.ToString()]), ValueConverter.Str(this.Hash[Keys.ArrsName.ToString()]), null, Enums.CRUDMode.Save, AuditController.AuditTypes.Arrears_payment);
                            else
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash[Keys.SchArrsPID.ToString()]), ValueConverter.Str(this.Hash[Keys.ArrsCode.ToString()]), ValueConverter.Str(this.Hash[Keys.ArrsName.ToString()]), null, Enums.CRUDMode.Update, AuditController.AuditTypes.Arrears_payment);
                        }
                    }
                    else if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("ArrsCalculationProc"))
                    {
                        // StartArrearsProcessing is called with an empty string, and resutl is
                        // then set to 1 with no check. Once that call returns, this branch always
                        // counts as success.
                        ArrearsProcessing.StartArrearsProcessing(string.Empty);
                        resutl = 1;

                        // The audit text is built from SalaryData static values, read after
                        // processing has run. Every date is formatted as day/month/four-digit
                        // year.
                        this.Hash[Keys.ArrsName.ToString()] = "Arrears Log ID " + SalaryData.EmpList + " Deleted";

                        this.Hash[Keys.DateRange.ToString()] = "From : " + (ValueConverter.Date(SalaryData.BaseMonthStartDate)).ToString("dd/MM/yyyy") +
                                                               " to " + (ValueConverter.Date(SalaryData.BaseMonthEndDate)).ToString("dd/MM/yyyy");

                        AuditController.SaveAudit(SalaryData.ArrearsID.ToString(),
                                                    "Arears ID : " + SalaryData.ProcMode + ", From : " + ValueConverter.Date(SalaryData.DisplayMonthStartDate).ToString("dd/MM/yyyy") +
                                                    " to " + ValueConverter.Date(SalaryData.DisplayMonthEndDate).ToString("dd/MM/yyyy") + ", Calculated On " + ValueConverter.Date(SalaryData.CalculationDate).ToString("dd/MM/yyyy"),
                                                    SalaryData.EmpList, Enums.CRUDMode.Save, AuditController.AuditTypes.Arrears_payment, true, null);

                    }

                    // This is a separate if rather than part of the chain above. LOVTYP holds one
                    // value, though, so at most one of the three branches runs.
                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("UpdateSalForBankFile"))
                    {
                        // SelectDataSet writes its error into this.ExcMessage. The code below
                        // reads table 0 row by row, passes table 1 to GetDisburseData and renames
                        // table 2.
                        DataSet dsCalc = DaoObjectSclArrs.SelectDataSet(Hash, out ExcMessage);

                        if (dsCalc != null)
                        {
                            IDao iSal = (IDao)ObjectFactory.CreateObject("DaoWrkProcess");
                            List<PayBreakup> oPayBreakupColl = new List<PayBreakup>();

                            DataTable dt = dsCalc.Tables[0];
                            if (dt.Rows.Count > 0)
                            {

                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Only rows with a positive PAYABLE_AMOUNT become PayBreakup
                                    // entries. For example, rows with amounts 1200, 0 and -50
                                    // produce one entry of 1200.
                                    if (ValueConverter.Dbl(dt.Rows[i]["PAYABLE_AMOUNT"]) > 0)
                                    {
                                        PayBreakup TPB = new PayBreakup(ValueConverter.Int(dt.Rows[i]["EMPLOYEE_FID"]), ValueConverter.Int(dt.Rows[i]["WRKSALARYPROCMASTERPID"]),
                                                                        ValueConverter.Dbl(dt.Rows[i]["PAYABLE_AMOUNT"]));
                                        oPayBreakupColl.Add(TPB);
                                    }
                                }

                                dsCalc.Tables[2].TableName = "DisbursePayMaster";

                                // The first row's WRKSALARYPROCMASTERPID is passed for the whole
                                // batch. The table rename above happens before dsCalc is handed
                                // over.
                                DisburseSalary.FillPayColl(dsCalc, oPayBreakupColl, ValueConverter.Int(dt.Rows[0]["WRKSALARYPROCMASTERPID"]), false);


                                HybridDictionary hshParameters = new HybridDictionary();
                                hshParameters[Keys.LOVTYP.ToString()] = Enums.DATMODE.GetPaymentMode.ToString();

                                // The pay-mode string starts with the value DaoWrkProcess returns
                                // for the GetPaymentMode lookup. GetDisburseData's text is then
                                // appended; it is built from table 1, the collected breakups, the
                                // current time and the request's BankPID.
                                string PaymentMode = iSal.GetStringData(hshParameters, out ErrMsg);
                                PaymentMode = PaymentMode + DisburseSalary.GetDisburseData(dsCalc.Tables[1], oPayBreakupColl, DateTime.Now, ValueConverter.Int(this.Hash[Keys.BankPID.ToString()]), iSal, false, true);

                                this.Hash[DatabaseTables.ChildTables.FieldNames.PayMode.ToString()] = PaymentMode;
                                // The combined text is stored under the PayMode field-name key,
                                // and UpdateData then receives the whole dictionary. Its return
                                // value alone decides success for this branch.
                                resutl = DaoObjectSclArrs.UpdateData(this.Hash, out this.ExcMessage);
                            }
                        }

                    }

                    if (resutl > 0)
                    {
                        this.Message = (mode == Enums.CRUDMode.Save ? MessageManager.NEW_SAVE_SUCCUSS : MessageManager.UPDATE_SUCCUSS);
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;

                    }
                    else
                    {
                        // On failure, the generic text goes into ExcMessage. Message is not
                        // assigned here.
                        this.ExcMessage = MessageManager.FAILURE_MSG;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Reads go through DaoArrsSclSchl only for CurrentScale, Arrears_Payment, ApplyDate and
        /// SchemeDates. Success is set first and changed to Error if SelectData leaves a non-empty
        /// ExcMessage. Any other LOVTYP skips the query, and the error check then sees whatever
        /// ExcMessage this instance already held.
        /// </summary>
        void IModel.Load(object aid)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {
                    IDao DaoObject = null;
                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("CurrentScale") || ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("Arrears_Payment") ||
                        ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("ApplyDate") || ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SchemeDates"))
                    {
                        DaoObject = (IDao)ObjectFactory.CreateObject("DaoArrsSclSchl");
                        this.DataSource = DaoObject.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!this.ExcMessage.IsEmpty())
                    {
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// For Arrears_Payment and ArrearsProcLogs, DeleteData runs first. The audit entry is
        /// written next, whatever count DeleteData returned. Its text comes from Hash entries
        /// rewritten just before: DateRange holds the LOVTYP name. ArrsName is blank for payments;
        /// for logs it reads "Arrears Log ID n Deleted", with n taken from ArrsPID. For example,
        /// ArrsPID 7 gives "Arrears Log ID 7 Deleted". The audit key is SchArrsPID in both cases.
        /// </summary>
        void IModel.Delete(object aid)
        {
            if (aid is HybridDictionary)
            {

                IDao DaoObject = null;
                this.Hash = (HybridDictionary)aid;



                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {
                    int resutl = 0;
                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("Arrears_Payment") || ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("ArrearsProcLogs"))
                    {
                        DaoObject = (IDao)ObjectFactory.CreateObject("DaoArrsSclSchl");
                        resutl = DaoObject.DeleteData(this.Hash, out this.ExcMessage);

                        if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("Arrears_Payment"))
                        {
                            this.Hash[Keys.ArrsName.ToString()] = string.Empty;
                            this.Hash[Keys.DateRange.ToString()] = ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]);
                        }
                        else
                        {
                            this.Hash[Keys.ArrsName.ToString()] = "Arrears Log ID " + ValueConverter.Int(this.Hash[Keys.ArrsPID.ToString()]) + " Deleted";
                            this.Hash[Keys.DateRange.ToString()] = ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]);
                        }
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash[Keys.SchArrsPID.ToString()]), ValueConverter.Str(this.Hash[Keys.DateRange.ToString()]),
                                               ValueConverter.Str(this.Hash[Keys.ArrsName.ToString()]), null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Arrears_payment);


                    }

                    // Only a positive result counts as success. Zero, including an unmatched
                    // LOVTYP, reports failure.
                    if (resutl <= 0)
                    {
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = MessageManager.DELETE_SUCCUSS;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion
    }
}
