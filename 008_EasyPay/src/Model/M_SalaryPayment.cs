/*
 * Handles salary payment requests that arrive as a HybridDictionary through the IModel methods.
 * Each IModel method stores the dictionary in Hash and proceeds only when one entry matches a
 * resolved string. It then picks a branch by comparing a second entry against further resolved
 * strings. Writes go through a DAO built by ObjectFactory and are followed by audit records. The
 * disbursement branch groups selected rows, calls M_SalaryProcess_PayDetails.DisburseSalary once
 * per group and reports progress through ProgressInfo. Load both clears and fills
 * SalaryPaymentStore in some branches and reads tables back from it in others.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Model whose results are reported through the inherited DataSource, Message, ExcMessage and
    /// ResultType members after each IModel call.
    /// </summary>
    [Serializable]
    public class M_SalaryPayment : ModelBase, IModel
    {
        #region<"Private methods">

        #region <"AssignValues">

        /// <summary>
        /// Copies values from Hash onto a TblDepartment. Any other object type is returned
        /// untouched.
        /// </summary>
        private object AssignValues(object o, bool isCreateMode)
        {
            if (o is EasyPayDomain.TblDepartment)
            {
                EasyPayDomain.TblDepartment custom = (EasyPayDomain.TblDepartment)o;
                // The primary key is taken from Hash only in create mode, so an existing record
                // keeps its key on edit.
                if (isCreateMode)
                {
                    custom.DepartmentPid = ValueConverter.Int(Hash[StringTable.ResolveString(144265339)]);
                }
                custom.Departmentcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                custom.Departmentname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                // The company is always taken from the current user, not from Hash.
                custom.CompanyFid = Users.CompanyID;
            }
            return o;
        }
        #endregion

        #region <"PerformCUD">
        /// <summary>
        /// Shared body of Save, Create and Update. crudMode only reaches the audit writes. Nothing
        /// is set on the result members when the input is not a HybridDictionary or the gate entry
        /// does not match.
        /// </summary>
        private void PerformCUD(object o, Enums.CRUDMode crudMode)
        {
            if (o is HybridDictionary)
            {
                // Hash is replaced, so every later lookup in this call reads the caller's
                // dictionary, and the code below writes into it.
                this.Hash = (HybridDictionary)o;
                string errString = string.Empty;
                int retID = 0;
                // Gate check shared with Load and Delete. Without a match the call returns
                // silently.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // One DAO instance serves every branch below. errString ends up holding the
                    // message of the last DAO call that set it.
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146583739));

                    // First branch: a second entry chooses between insert and update.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144735214))
                    {
                        // On insert, a positive returned id becomes the DataSource. Zero or a
                        // negative id leaves DataSource as it was.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(142873763))
                        {
                            retID = Dao.InsertData(this.Hash, out errString);
                            if (retID > 0)
                            {
                                this.DataSource = retID;
                            }
                        }

                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(145673976))
                        {
                            // Update result id is kept only in retID and not exposed.
                            retID = Dao.UpdateData(this.Hash, out errString);
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144721826))
                    {
                        // Updates first, then writes one audit record per row of the
                        // two-dimensional array stored in Hash.
                        retID = Dao.UpdateData(this.Hash, out errString);

                        // The array is read from Hash as string[,]; column 1 of each row feeds the
                        // audit text.
                        string[,] TID = (string[,])Hash[StringTable.ResolveString(143177181)];
                        // GetUpperBound(0) is the last row index, so the inclusive bound visits
                        // every row. For example, 3 rows give bounds 0 to 2.
                        for (int i = 0; i <= TID.GetUpperBound(0); i++)
                        {
                            // Column 1 goes through ValueConverter.Dbl before concatenation, so
                            // the text holds the converted number rather than the raw string.
                            Hash[StringTable.ResolveString(144734868)] = StringTable.ResolveString(145906415) + ValueConverter.Dbl(TID[i, 1]);
                            Hash[StringTable.ResolveString(144734884)] = StringTable.ResolveString(145906375);
                            // This audit always passes CRUDMode.Save, whatever crudMode this call
                            // received.
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144451678)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), Enums.CRUDMode.Save, Core.AuditController.AuditTypes.View_Salary);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144732182) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144735583))
                    {
                        // Shared insert path for two branch values.
                        retID = Dao.InsertData(this.Hash, out errString);
                        // The audit is written whether or not the insert returned a positive id.
                        Core.AuditController.WriteAudit(ValueConverter.Str(Guid.NewGuid()), ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]), StringTable.ResolveString(143326979) + ValueConverter.Str(Hash[StringTable.ResolveString(142874561)]) + StringTable.ResolveString(143327209), null, crudMode, Core.AuditController.AuditTypes.Salary_Disbursement);
                        // The auto-payment data source is rebuilt only after a successful insert.
                        if (retID > 0)
                        {
                            SalaryPaymentStore.CreateDataSourceForAutoPayment(this.Hash);
                        }
                    }

                    else if(ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730848))
                    {
                        // Selected rows drive the disbursement loop below. They are compared only
                        // with their direct predecessor, so rows of one group are merged only
                        // while they sit next to each other.
                        DataTable Dtable = Dao.SelectData(Hash, out errString);
                        // HashNew is a separate request dictionary for DisburseSalary. Its four
                        // list entries collect values across the rows of one group.
                        HybridDictionary HashNew = new HybridDictionary();
                        HashNew[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143147803);
                        HashNew[StringTable.ResolveString(143273004)] = StringTable.ResolveString(143281673);
                        // The date is reformatted with AppManager.DbDateFormat before being passed
                        // on.
                        HashNew[StringTable.ResolveString(143147926)] = ValueConverter.Date(Hash[StringTable.ResolveString(145906399)]).ToString(AppManager.DbDateFormat);

                        // Second DAO, handed to every DisburseSalary call.
                        IDao Dao1 = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143147625));
                        // The same progress key from SalaryData.ProgressKey() is used for every update and
                        // for the final status, so all of them land on one entry.
                        string SalID1 = SalaryData.ProgressKey();

                        EntityProgStatus progress = new EntityProgStatus();
                        progress.Count = 0;
                        progress.CurrentPosition = 0;
                        progress.Name = string.Empty;
                        progress.Status = 0;
                        progress.ShowCount = false;


                        string Temp = string.Empty;
                        // A null table skips the loop. Progress then falls through to the
                        // completion code with Count 0.
                        if (Dtable != null)
                        {
                            for (int i = 0; i < Dtable.Rows.Count; i++)
                            {
                                DataRow Dr = Dtable.Rows[i];
                                // Row 0 has no predecessor, so it only starts the first group.
                                if (i > 0)
                                {
                                    // A group changes when either of two integer columns differs
                                    // from the previous row. The collected group is then disbursed
                                    // before this row's values are added.
                                    if (ValueConverter.Int(Dr[StringTable.ResolveString(143267790)]) != ValueConverter.Int(Dtable.Rows[i - 1][StringTable.ResolveString(143267790)]) ||
                                        ValueConverter.Int(Dr[StringTable.ResolveString(143263059)]) != ValueConverter.Int(Dtable.Rows[i - 1][StringTable.ResolveString(143263059)]))
                                    {
                                        progress.Count = Dtable.Rows.Count;
                                        // Position is 1-based. When it would equal Count it is
                                        // held at Count - 1, so progress does not read complete
                                        // before the final update. For example, with Count 3 and i
                                        // = 2 the position becomes 3, which is then capped to 2.
                                        progress.CurrentPosition = i + 1;
                                        progress.Code = ValueConverter.Str(Dr[StringTable.ResolveString(143282392)]);
                                        progress.Name = ValueConverter.Str(Dr[StringTable.ResolveString(143282357)]);
                                        if (progress.CurrentPosition == progress.Count)
                                        {
                                            progress.CurrentPosition = progress.Count - 1;
                                        }
                                        progress.ShowCount = false;
                                        ProgressInfo.SetEntityStatus(SalID1, progress);
                                        DateTime dt1 = ValueConverter.Date(Hash[StringTable.ResolveString(145906399)]);
                                        SalaryData.CalculationDate = dt1.ToString(StringTable.ResolveString(143288094));
                                        // Disburses the group collected so far. At this point
                                        // HashNew still holds the previous row's id, set in the
                                        // previous iteration.
                                        M_SalaryProcess_PayDetails.DisburseSalary(HashNew, Dao1, out ErrorCode);
                                        // The four lists are cleared so the next group starts
                                        // empty.
                                        HashNew[StringTable.ResolveString(143148010)] = string.Empty;
                                        HashNew[StringTable.ResolveString(143147990)] = string.Empty;
                                        HashNew[StringTable.ResolveString(143295818)] = string.Empty;
                                        HashNew[StringTable.ResolveString(143147965)] = string.Empty;
                                    }
                                }
                                // The id is overwritten on every row, so HashNew always carries
                                // the id of the last row added.
                                HashNew[StringTable.ResolveString(143282841)] = ValueConverter.Int(Dr[StringTable.ResolveString(143267790)]);
                                Temp = Temp + ValueConverter.Str(Dr[StringTable.ResolveString(143267790)]) + StringTable.ResolveString(143288297);
                                // Each list grows by a separator and a converted value.
                                HashNew[StringTable.ResolveString(143148010)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143148010)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(Dr[StringTable.ResolveString(143316781)]);
                                HashNew[StringTable.ResolveString(143147990)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143147990)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(Dr[StringTable.ResolveString(143296450)]);
                                HashNew[StringTable.ResolveString(143295818)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143295818)]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(Dr[StringTable.ResolveString(143326766)]);
                                HashNew[StringTable.ResolveString(143147965)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143147965)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(Dr[StringTable.ResolveString(142703688)]);

                                // Trim(',') strips commas from both ends of each list after every
                                // append.
                                HashNew[StringTable.ResolveString(143148010)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143148010)]).Trim(',');
                                HashNew[StringTable.ResolveString(143147990)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143147990)]).Trim(',');
                                HashNew[StringTable.ResolveString(143295818)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143295818)]).Trim(',');
                                HashNew[StringTable.ResolveString(143147965)] = ValueConverter.Str(HashNew[StringTable.ResolveString(143147965)]).Trim(',');
                                DateTime dt = ValueConverter.Date(Hash[StringTable.ResolveString(145906399)]);
                                SalaryData.CalculationDate = dt.ToString(StringTable.ResolveString(143288094));
                                // The last row flushes the final group. For rows grouped A, A, B,
                                // the call at the group change disburses A with two rows, and this
                                // call disburses B.
                                if (i == Dtable.Rows.Count - 1)
                                {
                                    M_SalaryProcess_PayDetails.DisburseSalary(HashNew, Dao1, out ErrorCode);
                                }
                            }
                        }
                        // Temp gathers the id column of every row in order. It is written back to
                        // the caller's Hash without its trailing commas.
                        Hash[StringTable.ResolveString(145906345)] = Temp.TrimEnd(',');
                        progress.Status = 100;
                        // With no rows, Count is raised to 1 so the final entry shows position 1
                        // of 1 rather than 0 of 0.
                        if (progress.Count == 0)
                        {
                            progress.CurrentPosition = progress.Count = 1;
                        }
                        // The final update always sets position equal to Count with Status 100.
                        progress.CurrentPosition = progress.Count;
                        progress.ShowCount = false;
                        ProgressInfo.SetEntityStatus(SalID1, progress);
                        // One summary audit for the whole run, built from the same id list.
                        Core.AuditController.WriteAudit(ValueConverter.Str(Guid.NewGuid()), ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]), StringTable.ResolveString(143326979) + Temp.TrimEnd(',') + StringTable.ResolveString(143327209), null, crudMode, Core.AuditController.AuditTypes.Salary_Disbursement);
                    }
                    // Only errString is checked. The ErrorCode values returned by DisburseSalary
                    // do not affect the result set here.
                    if (errString != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = errString;
                        return;
                    }
                    // Success is reported whenever errString is empty, including when no branch
                    // matched the second entry.
                    this.Message = StringTable.ResolveString(146578743);
                    this.ExcMessage = string.Empty;
                    this.ResultType = Enums.Result.Success;
                }
            }
        }
        #endregion
        
        #endregion

        #region<"Constructor">
        public M_SalaryPayment()
        {

        }
        #endregion

        #region <"Save method">
        /// <summary>
        /// Save maps to CRUDMode.OverWrite.
        /// </summary>
        void IModel.Save(object o)
        {
            PerformCUD(o, Enums.CRUDMode.OverWrite);
        }
        #endregion

        #region <"Create method">
        /// <summary>
        /// Create maps to CRUDMode.Save.
        /// </summary>
        void IModel.Create(object o)
        {
            PerformCUD(o, Enums.CRUDMode.Save);
        }
        #endregion

        #region <"Update method">
        /// <summary>
        /// Update maps to CRUDMode.Update.
        /// </summary>
        void IModel.Update(object o)
        {
            PerformCUD(o, Enums.CRUDMode.Update);
        }
        #endregion

        #region <"Load method">
        /// <summary>
        /// Returns data through DataSource. It is either a DAO selection, a table or value from
        /// SalaryPaymentStore, or unchanged when a branch only fills the store.
        /// </summary>
        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                this.Hash = (HybridDictionary)o;
                // Success is set up front. Only a non-empty ExcMessage at the end turns it into an
                // error.
                ResultType = Enums.Result.Success;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146583739));
                    // Eight branch values share one plain DAO select.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144937876) ||
                        ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961306) ||
                        ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144729907)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143211276)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144729260)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144731526)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730984)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144940286))
                    {
                        // When a further entry matches, the manual-payment store is first copied
                        // into Hash for the DAO to read.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(144940365)]) == StringTable.ResolveString(144940371))
                        {
                            Hash[StringTable.ResolveString(143147990)] = SalaryPaymentStore.GetDataStoreForManualPayment();
                        }
                        // ExcMessage is passed as the out parameter, so the DAO's error text lands
                        // directly on the model.
                        this.DataSource = Dao.SelectData(this.Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145906362))
                    {
                        // Both auto-payment caches are cleared before the store is rebuilt from
                        // Hash.
                        SalaryPaymentStore.ClearSalaryPaymentForAuto();
                        SalaryPaymentStore.ClearDataSourceForAutoPayment();
                        SalaryPaymentStore.CreateDataStore(this.Hash);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145906322))
                    {
                        // The manual store is cleared before it is rebuilt, so no earlier entries
                        // remain.
                        SalaryPaymentStore.ClearDataStoreForManualPayment();
                        SalaryPaymentStore.CreateDataStoreForManualPayment(this.Hash);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145906035))
                    {
                        // Returns one named table from the store for this Hash.
                        this.DataSource = SalaryPaymentStore.GetDataStore(Hash).Tables[StringTable.ResolveString(144728681)];
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144728540))
                    {
                        this.DataSource = Dao.SelectData(Hash, out ExcMessage);
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145905996))
                    {
                        // Both tables come from the same store entry. The second one is filtered
                        // first, and its matches decide which rows of the first are returned.
                        DataTable Dtable = SalaryPaymentStore.GetDataStore(Hash).Tables[StringTable.ResolveString(144729124)];
                        DataTable Dtable1 = SalaryPaymentStore.GetDataStore(Hash).Tables[StringTable.ResolveString(144730059)];
                        DataView TempDataView = Dtable1.DefaultView;
                        // The filter is set on DefaultView, the single default view of the table,
                        // so it stays on the stored table after this call.
                        TempDataView.RowFilter =
                            StringTable.ResolveString(145905958) + ValueConverter.Str(Hash[StringTable.ResolveString(144729069)])
                            + StringTable.ResolveString(143309493) + ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]);

                        // With no matches, the else path returns an empty table with the same
                        // schema via Clone.
                        if (Dtable1.DefaultView.Count > 0)
                        {
                            string Temp = string.Empty;
                            for (int i = 0; i < Dtable1.DefaultView.Count; i++)
                            {
                                // Each match contributes one integer-converted column value plus a
                                // separator. DefaultView.ToTable() builds a fresh table on every
                                // pass.
                                Temp = Temp + ValueConverter.Str(ValueConverter.Int(Dtable1.DefaultView.ToTable().Rows[i][StringTable.ResolveString(142703741)])) + StringTable.ResolveString(143288297);
                            }
                            // The last character, the trailing separator, is removed.
                            if (Temp.Length > 0)
                            {
                                Temp = Temp.Substring(0, Temp.Length - 1);
                            }

                            // The collected values are wrapped in resolved strings to form the
                            // filter on the first table, and the filtered copy becomes DataSource.
                            Dtable.DefaultView.RowFilter = StringTable.ResolveString(145905982) + Temp + StringTable.ResolveString(143290113);
                            this.DataSource = Dtable.DefaultView.ToTable();
                        }
                        else
                        {
                            // Clone copies the columns without rows, so callers still get the
                            // expected schema.
                            this.DataSource = Dtable.Clone();
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145905936))
                    {
                        DataTable Dtable = SalaryPaymentStore.GetDataStore(Hash).Tables[StringTable.ResolveString(144728681)];
                        // Same DefaultView caveat: the filter stays on the stored table.
                        Dtable.DefaultView.RowFilter = StringTable.ResolveString(145905958) + ValueConverter.Str(Hash[StringTable.ResolveString(144729069)]) + StringTable.ResolveString(145906173);

                        if (Dtable.DefaultView.Count > 0)
                        {
                            // Only the first match is used, returned as a string. No match gives a
                            // null DataSource.
                            this.DataSource = ValueConverter.Str(Dtable.DefaultView.ToTable().Rows[0][StringTable.ResolveString(142703741)]);
                        }
                        else
                        {
                            this.DataSource = null;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145906137))
                    {
                        // DataSource first holds the whole DataSet. When GetDataStore returns null
                        // it stays null and the filtering is skipped.
                        this.DataSource = SalaryPaymentStore.GetDataStore(Hash);

                        if (this.DataSource != null)
                        {
                            DataTable StaffDet = ((DataSet)this.DataSource).Tables[StringTable.ResolveString(146583715)];
                            DataTable SalaryDet = ((DataSet)this.DataSource).Tables[StringTable.ResolveString(144730059)];

                            // Filters the salary rows by one Hash value before collecting ids.
                            SalaryDet.DefaultView.RowFilter = StringTable.ResolveString(145905958) + ValueConverter.Str(Hash[StringTable.ResolveString(145906099)]) + StringTable.ResolveString(143288107);
                            string RetID = string.Empty;
                            for (int i = 0; i < SalaryDet.DefaultView.Count; i++)
                            {
                                // Every filtered row adds one wrapped value from one column.
                                RetID = RetID + StringTable.ResolveString(143288107) + ValueConverter.Str(SalaryDet.DefaultView[i][StringTable.ResolveString(143526411)]) + StringTable.ResolveString(143282923);

                                // A row whose flag column equals 1 also adds a wrapped integer
                                // from a second column.
                                if (ValueConverter.Int(SalaryDet.DefaultView[i][StringTable.ResolveString(143024343)]) == 1)
                                {
                                    RetID = RetID + StringTable.ResolveString(143288107) + ValueConverter.Int(SalaryDet.DefaultView[i][StringTable.ResolveString(143267790)]) + StringTable.ResolveString(145906061);
                                }
                            }
                            // Anything longer than one character has its last character removed.
                            if (RetID.Length > 1)
                            {
                                RetID = RetID.Substring(0, RetID.Length - 1);
                            }
                            else
                            {
                                // An empty or one-character list is replaced by a fixed resolved
                                // value, so the filter below always has content between its
                                // delimiters.
                                RetID = StringTable.ResolveString(143288186);
                            }
                            // The staff table is narrowed by the collected list, and the filtered
                            // copy replaces the DataSet as DataSource.
                            StaffDet.DefaultView.RowFilter = StringTable.ResolveString(145906070) + RetID + StringTable.ResolveString(143290113);
                            StaffDet = StaffDet.DefaultView.ToTable();
                            this.DataSource = StaffDet;
                        }
                        // Re-asserts success. The ExcMessage check below can still override it.
                        ResultType = Enums.Result.Success;

                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503264))
                    {
                        this.DataSource = Dao.SelectData(Hash, out ExcMessage);
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144057556))
                    {
                        this.DataSource = Dao.SelectData(Hash, out ExcMessage);
                    }


                    // ExcMessage is not cleared at the start of Load, so a value left by an
                    // earlier call can also trigger this error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region <"Delete method">
        /// <summary>
        /// Deletes through the DAO and audits the deletion. The result is set to success before the
        /// work runs and flipped to error if the DAO reports one.
        /// </summary>
        void IModel.Delete(object o)
        {
            if (o is HybridDictionary)
            {
                this.Hash = (HybridDictionary)o;
                string errString = string.Empty;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146583739));
                    // Success is preset, so a call that matches no branch still reports success.
                    this.Message = StringTable.ResolveString(146574924);
                    this.ExcMessage = string.Empty;
                    this.ResultType = Enums.Result.Success;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144734832) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144734325))
                    {
                        // Two branch values share the same delete.
                        Dao.DeleteData(Hash, out errString);
                        // The audit is written only when the delete reported no error.
                        if (errString == string.Empty)
                        {
                            Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144451678)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.View_Salary);
                        }
                    }
                    // Error details replace the preset success message.
                    if (errString != string.Empty)
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = errString;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
