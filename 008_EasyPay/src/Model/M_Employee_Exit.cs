/*
 * Records, loads and deletes employee exit details through IModel. Save, Create and Update share
 * one worker whose mode argument only picks between the Saved and Updated messages. A save writes
 * the exit through the exit DAO and, unless CheckPayment is set, collects the affected employees.
 * When the exit date changed or the mode is New, it rebuilds yearly attendance; it then writes an
 * audit entry and resets, optionally inserts and updates monthly payroll data. All values travel
 * through the inherited Hash, which is rewritten between steps (SaveMode, ExitDate and others), so
 * the order of the DAO calls matters.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Data;


namespace EasyPay.Model
{
    /// <summary>
    /// TYPE: CLASS
    /// NAME: M_Employee_Exit
    /// DEFINITION: Implements methods to create/delete/update/select Employee Exit Information
    /// </summary>
    public class M_Employee_Exit : ModelBase, IModel
    {
        #region InterFace IModel Implements

        #region Public / Sealed Methods

        /// <summary>
        /// OverWrite is not Save, so a successful Save reports UpdatedMsg; only Create reports
        /// SavedMsg.
        /// </summary>
        void IModel.Save(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.Update);
        }

        private object mniSave_Update_Records(object pObjDictionary, bool pBlnUpdateField)
        {
            return pObjDictionary;
        }
        /// <summary>
        /// Runs only for a HybridDictionary whose NewOrEdit is New and whose SaveMode is Save;
        /// every other request leaves the result members untouched.
        /// </summary>
        private void mniSave_Update_Records(object pObjDictionary, Enums.CRUDMode pEnumMode)
        {
            if (pObjDictionary is HybridDictionary)
            {
                Hash = (HybridDictionary)pObjDictionary;
                if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
                {
                    string Msg = string.Empty;
                    bool IsCalcRequired = false;
                    var objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitDAO);

                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.Save))
                    {
                        string ExOldDate = string.Empty;
                        int EmpModuleId = 0;
                        int EmpId = 0;

                        // SaveMode is temporarily set to the literal "ExOldDate" to look up the
                        // stored exit record. The first returned row supplies the module id, the
                        // employee id and the stored exit date.
                        Hash[PayConstants.SaveMode] = "ExOldDate";
                        DataTable tbl = objDao.SelectData(Hash, out ExOldDate);

                        // With no stored row, EmpModuleId and EmpId stay 0 and IsCalcRequired
                        // stays false, so the yearly attendance rebuild below is skipped.
                        if (tbl.Rows.Count > 0)
                        {
                            EmpModuleId = ValueConverter.Int(tbl.Rows[0][PayConstants.ModuleID]);
                            EmpId = ValueConverter.Int(tbl.Rows[0][StringTable.ResolveString(146614184)]);
                            string ExitOldDate;
                            // A blank stored exit date becomes NullDate. Both dates are formatted
                            // with DbDateFormat, and quotes are stripped from the incoming one
                            // first, so the two can be compared as strings.
                            if ((ValueConverter.Str(tbl.Rows[0][PayConstants.ExitDate]) != string.Empty))
                            {
                                ExitOldDate = ValueConverter.Date(tbl.Rows[0][PayConstants.ExitDate]).ToString(AppManager.DbDateFormat);
                            }
                            else { ExitOldDate = PayConstants.NullDate; }
                            string ExitDate = ValueConverter.Date(ValueConverter.Str(Hash[PayConstants.ExitDate]).Replace(PayConstants.Quote, string.Empty)).ToString(AppManager.DbDateFormat);
                            if (ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.New)
                            {
                                Hash[PayConstants.ExitOldDate] = ExitOldDate;
                            }
                            // A recalculation is needed when the formatted dates differ or the
                            // mode is New. An unchanged date in any other mode skips it.
                            if ((ExitOldDate != ExitDate) || (ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.New))
                            {
                                IsCalcRequired = true;
                            }
                            else
                            {
                                IsCalcRequired = false;
                            }
                        }
                        // SaveMode is put back to Save because the lookup left it at "ExOldDate".
                        // Any text from UpdateData stops the call as Error, with ExcMessage
                        // holding the DAO text.
                        Hash[PayConstants.SaveMode] = PayConstants.Save;
                        objDao.UpdateData(Hash, out Msg);
                        if (!ValueConverter.IsEmpty(Msg))
                        {
                            Message = PayConstants.ExMessageName;
                            ExcMessage = Msg;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // A true CheckPayment skips all payroll work and reports success right
                        // after the exit update.
                        if (!ValueConverter.Bool(Hash[PayConstants.CheckPayment]))
                        {
                            if ((ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.New))
                            {
                                // In New mode, ExitDate is replaced with CustomEmployeeExitDate
                                // for the employee lookup and the attendance steps, and set back
                                // to NullDate once they finish.
                                Hash[PayConstants.ExitDate] = AppManager.CustomEmployeeExitDate;
                            }
                            Hash[PayConstants.ExitDateCondition] = PayConstants.FromExitDate;
                            // The returned string is reused as the employee list for the monthly
                            // delete and for the later MonthlyData calls. When no recalculation
                            // runs, this call's Msg is the one tested before auditing.
                            string empIdwithquote = objDao.GetStringData(Hash, out Msg);
                            // Monthly data is deleted and the yearly attendance is updated
                            if (IsCalcRequired)
                            {
                                // Monthly data for the listed employees is deleted before the
                                // yearly attendance is rebuilt; a DeleteData message stops the
                                // call as Error.
                                Hash[PayConstants.EmployeeNumbers] = empIdwithquote;
                                Hash[StringTable.ResolveString(143205448)] = EmpModuleId;
                                Hash[PayConstants.SaveMode] = PayConstants.MonthlyDataOnly;
                                objDao.DeleteData(Hash, out Msg);
                                if (!ValueConverter.IsEmpty(Msg))
                                {
                                    Message = PayConstants.ExMessageName;
                                    ExcMessage = Msg;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                Hash[PayConstants.SaveMode] = PayConstants.YearlyAttendance;
                                DataTable dtYearlyRecord = objDao.SelectData(Hash, out Msg);
                                string fileName = string.Empty;
                                IDao objDataDao = (IDao)ObjectFactory.CreateObject(ObjNames.YearlyDataDao);
                                // One process object is built from the current Hash and reused for
                                // every yearly row, while Hash is also passed again on each
                                // BeginYRCRProcess call.
                                AttendanceYearCreationProcess AttendanceYearCreationProcess = new AttendanceYearCreationProcess(Hash);
                                Hash[StringTable.ResolveString(143276405)] = PayConstants.All;

                                if (dtYearlyRecord.Rows.Count > 0)
                                {

                                    for (int i = 0; i < dtYearlyRecord.Rows.Count; i++)
                                    {
                                        // For each yearly row, ModuleId takes that row's
                                        // EmployeeId and MasterID takes the stored module id.
                                        // Table 0 of the yearly data set holds the employee
                                        // details whose join date is used below.
                                        Hash[PayConstants.ModuleId] = ValueConverter.Int(dtYearlyRecord.Rows[i][PayConstants.EmployeeId]);
                                        Hash[PayConstants.MasterID] = EmpModuleId;
                                        Hash[StringTable.ResolveString(143262019)] = ValueConverter.Str(Hash[PayConstants.TblEmployee]);

                                        DataSet dsResult = objDataDao.SelectDataSet(Hash, out fileName);
                                        DataTable dtEmployee = dsResult.Tables[0];

                                        Hash[PayConstants.ModifiedOn] = ValueConverter.Str(Hash[StringTable.ResolveString(143262019)]);
                                        DataTable dtAttendance = AttendanceYearCreationProcess.BeginYRCRProcess(dsResult, false, Hash);

                                        #region Exit changes in the attendance master for year creation
                                        // Outside New mode, pro-rated rows for the exiting
                                        // employee are appended to the rebuilt attendance.
                                        if (ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) != PayConstants.New)
                                        {
                                            // loopTo is captured before the loop, so rows appended
                                            // inside it are not visited again.
                                            for (int j = 0, loopTo = dtAttendance.Rows.Count; j < loopTo; j++)
                                            {
                                                // Only rows for EmpId with positive days present and
                                                // a positive amount to be earned qualify, which also
                                                // keeps the later division by days present away from
                                                // zero.
                                                if ((ValueConverter.Int(dtAttendance.Rows[j][StringTable.ResolveString(143276495)]) == EmpId) && (ValueConverter.Flt(dtAttendance.Rows[j][PayConstants.NoOfDaysPresent]) > 0f) && (ValueConverter.Flt(dtAttendance.Rows[j][PayConstants.AmountToBeEarned]) > 0f))
                                                {
                                                    DateTime ExDate;
                                                    string Ex = ValueConverter.Str(Hash[PayConstants.FromExitDate]);
                                                    char[] ExitQuote = new[] { '\'' };
                                                    ExDate = ValueConverter.Date(Ex.Trim(ExitQuote));

                                                    DateTime ExitDate1;
                                                    string currentdate = ValueConverter.Str(Hash[PayConstants.ExitDate]);
                                                    char[] currentwquote = new[] { '\'' };
                                                    ExitDate1 = ValueConverter.Date(currentdate.Trim(currentwquote));
                                                    int NoOfCalDays = 0;
                                                    // In the same year, the day count is inclusive from
                                                    // FromExitDate to ExitDate; the 1st to the 10th
                                                    // gives 9 + 1 = 10. Across years, with employee
                                                    // data, it counts from the day after joining;
                                                    // joining on the 1st and exiting on the 10th gives 8
                                                    // + 1 = 9.
                                                    if (ExitDate1.Year == ExDate.Year)
                                                    {
                                                        TimeSpan total = ExitDate1 - ExDate;
                                                        NoOfCalDays = ValueConverter.Int(total.TotalDays + 1);
                                                    }
                                                    else if ((dtEmployee != null) && (dtEmployee.Rows.Count > 0))
                                                    {

                                                        string ExTempData = Hash[PayConstants.ExitDate].ToString();
                                                        char[] ExitOldDateQuote = new[] { '\'' };
                                                        DateTime ExitOldDate = ValueConverter.Date(ExTempData.Trim(ExitOldDateQuote));
                                                        DateTime DtOfJoin = ValueConverter.Date(dtEmployee.Rows[0][PayConstants.TblDtOfJoin]);
                                                        TimeSpan Diff = ExitOldDate.Subtract(DtOfJoin.AddDays(1d));
                                                        NoOfCalDays = Diff.Days + 1;
                                                    }
                                                    else
                                                    {
                                                        string ExitTempData = Hash[PayConstants.ExitDate].ToString();
                                                        char[] exitOldDatequote = new[] { '\'' };
                                                        // Without employee data, MonthYear is read as four
                                                        // year digits followed by the month, and the count
                                                        // runs from that month's 1st to ExitDate plus one.
                                                        // MonthYear therefore needs at least four
                                                        // characters.
                                                        NoOfCalDays = ValueConverter.Date(ExitTempData.Trim(exitOldDatequote)).Subtract(new DateTime(ValueConverter.Int(ValueConverter.Str(dtYearlyRecord.Rows[i][PayConstants.MonthYear]).Substring(0, 4)), ValueConverter.Int(ValueConverter.Str(dtYearlyRecord.Rows[i][PayConstants.MonthYear]).Substring(4)), 1)).Days + 1;
                                                    }


                                                    double noofholidays = ValueConverter.Dbl(dtYearlyRecord.Rows[i][PayConstants.NoOfHolidays]);
                                                    double noofweeklyoffsexclusive = ValueConverter.Dbl(dtYearlyRecord.Rows[i][PayConstants.WeekOffDaysExcl]);
                                                    double Absents = ValueConverter.Dbl(dtYearlyRecord.Rows[i][PayConstants.NoOfabsent]);
                                                    double leaves = ValueConverter.Dbl(dtYearlyRecord.Rows[i][PayConstants.NoOfLeaves]);
                                                    double permissions = ValueConverter.Dbl(dtYearlyRecord.Rows[i][PayConstants.Permissions]);

                                                    string PayCondition = string.Empty;
                                                    double pays = 0.0d;
                                                    PayCondition = ValueConverter.Str(dtAttendance.Rows[j][PayConstants.PayCond]);
                                                    // Paid days start from calendar days minus holidays
                                                    // and exclusive week-offs. Take 30 days, 4 holidays,
                                                    // 4 week-offs, 2 absents, 1 leave and 1 permission.
                                                    // HolidayWeekExclPermi subtracts everything and
                                                    // gives 18. HolWeekExclAbsenPermi keeps permissions
                                                    // and gives 19. HolWeekExclPermiAbsen keeps leaves
                                                    // and permissions and gives 20. Any other condition
                                                    // gives 22.
                                                    if ((PayCondition == PayConstants.HolidayWeekExclPermi))
                                                    {
                                                        pays = NoOfCalDays - noofholidays - noofweeklyoffsexclusive - Absents - leaves - permissions;
                                                    }
                                                    else if ((PayCondition == PayConstants.HolWeekExclAbsenPermi))
                                                    {

                                                        pays = NoOfCalDays - noofholidays - noofweeklyoffsexclusive - Absents - leaves;
                                                    }
                                                    else if ((PayCondition == PayConstants.HolWeekExclPermiAbsen))
                                                    {
                                                        pays = NoOfCalDays - noofholidays - noofweeklyoffsexclusive - Absents;
                                                    }
                                                    else
                                                    {
                                                        pays = NoOfCalDays - noofholidays - noofweeklyoffsexclusive;
                                                    }
                                                    // The amount is paid days divided by days present,
                                                    // times the amount to be earned, rounded to
                                                    // LeaveRoundoffDigits. For example, 18 / 24 × 1200 =
                                                    // 900. Only a positive result adds a row.
                                                    double Salary = Math.Round((pays / ValueConverter.Flt(dtAttendance.Rows[j][PayConstants.NoOfDaysPresent])) * ValueConverter.Flt(dtAttendance.Rows[j][PayConstants.AmountToBeEarned]), Users.LeaveRoundoffDigits);
                                                    if (Salary > 0)
                                                    {
                                                        // The new row copies every column of the matched
                                                        // row, then overrides the amount column and sets
                                                        // YNDefaultColumn to true.
                                                        DataRow dr = dtAttendance.NewRow();

                                                        for (int k = 0, loopTo1 = dtAttendance.Columns.Count - 1; k <= loopTo1; k++)
                                                        {
                                                            dr[k] = dtAttendance.Rows[j][k];
                                                        }
                                                        dr[StringTable.ResolveString(143276523)] = Salary;
                                                        dr[PayConstants.YNDefaultColumn] = true;
                                                        dtAttendance.Rows.Add(dr);
                                                    }
                                                }

                                            }
                                        }
                                        #endregion
                                        // The rebuilt table and the attendance already stored
                                        // (selected with PageName YearlyAttendance and Automation
                                        // set) both go into Hash before InsertData writes the
                                        // year.
                                        Hash[PayConstants.AttendanceDetails] = dtAttendance;
                                        Hash[PayConstants.Modulenames] = ValueConverter.Str(Hash[PayConstants.TblEmployee]);
                                        Hash[PayConstants.PageName] = ModuleTypes.YearlyAttendance;
                                        Hash[PayConstants.Automation] = true;
                                        DataTable oldAttendance = objDataDao.SelectData(Hash, out fileName);
                                        Hash[PayConstants.OldAttendanceDetails] = oldAttendance;
                                        objDataDao.InsertData(Hash, out ExcMessage);
                                    }
                                }
                            }

                            // New mode resets ExitDate to NullDate here, so the audit and monthly
                            // calls below receive NullDate.
                            if ((ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.New))
                            {
                                Hash[PayConstants.ExitDate] = PayConstants.NullDate;
                            }
                            // Msg now holds the last DAO text: from GetStringData, or from the
                            // yearly attendance select when a recalculation ran.
                            if (Msg == string.Empty)
                            {
                                // ConfirmationMode writes a Save audit with the from-condition,
                                // New writes a Delete audit, and any other mode writes an Update
                                // audit.
                                if ((ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.ConfirmationMode))
                                {
                                    AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[PayConstants.TblEmployee]), PayConstants.AuditExitParamsList, PayConstants.AuditordValue, null, Enums.CRUDMode.Save, AuditController.AuditTypes.Employee_Exit, string.Empty, PayConstants.ConfAudit + ValueConverter.Str(Hash[PayConstants.TblEmployee]));
                                }
                                else if ((ValueConverter.Str(Hash[PayConstants.ConfirmationModifyMode]) == PayConstants.New))
                                {
                                    AuditController.WriteAudit(ValueConverter.Str(Hash[PayConstants.TblEmployee]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Exit);
                                }
                                else
                                {
                                    AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[PayConstants.TblEmployee]), PayConstants.AuditExitParamsList, PayConstants.AuditordValue, null, Enums.CRUDMode.Update, AuditController.AuditTypes.Employee_Exit, string.Empty, PayConstants.ConfAudit + ValueConverter.Str(Hash[PayConstants.TblEmployee]));
                                }
                                // Each MonthlyData call returns empty on success. Any returned
                                // text sets Error with PayrollFailureMessage and keeps the text in
                                // ExcMessage.
                                Msg = MonthlyData.ResetPresentMonthlyData(ValueConverter.Int(Hash[PayConstants.TblEmployee]));
                                if (!ValueConverter.IsEmpty(Msg))
                                {
                                    ResultType = Enums.Result.Error;
                                    Message = PayConstants.PayrollFailureMessage;
                                    ExcMessage = Msg;
                                    return;
                                }
                                if (ValueConverter.Bool(Hash[StringTable.ResolveString(146613984)]))
                                {
                                    string strmsg = string.Empty;
                                    // Runs only when the resolved flag is true. It passes the same
                                    // employee list and exit date as both the from and to
                                    // arguments, with CheckFinalizeStatus and IsArrears set.
                                    Msg = MonthlyData.InsertMonthlyData(empIdwithquote, ValueConverter.Str(Hash[PayConstants.ExitDate]), empIdwithquote, ValueConverter.Str(Hash[PayConstants.ExitDate]), 0, ValueConverter.Int(Hash[PayConstants.TblEmployee]), CheckFinalizeStatus: true, IsArrears: true, strMsg: out strmsg);
                                    if (Msg == string.Empty)
                                    {
                                        ResultType = Enums.Result.Success;
                                        Message = (pEnumMode == Enums.CRUDMode.Save) ? PayConstants.SavedMsg : PayConstants.UpdatedMsg;
                                        ExcMessage = string.Empty;
                                        ResultType = Enums.Result.Success;
                                    }
                                    else
                                    {
                                        ResultType = Enums.Result.Error;
                                        Message = PayConstants.PayrollFailureMessage;
                                        ExcMessage = Msg;
                                        return;
                                    }
                                }
                                // UpdateMonthlyData decides the final result, overwriting the
                                // Success set by a successful insert above.
                                Msg = MonthlyData.UpdateMonthlyData(empIdwithquote, ValueConverter.Str(Hash[PayConstants.ExitDate]), ValueConverter.Int(Hash[PayConstants.TblEmployee]));
                                if (Msg == string.Empty)
                                {
                                    ResultType = Enums.Result.Success;
                                    Message = (pEnumMode == Enums.CRUDMode.Save) ? PayConstants.SavedMsg : PayConstants.UpdatedMsg;
                                    ExcMessage = string.Empty;
                                    ResultType = Enums.Result.Success;
                                }
                                else
                                {
                                    ResultType = Enums.Result.Error;
                                    Message = PayConstants.PayrollFailureMessage;
                                    ExcMessage = Msg;
                                }
                            }
                            else
                            {
                                Message = PayConstants.ExMessageName;
                                ExcMessage = Msg;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            ResultType = Enums.Result.Success;
                            Message = (pEnumMode == Enums.CRUDMode.Save) ? PayConstants.SavedMsg : PayConstants.UpdatedMsg;
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Four SaveMode values choose between the exit DAO's SelectData or SelectDataSet and the
        /// subsidiary-party DAO. Any other SaveMode leaves DataSource untouched.
        /// </summary>
        void IModel.Load(object pObjDictionary)
        {
            if (pObjDictionary is HybridDictionary)
            {
                Hash = (HybridDictionary)pObjDictionary;
                if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
                {
                    IDao objDao = null;
                    // The non-short-circuit | evaluates all three comparisons, but the outcome
                    // matches ||.
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.LoadEmpNativePlace) | 
                        (ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.PlaceToBeVisited) | 
                        (ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.LoadVisitedPlace)) 
                    {
                        objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitDAO);
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This will be used for Loading Details in Exit Screen
                    else if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.LoadExitDetails))
                    {
                        objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitDAO);
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.FillExitSubsidiaryParty))
                    {
                        objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitSubsidiaryPartyDAO);
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.EmpNOConfCount)
                    {
                        objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitDAO);
                        DataSource = objDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This check reads ExcMessage even when no branch ran, so a value left from an
                    // earlier call on this instance can mark the load as Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = PayConstants.ExMessageName;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only the resolved SaveMode runs UpdateData on the exit DAO. For any SaveMode, when
        /// ExcMessage equals string.Empty, the call reports DelMsg and writes a Delete audit for
        /// TblEmployee.
        /// </summary>
        void IModel.Delete(object pObjDictionary)
        {
            if (pObjDictionary is HybridDictionary)
            {
                IDao objDao = null;
                Hash = (HybridDictionary)pObjDictionary;
                if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
                {
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == StringTable.ResolveString(144294250)))
                    {
                        objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.ExitDAO);
                        objDao.UpdateData(Hash, out ExcMessage);
                    }
                    if (ExcMessage != string.Empty)
                    {
                        Message = PayConstants.ExMessageName;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = PayConstants.DelMsg;
                    ResultType = Enums.Result.Success;
                    AuditController.WriteAudit(ValueConverter.Str(Hash[PayConstants.TblEmployee]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Exit);
                }
            }
        }
        #endregion

        #endregion

    }
}
