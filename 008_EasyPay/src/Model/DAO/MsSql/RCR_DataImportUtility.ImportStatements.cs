/*
 * Turns one imported record into a batch of SQL text for the payroll database. GetStringData
 * unpacks the request dictionary: group, table, mode, user, period, entity and the imported
 * DataTable, whose rows pair an ImportFieldDefinition with its FieldData and SearchField. It then
 * branches on group name and table. The TDS, cost-centre, UDF-master and supplementary-day groups
 * write statements row by row. The general branch walks every row to collect column lists, update
 * pairs and side statements, and joins them at the end. Row order matters, because key rows such
 * as the employee code must come before the rows that use them, and reporting imports query
 * dataTier while the text is being built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model.DAO.MsSql
{
    public partial class RCR_DataImportUtility : BaseDao, IDao
    {

        /// <summary>
        /// Explicit IDao implementation, so callers reach it only through the interface. It returns
        /// the built text, or an empty string when obj is not a HybridDictionary. errorMessage
        /// stays empty unless a reporting lookup through dataTier reports an error. Several
        /// branches return early with their own text instead of reaching the final return at the
        /// bottom, so a change to the shared assembly near the end does not affect them.
        /// </summary>
        string IDao.GetStringData(object obj, out string errorMessage)
        {
            // As an out parameter, errorMessage must be assigned on every path. Only the
            // ExecuteDataTable call in the reporting path overwrites it later, so every other
            // branch reports success even when its text ends up empty.
            errorMessage = string.Empty;
            string sqlStmt = string.Empty;
            // Any other argument type skips all building and yields the empty sqlStmt together
            // with an empty errorMessage.
            if (obj is HybridDictionary)
            {
                HybridDictionary reqValues = (HybridDictionary)obj;
                // Only GroupName, SubTable and ImportedData are read by literal key; every other
                // key is fetched from StringTable. A missing key reads as null from
                // HybridDictionary before it reaches ValueConverter.
                string groupName = ValueConverter.Str(reqValues["GroupName"]);
                int otherEntityValue = ValueConverter.Int(reqValues[StringTable.Get(144222115)]);
                string selectedTable = ValueConverter.Str(reqValues[StringTable.Get(143009664)]);
                string subTable = ValueConverter.Str(reqValues["SubTable"]);
                int leaveFromValue = ValueConverter.Int(reqValues[StringTable.Get(143163077)]);
                int leaveToValue = ValueConverter.Int(reqValues[StringTable.Get(143040879)]);
                // userID, year, month and entityID are spliced as numbers into many fragments
                // below. year and month feed the supplementary-day update and the PayDetails
                // pre-statements, and entityID feeds the pay-detail lists.
                int userID = ValueConverter.Int(reqValues[StringTable.Get(144221794)]);
                int year = ValueConverter.Int(reqValues[StringTable.Get(144221772)]);
                string payDetailInfo = ValueConverter.Str(reqValues[StringTable.Get(144221786)]);
                int month = ValueConverter.Int(reqValues[StringTable.Get(143282541)]);
                int entityID = ValueConverter.Int(reqValues[StringTable.Get(143162836)]);
                string structureValue = ValueConverter.Str(reqValues[StringTable.Get(144243172)]);
                // ImportedData is cast directly, so it must be a DataTable. Its rows must carry
                // the columns Field, FieldData, SearchField and FieldCode; the last one is needed
                // because RowFilter expressions below filter on it.
                DataTable importedBillData = (DataTable)reqValues["ImportedData"];
                // rowKey is spliced into most fragments and into the UDF row parameters (rowKey
                // followed by the row index). The loan branch reads the same dictionary entry
                // again, this time as an integer row number.
                string rowKey = ValueConverter.Str(reqValues[StringTable.Get(144221709)]);
                ImportFieldDefinition fieldDefinition;
                // pmsValue is used only when the table is PMS, where it goes into the statements
                // placed in front of the whole batch.
                int pmsValue = ValueConverter.Int(reqValues[StringTable.Get(144221723)]);

                // Deduction and earning amounts per pay code, filled only on the PayDetails path.
                // The first value seen for a code wins, because later duplicates are skipped by
                // the ContainsKey check before Add.
                Dictionary<string, double> paydetailEarnValues = new Dictionary<string, double>();
                Dictionary<string, double> paydetailDedValues = new Dictionary<string, double>();

                // startPos is the first row the general loop treats as a field. It becomes 1 when
                // row 0 holds the mode marker instead of a field.
                int startPos = 0;
                // reqEmpCode is the mode switch for the general branch. "EmployeeCode" gathers a
                // column list and a matching value list, while "MonthEnd" gathers "column = value"
                // pairs and an update clause. It starts as SubTable, or as "EmployeeCode" when
                // SubTable is empty; the four table checks below override it.
                string reqEmpCode = subTable == string.Empty ? "EmployeeCode" : subTable;
                if (selectedTable == TableName.ReimbursementOpeningBalance)
                {
                    reqEmpCode = "EmployeeCode";
                }
                else if (selectedTable == TableName.PMS)
                {
                    reqEmpCode = "EmployeeCode";
                }
                else if (selectedTable == TableName.COSTCENTER)
                {
                    reqEmpCode = "MonthEnd";
                }
                else if (selectedTable == TableName.COSTCENTERMAPPING)
                {
                    reqEmpCode = "MonthEnd";
                }
                // For these three groups the mode comes from the data itself. The row whose
                // FieldCode is EmployeeCode carries it in FieldData. That row must be row 0,
                // because startPos skips exactly one row; if no such row exists, indexing the
                // filtered view at 0 throws.
                if (groupName == GroupName.Masters || groupName == GroupName.LoanTransaction || groupName == GroupName.OtherMasters)
                {
                    startPos = 1;
                    // The filter stays on DefaultView after this. Later lookups set their own
                    // RowFilter before reading the view, while reads through Rows and through
                    // DataTable.Select ignore it.
                    importedBillData.DefaultView.RowFilter = "FieldCode='EmployeeCode'";
                    reqEmpCode = ValueConverter.Str(importedBillData.DefaultView[0]["FieldData"]);
                    // OtherMasters tables other than EMPLOYEEREPORTING always run in EmployeeCode
                    // mode, whatever the marker row says. The marker row is still skipped because
                    // startPos is already 1.
                    if (groupName == GroupName.OtherMasters && selectedTable != TableName.EMPLOYEEREPORTING)
                    {
                        reqEmpCode = "EmployeeCode";
                    }
                }
                else
                {
                    // Every other group asks the helper, which receives reqEmpCode by ref and can
                    // replace the default chosen above.
                    DataImportUtilityHelper.getReqEmpCodeField(reqValues, ref reqEmpCode);
                }

                // Indexing Rows[startPos] throws when the table has no row at that position, and
                // it runs before any Rows.Count check below. Each loop afterwards reloads
                // fieldDefinition for its own row.
                fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[startPos]["Field"];
                string fieldCoDe = string.Empty;
                // For user-defined-field tables, fieldCoDe holds the key column named in the table
                // definition store. The general loop copies that column's value into keyValue, and
                // the MonthEnd default update clause uses both. For other tables fieldCoDe stays
                // empty, so only a row with an empty FieldCode would match it.
                bool isUDFTable = DataImportUtilityHelper.isUDFTable(reqValues);
                if (isUDFTable)
                    fieldCoDe = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(selectedTable).coloumnName);

                // TDS declarations: each of the three tables builds its own statements here and
                // never reaches the general branch, so none of the assembly at the end applies to
                // them.
                if (groupName == GroupName.TDSDeclaration)
                {
                    if (selectedTable == TableName.TDSDECLARATION)
                    {

                        if (importedBillData.Rows.Count > 0)
                        {
                            // The flags record whether the employee, declared-date and made-date
                            // rows have been seen. Amount rows write statements only after all
                            // three, so those three rows must come earlier in the table.
                            bool IsActionFlag = false;
                            bool IsMadeDate = false;
                            bool IsDecleredDate = false;
                            string employeeCode = string.Empty;
                            string DecleredQry = string.Empty;
                            string MadeDate = string.Empty;
                            string DecleredDate = string.Empty;
                            // Opening fragment keyed by rowKey, written once per record before any
                            // per-field statements. The cost-centre and the other TDS branches
                            // open with the same fragment.
                            sqlStmt = sqlStmt + StringTable.Get(144221543) + rowKey + StringTable.Get(144221552);
                            for (int rowIndex = 0; rowIndex < importedBillData.Rows.Count; rowIndex++)
                            {
                                object fieldData = importedBillData.Rows[rowIndex]["FieldData"];
                                string fieldValue = string.Empty;
                                fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[rowIndex]["Field"];

                                string fieldCode = fieldDefinition.FieldCode;
                                Type fieldType = fieldDefinition.FieldType;
                                bool hasValue = fieldDefinition.HasMadeValue;
                                // The employee-code row builds two subqueries that every later
                                // amount statement embeds. employeeCode combines the company id
                                // with the converted code, and DecleredQry wraps employeeCode with
                                // the company id again.
                                if (fieldCode == TDSDeclarationList.employeecode)
                                {

                                    fieldValue = retValue(fieldType, fieldData);
                                    IsActionFlag = true;
                                    employeeCode = StringTable.Get(144221511) + Users.CompanyID + StringTable.Get(144221455) + fieldValue + StringTable.Get(143290113);
                                    DecleredQry = StringTable.Get(144221664) + employeeCode + StringTable.Get(143086542) + Users.CompanyID + StringTable.Get(143290113);
                                }
                                else if (fieldCode == TDSDeclarationList.dateofdeclared)
                                {
                                    // Both date rows are converted as DateTime regardless of the
                                    // type their field definition declares, and the converted text
                                    // is held until an amount row uses it.
                                    IsDecleredDate = true;
                                    DecleredDate = retValue(typeof(DateTime), fieldData);
                                }
                                else if (fieldCode == TDSDeclarationList.dateofmade)
                                {
                                    IsMadeDate = true;
                                    MadeDate = retValue(typeof(DateTime), fieldData);
                                }
                                else
                                {
                                    string fieldValueID = string.Empty;
                                    string fieldValueRemarks = string.Empty;
                                    string fieldValueCode = string.Empty;
                                    bool isfieldValueID = false;
                                    bool isfieldValueRemarks = false;
                                    // A field with HasMadeValue spans three consecutive rows: its
                                    // own value, then a code and remarks taken from the next two
                                    // rows. The pre-increments move rowIndex past those two rows,
                                    // so the for loop does not treat them as separate fields. A
                                    // field without two following rows runs the index past the end
                                    // and throws.
                                    if (hasValue)
                                    {
                                        fieldValueID = retValue(typeof(Double), fieldData);
                                        fieldValueCode = retValue(typeof(Double), importedBillData.Rows[(++rowIndex)]["FieldData"]);
                                        fieldValueRemarks = retValue(typeof(string), importedBillData.Rows[(++rowIndex)]["FieldData"]);

                                        // A statement is written when either the first or the
                                        // second of the three values differs from a fixed
                                        // StringTable entry. When HasMadeValue is false both flags
                                        // stay false, and the field produces no output at all.
                                        isfieldValueID = fieldValueID != StringTable.Get(143288186);
                                        isfieldValueRemarks = fieldValueCode != StringTable.Get(143288186);
                                    }
                                    // The nested checks let an amount row produce output only
                                    // after the employee, made-date and declared-date rows have
                                    // been read. An amount row placed before any of them is
                                    // dropped without any error.
                                    if (IsActionFlag)
                                        if (IsMadeDate)
                                            if (IsDecleredDate)
                                                if (isfieldValueID || isfieldValueRemarks)
                                                {
                                                    // Each amount row adds a separator and a statement
                                                    // with the three values, the made date, company,
                                                    // user, both employee subqueries, field code and
                                                    // declared date. Then come a pair of
                                                    // rowKey-bracketed fragments, a second value list
                                                    // repeating the same data, and a closing rowKey
                                                    // fragment. The same four-part shape recurs in the
                                                    // cost-centre and rent branches.
                                                    sqlStmt += StringTable.Get(143288242);
                                                    sqlStmt = sqlStmt + StringTable.Get(144221291) + fieldValueID + StringTable.Get(144221206) + MadeDate
                                                        + StringTable.Get(144221420) + fieldValueCode + StringTable.Get(144221435) + fieldValueRemarks
                                                        + StringTable.Get(144221402) + Users.CompanyID + StringTable.Get(144221374) + userID
                                                        + StringTable.Get(144221328) + DecleredQry + StringTable.Get(144221042) + employeeCode
                                                        + StringTable.Get(144221015) + fieldCode + StringTable.Get(144220989) + DecleredDate;
                                                    sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                                                    sqlStmt = sqlStmt + StringTable.Get(144221131) + Users.CompanyID + StringTable.Get(143288297) + userID
                                                        + StringTable.Get(143288297) + employeeCode + StringTable.Get(143282692) + fieldCode
                                                        + StringTable.Get(143282923) + DecleredDate + StringTable.Get(143288297) + fieldValueID
                                                        + StringTable.Get(143288297) + MadeDate + StringTable.Get(143288297) + fieldValueCode
                                                        + StringTable.Get(143288297) + fieldValueRemarks + StringTable.Get(143288297) + DecleredQry
                                                        + StringTable.Get(144220868);
                                                    sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);
                                                }
                                }
                            }
                        }

                    }
                    else if (selectedTable == TableName.TDSRENTINFORMATION)
                    {
                        if (importedBillData.Rows.Count > 0)
                        {
                            string qry = string.Empty;
                            string qry_upd = string.Empty;
                            // Rent imports open with two rowKey fragments instead of the single
                            // one used for declarations.
                            sqlStmt = sqlStmt + StringTable.Get(144221543) + rowKey + StringTable.Get(144221552);
                            sqlStmt = sqlStmt + StringTable.Get(144220840) + rowKey + StringTable.Get(144221552);

                            for (int rowIndex = 0; rowIndex < importedBillData.Rows.Count; rowIndex++)
                            {
                                object fieldData = importedBillData.Rows[rowIndex]["FieldData"];
                                string fieldValue = string.Empty;
                                fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[rowIndex]["Field"];
                                string fieldCode = fieldDefinition.FieldCode;
                                Type fieldType = fieldDefinition.FieldType;
                                // The employee row sets qry and qry_upd, which every later rent
                                // statement embeds, so it must come before the rent fields. Rows
                                // read before it embed empty subqueries.
                                if (fieldCode == TDSDeclarationList.employeecode)
                                {

                                    fieldValue = retValue(fieldType, fieldData);
                                    qry = StringTable.Get(144221511) + Users.CompanyID + StringTable.Get(144221455) + fieldValue + StringTable.Get(143290113);
                                    qry_upd = StringTable.Get(144221664) + qry + StringTable.Get(143086542) + Users.CompanyID + StringTable.Get(143290113);
                                }
                                else
                                {

                                    fieldValue = retValue(fieldType, fieldData);

                                    string fieldCodeStr = string.Empty;
                                    // Field codes carry their target after a hyphen. Split('-')[1]
                                    // takes the text between the first and second hyphen, so a
                                    // code like "R-12" yields fieldCodeStr "12". A code that
                                    // matches a marker but has no hyphen throws here.
                                    if (fieldCode.Contains(StringTable.Get(144220514)))
                                    {
                                        fieldCodeStr = fieldCode.Split('-')[1];
                                        sqlStmt += StringTable.Get(143288242);
                                        // The first marker writes the upper-cased value for the
                                        // employee and the target code as one statement in the
                                        // four-part shape: main statement, rowKey pair, value
                                        // list, closing fragment.
                                        sqlStmt = sqlStmt + StringTable.Get(144220534) + fieldValue.ToUpper() + StringTable.Get(144221402) + Users.CompanyID
                                            + StringTable.Get(144221374) + userID + StringTable.Get(144221328) + qry_upd
                                            + StringTable.Get(144221042) + qry + StringTable.Get(144220443) + fieldCodeStr + StringTable.Get(143288107);
                                        sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                                        sqlStmt = sqlStmt + StringTable.Get(144220665) + Users.CompanyID + StringTable.Get(143288297) + userID
                                            + StringTable.Get(143288297) + qry + StringTable.Get(144220175) + fieldCodeStr
                                            + StringTable.Get(143282923) + fieldValue.ToUpper() + StringTable.Get(143288297) + qry_upd + StringTable.Get(143290360);
                                        sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);
                                    }
                                    else if (fieldCode.Contains(StringTable.Get(144220388)))
                                    {
                                        // The second marker writes a longer sequence. It starts
                                        // with a rowKey-named fragment holding company, user and
                                        // both employee subqueries, followed by a record stamped
                                        // with today's date in a StringTable format. Then come a
                                        // statement with the raw, not upper-cased, value and
                                        // target code, and a closing block that uses rowKey
                                        // several times.
                                        fieldCodeStr = fieldCode.Split('-')[1];
                                        sqlStmt = sqlStmt + StringTable.Get(144220392) + rowKey + StringTable.Get(144220359) + Users.CompanyID
                                            + StringTable.Get(144221374) + userID + StringTable.Get(144221328) + qry_upd
                                            + StringTable.Get(144221042) + qry + StringTable.Get(144224104);
                                        sqlStmt = sqlStmt + StringTable.Get(144224090) + rowKey + StringTable.Get(144224063);
                                        sqlStmt += StringTable.Get(144224010);
                                        sqlStmt = sqlStmt + StringTable.Get(144224147) + Users.CompanyID + StringTable.Get(143288297) + userID
                                            + StringTable.Get(143288297) + qry + StringTable.Get(143288297) + qry_upd
                                            + StringTable.Get(144223840) + ValueConverter.Date(DateTime.Now).ToString(StringTable.Get(143288094)) + StringTable.Get(144223865);
                                        sqlStmt = sqlStmt + StringTable.Get(144223811) + rowKey + StringTable.Get(144223833);
                                        sqlStmt += StringTable.Get(143333946);
                                        sqlStmt = sqlStmt + StringTable.Get(144223806) + fieldValue + StringTable.Get(144221402) + Users.CompanyID
                                            + StringTable.Get(144223908) + fieldCodeStr + StringTable.Get(144223877) + rowKey;
                                        sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                                        sqlStmt = sqlStmt + StringTable.Get(144223596) + Users.CompanyID + StringTable.Get(143282692) + fieldCodeStr
                                            + StringTable.Get(143282923) + fieldValue + StringTable.Get(144223691) + rowKey + StringTable.Get(143331888);
                                        sqlStmt = sqlStmt + StringTable.Get(144223706) + Users.CompanyID + StringTable.Get(144223233) + rowKey
                                            + StringTable.Get(144223467) + rowKey;
                                        sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);
                                    }
                                }
                            }
                        }
                    }
                    else if (selectedTable == TableName.TDSPROJECTIONSETTING)
                    {
                        if (importedBillData.Rows.Count > 0)
                        {
                            string qry = string.Empty;
                            string qry_upd = string.Empty;
                            // Projection settings collect every field into one column list, one
                            // insert value list and one update list. A single statement is written
                            // after the loop instead of one per row.
                            sqlStmt = sqlStmt + StringTable.Get(144221543) + rowKey + StringTable.Get(144221552);

                            // Insert values and update pairs both start from the company id, so
                            // each field is appended after a separator. col_qry starts with a
                            // fixed fragment and receives its closing entry after the loop.
                            string col_qry = StringTable.Get(144226134);
                            string ins_qry = StringTable.Get(143228136) + Users.CompanyID;
                            string upd_qry = StringTable.Get(144226061) + Users.CompanyID;

                            for (int rowIndex = 0; rowIndex < importedBillData.Rows.Count; rowIndex++)
                            {
                                object fieldData = importedBillData.Rows[rowIndex]["FieldData"];
                                string fieldValue = string.Empty;
                                fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[rowIndex]["Field"];
                                string fieldCode = fieldDefinition.FieldCode;
                                Type fieldType = fieldDefinition.FieldType;
                                if (fieldCode == TDSDeclarationList.employeecode)
                                {

                                    fieldValue = retValue(fieldType, fieldData);
                                    qry = StringTable.Get(144221511) + Users.CompanyID + StringTable.Get(144221455) + fieldValue + StringTable.Get(143290113);
                                    qry_upd = StringTable.Get(144221664) + qry + StringTable.Get(143086542) + Users.CompanyID + StringTable.Get(143290113);
                                }
                                else
                                {
                                    fieldValue = retValue(fieldType, fieldData);
                                    // The PAN field is upper-cased when its code arrives as "pan"
                                    // or "PAN"; any other casing of the code keeps the raw text.
                                    if (fieldCode == "pan" || fieldCode == "PAN")
                                    {
                                        fieldValue = fieldValue.ToUpper();
                                    }
                                    // Each field extends all three lists in step, so the n-th
                                    // column name lines up with the n-th inserted value after the
                                    // company id.
                                    col_qry = col_qry + StringTable.Get(143127351) + fieldCode;
                                    ins_qry = ins_qry + StringTable.Get(143288297) + fieldValue;
                                    upd_qry = upd_qry + StringTable.Get(143288297) + fieldCode + StringTable.Get(143286638) + fieldValue;
                                }
                            }
                            col_qry += StringTable.Get(144226302);
                            // After the loop the insert list is finished with the user id and the
                            // two employee subqueries. Because everything is written after the
                            // loop, the employee-code row may appear anywhere in this table,
                            // unlike the other TDS tables.
                            ins_qry = ins_qry + StringTable.Get(143288297) + userID + StringTable.Get(143288297) + qry_upd + StringTable.Get(143288297) + qry;

                            // The update uses the collected pairs plus company, user and both
                            // employee subqueries. The insert sits between the same rowKey
                            // fragments that the other TDS tables use.
                            sqlStmt = sqlStmt + upd_qry + StringTable.Get(144221402) + Users.CompanyID + StringTable.Get(144221374) + userID
                                + StringTable.Get(144221328) + qry_upd + StringTable.Get(144221042) + qry;
                            sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                            sqlStmt = sqlStmt + col_qry + ins_qry;
                            sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);

                        }
                    }
                }
                else if (groupName == GroupName.COSTCENTER)
                {

                    if (importedBillData.Rows.Count > 0)
                    {

                        // empCodeQry is set by the employee row and used by every later allocation
                        // row, so the employee row must come first. Allocations read before it
                        // embed an empty subquery.
                        string empCodeQry = string.Empty;
                        sqlStmt = sqlStmt + StringTable.Get(144221543) + rowKey + StringTable.Get(144221552);
                        for (int st_indx = 0; st_indx < importedBillData.Rows.Count; st_indx++)
                        {

                            object fieldData = importedBillData.Rows[st_indx]["FieldData"];
                            fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[st_indx]["Field"];
                            string fieldCode = fieldDefinition.FieldCode;
                            Type fieldType = fieldDefinition.FieldType;
                            string col = string.Empty;
                            if (fieldCode == TDSDeclarationList.employeecode)
                            {
                                string empCode = retValue(fieldType, fieldData);
                                empCodeQry = StringTable.Get(144221511) + Users.CompanyID + StringTable.Get(144221455) + empCode + StringTable.Get(143290113);
                            }
                            else
                            {
                                // Only positive whole-number allocations produce output; zero,
                                // negative or non-numeric data is skipped. col is built from the
                                // company id and the field code, so each field code gets its own
                                // fragment.
                                if (ValueConverter.Int(fieldData) > 0)
                                {

                                    col = StringTable.Get(144226225) + Users.CompanyID + StringTable.Get(144225861) + fieldCode + StringTable.Get(144223865);
                                    sqlStmt += StringTable.Get(143288242);
                                    // The numeric id stored under a StringTable key in reqValues
                                    // is read again for every statement; it is not one of the
                                    // values unpacked at the top. The amount itself goes in as raw
                                    // fieldData.
                                    sqlStmt = sqlStmt + StringTable.Get(144225883) + fieldData + StringTable.Get(144221402) + Users.CompanyID
                                        + StringTable.Get(144226026) + ValueConverter.Int(reqValues[StringTable.Get(144239129)])
                                        + StringTable.Get(144221042) + empCodeQry + StringTable.Get(144225986) + col + StringTable.Get(143288242);
                                    sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                                    // The second value list repeats company, id, employee subquery
                                    // and column fragment. It passes the amount through
                                    // ValueConverter.Int rather than using the raw fieldData.
                                    sqlStmt = sqlStmt + StringTable.Get(144225952) + Users.CompanyID + StringTable.Get(143288297)
                                        + ValueConverter.Int(reqValues[StringTable.Get(144239129)]) + StringTable.Get(143288297) + empCodeQry
                                        + StringTable.Get(143288297) + col + StringTable.Get(143288297) + ValueConverter.Int(fieldData) + StringTable.Get(143290360);
                                    sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);
                                }
                            }
                        }
                    }
                }
                else if (groupName == GroupName.COSTCENTERMAPPING)
                {
                    if (importedBillData.Rows.Count > 0)
                    {
                        string empCodeQry = string.Empty;
                        string monthEnd = string.Empty;

                        sqlStmt = sqlStmt + StringTable.Get(144221543) + rowKey + StringTable.Get(144221552);
                        for (int st_indx = 0; st_indx < importedBillData.Rows.Count; st_indx++)
                        {

                            object fieldData = importedBillData.Rows[st_indx]["FieldData"];
                            fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[st_indx]["Field"];
                            string fieldCode = fieldDefinition.FieldCode;
                            Type fieldType = fieldDefinition.FieldType;
                            if (fieldCode == TDSDeclarationList.employeecode)
                            {
                                string empCode = retValue(fieldType, fieldData);
                                empCodeQry = StringTable.Get(144221511) + Users.CompanyID + StringTable.Get(144221455) + empCode + StringTable.Get(143290113);
                            }
                            else
                            {
                                // The row whose code matches the StringTable entry, compared
                                // case-insensitively, supplies monthEnd: a fragment around the
                                // StrDBSafe-converted value with the company id. It must come
                                // before the allocation rows that embed it.
                                if (fieldCode.ToLower() == StringTable.Get(143606726).ToLower())
                                {
                                    monthEnd = StringTable.Get(144226225) + Users.CompanyID + StringTable.Get(144225861) + ValueConverter.StrDBSafe(fieldData) + StringTable.Get(144223865);
                                }
                                else
                                {

                                    // Allocation rows follow the same positive-integer rule and
                                    // four-part shape as cost centres, with monthEnd in place of
                                    // the per-field column fragment.
                                    if (ValueConverter.Int(fieldData) > 0)
                                    {
                                        sqlStmt += StringTable.Get(143288242);
                                        sqlStmt = sqlStmt + StringTable.Get(144225883) + fieldData + StringTable.Get(144221402) + Users.CompanyID
                                            + StringTable.Get(144226026) + ValueConverter.Int(reqValues[StringTable.Get(144239129)])
                                            + StringTable.Get(144221042) + empCodeQry + StringTable.Get(144225986) + monthEnd + StringTable.Get(143288242);
                                        sqlStmt = sqlStmt + StringTable.Get(144220947) + rowKey + StringTable.Get(144221165) + rowKey + StringTable.Get(144221124);
                                        sqlStmt = sqlStmt + StringTable.Get(144225952) + Users.CompanyID + StringTable.Get(143288297)
                                            + ValueConverter.Int(reqValues[StringTable.Get(144239129)]) + StringTable.Get(143288297) + empCodeQry
                                            + StringTable.Get(143288297) + monthEnd + StringTable.Get(143288297) + ValueConverter.Int(fieldData) + StringTable.Get(143290360);
                                        sqlStmt = sqlStmt + StringTable.Get(144220885) + rowKey + StringTable.Get(144220890);
                                    }

                                }
                            }
                        }

                    }
                }
                else if (groupName == GroupName.Masters && selectedTable.Contains(StringTable.Get(144225548)))
                {
                    if (importedBillData.Rows.Count > 0)
                    {
                        string udfKey = string.Empty;
                        string rowParam = string.Empty;
                        for (int rowIndex = 0; rowIndex < importedBillData.Rows.Count; rowIndex++)
                        {
                            rowParam = rowKey + rowIndex;
                            // The fragment naming rowParam is written before the skip test, so
                            // rows skipped for blank data still add it.
                            sqlStmt = sqlStmt + StringTable.Get(144225553) + rowParam + StringTable.Get(144225770) + rowParam + StringTable.Get(144225716);
                            object fieldData = importedBillData.Rows[rowIndex]["FieldData"];
                            // Blank data, or a SearchField equal to a fixed entry in any casing,
                            // skips the rest of the row.
                            if (ValueConverter.IsBlank(fieldData.ToString()) || ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]).ToLower() == StringTable.Get(144225723).ToLower())
                                continue;

                            fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[rowIndex]["Field"];
                            Type fieldType = fieldDefinition.FieldType;
                            string defaultValue = fieldDefinition.DefaultValue;
                            // searchField has quotes removed and is lower-cased for matching; the
                            // raw SearchField is still used later when text is spliced.
                            string searchField = ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]).Replace("'", string.Empty).ToLower();
                            string fieldValue = retValue(fieldType, fieldData, defaultValue, true);

                            string keyCode = null;
                            string keyMiddle = null;
                            string keyEnd = null;
                            // Each UDF table supplies three fragments: the search field that marks
                            // its key row, and the middle and end pieces that wrap the key value
                            // with the company id. A table not listed leaves keyCode null, so no
                            // row is treated as the key.
                            if (selectedTable == TableName.UDF_EMPLOYEE)
                            {
                                keyCode = StringTable.Get(143282392); keyMiddle = StringTable.Get(144225378); keyEnd = StringTable.Get(143086542);
                            }
                            else if (selectedTable == TableName.UDF_MONTH)
                            {
                                keyCode = StringTable.Get(143263011); keyMiddle = StringTable.Get(144225282); keyEnd = StringTable.Get(142932038);
                            }
                            else if (selectedTable == TableName.UDF_BRANCH)
                            {
                                keyCode = StringTable.Get(143384173); keyMiddle = StringTable.Get(144225493); keyEnd = StringTable.Get(144225432);
                            }
                            else if (selectedTable == TableName.UDF_DEPARTMENT)
                            {
                                keyCode = StringTable.Get(143384313); keyMiddle = StringTable.Get(144225095); keyEnd = StringTable.Get(144225054);
                            }
                            else if (selectedTable == TableName.UDF_GRADE)
                            {
                                keyCode = StringTable.Get(143384064); keyMiddle = StringTable.Get(144225217); keyEnd = StringTable.Get(144225174);
                            }
                            else if (selectedTable == TableName.UDF_DESIGNATION)
                            {
                                keyCode = StringTable.Get(144224882); keyMiddle = StringTable.Get(144224840); keyEnd = StringTable.Get(144225004);
                            }
                            else if (selectedTable == TableName.UDF_UNIT)
                            {
                                keyCode = StringTable.Get(144224982); keyMiddle = StringTable.Get(144224935); keyEnd = StringTable.Get(144224620);
                            }
                            else if (selectedTable == TableName.UDF_PROJECT)
                            {
                                keyCode = StringTable.Get(144224585); keyMiddle = StringTable.Get(144224603); keyEnd = StringTable.Get(144224747);
                            }
                            else if (selectedTable == TableName.UDF_EMPLOYEECATEGORY)
                            {
                                keyCode = StringTable.Get(144224721); keyMiddle = StringTable.Get(144224682); keyEnd = StringTable.Get(144224351);
                            }
                            else if (selectedTable == TableName.UDF_DIVISION)
                            {
                                keyCode = StringTable.Get(144224268); keyMiddle = StringTable.Get(144224281); keyEnd = StringTable.Get(144224426);
                            }
                            else if (selectedTable == TableName.UDF_REGION)
                            {
                                keyCode = StringTable.Get(144224403); keyMiddle = StringTable.Get(144228194); keyEnd = StringTable.Get(144228145);
                            }
                            else if (selectedTable == TableName.UDF_STATE)
                            {
                                keyCode = StringTable.Get(144228124); keyMiddle = StringTable.Get(144228332); keyEnd = StringTable.Get(144228278);
                            }

                            // The key row stores its rowParam in udfKey, and every later row binds
                            // to it. The key row must therefore come before the value rows,
                            // because rows read earlier embed an empty udfKey.
                            if (keyCode != null && searchField == keyCode.ToLower())
                            {
                                udfKey = rowParam;
                                sqlStmt = sqlStmt + StringTable.Get(144225685) + udfKey + keyMiddle + fieldValue + keyEnd + Users.CompanyID + StringTable.Get(144225343);
                                continue;
                            }

                            // Every other row writes three fragments. The first resolves the field
                            // through its raw SearchField text and the company, the second uses
                            // the value with udfKey and rowParam, and the third is a value list
                            // with both parameters and the value.
                            sqlStmt = sqlStmt + StringTable.Get(144228242) + rowParam + StringTable.Get(144227950)
                                + ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]) + StringTable.Get(144227893) + Users.CompanyID + StringTable.Get(144225343);
                            sqlStmt = sqlStmt + StringTable.Get(144227862) + fieldValue + StringTable.Get(144228091) + udfKey
                                + StringTable.Get(144228023) + rowParam + StringTable.Get(144227989) + Users.CompanyID + StringTable.Get(143288242);
                            sqlStmt = sqlStmt + StringTable.Get(144227698) + Users.CompanyID + StringTable.Get(144227745) + udfKey
                                + StringTable.Get(144227773) + rowParam + StringTable.Get(143288297) + fieldValue + StringTable.Get(144227725);
                        }
                    }
                }
                else if (groupName == GroupName.SupplementaryDays)
                {
                    if (importedBillData.Rows.Count > 0)
                    {
                        // Supplementary days produce one update for the whole record. Each field
                        // adds "code, fixed entry, value, separator" to upd_qry, and the employee
                        // row fills empKey.
                        string empKey = string.Empty;
                        string rowParam = rowKey;
                        string upd_qry = string.Empty;
                        // The opening fragment names rowParam, which here is simply rowKey, not
                        // rowKey plus an index.
                        sqlStmt = sqlStmt + StringTable.Get(144227450) + rowParam + StringTable.Get(144227410) + rowParam + StringTable.Get(144225716);
                        for (int st_indx = 0; st_indx < importedBillData.Rows.Count; st_indx++)
                        {

                            object fieldData = importedBillData.Rows[st_indx]["FieldData"];
                            // Rows with blank data are skipped, so their columns are left out of
                            // the update rather than cleared.
                            if (ValueConverter.IsBlank(fieldData.ToString()))
                                continue;
                            fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[st_indx]["Field"];
                            string fieldCode = fieldDefinition.FieldCode;
                            Type fieldType = fieldDefinition.FieldType;
                            string defaultValue = fieldDefinition.DefaultValue;
                            string searchField = ValueConverter.Str(importedBillData.Rows[st_indx]["SearchField"]).Replace("'", string.Empty).ToLower();
                            string fieldValue = retValue(fieldType, fieldData, defaultValue, true);
                            // The employee row is recognised by the same StringTable entry used as
                            // the employee key code elsewhere. empKey always equals rowParam, so
                            // when no such row exists empKey stays empty.
                            if (searchField == StringTable.Get(143282392).ToLower())
                            {
                                empKey = rowParam;
                                sqlStmt = sqlStmt + StringTable.Get(144227357) + empKey + StringTable.Get(144225378) + fieldValue
                                    + StringTable.Get(143086542) + Users.CompanyID + StringTable.Get(144225343);
                            }
                            else if (fieldType == typeof(Boolean))
                            {
                                upd_qry = upd_qry + fieldCode + StringTable.Get(143263852) + ValueConverter.Int(ValueConverter.Bool(fieldValue)) + StringTable.Get(143288297);
                            }
                            else
                            {
                                upd_qry = upd_qry + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(143288297);
                            }
                        }

                        // After the loop, one statement ties rowParam to entityID, empKey and the
                        // company. The update then applies the collected pairs, with the commas at
                        // both ends trimmed, for the given year, month, entity and company.
                        sqlStmt = sqlStmt + StringTable.Get(144227561) + rowParam + StringTable.Get(144227578) + entityID
                            + StringTable.Get(144227472) + empKey + StringTable.Get(144227186) + Users.CompanyID + StringTable.Get(144225343);
                        sqlStmt = sqlStmt + StringTable.Get(143367921) + upd_qry.Trim(',') + StringTable.Get(144227108) + rowParam
                            + StringTable.Get(144227299) + year + StringTable.Get(144227267) + month + StringTable.Get(144227213) + entityID
                            + StringTable.Get(144226914) + Users.CompanyID + StringTable.Get(143288242);
                    }

                }
                else
                {
                    // General path for every other group. Each row adds to the column and value
                    // lists (EmployeeCode mode) or to the name-value pairs (MonthEnd mode), and to
                    // side statements. All of them are put together after the loop. tableNames
                    // comes from the table definition store.
                    string tableNames = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(selectedTable).tableName);

                    // fallbackValue holds the value of the row whose SearchField matches a fixed
                    // entry. It replaces a sibling column's value later when that value arrives as
                    // the empty quoted "''".
                    string fallbackValue = string.Empty;
                    string ParamField = ",@";
                    string keyValue = string.Empty;
                    // rightsValue starts as a fixed entry and is replaced by the rights column
                    // when the import has one. It is written into the employee user statement.
                    string rightsValue = StringTable.Get(143288115);
                    string loanEmpCode = string.Empty;
                    string reportingTo = string.Empty;
                    string reportingEmpQry = string.Empty;
                    string reportingTypeQry = string.Empty;
                    string reportingLevel = string.Empty;
                    string claimCode = string.Empty;
                    string claimEmpQry = string.Empty;
                    string insertHead = string.Empty;
                    string tailQry = string.Empty;
                    string claimValue = string.Empty;
                    string columns = string.Empty;
                    string values = string.Empty;
                    string updateValues = string.Empty;
                    string bodyQry = string.Empty;
                    string updateQry = string.Empty;
                    string loanAmount = string.Empty;
                    string loanInstallment = string.Empty;
                    string preQry = string.Empty;
                    string loanScheduleQry = string.Empty;
                    string attendanceQry = string.Empty;
                    string loanBreakQry = string.Empty;
                    string transferQry = string.Empty;
                    string udfQry = string.Empty;
                    string loanCheckQry = string.Empty;
                    string loanCharge = string.Empty;
                    string loanClaim = string.Empty;
                    string employeeQry = string.Empty;
                    string extraQry = string.Empty;
                    string loanValuesQry = string.Empty;
                    // allDirect stays true only when no row is flagged IsFid. It chooses which of
                    // two fragments introduces the values list.
                    bool allDirect = true;
                    string loanRefValue = string.Empty;
                    string dedQry = string.Empty;
                    string earnQry = string.Empty;
                    string payCodes = string.Empty;
                    string addIncQry = string.Empty;
                    string pfNumber = string.Empty;
                    string pfApplicable = string.Empty;
                    // The PF flags record whether the PF applicable and PF number columns were
                    // present at all, separately from their values.
                    bool hasPfApplicable = false;
                    bool hasPfNumber = false;
                    string pfGroupValue = string.Empty;
                    string kycType = string.Empty;
                    string kycDocNo = string.Empty;
                    string firstImage = string.Empty;
                    string firstImageExtra = string.Empty;
                    string secondImage = string.Empty;
                    string secondImageExtra = string.Empty;
                    string kycNumber = string.Empty;
                    string kycExtra = string.Empty;
                    string lookupQry = string.Empty;
                    string encryptedPassword = string.Empty;
                    string employeeKeyQry = string.Empty;

                    // The loop starts at startPos, so the mode marker row, when present, is never
                    // treated as a field.
                    for (int rowIndex = startPos; rowIndex < importedBillData.Rows.Count; rowIndex++)
                    {
                        object fieldData = importedBillData.Rows[rowIndex]["FieldData"];
                        string columnName = string.Empty;
                        string columnValue = string.Empty;
                        fieldDefinition = (ImportFieldDefinition)importedBillData.Rows[rowIndex]["Field"];
                        string fieldCode = fieldDefinition.FieldCode;
                        string fieldName = fieldDefinition.FieldName;
                        Type fieldType = fieldDefinition.FieldType;
                        bool isUDF = fieldDefinition.IsUDF;
                        bool isFid = fieldDefinition.IsFid;
                        string dbTableName = fieldDefinition.DBTableName;
                        string pidField = fieldDefinition.PidField;
                        string fidField = fieldDefinition.Fidfield;
                        string typofType = fieldDefinition.TranferPromotionType;
                        string dependantColName = fieldDefinition.DependantColumnName;
                        string dependantColValue = fieldDefinition.DependantCheckValue;
                        string defaultValue = fieldDefinition.DefaultValue;

                        // Here retValue also receives the field's default value and a true flag.
                        // Later checks compare its result with "''" to detect an empty value, and
                        // the text is spliced into statements as it stands.
                        string fieldValue = retValue(fieldType, fieldData, defaultValue, true);
                        // The row with this SearchField supplies fallbackValue, which is only
                        // useful for rows that come after it.
                        if (ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]) == StringTable.Get(143380759))
                        {
                            fallbackValue = fieldValue;
                        }
                        if (selectedTable == TableName.EMPLOYEE)
                        {
                            // For EMPLOYEE, this field code builds employeeKeyQry from rowKey, the
                            // company and the value, then skips all further handling of the row. A
                            // value that is blank once quotes are removed is ignored entirely.
                            if (fieldCode == StringTable.Get(143029665))
                            {
                                if (ValueConverter.IsBlank(fieldValue.Replace("'", string.Empty)))
                                {
                                    continue;
                                }
                                employeeKeyQry = employeeKeyQry + StringTable.Get(144226905) + rowKey + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(143279983);
                                employeeKeyQry += StringTable.Get(144227046);
                                employeeKeyQry = employeeKeyQry + StringTable.Get(144235913) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                    + StringTable.Get(144226668) + fieldValue + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(143335266);
                                continue;
                            }
                            if (ParamField.Contains(StringTable.Get(143288297) + fieldCode + StringTable.Get(143288297)))
                                continue;
                            // For SearchField password, btnedit or cbofilter, the listed values
                            // are cut to their first two letters, upper-cased, plus a closing
                            // quote: "cboshow" becomes "CB'". The change is written back to
                            // FieldData, so later reads of that row see the shortened text.
                            if (ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]).ToLower() == "password")
                            {
                                if (fieldValue.ToLower() == "btnempcode" || fieldValue.ToLower() == "btnempname" || fieldValue.ToLower() == "btndateofjoin" || fieldValue.ToLower() == "dynempname" || fieldValue.ToLower() == "dynempcode" || fieldValue.ToLower() == "dtpdateofjoin" || fieldValue.ToLower() == "vdedtinputdate" || fieldValue.ToLower() == "vdedtinputdate" || fieldValue.ToLower() == "vdedtinputfromdate" || fieldValue.ToLower() == "vdedttodate")
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + "'";
                                    importedBillData.Rows[rowIndex]["FieldData"] = fieldValue;
                                }
                            }
                            else if (ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]).ToLower() == "btnedit")
                            {
                                if (fieldValue.ToLower() == "btnloc" || fieldValue.ToLower() == "btnloan")
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + "'";
                                    importedBillData.Rows[rowIndex]["FieldData"] = fieldValue;
                                }
                            }
                            else if (ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]).ToLower() == "cbofilter")
                            {
                                if (fieldValue.ToLower() == "cboshow" || fieldValue.ToLower() == "cboedit" || fieldValue.ToLower() == "cboentry")
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + "'";
                                    importedBillData.Rows[rowIndex]["FieldData"] = fieldValue;
                                }
                            }
                        }
                        // Fields flagged IsFid are written as fragments built from pidField,
                        // dbTableName, the field code and the value, not as the value alone. Any
                        // such field clears allDirect.
                        if (isFid)
                        {
                            allDirect = false;
                            bool dependENTCheck = false;
                            // A dependent field is kept only when the FieldData of the row for
                            // dependantColName is contained, ignoring case, in dependantColValue.
                            // Otherwise its value becomes the empty quoted "''". An empty
                            // dependency value counts as contained, since every string contains
                            // the empty string; a missing dependency row leaves the check false.
                            if (dependantColName.Length > 0 && dependantColValue.Length > 0)
                            {
                                importedBillData.DefaultView.RowFilter = "FieldCode='" + dependantColName + "'";

                                if (importedBillData.DefaultView.Count > 0)
                                {
                                    dependENTCheck = dependantColValue.ToLower().Contains(ValueConverter.Str(importedBillData.DefaultView.ToTable().Rows[0]["FieldData"]).ToLower());
                                }
                                if (!dependENTCheck)
                                {
                                    fieldValue = "''";
                                }


                            }
                            else
                            {
                                // Without a dependency rule the field always counts as matched.
                                dependENTCheck = true;
                            }

                            // columnName takes fidField in both modes. In MonthEnd mode two key
                            // codes are excluded and keep an empty name, so they never become
                            // pairs.
                            if (reqEmpCode == "MonthEnd" && StringTable.Get(143282392) != fieldCode && StringTable.Get(143373827) != fieldCode)
                            {
                                columnName = fidField;
                            }
                            if (reqEmpCode == "EmployeeCode")
                            {
                                columnName = fidField;
                            }
                            // On EMPLOYEE, one fidField value is always written as its plain value
                            // and bypasses the fragment.
                            if (fidField == StringTable.Get(143029743) && selectedTable == TableName.EMPLOYEE)
                            {
                                dependENTCheck = false;
                            }

                            if (dependENTCheck)
                            {
                                // Seven codes use a fragment without the company id; every other
                                // code adds Users.CompanyID between dbTableName and the field
                                // match.
                                if (StringTable.Get(143374067) == fieldCode || StringTable.Get(143373659) == fieldCode || StringTable.Get(143373669) == fieldCode || StringTable.Get(143373420) == fieldCode || StringTable.Get(143373702) == fieldCode || StringTable.Get(143454758) == fieldCode || StringTable.Get(143634384) == fieldCode)
                                {
                                    columnValue = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213860)
                                        + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(143290113);
                                }
                                else
                                {
                                    if (reqEmpCode == "MonthEnd" && StringTable.Get(143282392) != fieldCode && StringTable.Get(143373827) != fieldCode)
                                    {
                                        columnValue = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213866)
                                            + Users.CompanyID + StringTable.Get(143121910) + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(143290113);
                                    }
                                    if (reqEmpCode == "EmployeeCode")
                                    {
                                        // In EmployeeCode mode one field code gets a variant
                                        // fragment that places the company id at both ends.
                                        if (fieldCode == StringTable.Get(143024387))
                                        {
                                            columnValue = StringTable.Get(144213838) + Users.CompanyID + StringTable.Get(144214007) + pidField + StringTable.Get(144226449)
                                                + dbTableName + StringTable.Get(144213866) + Users.CompanyID + StringTable.Get(144213950) + fieldValue + StringTable.Get(143310060);
                                        }
                                        else
                                        {
                                            columnValue = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213866)
                                                + Users.CompanyID + StringTable.Get(143121910) + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(143290113);
                                        }
                                        // The employee-code fragment is kept as lookupQry, which
                                        // the PMS statements embed after the loop.
                                        if (fieldCode == StringTable.Get(143282392))
                                        {
                                            lookupQry = columnValue;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the check failed, columnValue is the field value as it
                                // stands: "''" if the dependency rule blanked it, or the raw value
                                // for the EMPLOYEE exception above.
                                columnValue = fieldValue;
                            }

                            if (groupName == GroupName.Masters)
                            {
                                if (selectedTable == TableName.EMPLOYEE)
                                {
                                    // For EMPLOYEE fields with a TranferPromotionType, and a value
                                    // that is neither empty nor a fixed entry, extra statements go
                                    // into transferQry while the column is still written normally.
                                    if (typofType != string.Empty && fieldValue != string.Empty && fieldValue != StringTable.Get(143272946))
                                    {
                                        string effectiveDate = string.Empty;
                                        string entityQry = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213860)
                                            + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(144213917) + Users.CompanyID + StringTable.Get(143290113);
                                        string entityIdQry = string.Empty;
                                        int isCurrent = 0;
                                        // In EmployeeCode mode the effective date comes from the
                                        // first row matching a fixed view filter, and isCurrent is
                                        // 1. That row must exist, or indexing the view throws.
                                        if (reqEmpCode == "EmployeeCode")
                                        {
                                            entityIdQry = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213860)
                                                + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(144213917) + Users.CompanyID + StringTable.Get(143290113);
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144213621);
                                            effectiveDate = retValue(typeof(DateTime), ValueConverter.Str(importedBillData.DefaultView[0]["FieldData"]));
                                            isCurrent = 1;
                                        }
                                        else if (reqEmpCode == "MonthEnd")
                                        {
                                            entityIdQry = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144213860)
                                                + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(144213917) + Users.CompanyID + StringTable.Get(143290113);
                                            if (dbTableName != StringTable.Get(143029760) && dbTableName != StringTable.Get(143030160))
                                            {
                                                entityQry = StringTable.Get(144213591) + Users.CompanyID + StringTable.Get(144213639) + rowKey + StringTable.Get(144213357)
                                                    + Users.CompanyID + StringTable.Get(144213423) + typofType + StringTable.Get(144213387) + rowKey
                                                    + StringTable.Get(144213116) + Users.CompanyID + StringTable.Get(144213183) + typofType
                                                    + StringTable.Get(144212851) + entityIdQry + StringTable.Get(143551607);
                                            }
                                        }
                                        // Picks which field name holds the effective date. It
                                        // starts from a default and is replaced by one of eight
                                        // names chosen by the upper-cased type. When
                                        // Users.IsUserDefinedEntityTitles is set and the matching
                                        // title is non-empty, the user-defined entity title
                                        // replaces it.
                                        if (reqEmpCode == "MonthEnd" || reqEmpCode == StringTable.Get(143311761))
                                        {
                                            string dateField = StringTable.Get(144212790);
                                            if (typofType.ToUpper() == StringTable.Get(143295074))
                                                dateField = StringTable.Get(143268775);
                                            else if (typofType.ToUpper() == StringTable.Get(143295089))
                                                dateField = StringTable.Get(143268798);
                                            else if (typofType.ToUpper() == StringTable.Get(143295040))
                                                dateField = StringTable.Get(143268778);
                                            else if (typofType.ToUpper() == StringTable.Get(143295060))
                                                dateField = StringTable.Get(143375637);
                                            else if (typofType.ToUpper() == StringTable.Get(143294998))
                                                dateField = StringTable.Get(143268745);
                                            else if (typofType.ToUpper() == StringTable.Get(143295014))
                                                dateField = StringTable.Get(143150434);
                                            else if (typofType.ToUpper() == StringTable.Get(143295019))
                                                dateField = StringTable.Get(143150417);
                                            else if (typofType.ToUpper() == StringTable.Get(143295033))
                                                dateField = StringTable.Get(143026384);

                                            if (Users.IsUserDefinedEntityTitles && Users.EntityBranchTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324725))
                                                dateField = Users.EntityBranchTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDepartmentTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324728))
                                                dateField = Users.EntityDepartmentTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityGradeTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324683))
                                                dateField = Users.EntityGradeTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDesignationTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324703))
                                                dateField = Users.EntityDesignationTitle;

                                            // The category and division checks compare the
                                            // upper-cased type against the same entries used in
                                            // the first chain, so their titles override the names
                                            // chosen there.
                                            if (Users.IsUserDefinedEntityTitles && Users.EntityUnitTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324926))
                                                dateField = Users.EntityUnitTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityProjectTitle != string.Empty && typofType.ToLower() == StringTable.Get(143324888))
                                                dateField = Users.EntityProjectTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityEmCategoryTitle != string.Empty && typofType.ToUpper() == StringTable.Get(143295033))
                                                dateField = Users.EntityEmCategoryTitle;
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDivisionTitle != string.Empty && typofType.ToUpper() == StringTable.Get(143294998))
                                                dateField = Users.EntityDivisionTitle;

                                            // Select filters the whole table and ignores
                                            // DefaultView. If no row matches, or the matching row
                                            // converts to "''", today's date in a StringTable
                                            // format is used instead.
                                            DataRow[] dateRows = importedBillData.Select(StringTable.Get(144212744) + dateField + StringTable.Get(144212979));
                                            if (dateRows != null && dateRows.Length > 0)
                                            {
                                                effectiveDate = retValue(typeof(DateTime), ValueConverter.Str(dateRows[0]["FieldData"]));
                                                if (effectiveDate == "''")
                                                {
                                                    effectiveDate = "'" + DateTime.Now.ToString(StringTable.Get(143270829)) + StringTable.Get(143274813);
                                                }
                                            }
                                            else
                                            {
                                                effectiveDate = "'" + DateTime.Now.ToString(StringTable.Get(143270829)) + StringTable.Get(143274813);
                                            }
                                        }
                                        // Six field codes form one family. Two of them, and any
                                        // value equal to the entry rightsValue starts with,
                                        // produce no transfer output here. The other four map to
                                        // an entity column. Every other code goes to the else
                                        // branch with its own four-code mapping, and an unmapped
                                        // code leaves entityColumn empty.
                                        if (StringTable.Get(143306773) == fieldCode || StringTable.Get(143029849) == fieldCode || StringTable.Get(143030206) == fieldCode || StringTable.Get(143306992) == fieldCode || StringTable.Get(143306795) == fieldCode || StringTable.Get(143306919) == fieldCode)
                                        {
                                            if (fieldValue != StringTable.Get(143288115) && StringTable.Get(143029849) != fieldCode && StringTable.Get(143030206) != fieldCode)
                                            {
                                                // Each transfer adds two fragments. The first is a
                                                // record with rowKey, type, company, entityQry,
                                                // entityIdQry, the effective date twice and
                                                // isCurrent. The second sets entityColumn to
                                                // entityIdQry, with the company, the effective date
                                                // and rowKey.
                                                transferQry = transferQry + StringTable.Get(144212986) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                                    + StringTable.Get(144212727) + typofType + StringTable.Get(144212309) + Users.CompanyID
                                                    + StringTable.Get(144212230) + entityQry + StringTable.Get(143288297) + entityIdQry
                                                    + StringTable.Get(143288297) + effectiveDate + StringTable.Get(143288297) + effectiveDate
                                                    + StringTable.Get(144212233) + isCurrent + StringTable.Get(143332002);
                                                string entityColumn = string.Empty;
                                                if (fieldCode == StringTable.Get(143306773))
                                                    entityColumn = StringTable.Get(143294788);
                                                else if (fieldCode == StringTable.Get(143306992))
                                                    entityColumn = StringTable.Get(143294821);
                                                else if (fieldCode == StringTable.Get(143306795))
                                                    entityColumn = StringTable.Get(143294839);
                                                else if (fieldCode == StringTable.Get(143306919))
                                                    entityColumn = StringTable.Get(143294801);
                                                transferQry = transferQry + StringTable.Get(143264131) + entityColumn + StringTable.Get(143286638) + entityIdQry
                                                    + StringTable.Get(144348152) + Users.CompanyID + StringTable.Get(145738204) + Users.CompanyID
                                                    + StringTable.Get(142891813) + effectiveDate + StringTable.Get(144212048) + rowKey + StringTable.Get(143387411);
                                            }
                                        }
                                        else
                                        {
                                            transferQry = transferQry + StringTable.Get(144212986) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                                + StringTable.Get(144212727) + typofType + StringTable.Get(144212309) + Users.CompanyID
                                                + StringTable.Get(144212230) + entityQry + StringTable.Get(143288297) + entityIdQry
                                                + StringTable.Get(143288297) + effectiveDate + StringTable.Get(143288297) + effectiveDate
                                                + StringTable.Get(144212233) + isCurrent + StringTable.Get(143332002);
                                            string entityColumn = string.Empty;
                                            if (fieldCode == StringTable.Get(143307197))
                                                entityColumn = StringTable.Get(143266708);
                                            else if (fieldCode == StringTable.Get(143306828))
                                                entityColumn = StringTable.Get(143295119);
                                            else if (fieldCode == StringTable.Get(143307163))
                                                entityColumn = StringTable.Get(143295152);
                                            else if (fieldCode == StringTable.Get(143307181))
                                                entityColumn = StringTable.Get(143266428);
                                            transferQry = transferQry + StringTable.Get(143264131) + entityColumn + StringTable.Get(143286638) + entityIdQry
                                                + StringTable.Get(144348152) + Users.CompanyID + StringTable.Get(145737827) + Users.CompanyID
                                                + StringTable.Get(142891813) + effectiveDate + StringTable.Get(144212048) + rowKey + StringTable.Get(143387411);
                                        }
                                    }
                                    // Fields stored in the UDF table named by a fixed entry add to
                                    // udfQry. One fragment is written per field code, upper-cased
                                    // with a fixed substring replaced. A second, holding the
                                    // upper-cased value, is added only when the value is not blank
                                    // once quotes are removed.
                                    if (dbTableName == StringTable.Get(143029526))
                                    {
                                        udfQry = udfQry + StringTable.Get(144212030) + rowKey + StringTable.Get(144212219)
                                            + fieldCode.ToUpper().Replace(StringTable.Get(143029549), StringTable.Get(143288242))
                                            + StringTable.Get(144215860) + Users.CompanyID + StringTable.Get(144215818);
                                        if (!ValueConverter.IsBlank(columnValue.Replace("'", string.Empty)))
                                        {
                                            udfQry = udfQry + StringTable.Get(144215838) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                                + StringTable.Get(144215986) + fieldCode.ToUpper().Replace(StringTable.Get(143029549), StringTable.Get(143288242))
                                                + StringTable.Get(144215860) + Users.CompanyID + StringTable.Get(144215576) + columnValue.ToUpper()
                                                + StringTable.Get(144215756) + Users.CompanyID + StringTable.Get(144215734);
                                        }
                                    }
                                }
                            }
                            else if (groupName == GroupName.LoanTransaction)
                            {
                                if (selectedTable == TableName.LOANTRANSACTION && fieldValue != string.Empty && fieldValue != StringTable.Get(143272946))
                                {
                                    if (reqEmpCode == "EmployeeCode")
                                    {
                                        importedBillData.DefaultView.RowFilter = StringTable.Get(144215738);
                                        retValue(typeof(DateTime), ValueConverter.Str(importedBillData.DefaultView[0]["FieldData"]));
                                    }
                                    if (reqEmpCode == "MonthEnd")
                                    {
                                        importedBillData.DefaultView.RowFilter = StringTable.Get(144215708);
                                        retValue(typeof(DateTime), ValueConverter.Str(importedBillData.DefaultView[0]["FieldData"]));
                                    }
                                }
                            }
                            else if (groupName == GroupName.OtherMasters)
                            {
                                // For payment information, one field code uses a variant fragment
                                // with different joining entries.
                                if (selectedTable == TableName.EMPLOYEEPAYMENTINFORMATION && fieldDefinition.FieldCode == StringTable.Get(143374732))
                                {
                                    columnValue = StringTable.Get(144215409) + pidField + StringTable.Get(143385144) + dbTableName + StringTable.Get(143227912)
                                        + fieldCode + StringTable.Get(143263852) + fieldValue + StringTable.Get(143290113);
                                }
                            }
                            else if (groupName == GroupName.PayDetails && selectedTable == TableName.PAYDETAILS && fieldDefinition.FieldCode == StringTable.Get(143282392))
                            {
                                columnName = StringTable.Get(143296473);
                                columnValue = StringTable.Get(144215372) + rowKey;
                            }
                        }
                        else
                        {
                            // Fields not flagged IsFid keep their own code as the column name and
                            // the converted text as the value.
                            columnName = fieldCode;
                            columnValue = fieldValue;
                            // PayDetails codes containing one marker are deductions, and those
                            // containing another are earnings. Each adds keyValue, code, value,
                            // entityID and month to dedQry or earnQry, and adds keyValue to
                            // payCodes. keyValue is whatever an earlier row set, so the key row
                            // must come before the amounts.
                            if (groupName == GroupName.PayDetails && fieldCode.Contains(StringTable.Get(143290530)))
                            {
                                dedQry = dedQry + keyValue + StringTable.Get(143292649) + fieldCode + StringTable.Get(143292649) + fieldValue
                                    + StringTable.Get(143292649) + entityID + StringTable.Get(143292649) + month + StringTable.Get(143288297);
                                payCodes = payCodes + keyValue + StringTable.Get(143288297);
                                if (!paydetailDedValues.ContainsKey(fieldCode))
                                {
                                    // ValueConverter.Dbl parses the value text. Only the first
                                    // entry per code is kept, and it is used for the MonthEnd
                                    // pre-statements.
                                    paydetailDedValues.Add(fieldCode, ValueConverter.Dbl(fieldValue));
                                }
                            }
                            else if (groupName == GroupName.PayDetails && fieldCode.Contains(StringTable.Get(143290576)))
                            {
                                earnQry = earnQry + keyValue + StringTable.Get(143292649) + fieldCode + StringTable.Get(143292649) + fieldValue
                                    + StringTable.Get(143292649) + entityID + StringTable.Get(143292649) + month + StringTable.Get(143288297);
                                payCodes = payCodes + keyValue + StringTable.Get(143288297);
                                if (!paydetailEarnValues.ContainsKey(fieldCode))
                                {
                                    paydetailEarnValues.Add(fieldCode, ValueConverter.Dbl(fieldValue));
                                }
                            }
                            // Image columns and their extras are also kept for separate statements
                            // after the loop; they still go through the column handling below.
                            if (columnName == StringTable.Get(143382844))
                                firstImage = columnValue;
                            else if (columnName == StringTable.Get(143383006))
                                firstImageExtra = columnValue;
                            if (columnName == StringTable.Get(143630824))
                                secondImage = columnValue;
                            else if (columnName == StringTable.Get(143630759))
                                secondImageExtra = columnValue;
                            // A password column is encrypted after surrounding quotes are
                            // stripped. A blank password leaves encryptedPassword empty, so the
                            // employee statement falls back to encrypting the employee code.
                            if (columnName.ToLower() == StringTable.Get(143152723))
                            {
                                if (!ValueConverter.IsBlank(columnValue.TrimStart('\'').TrimEnd('\'')))
                                {
                                    encryptedPassword = Users.EncryptPassword(columnValue.TrimStart('\'').TrimEnd('\''));
                                }
                            }
                        }

                        if (reqEmpCode == "EmployeeCode")
                        {
                            // EmployeeCode mode. Every field except the seven loan and
                            // reimbursement codes, which are captured by the keyValue blocks
                            // further down, goes into the column and value lists under the
                            // per-table rules below.
                            if (StringTable.Get(143365343) != fieldCode && StringTable.Get(143467860) != fieldCode && StringTable.Get(143028643) != fieldCode && StringTable.Get(143028616) != fieldCode && StringTable.Get(143454758) != fieldCode && StringTable.Get(143396808) != fieldCode && StringTable.Get(143278121) != fieldCode)
                            {
                                // UDF-table fields of EMPLOYEE were already routed to udfQry, so
                                // they are not written as columns.
                                if (selectedTable != TableName.EMPLOYEE || dbTableName != StringTable.Get(143029526))
                                {
                                    // PF applicable and PF number are only captured here. Because
                                    // they take the first branches of this chain, they are not
                                    // added to the lists now; the PF rules after the loop append
                                    // them.
                                    if (selectedTable == TableName.EMPLOYEE && columnName.ToLower() == StringTable.Get(143631265))
                                    {
                                        hasPfApplicable = true;
                                        pfApplicable = columnValue;
                                    }
                                    else if (selectedTable == TableName.EMPLOYEE && columnName.ToLower() == StringTable.Get(143384445))
                                    {
                                        hasPfNumber = true;
                                        pfNumber = columnValue;
                                    }
                                    else if (selectedTable == TableName.EMPLOYEEKYC)
                                    {
                                        // KYC type values are normalised: each of seven accepted
                                        // spellings, compared ignoring case, is replaced by a
                                        // canonical entry. The result is kept in kycType for the
                                        // pre-statement and the tail.
                                        if (columnName.ToLower() == StringTable.Get(143199925).ToLower())
                                        {
                                            if (columnValue.ToLower() == StringTable.Get(144215376).ToLower())
                                                columnValue = StringTable.Get(144215343);
                                            else if (columnValue.ToLower() == StringTable.Get(144215345).ToLower())
                                                columnValue = StringTable.Get(144215311);
                                            else if (columnValue.ToLower() == StringTable.Get(144215313).ToLower())
                                                columnValue = StringTable.Get(144215533);
                                            else if (columnValue.ToLower() == StringTable.Get(144215543).ToLower())
                                                columnValue = StringTable.Get(144215506);
                                            else if (columnValue.ToLower() == StringTable.Get(144215460).ToLower())
                                                columnValue = StringTable.Get(144215477);
                                            else if (columnValue.ToLower() == StringTable.Get(144215487).ToLower())
                                                columnValue = StringTable.Get(144215438);
                                            else if (columnValue.ToLower() == StringTable.Get(144215440).ToLower())
                                                columnValue = StringTable.Get(144215144);
                                            kycType = columnValue;
                                        }
                                        // KYC columns always enter both lists, each entry followed
                                        // by the separator.
                                        columns = columns + columnName + StringTable.Get(143288297);
                                        values = values + columnValue + StringTable.Get(143288297);
                                        // Update pairs skip two columns. One of them is the column
                                        // whose value becomes kycDocNo, which the pre-statement
                                        // matches on instead.
                                        if (columnName.ToLower() != StringTable.Get(143267790) && columnName.ToLower() != StringTable.Get(144215154))
                                        {
                                            updateValues = updateValues + StringTable.Get(143288297) + columnName + StringTable.Get(143286638) + columnValue;
                                        }
                                        if (columnName.ToLower() == StringTable.Get(144215107))
                                        {
                                            kycNumber = columnValue;
                                        }
                                        if (columnName.ToLower() == StringTable.Get(144215122))
                                        {
                                            kycExtra = columnValue;
                                            // An empty extra value is replaced by a fixed entry
                                            // before the tail uses it.
                                            if (kycExtra == string.Empty)
                                            {
                                                kycExtra = StringTable.Get(143154559);
                                            }
                                        }
                                        if (columnName.ToLower() == StringTable.Get(143267790))
                                        {
                                            kycDocNo = columnValue;
                                        }
                                    }
                                    else
                                    {
                                        // Horizontal KYC produces up to six blocks, each from the
                                        // rows chosen by its own view filter. Each block reads its
                                        // values by SearchField and is appended only when at least
                                        // one of its fields had data. The method returns at the
                                        // end of this branch on the first row that reaches it, and
                                        // that row's columnValue is the key in every block.
                                        if (selectedTable == TableName.EMPLOYEEKYCHORIZONTAL)
                                        {
                                            StringBuilder kycQuery = new StringBuilder();
                                            bool hasValues = false;
                                            string setList = string.Empty;
                                            string matchList = string.Empty;
                                            string firstValue = "''";
                                            string secondValue = "''";
                                            string thirdValue = "''";
                                            string fourthValue = "''";
                                            string fifthValue = "''";

                                            // Clearing the filter before setting the next one
                                            // means each block filters the whole table rather than
                                            // the previous selection. Rows with blank FieldData
                                            // are skipped inside each block.
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144215081);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(142770667).ToLower())
                                                {
                                                    // Each recognised field adds a name-value entry to
                                                    // setList and keeps its value for the value list.
                                                    // The placeholders start as "''", so a missing field
                                                    // still fills its position.
                                                    setList = setList + StringTable.Get(144215055) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025239).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215064) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                // When anything was found, the block writes an
                                                // update from setList with its separators trimmed,
                                                // keyed by columnValue and the company. Two fixed
                                                // fragments and a value list of the kept values,
                                                // company id and columnValue follow.
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144215248) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214884));
                                                kycQuery.Append(StringTable.Get(144214787) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            // State is reset between blocks so one block's values
                                            // never carry into the next.
                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144214814);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143384340).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215026) + viewValue + StringTable.Get(143288297);
                                                    firstValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        firstValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025173).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215055) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025407).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214989) + viewValue + StringTable.Get(143288297);
                                                    fourthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fourthValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025319).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215004) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144214955) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214942));
                                                kycQuery.Append(StringTable.Get(144214545) + firstValue + StringTable.Get(143331851) + secondValue + StringTable.Get(143331851) + fourthValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144214764);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143025294).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214732) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        secondValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025016).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215064) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144214750) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214884));
                                                kycQuery.Append(StringTable.Get(144214669) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            // This block and the next also build matchList, which
                                            // goes into an extra leading fragment with columnValue
                                            // and the company id before the update.
                                            matchList = string.Empty;
                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144214680);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143024937).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214732) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    matchList = matchList + StringTable.Get(144214392) + secondValue + StringTable.Get(143288297);
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143024919).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214352) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143382981).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214319) + viewValue + StringTable.Get(143288297);
                                                    thirdValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        thirdValue = "''";
                                                    matchList = matchList + StringTable.Get(144214276) + thirdValue + StringTable.Get(143288297);
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                // The match fragment comes first, then the same
                                                // update, fixed fragments and value list as the
                                                // other blocks. Its value list adds thirdValue after
                                                // fifthValue.
                                                kycQuery.Append(StringTable.Get(144214296) + matchList.Trim(',').Trim() + StringTable.Get(143247762) + columnValue + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(143288242));
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144214520) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214447));
                                                kycQuery.Append(StringTable.Get(144214106) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + thirdValue + StringTable.Get(143288297) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            matchList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144214065);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143025104).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214732) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    matchList = matchList + StringTable.Get(144214038) + secondValue + StringTable.Get(143288297);
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143025024).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215064) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143024709).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214319) + viewValue + StringTable.Get(143288297);
                                                    thirdValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        thirdValue = "''";
                                                    matchList = matchList + StringTable.Get(144214248) + thirdValue + StringTable.Get(143288297);
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                kycQuery.Append(StringTable.Get(144214296) + matchList.Trim(',').Trim() + StringTable.Get(143247762) + columnValue + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(143288242));
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144214218) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214447));
                                                kycQuery.Append(StringTable.Get(144214201) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + thirdValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144214164);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143024691).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144217972) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143024867).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144217923) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144217944) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214884));
                                                kycQuery.Append(StringTable.Get(144217871) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }

                                            firstValue = "''"; secondValue = "''"; thirdValue = "''"; fourthValue = "''"; fifthValue = "''";
                                            hasValues = false;
                                            setList = string.Empty;
                                            importedBillData.DefaultView.RowFilter = string.Empty;
                                            importedBillData.DefaultView.RowFilter = StringTable.Get(144217882);
                                            for (int viewIndex = 0; viewIndex < importedBillData.DefaultView.Count; viewIndex++)
                                            {
                                                object viewData = importedBillData.DefaultView[viewIndex]["FieldData"];
                                                if (ValueConverter.IsBlank(viewData.ToString()))
                                                    continue;
                                                ImportFieldDefinition viewField = (ImportFieldDefinition)importedBillData.DefaultView[viewIndex]["Field"];
                                                string viewValue = retValue(viewField.FieldType, viewData, viewField.DefaultValue, true);
                                                string searchField = ValueConverter.Str(importedBillData.DefaultView[viewIndex]["SearchField"]).ToLower();
                                                if (searchField == StringTable.Get(143024861).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144214732) + viewValue + StringTable.Get(143288297);
                                                    secondValue = viewValue;
                                                    if (ValueConverter.IsBlank(secondValue))
                                                        secondValue = "''";
                                                    hasValues = true;
                                                }
                                                if (searchField == StringTable.Get(143024772).ToLower())
                                                {
                                                    setList = setList + StringTable.Get(144215064) + viewValue + StringTable.Get(143288297);
                                                    fifthValue = viewValue;
                                                    if (ValueConverter.IsBlank(fifthValue))
                                                        fifthValue = "''";
                                                    hasValues = true;
                                                }
                                            }
                                            if (hasValues)
                                            {
                                                kycQuery.Append(StringTable.Get(144215284) + setList.Trim(',').Trim() + StringTable.Get(143263862) + columnValue + StringTable.Get(144218104) + Users.CompanyID);
                                                kycQuery.Append(StringTable.Get(144215175));
                                                kycQuery.Append(StringTable.Get(144214884));
                                                kycQuery.Append(StringTable.Get(144218031) + secondValue + StringTable.Get(143331851) + fifthValue + StringTable.Get(143331851) + Users.CompanyID + StringTable.Get(143331851) + columnValue + StringTable.Get(144356153));
                                            }
                                            // Returning here skips the general assembly, so
                                            // nothing else of the record is emitted for this
                                            // table.
                                            return kycQuery.ToString();
                                        }
                                        // A field whose SearchField matches a fixed entry and
                                        // whose value is "''" takes fallbackValue instead.
                                        // fallbackValue was captured from an earlier row; if that
                                        // row comes later, it is still empty.
                                        if (ValueConverter.Str(importedBillData.Rows[rowIndex]["SearchField"]) == StringTable.Get(143137423) && columnValue == "''")
                                        {
                                            columns = columns + columnName + StringTable.Get(143288297);
                                            values = values + fallbackValue + StringTable.Get(143288297);
                                        }
                                        else if (isUDF && selectedTable == TableName.EMPLOYEE)
                                        {
                                            // UDF fields on EMPLOYEE go to udfQry in both modes: a
                                            // fragment naming the upper-cased column, and a second
                                            // with rowKey and the raw fieldValue only when the
                                            // value is non-blank.
                                            udfQry = udfQry + StringTable.Get(144218042) + rowKey + StringTable.Get(144217721) + columnName.ToUpper()
                                                + StringTable.Get(144215860) + Users.CompanyID + StringTable.Get(143310060);
                                            if (!ValueConverter.IsBlank(columnValue.Replace("'", string.Empty)))
                                            {
                                                udfQry = udfQry + StringTable.Get(144217795) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                                    + StringTable.Get(143288297) + fieldValue + StringTable.Get(144217753) + columnName.ToUpper()
                                                    + StringTable.Get(144217435) + Users.CompanyID + StringTable.Get(144215734);
                                            }
                                        }
                                        else if (columnName == StringTable.Get(143029700))
                                        {
                                            // The rights column is not written as a column; its
                                            // value replaces rightsValue for the employee user
                                            // statement.
                                            rightsValue = columnValue;
                                        }
                                        else if (columnName.ToLower() == StringTable.Get(143152723))
                                        {
                                            if (!ValueConverter.IsBlank(columnValue.TrimStart('\'').TrimEnd('\'')))
                                            {
                                                encryptedPassword = Users.EncryptPassword(columnValue.TrimStart('\'').TrimEnd('\''));
                                            }
                                        }
                                        else
                                        {
                                            // For returned assets one field becomes a fragment
                                            // keyed by keyValue and the value, so the key row must
                                            // come earlier. The employee-code column is left out
                                            // of the lists.
                                            if (selectedTable == TableName.ASSETRETURNED && fieldCode == StringTable.Get(143524672))
                                            {
                                                columnValue = StringTable.Get(144226490) + pidField + StringTable.Get(144226449) + dbTableName + StringTable.Get(144217349)
                                                    + Users.CompanyID + StringTable.Get(144217482) + keyValue + StringTable.Get(144217197) + fieldValue + StringTable.Get(143290113);
                                            }
                                            if (selectedTable == TableName.ASSETRETURNED)
                                            {
                                                if (fieldCode != StringTable.Get(143282392))
                                                {
                                                    columns = columns + columnName + StringTable.Get(143288297);
                                                    values = values + columnValue + StringTable.Get(143288297);
                                                }
                                            }
                                            else if (selectedTable == TableName.ASSETISSUE)
                                            {
                                                // For issued assets, the two listed fields are left
                                                // out of the lists when their value equals a fixed
                                                // entry.
                                                if (!((fieldCode == StringTable.Get(143591785) || fieldCode == StringTable.Get(143592123)) && columnValue == StringTable.Get(144217210)))
                                                {
                                                    columns = columns + columnName + StringTable.Get(143288297);
                                                    values = values + columnValue + StringTable.Get(143288297);
                                                }
                                            }
                                            else
                                            {
                                                columns = columns + columnName + StringTable.Get(143288297);
                                                values = values + columnValue + StringTable.Get(143288297);
                                            }
                                        }
                                    }
                                }
                                // The PF group column is kept for PF number generation after the
                                // loop; it is still written as a normal column.
                                if (selectedTable == TableName.EMPLOYEE && columnName.ToLower() == StringTable.Get(143266708))
                                {
                                    pfGroupValue = columnValue;
                                }
                            }
                        }
                        else if (reqEmpCode == "MonthEnd" && StringTable.Get(143365343) != fieldCode && StringTable.Get(143467860) != fieldCode && StringTable.Get(143028643) != fieldCode && StringTable.Get(143028616) != fieldCode)
                        {
                            if (selectedTable != TableName.EMPLOYEE || dbTableName != StringTable.Get(143029526))
                            {
                                if (StringTable.Get(143282392) != fieldCode && StringTable.Get(143373827) != fieldCode)
                                {
                                    // The four entity codes are added only when the value differs
                                    // from the entry rightsValue starts with.
                                    if (StringTable.Get(143306773) == fieldCode || StringTable.Get(143306992) == fieldCode || StringTable.Get(143306795) == fieldCode || StringTable.Get(143306919) == fieldCode)
                                    {
                                        if (fieldValue != StringTable.Get(143288115))
                                        {
                                            bodyQry = bodyQry + columnName + StringTable.Get(143286638) + columnValue + StringTable.Get(143288297);
                                        }
                                    }
                                    else if (isUDF && selectedTable == TableName.EMPLOYEE)
                                    {
                                        udfQry = udfQry + StringTable.Get(144218042) + rowKey + StringTable.Get(144217721) + columnName.ToUpper()
                                            + StringTable.Get(144215860) + Users.CompanyID + StringTable.Get(143310060);
                                        if (!ValueConverter.IsBlank(columnValue.Replace("'", string.Empty)))
                                        {
                                            udfQry = udfQry + StringTable.Get(144217795) + Users.CompanyID + StringTable.Get(144226963) + rowKey
                                                + StringTable.Get(143288297) + fieldValue + StringTable.Get(144217753) + columnName.ToUpper()
                                                + StringTable.Get(144217435) + Users.CompanyID + StringTable.Get(144215734);
                                        }
                                    }
                                    else if (columnName != StringTable.Get(143029700) && columnName != StringTable.Get(143152723))
                                    {
                                        // One column also builds extraQry from rowKey, the value
                                        // and the company. extraQry is appended on its own at the
                                        // end of the batch, and the column is still added to
                                        // bodyQry.
                                        if (columnName == StringTable.Get(143284908))
                                        {
                                            extraQry = StringTable.Get(144217175) + rowKey + StringTable.Get(144217118) + fieldValue + StringTable.Get(143310428) + Users.CompanyID;
                                            bodyQry = bodyQry + columnName + StringTable.Get(143286638) + columnValue + StringTable.Get(143288297);
                                        }
                                        else
                                        {
                                            bodyQry = bodyQry + columnName + StringTable.Get(143286638) + columnValue + StringTable.Get(143288297);
                                        }
                                    }
                                }
                            }
                        }
                        // keyValue is overwritten by several rules below, so the last matching row
                        // in table order decides it.
                        if (fieldCoDe == fieldCode)
                        {
                            keyValue = fieldValue;
                        }
                        // Reporting imports match on fieldName, not on the code. companyCode is
                        // declared per row, so a company given after '@' applies only to that row.
                        // "'E100@C2'" becomes keyValue "'E100'" with companyCode "'C2'", while the
                        // reporting-to row uses Users.CompanyCode.
                        if (groupName == GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            string companyCode = "'" + Users.CompanyCode + "'";
                            string empPart = string.Empty;
                            if (StringTable.Get(143028053) == fieldName)
                            {
                                keyValue = fieldValue;
                                if (keyValue.IndexOf('@') >= 0)
                                {
                                    keyValue = keyValue.Replace("'", string.Empty).Trim();
                                    empPart = "'" + keyValue.Split('@')[0] + "'";
                                    companyCode = "'" + keyValue.Split('@')[1] + "'";
                                    keyValue = empPart;
                                }
                                reportingEmpQry = StringTable.Get(144217339) + keyValue + StringTable.Get(144216949) + companyCode;
                            }
                            if (StringTable.Get(143028028) == fieldName)
                            {
                                keyValue = fieldValue;
                                reportingTo = StringTable.Get(144216909) + keyValue + StringTable.Get(144216949) + companyCode;
                            }
                            if (StringTable.Get(143028193) == fieldName)
                            {
                                keyValue = fieldValue;
                                // reportingTypeQry embeds keyValue twice. Later code splits it on
                                // '|' and reads element [1], so the finished text must contain a
                                // '|' and a reporting-type row must be present.
                                reportingTypeQry = StringTable.Get(144217086) + keyValue + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(144216971) + keyValue;
                            }
                            if (StringTable.Get(143028108) == fieldName)
                            {
                                keyValue = fieldValue;
                                // A reporting level, when supplied, picks the level-specific
                                // variant of the final reporting statement.
                                reportingLevel = keyValue;
                            }
                        }
                        // Reimbursement bills take keyValue, claimCode and claimValue from three
                        // codes; these feed the statement returned after the loop.
                        if (groupName == GroupName.ReimbursementBill && selectedTable == TableName.ReimbursementBill)
                        {
                            if (StringTable.Get(143454758) == fieldCode)
                            {
                                keyValue = fieldValue;
                            }
                            if (StringTable.Get(143278121) == fieldCode)
                            {
                                keyValue = fieldValue;
                                claimCode = fieldValue;
                            }
                            if (StringTable.Get(143396808) == fieldCode)
                            {
                                keyValue = fieldValue;
                                claimValue = fieldValue;
                            }
                        }
                        if (groupName == GroupName.ReimbursementOpeningBalance && selectedTable == TableName.ReimbursementOpeningBalance)
                        {
                            if (StringTable.Get(143278121) == fieldCode)
                            {
                                keyValue = fieldValue;
                                claimCode = fieldValue;
                            }
                            else if (StringTable.Get(143396808) == fieldCode)
                            {
                                keyValue = fieldValue;
                                claimValue = fieldValue;
                            }
                            else if (StringTable.Get(143282392) == fieldCode)
                            {
                                // Opening balances identify the employee through claimEmpQry,
                                // built from the value and the company id.
                                claimEmpQry = StringTable.Get(144216774) + fieldValue + StringTable.Get(143086542) + Users.CompanyID + StringTable.Get(143551607);
                            }
                        }
                        // Loan imports capture amount, instalment, claim and charge. In MonthEnd
                        // mode they also capture the employee code and the reference, which
                        // identify the existing loan in the tail.
                        if (groupName == GroupName.LoanTransaction && selectedTable == TableName.LOANTRANSACTION)
                        {
                            if (reqEmpCode == "EmployeeCode")
                            {
                                if (StringTable.Get(143365343) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanAmount = fieldValue;
                                }
                                if (StringTable.Get(143467860) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanInstallment = fieldValue;
                                }
                                if (StringTable.Get(143028643) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanClaim = fieldValue;
                                }
                                if (StringTable.Get(143028616) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanCharge = fieldValue;
                                }
                            }
                            if (reqEmpCode == "MonthEnd")
                            {
                                if (StringTable.Get(143365343) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanAmount = fieldValue;
                                }
                                if (StringTable.Get(143467860) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanInstallment = fieldValue;
                                }
                                if (StringTable.Get(143282392) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanEmpCode = fieldValue;
                                }
                                if (StringTable.Get(143373827) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanRefValue = fieldValue;
                                }
                                if (StringTable.Get(143028643) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanClaim = fieldValue;
                                }
                                if (StringTable.Get(143028616) == fieldCode)
                                {
                                    keyValue = fieldValue;
                                    loanCharge = fieldValue;
                                }
                            }
                        }
                    }
                    // PMS rows always get one extra fixed column and value at the end of the
                    // lists.
                    if (selectedTable == TableName.PMS)
                    {
                        columns += StringTable.Get(144216718);
                        values += StringTable.Get(144216429);
                    }

                    // PayDetails pre-statements set up rowKey-named values from keyValue, month,
                    // year and the company. EmployeeCode mode adds one that also uses entityID.
                    // MonthEnd mode lists each stored deduction and then each earning as "code,
                    // entry, amount", in dictionary order, and ends with an update keyed by
                    // rowKey.
                    if (groupName == GroupName.PayDetails)
                    {
                        preQry = StringTable.Get(144216445) + rowKey + StringTable.Get(144216393) + rowKey + StringTable.Get(144216358) + keyValue
                            + StringTable.Get(144216449) + month + StringTable.Get(144216474) + rowKey + StringTable.Get(144216188) + rowKey
                            + StringTable.Get(144216139) + rowKey + StringTable.Get(144216096) + year + StringTable.Get(144216217) + rowKey
                            + StringTable.Get(144219972) + Users.CompanyID + StringTable.Get(144219943) + rowKey + StringTable.Get(143288242);
                        if (reqEmpCode == "EmployeeCode")
                        {
                            preQry = preQry + StringTable.Get(144219966) + rowKey + StringTable.Get(144220158) + rowKey + StringTable.Get(144220104)
                                + Users.CompanyID + StringTable.Get(144219877) + rowKey + StringTable.Get(143288297) + year + StringTable.Get(143288297)
                                + month + StringTable.Get(143288297) + entityID + StringTable.Get(144219880) + keyValue + StringTable.Get(144219456)
                                + month + StringTable.Get(144219480) + Users.CompanyID + StringTable.Get(144219392) + rowKey + StringTable.Get(144219420);
                        }
                        else if (reqEmpCode == "MonthEnd")
                        {
                            updateQry = updateQry + StringTable.Get(144219556) + rowKey + StringTable.Get(143288242);
                            preQry += StringTable.Get(144219527);
                            foreach (string payCode in paydetailDedValues.Keys)
                            {
                                preQry = preQry + StringTable.Get(143272716) + payCode + StringTable.Get(144219218) + paydetailDedValues[payCode] + StringTable.Get(143288242);
                            }
                            preQry += StringTable.Get(144219172);
                            foreach (string payCode in paydetailEarnValues.Keys)
                            {
                                preQry = preQry + StringTable.Get(143272716) + payCode + StringTable.Get(144219218) + paydetailEarnValues[payCode] + StringTable.Get(143288242);
                            }
                            preQry = preQry + StringTable.Get(144219148) + rowKey + StringTable.Get(143288242);
                        }
                    }
                    else if (groupName == GroupName.Masters)
                    {
                        if (selectedTable == TableName.EMPLOYEE)
                        {
                            // EMPLOYEE imports open with a fixed rowKey fragment before the insert
                            // text.
                            preQry = StringTable.Get(144219347) + rowKey + StringTable.Get(144219316) + rowKey + StringTable.Get(144218980);
                        }
                    }
                    else if (groupName == GroupName.OtherMasters)
                    {
                        // Reporting imports finish here in every mode. First comes a statement on
                        // reporting employee, reporting-to and type (the part before '|'). A
                        // second one follows when the part after '|' equals a fixed entry. Last
                        // comes a level-specific or default record whose flag is 1 in that same
                        // case. Semicolons inside the subqueries are turned into spaces before
                        // being embedded.
                        if (selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            sqlStmt = sqlStmt + StringTable.Get(144218996) + reportingEmpQry.Replace(';', ' ') + StringTable.Get(144218943)
                                + reportingTo.Replace(';', ' ') + StringTable.Get(142992345) + Users.CompanyID + StringTable.Get(144218907)
                                + reportingTypeQry.Split('|')[0].Replace(';', ' ') + StringTable.Get(143332002);
                            if (reportingTypeQry.Split('|')[1] == StringTable.Get(144219128))
                            {
                                sqlStmt = sqlStmt + StringTable.Get(144219085) + reportingTo.Replace(';', ' ') + StringTable.Get(142992345)
                                    + Users.CompanyID + StringTable.Get(144219018) + reportingTypeQry.Split('|')[0].Replace(';', ' ') + StringTable.Get(143332002);
                            }
                            if (reportingLevel != string.Empty)
                            {
                                sqlStmt = sqlStmt + StringTable.Get(144218741) + reportingEmpQry.Replace(';', ' ') + StringTable.Get(144218822)
                                    + reportingTo.Replace(';', ' ') + StringTable.Get(144212230) + Users.CompanyID + StringTable.Get(144218824)
                                    + reportingTypeQry.Split('|')[0].Replace(';', ' ') + StringTable.Get(144212230)
                                    + (reportingTypeQry.Split('|')[1] == StringTable.Get(144219128) ? 1 : 0)
                                    + StringTable.Get(143288297) + reportingLevel + StringTable.Get(143290841);
                            }
                            else
                            {
                                sqlStmt = sqlStmt + StringTable.Get(144218835) + reportingEmpQry.Replace(';', ' ') + StringTable.Get(144218822)
                                    + reportingTo.Replace(';', ' ') + StringTable.Get(144212230) + Users.CompanyID + StringTable.Get(144218824)
                                    + reportingTypeQry.Split('|')[0].Replace(';', ' ') + StringTable.Get(144212230)
                                    + (reportingTypeQry.Split('|')[1] == StringTable.Get(144219128) ? 1 : 0)
                                    + StringTable.Get(143290841);
                            }
                            // With AutoMoveToMss set and a matching reporting type, the database
                            // is queried while the text is built, and errorMessage receives any
                            // error. When the reporting employee is found, its id, code and user
                            // code id produce extra statements, including the employee code
                            // encrypted as a password.
                            if (Users.AutoMoveToMss)
                            {
                                if (reportingTypeQry.Split('|')[1].ToLower() == StringTable.Get(144218405))
                                {
                                    string RepEmpquery = StringTable.Get(145737777) + reportingEmpQry.Trim().TrimEnd(';') + StringTable.Get(143290113);
                                    DataTable dtRepEmployee = dataTier.ExecuteDataTable(RepEmpquery, out errorMessage);
                                    if (dtRepEmployee != null && dtRepEmployee.Rows.Count > 0)
                                    {
                                        int reportingID = ValueConverter.Int(dtRepEmployee.Rows[0][StringTable.Get(143285948)]);
                                        sqlStmt = sqlStmt + StringTable.Get(144218591) + reportingID + StringTable.Get(143013110);
                                        string EmployeeCode = ValueConverter.Str(dtRepEmployee.Rows[0][StringTable.Get(143282392)]);
                                        int UserCodeID = ValueConverter.Int(dtRepEmployee.Rows[0][StringTable.Get(143284824)]);
                                        sqlStmt = sqlStmt + StringTable.Get(144218199) + reportingID + StringTable.Get(144218267)
                                            + reportingEmpQry.Trim().TrimEnd(';') + StringTable.Get(143310060);
                                        sqlStmt += StringTable.Get(144271228);
                                        sqlStmt = sqlStmt + StringTable.Get(144275451) + reportingID + StringTable.Get(143282692) + EmployeeCode
                                            + StringTable.Get(143287773) + Users.EncryptPassword(EmployeeCode) + StringTable.Get(143282923)
                                            + UserCodeID + StringTable.Get(144271260);
                                        sqlStmt += StringTable.Get(144270965);
                                        sqlStmt += StringTable.Get(144270939);
                                        sqlStmt = sqlStmt + StringTable.Get(144270889) + reportingTo.Trim().TrimEnd(';') + StringTable.Get(143290360);
                                        sqlStmt = sqlStmt + StringTable.Get(144271041) + reportingTo.Trim().TrimEnd(';') + StringTable.Get(144270690) + reportingID;
                                    }
                                }
                            }
                            return sqlStmt;
                        }
                    }
                    else if (groupName == GroupName.SalaryStructure)
                    {
                        // Salary structures in EmployeeCode mode start with a statement built from
                        // keyValue, the company and structureValue.
                        if (reqEmpCode == "EmployeeCode")
                        {
                            preQry = StringTable.Get(144270708) + keyValue + StringTable.Get(144270835) + Users.CompanyID
                                + StringTable.Get(144270808) + structureValue + StringTable.Get(143290841);
                        }
                    }
                    else if (groupName == GroupName.LeaveOpeningBalance)
                    {
                        // Leave opening balances always start with a statement using keyValue, the
                        // company and the leave from-to range.
                        preQry = StringTable.Get(144270725) + keyValue + StringTable.Get(144270835) + Users.CompanyID
                            + StringTable.Get(144270581) + leaveFromValue + StringTable.Get(144270550) + leaveToValue
                            + StringTable.Get(144270525) + Users.CompanyID + StringTable.Get(143387411);
                    }

                    // EmployeeCode finish. Every value in values ends with the separator, so
                    // Users.CompanyID, appended later, lands as the final value; the fixed columns
                    // added per group keep that rule.
                    if (reqEmpCode == "EmployeeCode")
                    {
                        if (groupName == GroupName.Masters)
                        {
                            if (selectedTable == TableName.OTHERENTITYMASTERS)
                            {
                                columns += StringTable.Get(144270319);
                                values = values + otherEntityValue + StringTable.Get(143288297);
                            }
                            else if (selectedTable == TableName.EMPLOYEE && !columns.Contains(StringTable.Get(144270275)))
                            {
                                columns += StringTable.Get(144270288);
                                values = values + StringTable.Get(144270246) + Users.CompanyID + StringTable.Get(144269840);
                            }
                        }
                        else if (groupName == GroupName.SalaryStructure)
                        {
                            columns += StringTable.Get(144270059);
                            values = values + StringTable.Get(144270041) + structureValue + StringTable.Get(144269984) + Users.CompanyID
                                + StringTable.Get(144269667) + keyValue + StringTable.Get(144212230);
                        }
                        else if (groupName != GroupName.MonthlyValues && groupName != GroupName.FNFMonthlyValues)
                        {
                            if (groupName == GroupName.LeaveOpeningBalance)
                            {
                                columns += StringTable.Get(144269637);
                                values = values + leaveFromValue + StringTable.Get(143288297) + leaveToValue + StringTable.Get(144269587);
                            }
                            else if (groupName != GroupName.PayDetails && groupName != GroupName.TDSDeclaration)
                            {
                                // Reimbursement bills and opening balances return complete
                                // statements here and bypass the shared assembly. The opening
                                // balance adds a preceding statement built from claimEmpQry,
                                // claimCode and claimValue.
                                if (groupName == GroupName.ReimbursementBill)
                                {
                                    sqlStmt = StringTable.Get(144269794) + columns + StringTable.Get(144269703) + Users.CompanyID + StringTable.Get(144216801)
                                        + keyValue + StringTable.Get(144269542) + claimCode + StringTable.Get(144269480) + Users.CompanyID
                                        + StringTable.Get(144273231) + claimValue + StringTable.Get(144273388) + claimCode + StringTable.Get(144273280)
                                        + Users.CompanyID + StringTable.Get(144272933) + Users.CompanyID + StringTable.Get(144212230) + values + Users.CompanyID;
                                    return sqlStmt;
                                }
                                if (groupName == GroupName.ReimbursementOpeningBalance)
                                {
                                    sqlStmt = StringTable.Get(144272907) + claimEmpQry + StringTable.Get(144273098) + claimCode + StringTable.Get(144269480)
                                        + Users.CompanyID + StringTable.Get(144272735) + claimValue + StringTable.Get(144273388) + claimCode
                                        + StringTable.Get(144273280) + Users.CompanyID + StringTable.Get(144272933) + Users.CompanyID
                                        + StringTable.Get(144272854) + Users.CompanyID;
                                    sqlStmt = sqlStmt + StringTable.Get(144272771) + columns + StringTable.Get(144272406) + claimCode + StringTable.Get(144269480)
                                        + Users.CompanyID + StringTable.Get(144273231) + claimValue + StringTable.Get(144273388) + claimCode
                                        + StringTable.Get(144273280) + Users.CompanyID + StringTable.Get(144272933) + Users.CompanyID
                                        + StringTable.Get(144212230) + values + Users.CompanyID;
                                    return sqlStmt;
                                }
                            }
                        }
                        // Loans return directly. The row number comes from the same reqValues
                        // entry as rowKey, and every 25th row also gets loanBreakQry: row 50
                        // includes it, row 51 does not.
                        if (groupName == GroupName.LoanTransaction)
                        {
                            if (selectedTable == TableName.LOANTRANSACTION)
                            {
                                insertHead = StringTable.Get(144272528) + tableNames;
                                bodyQry = StringTable.Get(143290681) + columns + StringTable.Get(144272237);
                                loanValuesQry = StringTable.Get(144224147) + values + Users.CompanyID + StringTable.Get(143332002);
                                loanBreakQry = StringTable.Get(144272249);
                                loanCheckQry = StringTable.Get(144272221);
                                // The schedule fragment uses amount and instalment with a fixed
                                // entry removed. Charge and claim each add another schedule
                                // fragment only when non-empty and not converting to zero.
                                loanScheduleQry = StringTable.Get(144272189) + Users.CompanyID + StringTable.Get(144271975)
                                    + loanAmount.Replace(StringTable.Get(143290841), string.Empty) + StringTable.Get(144271991)
                                    + loanInstallment.Replace(StringTable.Get(143290841), string.Empty) + StringTable.Get(144271994);
                                if (loanCharge != string.Empty && ValueConverter.Int(loanCharge) != 0)
                                {
                                    loanScheduleQry = loanScheduleQry + StringTable.Get(144272189) + Users.CompanyID + StringTable.Get(144271975)
                                        + loanAmount.Replace(StringTable.Get(143290841), string.Empty) + StringTable.Get(144271905)
                                        + loanCharge + StringTable.Get(144271927);
                                }
                                if (loanClaim != string.Empty && ValueConverter.Int(loanClaim) != 0)
                                {
                                    loanScheduleQry = loanScheduleQry + StringTable.Get(144272189) + Users.CompanyID + StringTable.Get(144271975)
                                        + loanAmount.Replace(StringTable.Get(143290841), string.Empty) + StringTable.Get(144271891)
                                        + loanClaim + StringTable.Get(144271927);
                                }
                            }
                            int rowNumber = ValueConverter.Int(reqValues[StringTable.Get(144221709)]);
                            if (rowNumber % 25 == 0)
                            {
                                return insertHead + bodyQry + loanValuesQry + loanBreakQry + loanCheckQry + loanScheduleQry;
                            }
                            return insertHead + bodyQry + loanValuesQry + loanCheckQry + loanScheduleQry;
                        }
                        // A PF number other than the fixed entry is written together with the
                        // flag. Otherwise, when PF applies and Users.IsAutoPFNo is set, a number
                        // is generated from GetLatestPFNo for pfGroupValue, which returns a prefix
                        // and a counter separated by '<'.
                        if (hasPfNumber && hasPfApplicable && pfNumber != StringTable.Get(143288115))
                        {
                            columns += StringTable.Get(144272097);
                            values = values + pfApplicable + StringTable.Get(143288297) + pfNumber + StringTable.Get(143288297);
                        }
                        else if (hasPfApplicable)
                        {
                            string separator = string.Empty;
                            if (ValueConverter.Bool(pfApplicable))
                            {
                                if (Users.IsAutoPFNo)
                                {
                                    pfNumber = PFNumber.GetLatestPFNo(pfGroupValue);
                                    string pfPrefix = ValueConverter.Str(pfNumber.Split('<')[0]);
                                    // The separator between prefix and counter is the first of
                                    // three entries found in the prefix; if none is found, the
                                    // second entry is used.
                                    if (pfPrefix.Contains(StringTable.Get(143287914)))
                                        separator = StringTable.Get(143287914);
                                    else if (pfPrefix.Contains(StringTable.Get(143288194)))
                                        separator = StringTable.Get(143288194);
                                    else if (pfPrefix.Contains(StringTable.Get(143288226)))
                                        separator = StringTable.Get(143288226);
                                    else
                                        separator = StringTable.Get(143288194);
                                    // The counter dictionary in reqValues lasts between calls for
                                    // the same import, so numbers keep rising across rows even
                                    // while the same latest value comes back. A latest value of
                                    // "P<41" gives 42 the first time and 43 for the next row.
                                    // Without the dictionary, pfNumber keeps the raw
                                    // prefix-and-counter text.
                                    if (reqValues.Contains(StringTable.Get(144272120)))
                                    {
                                        Dictionary<string, int> pfCounters = (Dictionary<string, int>)reqValues[StringTable.Get(144272120)];
                                        if (!pfCounters.ContainsKey(pfNumber))
                                        {
                                            pfCounters[pfNumber] = ValueConverter.Int(pfNumber.Split('<')[1]) + 1;
                                            pfNumber = "'" + ValueConverter.Str(pfNumber.Split('<')[0]) + separator + (ValueConverter.Int(pfNumber.Split('<')[1]) + 1) + "'";
                                        }
                                        else
                                        {
                                            pfCounters[pfNumber] = pfCounters[pfNumber] + 1;
                                            pfNumber = "'" + ValueConverter.Str(pfNumber.Split('<')[0]) + separator + pfCounters[pfNumber] + "'";
                                        }
                                        reqValues[StringTable.Get(144272120)] = pfCounters;
                                    }
                                }
                                // The number, generated or as imported, is written only when the
                                // import had a PF number column.
                                columns += StringTable.Get(144272078);
                                values = values + pfApplicable + StringTable.Get(143288297);
                                if (hasPfNumber)
                                {
                                    columns += StringTable.Get(144272090);
                                    values = values + pfNumber + StringTable.Get(143288297);
                                }
                            }
                        }
                        if (groupName == GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEKYC)
                        {
                            // KYC pre-statement: an update of tableNames with the collected pairs,
                            // leading separator trimmed, matched on kycDocNo, kycType and the
                            // company, followed by a fixed fragment.
                            preQry = StringTable.Get(142717840) + tableNames + StringTable.Get(144208295);
                            if (updateValues != string.Empty)
                            {
                                preQry = preQry + updateValues.TrimStart(',');
                            }
                            preQry = preQry + StringTable.Get(144272046) + kycDocNo + StringTable.Get(144272012) + kycType + StringTable.Get(143310428) + Users.CompanyID;
                            preQry += StringTable.Get(143128925);
                        }
                        // insertHead names the table, and bodyQry wraps the columns with a
                        // PayDetails-specific closing. allDirect chooses between two value
                        // fragments, and PayDetails adds a condition on keyValue, month and the
                        // company.
                        insertHead = StringTable.Get(144272528) + tableNames;
                        if (groupName == GroupName.PayDetails)
                        {
                            bodyQry = StringTable.Get(143290681) + columns + StringTable.Get(144271716);
                        }
                        else
                        {
                            bodyQry = StringTable.Get(143290681) + columns + StringTable.Get(144272237);
                        }
                        if (allDirect)
                        {
                            if (groupName == GroupName.PayDetails)
                            {
                                bodyQry = bodyQry + StringTable.Get(144271695) + values + Users.CompanyID + StringTable.Get(144271711) + keyValue
                                    + StringTable.Get(144219456) + month + StringTable.Get(144219480) + Users.CompanyID + StringTable.Get(144271801);
                            }
                            else
                            {
                                bodyQry = bodyQry + StringTable.Get(144271695) + values + Users.CompanyID + StringTable.Get(143290360);
                            }
                        }
                        else if (groupName == GroupName.PayDetails)
                        {
                            bodyQry = bodyQry + StringTable.Get(144224147) + values + Users.CompanyID + StringTable.Get(144271711) + keyValue
                                + StringTable.Get(144219456) + month + StringTable.Get(144219480) + Users.CompanyID + StringTable.Get(144271801);
                        }
                        else
                        {
                            bodyQry = bodyQry + StringTable.Get(144224147) + values + Users.CompanyID + StringTable.Get(143290360);
                        }
                        // The KYC tail adds a statement only for two canonical types, and only
                        // when a number was supplied. Other tables get an empty tail in this mode.
                        if (groupName == GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEKYC)
                        {
                            tailQry = StringTable.Get(143554247);
                            if (kycType == StringTable.Get(144215438))
                            {
                                if (kycNumber != string.Empty)
                                {
                                    tailQry = tailQry + StringTable.Get(144271746) + kycNumber + StringTable.Get(144271475) + kycExtra
                                        + StringTable.Get(144271447) + kycDocNo + StringTable.Get(143141830);
                                }
                            }
                            else if (kycType == StringTable.Get(144215144) && kycNumber != string.Empty)
                            {
                                tailQry = tailQry + StringTable.Get(144271412) + kycNumber + StringTable.Get(144271590) + kycExtra
                                    + StringTable.Get(144271447) + kycDocNo + StringTable.Get(143141830);
                            }
                        }
                        else
                        {
                            tailQry = string.Empty;
                        }
                    }
                    else if (reqEmpCode == "MonthEnd")
                    {
                        if (groupName == GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            sqlStmt = StringTable.Get(144271552) + reportingEmpQry.Replace(';', ' ') + StringTable.Get(144271497)
                                + reportingTo.Replace(';', ' ') + StringTable.Get(142992345) + Users.CompanyID + StringTable.Get(143387411);
                            sqlStmt = sqlStmt + StringTable.Get(144275307) + reportingEmpQry.Replace(';', ' ') + StringTable.Get(144218822)
                                + reportingTo.Replace(';', ' ') + StringTable.Get(144212230) + Users.CompanyID + StringTable.Get(143387411);
                            if (Users.AutoMoveToMss)
                            {
                                string RepEmpquery = StringTable.Get(145737777) + reportingEmpQry + StringTable.Get(143331888);
                                DataTable dtRepEmployee = dataTier.ExecuteDataTable(RepEmpquery, out errorMessage);
                                if (dtRepEmployee != null && dtRepEmployee.Rows.Count > 0)
                                {
                                    int reportingID = ValueConverter.Int(dtRepEmployee.Rows[0][StringTable.Get(143285948)]);
                                    sqlStmt = sqlStmt + StringTable.Get(144218591) + reportingID + StringTable.Get(143013110);
                                    string EmployeeCode = ValueConverter.Str(dtRepEmployee.Rows[0][StringTable.Get(143282392)]);
                                    int UserCodeID = ValueConverter.Int(dtRepEmployee.Rows[0][StringTable.Get(143284824)]);
                                    sqlStmt = sqlStmt + StringTable.Get(144218199) + reportingID + StringTable.Get(144218267) + reportingEmpQry + StringTable.Get(143310060);
                                    sqlStmt += StringTable.Get(144275218);
                                    sqlStmt = sqlStmt + StringTable.Get(144275451) + reportingID + StringTable.Get(143282692) + EmployeeCode
                                        + StringTable.Get(143287773) + Users.EncryptPassword(EmployeeCode) + StringTable.Get(143282923)
                                        + UserCodeID + StringTable.Get(144271260);
                                    sqlStmt += StringTable.Get(144270965);
                                    sqlStmt += StringTable.Get(144270939);
                                    sqlStmt = sqlStmt + StringTable.Get(144274992) + reportingTo + StringTable.Get(143290360);
                                    sqlStmt = sqlStmt + StringTable.Get(144271041) + reportingTo + StringTable.Get(144270690) + reportingID;
                                }
                            }
                            return sqlStmt;
                        }
                        // In MonthEnd mode loans return a tail that identifies the loan by
                        // employee code, reference, amount and company. It adds instalment
                        // handling, plus claim and charge fragments when those are non-empty.
                        if (groupName == GroupName.LoanTransaction)
                        {
                            if (selectedTable == TableName.LOANTRANSACTION)
                            {
                                insertHead = StringTable.Get(144275148) + tableNames + StringTable.Get(144275154);
                                tailQry = StringTable.Get(143546052) + Users.CompanyID + StringTable.Get(144213866) + Users.CompanyID
                                    + StringTable.Get(144275110) + loanEmpCode + StringTable.Get(144270835) + Users.CompanyID
                                    + StringTable.Get(144274755) + loanRefValue + StringTable.Get(144274819) + Users.CompanyID
                                    + StringTable.Get(144274530) + loanEmpCode + StringTable.Get(143058449) + Users.CompanyID
                                    + StringTable.Get(144274495) + loanAmount + StringTable.Get(144274457) + Users.CompanyID + StringTable.Get(144274637);
                                tailQry = tailQry + StringTable.Get(144274613) + loanInstallment.Replace(StringTable.Get(143290841), string.Empty)
                                    + StringTable.Get(144274280) + loanRefValue + StringTable.Get(144274819) + Users.CompanyID
                                    + StringTable.Get(144274530) + loanEmpCode + StringTable.Get(143058449) + Users.CompanyID
                                    + StringTable.Get(144274495) + loanAmount + StringTable.Get(144274457) + Users.CompanyID
                                    + StringTable.Get(144274343) + Users.CompanyID + StringTable.Get(143387411);
                                if (loanClaim != string.Empty)
                                {
                                    tailQry = tailQry + StringTable.Get(144273995) + loanClaim + StringTable.Get(144273935) + Users.CompanyID
                                        + StringTable.Get(144274125) + loanRefValue + StringTable.Get(144274819) + Users.CompanyID
                                        + StringTable.Get(144274530) + loanEmpCode + StringTable.Get(143058449) + Users.CompanyID
                                        + StringTable.Get(144274495) + loanAmount + StringTable.Get(144274457) + Users.CompanyID + StringTable.Get(144273664);
                                }
                                if (loanCharge != string.Empty)
                                {
                                    tailQry = tailQry + StringTable.Get(144273995) + loanCharge + StringTable.Get(144273899) + Users.CompanyID
                                        + StringTable.Get(144273833) + loanRefValue + StringTable.Get(144274819) + Users.CompanyID
                                        + StringTable.Get(144274530) + loanEmpCode + StringTable.Get(143058449) + Users.CompanyID
                                        + StringTable.Get(144274495) + loanAmount + StringTable.Get(144274457) + Users.CompanyID + StringTable.Get(144273646);
                                }
                                return insertHead + bodyQry + tailQry;
                            }
                        }
                        else if (groupName == GroupName.SalaryStructure)
                        {
                            // Salary structures read two flags from HttpContext.Current.Session,
                            // so this path needs a live HTTP request. Either flag returns its own
                            // tail built from keyValue and structureValue.
                            if (ValueConverter.Bool(HttpContext.Current.Session["TranferOvrwrt"]))
                            {
                                insertHead = StringTable.Get(144275148) + tableNames + StringTable.Get(144275154);
                                tailQry = StringTable.Get(143546052) + Users.CompanyID + StringTable.Get(144273622) + Users.CompanyID
                                    + StringTable.Get(144269667) + keyValue + StringTable.Get(144277356) + Users.CompanyID
                                    + StringTable.Get(144275110) + keyValue + StringTable.Get(144270835) + Users.CompanyID
                                    + StringTable.Get(144277315) + structureValue + StringTable.Get(143288242);
                                return insertHead + bodyQry + tailQry;
                            }
                            if (ValueConverter.Bool(HttpContext.Current.Session["TranferCategory"]))
                            {
                                insertHead = StringTable.Get(144275148) + tableNames + StringTable.Get(144275154);
                                tailQry = StringTable.Get(143546052) + Users.CompanyID + StringTable.Get(144273622) + Users.CompanyID
                                    + StringTable.Get(144269667) + keyValue + StringTable.Get(144277356) + Users.CompanyID
                                    + StringTable.Get(144275110) + keyValue + StringTable.Get(144270835) + Users.CompanyID
                                    + StringTable.Get(144277283) + keyValue + StringTable.Get(143058449) + Users.CompanyID
                                    + StringTable.Get(143064134) + Users.CompanyID + StringTable.Get(144277387);
                                return insertHead + bodyQry + tailQry;
                            }
                        }
                        // Otherwise the shared tail uses the company id, and updateQry is chosen
                        // per group: MonthlyValues by keyValue and month, FNF values by keyValue,
                        // and other groups by fieldCoDe equal to keyValue. Leave balances and pay
                        // details get no update clause.
                        insertHead = StringTable.Get(144275148) + tableNames + StringTable.Get(144275154);
                        tailQry = StringTable.Get(143546052) + Users.CompanyID + StringTable.Get(144213866) + Users.CompanyID;
                        if (groupName == GroupName.MonthlyValues)
                        {
                            updateQry = StringTable.Get(144277116) + keyValue + StringTable.Get(144270835) + Users.CompanyID
                                + StringTable.Get(144277017) + month + StringTable.Get(143290841);
                        }
                        else if (groupName == GroupName.FNFMonthlyValues)
                        {
                            updateQry = StringTable.Get(145737942) + keyValue + StringTable.Get(144270835) + Users.CompanyID + StringTable.Get(145741583);
                        }
                        else if (groupName != GroupName.LeaveOpeningBalance && groupName != GroupName.PayDetails)
                        {
                            updateQry = StringTable.Get(143121910) + fieldCoDe + StringTable.Get(143263852) + keyValue + StringTable.Get(143290841);
                        }
                    }

                    if (groupName == GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        if (reqEmpCode == "EmployeeCode")
                        {
                            // EMPLOYEE attendance text: a rowKey fragment in EmployeeCode mode. In
                            // MonthEnd mode it is built from keyValue and the company, plus a
                            // rowKey-keyed statement.
                            attendanceQry = StringTable.Get(144276555) + rowKey + StringTable.Get(144276512);
                        }
                        else if (reqEmpCode == "MonthEnd")
                        {
                            attendanceQry = StringTable.Get(144276555) + rowKey + StringTable.Get(144276543) + keyValue
                                + StringTable.Get(144276675) + Users.CompanyID + StringTable.Get(143290113);
                            attendanceQry = attendanceQry + StringTable.Get(144276645) + rowKey + StringTable.Get(144276670) + rowKey
                                + StringTable.Get(144276283) + Users.CompanyID + StringTable.Get(143551607);
                        }
                    }
                    if (groupName == GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        if (reqEmpCode == "EmployeeCode")
                        {
                            // The employee user statement uses the imported password when one was
                            // encrypted, otherwise the employee code, so "'E100'" is encrypted as
                            // "E100". It also records today's date, the company's default report
                            // format and rightsValue.
                            string password = !ValueConverter.IsBlank(encryptedPassword.TrimStart('\'').TrimEnd('\''))
                                ? encryptedPassword
                                : Users.EncryptPassword(keyValue.TrimStart('\'').TrimEnd('\''));
                            employeeQry = StringTable.Get(145741766) + Users.CompanyID + StringTable.Get(143288297) + keyValue
                                + StringTable.Get(143282692) + password + StringTable.Get(144275995) + rowKey
                                + StringTable.Get(144276214) + Users.CompanyID + StringTable.Get(144276158)
                                + DateTime.Now.ToString(StringTable.Get(143270829)) + StringTable.Get(144275839)
                                + Users.CompanyDefaultReportFormat + StringTable.Get(143282923) + rightsValue + StringTable.Get(143332002);
                        }
                        else if (reqEmpCode == "MonthEnd" && !ValueConverter.IsBlank(encryptedPassword))
                        {
                            // In MonthEnd mode the password is updated only when the import
                            // supplied one; employeeKeyQry is appended in both modes.
                            employeeQry = StringTable.Get(144275778) + encryptedPassword + StringTable.Get(144275761) + rowKey
                                + StringTable.Get(144275739) + rowKey + StringTable.Get(143310428) + Users.CompanyID + StringTable.Get(143279983);
                        }
                        employeeQry += employeeKeyQry;
                    }
                    if (groupName == GroupName.PayDetails)
                    {
                        // Increment statements come from GetAddInc only when some amount was
                        // collected and payCodes is non-empty.
                        if (!ValueConverter.IsBlank(dedQry) || !ValueConverter.IsBlank(earnQry))
                        {
                            if (!ValueConverter.IsBlank(payCodes))
                            {
                                addIncQry = GetAddInc(dedQry, payCodes, entityID, year, payDetailInfo, earnQry);
                            }
                        }
                    }
                    // Final order: leading separator, pre-statements, insert head and body, tail,
                    // update, attendance. EMPLOYEE adds transfers and UDF text. PMS statements go
                    // in front of everything, image statements follow the employee statement, then
                    // extraQry, and PayDetails ends with the increment text.
                    sqlStmt = StringTable.Get(143288242) + preQry + insertHead + bodyQry + tailQry + updateQry + attendanceQry;
                    if (groupName == GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        sqlStmt = sqlStmt + transferQry + udfQry;
                    }
                    string pmsQry = string.Empty;
                    if (selectedTable == TableName.PMS)
                    {
                        // The PMS text uses lookupQry from the employee-code row together with
                        // pmsValue and the company; without that row lookupQry is empty.
                        pmsQry = pmsQry + StringTable.Get(144275917) + lookupQry + StringTable.Get(144275488) + Users.CompanyID
                            + StringTable.Get(144275680) + pmsValue + StringTable.Get(143335266);
                        pmsQry += StringTable.Get(144275637);
                        pmsQry += StringTable.Get(144262981);
                        pmsQry = pmsQry + StringTable.Get(143228136) + pmsValue + StringTable.Get(143288297) + Users.CompanyID
                            + StringTable.Get(143288297) + lookupQry + StringTable.Get(144262758) + lookupQry
                            + StringTable.Get(144262832) + Users.CompanyID + StringTable.Get(144262456);
                        pmsQry += StringTable.Get(144262643);
                        sqlStmt = pmsQry + sqlStmt;
                    }
                    if (groupName == GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        // Each image writes its value with the company id and rowKey, adds its
                        // extra value when present, and closes with its own fixed fragment.
                        if (firstImage != string.Empty)
                        {
                            employeeQry = employeeQry + StringTable.Get(144262536) + firstImage + StringTable.Get(144262265) + Users.CompanyID
                                + StringTable.Get(144262384) + rowKey + StringTable.Get(143290113);
                            if (firstImageExtra != string.Empty)
                            {
                                employeeQry = employeeQry + StringTable.Get(144262366) + firstImageExtra;
                            }
                            employeeQry = employeeQry + StringTable.Get(144198300) + Users.CompanyID + StringTable.Get(144262320) + rowKey + StringTable.Get(143290841);
                        }
                        if (secondImage != string.Empty)
                        {
                            employeeQry = employeeQry + StringTable.Get(144262536) + secondImage + StringTable.Get(144262265) + Users.CompanyID
                                + StringTable.Get(144262384) + rowKey + StringTable.Get(143290360);
                            if (secondImageExtra != string.Empty)
                            {
                                employeeQry = employeeQry + StringTable.Get(144262366) + secondImageExtra;
                            }
                            employeeQry = employeeQry + StringTable.Get(144197686) + Users.CompanyID + StringTable.Get(144262320) + rowKey + StringTable.Get(143290841);
                        }
                    }
                    sqlStmt += employeeQry;
                    // extraQry follows a separator even when it is empty, so the batch always ends
                    // with that separator.
                    sqlStmt = sqlStmt + StringTable.Get(143288242) + extraQry;
                    if (groupName == GroupName.PayDetails && !ValueConverter.IsBlank(addIncQry))
                    {
                        // The increment text is joined with a different separator entry from the
                        // rest of the batch.
                        sqlStmt = sqlStmt + StringTable.Get(143288234) + addIncQry;
                    }
                }
            }
            return sqlStmt;
        }
    }
}
