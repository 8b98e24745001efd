/*
 * Routes create, update, load and delete requests, passed in as a HybridDictionary, to a DAO from
 * ObjectFactory. The outcome is recorded in the shared Hash, DataSource, Message, ResultType and
 * ExcMessage members. Each entry point acts only when the dictionary's activity entry equals
 * ACTIVITY_SQL, and then picks a DAO call by the dictionary's mode entry. In the cost-calculation
 * mode, CalculateTimesheetCosting first prices each day of the timesheet detail table from rate
 * data fetched in two DAO queries, and attaches a per-day detail table and a per-timesheet header
 * table. The same dictionary is then sent to UpdateData as a populate request. The reject mode
 * updates the timesheet workflow, writes it, and sends mail only when attachment rows exist.
 */
using System;
using System.Data;

namespace EasyPay.Model
{
  public class M_TS_CostCalculation : ModelBase, IModel
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="M_TS_CostCalculation"/> class.
    /// </summary>
    public M_TS_CostCalculation()
    {
    }

    #endregion

    #region IModel Members

    /// <summary>
    /// Saves the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Save(object c)
    {
      // Save, Create and Update all reach the same executeSave, and what it does is chosen by the
      // dictionary's mode entry.
      executeSave(c, Enums.CRUDMode.OverWrite);
    }

    /// <summary>
    /// Creates the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Create(object c)
    {
      executeSave(c, Enums.CRUDMode.Save);
    }

    /// <summary>
    /// Updates the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Update(object c)
    {
      executeSave(c, Enums.CRUDMode.Update);
    }

    /// <summary>
    /// Executes the save.
    /// </summary>
    /// <param name="c">The c.</param>
    /// <param name="e">Unused flag.</param>
    private object executeSave(object c, bool e)
    {
      return c;
    }

    /// <summary>
    /// Executes the save.
    /// </summary>
    /// <param name="c">The c.</param>
    private void executeSave(object c, Enums.CRUDMode e)
    {
      // Input that is not a HybridDictionary is ignored; a dictionary is stored in Hash before the
      // activity check, so Hash changes even when the activity is not SQL.
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          // A new DAO is created on every call from the DAO_ObjectCreateMode factory key.
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.DAO_ObjectCreateMode);
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_INSERT)
          {
            // Insert and update set Success straight away; a failure is reported afterwards by the
            // final ExcMessage check, which overrides both Message and ResultType.
            DataSource = dao.InsertData(Hash, out ExcMessage);
            Message = ConstantClass.MESSAGE_SUCCESSADD;
            ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_UPDATE)
          {
            DataSource = dao.UpdateData(Hash, out ExcMessage);
            Message = ConstantClass.MESSAGE_SUCCESSADD;
            ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_CALC_TIMESHEET_COST)
          {
            // CalculateTimesheetCosting writes query modes and the two cost tables into this same
            // dictionary, so the mode must be switched to MODE_POPULATE after it returns and
            // before UpdateData reads it.
            Hash = CalculateTimesheetCosting(Hash);
            Hash[ConstantClass.INTRA_MAPPER_MODE] = ConstantClass.MODE_POPULATE;
            DataSource = dao.UpdateData(Hash, out ExcMessage);
            Message = ConstantClass.MESSAGE_CALC_TS_SUCCESS;
            ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_REJECT)
          {

            // The workflow step returns the dictionary that is checked for the backdate error
            // flag; when the flag is set, nothing is written and Message and ResultType are set
            // only by the final ExcMessage check.
            Hash = EasyPay.Core.TimeSheet.UpdateTimeSheetWorkflow(Hash);

            if (!ValueConverter.Bool(Hash[ConstantClass.TPM_TIMESHEET_BACKDATE_ERROR]))
            {

              DataSource = dao.UpdateData(Hash, out ExcMessage);

              // The update outcome is tested by exact comparison with String.Empty, while the mail
              // step below uses ValueConverter.IsBlank.
              if (ExcMessage == String.Empty)
              {
                Message = ConstantClass.MESSAGE_REJECT_SUCCESSFUL;
                ResultType = Enums.Result.Success;
              }
              else
              {
                Message = ConstantClass.MESSAGE_ERROR;
                ResultType = Enums.Result.Error;
              }

              if (ValueConverter.IsBlank(ExcMessage))
              {
                // A missing key yields null and skips the mail, because HybridDictionary returns
                // null for absent keys; mail is sent only when the table has at least one row.
                DataTable dt = ((DataTable)Hash[ConstantClass.TRANS_TIMESHEET_ATTACHMENT]);

                if (dt != null)
                {
                  if (dt.Rows.Count > 0)
                  {
                    EasyPay.Core.TimeSheet.TimeSheetSendMail(Hash, out ExcMessage);

                    if (ValueConverter.IsBlank(ExcMessage))
                    {
                      Message = EasyPay.LocalDB.Lang.LAN_CARBON_TIMESHEET_REJECTMAIL_SUCCESS;
                      // Clearing ExcMessage keeps the final check from replacing the success
                      // message.
                      ExcMessage = String.Empty;
                      ResultType = Enums.Result.Success;
                    }
                    else
                    {
                      Message = EasyPay.LocalDB.Lang.LAN_CARBON_TIMESHEET_REJECT_MAIL + ExcMessage;
                      // ExcMessage gets the same prefixed text, so the final check sets Message to
                      // identical text and leaves ResultType as Error.
                      ExcMessage = EasyPay.LocalDB.Lang.LAN_CARBON_TIMESHEET_REJECT_MAIL + ExcMessage;
                      ResultType = Enums.Result.Error;
                    }
                  }
                }
              }
            }
          }

          // Any DAO or mail error text left in ExcMessage replaces the message shown and forces
          // Error.
          if (!ValueConverter.IsEmpty(ExcMessage))
          {
            Message = ExcMessage;
            ResultType = Enums.Result.Error;
          }
        }
      }
    }

    /// <summary>
    /// Loads the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Load(object c)
    {
      // Hash is replaced by the request dictionary before the activity check, as in executeSave.
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.DAO_ObjectCreateMode);
          // The nine modes listed here all go through SelectData.
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_SELECT
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_ROW
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_COLUMN
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_ALL_EMPLOYEE
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_ALL_DATA
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_ROW_COUNT
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_SELECT_ATTENDANCE
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_SELECT_ATTENDANCE_DESC
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_SELECT_ATTENDANCE_DESC_DATE)
          {
            DataSource = dao.SelectData(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_POPULATE_TIMESHEET_COST_CAPTURE)
          {
            // The three populate modes use SelectDataSet; a mode matching none of these branches
            // leaves DataSource and ResultType unchanged.
            DataSource = dao.SelectDataSet(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
          }

          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_POPULATE_REPORT)
          {
            DataSource = dao.SelectDataSet(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_POPULATE_LINEMANAGER)
          {
            DataSource = dao.SelectDataSet(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
          }
          // A load failure reports the generic MESSAGE_ERROR rather than the DAO text.
          if (!ValueConverter.IsEmpty(ExcMessage))
          {
            Message = ConstantClass.MESSAGE_ERROR;
            ResultType = Enums.Result.Error;
          }
        }
      }
    }

    /// <summary>
    /// Deletes the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Delete(object c)
    {
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.DAO_ObjectCreateMode);
          // Only MODE_DELETE calls DeleteData; the outcome check below sits outside this test, so
          // it reads whatever ExcMessage holds at that point.
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_DELETE)
          {
            DataSource = dao.DeleteData(Hash, out ExcMessage);
          }


          if (ExcMessage == string.Empty)
          {
            Message = ConstantClass.MESSAGE_SUCCESSREMOVE;
            ResultType = Enums.Result.Success;
          }
          else
          {
            // On failure, the DAO's own error text becomes the message.
            Message = ExcMessage;
            ResultType = Enums.Result.Error;
          }
        }
      }
    }
    #endregion IModel Members

    /// <summary>
    /// Returns the same dictionary it receives, with a per-day cost table and a per-timesheet
    /// header table attached, or returns it without them when the charge-rate query yields no
    /// DataSet.
    /// </summary>
    private System.Collections.Specialized.HybridDictionary CalculateTimesheetCosting(System.Collections.Specialized.HybridDictionary Hash)
    {
      // This is the detail table: one row per priced day. Its column names come from StringTable
      // and must match the keys written in the day loop, or DataRow assignment throws.
      System.Data.DataTable dt = new System.Data.DataTable();
      dt.Columns.Add(ConstantClass.TPM_TIMESHEET_COST_TSID, typeof(Int32));
      dt.Columns.Add(StringTable.ResolveString(145011594), typeof(Int32));
      dt.Columns.Add(StringTable.ResolveString(145012043), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011995), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145012136), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011836), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011725), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011875), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011539), typeof(Double));
      dt.Columns.Add(StringTable.ResolveString(145011709), typeof(Double));

      // This is the header table: one row per costed timesheet row, holding time totals in HHMM
      // form and cost totals.
      DataTable dtTSHeader = new DataTable();
      dtTSHeader.Columns.Add(ConstantClass.TPM_TIMESHEET_COST_TSID, typeof(Int32));
      dtTSHeader.Columns.Add(StringTable.ResolveString(145011147), typeof(Double));
      dtTSHeader.Columns.Add(StringTable.ResolveString(145010798), typeof(Double));
      dtTSHeader.Columns.Add(StringTable.ResolveString(145011345), typeof(Double));
      dtTSHeader.Columns.Add(StringTable.ResolveString(145010987), typeof(Double));
      dtTSHeader.Columns.Add(StringTable.ResolveString(145011433), typeof(Double));

      // Precondition: the dictionary carries the timesheet detail DataTable under this key; the
      // loop reads its Rows directly.
      DataTable dtTSDetail = ((DataTable)Hash[ConstantClass.TPM_TIMESHEET_TIMESHEET_DETAIL]);

      DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.DAO_ObjectCreateMode);

      // These totals are reset for each timesheet row before its days are summed.
      double actualCost = 0.00;
      double totalChargeCost = 0.00;
      double totalAssignedCost = 0.00;
      double totalTimeInMinutes = 0.00;
      double totalAssignedMinutes = 0.00;
      System.Collections.Specialized.HybridDictionary hashTemp = new System.Collections.Specialized.HybridDictionary();
      // hashTemp now refers to the caller's dictionary itself, so the activity, mode, department
      // and employee entries set here stay in Hash and are seen by executeSave.
      hashTemp = Hash;
      hashTemp[ConstantClass.INTRA_MAPPER_ACTIVITY] = ConstantClass.ACTIVITY_SQL;
      hashTemp[ConstantClass.INTRA_MAPPER_MODE] = ConstantClass.MODE_GET_TIMESHEET_ALL_COST_DATA;

      // A null DataSet is replaced by an empty table below, which leaves both codes empty.
      System.Data.DataSet dataSet = dao.SelectDataSet(hashTemp, out ExcMessage);

      string depCode = string.Empty;
      string lmCode = string.Empty;
      System.Data.DataTable dtLineManager = dataSet != null ? dataSet.Tables[0] : new System.Data.DataTable();

      if (dtLineManager.Rows.Count>0)
      {
        // The department code is taken from the first row only when it is neither STRING_EMPTY nor
        // blank; the line-manager code is checked only against STRING_EMPTY.
        if (ValueConverter.Str(dtLineManager.Rows[0][StringTable.ResolveString(145885289)]) != ConstantClass.STRING_EMPTY 
          && !ValueConverter.IsBlank(dtLineManager.Rows[0][StringTable.ResolveString(145885289)]))
        {
          depCode = ValueConverter.Str(dtLineManager.Rows[0][StringTable.ResolveString(145885289)]);
        }

        if (ValueConverter.Str(dtLineManager.Rows[0][StringTable.ResolveString(145885252)]) != ConstantClass.STRING_EMPTY)
        {
          lmCode = ValueConverter.Str(dtLineManager.Rows[0][StringTable.ResolveString(145885252)]);
        }
      }
      
      // The second query sends the two codes read above; when it returns null, the dictionary goes
      // back without cost tables, and executeSave still issues the populate update.
      hashTemp[ConstantClass.INTRA_MAPPER_MODE] = ConstantClass.MODE_GET_CHARGE_RATE;
      hashTemp[ConstantClass.INTRA_MAPPER_DEPARTMENTCODE] = depCode;
      hashTemp[ConstantClass.INTRA_MAPPER_EMPCODE] = lmCode;
      dataSet = dao.SelectDataSet(hashTemp, out ExcMessage);
      if (dataSet == null)
      {
        return Hash;
      }

      // Tables are read by position, so the DataSet must hold at least eleven tables in this
      // order, or the indexer throws.
      System.Data.DataTable dTTime = dataSet.Tables[0];
      System.Data.DataTable dtAdditionalRate = dataSet.Tables[1];
      System.Data.DataTable dtRateMapping = dataSet.Tables[2];
      System.Data.DataTable dTDTOTCost = dataSet.Tables[3];
      System.Data.DataTable dTMarkUp = dataSet.Tables[4];
      System.Data.DataTable dtRateClass = dataSet.Tables[5];
      System.Data.DataTable dtShift = dataSet.Tables[6];
      System.Data.DataTable dtCostMethod = dataSet.Tables[7];
      System.Data.DataTable dtEmpCostingLevel = dataSet.Tables[8];
      System.Data.DataTable dtEmpHourlyRates = dataSet.Tables[9];
      System.Data.DataTable dtEmpDailyRates = dataSet.Tables[10];
      
      // Detail rows with a blank costing level get no header row and no day rows.
      for (int i = 0; i < dtTSDetail.Rows.Count; i++)
      {
        string strTSCostingLevel = ValueConverter.Str(dtTSDetail.Rows[i][ConstantClass.TPM_TIMESHEET_COST_CALCULATION_LEVEL]).ToLower();

        if (!ValueConverter.IsBlank(strTSCostingLevel))
        {
          // Two ids are read from the same row: tsCBId is written into both output tables, and
          // TSId drives every lookup filter.
          int tsCBId = ValueConverter.Int(dtTSDetail.Rows[i][ConstantClass.TPM_TIMESHEET_COST_TSID]);
          DataRow dr = null;
          dr = dtTSHeader.NewRow();
          dr[ConstantClass.TPM_TIMESHEET_COST_TSID] = tsCBId;
          actualCost = 0.00;
          totalChargeCost = 0.00;
          totalAssignedCost = 0.00;
          totalTimeInMinutes = 0.00;
          totalAssignedMinutes = 0.00;

          // Only chargeRate and additionalRate are reset per day. When a day's lookup finds no
          // row, rateCharge, shiftId-based results and assignedHrsRules keep the previous day's
          // values within this timesheet row.
          int shiftId = 0;
          double workedHour = 0.00;
          double rateCharge = 0.00;
          double chargeRate = 0.00;
          double additionalRate = 0.00;
          double assignedRate = 0.00;
          bool assignedHrsRules = false;

          int TSId = ValueConverter.Int(dtTSDetail.Rows[i][StringTable.ResolveString(143306982)]);
          // The filter text is a resolved prefix joined to TSId; the matching rows decide whether
          // any day is priced.
          DataRow[] empEmpDataRows = dtAdditionalRate.Select(StringTable.ResolveString(145885224) + TSId);

          // With no match, the header row holds only its id (its other columns stay DBNull) and no
          // day rows are added.
          if (empEmpDataRows.Length == 0)
          {
            dtTSHeader.Rows.Add(dr);
          }
          else
          {
            dtRateMapping.DefaultView.RowFilter = StringTable.ResolveString(145885191) + TSId;
            // ToTable takes a copy, so later RowFilter changes on the shared table do not alter
            // dtEmpDays.
            DataTable dtEmpDays = dtRateMapping.DefaultView.ToTable();

            if (dtEmpDays.Rows.Count == 0)
            {
              dtTSHeader.Rows.Add(dr);
            }
            else
            {
              // Only the first matching row is read. When its flag is set, its rate is used for
              // every day and the costing-level branches are skipped.
              DataRow drEmpData = empEmpDataRows[0];
              bool rateAssigned = ValueConverter.Bool(drEmpData[StringTable.ResolveString(145059397)]);
              if (rateAssigned)
              {
                assignedRate = ValueConverter.Dbl(drEmpData[StringTable.ResolveString(145059415)]);
              }

              for (int j = 0; j < dtEmpDays.Rows.Count; j++)
              {
                DataRow drDetail = dt.NewRow();
                drDetail[ConstantClass.TPM_TIMESHEET_COST_TSID] = tsCBId;
                drDetail[StringTable.ResolveString(145011594)] = ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(145011594)]);
                shiftId = ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(144371883)]);

                // The daily-rate view is refiltered by the day's id; a match sets assignedHrsRules
                // for this day.
                dtEmpDailyRates.DefaultView.RowFilter = StringTable.ResolveString(145885200)
                  + ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(145050047)]);
                if (dtEmpDailyRates.DefaultView.Count > 0)
                {
                  assignedHrsRules = ValueConverter.Bool(dtEmpDailyRates.DefaultView[0][StringTable.ResolveString(145049949)]);
                }

                // The rate source is chosen in this order: an assigned rate first, then one of
                // five costing levels compared in lower case; an unmatched level leaves rateCharge
                // as it was.
                if (rateAssigned)
                {
                  rateCharge = assignedRate;
                }
                else if (strTSCostingLevel == StringTable.ResolveString(145885428).ToLower())
                {
                  // dv is the table's DefaultView itself, so setting dv.RowFilter filters the view
                  // read on the next line.
                  DataView dv = dTDTOTCost.DefaultView;
                  dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                    , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                    , StringTable.ResolveString(145885355), shiftId);

                  if (dTDTOTCost.DefaultView.Count > 0)
                  {
                    rateCharge = ValueConverter.Dbl(dTDTOTCost.DefaultView[0][StringTable.ResolveString(145891487)]);
                  }
                }
                else if (strTSCostingLevel == StringTable.ResolveString(145885315).ToLower())
                {
                  // The rate-class level adds a TSId condition to the day and shift filter used at
                  // the previous level.
                  DataView dv = dtRateClass.DefaultView;
                  dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                    , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                    , StringTable.ResolveString(145885355), shiftId
                    , StringTable.ResolveString(145885336), TSId);

                  if (dtRateClass.DefaultView.Count > 0)
                  {
                    rateCharge = ValueConverter.Dbl(dtRateClass.DefaultView[0][StringTable.ResolveString(145891487)]);
                  }
                }
                else if (strTSCostingLevel == StringTable.ResolveString(145889139).ToLower())
                {
                  // The shift level filters on the day key, the day's second id, and TSId.
                  DataView dv = dtShift.DefaultView;
                  dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                    , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                    , StringTable.ResolveString(145889103)
                    , ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(145050047)])
                    , StringTable.ResolveString(145885336), TSId);

                  if (dtShift.DefaultView.Count > 0)
                  {
                    rateCharge = ValueConverter.Dbl(dtShift.DefaultView[0][StringTable.ResolveString(145891487)]);
                  }
                }
                else if (strTSCostingLevel == StringTable.ResolveString(145889067).ToLower())
                {
                  // The cost-method level overrides assignedHrsRules from its first match, then
                  // filters a copied table by day and TSId to get the rate.
                  dtCostMethod.DefaultView.RowFilter = StringTable.ResolveString(145889031)
                    + ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(145889050)]);

                  if (dtCostMethod.DefaultView.Count > 0)
                  {
                    assignedHrsRules = ValueConverter.Bool(dtCostMethod.DefaultView[0][StringTable.ResolveString(145049949)]);
                    DataTable dtMapRate = dtCostMethod.DefaultView.ToTable();
                    DataView dv = dtMapRate.DefaultView;
                    dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                      , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                      , StringTable.ResolveString(145889276), TSId);

                    if (dtMapRate.DefaultView.Count > 0)
                    {
                      rateCharge = ValueConverter.Dbl(dtMapRate.DefaultView[0][StringTable.ResolveString(145891487)]);
                    }
                  }
                }
                else if (strTSCostingLevel == StringTable.ResolveString(145889238).ToLower())
                {
                  DataView dv = dTMarkUp.DefaultView;
                  dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                    , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                    , StringTable.ResolveString(145889195)
                    , ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(145889160)])
                    , StringTable.ResolveString(145885336), TSId);

                  if (dTMarkUp.DefaultView.Count > 0)
                  {
                    // The first mark-up match's flag decides what happens next. When set, the view
                    // is refiltered by shift and the rate comes from that match, or is left
                    // unchanged if nothing matches. Otherwise the first match's rate is used
                    // directly.
                    if (ValueConverter.Bool(dTMarkUp.DefaultView[0][StringTable.ResolveString(145039962)]))
                    {
                      dv.RowFilter = string.Concat(StringTable.ResolveString(145885380)
                        , dtEmpDays.Rows[j][StringTable.ResolveString(145885404)]
                        , StringTable.ResolveString(145885355)
                        , ValueConverter.Int(dtEmpDays.Rows[j][StringTable.ResolveString(144371883)])
                        , StringTable.ResolveString(145885336), TSId);

                      if (dTMarkUp.DefaultView.Count > 0)
                      {
                        rateCharge = ValueConverter.Dbl(dTMarkUp.DefaultView[0][StringTable.ResolveString(145891487)]);
                      }
                    }
                    else
                    {
                      rateCharge = ValueConverter.Dbl(dTMarkUp.DefaultView[0][StringTable.ResolveString(145891487)]);
                    }
                  }
                }

                workedHour = ValueConverter.Dbl(dtEmpDays.Rows[j][StringTable.ResolveString(145888870)]);
                chargeRate = 0.00;
                additionalRate = 0.00;

                // The first row of the employee costing-level table chooses where chargeRate comes
                // from: the hourly-rates table or the time table.
                if (dtEmpCostingLevel != null && dtEmpCostingLevel.Rows.Count > 0)
                {
                  if (ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145888886)]).ToLower() == StringTable.ResolveString(145888833))
                  {
                    if (!ValueConverter.IsBlank(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145888886)]))
                    {
                      // RowFilter is reassigned only when it differs, so consecutive days on the
                      // same shift reuse the existing view.
                      if (dtEmpHourlyRates.DefaultView.RowFilter != StringTable.ResolveString(145888849) + shiftId)
                      {
                        dtEmpHourlyRates.DefaultView.RowFilter = StringTable.ResolveString(145888849) + shiftId;
                      }

                      if (dtEmpHourlyRates.DefaultView.Count > 0
                        && ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145885252)]) != ConstantClass.STRING_EMPTY)
                      {
                        // The column name is taken from the data: the line-manager field's value
                        // must name a column of the hourly-rates table.
                        chargeRate = ValueConverter.Dbl(dtEmpHourlyRates.DefaultView[0]
                          [ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145885252)])]);
                      }
                    }
                  }
                  else if (ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145888886)]).ToLower() == StringTable.ResolveString(145888802))
                  {
                    // This level filters the time table by shift and takes the first match's rate.
                    if (dTTime.DefaultView.RowFilter != StringTable.ResolveString(145888816) + shiftId)
                    {
                      dTTime.DefaultView.RowFilter = StringTable.ResolveString(145888816) + shiftId;
                    }

                    if (dTTime.DefaultView.Count > 0)
                    {
                      chargeRate = ValueConverter.Dbl(dTTime.DefaultView[0][StringTable.ResolveString(145891487)]);
                    }
                  }

                  // additionalRate is read from the hourly-rates column named by the department
                  // field's value, for either level.
                  if (ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145885289)]) != ConstantClass.STRING_EMPTY
                    && !ValueConverter.IsBlank(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145885289)]))
                  {
                    if (dtEmpHourlyRates.DefaultView.RowFilter != StringTable.ResolveString(145888849) + shiftId)
                    {
                      dtEmpHourlyRates.DefaultView.RowFilter = StringTable.ResolveString(145888849) + shiftId;
                    }

                    if (dtEmpHourlyRates.DefaultView.Count > 0)
                    {
                      additionalRate = ValueConverter.Dbl(dtEmpHourlyRates.DefaultView[0]
                        [ValueConverter.Str(dtEmpCostingLevel.Rows[0][StringTable.ResolveString(145885289)])]);
                    }
                  }
                }

                drDetail[StringTable.ResolveString(145011836)] = chargeRate;
                drDetail[StringTable.ResolveString(145011725)] = additionalRate;

                // Costs are computed from minutes in decimal arithmetic and rounded to two places,
                // away from zero.
                double workedMinutes = ValueConverter.ConvertHHMMToMinutes(workedHour);
                double rateCost = 0.00;

                if (!assignedHrsRules)
                {
                  // Example: 450 minutes at a rate of 20 gives 450 × (20/60), which is 149.999…,
                  // rounded to 150.00. This cost is skipped, and stays 0.00, on assigned-hours
                  // days.
                  rateCost = ValueConverter.Dbl(Math.Round(ValueConverter.Dec(workedMinutes) * (ValueConverter.Dec(rateCharge) / 60m), 2, MidpointRounding.AwayFromZero));
                }

                // chargeCost uses chargeRate, not rateCharge, and is computed whether or not
                // assigned-hours rules apply.
                double chargeCost = ValueConverter.Dbl(Math.Round(ValueConverter.Dec(workedMinutes) * (ValueConverter.Dec(chargeRate) / 60m), 2, MidpointRounding.AwayFromZero));

                // Assigned-hours days fill the assigned columns and add only to the assigned
                // minutes and assigned cost. Other days add to worked minutes, charge cost and
                // actual cost.
                if (assignedHrsRules)
                {
                  // On assigned-hours days, rateCost written here is always 0.00.
                  drDetail[StringTable.ResolveString(145011995)] = workedHour;
                  drDetail[StringTable.ResolveString(145011539)] = chargeCost;
                  drDetail[StringTable.ResolveString(145011709)] = rateCost;
                  totalAssignedMinutes += workedMinutes;
                  totalAssignedCost += chargeCost;
                }
                else
                {
                  drDetail[StringTable.ResolveString(145012043)] = workedHour;
                  drDetail[StringTable.ResolveString(145012136)] = rateCharge;
                  drDetail[StringTable.ResolveString(145011875)] = chargeCost;
                  drDetail[StringTable.ResolveString(145011709)] = rateCost;
                  totalTimeInMinutes += workedMinutes;
                  totalChargeCost += chargeCost;
                  actualCost += rateCost;
                }

                dt.Rows.Add(drDetail);
              }

              // Totals are added in minutes, for example 450 + 510 = 960, and converted back to
              // HHMM form only once all days are summed.
              totalTimeInMinutes = ValueConverter.ConvertMinutesToHHMM(totalTimeInMinutes);
              totalAssignedMinutes = ValueConverter.ConvertMinutesToHHMM(totalAssignedMinutes);
              dr[StringTable.ResolveString(145011147)] = totalTimeInMinutes;
              dr[StringTable.ResolveString(145010798)] = totalAssignedMinutes;
              dr[StringTable.ResolveString(145011345)] = totalChargeCost;
              dr[StringTable.ResolveString(145010987)] = totalAssignedCost;
              dr[StringTable.ResolveString(145011433)] = actualCost;
              dtTSHeader.Rows.Add(dr);
            }
          }
        }
      }

      // Both tables are attached even when empty, and they land in the caller's dictionary.
      Hash[ConstantClass.TPM_TIMESHEET_COST_CYCLE_DETAIL_TABLE] = dt;
      Hash[ConstantClass.TPM_TIMESHEET_COST_CYCLE_HEADER_TABLE] = dtTSHeader;
      return Hash;
    }
  }
}
