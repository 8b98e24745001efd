/*
 * Turns a HybridDictionary of request values into DAO calls for salary-process expense data and
 * reports the outcome through ResultType, Message and ExcMessage. Save, Create and Update all
 * funnel into DoCRUD, which differs by CRUD mode only in the success message chosen. Load's first
 * branch builds a grid table from a four-table DataSet and stores it in the session. DoCRUD later
 * reads that same session table, merges it with a second lookup through
 * SalaryProcessExpensesGrid.ReadData, and passes the result to UpdateData, so a save works on
 * whatever grid Load last stored.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Utils;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly, so Save, Create, Update and Load are reachable only through an
    /// IModel reference, not through the class type.
    /// </summary>
    public class M_SalaryProcess_Expenses : ModelBase, IModel
    {
        public M_SalaryProcess_Expenses()
        {

        }
        
        /// <summary>
        /// Save passes OverWrite, and DoCRUD tests only for Save mode, so this path and Update end
        /// with the same success message.
        /// </summary>
        void IModel.Save(object c)
        {
            DoCRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            DoCRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            DoCRUD(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Does nothing at all, leaving ResultType and Message as they were, unless c is a
        /// HybridDictionary and its gate key holds the expected resolved value.
        /// </summary>
        void DoCRUD(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                string excMsg = string.Empty;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created by name through ObjectFactory. Load resolves the same
                    // name, so both methods work against the same DAO type.
                    DAO.IDao p = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146587638));

                    HybridDictionary h = new HybridDictionary();
                    // This lookup uses a fresh dictionary holding only the mode entry, so none of
                    // the request's own values reach it. The mode value is the same one Load's
                    // second branch accepts for returning SelectDataSet directly.
                    h[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144707071);

                    // If the lookup reports an error, the method returns here before the session
                    // grid is read or anything is written.
                    DataSet BACPIDDs = p.SelectDataSet(h, out excMsg);
                    if (!ValueConverter.IsEmpty(excMsg))
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = excMsg;
                        return;
                    }
                    // Starts as an empty table so ReadData gets a table rather than null when
                    // SelectDataSet returns no DataSet.
                    DataTable BACPIDTable = new DataTable();
                    DataTable ExpenseHeadTable = null;
                    if (BACPIDDs != null)
                    {
                        BACPIDTable = BACPIDDs.Tables[0];
                    }

                    //Grid to save Expense arrears data
                    ExpenseHeadTable = (DataTable)SessionValue.GetSessionValue(StringTable.ResolveString(145905755));

                    // The merged grid is stored back into Hash under its own key so that it
                    // travels with the rest of the request into UpdateData.
                    this.Hash[StringTable.ResolveString(143177181)] = SalaryProcessExpensesGrid.ReadData(ExpenseHeadTable, BACPIDTable);

                    // The whole Hash goes to UpdateData, including the merged grid. This call
                    // overwrites excMsg, so its message decides success or failure.
                    p.UpdateData(Hash, out excMsg);
                    // Success is decided only by the message UpdateData writes. The earlier
                    // lookup's message has already been replaced by that call.
                    if (ValueConverter.IsEmpty(excMsg))
                    {
                        this.ResultType = Enums.Result.Success;
                        // Only Save mode, which comes from Create, gets the first message.
                        // OverWrite, from Save, and Update both get the second.
                        this.Message = (e == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        this.ExcMessage = string.Empty;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = excMsg;
                    }

                }
            }
        }
    

        /// <summary>
        /// Uses the same type and gate-key check as DoCRUD, then branches on the mode key. Only the
        /// first branch builds a grid. The other three return data as-is. A single error check at
        /// the end covers every branch.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao p = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146587638));
                    // Grid-building branch. It rebuilds from the database or reuses the table
                    // already held in the session.
                    if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144703649))
                    {
                        // Rebuilds when the flag is false or the second key has the tested value.
                        // Otherwise, for example with the flag true and a different key value, the
                        // cached session table is returned with no DAO call.
                        if (!ValueConverter.Bool(this.Hash[StringTable.ResolveString(145905727)]) || ValueConverter.Str(Hash[StringTable.ResolveString(143147803)]) == StringTable.ResolveString(143289167))
                        {
                            // ExcMessage is filled directly by the DAO. If the DataSet is null,
                            // the method returns before ResultType or Message is set and before
                            // the final error check runs.
                            DataSet ds = p.SelectDataSet(this.Hash, out ExcMessage);
                            if (ds == null)
                            {
                                return;
                            }

                            DataTable tmp = new DataTable();

                            // The four tables are found by name. expenseHeads defines one column
                            // pair per head, expenseFHeads supplies the grid rows and extra
                            // columns, and the two amount tables supply the per-row, per-head
                            // figures.
                            DataTable expenseHeads = ds.Tables[StringTable.ResolveString(144710864)];
                            DataTable expenseFHeads = ds.Tables[StringTable.ResolveString(143367236)];
                            DataTable arrDueAmount = ds.Tables[StringTable.ResolveString(144710788)];
                            DataTable currDueAmount = ds.Tables[StringTable.ResolveString(144710828)];

                            //Adding expense Heads and arrears columns in the grid
                            foreach (DataRow row in expenseHeads.Rows)
                            {
                                // Head columns are named in lower case. The writes at the end of
                                // the row loop use the unlowered name and depend on
                                // DataColumnCollection finding names case-insensitively.
                                DataColumn cl = new DataColumn(ValueConverter.Str(row[StringTable.ResolveString(143139133)]).ToLower(), typeof(string));
                                tmp.Columns.Add(cl);

                                // The second column of each pair is the lowered head name plus a
                                // fixed resolved suffix. It holds the second amount. For a head
                                // named X, the columns are x and x plus that suffix.
                                DataColumn clm = new DataColumn(ValueConverter.Str(row[StringTable.ResolveString(143139133)]).ToLower() + StringTable.ResolveString(146587605), typeof(string));
                                tmp.Columns.Add(clm);
                            }
                            //Adding filter columns
                            foreach (DataColumn dcolmn in expenseFHeads.Columns)
                            {
                                // Filter columns whose names already exist, such as one matching a
                                // head column, are skipped. Adding a duplicate name would throw
                                // DuplicateNameException. Every added column is string-typed.
                                if (!tmp.Columns.Contains(dcolmn.ColumnName))
                                {
                                    DataColumn newcol = new DataColumn(dcolmn.ColumnName, typeof(string));
                                    tmp.Columns.Add(newcol);
                                }
                            }

                            //Adding isPayslip column
                            DataColumn ispayslip = new DataColumn(StringTable.ResolveString(146666527), typeof(bool));
                            // The only bool column in the grid. Each new row sets it to false.
                            tmp.Columns.Add(ispayslip);
                                           
                            int i;
                            DataRow newRow;
                            
                            // Builds one grid row for each expenseFHeads row, copying nine
                            // identifying fields. The third of these fields also drives the amount
                            // filters and becomes the primary key.
                            for (i = 0; i < expenseFHeads.Rows.Count; i++)
                            {
                                double headAmt;
                                double headArrAmt;

                                newRow = tmp.NewRow();
                                newRow[StringTable.ResolveString(143310462)] = expenseFHeads.Rows[i][StringTable.ResolveString(143310462)];

                                newRow[StringTable.ResolveString(143316781)] = expenseFHeads.Rows[i][StringTable.ResolveString(143316781)];
                                newRow[StringTable.ResolveString(143284824)] = expenseFHeads.Rows[i][StringTable.ResolveString(143284824)];
                                newRow[StringTable.ResolveString(143282357)] = expenseFHeads.Rows[i][StringTable.ResolveString(143282357)];
                                newRow[StringTable.ResolveString(143307163)] = expenseFHeads.Rows[i][StringTable.ResolveString(143307163)];
                                newRow[StringTable.ResolveString(143306828)] = expenseFHeads.Rows[i][StringTable.ResolveString(143306828)];
                                newRow[StringTable.ResolveString(143307197)] = expenseFHeads.Rows[i][StringTable.ResolveString(143307197)];
                                newRow[StringTable.ResolveString(143307181)] = expenseFHeads.Rows[i][StringTable.ResolveString(143307181)];
                                newRow[StringTable.ResolveString(143282392)] = expenseFHeads.Rows[i][StringTable.ResolveString(143282392)];
                                newRow[StringTable.ResolveString(146666527)] = false;

                                // For each head, picks which amount table to read and writes both
                                // amounts into that head's column pair.
                                for (int j = 0; j < expenseHeads.Rows.Count; j++)
                                {
                                    // Reset for each head so that a head with no matching amount
                                    // row, or a mode matching no branch, is written as 0.
                                    headAmt = 0;
                                    headArrAmt = 0;
                                    // Table choice, traced. If the mode key holds the first value
                                    // and the second key, lower-cased, equals the tested text, a
                                    // per-head flag of 1 reads the arrears table and anything else
                                    // reads the current table. If instead that key's integer
                                    // equals the head's id, the arrears table is read and all
                                    // other heads use the current table. If the mode key holds the
                                    // other value, the current table is read. Otherwise both
                                    // amounts stay 0.
                                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143147803)]) == StringTable.ResolveString(143289167))
                                    {
                                        if (ValueConverter.Str(Hash[StringTable.ResolveString(144493928)]).ToLower() == StringTable.ResolveString(143283450))
                                        {
                                            if (ValueConverter.Int(expenseHeads.Rows[j][StringTable.ResolveString(145905678)]) == 1)
                                            {
                                                // The filter is rebuilt by concatenating a prefix,
                                                // the row's key value, a separator and the head's
                                                // id. Because RowFilter is replaced on each pass,
                                                // the view reflects only this row-and-head pair.
                                                // Only the first matching row is used.
                                                arrDueAmount.DefaultView.RowFilter = StringTable.ResolveString(143173879) + ValueConverter.Str(expenseFHeads.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(146587559) + ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]);
                                                if (arrDueAmount.DefaultView.Count > 0)
                                                {
                                                    headAmt = ValueConverter.Dbl(arrDueAmount.DefaultView[0][StringTable.ResolveString(144707043)]);
                                                    headArrAmt = ValueConverter.Dbl(arrDueAmount.DefaultView[0][StringTable.ResolveString(146587583)]);
                                                }
                                            }
                                            else
                                            {
                                                currDueAmount.DefaultView.RowFilter = StringTable.ResolveString(143173879) + ValueConverter.Str(expenseFHeads.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(146587559) + ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]);
                                                if (currDueAmount.DefaultView.Count > 0)
                                                {
                                                    headAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(144707043)]);
                                                    headArrAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(146587583)]);
                                                }
                                            }
                                        }
                                        else if (ValueConverter.Int(Hash[StringTable.ResolveString(144493928)]) == ValueConverter.Int(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]))
                                        {
                                            arrDueAmount.DefaultView.RowFilter = StringTable.ResolveString(143173879) + ValueConverter.Str(expenseFHeads.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(146587559) + ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]);
                                            if (arrDueAmount.DefaultView.Count > 0)
                                            {
                                                headAmt = ValueConverter.Dbl(arrDueAmount.DefaultView[0][StringTable.ResolveString(144707043)]);
                                                headArrAmt = ValueConverter.Dbl(arrDueAmount.DefaultView[0][StringTable.ResolveString(146587583)]);
                                            }
                                        }
                                        else
                                        {
                                            currDueAmount.DefaultView.RowFilter = StringTable.ResolveString(143173879) + ValueConverter.Str(expenseFHeads.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(146587559) + ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]);
                                            if (currDueAmount.DefaultView.Count > 0)
                                            {
                                                headAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(144707043)]);
                                                headArrAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(146587583)]);
                                            }
                                        }

                                    }
                                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143147803)]) == StringTable.ResolveString(143288186))
                                    {
                                        currDueAmount.DefaultView.RowFilter = StringTable.ResolveString(143173879) + ValueConverter.Str(expenseFHeads.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(146587559) + ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(144706833)]);
                                        if (currDueAmount.DefaultView.Count > 0)
                                        {
                                            headAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(144707043)]);
                                            headArrAmt = ValueConverter.Dbl(currDueAmount.DefaultView[0][StringTable.ResolveString(146587583)]);
                                        }
                                    }
                                    // Only the first amount is clamped. A value of -50 becomes 0,
                                    // while a second amount of -20 is written as -20.
                                    if (headAmt < 0)
                                    {
                                        headAmt = 0;
                                    }
                                    newRow[ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(143139133)])] = headAmt;
                                    newRow[ValueConverter.Str(expenseHeads.Rows[j][StringTable.ResolveString(143139133)]) + StringTable.ResolveString(146587605)] = headArrAmt;

                                }
                                tmp.Rows.Add(newRow);
                            }
                            // Setting the primary key requires the copied key field to be unique
                            // across all rows. Duplicate values make this assignment throw.
                            tmp.PrimaryKey = new DataColumn[] { tmp.Columns[StringTable.ResolveString(143284824)] };

                            // The same session key is read by DoCRUD when saving and by the cached
                            // branch above.
                            SessionValue.SetSessionValue(StringTable.ResolveString(145905755), tmp);
                            this.DataSource = tmp;
                        }
                        else
                        {
                            // Returns whatever the session holds under the key. If nothing is
                            // stored there, DataSource is that stored value, yet ResultType is
                            // still set to Success.
                            this.DataSource = SessionValue.GetSessionValue(StringTable.ResolveString(145905755));
                        }
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144707071))
                    {
                        // Returns the whole DataSet from the DAO without reshaping it.
                        this.DataSource = p.SelectDataSet(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144706662))
                    {
                        // SelectData returns a single table rather than a DataSet.
                        this.DataSource = p.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145905692))
                    {
                        // Reads from a static data store by a resolved name. No DAO call is made,
                        // so ExcMessage is not refreshed on this path.
                        this.DataSource = DAO.SalaryProcessImportDataStore.GetDataStore(StringTable.ResolveString(146587617));
                        this.ResultType = Enums.Result.Success;
                    }
                    // On any branch, a non-empty ExcMessage turns the result into an error. On
                    // success no Message is set here.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
