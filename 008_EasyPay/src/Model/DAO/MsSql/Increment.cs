/*
 * Implements the IDao contract for increment data in the MsSql layer by building command text from
 * StringTable fragments and values read from a HybridDictionary, then running it through one
 * MSDataTier instance. Each interface method reads the same selector entry of the dictionary to
 * choose a branch, and returns null or 0 when the parameter is not a HybridDictionary or no branch
 * matches. The insert and update paths first recompute head values: they copy a slice of the head
 * table, fill it through FillHeadValues or FillHeadValuesFromDetails, run EvaluateFormula, and
 * embed the results in the command. They share state through tables from
 * IncrementDataStore.GetDataStore(null), the DefaultView filters set on those tables, and the
 * SalaryData settings that SetSalaryDataValues overwrites.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Database Access Object interface implementation for MS SQL database for Increment Transactions
    /// </summary>
    public class Increment : BaseDao, IDao
    {
        //Data Access Object instance
        private DAL.MSDataTier sqlTier = new DAL.MSDataTier();

        #region Interface Methods
        /// <summary>
        /// Method to Select DataTable from database using abstract/combined Parameter
        /// </summary>
        /// <param name="parameter">Abstract/Combined Parameter</param>
        /// <param name="message">Message Description</param>
        /// <returns>Data table object</returns>
        DataTable IDao.SelectData(Object parameter, out String message)
        {
            // The out message starts empty so every return path, including the null fall-through,
            // leaves it assigned; only the data tier calls below can replace it.
            message = String.Empty;
            // Any parameter that is not a HybridDictionary, including null, skips every branch and
            // yields null.
            if (parameter is HybridDictionary)
            {
                // pc is the parameter seen as a dictionary; every lookup below reads entries by
                // resolved key.
                HybridDictionary pc = (HybridDictionary)parameter;
                // Each branch compares the same selector entry of pc, converted with
                // ValueConverter.Str, against a different resolved constant; the first match
                // builds one query and returns the table from ExecuteDataTable, so the order of
                // these tests decides which branch runs.
                if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143285049))
                {
                    // The id is passed through ValueConverter.Int before concatenation, so the
                    // query text receives the integer's string form rather than the raw dictionary
                    // value.
                    String qry = StringTable.ResolveString(143846136) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]);
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143845663))
                {
                    // Combines the converted id with Users.CompanyID between fixed fragments, so
                    // the result depends on the company currently held by Users as well as on pc.
                    String qry = StringTable.ResolveString(143845867) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143849288) + Users.CompanyID + StringTable.ResolveString(143849264);
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143849035))
                {
                    // Unlike the two branches above, this one reads its integer from a different
                    // key of pc.
                    String qry = StringTable.ResolveString(143849051) + ValueConverter.Int(pc[StringTable.ResolveString(143848828)]) + StringTable.ResolveString(143848777) + Users.CompanyID;
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143848767))
                {
                    // Mixes an integer-converted value with a value taken through
                    // ValueConverter.Str, which is placed into the text as a string rather than as
                    // a number.
                    String qry = StringTable.ResolveString(143848712) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143848898) + ValueConverter.Str(pc[StringTable.ResolveString(143848866)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143848894))
                {
                    // Takes two integers from pc under different keys and, unlike the branches
                    // around it, adds no company id.
                    String qry = StringTable.ResolveString(143848854) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143848685) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]);
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    // Uses only Users.CompanyID, inserted twice, so apart from the selector
                    // nothing in pc affects this query.
                    String qry = StringTable.ResolveString(143848606) + Users.CompanyID + StringTable.ResolveString(143848209) + Users.CompanyID + StringTable.ResolveString(143005520);
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) != StringTable.ResolveString(143278046) && ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142875847))
                {
                    // Runs only when the selector equals the second constant and differs from the
                    // first; its integer comes from yet another key of pc.
                    String qry = StringTable.ResolveString(143263207) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143262786) + Users.CompanyID;
                    return sqlTier.ExecuteDataTable(qry, out message);
                }
            }
            // Reached for a non-dictionary parameter or an unmatched selector, so callers must be
            // ready for a null table.
            return null;
        }

        /// <summary>
        /// Method to Insert Data onto table according to Entity Type
        /// </summary>
        /// <param name="parameter">Entity Object of Table</param>
        /// <param name="message">Message Description</param>
        /// <returns>Indicator Value</returns>
        int IDao.InsertData(Object parameter, out String message)
        {
            // Set up front so the 0 fall-through at the end also leaves the out parameter
            // assigned.
            message = String.Empty;
            // A parameter that is not a HybridDictionary writes nothing and returns 0.
            if (parameter is HybridDictionary)
            {
                HybridDictionary pc = (HybridDictionary)parameter;
                // Accumulators for per-head lists: fields collects head names, values the matching
                // numbers, valueTags name and value pairs, labelTags pairs taken from detail rows;
                // each entry is followed by a separator and the lists are trimmed before use.
                String fields = String.Empty;
                String values = String.Empty;
                String valueTags = String.Empty;
                String labelTags = String.Empty;
                // First insert mode: walks every row of the stored increment table and builds one
                // batch covering all employees, which is executed once after the loop.
                if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143848443))
                {
                    // The batch starts from a fixed prefix that the second insert mode also uses.
                    String qry = StringTable.ResolveString(143848401);
                    Int32 RecordID = 0;
                    Int32 EmpID = 0;
                    // All three tables come from IncrementDataStore.GetDataStore(null): the
                    // increment rows to write, pay data read by FillHeadValues, and per-head
                    // detail rows filtered per employee below.
                    DataTable IncDs = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143008872)];
                    DataTable PayDt = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143009170)];
                    DataTable IncDetTable = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143008800)];
                    // Each increment row is handled on its own; rows that fail the checks below
                    // add nothing to the batch.
                    foreach (DataRow Row in IncDs.Rows)
                    {
                        // A positive RecordID later enables detail rows of the otherwise excluded
                        // type and the label fragment; zero disables both.
                        RecordID = ValueConverter.Int(Row[StringTable.ResolveString(143367106)]);
                        EmpID = ValueConverter.Int(Row[StringTable.ResolveString(143284824)]);
                        // The four lists are cleared for each employee so values from the previous
                        // row never reach this employee's fragments.
                        fields = String.Empty;
                        values = String.Empty;
                        valueTags = String.Empty;
                        labelTags = String.Empty;
                        // Rows whose employee id converts to zero or less add nothing.
                        if (EmpID > 0)
                        {
                            // This flag gates two things: when false the heads are recalculated;
                            // when true the row is kept only if RecordID is positive. Example:
                            // flag true with RecordID 0 skips the employee; flag true with
                            // RecordID 7 keeps it but skips calculation.
                            if (ValueConverter.Bool(Row[StringTable.ResolveString(143008962)]) == false || RecordID > 0)
                            {
                                // Setting RowFilter on the table's DefaultView changes shared
                                // state: IncDetView below is that same view, and the filter
                                // remains on the stored table after this method returns.
                                IncDetTable.DefaultView.RowFilter = StringTable.ResolveString(143848370) + EmpID;
                                DataView IncDetView = IncDetTable.DefaultView;
                                // An employee with no detail rows under this filter contributes no
                                // fragment at all, even when the flag asks for calculation.
                                if (IncDetView.Count > 0)
                                {
                                    // IncID selects which slice of the stored head table supplies
                                    // the heads and formulas.
                                    Int32 IncID = ValueConverter.Int(Row[StringTable.ResolveString(143848053)]);
                                    if (ValueConverter.Bool(Row[StringTable.ResolveString(143008962)]) == false)
                                    {
                                        //Proceed Calculation
                                        DataTable TempHeadDt = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143278543)];
                                        // Filtering then calling ToTable produces a separate
                                        // DataTable, so the evaluation below writes values into
                                        // tbl without changing rows of the stored head table; the
                                        // filter itself stays on that table's DefaultView.
                                        TempHeadDt.DefaultView.RowFilter = StringTable.ResolveString(143323889) + IncID;
                                        DataTable tbl = TempHeadDt.DefaultView.ToTable();
                                        // Makes the name column the primary key of the copy, which
                                        // requires the names in the slice to be unique and
                                        // non-null; DataTable rejects the key otherwise.
                                        tbl.PrimaryKey = new DataColumn[] { tbl.Columns[StringTable.ResolveString(143282021)] };
                                        // The SalaryData settings are reset to fixed values before
                                        // the formula helpers are called, and the reset repeats on
                                        // every pass of this loop.
                                        SetSalaryDataValues();
                                        // FillGrossHeads and RebuildFormulaes prepare tbl before
                                        // any values are filled; RebuildFormulaes also receives
                                        // the stored formula table, the SalaryStructure mode and
                                        // an integer from the increment row.
                                        CalculationOrder.FillGrossHeads(tbl);
                                        CalculationOrder.RebuildFormulaes(tbl, IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143320093)], Enums.ProcessMode.SalaryStructure, ValueConverter.Int(Row[StringTable.ResolveString(143417877)]));
                                        // Seeds each head of tbl from the increment row or this
                                        // employee's pay data, then lets a same-named detail row
                                        // override it.
                                        this.FillHeadValues(tbl, PayDt, Row, IncDetView, EmpID);
                                        // The static entity cache is cleared right before a new
                                        // EvaluateFormula is built, so nothing stored in it during
                                        // an earlier employee's evaluation remains when this one
                                        // starts.
                                        EvaluateFormula.ClearEntityListFromCache();
                                        EvaluateFormula evalFormula = new EvaluateFormula(EmpID, ValueConverter.Int(Row[StringTable.ResolveString(143417882)]), IncID, 0, Enums.ProcessMode.SalaryStructure, tbl, 0, 0, Row);
                                        // StartEvaluation works on tbl; the loop after it reads
                                        // the resulting values from the same table.
                                        evalFormula.StartEvaluation(tbl);
                                        // Every row of tbl adds its name to fields, its value to
                                        // values and the pair to valueTags, so the three lists
                                        // keep the same order and the same count.
                                        for (Int32 I = 0; I < tbl.Rows.Count; I++)
                                        {
                                            valueTags = valueTags + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                                            fields = fields + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143288297);
                                            values = values + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                                        }
                                    }

                                    // The employee fragment is appended whether or not a
                                    // calculation ran; it carries the company id, EmpID, two text
                                    // values and one integer from pc.
                                    qry = qry + StringTable.ResolveString(143848062) + Users.CompanyID + StringTable.ResolveString(143331851) + EmpID + StringTable.ResolveString(143848159) + ValueConverter.Str(pc[StringTable.ResolveString(143848108)]) + StringTable.ResolveString(143331851) + ValueConverter.Str(pc[StringTable.ResolveString(143182305)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(pc[StringTable.ResolveString(143204518)]) + StringTable.ResolveString(143848118);
                                    // Iterates the view filtered to this employee, so only their
                                    // detail rows are considered.
                                    foreach (DataRowView Row2 in IncDetView)
                                    {
                                        // A detail row of the resolved excluded type is written
                                        // only when RecordID is positive; detail rows of any other
                                        // type are always written.
                                        if (ValueConverter.Str(Row2[StringTable.ResolveString(142769227)]) != StringTable.ResolveString(143167622) || RecordID > 0)
                                        {
                                            // Of the rows written, those of that same type also
                                            // add a name and value pair to labelTags, using the
                                            // same value column that FillHeadValues copies into
                                            // heads.
                                            if (ValueConverter.Str(Row2[StringTable.ResolveString(142769227)]) == StringTable.ResolveString(143167622))
                                            {
                                                labelTags = labelTags + ValueConverter.Str(Row2[StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(Row2[StringTable.ResolveString(143008768)]) + StringTable.ResolveString(143288297);
                                            }
                                            // Each written detail row adds a fragment with the
                                            // company id, an integer id and two numeric columns.
                                            qry = qry + StringTable.ResolveString(143848094) + Users.CompanyID + StringTable.ResolveString(143847914) + ValueConverter.Int(Row2[StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(Row2[StringTable.ResolveString(143008816)]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(Row2[StringTable.ResolveString(143008768)]) + StringTable.ResolveString(143141830);
                                        }
                                    }
                                    // Trim removes commas and spaces from both ends of each list,
                                    // clearing what the per-entry appends leave at the end; an
                                    // empty list stays empty.
                                    valueTags = valueTags.Trim(new char[] { ',', ' ' });
                                    fields = fields.Trim(new char[] { ',', ' ' });
                                    values = values.Trim(new char[] { ',', ' ' });
                                    labelTags = labelTags.Trim(new char[] { ',', ' ' });
                                    // The calculated fragments are added only when calculation ran
                                    // and tbl produced at least one head; an empty head slice
                                    // leaves fields empty and skips them.
                                    if (fields.Length > 0 && ValueConverter.Bool(Row[StringTable.ResolveString(143008962)]) == false)
                                    {
                                        // valueTags goes into one fragment together with EmpID and
                                        // a pc text value; a separating fragment follows before
                                        // the next statement.
                                        qry = qry + StringTable.ResolveString(143847875) + valueTags + StringTable.ResolveString(143847859) + EmpID + StringTable.ResolveString(143847828) + ValueConverter.Str(pc[StringTable.ResolveString(143848108)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                                        qry += StringTable.ResolveString(143847540);
                                        // fields and values are placed into matching positions of
                                        // one fragment, so their order and counts must agree,
                                        // which the shared loop above guarantees.
                                        qry = qry + StringTable.ResolveString(143847517) + fields + StringTable.ResolveString(144208199) + Users.CompanyID + StringTable.ResolveString(143331851) + IncID + StringTable.ResolveString(143331851) + ValueConverter.Str(pc[StringTable.ResolveString(143182305)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(pc[StringTable.ResolveString(143848108)]) + StringTable.ResolveString(143331851) + EmpID + StringTable.ResolveString(143847633) + values + StringTable.ResolveString(143141830);
                                        qry += StringTable.ResolveString(143847584);
                                    }
                                    // Labels can only have been collected here when RecordID is
                                    // positive, since only then are rows of that type written.
                                    if (labelTags.Length > 0 && RecordID > 0)
                                    {
                                        // The label fragment ties the collected pairs to RecordID.
                                        qry = qry + StringTable.ResolveString(143847603) + labelTags + StringTable.ResolveString(143847581) + RecordID + StringTable.ResolveString(143290841);
                                    }
                                }
                            }
                        }
                    }
                    // After all employees, a closing fragment is appended once to the whole batch.
                    qry += StringTable.ResolveString(143851389);
                    // Leading or trailing semicolons are trimmed from the batch before execution.
                    qry = qry.Trim(new char[] { ';' });
                    // The batch runs through GetExecuteScalar and the scalar it returns, converted
                    // to int, becomes the method's result.
                    return ValueConverter.Int(sqlTier.GetExecuteScalar(qry, out message));
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143851345))
                {
                    String qry = StringTable.ResolveString(143848401);
                    Int32 RecordID = 0;
                    Int32 EmpID = 0;
                    // The as casts yield null when an entry is missing or of another type, and
                    // later member access then fails; each details array is read at indices 0 and
                    // 1, so it needs at least two elements.
                    Dictionary<Int32, double[]> detailsDict = pc[StringTable.ResolveString(143851307)] as Dictionary<Int32, double[]>;
                    DataSet formulaDs = pc[StringTable.ResolveString(142900230)] as DataSet;
                    DataSet payDs = pc[StringTable.ResolveString(143851321)] as DataSet;
                    DataRow dateRow = pc[StringTable.ResolveString(143851277)] as DataRow;
                    // Head and formula tables come from the supplied formula DataSet, pay and
                    // increment tables from the pay DataSet.
                    DataTable TempHeadDt = formulaDs.Tables[StringTable.ResolveString(143278543)];
                    DataTable payDt = payDs.Tables[StringTable.ResolveString(143851280)];
                    DataTable incDt = payDs.Tables[StringTable.ResolveString(143851495)];
                    // Only the first increment row is used and the pay table's first row is read
                    // later; either table being empty throws.
                    DataRow incRow = incDt.Rows[0];
                    RecordID = ValueConverter.Int(incRow[StringTable.ResolveString(143367106)]);
                    EmpID = ValueConverter.Int(incRow[StringTable.ResolveString(143284824)]);
                    Int32 IncID = ValueConverter.Int(incRow[StringTable.ResolveString(143851498)]);
                    // Same head-slice preparation as the first mode, but SetSalaryDataValues is
                    // not called here, so whatever SalaryData holds now, including BaseMonthID
                    // used below, stays in effect.
                    TempHeadDt.DefaultView.RowFilter = StringTable.ResolveString(143323889) + IncID;
                    DataTable tbl = TempHeadDt.DefaultView.ToTable();
                    tbl.PrimaryKey = new DataColumn[] { tbl.Columns[StringTable.ResolveString(143282021)] };
                    CalculationOrder.FillGrossHeads(tbl);
                    CalculationOrder.RebuildFormulaes(tbl, formulaDs.Tables[StringTable.ResolveString(143320093)], Enums.ProcessMode.SalaryStructure, ValueConverter.Int(incRow[StringTable.ResolveString(143266708)]));
                    // Head values come from the details dictionary rather than a detail view, with
                    // the dictionary overriding the increment and pay rows.
                    this.FillHeadValuesFromDetails(tbl, detailsDict, payDt.Rows[0], incDt.Rows[0]);
                    EvaluateFormula.ClearEntityListFromCache();
                    // The cache is cleared before this evaluation is built, as in the other
                    // calculating paths.
                    EvaluateFormula evalFormula = new EvaluateFormula(EmpID, ValueConverter.Int(incRow[StringTable.ResolveString(143266428)]), IncID, 0, Enums.ProcessMode.SalaryStructure, tbl, 0, 0, incRow);
                    evalFormula.StartEvaluation(tbl);
                    // Every head of tbl feeds fields, values and valueTags in the same order.
                    for (Int32 I = 0; I < tbl.Rows.Count; I++)
                    {
                        valueTags = valueTags + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                        fields = fields + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143288297);
                        values = values + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                    }
                    // The action date is formatted once with a fixed format string and reused in
                    // several fragments.
                    String actionDate = ValueConverter.Date(dateRow[StringTable.ResolveString(143851065)]).ToString(StringTable.ResolveString(143288094));
                    // This header fragment uses the action date twice and SalaryData.BaseMonthID
                    // as it currently stands, instead of the pc values of the first mode.
                    qry = qry + StringTable.ResolveString(143851519) + Users.CompanyID + StringTable.ResolveString(143331851) + EmpID + StringTable.ResolveString(143851049) + actionDate + StringTable.ResolveString(143334929) + actionDate + StringTable.ResolveString(143851029) + SalaryData.BaseMonthID + StringTable.ResolveString(143851033);
                    // Every details entry is written, whether or not tbl has a matching head; only
                    // a match adds a label.
                    foreach (KeyValuePair<Int32, double[]> detail in detailsDict)
                    {
                        // tbl.Select filters rows with an expression built from the key; the first
                        // match supplies the head name for the label.
                        DataRow[] headRows = tbl.Select(StringTable.ResolveString(143851229) + detail.Key);
                        if (headRows.Length > 0)
                        {
                            // Labels pair the head name with element 1, the same element
                            // FillHeadValuesFromDetails copies into the head.
                            labelTags = labelTags + ValueConverter.Str(headRows[0][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + detail.Value[1] + StringTable.ResolveString(143288297);
                        }
                        // The fragment writes elements 0 and 1 together with the key and company
                        // id. Example: key 12 with {500, 650} writes 12, 500 and 650.
                        qry = qry + StringTable.ResolveString(143848094) + Users.CompanyID + StringTable.ResolveString(143847914) + detail.Key + StringTable.ResolveString(143331851) + detail.Value[0] + StringTable.ResolveString(143331851) + detail.Value[1] + StringTable.ResolveString(143141830);
                    }
                    // Trailing separators are trimmed from all four lists before the final
                    // fragments.
                    valueTags = valueTags.Trim(new char[] { ',', ' ' });
                    fields = fields.Trim(new char[] { ',', ' ' });
                    values = values.Trim(new char[] { ',', ' ' });
                    labelTags = labelTags.Trim(new char[] { ',', ' ' });
                    // Calculation always runs in this mode, so only an empty head slice skips the
                    // value fragments.
                    if (fields.Length > 0)
                    {
                        qry = qry + StringTable.ResolveString(143847875) + valueTags + StringTable.ResolveString(143847859) + EmpID + StringTable.ResolveString(143851138) + actionDate + StringTable.ResolveString(143015930) + Users.CompanyID;
                        qry += StringTable.ResolveString(143847540);
                        // The action date appears twice in this fragment where the first mode
                        // places pc values.
                        qry = qry + StringTable.ResolveString(143847517) + fields + StringTable.ResolveString(144208199) + Users.CompanyID + StringTable.ResolveString(143331851) + IncID + StringTable.ResolveString(143331858) + actionDate + StringTable.ResolveString(143287773) + actionDate + StringTable.ResolveString(143332080) + EmpID + StringTable.ResolveString(143847633) + values + StringTable.ResolveString(143141830);
                        qry += StringTable.ResolveString(143847584);
                    }
                    // Labels are written only when both some were collected and the increment row
                    // has a positive RecordID.
                    if (labelTags.Length > 0 && RecordID > 0)
                    {
                        qry = qry + StringTable.ResolveString(143847603) + labelTags + StringTable.ResolveString(143847581) + RecordID + StringTable.ResolveString(143290841);
                    }
                    // No closing fragment is appended in this mode before the semicolons are
                    // trimmed.
                    qry = qry.Trim(new char[] { ';' });
                    return ValueConverter.Int(sqlTier.GetExecuteScalar(qry, out message));
                }
            }
            // Reached for a non-dictionary parameter or an unmatched selector; nothing is written.
            return 0;
        }
        /// <summary>
        /// Method to Delete Data from table according to Entity Type
        /// </summary>
        /// <param name="parameter">Entity Object of Table</param>
        /// <param name="message">Message Description</param>
        /// <returns>Indicator Value</returns>
        int IDao.DeleteData(Object parameter, out String message)
        {
            // Ensures the out parameter is assigned on the 0 fall-through.
            message = String.Empty;
            // A non-dictionary parameter or unmatched selector returns 0 without touching the
            // database.
            if (parameter is HybridDictionary)
            {
                HybridDictionary pc = (HybridDictionary)parameter;
                // Each of the three branches builds one command and returns the result of
                // UpdateDB.
                if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144261030))
                {
                    // Uses one integer from pc and nothing else.
                    String qry = StringTable.ResolveString(143850861) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]);
                    return sqlTier.UpdateDB(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143850847))
                {
                    // Reads its integer from a key not used by the other delete branches.
                    String qry = StringTable.ResolveString(143850802) + ValueConverter.Int(pc[StringTable.ResolveString(143850994)]);
                    return sqlTier.UpdateDB(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143850965))
                {
                    // One long command uses a pc integer three times, then the company id, then a
                    // second pc integer three times, then the first integer three more times, all
                    // converted with ValueConverter.Int.
                    String qry = StringTable.ResolveString(143850915) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143850534) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143850728) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143850422) + Users.CompanyID + StringTable.ResolveString(143367952) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143057176) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143849860) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143849480) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143849678) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143837028) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143387411);
                    return sqlTier.UpdateDB(qry, out message);
                }
            }
            return 0;
        }
        /// <summary>
        /// Method to SelectDataSet from database using abstract/combined Parameter
        /// </summary>
        /// <param name="parameter">Abstract/Combined Parameter</param>
        /// <param name="message">Message Description</param>
        /// <returns>Data set object</returns>
        DataSet IDao.SelectDataSet(Object parameter, out String message)
        {
            // Ensures the out parameter is assigned on the null fall-through.
            message = String.Empty;
            // A non-dictionary parameter or unmatched selector yields null.
            if (parameter is HybridDictionary)
            {
                HybridDictionary pc = (HybridDictionary)parameter;
                // The first branch accepts either of two selector values, one of which also picks
                // a SelectData branch.
                if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143848767) || ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143009154))
                {
                    // sorter stays empty unless the lowercased pc value matches a resolved
                    // constant; when empty it is still concatenated and contributes nothing.
                    String sorter = String.Empty;
                    if (ValueConverter.Str(pc[StringTable.ResolveString(143274756)]).ToLower() == StringTable.ResolveString(143837008))
                    {
                        // The sorter fragment embeds the company id and the same pc text value the
                        // main query uses.
                        sorter = StringTable.ResolveString(143836961) + Users.CompanyID + StringTable.ResolveString(143837178) + ValueConverter.Str(pc[StringTable.ResolveString(143848866)]) + StringTable.ResolveString(143551607);
                    }
                    // The main query reuses one pc text value in several places, one pc integer in
                    // three places, another pc integer once and the company id many times.
                    String qry = StringTable.ResolveString(143837150) + ValueConverter.Str(pc[StringTable.ResolveString(143848866)]) + StringTable.ResolveString(143836688) + Users.CompanyID + StringTable.ResolveString(143836886) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(143836419) + Users.CompanyID + StringTable.ResolveString(143836194) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143835950) + ValueConverter.Str(pc[StringTable.ResolveString(143848866)]) + StringTable.ResolveString(143835754) + ValueConverter.Str(pc[StringTable.ResolveString(143848866)]) + StringTable.ResolveString(144659101) + Users.CompanyID + StringTable.ResolveString(143835707) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143290360) + sorter + StringTable.ResolveString(143086542) + Users.CompanyID + StringTable.ResolveString(143835802) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143835429) + Users.CompanyID + StringTable.ResolveString(143835178);
                    // Four further fragments are appended, each carrying only the company id; the
                    // same four close the third branch below.
                    qry = qry + StringTable.ResolveString(143835164) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143839171) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143838861) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143838292) + Users.CompanyID + StringTable.ResolveString(143059483);
                    // The full concatenated text runs as one call to ExecuteDataSet.
                    return sqlTier.ExecuteDataSet(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143838019))
                {
                    // qry is assigned in both arms below, so the empty start is only a placeholder
                    // for the if.
                    String qry = String.Empty;
                    // A boolean from pc chooses between two prefixes and two middle fragments;
                    // both arms share QueryConstants.sqlPlus, condPlus and the same integer used
                    // three times.
                    if (ValueConverter.Bool(pc[StringTable.ResolveString(143837990)]))
                    {
                        qry = StringTable.ResolveString(143838003) + QueryConstants.sqlPlus + StringTable.ResolveString(143837469) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143837352) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143841109) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143841192) + Users.CompanyID + QueryConstants.condPlus;
                    }
                    else
                    {
                        qry = StringTable.ResolveString(143840784) + QueryConstants.sqlPlus + StringTable.ResolveString(143837469) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143837352) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143840270) + ValueConverter.Int(pc[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143840108) + Users.CompanyID + QueryConstants.condPlus;
                    }
                    // Both arms receive the same tail with the company id twice.
                    qry = qry + StringTable.ResolveString(143840160) + Users.CompanyID + StringTable.ResolveString(143839956) + Users.CompanyID;
                    return sqlTier.ExecuteDataSet(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143839582))
                {
                    // Depends only on Users.CompanyID; its last three fragments match the last
                    // three appended in the first branch.
                    String qry = StringTable.ResolveString(143839539) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143839632) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143835429) + Users.CompanyID + StringTable.ResolveString(143839315);
                    qry = qry + StringTable.ResolveString(143839290) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143839171) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143838861) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(143838292) + Users.CompanyID + StringTable.ResolveString(143059483);
                    return sqlTier.ExecuteDataSet(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143361955))
                {
                    // Reads SalaryData.BaseMonthEndDate and BaseMonthID as they currently stand;
                    // SetSalaryDataValues in this class overwrites them, so results can depend on
                    // whether an insert or update calculation ran before.
                    String qry = StringTable.ResolveString(143843305) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143843243) + SalaryData.BaseMonthEndDate + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(144481946);
                    qry = qry + StringTable.ResolveString(143843213) + SalaryData.BaseMonthID + StringTable.ResolveString(144594819) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143086542) + Users.CompanyID;
                    return sqlTier.ExecuteDataSet(qry, out message);
                }
            }
            // Reached for a non-dictionary parameter or an unmatched selector.
            return null;
        }

        /// <summary>
        /// Method to Update Data from table according to Entity Type
        /// </summary>
        /// <param name="parameter">Entity Object of Table</param>
        /// <param name="message">Message Description</param>
        /// <returns>Indicator Value</returns>
        int IDao.UpdateData(Object parameter, out String message)
        {
            // Ensures the out parameter is assigned on the 0 fall-through.
            message = String.Empty;
            if (parameter is HybridDictionary)
            {
                HybridDictionary pc = (HybridDictionary)parameter;
                // Same four accumulators as the insert path, filled and trimmed the same way.
                String fields = String.Empty;
                String values = String.Empty;
                String valueTags = String.Empty;
                String labelTags = String.Empty;
                // First update mode rewrites a single increment, taken from the first row of the
                // stored increment table.
                if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143843062))
                {
                    String qry = String.Empty;
                    // These are the same three stored tables that the first insert mode calls
                    // IncDetTable, IncDs and PayDt.
                    DataTable tableDataDtEx = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143008800)];
                    DataTable tableDataDt = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143008872)];
                    DataTable tableDataDtExpt = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143009170)];
                    // With no increment row this branch writes nothing and the method falls
                    // through to its final return 0.
                    if (tableDataDt.Rows.Count > 0)
                    {
                        DataRow Row = tableDataDt.Rows[0];
                        Int32 RecordID = ValueConverter.Int(Row[StringTable.ResolveString(143367106)]);
                        Int32 EmpID = ValueConverter.Int(Row[StringTable.ResolveString(143284824)]);
                        // IncID is read from a different column than in the first insert mode.
                        Int32 IncID = ValueConverter.Int(Row[StringTable.ResolveString(143851498)]);
                        DataView IncDetView = tableDataDtEx.DefaultView;
                        // Unlike the insert path, the detail view is filtered by a fixed
                        // expression rather than by EmpID, and the filter stays on the stored
                        // table.
                        IncDetView.RowFilter = StringTable.ResolveString(143843020);
                        for (Int32 I = 0; I < IncDetView.Count; I++)
                        {
                            // Only rows whose type equals the resolved value add a pair to
                            // labelTags, using the second numeric column.
                            if (ValueConverter.Str(IncDetView[I][StringTable.ResolveString(142769227)]) != String.Empty)
                            {
                                if (ValueConverter.Str(IncDetView[I][StringTable.ResolveString(142769227)]) == StringTable.ResolveString(143167622))
                                {
                                    labelTags = labelTags + ValueConverter.Str(IncDetView[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(IncDetView[I][StringTable.ResolveString(143008768)]) + StringTable.ResolveString(143288297);
                                }
                            }
                            // A per-row flag chooses the fragments: false writes a fragment with
                            // both numeric columns, a separator, then a second fragment with the
                            // company id and the same values; true writes only a short fragment
                            // with the pc id and the row's integer id.
                            if (ValueConverter.Bool(IncDetView[I][StringTable.ResolveString(143008994)]) == false)
                            {
                                qry = qry + StringTable.ResolveString(143843001) + ValueConverter.Dbl(IncDetView[I][StringTable.ResolveString(143008816)]) + StringTable.ResolveString(143842664) + ValueConverter.Dbl(IncDetView[I][StringTable.ResolveString(143008768)]) + StringTable.ResolveString(143842680) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(144534461) + ValueConverter.Int(IncDetView[I][StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143290841);
                                qry += StringTable.ResolveString(143847540);
                                qry = qry + StringTable.ResolveString(143848094) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(IncDetView[I][StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(IncDetView[I][StringTable.ResolveString(143008816)]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(IncDetView[I][StringTable.ResolveString(143008768)]) + StringTable.ResolveString(143141830);
                                qry += StringTable.ResolveString(143553543);
                            }
                            else
                            {
                                qry = qry + StringTable.ResolveString(143842652) + ValueConverter.Int(pc[StringTable.ResolveString(143009008)]) + StringTable.ResolveString(144534461) + ValueConverter.Int(IncDetView[I][StringTable.ResolveString(143285830)]) + StringTable.ResolveString(143290841);
                            }
                        }
                        // This pass reads tableDataDtEx.Rows, which ignores the view filter set
                        // above, so rows hidden by it can still add labels when their other type
                        // column matches and their flag is true; these labels use the first
                        // numeric column, not the second.
                        for (Int32 I = 0; I < tableDataDtEx.Rows.Count; I++)
                        {
                            if (ValueConverter.Str(tableDataDtEx.Rows[I][StringTable.ResolveString(143008790)]) == StringTable.ResolveString(143008933) && ValueConverter.Bool(tableDataDtEx.Rows[I][StringTable.ResolveString(143008994)]))
                            {
                                labelTags = labelTags + ValueConverter.Str(tableDataDtEx.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(tableDataDtEx.Rows[I][StringTable.ResolveString(143008816)]) + StringTable.ResolveString(143288297);
                            }
                        }
                        // Recalculation happens only when the increment row's flag is false,
                        // mirroring the insert path.
                        if (ValueConverter.Bool(Row[StringTable.ResolveString(143008962)]) == false)
                        {
                            //Proceed Calculation
                            DataTable TempHeadDt = IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143278543)];
                            TempHeadDt.DefaultView.RowFilter = StringTable.ResolveString(143323889) + IncID;
                            // ToTable copies the filtered slice, so evaluation results stay out of
                            // the stored head table.
                            DataTable tbl = TempHeadDt.DefaultView.ToTable();
                            tbl.PrimaryKey = new DataColumn[] { tbl.Columns[StringTable.ResolveString(143282021)] };
                            // SalaryData is reset to fixed values before the formula helpers are
                            // called.
                            SetSalaryDataValues();
                            CalculationOrder.FillGrossHeads(tbl);
                            CalculationOrder.RebuildFormulaes(tbl, IncrementDataStore.GetDataStore(null).Tables[StringTable.ResolveString(143320093)], Enums.ProcessMode.SalaryStructure, ValueConverter.Int(Row[StringTable.ResolveString(143417877)]));
                            // FillHeadValues receives the view filtered by the fixed expression,
                            // so only visible detail rows can override heads.
                            this.FillHeadValues(tbl, tableDataDtExpt, Row, IncDetView, EmpID);
                            // The cache is cleared before this evaluation is built.
                            EvaluateFormula.ClearEntityListFromCache();
                            EvaluateFormula evalFormula = new EvaluateFormula(EmpID, ValueConverter.Int(Row[StringTable.ResolveString(143417882)]), IncID, 0, Enums.ProcessMode.SalaryStructure, tbl, 0, 0, Row);
                            evalFormula.StartEvaluation(tbl);
                            // Every head feeds fields, values and valueTags in the same order.
                            for (Int32 I = 0; I < tbl.Rows.Count; I++)
                            {
                                valueTags = valueTags + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143286638) + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                                fields = fields + ValueConverter.Str(tbl.Rows[I][StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143288297);
                                values = values + ValueConverter.Dbl(tbl.Rows[I][StringTable.ResolveString(143316534)]) + StringTable.ResolveString(143288297);
                            }
                        }
                        // Trimming removes commas and spaces from both ends of each list.
                        valueTags = valueTags.Trim(new char[] { ',', ' ' });
                        values = values.Trim(new char[] { ',', ' ' });
                        fields = fields.Trim(new char[] { ',', ' ' });
                        labelTags = labelTags.Trim(new char[] { ',', ' ' });
                        // The value fragments are added only when calculation ran and produced at
                        // least one head.
                        if (fields.Length > 0 && ValueConverter.Bool(Row[StringTable.ResolveString(143008962)]) == false)
                        {
                            qry = qry + StringTable.ResolveString(143847875) + valueTags + StringTable.ResolveString(143847859) + EmpID + StringTable.ResolveString(143847828) + ValueConverter.Str(pc[StringTable.ResolveString(143848108)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                            qry += StringTable.ResolveString(143847540);
                            qry = qry + StringTable.ResolveString(143847517) + fields + StringTable.ResolveString(144208199) + Users.CompanyID + StringTable.ResolveString(143331851) + IncID + StringTable.ResolveString(143331851) + ValueConverter.Str(pc[StringTable.ResolveString(143182305)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(pc[StringTable.ResolveString(143848108)]) + StringTable.ResolveString(143331851) + EmpID + StringTable.ResolveString(143847633) + values + StringTable.ResolveString(143141830);
                            qry += StringTable.ResolveString(143847584);
                        }
                        // Labels are written only when some were collected and the record id is
                        // positive.
                        if (labelTags.Length > 0 && RecordID > 0)
                        {
                            qry = qry + StringTable.ResolveString(143847603) + labelTags + StringTable.ResolveString(143847581) + RecordID + StringTable.ResolveString(143290841);
                        }
                        // The whole accumulated text runs through UpdateDB and its result is
                        // returned; no semicolon trimming is done on this path.
                        return sqlTier.UpdateDB(qry, out message);
                    }
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842579))
                {
                    // Uses the pc integer and BaseMonthID twice each, plus the company id.
                    String qry = StringTable.ResolveString(143842799) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143842721) + SalaryData.BaseMonthID + StringTable.ResolveString(143842751) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + SalaryData.BaseMonthID + StringTable.ResolveString(143290113);
                    return sqlTier.UpdateDB(qry, out message);
                }
                else if (ValueConverter.Str(pc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842343))
                {
                    // Uses the same pc integer and BaseMonthID, without the company id.
                    String qry = StringTable.ResolveString(143842364) + ValueConverter.Int(pc[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143842721) + SalaryData.BaseMonthID;
                    return sqlTier.UpdateDB(qry, out message);
                }
            }
            // Reached for a non-dictionary parameter, an unmatched selector or an empty increment
            // table.
            return 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to Fill Head Wise Values
        /// </summary>
        /// <param name="formulaDt">Formula Data Table</param>
        /// <param name="payDataDt">Pay Data Data Table</param>
        /// <param name="incDataRow">Increment Data Row</param>
        /// <param name="incDetView">Increment View</param>
        /// <param name="EmpID">Employee Id</param>
        private void FillHeadValues(DataTable formulaDt, DataTable payDataDt, DataRow incDataRow, DataView incDetView, int EmpID)
        {
            // Filtering payDataDt's DefaultView by EmpID leaves that filter on the table after
            // return; only the first visible row is read below.
            payDataDt.DefaultView.RowFilter = StringTable.ResolveString(143284880) + EmpID;
            DataView payDataView = payDataDt.DefaultView;
            // Each head row of formulaDt is filled in place, so the caller's tbl carries the
            // seeded values into evaluation.
            for (Int32 I = 0; I < formulaDt.Rows.Count; I++)
            {
                DataRow dr2 = formulaDt.Rows[I];
                // The head name is lowercased and used both as a column name and for comparison
                // with lowercased detail names.
                String colName = ValueConverter.Str(dr2[StringTable.ResolveString(143282021)]).ToLower();
                // A per-head flag picks the source: flagged heads copy the increment row column of
                // the same name, others copy this employee's first pay row.
                if (ValueConverter.Bool(dr2[StringTable.ResolveString(143379521)]))
                {
                    if (incDataRow.Table.Columns.Contains(colName) == true)
                    {
                        // The chained assignment writes the same value into two columns of the
                        // head row.
                        dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = ValueConverter.Dbl(incDataRow[colName]);
                    }
                }
                else
                {
                    // With no pay row for the employee, or no such column, the head keeps whatever
                    // value it already had.
                    if (payDataView.Count > 0 && payDataView.Table.Columns.Contains(colName) == true)
                    {
                        dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = ValueConverter.Dbl(payDataView[0][colName]);
                    }
                }
                // A matching detail row overrides either source; only the first match is used.
                // Example: a head with pay value 1000 and a detail row of the same name with 1200
                // ends with 1200 in both columns.
                for (Int32 J = 0; J < incDetView.Count; J++)
                {
                    if (ValueConverter.Str(incDetView[J][StringTable.ResolveString(143282021)]).ToLower() == colName)
                    {
                        dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = ValueConverter.Dbl(incDetView[J][StringTable.ResolveString(143008768)]);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Method to Fill Head Wise Values
        /// </summary>
        /// <param name="formulaDt">Formula Data Table</param>
        /// <param name="detailsDict">Details Dictionary</param>
        /// <param name="payDataDrPy">Pay Data Pay Row</param>
        /// <param name="incDataRow">Increment Data Row</param>
        private void FillHeadValuesFromDetails(DataTable formulaDt, Dictionary<Int32, double[]> detailsDict, DataRow payDataDrPy, DataRow incDataRow)
        {
            // Same precedence as FillHeadValues, but the sources are a single pay row and the
            // details dictionary.
            for (Int32 I = 0; I < formulaDt.Rows.Count; I++)
            {
                DataRow dr2 = formulaDt.Rows[I];
                String colName = ValueConverter.Str(dr2[StringTable.ResolveString(143282021)]).ToLower();
                // Flagged heads copy the increment row column of the same name.
                if (ValueConverter.Bool(dr2[StringTable.ResolveString(143379521)]))
                {
                    if (incDataRow.Table.Columns.Contains(colName) == true)
                    {
                        dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = ValueConverter.Dbl(incDataRow[colName]);
                    }
                }
                else
                {
                    // The pay row is used directly, with no employee filter or row count check.
                    if (payDataDrPy.Table.Columns.Contains(colName) == true)
                    {
                        dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = ValueConverter.Dbl(payDataDrPy[colName]);
                    }
                }
                // The detail override matches by the head's integer id rather than its name and
                // takes element 1 of the array; a missing key leaves the earlier value. Example:
                // id 12 mapped to {500, 650} ends with 650.
                if (detailsDict.ContainsKey(ValueConverter.Int(dr2[StringTable.ResolveString(143285830)])) == true)
                {
                    dr2[StringTable.ResolveString(143310747)] = dr2[StringTable.ResolveString(143316534)] = detailsDict[ValueConverter.Int(dr2[StringTable.ResolveString(143285830)])][1];
                }
            }
        }
        /// <summary>
        /// Method to Set Salary Data Values
        /// </summary>
        private static void SetSalaryDataValues()
        {
            // Overwrites the SalaryData settings with fixed values so both calculating paths that
            // call this start from the same settings; base and display month receive identical
            // values.
            SalaryData.ProcMode = Enums.ProcessMode.SalaryStructure;
            SalaryData.BaseMonthID = 0;
            SalaryData.BaseMonthStartDate = StringTable.ResolveString(143842551);
            SalaryData.BaseMonthEndDate = StringTable.ResolveString(143842502);
            SalaryData.BaseMonthValPartNo = StringTable.ResolveString(143339221);
            SalaryData.BaseMonthValSortNo = 1;
            SalaryData.BaseMonthValYear = 1980;
            SalaryData.BaseMonthVal = 198001;
            SalaryData.DisplayMonthID = 0;
            SalaryData.DisplayMonthStartDate = StringTable.ResolveString(143842551);
            SalaryData.DisplayMonthEndDate = StringTable.ResolveString(143842502);
            SalaryData.DisplayMonthValPartNo = StringTable.ResolveString(143339221);
            SalaryData.DisplayMonthValSortNo = 1;
            SalaryData.DisplayMonthValYear = 1980;
            SalaryData.DisplayMonthVal = 198001;
            // CalculationDate alone varies per call: it is the current local time formatted with a
            // resolved format string.
            SalaryData.CalculationDate = DateTime.Now.ToString(StringTable.ResolveString(143288094));
            SalaryData.SalaryPaymentName = String.Empty;
            // Payment id and code are set from resolved constants while the payment name is left
            // empty.
            SalaryData.SalaryPaymentID = StringTable.ResolveString(143288186);
            SalaryData.SalaryPaymentCode = StringTable.ResolveString(143162539);
        }
        #endregion
    }
}
