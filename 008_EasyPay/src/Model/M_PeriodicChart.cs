/*
 * Serves pay period chart requests passed as a HybridDictionary whose __COMMAND_NAME__ selects the
 * operation. Save, Create and Update share ModelValidationCommon, which inserts or updates through
 * the calendar DAO. Load walks a long else-if chain in which nearly every branch obtains a DAO
 * from ObjectFactory and calls SelectData, and Delete does the same with DeleteData. A few Load
 * branches do more: two take the DAO name from the request's __DAO__ entry, one reshapes the
 * returned table into interval rows in steps of five, and one borrows another command name for the
 * duration of its query. Every method ends with the same check, which turns a non-empty ExcMessage
 * into DATABASE_ERR with an Error result.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    /// <summary>
    /// This is the model of payperiod
    /// </summary>
    public class M_PeriodicChart : ModelBase, IModel
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>

        public M_PeriodicChart()
        { }
        #endregion
        #region IModel Members
        // <summary>
        /// Save some records
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>

        void IModel.Save(object c)
        {
            // Save passes OverWrite, Create passes Save and Update passes Update, but
            // ModelValidationCommon here picks its action only from the command name, so the mode
            // has no effect on the outcome.
            ModelValidationCommon(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create a new record
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Create(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update records
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Update(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Validations
        /// </summary>
        private object ModelValidations(object c, bool isCreatable)
        {
            return c;
        }
        /// <summary>
        /// Validation & Operation common code
        /// </summary>
        private void ModelValidationCommon(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    // The DAO is created inside each branch, so a command that matches nothing
                    // never builds one and leaves DataSource untouched.
                    IDao dao = null;
                    #region Add PeriodicChart
                    // AddPeriodicChart inserts and UpdatePeriodicChart updates through the
                    // calendar DAO. Both mark Success first and rely on the check below to
                    // downgrade it.
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.AddPeriodicChart)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                        // The whole request dictionary goes to the DAO, and whatever it returns
                        // becomes DataSource even when ExcMessage reports an error.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    #endregion
                    else
                    #region Update PeriodicChart
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.UpdatePeriodicChart)
                        {
                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        #endregion
                    // Shared by both branches and also run when neither matched: a non-empty
                    // ExcMessage forces DATABASE_ERR and Error, discarding the DAO's text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Messages.DATABASE_ERR;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Load some records
        /// </summary>
        /// <param name="c">HybridDictionary</param>
        void IModel.Load(object c)
        {
            // Load requires __COMMAND__ to be CRUD; other dictionary input only sets Hash and
            // returns with no other change.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    IDao dao = null;
                    #region Select PeriodicChart
                    // The chain is checked from top to bottom, and the first branch whose name
                    // equals __COMMAND_NAME__ runs. Most branches repeat the same three steps:
                    // create the calendar DAO, call SelectData with the request, and mark Success.
                    // A name that matches no branch leaves DataSource and ResultType as they were,
                    // though the Default check at the end still runs.
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.SelectPeriodicChart)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    #endregion
                    else
                    #region Load PeriodicChart
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPeriodicChart)
                        {
                            // Here and in the following plain branches, the only difference is the
                            // command name carried in Hash when the same DAO receives the request.
                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                            DataSource = dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        #endregion
                        else
                        #region Load PeriodicChart Years
                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPeriodicChartYears)
                            {
                                dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                DataSource = dao.SelectData(Hash, out ExcMessage);
                                ResultType = Enums.Result.Success;
                            }
                            #endregion
                            else
                            #region Load PeriodicChart Quarters
                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPeriodicChartQuarters)
                                {
                                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                    ResultType = Enums.Result.Success;
                                }
                                #endregion
                                else
                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == StringTable.ResolveString(144119335))
                                    {
                                        // This branch is selected by a command name resolved from
                                        // StringTable rather than by a Commands constant. Unlike
                                        // its neighbours, it post-processes the returned table
                                        // before storing it.
                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                        // The result is kept in a local variable so rows can be
                                        // added and relabelled; DataSource receives it only after
                                        // processing.
                                        DataTable periodTable = dao.SelectData(Hash, out ExcMessage);
                                        // A null table skips all processing and is stored as
                                        // DataSource with a Success result, unless ExcMessage
                                        // triggers the Default check.
                                        if (periodTable != null)
                                        {
                                            // The loop visits eight intervals, 5, 10, 15 and so on
                                            // up to 40, making sure the table ends with at least
                                            // one row for each.
                                            for (int interval = 5; interval <= 40; interval += 5)
                                            {
                                                // Each pass builds a different Select filter from a
                                                // resolved prefix followed by the interval's number,
                                                // for example the prefix plus 15 on the third pass.
                                                string filter = StringTable.ResolveString(146664617) + interval;
                                                // Intervals up to 35 get their number followed by a
                                                // resolved suffix; only the last pass, 40, is above
                                                // 35 and takes a separate resolved label instead.
                                                string label = interval > 35 ? StringTable.ResolveString(146664582) : interval + StringTable.ResolveString(146664637);
                                                DataRow[] existingRows = periodTable.Select(filter);
                                                // When no row matches, a new row is appended holding
                                                // the interval, its label and 0, which relies on the
                                                // table's first three columns accepting those values
                                                // in that order.
                                                if (existingRows.Length <= 0)
                                                {
                                                    periodTable.Rows.Add(new object[] { interval, label, 0 });
                                                }
                                                else
                                                {
                                                    // When rows already match, only the first one has
                                                    // the column named by the resolved string set to the
                                                    // label; any further matches keep their previous
                                                    // value.
                                                    existingRows[0][StringTable.ResolveString(143382652)] = label;
                                                }
                                            }
                                            // Sorting goes through the DefaultView, and ToTable
                                            // copies the rows into a new table in the sorted
                                            // order, so rows appended above are ordered together
                                            // with the DAO's rows by the resolved sort expression.
                                            periodTable.DefaultView.Sort = StringTable.ResolveString(146664599);
                                            periodTable = periodTable.DefaultView.ToTable();
                                            // The column is dropped only from the sorted copy,
                                            // after filtering and sorting are done, so the
                                            // caller's DataSource lacks it.
                                            periodTable.Columns.Remove(StringTable.ResolveString(143444890));
                                        }
                                        DataSource = periodTable;
                                        ResultType = Enums.Result.Success;
                                    }
                                else
                                #region Load PeriodicChart Months
                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPeriodicChartMonths)
                                    {
                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                        ResultType = Enums.Result.Success;
                                    }
                                    #endregion                            
                                    else
                                    #region Load PeriodicChart Periods
                                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayPeriodTiming)
                                        {
                                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                            DataSource = dao.SelectData(Hash, out ExcMessage);
                                            ResultType = Enums.Result.Success;
                                        }
                                        #endregion
                                        else
                                        #region Get NPL PayPeriods
                                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetNPLPayPeriod)
                                            {
                                                // The DAO here is built from the name in the
                                                // request's __DAO__ entry, so the caller chooses
                                                // which DAO class answers.
                                                dao = (IDao)ObjectFactory.CreateObject(ValueConverter.Str(Hash[Props.__DAO__]));
                                                DataSource = dao.SelectData(Hash, out ExcMessage);
                                                ResultType = Enums.Result.Success;
                                            }
                                            #endregion
                                            else
                                            #region Get PeriodicChart PayPeriods
                                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetPeriodChart)
                                                {
                                                    // As in the GetNPLPayPeriod branch above, the DAO
                                                    // class comes from the request's __DAO__ entry
                                                    // rather than from Daos.CalendarDAO.
                                                    dao = (IDao)ObjectFactory.CreateObject(ValueConverter.Str(Hash[Props.__DAO__]));
                                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                                    ResultType = Enums.Result.Success;
                                                }
                                                #endregion
                                                else
                                                #region Get ALL PeriodChart
                                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetAllPeriodChart)
                                                    {
                                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                                        ResultType = Enums.Result.Success;
                                                    }
                                                    #endregion
                                                    else
                                                    #region Payperiod Fill With All payunit
                                                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.PeriodicFillWithAllPayunit)
                                                        {
                                                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                            DataSource = dao.SelectData(Hash, out ExcMessage);
                                                            ResultType = Enums.Result.Success;
                                                        }
                                                        #endregion
                                                        else
                                                        #region Load Years
                                                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadYears)
                                                            {
                                                                dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                ResultType = Enums.Result.Success;
                                                            }
                                                            #endregion
                                                            else
                                                            #region Next Payrun/NPL
                                                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.NextPayrunpp)
                                                                {
                                                                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                    ResultType = Enums.Result.Success;
                                                                } else
                                                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetNextPayperiod || ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.NPLNextPayperiod)
                                                                {
                                                                    // This branch answers two command names,
                                                                    // GetNextPayperiod and NPLNextPayperiod, with a
                                                                    // single SelectData call.
                                                                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                    ResultType = Enums.Result.Success;
                                                                }
                                                                #endregion
                                                                else
                                                                #region Load Payrun Periodchart Quarters
                                                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayrunPPQuarters)
                                                                    {
                                                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                        ResultType = Enums.Result.Success;
                                                                    }
                                                                    #endregion
                                                                    else
                                                                    #region Load Payrun Periodchart Months
                                                                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayrunPPMonths)
                                                                        {
                                                                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                            DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                            ResultType = Enums.Result.Success;
                                                                        }
                                                                        #endregion
                                                                        else
                                                                        #region Load Payrun Periodchart Periods
                                                                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayrunPPPeriods)
                                                                            {
                                                                                dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                ResultType = Enums.Result.Success;
                                                                            }
                                                                            #endregion
                                                                            else
                                                                            #region Load Payrun Periodchart Years
                                                                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayrunPPYears)
                                                                                {
                                                                                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                    ResultType = Enums.Result.Success;
                                                                                }
                                                                                #endregion
                                                                                else
                                                                                #region Get Payrun from Payperiod
                                                                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetPayrunNoFromPayPeriod)
                                                                                    {
                                                                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                        ResultType = Enums.Result.Success;
                                                                                    }
                                                                                    #endregion
                                                                                else
                                                                                #region Get Payrun from Payperiod (PaySlip)
                                                                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetPayslipFromPayPeriod)
                                                                                    {
                                                                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                        ResultType = Enums.Result.Success;
                                                                                    }
                                                                                    #endregion
                                                                                
                                                                                    else
                                                                                    #region PayrunIDbasedOnPayperiodI
                                                                                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.PayrunIDbasedOnPayperiodI)
                                                                                        {
                                                                                            dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                            DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                            ResultType = Enums.Result.Success;
                                                                                        }
                                                                                        #endregion
                                                                                        else
                                                                                            #region Get Holiday Periodic Chart
                                                                                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetHolidayPeriodicChart)
                                                                                            {
                                                                                                // The DAO is created from a name resolved from
                                                                                                // StringTable instead of a Daos constant.
                                                                                                dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664306));
                                                                                                // Hash is the caller's own dictionary, not a copy,
                                                                                                // so the request is rewritten in place: the DAO sees
                                                                                                // GetAllPeriodChart with APPPAYTIMING true and
                                                                                                // DSWITHSELECT false.
                                                                                                Hash[Props.__COMMAND_NAME__] = Commands.GetAllPeriodChart;
                                                                                                Hash[Props.APPPAYTIMING] = true;
                                                                                                Hash[Props.DSWITHSELECT] = false;
                                                                                                DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                                ResultType = Enums.Result.Success;
                                                                                                // The original command name is put back after the
                                                                                                // query so the caller finds it unchanged, which
                                                                                                // happens only if SelectData returns normally; the
                                                                                                // two flags set above stay in the dictionary.
                                                                                                Hash[Props.__COMMAND_NAME__] = Commands.GetHolidayPeriodicChart;
                                                                                            }
                                                                                            #endregion
                                                                                            else
                                                                                            #region Load PeriodicChart Attachment Years
                                                                                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPeriodicChartAttachmentYears)
                                                                                                {
                                                                                                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                                    DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                                    ResultType = Enums.Result.Success;
                                                                                                }
                                                                                                #endregion
                                                                                                else
                                                                                                #region Load PP From Attachment Table
                                                                                                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPPFromAttachment)
                                                                                                    {
                                                                                                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                                                                                                        DataSource = dao.SelectData(Hash, out ExcMessage);
                                                                                                        ResultType = Enums.Result.Success;
                                                                                                    }
                                                                                                    #endregion
                    #region Default
                    // Applies to every Load branch, including the reshaped table: a non-empty
                    // ExcMessage turns any Success into DATABASE_ERR and Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Messages.DATABASE_ERR;
                        ResultType = Enums.Result.Error;
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Delete records
        /// </summary>
        void IModel.Delete(object c)
        {
            // Unlike Load and the save path, Delete does not test __COMMAND__ for CRUD; any
            // dictionary input goes straight to the command-name checks.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                IDao dao = null;
                #region Delete PeriodicChart
                // DeletePeriodicChart and DeleteNPLCalendar both call DeleteData on the calendar
                // DAO and differ only in the command name the DAO receives.
                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.DeletePeriodicChart)
                {
                    dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                    DataSource = dao.DeleteData(Hash, out this.ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                #endregion
                else
                #region Delete NPLCalendar
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.DeleteNPLCalendar)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Daos.CalendarDAO);
                        DataSource = dao.DeleteData(Hash, out this.ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    #endregion
                    else
                    #region Delete ALL PeriodChart
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.DeleteAllPeriodChart)
                        {
                            // DeleteAllPeriodChart builds its DAO from a name resolved from
                            // StringTable rather than from Daos.CalendarDAO.
                            dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                            DataSource = dao.DeleteData(Hash, out this.ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        #endregion
                // Reached for every dictionary input, whether or not a delete branch ran; the
                // Success set above is replaced by Error and DATABASE_ERR when ExcMessage is
                // non-empty.
                if (!ValueConverter.IsEmpty(ExcMessage))
                {
                    Message = Messages.DATABASE_ERR;
                    ResultType = Enums.Result.Error;
                }
            }
        }
        #endregion
    }
}
