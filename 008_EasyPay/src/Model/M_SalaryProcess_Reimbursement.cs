/*
 * Builds, caches and saves an editable reimbursement grid for salary processing. Load in
 * LOAD_REIMBURSEMENT mode either rebinds the table already held in session, or asks the DAO for a
 * data set of config, employee, reimbursement and arrears tables. It then lays out one double
 * column per configured account type, string employee columns and a settled flag, and fills one
 * row per employee with a computed amount for each account type. The finished table is keyed on
 * the personal-info reference and stored in session. CRUDOperations later reads that same session
 * table, merges it with the display config through SalaryProcessReimbursementGrid.ReadData and
 * passes it to the DAO for update. Arrear amounts come from GetMonthArrearAmountFrmDatabase, which
 * sums results of GetArrearMonthsAmount, and both look up rules through GetOrgSettingDetails.
 * Outcomes are reported through the inherited ResultType, Message, ExcMessage and DataSource.
 */
namespace EasyPay.Model
{
    #region USING DIRECTIVES
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using EasyPay.Utils;
    using EasyPay.Model.DAO;
    #endregion
    ///<summary>
    /// M_SalaryProcess_Reimbursement Class -- ModelClass
    ///</summary>
    public class M_SalaryProcess_Reimbursement : ModelBase, IModel
    {
        #region Methods
        public M_SalaryProcess_Reimbursement()
        {
        }

        /// <summary>
        /// Save maps to OverWrite mode, which CRUDOperations treats like Update when picking the
        /// success message.
        /// </summary>
        void IModel.Save(object model)
        {
            this.CRUDOperations(model, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to Save mode, the only mode that produces the save-success message.
        /// </summary>
        void IModel.Create(object model)
        {
            this.CRUDOperations(model, Enums.CRUDMode.Save);
        }

        void IModel.Update(object model)
        {
            this.CRUDOperations(model, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Save or Update the Reimbursement Data
        /// </summary>
        /// <param name="model"></param>
        /// <param name="crudMode"></param>
        private void CRUDOperations(object model, Enums.CRUDMode crudMode)
        {
            // A model that is not a HybridDictionary, or a module type other than salary process,
            // is ignored and the result fields keep their previous values.
            if (model is HybridDictionary)
            {
                this.Hash = (HybridDictionary)model;
                string ErrMsg = string.Empty;
                if (ValueConverter.Str(this.Hash[ModelConstants.MODULETYPE]) == ModelConstants.SALARYPROCESS)
                {
                    IDao theDAO = (IDao) ObjectFactory.CreateObject(ModelConstants.PAYROLL_REIMBURSEMENT_DAO);
                    HybridDictionary Hash1 = new HybridDictionary();
                    // A separate hash is used so the caller's hash keeps its own DATABASE_MODE for
                    // the update call below.
                    Hash1[ModelConstants.DATABASE_MODE] = ModelConstants.SELECT_REIMBURSEMENT_CONFIG_FOR_DISPLAY;
                    DataSet theDataSet = theDAO.SelectDataSet(Hash1, out ErrMsg);
                    // If reading the config fails, the method stops before any update and reports
                    // a system error, with the DAO text kept in ExcMessage.
                    if (!ValueConverter.IsEmpty(ErrMsg))
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Resources.Resource.SystemError;
                        this.ExcMessage = ErrMsg;
                        return;
                    }
                    DataTable theConfigTable = new DataTable();
                    DataTable theReimbursementTable = null;
                    // A null data set leaves an empty config table, which is still passed to
                    // ReadData.
                    if (theDataSet != null)
                        theConfigTable = theDataSet.Tables[0];

                    // The grid comes from session, where Load in LOAD_REIMBURSEMENT mode stored
                    // it. Load must therefore run earlier in the same session, and the table may
                    // hold the user's edits.
                    theReimbursementTable = (DataTable)SessionValue.GetSessionValue(SessionValue.Controls._SALARY_EDIT_REIMBURSEMENT);
                    // The merged table travels to the DAO under BIND_TABLE inside the caller's
                    // hash.
                    this.Hash[ModelConstants.BIND_TABLE] = SalaryProcessReimbursementGrid.ReadData(theReimbursementTable, theConfigTable);
                    theDAO.UpdateData(this.Hash, out ErrMsg);

                    if (ValueConverter.IsEmpty(ErrMsg))
                    {
                        this.ResultType = Enums.Result.Success;
                        // Only Save mode gets the save message; Update and OverWrite both get the
                        // update message.
                        this.Message = (crudMode == Enums.CRUDMode.Save) ? Resources.Resource.saveSuccess : Resources.Resource.updateSuccess;
                        this.ExcMessage = string.Empty;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Resources.Resource.SystemError;
                        this.ExcMessage = ErrMsg;
                    }
                }
            }
        }

        /// <summary>
        /// Load dispatches on DATABASE_MODE. The grid mode builds and caches the display table, and
        /// the config, settings and salary-process check modes read from the DAO. The closing
        /// ExcMessage check covers every mode.
        /// </summary>
        void IModel.Load(object model)
        {
            if (model is HybridDictionary)
            {
                this.Hash = (HybridDictionary)model;

                if (ValueConverter.Str(this.Hash[ModelConstants.MODULETYPE]) == ModelConstants.SALARYPROCESS)
                {
                    IDao theDAO = (IDao)ObjectFactory.CreateObject(ModelConstants.PAYROLL_REIMBURSEMENT_DAO);

                    //'To Load Grid Details
                    if (ValueConverter.Str(this.Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.LOAD_REIMBURSEMENT)
                    {
                        // The flag is compared case-insensitively with "true". Rebinding the
                        // session table keeps unsaved edits instead of recomputing every amount.
                        if (ValueConverter.Str(this.Hash[ModelConstants.LOAD_REINBURSEMENT_TAKE_SESSION]).ToLower() == "true")
                        {
                            //'To Rebind DataTable stored in session
                            this.DataSource = SessionValue.GetSessionValue(SessionValue.Controls._SALARY_EDIT_REIMBURSEMENT);
                        }
                        else
                        {
                            // A null data set returns at once, before ResultType is set and before
                            // the closing ExcMessage check.
                            DataSet theDataSet = theDAO.SelectDataSet(this.Hash, out this.ExcMessage);
                            if (theDataSet == null)
                                return;
                            DataTable theFinalDisplayTable = new DataTable();
                            //'To Create Columns
                            DataTable ConfigDataTable = theDataSet.Tables[ModelConstants.CONFIGTABLE];
                            DataTable EmployeeDataTable = theDataSet.Tables[ModelConstants.EMPLOYEETABLE];
                            DataTable reimbursementTable = theDataSet.Tables[StringTable.ResolveString(144710828)];
                            DataTable MonthArrears = theDataSet.Tables[ModelConstants.REIMBURSEMENTTABLE];
                            //'To Add Editable Fields
                            foreach (DataRow _Dr in ConfigDataTable.Rows)
                            {
                                // Each config row adds an editable double column named after its
                                // account type description, plus a companion column with
                                // EDIT_ORIGVAL_SUFFIX that Load leaves empty. Because Columns.Add
                                // rejects duplicate names, the descriptions must be unique.
                                DataColumn theColumn = new DataColumn(ValueConverter.Str(_Dr[ModelConstants.ACCT_TYPE_DESC]), typeof(double));
                                theFinalDisplayTable.Columns.Add(theColumn);
                                //'To store Actual value that is added in Total Column
                                DataColumn theColumn1 = new DataColumn(ValueConverter.Str(_Dr[ModelConstants.ACCT_TYPE_DESC]) + ModelConstants.EDIT_ORIGVAL_SUFFIX, typeof(double));
                                theFinalDisplayTable.Columns.Add(theColumn1);
                            }

                            //'To Add Non-Editable Fields
                            foreach (DataColumn _Dc in EmployeeDataTable.Columns)
                            {
                                // Employee columns are added as strings, and a name already used
                                // by an account-type column is skipped.
                                if (!theFinalDisplayTable.Columns.Contains(_Dc.ColumnName))
                                {
                                    DataColumn theColumn = new DataColumn(_Dc.ColumnName, typeof(string));
                                    theFinalDisplayTable.Columns.Add(theColumn);
                                }
                            }
                            // The settled flag is boolean and starts false for every row.
                            DataColumn theSettledColumn = new DataColumn(ModelConstants.SETTLED_COLUMNNAME, typeof(bool));
                            theFinalDisplayTable.Columns.Add(theSettledColumn);

                            string MonthYearVal = ValueConverter.Str(this.Hash[ModelConstants.MONTH_YEAR_VALUE]);
                            string MonthNum = string.Empty;
                            string YearNum = string.Empty;
                            // The value must contain '_' in MONTHYEAR mode, or the index [1]
                            // throws. The first part is later matched against reimbursement
                            // base-type constants. The second part is matched either against a
                            // fixed string or, read as an integer, against an account type
                            // reference.
                            if (ValueConverter.Str(this.Hash[ModelConstants.BIND_TYPE]) == ModelConstants.ReimbursementBindTypeVal.MONTHYEAR)
                            {
                                MonthNum = MonthYearVal.Split('_')[0];
                                YearNum = MonthYearVal.Split('_')[1];
                            }


                            //'To Set Data
                            for (int rowItr = 0; rowItr < EmployeeDataTable.Rows.Count; rowItr++)
                            {
                                // Each employee gets one display row. These nine fields must exist
                                // as columns of the employee table, since the display columns were
                                // copied from it.
                                DataRow _Dr = theFinalDisplayTable.NewRow();
                                _Dr[ModelConstants.EMPLOYEEPFNO] = EmployeeDataTable.Rows[rowItr][ModelConstants.EMPLOYEEPFNO];
                                _Dr[ModelConstants.EMP_NAME] = EmployeeDataTable.Rows[rowItr][ModelConstants.EMP_NAME];
                                _Dr[ModelConstants.PERSONALINFOREF] = EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF];
                                _Dr[ModelConstants.DEPT_NAME] = EmployeeDataTable.Rows[rowItr][ModelConstants.DEPT_NAME];
                                _Dr[ModelConstants.DESIG_NAME] = EmployeeDataTable.Rows[rowItr][ModelConstants.DESIG_NAME];
                                _Dr[ModelConstants.OrganizationId] = EmployeeDataTable.Rows[rowItr][ModelConstants.OrganizationId];
                                _Dr[ModelConstants.LocationId] = EmployeeDataTable.Rows[rowItr][ModelConstants.LocationId];
                                _Dr[ModelConstants.DesignationId] = EmployeeDataTable.Rows[rowItr][ModelConstants.DesignationId];
                                _Dr[ModelConstants.SalaryTypeId] = EmployeeDataTable.Rows[rowItr][ModelConstants.SalaryTypeId];

                                _Dr[ModelConstants.SETTLED_COLUMNNAME] = false;

                                // Each config account type gets one ComputedVal. The value stays 0
                                // when no rule or stored row matches.
                                for (int ConfigRowItr = 0; ConfigRowItr < ConfigDataTable.Rows.Count; ConfigRowItr++)
                                {
                                    double ComputedVal = 0.00;

                                    if (ValueConverter.Str(this.Hash[ModelConstants.BIND_TYPE]) == ModelConstants.ReimbursementBindTypeVal.MONTHYEAR)
                                    {
                                        double BasicAmount = 0.00;
                                        double HraAmount = 0.00;
                                        double OriginalAmount = 0.00;
                                        double SalaryAmount = 0.00;
                                        double DAAmount = 0.00;
                                        double PFAmount = 0.00;
                                        double TotalWages = 0.00;
                                        // isMonthArrear holds an arrear group number, and 0 means
                                        // the account type is not editable in month arrears.
                                        // GetMonthArrearAmountFrmDatabase gathers every config row
                                        // that shares the same group.
                                        int isMonthArrear = ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.IsEditableInMonthArrears]);
                                        double MonthArrearComputedAmt = 0.00;
                                        bool isCanEdit = false;
                                        bool isMaxEditVal = false;

                                        // The filter picks arrears rows for this employee whose
                                        // MonthRef equals the column's account type reference, and
                                        // only the first match is read. TotalWages adds three of
                                        // the five amounts, leaving out the basic and salary ones.
                                        // For example, 1000 + 500 + 200 gives 1700. With no match,
                                        // all five amounts stay 0.
                                        MonthArrears.DefaultView.RowFilter = "EmpRef='" + ValueConverter.Str(EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF]) + "' And MonthRef=" + ValueConverter.Str(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]);
                                        if (MonthArrears.DefaultView.Count > 0)
                                        {
                                            BasicAmount = ValueConverter.Dbl(MonthArrears.DefaultView[0][StringTable.ResolveString(142842995)]);
                                            HraAmount = ValueConverter.Dbl(MonthArrears.DefaultView[0][StringTable.ResolveString(143309969)]);
                                            SalaryAmount = ValueConverter.Dbl(MonthArrears.DefaultView[0][StringTable.ResolveString(145892495)]);
                                            DAAmount = ValueConverter.Dbl(MonthArrears.DefaultView[0][StringTable.ResolveString(143310037)]);
                                            PFAmount = ValueConverter.Dbl(MonthArrears.DefaultView[0][StringTable.ResolveString(145892192)]);

                                            TotalWages = HraAmount + DAAmount + PFAmount;
                                        }

                                        //'If Editable amount is there in month arrears
                                        if (isMonthArrear > 0)
                                        {
                                            // The org setting is looked up by account type and by
                                            // two columns of the employee row.
                                            DataRow orgSettingsDr = GetOrgSettingDetails(theDataSet,
                                                                        ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]),
                                                                        ValueConverter.Int(EmployeeDataTable.Rows[rowItr][StringTable.ResolveString(143266708)]),
                                                                        ValueConverter.Int(EmployeeDataTable.Rows[rowItr][StringTable.ResolveString(143266428)]));
                                            // When no setting row exists, both isCanEdit and
                                            // isMaxEditVal stay false.
                                            if (orgSettingsDr != null)
                                            {
                                                isCanEdit = ValueConverter.Bool(orgSettingsDr["IsCanEdit"]);
                                                isMaxEditVal = ValueConverter.Bool(orgSettingsDr["IsMaxEditableAmt"]);
                                            }

                                            //'To Check whether The Column is editable column or not
                                            if (isCanEdit)
                                                MonthArrearComputedAmt = GetMonthArrearAmountFrmDatabase(theDataSet, ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]), ValueConverter.Int(EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF]), isMonthArrear, EmployeeDataTable.Rows[rowItr], out OriginalAmount);

                                            //'To Take Default Value as Max Editable Amount if TotalComputed value is greater
                                            if (isMaxEditVal && MonthArrearComputedAmt > (TotalWages + OriginalAmount))
                                                MonthArrearComputedAmt = ((TotalWages + OriginalAmount) - SalaryAmount);

                                            // Before this step, with max-edit on, an arrear amount
                                            // above TotalWages + OriginalAmount is cut to that sum
                                            // minus SalaryAmount. For example, 1700 + 300 with
                                            // salary 1200 caps 2500 down to 800. If neither flag
                                            // is set, the group is cleared, so the arrear rule
                                            // below is not taken.
                                            if (!isCanEdit && !isMaxEditVal)
                                                isMonthArrear = 0;
                                        }

                                        // When the second part equals the fixed string, the base
                                        // type in the first part applies to every account type
                                        // column, but only for config rows with
                                        // OverRideSalaryStructure equal to 1.
                                        if (YearNum.ToLower() == StringTable.ResolveString(143283450))
                                        {
                                            if (MonthNum.ToLower() ==
                                                ModelConstants.ReimbursementAmountBaseTypeVal.REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTH.ToLower() &&
                                                ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.OverRideSalaryStructure]) == 1)
                                            {
                                                // Wages month to month: total wages minus salary.
                                                // For example, 1700 - 1200 gives 500.
                                                ComputedVal = TotalWages - SalaryAmount;
                                            }
                                            else if (MonthNum.ToLower() ==
                                                ModelConstants.ReimbursementAmountBaseTypeVal.REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTHRESOLTHM.ToLower() &&
                                                ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.OverRideSalaryStructure]) == 1)
                                            {
                                                // The threshold variant takes the smaller of
                                                // TotalWages and BasicAmount, minus salary. For
                                                // example, wages 1700, basic 2000 and salary 1200
                                                // give 500.
                                                if (TotalWages < BasicAmount)
                                                {
                                                    ComputedVal = TotalWages - SalaryAmount;
                                                }
                                                else
                                                {
                                                    ComputedVal = BasicAmount - SalaryAmount;
                                                }
                                            }
                                            else if (MonthNum.ToLower() ==
                                                ModelConstants.ReimbursementAmountBaseTypeVal.REIMBURSEMENTAMOUNTBASEDONPROPORTIONALWAGESMONTHTOMONTH.ToLower() &&
                                                ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.OverRideSalaryStructure]) == 1)
                                            {
                                                // Proportional wages: basic minus salary.
                                                ComputedVal = BasicAmount - SalaryAmount;
                                            }
                                            else
                                            {
                                                // With no base-type match, the stored amount for
                                                // this employee and account type is used, or 0 if
                                                // none exists.
                                                reimbursementTable.DefaultView.RowFilter = "EmpRef='" + ValueConverter.Str(EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF]) + "' And MonthRef=" + ValueConverter.Str(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]);
                                                if (reimbursementTable.DefaultView.Count > 0)
                                                    ComputedVal = ValueConverter.Dbl(reimbursementTable.DefaultView[0][ModelConstants.AMOUNT]);
                                            }
                                        }
                                        else if (ValueConverter.Int(YearNum) == ValueConverter.Int(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]))
                                        {
                                            // When the second part names this column's account
                                            // type, only this column uses the first part's rule,
                                            // and no OverRideSalaryStructure check applies. A
                                            // first part that matches nothing here leaves 0.
                                            if (MonthNum.ToLower() == StringTable.ResolveString(143283450))
                                            {
                                                ComputedVal = TotalWages - SalaryAmount;
                                            }
                                            else if (MonthNum.ToLower() == ModelConstants.ReimbursementAmountBaseTypeVal.REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTHRESOLTHM.ToLower())
                                            {
                                                // With an active arrear group, the result is the
                                                // smaller of the arrear amount and basic minus
                                                // salary. For example, arrear 300 against 2000 -
                                                // 1200 = 800 gives 300.
                                                if (isMonthArrear > 0)
                                                {   //'if it has arrears
                                                    if (MonthArrearComputedAmt < BasicAmount - SalaryAmount)
                                                    {
                                                        ComputedVal = MonthArrearComputedAmt;
                                                    }
                                                    else
                                                    {
                                                        ComputedVal = BasicAmount - SalaryAmount;
                                                    }
                                                }
                                                else if (TotalWages < BasicAmount)
                                                {
                                                    ComputedVal = TotalWages - SalaryAmount;
                                                }
                                                else
                                                {
                                                    ComputedVal = BasicAmount - SalaryAmount;
                                                }
                                            }
                                            else if (MonthNum.ToLower() == ModelConstants.ReimbursementAmountBaseTypeVal.REIMBURSEMENTAMOUNTBASEDONPROPORTIONALWAGESMONTHTOMONTH.ToLower())
                                            {
                                                // Proportional wages for the selected account type:
                                                // basic minus salary.
                                                ComputedVal = BasicAmount - SalaryAmount;
                                            }
                                        }
                                        else
                                        {
                                            // Account types other than the selected one keep their
                                            // stored amount.
                                            reimbursementTable.DefaultView.RowFilter = "EmpRef='" + ValueConverter.Str(EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF]) + "' And MonthRef=" + ValueConverter.Str(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]);
                                            if (reimbursementTable.DefaultView.Count > 0)
                                                ComputedVal = ValueConverter.Dbl(reimbursementTable.DefaultView[0][ModelConstants.AMOUNT]);
                                        }
                                    }
                                    else if (ValueConverter.Str(this.Hash[ModelConstants.BIND_TYPE]) == StringTable.ResolveString(143288186))
                                    {
                                        // The other bind type uses stored amounts for every
                                        // column. Any bind type other than these two leaves every
                                        // amount at 0.
                                        reimbursementTable.DefaultView.RowFilter = "EmpRef='" + ValueConverter.Str(EmployeeDataTable.Rows[rowItr][ModelConstants.PERSONALINFOREF]) + "' And MonthRef=" + ValueConverter.Str(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCTTYPEREF]);
                                        if (reimbursementTable.DefaultView.Count > 0)
                                            ComputedVal = ValueConverter.Dbl(reimbursementTable.DefaultView[0][ModelConstants.AMOUNT]);
                                    }

                                    // Only the editable column is written. The value can be
                                    // negative when SalaryAmount exceeds the amount it is
                                    // subtracted from.
                                    _Dr[ValueConverter.Str(ConfigDataTable.Rows[ConfigRowItr][ModelConstants.ACCT_TYPE_DESC])] = ComputedVal; //'To Store Actual Computed Value
                                }
                                theFinalDisplayTable.Rows.Add(_Dr);
                            }

                            // Keying on the personal-info reference requires each employee
                            // reference to be unique in the table.
                            theFinalDisplayTable.PrimaryKey = new DataColumn[] { theFinalDisplayTable.Columns[ModelConstants.PERSONALINFOREF] };
                            // The same table object serves later rebinds and CRUDOperations.
                            SessionValue.SetSessionValue(SessionValue.Controls._SALARY_EDIT_REIMBURSEMENT, theFinalDisplayTable);
                            this.DataSource = theFinalDisplayTable;
                        }
                        // Success is set for both the rebind path and the computed path, and the
                        // closing ExcMessage check can still turn it into Error.
                        this.ResultType = Enums.Result.Success;
                    }
                    //'To Get Config Details
                    else if (ValueConverter.Str(this.Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.SELECT_REIMBURSEMENT_CONFIG_FOR_DISPLAY)
                    {
                        // Config mode returns the DAO's whole data set as DataSource.
                        this.DataSource = theDAO.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    //'To Get Foruma For Company's Reimbursement Option
                    else if (ValueConverter.Str(this.Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.SELECT_REIMBURSEMENT_SETTINGS)
                    {
                        // The settings mode returns SelectData's result directly.
                        this.DataSource = theDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.SELECT_SALARY_PROCESS_FORYEARMONTH)
                    {//'To Check if salariy Process exists for the month
                        HybridDictionary TargetHash = new HybridDictionary();
                        // The result starts at 1 with an empty message. Each pay group in table 0
                        // is checked against table 1 for SalaryData.DisplayMonthVal. A group with
                        // no match sets the result to 0 and appends its description and a comma.
                        // The message text is only stored when SourceSet is not null.
                        DataSet SourceSet = theDAO.SelectDataSet(this.Hash, out this.ExcMessage);

                        TargetHash[ModelConstants.RESULT_COLUMNNAME] = 1;
                        TargetHash[ModelConstants.ERRORMSG_COLUMNNAME] = string.Empty;
                        string ErrMsg = string.Empty;
                        ErrMsg += Resources.Resource.ReimbursementValidationMessage;
                        if (SourceSet != null)
                        {
                            // Table 1 must exist whenever table 0 has rows, since the filter reads
                            // it without a check.
                            if (SourceSet.Tables.Count > 0)
                            {
                                for (int rowItr = 0; rowItr < SourceSet.Tables[0].Rows.Count; rowItr++)
                                {
                                    int PayGroup = ValueConverter.Int(SourceSet.Tables[0].Rows[rowItr][ModelConstants.ACCTTYPEREF]);

                                    SourceSet.Tables[1].DefaultView.RowFilter = StringTable.ResolveString(146661927) + PayGroup +
                                                                                StringTable.ResolveString(146661949) + SalaryData.DisplayMonthVal +
                                                                                StringTable.ResolveString(146662112) + SalaryData.DisplayMonthVal;

                                    if (SourceSet.Tables[1].DefaultView.Count == 0)
                                    {
                                        TargetHash[ModelConstants.RESULT_COLUMNNAME] = 0;
                                        ErrMsg = ErrMsg + StringTable.ResolveString(146662101) + ValueConverter.Str(SourceSet.Tables[0].Rows[rowItr][ModelConstants.ACCT_TYPE_DESC]) + ",";
                                    }
                                }
                            }

                            ErrMsg += Resources.Resource.ReimbursementValidationMessageAfter;
                            TargetHash[ModelConstants.ERRORMSG_COLUMNNAME] = ErrMsg;
                        }

                        this.DataSource = TargetHash;
                        this.ResultType = Enums.Result.Success;
                    }

            
                  // This check covers every Load mode: any DAO error text replaces Success with
                  // Error and the generic system message.
                  if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Resources.Resource.SystemError;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// The method returns the net arrear amount for one employee across all editable account
        /// types in the same arrear group. OriginalValue is the arrear-months amount of the
        /// requested account type alone.
        /// </summary>
        private double GetMonthArrearAmountFrmDatabase(DataSet theDataSet, int AcctTypeRef, int EmpRef, int ArrearGroup, DataRow gridDataRow, out double OriginalValue)
        {
            OriginalValue = 0.00;
            DataTable MonthArrearTable = theDataSet.Tables[ModelConstants.REIMBURSEMENTTABLE];
            DataTable ConfigDataTable = theDataSet.Tables[ModelConstants.CONFIGTABLE];
            DataTable reimbursementTable = theDataSet.Tables[StringTable.ResolveString(144710828)];

            //'To collect the editable account types of the same arrear group
            string AcctTypeRefList = AcctTypeRef.ToString() + StringTable.ResolveString(143288297);
            // The list starts with the requested account type and appends every other config row
            // in the same group whose org setting allows editing.
            for (int ConfigRowItr = 0; ConfigRowItr < ConfigDataTable.Rows.Count; ConfigRowItr++)
            {
                DataRow ConfigRow = ConfigDataTable.Rows[ConfigRowItr];
                if (ValueConverter.Int(ConfigRow[ModelConstants.IsEditableInMonthArrears]) == ArrearGroup && ValueConverter.Int(ConfigRow[ModelConstants.ACCTTYPEREF]) != AcctTypeRef)
                {
                    DataRow orgSettingsDr = GetOrgSettingDetails(theDataSet, ValueConverter.Int(ConfigRow[ModelConstants.ACCTTYPEREF]), ValueConverter.Int(gridDataRow[StringTable.ResolveString(143266708)]), ValueConverter.Int(gridDataRow[StringTable.ResolveString(143266428)]));
                    if (orgSettingsDr != null && ValueConverter.Bool(orgSettingsDr["IsCanEdit"]))
                    {
                        AcctTypeRefList = string.Concat(AcctTypeRefList, ValueConverter.Int(ConfigRow[ModelConstants.ACCTTYPEREF]), StringTable.ResolveString(143288297));
                    }
                }
            }
            // Trimming commas and spaces removes the trailing separator before the list is placed
            // in the filter expressions.
            AcctTypeRefList = AcctTypeRefList.Trim(',', ' ');

            double InhandComputedVal = 0.00;
            DataRow[] MonthArrearRows = MonthArrearTable.Select(StringTable.ResolveString(145892180) + ArrearGroup + StringTable.ResolveString(145892138) + AcctTypeRefList + StringTable.ResolveString(143160063) + EmpRef);
            for (int rowItr = 0; rowItr < MonthArrearRows.Length; rowItr++)
            {
                // Each matching arrears row adds its three wage components minus its salary
                // column, the same columns that make up TotalWages in Load. The row's
                // arrear-months amount is then added as well. For example, (1000 + 500 + 200 -
                // 1200) + 300 gives 800.
                InhandComputedVal += ValueConverter.Dbl(MonthArrearRows[rowItr][StringTable.ResolveString(143309969)]) + ValueConverter.Dbl(MonthArrearRows[rowItr][StringTable.ResolveString(143310037)]) + ValueConverter.Dbl(MonthArrearRows[rowItr][StringTable.ResolveString(145892192)]) - ValueConverter.Dbl(MonthArrearRows[rowItr][StringTable.ResolveString(145892495)]);
                int MonthCount = 0;
                double MonthArrearValue = GetArrearMonthsAmount(theDataSet, ValueConverter.Int(MonthArrearRows[rowItr][ModelConstants.ACCTTYPEREF]), EmpRef, ArrearGroup, gridDataRow, out MonthCount);
                // OriginalValue is set from rows of the requested account type, and if several
                // match, the last one wins.
                if (AcctTypeRef == ValueConverter.Int(MonthArrearRows[rowItr][ModelConstants.ACCTTYPEREF]))
                    OriginalValue = MonthArrearValue;
                InhandComputedVal += MonthArrearValue;
            }

            //'To Check the Altered value from Detailed table
            InhandComputedVal = InhandComputedVal - ValueConverter.Dbl(reimbursementTable.Compute(StringTable.ResolveString(145892107), ModelConstants.PERSONALINFOREF + "=" + EmpRef + StringTable.ResolveString(145892138) + AcctTypeRefList + StringTable.ResolveString(145892328) + AcctTypeRef));
            // The result has already had an aggregate of the detailed reimbursement table
            // subtracted, taken over this employee and account list.
            return InhandComputedVal;
        }

        /// <summary>
        /// The method sums monthly amounts of one account type for one employee across the
        /// org-setting window. The window is narrowed by the processed month, join date and leaving
        /// date, and MonthCount counts the months that have a salary account row.
        /// </summary>
        private double GetArrearMonthsAmount(DataSet theDataSet, int AcctTypeRef, int EmpRef, int ArrearGroup, DataRow gridDataRow, out int MonthCount)
        {
            MonthCount = 0;
            double InhandComputedVal = 0.00;
            DataTable MonthArrearTable = theDataSet.Tables[ModelConstants.REIMBURSEMENTTABLE];
            DataTable SalaryAccountTypeTable = theDataSet.Tables[ModelConstants.ACCT_TYPE_TABLENAME];

            DataRow[] MonthArrearConfigRows = MonthArrearTable.Select("AcctTypeRef=" + AcctTypeRef);
            // With no arrears row for the account type, the result is 0 and MonthCount stays 0.
            if (MonthArrearConfigRows.Length <= 0)
                return 0.00;

            DataRow monthArrearConfigDataRow = MonthArrearConfigRows[0];
            // ProcessedMonth is later compared with yyyyMM integers, so it is expected in that
            // form.
            int ProcessedMonth = ValueConverter.Int(monthArrearConfigDataRow[StringTable.ResolveString(146652856)]);
            DataRow orgSettingsDr = GetOrgSettingDetails(theDataSet, AcctTypeRef, ValueConverter.Int(gridDataRow[StringTable.ResolveString(143266708)]), ValueConverter.Int(gridDataRow[StringTable.ResolveString(143266428)]));

            // Months are only summed when this boolean setting column is true; otherwise the
            // result is 0.
            if (orgSettingsDr != null && ValueConverter.Bool(orgSettingsDr[StringTable.ResolveString(143309969)]))
            {
                // StMonth and EndMonth are yyyyMM texts, and Substring(4) keeps the month digits,
                // so a value ending in 04 gives 4.
                int FromMonth = ValueConverter.Int(ValueConverter.Str(orgSettingsDr["StMonth"]).Substring(4));
                int ToMonth = ValueConverter.Int(ValueConverter.Str(orgSettingsDr["EndMonth"]).Substring(4));
                int FirstIterationValue = -1;
                int SecondIterationValue = -1;

                // The join date becomes a yyyyMM integer so it can be compared with StMonth and
                // EndMonth.
                System.DateTime joinDate = ValueConverter.Date(gridDataRow[StringTable.ResolveString(143284944)]);
                int DOJDate = ValueConverter.Int(joinDate.ToString("yyyyMM"));
                int EOLDate;
                // A leaving date that is not a DateTime, such as DBNull, gives EOLDate 0, and the
                // leaving checks below are skipped.
                if (!(gridDataRow[StringTable.ResolveString(143284908)] is System.DateTime))
                {
                    EOLDate = 0;
                }
                else
                {
                    System.DateTime eol = ValueConverter.Date(gridDataRow[StringTable.ResolveString(143284908)]);
                    EOLDate = ValueConverter.Int(eol.ToString("yyyyMM"));
                }

                // A join date inside the window starts the count at the join month.
                if (DOJDate >= ValueConverter.Int(orgSettingsDr["StMonth"]) && DOJDate <= ValueConverter.Int(orgSettingsDr["EndMonth"]))
                {
                    System.DateTime doj = ValueConverter.Date(gridDataRow[StringTable.ResolveString(143284944)]);
                    FirstIterationValue = doj.Month;
                }
                // An employee who joined after the window gets nothing.
                if (DOJDate > ValueConverter.Int(orgSettingsDr["EndMonth"]))
                    return 0.00;

                // A leaving date inside the window ends the count at the leaving month.
                if (EOLDate >= ValueConverter.Int(orgSettingsDr["StMonth"]) && EOLDate <= ValueConverter.Int(orgSettingsDr["EndMonth"]))
                {
                    System.DateTime eol = ValueConverter.Date(gridDataRow[StringTable.ResolveString(143284908)]);
                    SecondIterationValue = eol.Month;
                }
                // Leaving before the window, or on or before the processed month, gives 0.
                if (EOLDate > 0)
                {
                    if (EOLDate < ValueConverter.Int(orgSettingsDr["StMonth"]) || EOLDate <= ProcessedMonth)
                        return 0.00;
                }

                // A recorded processed month takes priority over the join month, and counting
                // starts one month after it. A processed month of 12 gives 13, which the loop
                // below treats as January of the next pay year.
                if (!ValueConverter.IsBlank(monthArrearConfigDataRow[StringTable.ResolveString(146652856)]))
                {
                    FromMonth = ValueConverter.Int(ValueConverter.Str(monthArrearConfigDataRow[StringTable.ResolveString(146652856)]).Substring(4)) + 1;
                }
                else if (FirstIterationValue > -1)
                {
                    FromMonth = FirstIterationValue;
                }

                if (SecondIterationValue > -1)
                {
                    ToMonth = SecondIterationValue;
                }

                // When the end month is before the start, the loop runs past 12. For example, 10
                // to 3 becomes 10..15, giving months 10, 11, 12, 1, 2, 3, and itr above 12 uses
                // PayYear + 1.
                for (int itr = FromMonth; itr <= (ToMonth < FromMonth ? ToMonth + 12 : ToMonth); itr++)
                {

                    int checkingItrVal = itr;
                    if (checkingItrVal > 12)
                        checkingItrVal = checkingItrVal - 12;

                    // The salary account row is found by the account type held in the org setting
                    // and by the month.
                    DataRow[] SalaryMonthRows = SalaryAccountTypeTable.Select(ModelConstants.ACCTTYPEREF + "=" + ValueConverter.Int(orgSettingsDr[StringTable.ResolveString(143310071)]) + " And " + ModelConstants.MONTHREF + "=" + checkingItrVal);
                    if (SalaryMonthRows.Length > 0)
                    {
                        MonthCount = MonthCount + 1;
                        DataRow currDataRow = SalaryMonthRows[0];
                        double MonthArrearValue = 0.00;

                        // Fixed amounts are read straight from the salary account row. Otherwise
                        // the account type is found with Rows.Find, which needs a primary key on
                        // that table.
                        if (ValueConverter.Str(currDataRow[ModelConstants.ISFIXEDAMOUNTSTR]).ToUpper() == StringTable.ResolveString(143281794))
                        {
                            MonthArrearValue = ValueConverter.Dbl(currDataRow[StringTable.ResolveString(143309396)]);
                        }
                        else
                        {
                            DataRow ArrearAcctType = theDataSet.Tables[ModelConstants.ALLACCTTYPESTABLENAME].Rows.Find(ValueConverter.Int(currDataRow["AcctTypeRef"]));
                            if (ArrearAcctType != null)
                            {
                                // The key is the month-end date as year-month-days, without zero
                                // padding. For example, month 2 of a leap pay year gives day 29.
                                string getSortfield = string.Concat(ValueConverter.Int(orgSettingsDr["PayYear"]) + (itr > 12 ? 1 : 0), "-", checkingItrVal, "-", DateTime.DaysInMonth(ValueConverter.Int(orgSettingsDr["PayYear"]) + (itr > 12 ? 1 : 0), checkingItrVal));
                                DataTable MonthArrearSalaryTable = theDataSet.Tables[ModelConstants.SALARYDETAILSTABLE];
                                DataRow[] MonthArrrearRows = MonthArrearSalaryTable.Select(ModelConstants.PERSONALINFOREF + "=" + EmpRef + " And " + ModelConstants.SALARYMONTHCOL + "='" + getSortfield + "'", "SortField ASC");

                                // A value is only read when the salary details table has a column
                                // named after the account type description.
                                if (MonthArrrearRows.Length > 0 && theDataSet.Tables[ModelConstants.SALARYDETAILSTABLE].Columns.Contains(ArrearAcctType[ModelConstants.DESCN].ToString()))
                                {
                                    MonthArrearValue = ValueConverter.Dbl(MonthArrrearRows[0][ArrearAcctType[ModelConstants.DESCN].ToString()]);
                                }
                            }
                        }
                        // Months with no matching amount still count in MonthCount but add 0.
                        InhandComputedVal = InhandComputedVal + MonthArrearValue;
                    }
                }
            }

            return InhandComputedVal;
        }

        /// <summary>
        /// The method filters the shared DefaultView, replacing any earlier RowFilter on it, and
        /// returns the first row of a ToTable copy, or null when nothing matches. The returned row
        /// belongs to the copy, so editing it does not change the org settings table.
        /// </summary>
        private DataRow GetOrgSettingDetails(DataSet theDataSet, int AcctTypeRef, int OrganizationRef, int SalaryType)
        {
            DataTable orgSettings = theDataSet.Tables[ModelConstants.ORGSETTINGSTABLE];
            DataView orgSettingsDataView = orgSettings.DefaultView;
            orgSettingsDataView.RowFilter = StringTable.ResolveString(146661927) + AcctTypeRef + StringTable.ResolveString(146652877) + SalaryType + StringTable.ResolveString(143309878) + OrganizationRef + StringTable.ResolveString(143316274) + SalaryType + StringTable.ResolveString(143310060);
            if (orgSettings.DefaultView.Count == 0)
                return null;
            return orgSettings.DefaultView.ToTable().Rows[0];
        }

        #endregion
    }
}
