/*
 * Runs the monthly attendance processing behind a model interface. Callers pass a HybridDictionary
 * whose entries pick an action, and results come back through the inherited Hash, DataSource,
 * ResultType and Message members. Save, Create and Update all route to Process. Process either
 * rebuilds stored per-day attendance summary rows from a five-table DataSet, or feeds edited
 * session tables to AttendanceProcess.PrepareAttendanceSummaryForMonth while publishing progress
 * under a signature. Load either hands back DAO or session data directly, or walks each employee's
 * date range day by day to build SQL text plus two in-memory tables. Those tables and the text are
 * parked in session state when either table has rows; otherwise the text may run at once.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Xml;
using System.Text;
using EasyPay.Utils;
using System.Collections.Generic;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel on top of ModelBase and declares no fields of its own. All state between
    /// steps lives in the inherited members, the caller's dictionary and session values.
    /// </summary>
    public class M_AttendanceMonthProcess_Workflow : ModelBase, IModel
    {
        public M_AttendanceMonthProcess_Workflow()
            : base()
        { }

        /// <summary>
        /// Save, Create and Update share one body. Each forwards the argument to Process with a
        /// different CRUD mode, and what actually runs is chosen by entries inside the dictionary.
        /// </summary>
        void IModel.Save(object o)
        {
            Process(o, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object o)
        {
            Process(o, Enums.CRUDMode.Save);
        }

        void IModel.Update(object o)
        {
            Process(o, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Does nothing unless o is a HybridDictionary and its gate entry matches the expected
        /// string; otherwise ResultType and Message keep their previous values. The dictionary is
        /// stored in Hash, so the DAO calls below read their parameters and query text from it, and
        /// any entries written here stay visible to the caller afterwards.
        /// </summary>
        private void Process(object o, Enums.CRUDMode e)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[StringTable.Get(143273004)]) == StringTable.Get(143281673))
                {
                    // The DAO is built by name through ObjectFactory, so its concrete type is
                    // decided at run time. It is created whenever the gate passes, even if neither
                    // action below matches.
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.Get(146629253));

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(142943036))
                    {
                        // The select must return at least five tables in this order. Tables[n]
                        // throws if fewer come back, and a null DataSet fails at the first access.
                        DataSet ds = iDao.SelectDataSet(Hash, out ExcMessage);
                        DataTable dtEmpAttendanceData = ds.Tables[0];
                        DataTable dtProgram = ds.Tables[1];
                        DataTable dtApplicability = ds.Tables[2];
                        DataTable dtWrkDays = ds.Tables[3];
                        DataTable dtAttendanceProcSettings = ds.Tables[4];

                        // Adds an int column and a bool column to the program table before
                        // CheckApplicability and the row filter use it; the bool is filled from
                        // each program's XML below. The settings table gains its own bool flag,
                        // which stays empty unless the code check below sets it true.
                        DataColumn column = new DataColumn(StringTable.Get(143283842), typeof(int));
                        dtProgram.Columns.Add(column);
                        dtProgram.Columns.Add(new DataColumn(StringTable.Get(146578278), typeof(bool)));
                        dtAttendanceProcSettings.Columns.Add(new DataColumn(StringTable.Get(143329985), typeof(bool)));

                        // Rows[0] is read inside the day loop, so with no settings row the method
                        // returns an error here, before the existing summary is deleted.
                        if (dtAttendanceProcSettings.Rows.Count > 0)
                        {
                            // The settings code is lowercased and searched for either of two
                            // substrings. A match sets the flag that, for the whole run, sends
                            // every row to the second buffer and reads the value from the
                            // alternate column.
                            if (ValueConverter.Str(dtAttendanceProcSettings.Rows[0][StringTable.Get(143366534)]).ToLower().Contains(StringTable.Get(143008242)) ||
                                ValueConverter.Str(dtAttendanceProcSettings.Rows[0][StringTable.Get(143366534)]).ToLower().Contains(StringTable.Get(146628963)))
                            {
                                dtAttendanceProcSettings.Rows[0][StringTable.Get(143329985)] = true;
                            }
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.Get(143364489);
                            return;
                        }

                        // For each program, the body column holds XML. The first attribute of the
                        // first element with the given tag name is read as an integer; exactly 1
                        // marks the program selected, and any other value marks it not selected.
                        // LoadXml throws on malformed text, and a body without that element fails
                        // when Attributes is read from the null item.
                        for (int program = 0; program < dtProgram.Rows.Count; program++)
                        {
                            string body = ValueConverter.Str(dtProgram.Rows[program][StringTable.Get(143277298)]);
                            XmlDocument xmlDoc = new XmlDocument();
                            // Clearing XmlResolver keeps LoadXml from fetching external DTDs or
                            // entities that the stored body might reference.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.LoadXml(body);
                            int Value = ValueConverter.Int(xmlDoc.GetElementsByTagName(StringTable.Get(143008497)).Item(0).Attributes[0].Value);
                            if (Value == 1)
                            {
                                dtProgram.Rows[program][StringTable.Get(146578278)] = true;
                            }
                            else
                            {
                                dtProgram.Rows[program][StringTable.Get(146578278)] = false;
                            }
                        }

                        #region - Delete Existing Attendance Summary -
                        {
                            string query = String.Empty;
                            // The delete text combines the company ID with three integer values
                            // from Hash, each passed through ValueConverter.Int. It is then
                            // extended with further statements joined by the sqlPlus separator, so
                            // one DeleteData call runs them all.
                            query = StringTable.Get(146628984) + Users.CompanyID +
                                    StringTable.Get(143121611) + ValueConverter.Int(Hash[StringTable.Get(143008580)]) +
                                    StringTable.Get(146628672) + ValueConverter.Int(Hash[StringTable.Get(143168031)]) +
                                    StringTable.Get(146628624) + ValueConverter.Int(Hash[StringTable.Get(142957378)]) + StringTable.Get(146628809);
                            query += EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus;
                            query += StringTable.Get(146632420);
                            query += StringTable.Get(146631782);
                            query += StringTable.Get(146631761);
                            query += EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus;
                            query += StringTable.Get(146631739);

                            // The query text reaches the DAO through this Hash entry and is
                            // blanked right after, so later DAO calls sharing Hash do not see it
                            // again. The delete is a separate call that runs before any insert. An
                            // insert error further down therefore returns with the earlier rows
                            // already removed.
                            Hash[StringTable.Get(142935523)] = query;
                            DataSource = iDao.DeleteData(Hash, out ExcMessage);
                            Hash[StringTable.Get(142935523)] = string.Empty;
                            // ExcMessage carries the DAO's error text. Anything other than empty
                            // aborts with that text as Message before any new rows are built.
                            if (ExcMessage == string.Empty)
                            {
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = ExcMessage;
                                return;
                            }
                        }
                        #endregion

                        // FindRows in the day loop searches on the view's sort key. This sort
                        // column is the same key read from each work-day row, so each lookup
                        // returns that day's attendance rows; without Sort, FindRows throws.
                        dtEmpAttendanceData.DefaultView.Sort = StringTable.Get(143284824);

                        // Rows are accumulated as text in two buffers, one per statement head
                        // (QueryPresent or QueryLeave), and sent in batches rather than one DAO
                        // call per row. IsSelected is recomputed for every work day.
                        StringBuilder sbPresent = new StringBuilder();
                        StringBuilder sbLeave = new StringBuilder();
                        string QueryPresent = StringTable.Get(146631665);
                        string QueryLeave = StringTable.Get(146631175);
                        bool IsSelected = false;

                        // For every work-day row, CheckApplicability receives the program table
                        // and the day row, then the row filter narrows the program view. The first
                        // visible program's bool decides IsSelected, which is false when no
                        // program survives the filter.
                        for (int i = 0; i < dtWrkDays.Rows.Count; i++)
                        {
                            EasyPay.Core.UtilityRights.CheckApplicability(dtProgram, dtApplicability, StringTable.Get(143008280), dtWrkDays.Rows[i]);
                            dtProgram.DefaultView.RowFilter = StringTable.Get(143367190);

                            if (dtProgram.DefaultView.Count > 0)
                            {
                                IsSelected = ValueConverter.Bool(dtProgram.DefaultView[0][StringTable.Get(146578278)]);
                            }
                            else
                            {
                                IsSelected = false;
                            }

                            // Gets the attendance rows matching that day's key. An empty array
                            // simply adds nothing for the day.
                            DataRowView[] drv = dtEmpAttendanceData.DefaultView.FindRows(dtWrkDays.Rows[i][StringTable.Get(143284824)]);
                            for (int j = 0; j < drv.Length; j++)
                            {
                                double Value = 0;

                                // The first value column is used only when the program is selected
                                // and the settings flag is false; every other case uses the second
                                // column. Example: IsSelected true with the flag false reads the
                                // first column, while IsSelected true with the flag true reads the
                                // second.
                                if (IsSelected && !ValueConverter.Bool(dtAttendanceProcSettings.Rows[0][StringTable.Get(143329985)]))
                                {
                                    Value = ValueConverter.Dbl(drv[j][StringTable.Get(146630990)]);
                                }
                                else
                                {
                                    Value = ValueConverter.Dbl(drv[j][StringTable.Get(146630965)]);
                                }

                                // The settings flag is fixed before this loop, so during one run
                                // every row goes into the same buffer: sbLeave when the flag is
                                // true, sbPresent otherwise. The two row formats differ in one
                                // work-day column and in the fragment placed before Value.
                                if (ValueConverter.Bool(dtAttendanceProcSettings.Rows[0][StringTable.Get(143329985)]))
                                {
                                    sbLeave.Append(StringTable.Get(145319147) + Users.CompanyID + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143284824)]) + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143276770)]) + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143263059)]) + StringTable.Get(143174669) + ValueConverter.Int(dtAttendanceProcSettings.Rows[0][StringTable.Get(143339725)]) + StringTable.Get(142881890) + Value);
                                }
                                else
                                {
                                    sbPresent.Append(StringTable.Get(145319147) + Users.CompanyID + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143284824)]) + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143276770)]) + StringTable.Get(143288297) + ValueConverter.Int(dtWrkDays.Rows[i][StringTable.Get(143316781)]) + StringTable.Get(143174669) + ValueConverter.Int(dtAttendanceProcSettings.Rows[0][StringTable.Get(143339725)]) + StringTable.Get(142882362) + Value);
                                }
                            }

                            // A mid-loop flush happens only when the index is exactly 500, after
                            // 501 work-day rows have been processed. Rows from later days, or from
                            // a shorter list, wait for the final flush after the loop.
                            if (i == 500)
                            {
                                if (sbPresent.Length > 0 || sbLeave.Length > 0)
                                {
                                    if (sbPresent.Length > 0)
                                    {
                                        // Every appended row starts with the same separator
                                        // fragment, so removing the first six characters strips
                                        // the leading one. This depends on that fragment being
                                        // exactly six characters long.
                                        sbPresent.Remove(0, 6);
                                        Hash[StringTable.Get(142935523)] = QueryPresent + StringTable.Get(143288242) + sbPresent.ToString();
                                    }

                                    if (sbLeave.Length > 0)
                                    {
                                        sbLeave.Remove(0, 6);
                                        // The query entry is empty here unless the present block
                                        // was just written. With only leave rows, the text
                                        // therefore starts with the separator before QueryLeave.
                                        Hash[StringTable.Get(142935523)] = Hash[StringTable.Get(142935523)] + StringTable.Get(143288242) + QueryLeave + StringTable.Get(143288242) + sbLeave.ToString();
                                    }
                                    // Both buffers and the query entry are cleared after the call
                                    // so the next batch starts fresh. An error return stops the
                                    // loop, and the batch already inserted stays in place.
                                    iDao.InsertData(Hash, out ExcMessage);
                                    Hash[StringTable.Get(142935523)] = string.Empty;
                                    sbPresent.Length = 0;
                                    sbLeave.Length = 0;

                                    if (ExcMessage == string.Empty)
                                    {
                                        ResultType = Enums.Result.Success;
                                    }
                                    else
                                    {
                                        ResultType = Enums.Result.Error;
                                        Message = ExcMessage;
                                        return;
                                    }
                                }
                            }
                        }

                        // Final batch: sends whatever is left after the loop, built the same way
                        // as the mid-loop flush. With no work days or no matching attendance rows,
                        // both buffers are empty and no insert runs.
                        if (sbPresent.Length > 0 || sbLeave.Length > 0)
                        {
                            if (sbPresent.Length > 0)
                            {
                                sbPresent.Remove(0, 6);
                                Hash[StringTable.Get(142935523)] = QueryPresent + StringTable.Get(143288242) + sbPresent.ToString();
                            }

                            if (sbLeave.Length > 0)
                            {
                                sbLeave.Remove(0, 6);
                                Hash[StringTable.Get(142935523)] = ValueConverter.Str(Hash[StringTable.Get(142935523)]) + StringTable.Get(143288242) + QueryLeave + StringTable.Get(143288242) + sbLeave.ToString();
                            }

                            iDao.InsertData(Hash, out ExcMessage);
                            sbPresent.Length = 0;
                            sbLeave.Length = 0;

                            if (ExcMessage == string.Empty)
                            {
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = ExcMessage;
                                return;
                            }
                        }
                        // Reached only after the delete and every insert succeeded. The success
                        // message is set even when no rows were inserted.
                        ResultType = Enums.Result.Success;
                        Message = StringTable.Get(146630927);
                    }

                    #region - Attendance Summary for Month -
                    {
                        // This check is not an else of the block above. If that block finished
                        // without returning, this one still runs whenever the same entry matches
                        // this second string.
                        if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(142935497))
                        {
                            // Every input here comes from session values stored earlier under
                            // fixed keys, plus a string[,] grid in Hash. The casts throw if an
                            // entry holds a different type.
                            DataTable dtAttendance = (DataTable)SessionValue.GetSessionValue(StringTable.Get(146577627));
                            DataTable dtEmployee = (DataTable)SessionValue.GetSessionValue(StringTable.Get(146578614));
                            DataTable dtWrkDays = (DataTable)SessionValue.GetSessionValue(StringTable.Get(146577548));
                            HybridDictionary hdnConfig = (HybridDictionary)SessionValue.GetSessionValue(StringTable.Get(146578645));
                            DataTable dtShift = (DataTable)SessionValue.GetSessionValue(StringTable.Get(146578571));
                            DataTable dtProc = (DataTable)SessionValue.GetSessionValue(StringTable.Get(146630503));
                            string[,] Data = (string[,])Hash[StringTable.Get(143177181)];
                            // Each grid row either adds a new attendance row (column 6 equal to 1)
                            // or edits an existing one found by the id in column 7. New rows take
                            // the id from column 2 into two columns, the int from column 3, the
                            // float from column 4 and the date from column 1 into two date
                            // columns, and set both marker columns to 1. Edits change only the
                            // int, the float and the first marker.
                            for (int i = 0; i < Data.GetLength(0); i++)
                            {
                                if (ValueConverter.Int(Data[i, 6]) == 1)
                                {
                                    DataRow dr = dtAttendance.NewRow();
                                    dr[StringTable.Get(143285948)] = Users.CompanyID;
                                    dr[StringTable.Get(143267790)] = ValueConverter.Int(Data[i, 2]);
                                    dr[StringTable.Get(143284824)] = ValueConverter.Int(Data[i, 2]);
                                    dr[StringTable.Get(143341825)] = ValueConverter.Int(Data[i, 3]);
                                    dr[StringTable.Get(143341848)] = ValueConverter.Flt(Data[i, 4]);
                                    dr[StringTable.Get(143284927)] = ValueConverter.Date(Data[i, 1]);
                                    dr[StringTable.Get(143341870)] = ValueConverter.Date(Data[i, 1]);
                                    dr[StringTable.Get(146577968)] = 1;
                                    dr[StringTable.Get(146577731)] = 1;
                                    dtAttendance.Rows.Add(dr);
                                }
                                else
                                {
                                    // Select returns the rows matching the id, and Row[0] throws
                                    // when none match. Every non-new grid row must therefore refer
                                    // to a row already in dtAttendance.
                                    DataRow[] Row = dtAttendance.Select(StringTable.Get(146631128) + ValueConverter.Int(Data[i, 7]));
                                    Row[0][StringTable.Get(143341825)] = ValueConverter.Int(Data[i, 3]);
                                    Row[0][StringTable.Get(143341848)] = ValueConverter.Flt(Data[i, 4]);
                                    Row[0][StringTable.Get(146577968)] = 1;
                                }
                            }

                            // Progress is published under a signature from ProcessAttendanceMonth.
                            // It starts at zeros, and the same progStatus object goes to
                            // PrepareAttendanceSummaryForMonth. Afterwards it is forced to 100 on
                            // both the error and the success path, so anything reading the
                            // signature sees completion either way.
                            string signature = EasyPay.Core.ProcessAttendanceMonth.GetSignature();
                            EntityProgStatus progStatus = new EntityProgStatus();
                            progStatus.Count = 0;
                            progStatus.CurrentPosition = 0;
                            progStatus.Name = string.Empty;
                            progStatus.Status = 0;
                            ProgressInfo.SetEntityStatus(signature, progStatus);

                            // A non-empty return string means the summary failed. Its text is not
                            // copied into Message; Message gets a fixed error string instead.
                            ExcMessage = AttendanceProcess.PrepareAttendanceSummaryForMonth(dtAttendance, dtWrkDays, dtEmployee, hdnConfig, dtShift, signature, progStatus, dtProc);

                            // DataSource is set to 1 while the result is checked, and both
                            // outcomes end with it at 0.
                            DataSource = 1;
                            ResultType = Enums.Result.Success;
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                progStatus.Status = 100;
                                progStatus.CurrentPosition = progStatus.Count = 100;
                                ProgressInfo.SetEntityStatus(signature, progStatus);
                                DataSource = 0;
                                Message = StringTable.Get(143364489);
                                ResultType = Enums.Result.Error;
                                return;
                            }

                            progStatus.Status = 100;
                            progStatus.CurrentPosition = progStatus.Count = 100;
                            ProgressInfo.SetEntityStatus(signature, progStatus);
                            DataSource = 0;
                            Message = StringTable.Get(146631094);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    #endregion
                }
            }
        }

        #region - Access Handlers -
        /// <summary>
        /// Applies the same HybridDictionary and gate checks as Process, then dispatches on the
        /// same action entry. The first actions hand back DAO results or session values and return
        /// at once, reporting Success whatever text the DAO leaves in ExcMessage.
        /// </summary>
        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;

                if (ValueConverter.Str(Hash[StringTable.Get(143273004)]) == StringTable.Get(143281673))
                {
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.Get(146629253));

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(143377364))
                    {
                        // Returns the whole DataSet for this action; the other DAO-backed actions
                        // below return SelectData's result, with Hash passed unchanged.
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(142875847))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(143121820))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(146631061))
                    {
                        // These two actions return values saved in session by earlier steps,
                        // without calling the DAO.
                        DataSource = SessionValue.GetSessionValue(StringTable.Get(146577609));
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(146630781))
                    {
                        DataSource = SessionValue.GetSessionValue(StringTable.Get(146577588));
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(142943771))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    // Goes through a date range per employee and per day, comparing stored
                    // attendance with the employee's code. It appends SQL fragments to Query and
                    // records some days in two in-memory tables instead. A null DataSet skips
                    // straight to the error check at the end.
                    if (ValueConverter.Str(Hash[StringTable.Get(143289925)]) == StringTable.Get(142949672))
                    {
                        DataSet ds = iDao.SelectDataSet(Hash, out ExcMessage);
                        string Query = string.Empty;

                        if (ds != null)
                        {
                            // Six tables are expected from the DAO in this order.
                            DataTable dtAttendanceData = ds.Tables[0];
                            DataTable dtEmployee = ds.Tables[1];
                            DataTable dtLeaveAttendance = ds.Tables[2];
                            DataTable dtProgram = ds.Tables[3];
                            DataTable dtApplicability = ds.Tables[4];
                            DataTable dtTmp = ds.Tables[5];

                            // Prepares the program table exactly as Process does: adds the two
                            // extra columns, then lets each program's XML attribute set the bool.
                            DataColumn column = new DataColumn(StringTable.Get(143283842), typeof(int));
                            dtProgram.Columns.Add(column);
                            dtProgram.Columns.Add(new DataColumn(StringTable.Get(146578278), typeof(bool)));

                            for (int i = 0; i < dtProgram.Rows.Count; i++)
                            {
                                string Body = ValueConverter.Str(dtProgram.Rows[i][StringTable.Get(143277298)]);
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.XmlResolver = null;
                                xmlDoc.LoadXml(Body);
                                int Value = ValueConverter.Int(xmlDoc.GetElementsByTagName(StringTable.Get(143008497)).Item(0).Attributes[0].Value);
                                if (Value == 1)
                                {
                                    dtProgram.Rows[i][StringTable.Get(146578278)] = true;
                                }
                                else
                                {
                                    dtProgram.Rows[i][StringTable.Get(146578278)] = false;
                                }
                            }

                            // LeaveAttendance becomes one string holding every code from
                            // dtLeaveAttendance, each preceded by one fragment and followed by
                            // another, with the final character dropped. The gap check further
                            // down searches it with a code wrapped in the leading fragment on both
                            // sides. With no rows, it stays empty and that search never matches.
                            string LeaveAttendance = string.Empty;

                            for (int i = 0; i < dtLeaveAttendance.Rows.Count; i++)
                            {
                                LeaveAttendance = LeaveAttendance + StringTable.Get(143288107) + ValueConverter.Str(dtLeaveAttendance.Rows[i][StringTable.Get(143366534)]) + StringTable.Get(143282923);
                            }
                            if (LeaveAttendance.Length > 0)
                            {
                                LeaveAttendance = LeaveAttendance.Substring(0, LeaveAttendance.Length - 1);
                            }

                            // dtAttendance receives copies of stored rows that differ from the
                            // expected code or value and are not covered by the leave list. It is
                            // parked in session together with dtLeaveConversion and Query.
                            DataTable dtAttendance = new DataTable();
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143566458), typeof(DateTime)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(145181925), typeof(Int32)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143282392), typeof(string)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143282357), typeof(string)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143332684), typeof(Int32)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(146578529), typeof(string)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(146578466), typeof(string)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143328477), typeof(string)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(146630741), typeof(float)));
                            dtAttendance.Columns.Add(new DataColumn(StringTable.Get(143341848), typeof(float)));

                            // dtLeaveConversion gets a row for a day when the employee's code maps
                            // to another code and no stored row of that mapped code exists for the
                            // day.
                            DataTable dtLeaveConversion = new DataTable();
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(145645984), typeof(Int32)));
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(143566458), typeof(DateTime)));
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(143279323), typeof(string)));
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(143282357), typeof(string)));
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(143282392), typeof(string)));
                            dtLeaveConversion.Columns.Add(new DataColumn(StringTable.Get(143279899), typeof(string)));

                            // For each employee, stD and enD come from the employee's own dates
                            // and may be narrowed to range bounds held on the same row. Three
                            // flags decide which boundary days count as half days.
                            for (int iEmployee = 0; iEmployee < dtEmployee.Rows.Count; iEmployee++)
                            {
                                bool nonEffFirst = false;
                                bool nonEff = false;
                                bool nonEff2 = false;

                                DateTime stD = ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143308892)]);

                                // The first two flags share one leading column combined with
                                // different second columns, and both halve only the first day.
                                // nonEff2 uses another pair and halves only the last day.
                                if (ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143332581)]) && ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143387208)]))
                                {
                                    nonEffFirst = true;
                                }
                                if (ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143332581)]) && ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143387168)]))
                                {
                                    nonEff = true;
                                }
                                if (ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143332598)]) && ValueConverter.Bool(dtEmployee.Rows[iEmployee][StringTable.Get(143387195)]))
                                {
                                    nonEff2 = true;
                                }

                                DateTime enD = ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143308811)]);
                                // When the employee's start is before the range start, the start
                                // moves to the range start and both start flags are cleared,
                                // because the first processed day is then not the employee's own
                                // start. The end is clamped the same way and clears nonEff2.
                                if (stD < ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143316760)]))
                                {
                                    stD = ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143316760)]);
                                    nonEffFirst = nonEff = false;
                                }
                                if (enD > ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143316976)]))
                                {
                                    enD = ValueConverter.Date(dtEmployee.Rows[iEmployee][StringTable.Get(143316976)]);
                                    nonEff2 = false;
                                }

                                // EmpID is used in every date and employee filter and in every
                                // Query fragment for this employee.
                                int EmpID = ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143267790)]);
                                int d = 0;
                                // Dates are inclusive: Days counts whole days between the two, so
                                // a start on the 3rd and an end on the 5th gives Days 2 and d
                                // values 0, 1 and 2. If enD is before stD, Days is negative and no
                                // day runs.
                                while (d <= enD.Subtract(stD).Days)
                                {
                                    DateTime d1 = stD.AddDays(d);
                                    // dValue is the day's expected amount. It is 1, or 0.5 on the
                                    // first day when nonEffFirst or nonEff is set, or on the last
                                    // day when nonEff2 is set. When stD equals enD, both checks
                                    // test the same day and the result is still 0.5.
                                    float dValue = 1f;
                                    if (d1 == stD)
                                    {
                                        if (nonEffFirst || nonEff)
                                        {
                                            dValue = 0.5f;
                                        }
                                    }
                                    if (d1 == enD)
                                    {
                                        if (nonEff2)
                                        {
                                            dValue = 0.5f;
                                        }
                                    }
                                    // Applicability is checked again for every day with the same
                                    // employee row; its result matters only through the filtered
                                    // program view below.
                                    EasyPay.Core.UtilityRights.CheckApplicability(dtProgram, dtApplicability, StringTable.Get(143008280), dtEmployee.Rows[iEmployee]);
                                    dtProgram.DefaultView.RowFilter = StringTable.Get(143367190);

                                    // When the program applies and dtTmp holds a row for this date
                                    // and employee whose code is one of two values, the day is
                                    // skipped entirely. d is incremented here because the normal
                                    // increment sits at the end of the loop body; without it the
                                    // while loop would repeat the same day forever.
                                    if (dtProgram.DefaultView.Count > 0 && ValueConverter.Bool(dtProgram.DefaultView[0][StringTable.Get(146578278)]))
                                    {
                                        dtTmp.DefaultView.RowFilter = StringTable.Get(146578221) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID;
                                        if (dtTmp.DefaultView.Count > 0 && (ValueConverter.Str(dtTmp.DefaultView[0][StringTable.Get(143366534)]) == StringTable.Get(143366463) || ValueConverter.Str(dtTmp.DefaultView[0][StringTable.Get(143366534)]) == StringTable.Get(143366594)))
                                        {
                                            d++;
                                            continue;
                                        }
                                    }

                                    // This filter on dtAttendanceData's default view is what the
                                    // gap branch below relies on through DefaultView.Count. The
                                    // mapped-code branch replaces it, because dv is that same view
                                    // object.
                                    dtAttendanceData.DefaultView.RowFilter = StringTable.Get(146578221) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID;
                                    // index is reset every day, and the mapping dictionary below
                                    // holds one entry, so the row number written to
                                    // dtLeaveConversion is always 1.
                                    int index = 0;

                                    // The employee's code is read through
                                    // dtEmployee.DefaultView[iEmployee] here but through
                                    // Rows[iEmployee] in other places. The two point at the same
                                    // row only while the employee view has no sort or filter, and
                                    // none is set in this method. Branches are tried in order: two
                                    // mapped codes, one exact code, codes containing a substring,
                                    // stored rows for the day, then a day with none.
                                    if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == StringTable.Get(143165508) || ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == StringTable.Get(143165523))
                                    {
                                        // htt holds the single pair for the employee's code,
                                        // mapping it to the code looked for in stored attendance.
                                        // The key test in the foreach therefore always matches
                                        // that one entry.
                                        HybridDictionary htt = new HybridDictionary();

                                        if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == StringTable.Get(143165508))
                                        {
                                            htt.Add(StringTable.Get(143165508), StringTable.Get(144850004));
                                        }
                                        else if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == StringTable.Get(143165523))
                                        {
                                            htt.Add(StringTable.Get(143165523), StringTable.Get(144849987));
                                        }
                                        foreach (DictionaryEntry item in htt)
                                        {
                                            if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == ValueConverter.Str(item.Key))
                                            {
                                                DataView dv = dtAttendanceData.DefaultView;
                                                dv.RowFilter = StringTable.Get(146578221) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID + StringTable.Get(146630692) + ValueConverter.Str(item.Value) + StringTable.Get(143288107);

                                                // When no stored row of the mapped code exists that
                                                // day, a dtLeaveConversion row is recorded and one
                                                // fragment is appended to Query. Otherwise Query
                                                // receives a longer set of fragments built from the
                                                // employee's columns, the company ID, EmpID and the
                                                // date twice.
                                                if (dv.Count == 0)
                                                {
                                                    DataRow drNew = dtLeaveConversion.NewRow();
                                                    drNew[StringTable.Get(145645984)] = index = index + 1;
                                                    drNew[StringTable.Get(143566458)] = d1;
                                                    drNew[StringTable.Get(143282357)] = ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143282357)]);
                                                    drNew[StringTable.Get(143282392)] = ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143282392)]);
                                                    drNew[StringTable.Get(143279323)] = ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143284330)]);
                                                    drNew[StringTable.Get(143279899)] = StringTable.Get(146577420);
                                                    dtLeaveConversion.Rows.Add(drNew);

                                                    Query = Query + StringTable.Get(146630663) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID + StringTable.Get(146630855) + ValueConverter.Int(dtEmployee.DefaultView[iEmployee][StringTable.Get(143341825)]);
                                                }
                                                else
                                                {
                                                    Query = Query + StringTable.Get(143128552) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143341825)]) + StringTable.Get(146630822) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID + StringTable.Get(146630855) + ValueConverter.Int(dtEmployee.DefaultView[iEmployee][StringTable.Get(143341825)]);
                                                    Query += StringTable.Get(146630815);
                                                    Query += StringTable.Get(146634545);
                                                    Query = Query + StringTable.Get(143213262) + Users.CompanyID + StringTable.Get(143288297) + EmpID + StringTable.Get(143282692) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143287773) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143282923) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(146634646);
                                                    Query += StringTable.Get(146634340);
                                                }
                                            }
                                        }
                                    }
                                    else if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]) == StringTable.Get(146634347))
                                    {
                                        // For this exact code, the amount written is the float
                                        // from the employee row rather than dValue, so the
                                        // half-day flags do not affect it.
                                        Query = Query + StringTable.Get(143128552) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143341825)]) + StringTable.Get(143055310) + ValueConverter.Flt(dtEmployee.DefaultView[iEmployee][StringTable.Get(143330184)]) + StringTable.Get(146634360) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID + StringTable.Get(146630855) + ValueConverter.Int(dtEmployee.DefaultView[iEmployee][StringTable.Get(143341825)]);
                                        Query += StringTable.Get(146630815);
                                        Query += StringTable.Get(146634545);
                                        Query = Query + StringTable.Get(143213262) + Users.CompanyID + StringTable.Get(143288297) + EmpID + StringTable.Get(143282692) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143287773) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143282923) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(143288297) + ValueConverter.Flt(dtEmployee.DefaultView[iEmployee][StringTable.Get(143330184)]) + StringTable.Get(142935291);
                                        Query += StringTable.Get(146634340);
                                    }
                                    else if (ValueConverter.Str(dtEmployee.DefaultView[iEmployee][StringTable.Get(143366534)]).IndexOf(StringTable.Get(143008242), 0, StringComparison.InvariantCultureIgnoreCase) > -1)
                                    {
                                        // Codes containing the substring (case-insensitively) use
                                        // dValue instead, so a half-day start or end writes 0.5
                                        // here.
                                        Query = Query + StringTable.Get(143128552) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143341825)]) + StringTable.Get(143055310) + dValue + StringTable.Get(146634360) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143309493) + EmpID + StringTable.Get(146630855) + ValueConverter.Int(dtEmployee.DefaultView[iEmployee][StringTable.Get(143341825)]);
                                        Query += StringTable.Get(146630815);
                                        Query += StringTable.Get(146634545);
                                        Query = Query + StringTable.Get(143213262) + Users.CompanyID + StringTable.Get(143288297) + EmpID + StringTable.Get(143282692) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143287773) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143282923) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(143288297) + dValue + StringTable.Get(142935291);
                                        Query += StringTable.Get(146634340);
                                    }
                                    else if (dtAttendanceData.DefaultView.Count > 0)
                                    {
                                        for (int iPresentInGap = 0; iPresentInGap < dtAttendanceData.DefaultView.Count; iPresentInGap++)
                                        {
                                            string code = ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143366534)]);
                                            // Stored rows whose code is in the fixed exclusion
                                            // set, or contains the substring, are ignored. Any
                                            // other row counts as different when its code differs
                                            // from the employee's code, or when its value times
                                            // its factor is not exactly dValue. Example: 0.5 times
                                            // 2 equals 1, which matches a full day but not a half
                                            // day of 0.5.
                                            if (!(code == StringTable.Get(143165508)) && !(code == StringTable.Get(143165523)) && !(code == StringTable.Get(143166900)) && !(code == StringTable.Get(144850004)) && !(code == StringTable.Get(143165899)) && !(code == StringTable.Get(144849987)) && !(code == StringTable.Get(143165916)) && !(code == StringTable.Get(143166905)) && !(code == StringTable.Get(146634347)) && code.IndexOf(StringTable.Get(143008242), 0, StringComparison.InvariantCultureIgnoreCase) <= -1)
                                            {
                                                if (!(code == ValueConverter.Str(dtEmployee.Rows[iEmployee][StringTable.Get(143366534)])) ||
                                                   ValueConverter.Flt(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143341848)]) * ValueConverter.Flt(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143376944)]) != dValue)
                                                {
                                                    // Differing rows whose code appears in the leave
                                                    // list get Query fragments built from dValue and the
                                                    // stored row's id. All other differing rows are
                                                    // copied into dtAttendance instead.
                                                    if (LeaveAttendance.Contains(StringTable.Get(143288107) + code + StringTable.Get(143288107)))
                                                    {
                                                        Query = Query + StringTable.Get(143128552) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(143055310) + dValue + StringTable.Get(142935462) + ValueConverter.Int(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(145181925)]) + StringTable.Get(143290841);
                                                        Query += StringTable.Get(146634279);
                                                        Query += StringTable.Get(146634545);
                                                        Query = Query + StringTable.Get(143213262) + Users.CompanyID + StringTable.Get(143288297) + EmpID + StringTable.Get(143282692) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143287773) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143282923) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(143288297) + dValue + StringTable.Get(142935291);
                                                        Query += StringTable.Get(146634340);
                                                    }
                                                    else
                                                    {
                                                        DataRow drDef = dtAttendance.NewRow();
                                                        drDef[StringTable.Get(143566458)] = d1;
                                                        drDef[StringTable.Get(145181925)] = ValueConverter.Int(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(145181925)]);
                                                        drDef[StringTable.Get(143282392)] = ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143282392)]);
                                                        // One string column joins three stored parts with
                                                        // the same separator used between statements.
                                                        drDef[StringTable.Get(143282357)] = ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143272726)]) + StringTable.Get(143288242) + ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143272730)]) + StringTable.Get(143288242) + ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143272942)]);
                                                        drDef[StringTable.Get(146578529)] = ValueConverter.Str(dtEmployee.Rows[iEmployee][StringTable.Get(143284330)]);
                                                        drDef[StringTable.Get(146578466)] = ValueConverter.Str(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143284330)]);
                                                        drDef[StringTable.Get(143332684)] = EmpID;
                                                        drDef[StringTable.Get(146630741)] = dValue;
                                                        // The stored value times its factor is kept next to
                                                        // dValue in the row, so both the recorded and the
                                                        // expected amounts travel to session together.
                                                        drDef[StringTable.Get(143341848)] = ValueConverter.Flt(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143341848)]) * ValueConverter.Flt(dtAttendanceData.DefaultView[iPresentInGap][StringTable.Get(143376944)]);
                                                        drDef[StringTable.Get(143328477)] = d1.ToString(AppManager.DbDateFormat);
                                                        dtAttendance.Rows.Add(drDef);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Query += StringTable.Get(146634545);
                                        Query = Query + StringTable.Get(146634493) + Users.CompanyID + StringTable.Get(143288297) + EmpID + StringTable.Get(143282692) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143287773) + d1.ToString(AppManager.DbDateFormat) + StringTable.Get(143282923) + ValueConverter.Int(dtEmployee.Rows[iEmployee][StringTable.Get(143339725)]) + StringTable.Get(143288297) + dValue + StringTable.Get(142935291);
                                    }

                                    d++;
                                }
                            }

                            // If either in-memory table has rows, both tables and the whole Query
                            // are parked in session under fixed keys, Query is not executed, and
                            // DataSource becomes 1. Otherwise DataSource is 0, and the Hash mode
                            // entry decides the next step. One mode value runs Query now; another
                            // only sets a message.
                            if (dtAttendance.Rows.Count > 0 || dtLeaveConversion.Rows.Count > 0)
                            {
                                SessionValue.SetSessionValue(StringTable.Get(146634434), dtAttendance);
                                SessionValue.SetSessionValue(StringTable.Get(146634404), dtLeaveConversion);
                                SessionValue.SetSessionValue(StringTable.Get(146634418), Query);
                                ResultType = Enums.Result.Success;
                                DataSource = 1;
                            }
                            else
                            {
                                DataSource = 0;

                                if (ValueConverter.Str(Hash[StringTable.Get(146634389)]) == StringTable.Get(143301448))
                                {
                                    // A fresh dictionary carries its own action entry and the
                                    // Query text to UpdateData. The call is made only when Query
                                    // is not empty.
                                    HybridDictionary ht = new HybridDictionary();
                                    ht[StringTable.Get(143289925)] = StringTable.Get(142935541);
                                    ht[StringTable.Get(143282900)] = Query;
                                    if (Query != string.Empty)
                                    {
                                        iDao.UpdateData(ht, out ExcMessage);
                                    }
                                }
                                else if (ValueConverter.Str(Hash[StringTable.Get(146634389)]) == StringTable.Get(143338276))
                                {
                                    Message = StringTable.Get(146634087);
                                }

                                ResultType = Enums.Result.Success;
                            }
                        }
                        // Any DAO error text from the select or the update turns the result into
                        // an error with a fixed message, overriding the Success set above. When ds
                        // was null and no error text came back, ResultType keeps whatever value it
                        // already had.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.Get(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
