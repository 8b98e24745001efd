/*
 * Turns one imported row into the text of database statements and returns it through
 * IDao.GetStringData. The row arrives as a DataTable of field entries, each with an
 * ImportFieldDefinition, and the import group, table and entity mode are chosen by entries in a
 * HybridDictionary. After reading those settings, the method picks the entity mode and branches by
 * group. TDS declarations, cost centres, cost-centre mappings, UDF masters and supplementary days
 * each run their own loop; every other group goes through one general loop that collects column
 * lists, lookups and side statements, then joins them in a fixed order. Values are formatted
 * through lpi and lpj, qualified by Users.CompanyID and tagged with the row key. Several branches
 * return early, and the shared DataView of the table is refiltered as the method goes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using EasyPay;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class DataImportUtility : BaseDao, IDao
    {
        #region IDao Members

        /// <summary>
        /// Returns an empty string with an empty outputMessage when input is not a
        /// HybridDictionary. Otherwise the result is the text built by whichever branch below
        /// matches the group, table and entity mode. outputMessage is assigned again only by the
        /// dataTier.ExecuteDataTable calls in the reporting branches, so after any other call it is
        /// still empty. Reading ds, indexing its rows and casting cells to ImportFieldDefinition
        /// all assume a well-formed table in the dictionary. If any of those steps fails, an
        /// exception leaves this method.
        /// </summary>
        string IDao.GetStringData(object input, out string outputMessage)
        {
            outputMessage = string.Empty;
            // returnObject is the accumulator for most branches. Some paths replace it outright or
            // return a different string, so text appended to it early is not certain to reach the
            // caller; check the path to the return you change.
            string returnObject = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary inputHyb = (HybridDictionary)input;
                // selectedGroup drives the outer if/else chain further down, and only the first
                // matching group runs. The chain tests TDS declaration, cost centre, cost-centre
                // mapping, Masters with a table name containing jj(144225548), and supplementary
                // days in that order; everything else falls to the general branch.
                string selectedGroup = ValueConverter.Str(inputHyb[StringTable.jj(144243285)]);
                // The jj(144222156) slot is emptied on entry. For EMPLOYEEPAYMENTINFORMATION, the
                // general branch later appends what this slot holds to returnObject. Between this
                // reset and that read, the dictionary passes only through
                // DataImportUtilityHelper.okv and oku, so within this method only those calls can
                // put text there for this row.
                inputHyb[StringTable.jj(144222156)] = string.Empty;

                // selectedEntityId is used only for OTHERENTITYMASTERS in the jj(143380346) mode,
                // where it is added as one extra inserted value after the field lists.
                int selectedEntityId = ValueConverter.Int(inputHyb[StringTable.jj(144222115)]);
                string selectedTable = ValueConverter.Str(inputHyb[StringTable.jj(143009664)]);
                string selectedEntity = ValueConverter.Str(inputHyb[StringTable.jj(144222138)]);
                // leaveTypeId and leaveYear are used only by the LeaveOpeningBalance group. They
                // go into its prefix statement and, in the jj(143380346) mode, into two extra
                // inserted values.
                int leaveTypeId = ValueConverter.Int(inputHyb[StringTable.jj(143163077)]);
                int leaveYear = ValueConverter.Int(inputHyb[StringTable.jj(143040879)]);
                int selectedSection = ValueConverter.Int(inputHyb[StringTable.jj(144221794)]);
                // payYear, payMonth, payPeriodId and payPeriodText feed the PayDetails prefix, the
                // component entries and lph. payMonth also qualifies the MonthlyValues update, and
                // payPeriodId the SupplementaryDays statements.
                int payYear = ValueConverter.Int(inputHyb[StringTable.jj(144221772)]);
                string payPeriodText = ValueConverter.Str(inputHyb[StringTable.jj(144221786)]);
                int payMonth = ValueConverter.Int(inputHyb[StringTable.jj(143282541)]);
                int payPeriodId = ValueConverter.Int(inputHyb[StringTable.jj(143162836)]);
                // structureCode is read only by the SalaryStructure group: once in its prefix,
                // once in its inserted values, and once in the first session-flag variant of the
                // update mode.
                string structureCode = ValueConverter.Str(inputHyb[StringTable.jj(144243172)]);

                // ds is the imported row laid out vertically. Each DataRow is one field: the
                // imported cell sits under jj(144221883), the source field name under
                // jj(143289770), and its ImportFieldDefinition under jj(144221835). Branches walk
                // ds.Rows in order, so row order decides which values are already known when a
                // later field is handled.
                DataTable ds = (DataTable)inputHyb[StringTable.jj(144221746)];
                // rowKey tags almost every statement fragment of this row. In the LoanTransaction
                // insert path the same dictionary entry is read again as an integer, named
                // rowNumber, to decide batching.
                string rowKey = ValueConverter.Str(inputHyb[StringTable.jj(144221709)]);
                EasyPay.Core.ImportFieldDefinition ifd;

                // pmsPeriodId is used only when selectedTable is PMS, where it qualifies the
                // statements placed in front of the result.
                int pmsPeriodId = ValueConverter.Int(inputHyb[StringTable.jj(144221723)]);

                // These hold PayDetails component amounts keyed by DisplayColName. On a repeated
                // name the first amount is kept, because entries are added only when the key is
                // absent. They are written out only in the jj(143282086) mode, earnings first and
                // deductions second.
                Dictionary<string, double> dictDeductions = new Dictionary<string, double>();
                Dictionary<string, double> dictEarnings = new Dictionary<string, double>();

                // filterRow is the first ds row the general loop reads and the row ifd is first
                // taken from. It becomes 1 for the Masters, LoanTransaction and OtherMasters
                // groups, so for them the general loop skips row 0.
                int filterRow = 0;

                // The entity mode defaults to jj(143380346) when no entity was selected. The rest
                // of the method compares selectedEntityName with jj(143380346), which builds
                // separate column and value lists, and with jj(143282086), which builds name and
                // value pairs. The transfer-date logic also recognises a third value,
                // jj(143311761).
                string selectedEntityName = selectedEntity == string.Empty ? StringTable.jj(143380346) : selectedEntity;
                // These four tables override the dictionary's choice. ReimbursementOpeningBalance
                // and PMS use jj(143380346); the two cost-centre tables use jj(143282086). For the
                // three groups tested next, the mode read from the table replaces this again.
                if (selectedTable == TableName.ReimbursementOpeningBalance) { selectedEntityName = StringTable.jj(143380346); }
                if (selectedTable == TableName.PMS) { selectedEntityName = StringTable.jj(143380346); }
                if (selectedTable == TableName.COSTCENTER) { selectedEntityName = StringTable.jj(143282086); }
                if (selectedTable == TableName.COSTCENTERMAPPING) { selectedEntityName = StringTable.jj(143282086); }

                if (selectedGroup == EasyPay.Core.GroupName.Masters || selectedGroup == EasyPay.Core.GroupName.LoanTransaction
                    || selectedGroup == EasyPay.Core.GroupName.OtherMasters)
                {
                    filterRow = 1;
                    // The filter narrows ds.DefaultView to the row holding the mode, and
                    // DefaultView[0] requires that at least one row survives it. The filter stays
                    // on the shared view afterwards. ds.Rows and ds.Select ignore it, and later
                    // code that reads DefaultView sets its own filter first.
                    ds.DefaultView.RowFilter = StringTable.jj(144221863);
                    selectedEntityName = ValueConverter.Str(ds.DefaultView[0][StringTable.jj(144221883)]);
                    // OtherMasters tables other than EMPLOYEEREPORTING go back to the
                    // jj(143380346) mode. Within that group, only the reporting table can run in
                    // the mode found in the data.
                    if (selectedGroup == EasyPay.Core.GroupName.OtherMasters && selectedTable != TableName.EMPLOYEEREPORTING)
                    {
                        selectedEntityName = StringTable.jj(143380346);
                    }
                }
                else
                {
                    // selectedEntityName is passed by ref, so DataImportUtilityHelper.okv can
                    // replace the mode chosen above for every group not listed in the condition.
                    DataImportUtilityHelper.okv(inputHyb, ref selectedEntityName);
                }

                // Reading row filterRow here requires ds to have at least filterRow + 1 rows. This
                // holds even for branches that check ds.Rows.Count before their own loops, because
                // this line runs first.
                ifd = (ImportFieldDefinition)ds.Rows[filterRow][StringTable.jj(144221835)];

                string otherMastersEntityField = string.Empty;
                // When DataImportUtilityHelper.oku returns true, the table's column name from
                // DataImportTableDefinitionStore becomes otherMastersEntityField. That name
                // decides which field sets entityValue and filters the generic update. When oku
                // returns false the name stays empty, so only a field with an empty code could
                // match it.
                bool hasResigned = DataImportUtilityHelper.oku(inputHyb);
                if (hasResigned)
                {
                    otherMastersEntityField = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(selectedTable).coloumnName);
                }

                // All of these pieces start empty. Each branch fills only the ones it needs, and
                // the final assembly joins a fixed set of them, so a piece no branch filled adds
                // nothing to the result.
                string entityValue = string.Empty;
                // userRoleValue starts as jj(143288115) and is replaced only by the role column in
                // the jj(143380346) mode. The new-employee login statement writes whichever value
                // it holds at that point.
                string userRoleValue = StringTable.jj(143288115);
                string loanEmployeeValue = string.Empty;
                string reportToQuery = string.Empty;
                string reportFromQuery = string.Empty;
                string reportingLevelQuery = string.Empty;
                string reportingRemark = string.Empty;
                string reimbursementCode = string.Empty;
                string reimbursementEmployeeQuery = string.Empty;
                string insertHead = string.Empty;
                string tailQuery = string.Empty;
                string reimbursementPeriod = string.Empty;
                string insertFields = string.Empty;
                string insertValues = string.Empty;
                string kycFields = string.Empty;
                string insertBody = string.Empty;
                string updateQuery = string.Empty;
                string loanAmountValue = string.Empty;
                string loanInstallmentValue = string.Empty;
                string prefixQuery = string.Empty;
                string loanDetailQuery = string.Empty;
                string employeeExtraQuery = string.Empty;
                string loanBatchQuery = string.Empty;
                string transferQuery = string.Empty;
                string udfQuery = string.Empty;
                string loanCheckQuery = string.Empty;
                string loanChargeValue = string.Empty;
                string loanMonthsValue = string.Empty;
                string loginQuery = string.Empty;
                string assetQuery = string.Empty;
                string loanValuesQuery = string.Empty;
                // isPlainInsert stays true only while no row that reaches the IsFid step is a
                // lookup field; rows skipped earlier with continue do not affect it. In the
                // jj(143380346) mode it chooses jj(144271695) or jj(144224147) as the text placed
                // before the value list.
                bool isPlainInsert = true;
                string loanLinkedValue = string.Empty;
                string earningCodes = string.Empty;
                string deductionCodes = string.Empty;
                string payComponentKeys = string.Empty;
                string calculationQuery = string.Empty;
                string pfNumberValue = string.Empty;
                string pfApplicableValue = string.Empty;
                // hasPfApplicable and hasPfNumber record whether the PF columns were present for
                // an EMPLOYEE row. Their values are kept out of the generic lists and added after
                // the loop, where the number can be generated and is paired with the applicable
                // flag.
                bool hasPfApplicable = false;
                bool hasPfNumber = false;
                string pfOfficeValue = string.Empty;
                string kycDocumentType = string.Empty;
                string kycEmployeeCode = string.Empty;
                string firstContactValue = string.Empty;
                string firstContactExtra = string.Empty;
                string secondContactValue = string.Empty;
                string secondContactExtra = string.Empty;
                string kycDocumentNumber = string.Empty;
                string kycExpiryValue = string.Empty;
                string employeeCodeLookup = string.Empty;
                string encryptedPassword = string.Empty;
                string recomputeQuery = string.Empty;

                if (selectedGroup == EasyPay.Core.GroupName.TDSDeclaration)
                {
                    #region TDS declaration
                    // For TDSDECLARATION, the employee code row and two date rows form a header,
                    // and the other rows are components. A component produces text only after the
                    // employee code and both dates have been seen, so those three rows must come
                    // before it in ds.
                    if (selectedTable == TableName.TDSDECLARATION)
                    {
                        if (ds.Rows.Count > 0)
                        {
                            bool hasEmpCode = false;
                            bool hasDateofMadeValue = false;
                            bool hasDateofDecladed = false;

                            string declaredEmployeeCode = string.Empty;
                            string employeeCode = string.Empty;
                            string dateofMadeValue = string.Empty;
                            string declaredDateofDecladed = string.Empty;

                            // One opening statement tagged with rowKey is written before any
                            // component. A declaration with no qualifying component therefore
                            // still returns this opening text.
                            returnObject = returnObject + StringTable.jj(144221543) + rowKey + StringTable.jj(144221552);

                            for (int r = 0; r < ds.Rows.Count; r++)
                            {
                                object empValue = ds.Rows[r][StringTable.jj(144221883)];
                                string fieldValue = string.Empty;
                                ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                                string DisplayColName = ifd.FieldCode;
                                Type FType = ifd.FieldType;
                                bool checkingHasMadeValue = ifd.HasMadeValue;
                                // Only the employee code row builds the employee references.
                                // declaredEmployeeCode embeds Users.CompanyID and the formatted
                                // code; employeeCode wraps declaredEmployeeCode with a second
                                // company filter. Every later component row reuses both.
                                if (DisplayColName == EasyPay.Core.TDSDeclarationList.employeecode)
                                {
                                    fieldValue = lpi(FType, empValue);
                                    hasEmpCode = true;
                                    declaredEmployeeCode = StringTable.jj(144221511) + Users.CompanyID + StringTable.jj(144221455) + fieldValue + StringTable.jj(143290113);
                                    employeeCode = StringTable.jj(144221664) + declaredEmployeeCode + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(143290113);
                                }
                                else if (DisplayColName == EasyPay.Core.TDSDeclarationList.dateofdeclared)
                                {
                                    hasDateofDecladed = true;
                                    // Both date rows are formatted through lpi with
                                    // typeof(DateTime), whatever FieldType their definition
                                    // declares; only the code row uses FType.
                                    declaredDateofDecladed = lpi(typeof(DateTime), empValue);
                                }
                                else if (DisplayColName == EasyPay.Core.TDSDeclarationList.dateofmade)
                                {
                                    hasDateofMadeValue = true;
                                    dateofMadeValue = lpi(typeof(DateTime), empValue);
                                }
                                else
                                {
                                    string declaredValue = string.Empty;
                                    string madeValue = string.Empty;
                                    string declaredRemarks = string.Empty;
                                    bool hasDeclaredValue = false;
                                    bool hasMadeValue = false;
                                    // A component with HasMadeValue spans three consecutive rows:
                                    // this row's value, then the next row's value, then the
                                    // following row as remarks. The indexer advances r by one
                                    // twice and the for loop adds one more. For example, rows 5, 6
                                    // and 7 are consumed together and the loop resumes at row 8.
                                    // Both following rows must exist or the row indexer throws.
                                    if (checkingHasMadeValue)
                                    {
                                        declaredValue = lpi(typeof(double), empValue);
                                        madeValue = lpi(typeof(double), ds.Rows[r += 1][StringTable.jj(144221883)]);
                                        declaredRemarks = lpi(typeof(string), ds.Rows[r += 1][StringTable.jj(144221883)]);
                                        // A value counts as present only when its formatted text
                                        // differs from jj(143288186). A component without
                                        // HasMadeValue leaves both flags false and writes nothing.
                                        hasDeclaredValue = declaredValue != StringTable.jj(143288186);
                                        hasMadeValue = madeValue != StringTable.jj(143288186);
                                    }

                                    if (hasEmpCode)
                                    {
                                        if (hasDateofDecladed)
                                        {
                                            if (hasDateofMadeValue)
                                            {
                                                // At least one of the declared or made values must
                                                // be present. A component with neither is dropped,
                                                // even when remarks were given.
                                                if (hasDeclaredValue || hasMadeValue)
                                                {
                                                    returnObject += StringTable.jj(143288242);
                                                    // Each component is written twice. First the
                                                    // declared and made values, remarks, company,
                                                    // section, both employee references, the component
                                                    // code and the declaration date appear interleaved
                                                    // with fixed text. After a rowKey-tagged part, the
                                                    // same data follows as a plain list joined by
                                                    // jj(143288297). Keep both forms in step when adding
                                                    // a column.
                                                    returnObject = returnObject + StringTable.jj(144221291) + declaredValue + StringTable.jj(144221206) + dateofMadeValue + StringTable.jj(144221420) + madeValue + StringTable.jj(144221435) + declaredRemarks + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144221374) + selectedSection + StringTable.jj(144221328) + employeeCode + StringTable.jj(144221042) + declaredEmployeeCode + StringTable.jj(144221015) + DisplayColName + StringTable.jj(144220989) + declaredDateofDecladed;
                                                    returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                                    returnObject = returnObject + StringTable.jj(144221131) + Users.CompanyID + StringTable.jj(143288297) + selectedSection + StringTable.jj(143288297) + declaredEmployeeCode + StringTable.jj(143282692) + DisplayColName + StringTable.jj(143282923) + declaredDateofDecladed + StringTable.jj(143288297) + declaredValue + StringTable.jj(143288297) + dateofMadeValue + StringTable.jj(143288297) + madeValue + StringTable.jj(143288297) + declaredRemarks + StringTable.jj(143288297) + employeeCode + StringTable.jj(144220868);
                                                    // Each component block is closed with its own
                                                    // rowKey-tagged text, so components never share a
                                                    // block.
                                                    returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (selectedTable == TableName.TDSRENTINFORMATION)
                    {
                        // Rent information opens three rowKey-tagged statements at once. Each row
                        // then adds one block, chosen by which of three markers its field code
                        // contains. A closing group after the loop uses the employee references
                        // from the last code row seen.
                        if (ds.Rows.Count > 0)
                        {
                            string declaredRentEmployeeCode = string.Empty;
                            string declaredRentEmployeeCodeEx = string.Empty;

                            returnObject = returnObject + StringTable.jj(144221543) + rowKey + StringTable.jj(144221552);
                            returnObject = returnObject + StringTable.jj(144220840) + rowKey + StringTable.jj(144221552);
                            returnObject = returnObject + StringTable.jj(144220803) + rowKey + StringTable.jj(144221552);

                            for (int r = 0; r < ds.Rows.Count; r++)
                            {
                                object empRentIDValue = ds.Rows[r][StringTable.jj(144221883)];
                                string empRentIDFieldValue = string.Empty;
                                ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                                string DisplayName = ifd.FieldCode;
                                Type FieldTypeValue = ifd.FieldType;

                                if (DisplayName == EasyPay.Core.TDSDeclarationList.employeecode)
                                {
                                    empRentIDFieldValue = lpi(FieldTypeValue, empRentIDValue);
                                    // These are the same two employee references as in the
                                    // declaration branch. They are kept in variables declared
                                    // outside the loop so the closing group after it can still use
                                    // them.
                                    declaredRentEmployeeCode = StringTable.jj(144221511) + Users.CompanyID + StringTable.jj(144221455) + empRentIDFieldValue + StringTable.jj(143290113);
                                    declaredRentEmployeeCodeEx = StringTable.jj(144221664) + declaredRentEmployeeCode + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(143290113);
                                }
                                else
                                {
                                    empRentIDFieldValue = lpi(FieldTypeValue, empRentIDValue);
                                    string dtoName = string.Empty;
                                    // dtoName is the text after the first '-' in the field code;
                                    // for example, a code ending in 'X-7' gives '7'. A code that
                                    // contains the marker but no '-' makes the [1] index throw.
                                    if (DisplayName.Contains(StringTable.jj(144220514)))
                                    {
                                        dtoName = DisplayName.Split('-')[1];

                                        returnObject += StringTable.jj(143288242);
                                        // This first kind writes its value in upper case,
                                        // qualified by company, section, both employee references
                                        // and dtoName, then again as a list. The other two kinds
                                        // write the value as lpi returned it.
                                        returnObject = returnObject + StringTable.jj(144220534) + empRentIDFieldValue.ToUpper() + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144221374) + selectedSection + StringTable.jj(144221328) + declaredRentEmployeeCodeEx + StringTable.jj(144221042) + declaredRentEmployeeCode + StringTable.jj(144220443) + dtoName + StringTable.jj(143288107);
                                        returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                        returnObject = returnObject + StringTable.jj(144220665) + Users.CompanyID + StringTable.jj(143288297) + selectedSection + StringTable.jj(143288297) + declaredRentEmployeeCode + StringTable.jj(144220175) + dtoName + StringTable.jj(143282923) + empRentIDFieldValue.ToUpper() + StringTable.jj(143288297) + declaredRentEmployeeCodeEx + StringTable.jj(143290360);
                                        returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                                    }
                                    else if (DisplayName.Contains(StringTable.jj(144220388)))
                                    {
                                        dtoName = DisplayName.Split('-')[1];

                                        returnObject = returnObject + StringTable.jj(144220392) + rowKey + StringTable.jj(144220359) + Users.CompanyID + StringTable.jj(144221374) + selectedSection + StringTable.jj(144221328) + declaredRentEmployeeCodeEx + StringTable.jj(144221042) + declaredRentEmployeeCode + StringTable.jj(144224104);
                                        returnObject = returnObject + StringTable.jj(144224090) + rowKey + StringTable.jj(144224063);
                                        returnObject += StringTable.jj(144224010);
                                        returnObject = returnObject + StringTable.jj(144224147) + Users.CompanyID + StringTable.jj(143288297) + selectedSection + StringTable.jj(143288297) + declaredRentEmployeeCode + StringTable.jj(143288297) + declaredRentEmployeeCodeEx + StringTable.jj(144223840) + ValueConverter.Date(DateTime.Now).ToString(StringTable.jj(143288094)) + StringTable.jj(144223865);
                                        returnObject = returnObject + StringTable.jj(144223811) + rowKey + StringTable.jj(144223833);
                                        returnObject += StringTable.jj(143333946);
                                        returnObject = returnObject + StringTable.jj(144223806) + empRentIDFieldValue + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144223908) + dtoName + StringTable.jj(144223877) + rowKey;
                                        returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                        returnObject = returnObject + StringTable.jj(144223596) + Users.CompanyID + StringTable.jj(143282692) + dtoName + StringTable.jj(143282923) + empRentIDFieldValue + StringTable.jj(144223691) + rowKey + StringTable.jj(143331888);
                                        returnObject = returnObject + StringTable.jj(144223706) + Users.CompanyID + StringTable.jj(144223233) + rowKey + StringTable.jj(144223467) + rowKey;
                                        returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                                    }
                                    else if (DisplayName.Contains(StringTable.jj(144223454)))
                                    {
                                        // The third kind follows the second step for step but uses
                                        // different fixed text, and its last value statement
                                        // carries today's date a second time.
                                        dtoName = DisplayName.Split('-')[1];

                                        returnObject = returnObject + StringTable.jj(144220392) + rowKey + StringTable.jj(144220359) + Users.CompanyID + StringTable.jj(144221374) + selectedSection + StringTable.jj(144221328) + declaredRentEmployeeCodeEx + StringTable.jj(144221042) + declaredRentEmployeeCode + StringTable.jj(144224104);
                                        returnObject = returnObject + StringTable.jj(144224090) + rowKey + StringTable.jj(144224063);
                                        returnObject += StringTable.jj(144223406);
                                        returnObject = returnObject + StringTable.jj(144224147) + Users.CompanyID + StringTable.jj(143288297) + selectedSection + StringTable.jj(143288297) + declaredRentEmployeeCode + StringTable.jj(143288297) + declaredRentEmployeeCodeEx + StringTable.jj(144223840) + ValueConverter.Date(DateTime.Now).ToString(StringTable.jj(143288094)) + StringTable.jj(144223865);
                                        returnObject = returnObject + StringTable.jj(144223811) + rowKey + StringTable.jj(144223833);
                                        returnObject += StringTable.jj(143333946);
                                        returnObject = returnObject + StringTable.jj(144223019) + empRentIDFieldValue + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144223908) + dtoName + StringTable.jj(144223877) + rowKey;
                                        returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                        returnObject = returnObject + StringTable.jj(144223189) + Users.CompanyID + StringTable.jj(143282692) + dtoName + StringTable.jj(143282923) + empRentIDFieldValue + StringTable.jj(144223691) + rowKey + StringTable.jj(143331888);
                                        returnObject = returnObject + StringTable.jj(144222769) + ValueConverter.Date(DateTime.Now).ToString(StringTable.jj(143288094)) + StringTable.jj(144222947) + Users.CompanyID + StringTable.jj(144223233) + rowKey + StringTable.jj(144223467) + rowKey;
                                        returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                                    }
                                }
                            }

                            // The closing group runs after every row, whatever kinds were seen. It
                            // relies on declaredRentEmployeeCode and its extended form; if no
                            // employee code row came through, both are empty inside the text.
                            returnObject = returnObject + StringTable.jj(144222535) + rowKey + StringTable.jj(144222554) + selectedSection + StringTable.jj(143236440) + declaredRentEmployeeCode + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143141830);
                            returnObject = returnObject + StringTable.jj(144222708) + rowKey + StringTable.jj(144224063);
                            returnObject = returnObject + StringTable.jj(144222673) + Users.CompanyID + StringTable.jj(143331851) + selectedSection + StringTable.jj(143331851) + declaredRentEmployeeCodeEx + StringTable.jj(143331851) + declaredRentEmployeeCode + StringTable.jj(144222282);
                            returnObject = returnObject + StringTable.jj(144222535) + rowKey + StringTable.jj(144222240);
                            returnObject += StringTable.jj(144222214);
                            returnObject += StringTable.jj(142882334);
                            returnObject += StringTable.jj(142878806);
                            returnObject = returnObject + StringTable.jj(144222229) + selectedSection + StringTable.jj(144222407) + declaredRentEmployeeCodeEx + StringTable.jj(144222426) + declaredRentEmployeeCode + StringTable.jj(144222384) + rowKey + StringTable.jj(143142616) + Users.CompanyID + StringTable.jj(144226115);
                        }
                    }
                    else if (selectedTable == TableName.TDSPROJECTIONSETTING && ds.Rows.Count > 0)
                    {
                        string declEmployeeCode = string.Empty;
                        string declEmployeeCodeEx = string.Empty;

                        returnObject = returnObject + StringTable.jj(144221543) + rowKey + StringTable.jj(144221552);

                        // Three parallel strings grow per field: a column list, a value list that
                        // starts with Users.CompanyID, and a list of name and value pairs. Each
                        // field adds to all three at once, which keeps positions in the column and
                        // value lists aligned.
                        string projectionFields = StringTable.jj(144226134);
                        string projectionValues = StringTable.jj(143228136) + Users.CompanyID;
                        string projectionUpdate = StringTable.jj(144226061) + Users.CompanyID;

                        for (int r = 0; r < ds.Rows.Count; r++)
                        {
                            object empPFIDValue = ds.Rows[r][StringTable.jj(144221883)];
                            string empPFIDFieldValue = string.Empty;
                            ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                            string DisplayName = ifd.FieldCode;
                            Type FieldTypeValue = ifd.FieldType;
                            if (DisplayName == EasyPay.Core.TDSDeclarationList.employeecode)
                            {
                                empPFIDFieldValue = lpi(FieldTypeValue, empPFIDValue);
                                declEmployeeCode = StringTable.jj(144221511) + Users.CompanyID + StringTable.jj(144221455) + empPFIDFieldValue + StringTable.jj(143290113);
                                declEmployeeCodeEx = StringTable.jj(144221664) + declEmployeeCode + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(143290113);
                            }
                            else
                            {
                                empPFIDFieldValue = lpi(FieldTypeValue, empPFIDValue);
                                // Two field codes, jj(143021303) and jj(143021236), have their
                                // formatted value uppercased before it joins the lists.
                                if (DisplayName == StringTable.jj(143021303) || DisplayName == StringTable.jj(143021236))
                                {
                                    empPFIDFieldValue = empPFIDFieldValue.ToUpper();
                                }
                                projectionFields = projectionFields + StringTable.jj(143127351) + DisplayName;
                                projectionValues = projectionValues + StringTable.jj(143288297) + empPFIDFieldValue;
                                projectionUpdate = projectionUpdate + StringTable.jj(143288297) + DisplayName + StringTable.jj(143286638) + empPFIDFieldValue;
                            }
                        }

                        // After the loop, section and both employee references are appended to the
                        // value list only, so they follow every field value. The column list is
                        // closed with jj(144226302) instead.
                        projectionFields += StringTable.jj(144226302);
                        projectionValues = projectionValues + StringTable.jj(143288297) + selectedSection + StringTable.jj(143288297) + declEmployeeCodeEx + StringTable.jj(143288297) + declEmployeeCode;
                        // The pair list is written first with the company, section and employee
                        // filters, then the rowKey-tagged text, then the column and value lists.
                        // Each field therefore appears once as a pair and once as a positional
                        // entry.
                        returnObject = returnObject + projectionUpdate + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144221374) + selectedSection + StringTable.jj(144221328) + declEmployeeCodeEx + StringTable.jj(144221042) + declEmployeeCode;
                        returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                        returnObject = returnObject + projectionFields + projectionValues;
                        returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                    }
                    #endregion
                }
                else if (selectedGroup == EasyPay.Core.GroupName.COSTCENTER)
                {
                    #region Cost Center

                    // Each row other than the employee code row writes a block only when
                    // ValueConverter.Int of its cell is above zero. The row's own field code names
                    // the cost centre looked up in availCostcenter. The employee code row must
                    // come first, or earlier blocks carry an empty employee reference.
                    if (ds.Rows.Count > 0)
                    {
                        string employeeCode = string.Empty;
                        returnObject = returnObject + StringTable.jj(144221543) + rowKey + StringTable.jj(144221552);
                        for (int r = 0; r < ds.Rows.Count; r++)
                        {
                            object value = ds.Rows[r][StringTable.jj(144221883)];
                            string fieldValue = string.Empty;
                            ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                            string DisplayColName = ifd.FieldCode;
                            Type FType = ifd.FieldType;

                            string availCostcenter = string.Empty;
                            if (DisplayColName == EasyPay.Core.TDSDeclarationList.employeecode)
                            {
                                fieldValue = lpi(FType, value);
                                employeeCode = StringTable.jj(144221511) + Users.CompanyID + StringTable.jj(144221455) + fieldValue + StringTable.jj(143290113);
                            }
                            else if (ValueConverter.Int(value) > 0)
                            {
                                availCostcenter = StringTable.jj(144226225) + Users.CompanyID + StringTable.jj(144225861) + DisplayColName + StringTable.jj(144223865);

                                returnObject += StringTable.jj(143288242);
                                // The dictionary entry under jj(144239129) is converted to an int
                                // at each use and appears twice per block: once in the qualifying
                                // text and once in the value list, followed by the integer amount.
                                returnObject = returnObject + StringTable.jj(144225883) + value + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144226026) + ValueConverter.Int(inputHyb[StringTable.jj(144239129)]) + StringTable.jj(144221042) + employeeCode + StringTable.jj(144225986) + availCostcenter + StringTable.jj(143288242);
                                returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                returnObject = returnObject + StringTable.jj(144225952) + Users.CompanyID + StringTable.jj(143288297) + ValueConverter.Int(inputHyb[StringTable.jj(144239129)]) + StringTable.jj(143288297) + employeeCode + StringTable.jj(143288297) + availCostcenter + StringTable.jj(143288297) + ValueConverter.Int(value) + StringTable.jj(143290360);
                                returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                            }
                        }
                    }

                    #endregion
                }
                else if (selectedGroup == EasyPay.Core.GroupName.COSTCENTERMAPPING)
                {
                    #region Cost Center  Mapping

                    if (ds.Rows.Count > 0)
                    {
                        // Unlike the cost-centre branch, the cost-centre type here comes from a
                        // cell value rather than a field code. It is kept across rows, so each
                        // amount row uses the type from the last matching row before it.
                        string employeeCode = string.Empty;
                        string availCostcenterType = string.Empty;
                        returnObject = returnObject + StringTable.jj(144221543) + rowKey + StringTable.jj(144221552);

                        for (int r = 0; r < ds.Rows.Count; r++)
                        {
                            object value = ds.Rows[r][StringTable.jj(144221883)];
                            string fieldValue = string.Empty;
                            ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                            string DisplayColName = ifd.FieldCode;
                            Type FType = ifd.FieldType;
                            if (DisplayColName == EasyPay.Core.TDSDeclarationList.employeecode)
                            {
                                fieldValue = lpi(FType, value);
                                employeeCode = StringTable.jj(144221511) + Users.CompanyID + StringTable.jj(144221455) + fieldValue + StringTable.jj(143290113);
                            }
                            else if (DisplayColName.ToLower() == StringTable.jj(143606726).ToLower())
                            {
                                availCostcenterType = StringTable.jj(144226225) + Users.CompanyID + StringTable.jj(144225861) + ValueConverter.StrDBSafe(value) + StringTable.jj(144223865);
                            }
                            else if (ValueConverter.Int(value) > 0)
                            {
                                returnObject += StringTable.jj(143288242);
                                returnObject = returnObject + StringTable.jj(144225883) + value + StringTable.jj(144221402) + Users.CompanyID + StringTable.jj(144226026) + ValueConverter.Int(inputHyb[StringTable.jj(144239129)]) + StringTable.jj(144221042) + employeeCode + StringTable.jj(144225986) + availCostcenterType + StringTable.jj(143288242);
                                returnObject = returnObject + StringTable.jj(144220947) + rowKey + StringTable.jj(144221165) + rowKey + StringTable.jj(144221124);
                                returnObject = returnObject + StringTable.jj(144225952) + Users.CompanyID + StringTable.jj(143288297) + ValueConverter.Int(inputHyb[StringTable.jj(144239129)]) + StringTable.jj(143288297) + employeeCode + StringTable.jj(143288297) + availCostcenterType + StringTable.jj(143288297) + ValueConverter.Int(value) + StringTable.jj(143290360);
                                returnObject = returnObject + StringTable.jj(144220885) + rowKey + StringTable.jj(144220890);
                            }
                        }
                    }

                    #endregion
                }
                else if (selectedGroup == EasyPay.Core.GroupName.Masters && selectedTable.Contains(StringTable.jj(144225548)))
                {
                    #region UDF masters
                    if (ds.Rows.Count > 0)
                    {
                        string keyFieldId = string.Empty;
                        string importedFileId = string.Empty;
                        for (int r = 0; r < ds.Rows.Count; r++)
                        {
                            // importedFileId joins rowKey and the loop index as text; for example,
                            // rowKey '7' and r = 2 give '72'. Every row writes its opening text
                            // with this id, including rows the next check skips.
                            importedFileId = rowKey + r;

                            returnObject = returnObject + StringTable.jj(144225553) + importedFileId + StringTable.jj(144225770) + importedFileId + StringTable.jj(144225716);

                            object mastervalue = ds.Rows[r][StringTable.jj(144221883)];
                            // Rows with a blank cell, or whose field name equals jj(144225723)
                            // ignoring case, add nothing beyond that opening text.
                            if (!ValueConverter.IsBlank(mastervalue.ToString()) && ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]).ToLower() != StringTable.jj(144225723).ToLower())
                            {
                                ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                                Type FType = ifd.FieldType;
                                string dv = ifd.DefaultValue;

                                // curFieldName is the field name with jj(143288242) removed and
                                // lowercased, so the key-name comparisons below ignore case.
                                string curFieldName = ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]).Replace(StringTable.jj(143288242), string.Empty).ToLower();
                                string fieldValue = lpj(FType, mastervalue, dv, true);

                                // Each UDF table has one key field. The row matching its table's
                                // key name stores its importedFileId in keyFieldId and writes a
                                // statement on the looked-up value. Later rows refer to that id,
                                // so the key row must come before the value rows or they are tied
                                // to an empty id.
                                if (selectedTable == TableName.UDF_EMPLOYEE && curFieldName == StringTable.jj(143282392).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144225378) + fieldValue + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_MONTH && curFieldName == StringTable.jj(143263011).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144225282) + fieldValue + StringTable.jj(142932038) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_BRANCH && curFieldName == StringTable.jj(143384173).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144225493) + fieldValue + StringTable.jj(144225432) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_DEPARTMENT && curFieldName == StringTable.jj(143384313).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144225095) + fieldValue + StringTable.jj(144225054) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_GRADE && curFieldName == StringTable.jj(143384064).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144225217) + fieldValue + StringTable.jj(144225174) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_DESIGNATION && curFieldName == StringTable.jj(144224882).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144224840) + fieldValue + StringTable.jj(144225004) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_UNIT && curFieldName == StringTable.jj(144224982).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144224935) + fieldValue + StringTable.jj(144224620) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_PROJECT && curFieldName == StringTable.jj(144224585).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144224603) + fieldValue + StringTable.jj(144224747) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_EMPLOYEECATEGORY && curFieldName == StringTable.jj(144224721).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144224682) + fieldValue + StringTable.jj(144224351) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_DIVISION && curFieldName == StringTable.jj(144224268).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144224281) + fieldValue + StringTable.jj(144224426) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_REGION && curFieldName == StringTable.jj(144224403).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144228194) + fieldValue + StringTable.jj(144228145) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (selectedTable == TableName.UDF_STATE && curFieldName == StringTable.jj(144228124).ToLower())
                                {
                                    keyFieldId = importedFileId;
                                    returnObject = returnObject + StringTable.jj(144225685) + keyFieldId + StringTable.jj(144228332) + fieldValue + StringTable.jj(144228278) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else
                                {
                                    // Any other field becomes three statements: one for the field
                                    // name under the company, one for the value tied to both
                                    // keyFieldId and this row's id, and a list form of the same
                                    // values.
                                    returnObject = returnObject + StringTable.jj(144228242) + importedFileId + StringTable.jj(144227950) + ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]) + StringTable.jj(144227893) + Users.CompanyID + StringTable.jj(144225343);
                                    returnObject = returnObject + StringTable.jj(144227862) + fieldValue + StringTable.jj(144228091) + keyFieldId + StringTable.jj(144228023) + importedFileId + StringTable.jj(144227989) + Users.CompanyID + StringTable.jj(143288242);
                                    returnObject = returnObject + StringTable.jj(144227698) + Users.CompanyID + StringTable.jj(144227745) + keyFieldId + StringTable.jj(144227773) + importedFileId + StringTable.jj(143288297) + fieldValue + StringTable.jj(144227725);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (selectedGroup == EasyPay.Core.GroupName.SupplementaryDays)
                {
                    #region Supplementary days

                    if (ds.Rows.Count > 0)
                    {
                        string empName = string.Empty;
                        string empCode = string.Empty;
                        string sumFields = string.Empty;

                        // empCode is rowKey itself. empName is also set to rowKey, but only when
                        // the employee field row is present; without that row, the final statement
                        // carries an empty name.
                        empCode = rowKey;
                        returnObject = returnObject + StringTable.jj(144227450) + empCode + StringTable.jj(144227410) + empCode + StringTable.jj(144225716);

                        for (int r = 0; r < ds.Rows.Count; r++)
                        {
                            object mastervalue = ds.Rows[r][StringTable.jj(144221883)];

                            if (!ValueConverter.IsBlank(mastervalue.ToString()))
                            {
                                ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                                string DisplayColName = ifd.FieldCode;
                                Type FType = ifd.FieldType;
                                string dv = ifd.DefaultValue;
                                string masterColversion = ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]).Replace(StringTable.jj(143288242), string.Empty).ToLower();
                                string fieldValue = lpj(FType, mastervalue, dv, true);

                                // The employee row adds a statement instead of a list entry. Every
                                // other non-blank field becomes its code, jj(143263852) and its
                                // value, followed by jj(143288297).
                                if (masterColversion == StringTable.jj(143282392).ToLower())
                                {
                                    empName = empCode;
                                    returnObject = returnObject + StringTable.jj(144227357) + empName + StringTable.jj(144225378) + fieldValue + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(144225343);
                                }
                                else if (FType == typeof(bool))
                                {
                                    // Boolean fields go through ValueConverter.Bool and then
                                    // ValueConverter.Int, so the list holds the converted number
                                    // rather than the raw formatted text.
                                    sumFields = sumFields + DisplayColName + StringTable.jj(143263852) + ValueConverter.Int(ValueConverter.Bool(fieldValue)) + StringTable.jj(143288297);
                                }
                                else
                                {
                                    sumFields = sumFields + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(143288297);
                                }
                            }
                        }

                        returnObject = returnObject + StringTable.jj(144227561) + empCode + StringTable.jj(144227578) + payPeriodId + StringTable.jj(144227472) + empName + StringTable.jj(144227186) + Users.CompanyID + StringTable.jj(144225343);
                        // Trim(',') strips commas at both ends of the accumulated list before it
                        // is placed after jj(143367921). The statement is bound to empCode,
                        // payYear, payMonth, payPeriodId and the company.
                        returnObject = returnObject + StringTable.jj(143367921) + sumFields.Trim(',') + StringTable.jj(144227108) + empCode + StringTable.jj(144227299) + payYear + StringTable.jj(144227267) + payMonth + StringTable.jj(144227213) + payPeriodId + StringTable.jj(144226914) + Users.CompanyID + StringTable.jj(143288242);
                    }
                    #endregion
                }
                else
                {
                    #region General import fields
                    // masterTableName comes from DataImportTableDefinitionStore for the selected
                    // table. In both entity modes, insertHead names this table as the target.
                    string masterTableName = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(selectedTable).tableName);
                    // relationshipValue keeps the formatted value of the field named
                    // jj(143380759). A later field named jj(143137423) whose column value equals
                    // jj(143288085) takes this value instead, so the first field must be earlier
                    // in ds.
                    string relationshipValue = string.Empty;
                    string skipFields = StringTable.jj(143009305);

                    // Each field is formatted once with lpj into fieldValue and then routed.
                    // Lookup fields (IsFid) become columnValue expressions, plain fields are used
                    // as they are, and group-specific capture blocks set entityValue and the other
                    // variables the assembly after the loop needs. Several captures overwrite
                    // entityValue, so the last matching field before a use wins.
                    for (int r = filterRow; r < ds.Rows.Count; r++)
                    {
                        object value = ds.Rows[r][StringTable.jj(144221883)];
                        string fieldColumn = string.Empty;
                        string columnValue = string.Empty;
                        string fieldValue = string.Empty;
                        ifd = (ImportFieldDefinition)ds.Rows[r][StringTable.jj(144221835)];
                        string DisplayColName = ifd.FieldCode;
                        string displayDesc = ifd.FieldName;
                        Type FType = ifd.FieldType;
                        bool IsUDF = ifd.IsUDF;
                        bool IsDTOid = ifd.IsFid;
                        string FDbTableName = ifd.DBTableName;
                        string PidField = ifd.PidField;
                        string FidField = ifd.Fidfield;
                        string TranferPromotionType = ifd.TranferPromotionType;
                        string DependantColumnName = ifd.DependantColumnName;
                        string DependantCheckValue = ifd.DependantCheckValue;
                        string DefaultValue = ifd.DefaultValue;

                        fieldValue = lpj(FType, value, DefaultValue, true);

                        if (ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]) == StringTable.jj(143380759))
                        {
                            relationshipValue = fieldValue;
                        }
                        if (selectedTable == TableName.EMPLOYEE)
                        {
                            // This EMPLOYEE field is never inserted. When its value, with
                            // jj(143288107) removed, is blank, the row is skipped. Otherwise a
                            // recompute statement keyed by rowKey is queued, reaching the output
                            // through loginQuery, and the loop moves on.
                            if (DisplayColName == StringTable.jj(143029665))
                            {
                                if (ValueConverter.IsBlank(fieldValue.Replace(StringTable.jj(143288107), string.Empty)))
                                {
                                    continue;
                                }
                                recomputeQuery = recomputeQuery + StringTable.jj(144226905) + rowKey + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143279983);
                                recomputeQuery += StringTable.jj(144227046);
                                recomputeQuery = recomputeQuery + StringTable.jj(144235913) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(144226668) + fieldValue + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143335266);
                                continue;
                            }
                            // Wrapping the code in jj(143288297) on both sides means it matches
                            // only where skipFields holds it between two separators, not inside a
                            // longer code. Skipped fields also bypass the IsFid step, so they do
                            // not clear isPlainInsert.
                            if (skipFields.Contains(StringTable.jj(143288297) + DisplayColName + StringTable.jj(143288297)))
                            {
                                continue;
                            }
                            string fieldNameLower = ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]).ToLower();
                            string fieldValueLower = fieldValue.ToLower();
                            // For three EMPLOYEE field names, a value equal to one of the listed
                            // texts, ignoring case, is cut to its first two characters in upper
                            // case followed by jj(143288107). The new text is written back into
                            // the ds cell, so later reads of ds in this call, such as the login
                            // block, see the shortened form.
                            if (fieldNameLower == StringTable.jj(144226614))
                            {
                                if (fieldValueLower == StringTable.jj(144226569) || fieldValueLower == StringTable.jj(144226586) || fieldValueLower == StringTable.jj(144226807)
                                    || fieldValueLower == StringTable.jj(144226756) || fieldValueLower == StringTable.jj(144226783) || fieldValueLower == StringTable.jj(144226734)
                                    || fieldValueLower == StringTable.jj(144226692) || fieldValueLower == StringTable.jj(144226710) || fieldValueLower == StringTable.jj(144226422)
                                    || fieldValueLower == StringTable.jj(144226368))
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + StringTable.jj(143288107);
                                    ds.Rows[r][StringTable.jj(144221883)] = fieldValue;
                                }
                            }
                            else if (fieldNameLower == StringTable.jj(144226387))
                            {
                                if (fieldValueLower == StringTable.jj(144226358) || fieldValueLower == StringTable.jj(144226362))
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + StringTable.jj(143288107);
                                    ds.Rows[r][StringTable.jj(144221883)] = fieldValue;
                                }
                            }
                            else if (fieldNameLower == StringTable.jj(144226319))
                            {
                                if (fieldValueLower == StringTable.jj(144226549) || fieldValueLower == StringTable.jj(144226507) || fieldValueLower == StringTable.jj(144226520))
                                {
                                    fieldValue = fieldValue.Substring(0, 2).ToUpper() + StringTable.jj(143288107);
                                    ds.Rows[r][StringTable.jj(144221883)] = fieldValue;
                                }
                            }
                        }

                        if (IsDTOid)
                        {
                            isPlainInsert = false;
                            bool useReplaceFunction = false;

                            // With both a dependant column and a check value, the view is filtered
                            // to that column's row. The lookup is used only if the check value
                            // contains that row's cell text, ignoring case; otherwise fieldValue
                            // becomes jj(143288085). Without a dependency the lookup is always
                            // used. The filter stays on ds.DefaultView afterwards.
                            if ((DependantColumnName.Length > 0) && (DependantCheckValue.Length > 0))
                            {
                                ds.DefaultView.RowFilter = StringTable.jj(144226472) + DependantColumnName + StringTable.jj(143288107);

                                if (ds.DefaultView.Count > 0)
                                {
                                    useReplaceFunction = DependantCheckValue.ToLower().Contains(ValueConverter.Str(ds.DefaultView.ToTable().Rows[0][StringTable.jj(144221883)]).ToLower());
                                }
                                if (!useReplaceFunction)
                                {
                                    fieldValue = StringTable.jj(143288085);
                                }
                            }
                            else
                            {
                                useReplaceFunction = true;
                            }

                            // Lookup fields take their target column from FidField in both modes.
                            // The jj(143282086) mode leaves the two key codes, jj(143282392) and
                            // jj(143373827), without a column. In any other mode fieldColumn stays
                            // empty.
                            if (selectedEntityName == StringTable.jj(143282086) && StringTable.jj(143282392) != DisplayColName && StringTable.jj(143373827) != DisplayColName)
                            {
                                fieldColumn = FidField;
                            }
                            if (selectedEntityName == StringTable.jj(143380346))
                            {
                                fieldColumn = FidField;
                            }
                            // For EMPLOYEE, the FidField jj(143029743) is written as the formatted
                            // value rather than a lookup, even when the dependency check passed.
                            if (FidField == StringTable.jj(143029743) && selectedTable == TableName.EMPLOYEE)
                            {
                                useReplaceFunction = false;
                            }

                            if (useReplaceFunction)
                            {
                                // These seven codes use a lookup without a company filter. Every
                                // other lookup built below includes Users.CompanyID. All of them
                                // combine PidField, FDbTableName, DisplayColName and fieldValue.
                                if (StringTable.jj(143374067) == DisplayColName || StringTable.jj(143373659) == DisplayColName || StringTable.jj(143373669) == DisplayColName
                                    || StringTable.jj(143373420) == DisplayColName || StringTable.jj(143373702) == DisplayColName || StringTable.jj(143454758) == DisplayColName
                                    || StringTable.jj(143634384) == DisplayColName)
                                {
                                    columnValue = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213860) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(143290113);
                                }
                                else
                                {
                                    if (selectedEntityName == StringTable.jj(143282086) && StringTable.jj(143282392) != DisplayColName && StringTable.jj(143373827) != DisplayColName)
                                    {
                                        columnValue = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213866) + Users.CompanyID + StringTable.jj(143121910) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(143290113);
                                    }
                                    if (selectedEntityName == StringTable.jj(143380346))
                                    {
                                        // In the jj(143380346) mode, code jj(143024387) uses a
                                        // different expression that puts Users.CompanyID ahead of
                                        // PidField and matches on fieldValue without
                                        // DisplayColName.
                                        if (DisplayColName == StringTable.jj(143024387))
                                        {
                                            columnValue = StringTable.jj(144213838) + Users.CompanyID + StringTable.jj(144214007) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213866) + Users.CompanyID + StringTable.jj(144213950) + fieldValue + StringTable.jj(143310060);
                                        }
                                        else
                                        {
                                            columnValue = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213866) + Users.CompanyID + StringTable.jj(143121910) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(143290113);
                                        }
                                        // The employee code lookup is kept in employeeCodeLookup
                                        // so the PMS statements at the end can refer to the same
                                        // employee.
                                        if (DisplayColName == StringTable.jj(143282392))
                                        {
                                            employeeCodeLookup = columnValue;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the lookup is not used, columnValue is the formatted value,
                                // or jj(143288085) when a failed dependency check replaced it.
                                columnValue = fieldValue;
                            }

                            if (selectedGroup == EasyPay.Core.GroupName.Masters)
                            {
                                if (selectedTable == TableName.EMPLOYEE)
                                {
                                    // A transfer record is considered only when the field has a
                                    // TranferPromotionType and a value that is neither empty nor
                                    // jj(143272946).
                                    if (TranferPromotionType != string.Empty && fieldValue != string.Empty && fieldValue != StringTable.jj(143272946))
                                    {
                                        string effectiveDate = string.Empty;
                                        // oldValueQuery starts as the same company-filtered lookup
                                        // of the new value. In the jj(143282086) mode, for tables
                                        // other than jj(143029760) and jj(143030160), it is
                                        // replaced by a lookup keyed on rowKey and
                                        // TranferPromotionType.
                                        string oldValueQuery = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213860) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(144213917) + Users.CompanyID + StringTable.jj(143290113);
                                        string newValueQuery = string.Empty;
                                        int isEmployeeEntity = 0;
                                        if (selectedEntityName == StringTable.jj(143380346))
                                        {
                                            newValueQuery = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213860) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(144213917) + Users.CompanyID + StringTable.jj(143290113);
                                            // In the jj(143380346) mode, the effective date is the
                                            // first row left by filter jj(144213621), which must
                                            // match at least one row, and isEmployeeEntity is set
                                            // to 1. In the other modes it stays 0.
                                            ds.DefaultView.RowFilter = StringTable.jj(144213621);
                                            effectiveDate = lpi(typeof(DateTime), ValueConverter.Str(ds.DefaultView[0][StringTable.jj(144221883)]));
                                            isEmployeeEntity = 1;
                                        }
                                        else if (selectedEntityName == StringTable.jj(143282086))
                                        {
                                            newValueQuery = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144213860) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(144213917) + Users.CompanyID + StringTable.jj(143290113);
                                            if (FDbTableName != StringTable.jj(143029760) && FDbTableName != StringTable.jj(143030160))
                                            {
                                                oldValueQuery = StringTable.jj(144213591) + Users.CompanyID + StringTable.jj(144213639) + rowKey + StringTable.jj(144213357) + Users.CompanyID + StringTable.jj(144213423) + TranferPromotionType + StringTable.jj(144213387) + rowKey + StringTable.jj(144213116) + Users.CompanyID + StringTable.jj(144213183) + TranferPromotionType + StringTable.jj(144212851) + newValueQuery + StringTable.jj(143551607);
                                            }
                                        }

                                        // For the jj(143282086) and jj(143311761) modes, the
                                        // effective date is read from a field whose name depends
                                        // on the transfer type.
                                        if (selectedEntityName == StringTable.jj(143282086) || selectedEntityName == StringTable.jj(143311761))
                                        {
                                            string dateFieldName = StringTable.jj(144212790);
                                            string transferTypeUpper = TranferPromotionType.ToUpper();
                                            string transferTypeLower = TranferPromotionType.ToLower();
                                            // Eight transfer types, compared in upper case, map to
                                            // fixed date-field names. An unmatched type keeps
                                            // jj(144212790).
                                            if (transferTypeUpper == StringTable.jj(143295074)) { dateFieldName = StringTable.jj(143268775); }
                                            else if (transferTypeUpper == StringTable.jj(143295089)) { dateFieldName = StringTable.jj(143268798); }
                                            else if (transferTypeUpper == StringTable.jj(143295040)) { dateFieldName = StringTable.jj(143268778); }
                                            else if (transferTypeUpper == StringTable.jj(143295060)) { dateFieldName = StringTable.jj(143375637); }
                                            else if (transferTypeUpper == StringTable.jj(143294998)) { dateFieldName = StringTable.jj(143268745); }
                                            else if (transferTypeUpper == StringTable.jj(143295014)) { dateFieldName = StringTable.jj(143150434); }
                                            else if (transferTypeUpper == StringTable.jj(143295019)) { dateFieldName = StringTable.jj(143150417); }
                                            else if (transferTypeUpper == StringTable.jj(143295033)) { dateFieldName = StringTable.jj(143026384); }

                                            // When the company uses its own entity titles and the
                                            // matching title is set, that title replaces the
                                            // date-field name. There are two separate chains, so a
                                            // match in the second can override one from the first.
                                            // The last two tests of the second chain compare the
                                            // upper-case type.
                                            if (Users.IsUserDefinedEntityTitles && Users.EntityBranchTitle != string.Empty && transferTypeLower == StringTable.jj(143324725))
                                            {
                                                dateFieldName = Users.EntityBranchTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDepartmentTitle != string.Empty && transferTypeLower == StringTable.jj(143324728))
                                            {
                                                dateFieldName = Users.EntityDepartmentTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityGradeTitle != string.Empty && transferTypeLower == StringTable.jj(143324683))
                                            {
                                                dateFieldName = Users.EntityGradeTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDesignationTitle != string.Empty && transferTypeLower == StringTable.jj(143324703))
                                            {
                                                dateFieldName = Users.EntityDesignationTitle;
                                            }
                                            if (Users.IsUserDefinedEntityTitles && Users.EntityUnitTitle != string.Empty && transferTypeLower == StringTable.jj(143324926))
                                            {
                                                dateFieldName = Users.EntityUnitTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityProjectTitle != string.Empty && transferTypeLower == StringTable.jj(143324888))
                                            {
                                                dateFieldName = Users.EntityProjectTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityEmCategoryTitle != string.Empty && transferTypeUpper == StringTable.jj(143295033))
                                            {
                                                dateFieldName = Users.EntityEmCategoryTitle;
                                            }
                                            else if (Users.IsUserDefinedEntityTitles && Users.EntityDivisionTitle != string.Empty && transferTypeUpper == StringTable.jj(143294998))
                                            {
                                                dateFieldName = Users.EntityDivisionTitle;
                                            }

                                            // ds.Select ignores the view filter. If the named
                                            // field exists, its first cell is formatted as a date.
                                            // If the field is absent, or the formatted result
                                            // equals jj(143288085), today's date in the
                                            // jj(143270829) format is used instead, placed between
                                            // jj(143288107) and jj(143274813).
                                            DataRow[] dateRows = ds.Select(StringTable.jj(144212744) + dateFieldName + StringTable.jj(144212979));
                                            if (dateRows != null && dateRows.Length > 0)
                                            {
                                                effectiveDate = lpi(typeof(DateTime), ValueConverter.Str(dateRows[0][StringTable.jj(144221883)]));
                                                if (effectiveDate == StringTable.jj(143288085))
                                                {
                                                    effectiveDate = StringTable.jj(143288107) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143274813);
                                                }
                                            }
                                            else
                                            {
                                                effectiveDate = StringTable.jj(143288107) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(143274813);
                                            }
                                        }

                                        // Six codes take this branch. Four of them write the
                                        // transfer and history statements only when the value
                                        // differs from jj(143288115); jj(143029849) and
                                        // jj(143030206) write nothing here. Any other code that
                                        // has a transfer type always writes.
                                        if (StringTable.jj(143306773) == DisplayColName || StringTable.jj(143029849) == DisplayColName || StringTable.jj(143030206) == DisplayColName
                                            || StringTable.jj(143306992) == DisplayColName || StringTable.jj(143306795) == DisplayColName || StringTable.jj(143306919) == DisplayColName)
                                        {
                                            if (fieldValue != StringTable.jj(143288115) && StringTable.jj(143029849) != DisplayColName && StringTable.jj(143030206) != DisplayColName)
                                            {
                                                // The transfer statement carries the old and new
                                                // lookups, the effective date twice, and
                                                // isEmployeeEntity. The statement after it writes
                                                // newValueQuery into a history column chosen from
                                                // the field code, for the same effective date and
                                                // rowKey.
                                                transferQuery = transferQuery + StringTable.jj(144212986) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(144212727) + TranferPromotionType + StringTable.jj(144212309) + Users.CompanyID + StringTable.jj(144212230) + oldValueQuery + StringTable.jj(143288297) + newValueQuery + StringTable.jj(143288297) + effectiveDate + StringTable.jj(143288297) + effectiveDate + StringTable.jj(144212233) + isEmployeeEntity + StringTable.jj(143332002);
                                                string historyColumn = string.Empty;
                                                if (DisplayColName == StringTable.jj(143306773)) { historyColumn = StringTable.jj(143294788); }
                                                else if (DisplayColName == StringTable.jj(143306992)) { historyColumn = StringTable.jj(143294821); }
                                                else if (DisplayColName == StringTable.jj(143306795)) { historyColumn = StringTable.jj(143294839); }
                                                else if (DisplayColName == StringTable.jj(143306919)) { historyColumn = StringTable.jj(143294801); }
                                                transferQuery = transferQuery + StringTable.jj(143264131) + historyColumn + StringTable.jj(143286638) + newValueQuery + StringTable.jj(144348152) + Users.CompanyID + StringTable.jj(144212251) + Users.CompanyID + StringTable.jj(144212083) + effectiveDate + StringTable.jj(144212048) + rowKey + StringTable.jj(143387411);
                                            }
                                        }
                                        else
                                        {
                                            transferQuery = transferQuery + StringTable.jj(144212986) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(144212727) + TranferPromotionType + StringTable.jj(144212309) + Users.CompanyID + StringTable.jj(144212230) + oldValueQuery + StringTable.jj(143288297) + newValueQuery + StringTable.jj(143288297) + effectiveDate + StringTable.jj(143288297) + effectiveDate + StringTable.jj(144212233) + isEmployeeEntity + StringTable.jj(143332002);
                                            string historyColumn = string.Empty;
                                            if (DisplayColName == StringTable.jj(143307197)) { historyColumn = StringTable.jj(143266708); }
                                            else if (DisplayColName == StringTable.jj(143306828)) { historyColumn = StringTable.jj(143295119); }
                                            else if (DisplayColName == StringTable.jj(143307163)) { historyColumn = StringTable.jj(143295152); }
                                            else if (DisplayColName == StringTable.jj(143307181)) { historyColumn = StringTable.jj(143266428); }
                                            transferQuery = transferQuery + StringTable.jj(143264131) + historyColumn + StringTable.jj(143286638) + newValueQuery + StringTable.jj(144348152) + Users.CompanyID + StringTable.jj(144212251) + Users.CompanyID + StringTable.jj(144212083) + effectiveDate + StringTable.jj(144212048) + rowKey + StringTable.jj(143387411);
                                        }
                                    }
                                    // Fields stored in jj(143029526) go to udfQuery rather than
                                    // the insert lists. The first statement is queued for every
                                    // such field; the second only when columnValue, with
                                    // jj(143288107) removed, is not blank. The column name is the
                                    // upper-case code with jj(143029549) replaced by
                                    // jj(143288242).
                                    if (FDbTableName == StringTable.jj(143029526))
                                    {
                                        udfQuery = udfQuery + StringTable.jj(144212030) + rowKey + StringTable.jj(144212219) + DisplayColName.ToUpper().Replace(StringTable.jj(143029549), StringTable.jj(143288242)) + StringTable.jj(144215860) + Users.CompanyID + StringTable.jj(144215818);
                                        if (!ValueConverter.IsBlank(columnValue.Replace(StringTable.jj(143288107), string.Empty)))
                                        {
                                            udfQuery = udfQuery + StringTable.jj(144215838) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(144215986) + DisplayColName.ToUpper().Replace(StringTable.jj(143029549), StringTable.jj(143288242)) + StringTable.jj(144215860) + Users.CompanyID + StringTable.jj(144215576) + columnValue.ToUpper() + StringTable.jj(144215756) + Users.CompanyID + StringTable.jj(144215734);
                                        }
                                    }
                                }
                            }
                            else if (selectedGroup == EasyPay.Core.GroupName.LoanTransaction)
                            {
                                if (selectedTable == TableName.LOANTRANSACTION && fieldValue != string.Empty && fieldValue != StringTable.jj(143272946))
                                {
                                    if (selectedEntityName == StringTable.jj(143380346))
                                    {
                                        ds.DefaultView.RowFilter = StringTable.jj(144215738);
                                        lpi(typeof(DateTime), ValueConverter.Str(ds.DefaultView[0][StringTable.jj(144221883)]));
                                    }
                                    if (selectedEntityName == StringTable.jj(143282086))
                                    {
                                        ds.DefaultView.RowFilter = StringTable.jj(144215708);
                                        lpi(typeof(DateTime), ValueConverter.Str(ds.DefaultView[0][StringTable.jj(144221883)]));
                                    }
                                }
                            }
                            else if (selectedGroup == EasyPay.Core.GroupName.OtherMasters)
                            {
                                // For this payment-information code, the lookup is built with its
                                // own fixed text, jj(144215409) and jj(143227912), and without
                                // Users.CompanyID.
                                if (selectedTable == TableName.EMPLOYEEPAYMENTINFORMATION && ifd.FieldCode == StringTable.jj(143374732))
                                {
                                    columnValue = StringTable.jj(144215409) + PidField + StringTable.jj(143385144) + FDbTableName + StringTable.jj(143227912) + DisplayColName + StringTable.jj(143263852) + fieldValue + StringTable.jj(143290113);
                                }
                            }
                            else if (selectedGroup == EasyPay.Core.GroupName.PayDetails && selectedTable == TableName.PAYDETAILS && ifd.FieldCode == StringTable.jj(143282392))
                            {
                                fieldColumn = StringTable.jj(143296473);
                                columnValue = StringTable.jj(144215372) + rowKey;
                            }
                        }
                        else
                        {
                            fieldColumn = DisplayColName;
                            columnValue = fieldValue;
                            // PayDetails fields whose code contains jj(143290530) are earnings,
                            // and those containing jj(143290576) are deductions. Each adds
                            // entityValue, code, value, payPeriodId and payMonth to its list, and
                            // entityValue to payComponentKeys. entityValue here is whatever an
                            // earlier field set, so the entity field must come before the
                            // components.
                            if (selectedGroup == EasyPay.Core.GroupName.PayDetails && DisplayColName.Contains(StringTable.jj(143290530)))
                            {
                                earningCodes = earningCodes + entityValue + StringTable.jj(143292649) + DisplayColName + StringTable.jj(143292649) + fieldValue + StringTable.jj(143292649) + payPeriodId + StringTable.jj(143292649) + payMonth + StringTable.jj(143288297);
                                payComponentKeys = payComponentKeys + entityValue + StringTable.jj(143288297);
                                if (!dictEarnings.ContainsKey(DisplayColName))
                                {
                                    dictEarnings.Add(DisplayColName, ValueConverter.Dbl(fieldValue));
                                }
                            }
                            else if (selectedGroup == EasyPay.Core.GroupName.PayDetails && DisplayColName.Contains(StringTable.jj(143290576)))
                            {
                                deductionCodes = deductionCodes + entityValue + StringTable.jj(143292649) + DisplayColName + StringTable.jj(143292649) + fieldValue + StringTable.jj(143292649) + payPeriodId + StringTable.jj(143292649) + payMonth + StringTable.jj(143288297);
                                payComponentKeys = payComponentKeys + entityValue + StringTable.jj(143288297);
                                if (!dictDeductions.ContainsKey(DisplayColName))
                                {
                                    dictDeductions.Add(DisplayColName, ValueConverter.Dbl(fieldValue));
                                }
                            }
                            // Two pairs of contact columns are captured here. After the main
                            // statements they become contact statements for EMPLOYEE in Masters,
                            // each with an optional extra part.
                            if (fieldColumn == StringTable.jj(143382844))
                            {
                                firstContactValue = columnValue;
                            }
                            else if (fieldColumn == StringTable.jj(143383006))
                            {
                                firstContactExtra = columnValue;
                            }
                            if (fieldColumn == StringTable.jj(143630824))
                            {
                                secondContactValue = columnValue;
                            }
                            else if (fieldColumn == StringTable.jj(143630759))
                            {
                                secondContactExtra = columnValue;
                            }
                            // A password field is encrypted with Users.EncryptPassword after
                            // single quotes are trimmed from both ends; for example, 'abc' in
                            // quotes is encrypted as abc. A value that is blank after trimming
                            // leaves encryptedPassword unchanged.
                            if (fieldColumn.ToLower() == StringTable.jj(143152723))
                            {
                                if (!ValueConverter.IsBlank(columnValue.TrimStart('\'').TrimEnd('\'')))
                                {
                                    encryptedPassword = Users.EncryptPassword(columnValue.TrimStart('\'').TrimEnd('\''));
                                }
                            }
                        }

                        // These seven codes are the loan and reimbursement fields that the capture
                        // blocks below store in their own variables, so they stay out of the
                        // generic lists.
                        if (selectedEntityName == StringTable.jj(143380346))
                        {
                            if (StringTable.jj(143365343) != DisplayColName && StringTable.jj(143467860) != DisplayColName && StringTable.jj(143028643) != DisplayColName
                                && StringTable.jj(143028616) != DisplayColName && StringTable.jj(143454758) != DisplayColName && StringTable.jj(143396808) != DisplayColName
                                && StringTable.jj(143278121) != DisplayColName)
                            {
                                // EMPLOYEE fields stored in jj(143029526) were already queued in
                                // udfQuery by the lookup step and are not added to the lists here.
                                if (selectedTable != TableName.EMPLOYEE || FDbTableName != StringTable.jj(143029526))
                                {
                                    if (selectedTable == TableName.EMPLOYEE && fieldColumn.ToLower() == StringTable.jj(143631265))
                                    {
                                        hasPfApplicable = true;
                                        pfApplicableValue = columnValue;
                                    }
                                    else if (selectedTable == TableName.EMPLOYEE && fieldColumn.ToLower() == StringTable.jj(143384445))
                                    {
                                        hasPfNumber = true;
                                        pfNumberValue = columnValue;
                                    }
                                    else if (selectedTable == TableName.EMPLOYEEKYC)
                                    {
                                        if (fieldColumn.ToLower() == StringTable.jj(143199925).ToLower())
                                        {
                                            string columnValueLower = columnValue.ToLower();
                                            // Seven document-type inputs, compared ignoring case,
                                            // are replaced with fixed values; any other value is
                                            // kept as given. The result is stored in
                                            // kycDocumentType for the KYC update filter and the
                                            // tail checks after the loop.
                                            if (columnValueLower == StringTable.jj(144215376).ToLower()) { columnValue = StringTable.jj(144215343); }
                                            else if (columnValueLower == StringTable.jj(144215345).ToLower()) { columnValue = StringTable.jj(144215311); }
                                            else if (columnValueLower == StringTable.jj(144215313).ToLower()) { columnValue = StringTable.jj(144215533); }
                                            else if (columnValueLower == StringTable.jj(144215543).ToLower()) { columnValue = StringTable.jj(144215506); }
                                            else if (columnValueLower == StringTable.jj(144215460).ToLower()) { columnValue = StringTable.jj(144215477); }
                                            else if (columnValueLower == StringTable.jj(144215487).ToLower()) { columnValue = StringTable.jj(144215438); }
                                            else if (columnValueLower == StringTable.jj(144215440).ToLower()) { columnValue = StringTable.jj(144215144); }
                                            kycDocumentType = columnValue;
                                        }
                                        // Every KYC column joins the insert lists. All but
                                        // jj(143267790) and jj(144215154) also join the pair list
                                        // used by the KYC update prefix.
                                        insertFields = insertFields + fieldColumn + StringTable.jj(143288297);
                                        insertValues = insertValues + columnValue + StringTable.jj(143288297);
                                        if (fieldColumn.ToLower() != StringTable.jj(143267790) && fieldColumn.ToLower() != StringTable.jj(144215154))
                                        {
                                            kycFields = kycFields + StringTable.jj(143288297) + fieldColumn + StringTable.jj(143286638) + columnValue;
                                        }
                                        if (fieldColumn.ToLower() == StringTable.jj(144215107))
                                        {
                                            kycDocumentNumber = columnValue;
                                        }
                                        if (fieldColumn.ToLower() == StringTable.jj(144215122))
                                        {
                                            kycExpiryValue = columnValue;
                                            // An empty expiry is replaced with jj(143154559)
                                            // before it reaches the tail statement.
                                            if (kycExpiryValue == string.Empty)
                                            {
                                                kycExpiryValue = StringTable.jj(143154559);
                                            }
                                        }
                                        if (fieldColumn.ToLower() == StringTable.jj(143267790))
                                        {
                                            kycEmployeeCode = columnValue;
                                        }
                                    }
                                    else
                                    {
                                        if (selectedTable == TableName.EMPLOYEEKYCHORIZONTAL)
                                        {
                                            #region KYC horizontal
                                            // nullText is the placeholder for an absent slot
                                            // value. The five slots are reset to it between
                                            // groups, so a value from one document group does not
                                            // carry into the next.
                                            string nullText = StringTable.jj(143288085);
                                            StringBuilder kycHistory = new StringBuilder();
                                            bool hasKycValue = false;
                                            string kycSetClause = string.Empty;
                                            string kycWhereClause = string.Empty;
                                            string firstValue = nullText;
                                            string secondValue = nullText;
                                            string thirdValue = nullText;
                                            string fourthValue = nullText;
                                            string fifthValue = nullText;

                                            // Each group narrows the shared view with its own
                                            // filter and reads only that subset. These inner loops
                                            // are separate from the outer r loop, and they
                                            // reassign ifd from the view rows.
                                            ds.DefaultView.RowFilter = string.Empty;
                                            ds.DefaultView.RowFilter = StringTable.jj(144215081);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(142770667).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215055) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025239).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215064) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            // A group writes only when at least one of its fields
                                            // was non-blank. It then adds an update built from
                                            // kycSetClause, with commas and spaces trimmed, two
                                            // fixed statements, and an insert of the slot values,
                                            // all filtered by company and the current row's
                                            // columnValue.
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144215248) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214884));
                                                kycHistory.Append(StringTable.jj(144214787) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            // The second group fills four slots, first, second,
                                            // fourth and fifth, from four field names. Its insert
                                            // lists them in that order before company and
                                            // columnValue.
                                            ds.DefaultView.RowFilter = StringTable.jj(144214814);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143384340).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215026) + kycText + StringTable.jj(143288297);
                                                        firstValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { firstValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025173).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215055) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025407).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214989) + kycText + StringTable.jj(143288297);
                                                        fourthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fourthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025319).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215004) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144214955) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214942));
                                                kycHistory.Append(StringTable.jj(144214545) + firstValue + StringTable.jj(143331851) + secondValue + StringTable.jj(143331851) + fourthValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            // The third group fills the second and fifth slots
                                            // like the first group, but with its own filter and
                                            // fixed text.
                                            ds.DefaultView.RowFilter = StringTable.jj(144214764);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143025294).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214732) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { secondValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025016).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215064) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144214750) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214884));
                                                kycHistory.Append(StringTable.jj(144214669) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            // This group and the next also build kycWhereClause.
                                            // When they write, a statement filtered by that
                                            // clause, columnValue and the company comes before
                                            // their update.
                                            kycWhereClause = string.Empty;
                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            ds.DefaultView.RowFilter = StringTable.jj(144214680);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143024937).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214732) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        kycWhereClause = kycWhereClause + StringTable.jj(144214392) + secondValue + StringTable.jj(143288297);
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143024919).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214352) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143382981).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214319) + kycText + StringTable.jj(143288297);
                                                        thirdValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { thirdValue = nullText; }
                                                        kycWhereClause = kycWhereClause + StringTable.jj(144214276) + thirdValue + StringTable.jj(143288297);
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144214296) + kycWhereClause.Trim(',').Trim() + StringTable.jj(143247762) + columnValue + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143288242));
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144214520) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214447));
                                                kycHistory.Append(StringTable.jj(144214106) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + thirdValue + StringTable.jj(143288297) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            kycWhereClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            // The fifth group has the same shape as the fourth:
                                            // second, fifth and third slots, with second and third
                                            // also feeding kycWhereClause, but with different
                                            // field names and fixed text.
                                            ds.DefaultView.RowFilter = StringTable.jj(144214065);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143025104).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214732) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        kycWhereClause = kycWhereClause + StringTable.jj(144214038) + secondValue + StringTable.jj(143288297);
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143025024).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215064) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143024709).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214319) + kycText + StringTable.jj(143288297);
                                                        thirdValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { thirdValue = nullText; }
                                                        kycWhereClause = kycWhereClause + StringTable.jj(144214248) + thirdValue + StringTable.jj(143288297);
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144214296) + kycWhereClause.Trim(',').Trim() + StringTable.jj(143247762) + columnValue + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143288242));
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144214218) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214447));
                                                kycHistory.Append(StringTable.jj(144214201) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + thirdValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            // The last two groups each fill only the second and
                                            // fifth slots and differ from each other only in field
                                            // names and fixed text.
                                            ds.DefaultView.RowFilter = StringTable.jj(144214164);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143024691).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144217972) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143024867).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144217923) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144217944) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214884));
                                                kycHistory.Append(StringTable.jj(144217871) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }

                                            firstValue = nullText; secondValue = nullText; thirdValue = nullText; fourthValue = nullText; fifthValue = nullText;
                                            hasKycValue = false;
                                            kycSetClause = string.Empty;
                                            ds.DefaultView.RowFilter = string.Empty;
                                            ds.DefaultView.RowFilter = StringTable.jj(144217882);
                                            for (int v = 0; v < ds.DefaultView.Count; v++)
                                            {
                                                object kycValue = ds.DefaultView[v][StringTable.jj(144221883)];
                                                if (!ValueConverter.IsBlank(kycValue.ToString()))
                                                {
                                                    ifd = (ImportFieldDefinition)ds.DefaultView[v][StringTable.jj(144221835)];
                                                    string kycText = lpj(ifd.FieldType, kycValue, ifd.DefaultValue, true);
                                                    string kycFieldName = ValueConverter.Str(ds.DefaultView[v][StringTable.jj(143289770)]).ToLower();
                                                    if (kycFieldName == StringTable.jj(143024861).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144214732) + kycText + StringTable.jj(143288297);
                                                        secondValue = kycText;
                                                        if (ValueConverter.IsBlank(secondValue)) { secondValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                    if (kycFieldName == StringTable.jj(143024772).ToLower())
                                                    {
                                                        kycSetClause = kycSetClause + StringTable.jj(144215064) + kycText + StringTable.jj(143288297);
                                                        fifthValue = kycText;
                                                        if (ValueConverter.IsBlank(fifthValue)) { fifthValue = nullText; }
                                                        hasKycValue = true;
                                                    }
                                                }
                                            }
                                            if (hasKycValue)
                                            {
                                                kycHistory.Append(StringTable.jj(144215284) + kycSetClause.Trim(',').Trim() + StringTable.jj(143263862) + columnValue + StringTable.jj(144218104) + Users.CompanyID);
                                                kycHistory.Append(StringTable.jj(144215175));
                                                kycHistory.Append(StringTable.jj(144214884));
                                                kycHistory.Append(StringTable.jj(144218031) + secondValue + StringTable.jj(143331851) + fifthValue + StringTable.jj(143331851) + Users.CompanyID + StringTable.jj(143331851) + columnValue + StringTable.jj(144356153));
                                            }
                                            // The horizontal KYC branch returns at the first field
                                            // that reaches this point, so the rest of the outer
                                            // loop and the general assembly do not run. The result
                                            // holds only the statements of the seven groups, and
                                            // is empty when no group had values.
                                            return kycHistory.ToString();
                                            #endregion
                                        }

                                        // When the relationship column's value is jj(143288085),
                                        // the value stored from the jj(143380759) field is
                                        // inserted in its place.
                                        if (ValueConverter.Str(ds.Rows[r][StringTable.jj(143289770)]) == StringTable.jj(143137423) && columnValue == StringTable.jj(143288085))
                                        {
                                            insertFields = insertFields + fieldColumn + StringTable.jj(143288297);
                                            insertValues = insertValues + relationshipValue + StringTable.jj(143288297);
                                        }
                                        else if (IsUDF && selectedTable == TableName.EMPLOYEE)
                                        {
                                            udfQuery = udfQuery + StringTable.jj(144218042) + rowKey + StringTable.jj(144217721) + fieldColumn.ToUpper() + StringTable.jj(144215860) + Users.CompanyID + StringTable.jj(143310060);
                                            if (!ValueConverter.IsBlank(columnValue.Replace(StringTable.jj(143288107), string.Empty)))
                                            {
                                                udfQuery = udfQuery + StringTable.jj(144217795) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(143288297) + fieldValue + StringTable.jj(144217753) + fieldColumn.ToUpper() + StringTable.jj(144217435) + Users.CompanyID + StringTable.jj(144215734);
                                            }
                                        }
                                        else if (fieldColumn == StringTable.jj(143029700))
                                        {
                                            userRoleValue = columnValue;
                                        }
                                        else if (fieldColumn.ToLower() == StringTable.jj(143152723))
                                        {
                                            if (!ValueConverter.IsBlank(columnValue.TrimStart('\'').TrimEnd('\'')))
                                            {
                                                encryptedPassword = Users.EncryptPassword(columnValue.TrimStart('\'').TrimEnd('\''));
                                            }
                                        }
                                        else
                                        {
                                            // For ASSETRETURNED, code jj(143524672) becomes a
                                            // company-filtered lookup that also uses entityValue,
                                            // so the field that sets entityValue must come
                                            // earlier. The employee code field of that table is
                                            // not inserted.
                                            if (selectedTable == TableName.ASSETRETURNED && DisplayColName == StringTable.jj(143524672))
                                            {
                                                columnValue = StringTable.jj(144226490) + PidField + StringTable.jj(144226449) + FDbTableName + StringTable.jj(144217349) + Users.CompanyID + StringTable.jj(144217482) + entityValue + StringTable.jj(144217197) + fieldValue + StringTable.jj(143290113);
                                            }
                                            if (selectedTable == TableName.ASSETRETURNED)
                                            {
                                                if (DisplayColName != StringTable.jj(143282392))
                                                {
                                                    insertFields = insertFields + fieldColumn + StringTable.jj(143288297);
                                                    insertValues = insertValues + columnValue + StringTable.jj(143288297);
                                                }
                                            }
                                            else if (selectedTable == TableName.ASSETISSUE)
                                            {
                                                // ASSETISSUE skips the codes jj(143591785) and
                                                // jj(143592123) when their value equals
                                                // jj(144217210); all its other fields are inserted.
                                                if (!((DisplayColName == StringTable.jj(143591785) || DisplayColName == StringTable.jj(143592123)) && columnValue == StringTable.jj(144217210)))
                                                {
                                                    insertFields = insertFields + fieldColumn + StringTable.jj(143288297);
                                                    insertValues = insertValues + columnValue + StringTable.jj(143288297);
                                                }
                                            }
                                            else
                                            {
                                                insertFields = insertFields + fieldColumn + StringTable.jj(143288297);
                                                insertValues = insertValues + columnValue + StringTable.jj(143288297);
                                            }
                                        }
                                    }
                                }
                                // pfOfficeValue is captured whichever branch above ran. It is the
                                // value passed to GetLatestPFNo when PF numbers are generated
                                // after the loop.
                                if (selectedTable == TableName.EMPLOYEE && fieldColumn.ToLower() == StringTable.jj(143266708))
                                {
                                    pfOfficeValue = columnValue;
                                }
                            }
                        }
                        else if (selectedEntityName == StringTable.jj(143282086) && StringTable.jj(143365343) != DisplayColName && StringTable.jj(143467860) != DisplayColName
                            && StringTable.jj(143028643) != DisplayColName && StringTable.jj(143028616) != DisplayColName)
                        {
                            if (selectedTable != TableName.EMPLOYEE || FDbTableName != StringTable.jj(143029526))
                            {
                                if (StringTable.jj(143282392) != DisplayColName && StringTable.jj(143373827) != DisplayColName)
                                {
                                    // The four transfer codes are added to insertBody only when
                                    // their value differs from jj(143288115).
                                    if (StringTable.jj(143306773) == DisplayColName || StringTable.jj(143306992) == DisplayColName || StringTable.jj(143306795) == DisplayColName || StringTable.jj(143306919) == DisplayColName)
                                    {
                                        if (fieldValue != StringTable.jj(143288115))
                                        {
                                            insertBody = insertBody + fieldColumn + StringTable.jj(143286638) + columnValue + StringTable.jj(143288297);
                                        }
                                    }
                                    else if (IsUDF && selectedTable == TableName.EMPLOYEE)
                                    {
                                        udfQuery = udfQuery + StringTable.jj(144218042) + rowKey + StringTable.jj(144217721) + fieldColumn.ToUpper() + StringTable.jj(144215860) + Users.CompanyID + StringTable.jj(143310060);
                                        if (!ValueConverter.IsBlank(columnValue.Replace(StringTable.jj(143288107), string.Empty)))
                                        {
                                            udfQuery = udfQuery + StringTable.jj(144217795) + Users.CompanyID + StringTable.jj(144226963) + rowKey + StringTable.jj(143288297) + fieldValue + StringTable.jj(144217753) + fieldColumn.ToUpper() + StringTable.jj(144217435) + Users.CompanyID + StringTable.jj(144215734);
                                        }
                                    }
                                    else if (fieldColumn != StringTable.jj(143029700) && fieldColumn != StringTable.jj(143152723))
                                    {
                                        // The asset field also sets assetQuery from rowKey and the
                                        // formatted fieldValue. assetQuery is assigned rather than
                                        // appended, so only the last such field counts.
                                        if (fieldColumn == StringTable.jj(143284908))
                                        {
                                            assetQuery = StringTable.jj(144217175) + rowKey + StringTable.jj(144217118) + fieldValue + StringTable.jj(143310428) + Users.CompanyID;
                                            insertBody = insertBody + fieldColumn + StringTable.jj(143286638) + columnValue + StringTable.jj(143288297);
                                        }
                                        else
                                        {
                                            insertBody = insertBody + fieldColumn + StringTable.jj(143286638) + columnValue + StringTable.jj(143288297);
                                        }
                                    }
                                }
                            }
                        }

                        // entityValue takes the value of the field whose code equals
                        // otherMastersEntityField. It feeds the generic update filter, the
                        // PayDetails entries and the lookups that embed it.
                        if (otherMastersEntityField == DisplayColName)
                        {
                            entityValue = fieldValue;
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            // strReportingList and strDate are declared inside the loop, so each
                            // row starts from the company-code default unless that row's own value
                            // contains '@'.
                            string strReportingList = StringTable.jj(143288107) + Users.CompanyCode + StringTable.jj(143288107);
                            string strDate = string.Empty;

                            if (StringTable.jj(143028053) == displayDesc)
                            {
                                entityValue = fieldValue;

                                // A value containing '@' is split after jj(143288107) is removed.
                                // The part before '@' becomes the date used as entityValue; the
                                // part after replaces the reporting list. For example, 'A@B' gives
                                // strDate from A and strReportingList from B, each wrapped in
                                // jj(143288107).
                                if (entityValue.Contains('@'))
                                {
                                    entityValue = entityValue.Replace(StringTable.jj(143288107), string.Empty).Trim();
                                    strDate = StringTable.jj(143288107) + entityValue.Split('@')[0] + StringTable.jj(143288107);
                                    strReportingList = StringTable.jj(143288107) + entityValue.Split('@')[1] + StringTable.jj(143288107);
                                    entityValue = strDate;
                                }

                                // Only the from field parses '@'. The to field's row starts again
                                // from the company-code list.
                                reportFromQuery = StringTable.jj(144217339) + entityValue + StringTable.jj(144216949) + strReportingList;
                            }

                            if (StringTable.jj(143028028) == displayDesc)
                            {
                                entityValue = fieldValue;
                                reportToQuery = StringTable.jj(144216909) + entityValue + StringTable.jj(144216949) + strReportingList;
                            }

                            if (StringTable.jj(143028193) == displayDesc)
                            {
                                entityValue = fieldValue;
                                // reportingLevelQuery embeds the value twice around jj(144216971).
                                // After the loop it is split on '|' and both part 0 and part 1 are
                                // read, so the assembled text must contain a '|'.
                                reportingLevelQuery = StringTable.jj(144217086) + entityValue + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(144216971) + entityValue;
                            }

                            if (StringTable.jj(143028108) == displayDesc)
                            {
                                entityValue = fieldValue;
                                reportingRemark = entityValue;
                            }
                        }

                        // Three bill fields each set entityValue in turn, so after the loop it
                        // holds the value of whichever came last in ds. Code and period are also
                        // kept in their own variables.
                        if (selectedGroup == EasyPay.Core.GroupName.ReimbursementBill && selectedTable == TableName.ReimbursementBill)
                        {
                            if (StringTable.jj(143454758) == DisplayColName)
                            {
                                entityValue = fieldValue;
                            }
                            if (StringTable.jj(143278121) == DisplayColName)
                            {
                                entityValue = fieldValue;
                                reimbursementCode = fieldValue;
                            }
                            if (StringTable.jj(143396808) == DisplayColName)
                            {
                                entityValue = fieldValue;
                                reimbursementPeriod = fieldValue;
                            }
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.ReimbursementOpeningBalance && selectedTable == TableName.ReimbursementOpeningBalance)
                        {
                            if (StringTable.jj(143278121) == DisplayColName)
                            {
                                entityValue = fieldValue;
                                reimbursementCode = fieldValue;
                            }
                            else if (StringTable.jj(143396808) == DisplayColName)
                            {
                                entityValue = fieldValue;
                                reimbursementPeriod = fieldValue;
                            }
                            else if (StringTable.jj(143282392) == DisplayColName)
                            {
                                // The opening-balance employee field is not inserted directly; it
                                // becomes reimbursementEmployeeQuery, which the opening-balance
                                // return places in its first statement.
                                reimbursementEmployeeQuery = StringTable.jj(144216774) + fieldValue + StringTable.jj(143086542) + Users.CompanyID + StringTable.jj(143551607);
                            }
                        }

                        // In the jj(143380346) mode only amount, instalment, months and charge are
                        // captured. The jj(143282086) mode also captures the employee and linked
                        // values that the update's filters use. Each capture also sets
                        // entityValue.
                        if (selectedGroup == EasyPay.Core.GroupName.LoanTransaction && selectedTable == TableName.LOANTRANSACTION)
                        {
                            if (selectedEntityName == StringTable.jj(143380346))
                            {
                                if (StringTable.jj(143365343) == DisplayColName) { entityValue = fieldValue; loanAmountValue = fieldValue; }
                                if (StringTable.jj(143467860) == DisplayColName) { entityValue = fieldValue; loanInstallmentValue = fieldValue; }
                                if (StringTable.jj(143028643) == DisplayColName) { entityValue = fieldValue; loanMonthsValue = fieldValue; }
                                if (StringTable.jj(143028616) == DisplayColName) { entityValue = fieldValue; loanChargeValue = fieldValue; }
                            }
                            if (selectedEntityName == StringTable.jj(143282086))
                            {
                                if (StringTable.jj(143365343) == DisplayColName) { entityValue = fieldValue; loanAmountValue = fieldValue; }
                                if (StringTable.jj(143467860) == DisplayColName) { entityValue = fieldValue; loanInstallmentValue = fieldValue; }
                                if (StringTable.jj(143282392) == DisplayColName) { entityValue = fieldValue; loanEmployeeValue = fieldValue; }
                                if (StringTable.jj(143373827) == DisplayColName) { entityValue = fieldValue; loanLinkedValue = fieldValue; }
                                if (StringTable.jj(143028643) == DisplayColName) { entityValue = fieldValue; loanMonthsValue = fieldValue; }
                                if (StringTable.jj(143028616) == DisplayColName) { entityValue = fieldValue; loanChargeValue = fieldValue; }
                            }
                        }
                    }

                    if (selectedTable == TableName.EMPLOYEEPAYMENTINFORMATION)
                    {
                        returnObject = returnObject + inputHyb[StringTable.jj(144222156)];
                    }
                    if (selectedTable == TableName.PMS)
                    {
                        // PMS rows get a fixed extra column and value appended after all field
                        // entries.
                        insertFields += StringTable.jj(144216718);
                        insertValues += StringTable.jj(144216429);
                    }

                    if (selectedGroup == EasyPay.Core.GroupName.PayDetails)
                    {
                        // The PayDetails prefix is tagged with rowKey in several places and uses
                        // entityValue, payMonth and payYear with the company. The jj(143380346)
                        // mode adds a statement that also carries payPeriodId.
                        prefixQuery = StringTable.jj(144216445) + rowKey + StringTable.jj(144216393) + rowKey + StringTable.jj(144216358) + entityValue + StringTable.jj(144216449) + payMonth + StringTable.jj(144216474) + rowKey + StringTable.jj(144216188) + rowKey + StringTable.jj(144216139) + rowKey + StringTable.jj(144216096) + payYear + StringTable.jj(144216217) + rowKey + StringTable.jj(144219972) + Users.CompanyID + StringTable.jj(144219943) + rowKey + StringTable.jj(143288242);
                        if (selectedEntityName == StringTable.jj(143380346))
                        {
                            prefixQuery = prefixQuery + StringTable.jj(144219966) + rowKey + StringTable.jj(144220158) + rowKey + StringTable.jj(144220104) + Users.CompanyID + StringTable.jj(144219877) + rowKey + StringTable.jj(143288297) + payYear + StringTable.jj(143288297) + payMonth + StringTable.jj(143288297) + payPeriodId + StringTable.jj(144219880) + entityValue + StringTable.jj(144219456) + payMonth + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(144219392) + rowKey + StringTable.jj(144219420);
                        }
                        else if (selectedEntityName == StringTable.jj(143282086))
                        {
                            // The update mode writes one entry per distinct earning code and then
                            // per deduction code from the dictionaries. Each entry uses the first
                            // amount seen for that code, as converted by ValueConverter.Dbl.
                            updateQuery = updateQuery + StringTable.jj(144219556) + rowKey + StringTable.jj(143288242);
                            prefixQuery += StringTable.jj(144219527);
                            foreach (string earningKey in dictEarnings.Keys)
                            {
                                prefixQuery = prefixQuery + StringTable.jj(143272716) + earningKey + StringTable.jj(144219218) + dictEarnings[earningKey] + StringTable.jj(143288242);
                            }
                            prefixQuery += StringTable.jj(144219172);
                            foreach (string deductionKey in dictDeductions.Keys)
                            {
                                prefixQuery = prefixQuery + StringTable.jj(143272716) + deductionKey + StringTable.jj(144219218) + dictDeductions[deductionKey] + StringTable.jj(143288242);
                            }
                            prefixQuery = prefixQuery + StringTable.jj(144219148) + rowKey + StringTable.jj(143288242);
                        }
                    }
                    else if (selectedGroup == EasyPay.Core.GroupName.Masters)
                    {
                        if (selectedTable == TableName.EMPLOYEE)
                        {
                            // EMPLOYEE in Masters starts with a prefix tagged twice with rowKey,
                            // ahead of the generic parts.
                            prefixQuery = StringTable.jj(144219347) + rowKey + StringTable.jj(144219316) + rowKey + StringTable.jj(144218980);
                        }
                    }
                    else if (selectedGroup == EasyPay.Core.GroupName.OtherMasters)
                    {
                        if (selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            // Semicolons in the from, to and level texts become spaces before
                            // those texts are embedded inside a larger statement. The level text
                            // is part 0 of the '|' split.
                            returnObject = returnObject + StringTable.jj(144218996) + reportFromQuery.Replace(';', ' ') + StringTable.jj(144218943) + reportToQuery.Replace(';', ' ') + StringTable.jj(142992345) + Users.CompanyID + StringTable.jj(144218907) + reportingLevelQuery.Split('|')[0].Replace(';', ' ') + StringTable.jj(143332002);
                            // Part 1 of the split, compared with jj(144219128), decides whether a
                            // second statement is added. The inserts that follow also record that
                            // comparison as 1 or 0.
                            if (reportingLevelQuery.Split('|')[1] == StringTable.jj(144219128))
                            {
                                returnObject = returnObject + StringTable.jj(144219085) + reportToQuery.Replace(';', ' ') + StringTable.jj(142992345) + Users.CompanyID + StringTable.jj(144219018) + reportingLevelQuery.Split('|')[0].Replace(';', ' ') + StringTable.jj(143332002);
                            }
                            if (reportingRemark != string.Empty)
                            {
                                returnObject = returnObject + StringTable.jj(144218741) + reportFromQuery.Replace(';', ' ') + StringTable.jj(144218822) + reportToQuery.Replace(';', ' ') + StringTable.jj(144212230) + Users.CompanyID + StringTable.jj(144218824) + reportingLevelQuery.Split('|')[0].Replace(';', ' ') + StringTable.jj(144212230) + (reportingLevelQuery.Split('|')[1] == StringTable.jj(144219128) ? 1 : 0) + StringTable.jj(143288297) + reportingRemark + StringTable.jj(143290841);
                            }
                            else
                            {
                                returnObject = returnObject + StringTable.jj(144218835) + reportFromQuery.Replace(';', ' ') + StringTable.jj(144218822) + reportToQuery.Replace(';', ' ') + StringTable.jj(144212230) + Users.CompanyID + StringTable.jj(144218824) + reportingLevelQuery.Split('|')[0].Replace(';', ' ') + StringTable.jj(144212230) + (reportingLevelQuery.Split('|')[1] == StringTable.jj(144219128) ? 1 : 0) + StringTable.jj(143290841);
                            }
                            if (Users.AutoMoveToMss)
                            {
                                // Only when part 1, in lower case, equals jj(144218405) is the
                                // employee looked up through dataTier; that call overwrites
                                // outputMessage. When no row comes back, nothing more is added.
                                if (reportingLevelQuery.Split('|')[1].ToLower() == StringTable.jj(144218405))
                                {
                                    string reportingEmployeeSql = StringTable.jj(144218414) + reportFromQuery.Trim().TrimEnd(';') + StringTable.jj(143290113);
                                    DataTable reportingEmployee = dataTier.ExecuteDataTable(reportingEmployeeSql, out outputMessage);
                                    string passwordBasedOn = Users.DefaultPasswordBasedOn;
                                    string defaultPassword = string.Empty;
                                    if (reportingEmployee != null && reportingEmployee.Rows.Count > 0)
                                    {
                                        int reportingEmployeeId = ValueConverter.Int(reportingEmployee.Rows[0][StringTable.jj(143285948)]);
                                        returnObject = returnObject + StringTable.jj(144218591) + reportingEmployeeId + StringTable.jj(143013110);
                                        string reportingEmployeeCode = ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143282392)]);
                                        int reportingEmployeeType = ValueConverter.Int(reportingEmployee.Rows[0][StringTable.jj(143284824)]);
                                        string birthDate = ValueConverter.Date(ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143306936)]).Replace(StringTable.jj(143288107), string.Empty)).ToString(StringTable.jj(143285991));
                                        string panNumber = ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143384354)]);
                                        // The default password is panNumber, or the birth date,
                                        // when DefaultPasswordBasedOn names that source and the
                                        // value is present. Otherwise it is the employee code. It
                                        // is encrypted with Users.EncryptPassword before being
                                        // written.
                                        if (passwordBasedOn == StringTable.jj(143384354) && panNumber != string.Empty)
                                        {
                                            defaultPassword = panNumber;
                                        }
                                        else if (passwordBasedOn == StringTable.jj(144397626) && birthDate != string.Empty)
                                        {
                                            defaultPassword = birthDate;
                                        }
                                        else
                                        {
                                            defaultPassword = reportingEmployeeCode;
                                        }
                                        returnObject = returnObject + StringTable.jj(144218199) + reportingEmployeeId + StringTable.jj(144218267) + reportFromQuery.Trim().TrimEnd(';') + StringTable.jj(143310060);
                                        returnObject += StringTable.jj(144271228);
                                        returnObject = returnObject + StringTable.jj(144271137) + reportingEmployeeId + StringTable.jj(143282692) + reportingEmployeeCode + StringTable.jj(143287773) + Users.EncryptPassword(defaultPassword) + StringTable.jj(143282923) + reportingEmployeeType + StringTable.jj(144271260);
                                        returnObject += StringTable.jj(144270965);
                                        returnObject += StringTable.jj(144270939);
                                        returnObject = returnObject + StringTable.jj(144270889) + reportToQuery.Trim().TrimEnd(';') + StringTable.jj(143290360);
                                        returnObject = returnObject + StringTable.jj(144271041) + reportToQuery.Trim().TrimEnd(';') + StringTable.jj(144270690) + reportingEmployeeId;
                                    }
                                }
                            }
                            // The reporting table in this mode returns here and skips the general
                            // assembly below.
                            return returnObject;
                        }
                    }
                    else if (selectedGroup == EasyPay.Core.GroupName.SalaryStructure)
                    {
                        if (selectedEntityName == StringTable.jj(143380346))
                        {
                            // In the insert mode, SalaryStructure starts with a prefix on
                            // entityValue, the company and structureCode.
                            prefixQuery = StringTable.jj(144270708) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144270808) + structureCode + StringTable.jj(143290841);
                        }
                    }
                    else if (selectedGroup == EasyPay.Core.GroupName.LeaveOpeningBalance)
                    {
                        // LeaveOpeningBalance always gets this prefix on entityValue, leaveTypeId
                        // and leaveYear, whatever the entity mode.
                        prefixQuery = StringTable.jj(144270725) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144270581) + leaveTypeId + StringTable.jj(144270550) + leaveYear + StringTable.jj(144270525) + Users.CompanyID + StringTable.jj(143387411);
                    }

                    if (selectedEntityName == StringTable.jj(143380346))
                    {
                        if (selectedGroup == EasyPay.Core.GroupName.Masters)
                        {
                            if (selectedTable == TableName.OTHERENTITYMASTERS)
                            {
                                insertFields += StringTable.jj(144270319);
                                insertValues = insertValues + selectedEntityId + StringTable.jj(143288297);
                            }
                            else if (selectedTable == TableName.EMPLOYEE && !insertFields.Contains(StringTable.jj(144270275)))
                            {
                                insertFields += StringTable.jj(144270288);
                                insertValues = insertValues + StringTable.jj(144270246) + Users.CompanyID + StringTable.jj(144269840);
                            }
                        }
                        else if (selectedGroup == EasyPay.Core.GroupName.SalaryStructure)
                        {
                            if (selectedEntityName == StringTable.jj(143380346))
                            {
                                insertFields += StringTable.jj(144270059);
                                insertValues = insertValues + StringTable.jj(144270041) + structureCode + StringTable.jj(144269984) + Users.CompanyID + StringTable.jj(144269667) + entityValue + StringTable.jj(144212230);
                            }
                        }
                        else if (selectedGroup != EasyPay.Core.GroupName.MonthlyValues && selectedGroup != EasyPay.Core.GroupName.FNFMonthlyValues)
                        {
                            if (selectedGroup == EasyPay.Core.GroupName.LeaveOpeningBalance)
                            {
                                insertFields += StringTable.jj(144269637);
                                insertValues = insertValues + leaveTypeId + StringTable.jj(143288297) + leaveYear + StringTable.jj(144269587);
                            }
                            else if (selectedGroup != EasyPay.Core.GroupName.PayDetails && selectedGroup != EasyPay.Core.GroupName.TDSDeclaration)
                            {
                                if (selectedGroup == EasyPay.Core.GroupName.ReimbursementBill)
                                {
                                    // Reimbursement bill returns a single statement that places
                                    // insertFields and insertValues inside fixed text with
                                    // entityValue, reimbursementCode, reimbursementPeriod and the
                                    // company. Each value entry ends with jj(143288297), so
                                    // Users.CompanyID is appended directly after it as the last
                                    // value.
                                    returnObject = StringTable.jj(144269794) + insertFields + StringTable.jj(144269703) + Users.CompanyID + StringTable.jj(144216801) + entityValue + StringTable.jj(144269542) + reimbursementCode + StringTable.jj(144269480) + Users.CompanyID + StringTable.jj(144273231) + reimbursementPeriod + StringTable.jj(144273388) + reimbursementCode + StringTable.jj(144273280) + Users.CompanyID + StringTable.jj(144272933) + Users.CompanyID + StringTable.jj(144212230) + insertValues + Users.CompanyID;
                                    return returnObject;
                                }
                                if (selectedGroup == EasyPay.Core.GroupName.ReimbursementOpeningBalance)
                                {
                                    // The opening balance first writes a statement using
                                    // reimbursementEmployeeQuery, which is empty if no employee
                                    // code field was seen. It then repeats the bill's shape with
                                    // its own fixed text.
                                    returnObject = StringTable.jj(144272907) + reimbursementEmployeeQuery + StringTable.jj(144273098) + reimbursementCode + StringTable.jj(144269480) + Users.CompanyID + StringTable.jj(144272735) + reimbursementPeriod + StringTable.jj(144273388) + reimbursementCode + StringTable.jj(144273280) + Users.CompanyID + StringTable.jj(144272933) + Users.CompanyID + StringTable.jj(144272854) + Users.CompanyID;
                                    returnObject = returnObject + StringTable.jj(144272771) + insertFields + StringTable.jj(144272406) + reimbursementCode + StringTable.jj(144269480) + Users.CompanyID + StringTable.jj(144273231) + reimbursementPeriod + StringTable.jj(144273388) + reimbursementCode + StringTable.jj(144273280) + Users.CompanyID + StringTable.jj(144272933) + Users.CompanyID + StringTable.jj(144212230) + insertValues + Users.CompanyID;
                                    return returnObject;
                                }
                            }
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.LoanTransaction)
                        {
                            if (selectedTable == TableName.LOANTRANSACTION)
                            {
                                insertHead = StringTable.jj(144272528) + masterTableName;
                                insertBody = StringTable.jj(143290681) + insertFields + StringTable.jj(144272237);
                                loanValuesQuery = StringTable.jj(144224147) + insertValues + Users.CompanyID + StringTable.jj(143332002);
                                loanBatchQuery = StringTable.jj(144272249);
                                loanCheckQuery = StringTable.jj(144272221);
                                // loanDetailQuery always has one entry for amount and instalment.
                                // Charge and months entries are added only when non-empty and not
                                // converting to 0. jj(143290841) is removed from the amounts
                                // before they are embedded.
                                loanDetailQuery = StringTable.jj(144272189) + Users.CompanyID + StringTable.jj(144271975) + loanAmountValue.Replace(StringTable.jj(143290841), string.Empty) + StringTable.jj(144271991) + loanInstallmentValue.Replace(StringTable.jj(143290841), string.Empty) + StringTable.jj(144271994);
                                if (loanChargeValue != string.Empty && ValueConverter.Int(loanChargeValue) != 0)
                                {
                                    loanDetailQuery = loanDetailQuery + StringTable.jj(144272189) + Users.CompanyID + StringTable.jj(144271975) + loanAmountValue.Replace(StringTable.jj(143290841), string.Empty) + StringTable.jj(144271905) + loanChargeValue + StringTable.jj(144271927);
                                }
                                if (loanMonthsValue != string.Empty && ValueConverter.Int(loanMonthsValue) != 0)
                                {
                                    loanDetailQuery = loanDetailQuery + StringTable.jj(144272189) + Users.CompanyID + StringTable.jj(144271975) + loanAmountValue.Replace(StringTable.jj(143290841), string.Empty) + StringTable.jj(144271891) + loanMonthsValue + StringTable.jj(144271927);
                                }
                            }
                            // rowNumber reads the same dictionary entry as rowKey. When it is a
                            // multiple of 25, loanBatchQuery goes between the values and the
                            // check: rows 25 and 50 include it, row 26 does not, and 0 or a value
                            // converting to 0 includes it too. For any other table in this group
                            // all parts are empty, so an empty string comes back.
                            int rowNumber = ValueConverter.Int(inputHyb[StringTable.jj(144221709)]);
                            if (rowNumber % 25 == 0)
                            {
                                returnObject = insertHead + insertBody + loanValuesQuery + loanBatchQuery + loanCheckQuery + loanDetailQuery;
                                return returnObject;
                            }
                            returnObject = insertHead + insertBody + loanValuesQuery + loanCheckQuery + loanDetailQuery;
                            return returnObject;
                        }

                        // Both PF columns are inserted together when the number was given and
                        // differs from jj(143288115).
                        if (hasPfNumber && hasPfApplicable && pfNumberValue != StringTable.jj(143288115))
                        {
                            insertFields += StringTable.jj(144272097);
                            insertValues = insertValues + pfApplicableValue + StringTable.jj(143288297) + pfNumberValue + StringTable.jj(143288297);
                        }
                        else if (hasPfApplicable)
                        {
                            string pfSeparator = string.Empty;
                            // If ValueConverter.Bool reads the applicable value as false, neither
                            // PF column is inserted. If true, the flag is inserted, and the number
                            // only when its column was present; on this path that column held
                            // jj(143288115) and may have been replaced by a generated number.
                            if (ValueConverter.Bool(pfApplicableValue))
                            {
                                if (Users.IsAutoPFNo)
                                {
                                    // GetLatestPFNo's result is split on '<': part 0 is the prefix
                                    // and part 1 the last number. Part 1 is read only when the
                                    // counter dictionary is present.
                                    pfNumberValue = EasyPay.Core.PFNumber.GetLatestPFNo(pfOfficeValue);
                                    string pfPrefix = ValueConverter.Str(pfNumberValue.Split('<')[0]);
                                    // The separator is the first of jj(143287914), jj(143288194)
                                    // and jj(143288226) found in the prefix, with jj(143288194) as
                                    // the default.
                                    if (pfPrefix.Contains(StringTable.jj(143287914)))
                                    {
                                        pfSeparator = StringTable.jj(143287914);
                                    }
                                    else if (pfPrefix.Contains(StringTable.jj(143288194)))
                                    {
                                        pfSeparator = StringTable.jj(143288194);
                                    }
                                    else if (pfPrefix.Contains(StringTable.jj(143288226)))
                                    {
                                        pfSeparator = StringTable.jj(143288226);
                                    }
                                    else
                                    {
                                        pfSeparator = StringTable.jj(143288194);
                                    }
                                    // The caller must put a Dictionary<string, int> under
                                    // jj(144272120) for numbers to be formed here; otherwise
                                    // pfNumberValue stays exactly as GetLatestPFNo returned it.
                                    if (inputHyb.Contains(StringTable.jj(144272120)))
                                    {
                                        Dictionary<string, int> pfCounters = (Dictionary<string, int>)inputHyb[StringTable.jj(144272120)];
                                        if (!pfCounters.ContainsKey(pfNumberValue))
                                        {
                                            // Counters are keyed by the raw result, so repeated
                                            // rows in one import count on from the same base. If
                                            // GetLatestPFNo returns 'P<41' twice, the first row
                                            // stores 42 and gets P, the separator and 42; the
                                            // second stores 43 and gets 43. Each number is wrapped
                                            // in jj(143288107).
                                            pfCounters[pfNumberValue] = ValueConverter.Int(pfNumberValue.Split('<')[1]) + 1;
                                            pfNumberValue = StringTable.jj(143288107) + ValueConverter.Str(pfNumberValue.Split('<')[0]) + pfSeparator + (ValueConverter.Int(pfNumberValue.Split('<')[1]) + 1) + StringTable.jj(143288107);
                                        }
                                        else
                                        {
                                            pfCounters[pfNumberValue] = pfCounters[pfNumberValue] + 1;
                                            pfNumberValue = StringTable.jj(143288107) + ValueConverter.Str(pfNumberValue.Split('<')[0]) + pfSeparator + pfCounters[pfNumberValue] + StringTable.jj(143288107);
                                        }
                                        inputHyb[StringTable.jj(144272120)] = pfCounters;
                                    }
                                }
                                insertFields += StringTable.jj(144272078);
                                insertValues = insertValues + pfApplicableValue + StringTable.jj(143288297);
                                if (hasPfNumber)
                                {
                                    insertFields += StringTable.jj(144272090);
                                    insertValues = insertValues + pfNumberValue + StringTable.jj(143288297);
                                }
                            }
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEKYC)
                        {
                            // For EMPLOYEEKYC, an update prefix on masterTableName applies the
                            // collected pairs, with the leading comma trimmed, filtered by
                            // kycEmployeeCode, kycDocumentType and the company. It is placed
                            // before the insert.
                            prefixQuery = StringTable.jj(142717840) + masterTableName + StringTable.jj(144208295);
                            if (kycFields != string.Empty)
                            {
                                prefixQuery = prefixQuery + kycFields.TrimStart(',');
                            }
                            prefixQuery = prefixQuery + StringTable.jj(144272046) + kycEmployeeCode + StringTable.jj(144272012) + kycDocumentType + StringTable.jj(143310428) + Users.CompanyID;
                            prefixQuery += StringTable.jj(143128925);
                        }

                        insertHead = StringTable.jj(144272528) + masterTableName;
                        if (selectedGroup == EasyPay.Core.GroupName.PayDetails)
                        {
                            // PayDetails closes the column list with jj(144271716); every other
                            // group uses jj(144272237).
                            insertBody = StringTable.jj(143290681) + insertFields + StringTable.jj(144271716);
                        }
                        else
                        {
                            insertBody = StringTable.jj(143290681) + insertFields + StringTable.jj(144272237);
                        }

                        if (isPlainInsert)
                        {
                            if (selectedGroup == EasyPay.Core.GroupName.PayDetails)
                            {
                                // PayDetails values end with a filter on entityValue, payMonth and
                                // the company; other groups end with Users.CompanyID and
                                // jj(143290360).
                                insertBody = insertBody + StringTable.jj(144271695) + insertValues + Users.CompanyID + StringTable.jj(144271711) + entityValue + StringTable.jj(144219456) + payMonth + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(144271801);
                            }
                            else
                            {
                                insertBody = insertBody + StringTable.jj(144271695) + insertValues + Users.CompanyID + StringTable.jj(143290360);
                            }
                        }
                        else if (selectedGroup == EasyPay.Core.GroupName.PayDetails)
                        {
                            insertBody = insertBody + StringTable.jj(144224147) + insertValues + Users.CompanyID + StringTable.jj(144271711) + entityValue + StringTable.jj(144219456) + payMonth + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(144271801);
                        }
                        else
                        {
                            insertBody = insertBody + StringTable.jj(144224147) + insertValues + Users.CompanyID + StringTable.jj(143290360);
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEKYC)
                        {
                            tailQuery = StringTable.jj(143554247);
                            // An extra tail statement is added only for the document types
                            // jj(144215438) and jj(144215144), the last two replacements in the
                            // type mapping, and only when a document number was given. It carries
                            // number, expiry and employee code.
                            if (kycDocumentType == StringTable.jj(144215438))
                            {
                                if (kycDocumentNumber != string.Empty)
                                {
                                    tailQuery = tailQuery + StringTable.jj(144271746) + kycDocumentNumber + StringTable.jj(144271475) + kycExpiryValue + StringTable.jj(144271447) + kycEmployeeCode + StringTable.jj(143141830);
                                }
                            }
                            else if (kycDocumentType == StringTable.jj(144215144) && kycDocumentNumber != string.Empty)
                            {
                                tailQuery = tailQuery + StringTable.jj(144271412) + kycDocumentNumber + StringTable.jj(144271590) + kycExpiryValue + StringTable.jj(144271447) + kycEmployeeCode + StringTable.jj(143141830);
                            }
                        }
                        else
                        {
                            // tailQuery is cleared for every table other than EMPLOYEEKYC in this
                            // mode.
                            tailQuery = string.Empty;
                        }
                    }
                    else if (selectedEntityName == StringTable.jj(143282086))
                    {
                        if (selectedGroup == EasyPay.Core.GroupName.OtherMasters && selectedTable == TableName.EMPLOYEEREPORTING)
                        {
                            // In the update mode, the reporting table writes two statements
                            // joining the from and to texts with the company, then returns without
                            // the general assembly.
                            returnObject = StringTable.jj(144271552) + reportFromQuery.Replace(';', ' ') + StringTable.jj(144271497) + reportToQuery.Replace(';', ' ') + StringTable.jj(142992345) + Users.CompanyID + StringTable.jj(143387411);
                            returnObject = returnObject + StringTable.jj(144275307) + reportFromQuery.Replace(';', ' ') + StringTable.jj(144218822) + reportToQuery.Replace(';', ' ') + StringTable.jj(144212230) + Users.CompanyID + StringTable.jj(143387411);
                            if (Users.AutoMoveToMss)
                            {
                                // Here reportFromQuery is embedded as it is, without the trimming
                                // and semicolon replacement used in the insert-mode version.
                                string reportingEmployeeSql = StringTable.jj(144218414) + reportFromQuery + StringTable.jj(143331888);
                                DataTable reportingEmployee = dataTier.ExecuteDataTable(reportingEmployeeSql, out outputMessage);
                                string passwordBasedOn = Users.DefaultPasswordBasedOn;
                                string defaultPassword = string.Empty;
                                if (reportingEmployee != null && reportingEmployee.Rows.Count > 0)
                                {
                                    int reportingEmployeeId = ValueConverter.Int(reportingEmployee.Rows[0][StringTable.jj(143285948)]);
                                    returnObject = returnObject + StringTable.jj(144218591) + reportingEmployeeId + StringTable.jj(143013110);
                                    string reportingEmployeeCode = ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143282392)]);
                                    int reportingEmployeeType = ValueConverter.Int(reportingEmployee.Rows[0][StringTable.jj(143284824)]);
                                    string birthDate = ValueConverter.Date(ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143306936)]).Replace(StringTable.jj(143288107), string.Empty)).ToString(StringTable.jj(143285991));
                                    string panNumber = ValueConverter.Str(reportingEmployee.Rows[0][StringTable.jj(143384354)]);
                                    if (passwordBasedOn == StringTable.jj(143384354) && panNumber != string.Empty)
                                    {
                                        defaultPassword = panNumber;
                                    }
                                    else if (passwordBasedOn == StringTable.jj(144397626) && birthDate != string.Empty)
                                    {
                                        defaultPassword = birthDate;
                                    }
                                    else
                                    {
                                        defaultPassword = reportingEmployeeCode;
                                    }
                                    returnObject = returnObject + StringTable.jj(144218199) + reportingEmployeeId + StringTable.jj(144218267) + reportFromQuery + StringTable.jj(143310060);
                                    returnObject += StringTable.jj(144275218);
                                    returnObject = returnObject + StringTable.jj(144275451) + reportingEmployeeId + StringTable.jj(143282692) + reportingEmployeeCode + StringTable.jj(143287773) + Users.EncryptPassword(defaultPassword) + StringTable.jj(143282923) + reportingEmployeeType + StringTable.jj(144271260);
                                    returnObject += StringTable.jj(144270965);
                                    returnObject += StringTable.jj(144270939);
                                    returnObject = returnObject + StringTable.jj(144274992) + reportToQuery + StringTable.jj(143290360);
                                    returnObject = returnObject + StringTable.jj(144271041) + reportToQuery + StringTable.jj(144270690) + reportingEmployeeId;
                                }
                            }
                            return returnObject;
                        }

                        if (selectedGroup == EasyPay.Core.GroupName.LoanTransaction)
                        {
                            if (selectedTable == TableName.LOANTRANSACTION)
                            {
                                insertHead = StringTable.jj(144275148) + masterTableName + StringTable.jj(144275154);
                                // The loan update filters by the captured employee, linked and
                                // amount values together with the company, and writes the
                                // instalment in a second statement with the same filters.
                                tailQuery = StringTable.jj(143546052) + Users.CompanyID + StringTable.jj(144213866) + Users.CompanyID + StringTable.jj(144275110) + loanEmployeeValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144274755) + loanLinkedValue + StringTable.jj(144274819) + Users.CompanyID + StringTable.jj(144274530) + loanEmployeeValue + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144274495) + loanAmountValue + StringTable.jj(144274457) + Users.CompanyID + StringTable.jj(144274637);
                                tailQuery = tailQuery + StringTable.jj(144274613) + loanInstallmentValue.Replace(StringTable.jj(143290841), string.Empty) + StringTable.jj(144274280) + loanLinkedValue + StringTable.jj(144274819) + Users.CompanyID + StringTable.jj(144274530) + loanEmployeeValue + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144274495) + loanAmountValue + StringTable.jj(144274457) + Users.CompanyID + StringTable.jj(144274343) + Users.CompanyID + StringTable.jj(143387411);
                                // Months and charge statements are added whenever those values are
                                // non-empty, zero included; the insert path also skips a value
                                // that converts to 0.
                                if (loanMonthsValue != string.Empty)
                                {
                                    tailQuery = tailQuery + StringTable.jj(144273995) + loanMonthsValue + StringTable.jj(144273935) + Users.CompanyID + StringTable.jj(144274125) + loanLinkedValue + StringTable.jj(144274819) + Users.CompanyID + StringTable.jj(144274530) + loanEmployeeValue + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144274495) + loanAmountValue + StringTable.jj(144274457) + Users.CompanyID + StringTable.jj(144273664);
                                }
                                if (loanChargeValue != string.Empty)
                                {
                                    tailQuery = tailQuery + StringTable.jj(144273995) + loanChargeValue + StringTable.jj(144273899) + Users.CompanyID + StringTable.jj(144273833) + loanLinkedValue + StringTable.jj(144274819) + Users.CompanyID + StringTable.jj(144274530) + loanEmployeeValue + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144274495) + loanAmountValue + StringTable.jj(144274457) + Users.CompanyID + StringTable.jj(144273646);
                                }
                                returnObject = insertHead + insertBody + tailQuery;
                                return returnObject;
                            }
                        }
                        else if (selectedGroup == EasyPay.Core.GroupName.SalaryStructure && selectedEntityName == StringTable.jj(143282086))
                        {
                            // Two session flags, under jj(143009702) and jj(143009716), choose the
                            // salary-structure variant, and the first one that is true returns.
                            // HttpContext.Current must be available for this read. If neither flag
                            // is true, the generic update below runs.
                            if (ValueConverter.Bool(HttpContext.Current.Session[StringTable.jj(143009702)]))
                            {
                                insertHead = StringTable.jj(144275148) + masterTableName + StringTable.jj(144275154);
                                tailQuery = StringTable.jj(143546052) + Users.CompanyID + StringTable.jj(144273622) + Users.CompanyID + StringTable.jj(144269667) + entityValue + StringTable.jj(144277356) + Users.CompanyID + StringTable.jj(144275110) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144277315) + structureCode + StringTable.jj(143288242);
                                returnObject = insertHead + insertBody + tailQuery;
                                return returnObject;
                            }
                            if (ValueConverter.Bool(HttpContext.Current.Session[StringTable.jj(143009716)]))
                            {
                                insertHead = StringTable.jj(144275148) + masterTableName + StringTable.jj(144275154);
                                tailQuery = StringTable.jj(143546052) + Users.CompanyID + StringTable.jj(144273622) + Users.CompanyID + StringTable.jj(144269667) + entityValue + StringTable.jj(144277356) + Users.CompanyID + StringTable.jj(144275110) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144277283) + entityValue + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143064134) + Users.CompanyID + StringTable.jj(144277387);
                                returnObject = insertHead + insertBody + tailQuery;
                                return returnObject;
                            }
                        }

                        insertHead = StringTable.jj(144275148) + masterTableName + StringTable.jj(144275154);
                        // The generic update head and tail both filter by Users.CompanyID;
                        // updateQuery then adds the group-specific condition.
                        tailQuery = StringTable.jj(143546052) + Users.CompanyID + StringTable.jj(144213866) + Users.CompanyID;
                        if (selectedGroup == EasyPay.Core.GroupName.MonthlyValues)
                        {
                            // MonthlyValues filters by entityValue, the company and payMonth;
                            // FNFMonthlyValues by entityValue and the company only.
                            updateQuery = StringTable.jj(144277116) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144277017) + payMonth + StringTable.jj(143290841);
                        }
                        else if (selectedGroup == EasyPay.Core.GroupName.FNFMonthlyValues)
                        {
                            updateQuery = StringTable.jj(144277232) + entityValue + StringTable.jj(144270835) + Users.CompanyID + StringTable.jj(144276947);
                        }
                        else if (selectedGroup != EasyPay.Core.GroupName.LeaveOpeningBalance && selectedGroup != EasyPay.Core.GroupName.PayDetails)
                        {
                            // Other groups, except LeaveOpeningBalance and PayDetails, filter on
                            // otherMastersEntityField equal to entityValue. That field name is
                            // empty when oku returned false.
                            updateQuery = StringTable.jj(143121910) + otherMastersEntityField + StringTable.jj(143263852) + entityValue + StringTable.jj(143290841);
                        }
                    }

                    if (selectedGroup == EasyPay.Core.GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        if (selectedEntityName == StringTable.jj(143380346))
                        {
                            // The employee extra statement is tagged with rowKey; the update mode
                            // also ties it to entityValue and the company.
                            employeeExtraQuery = StringTable.jj(144276555) + rowKey + StringTable.jj(144276512);
                        }
                        else if (selectedEntityName == StringTable.jj(143282086))
                        {
                            employeeExtraQuery = StringTable.jj(144276555) + rowKey + StringTable.jj(144276543) + entityValue + StringTable.jj(144276675) + Users.CompanyID + StringTable.jj(143290113);
                            employeeExtraQuery = employeeExtraQuery + StringTable.jj(144276645) + rowKey + StringTable.jj(144276670) + rowKey + StringTable.jj(144276283) + Users.CompanyID + StringTable.jj(143551607);
                        }
                    }

                    if (selectedGroup == EasyPay.Core.GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        if (selectedEntityName == StringTable.jj(143380346))
                        {
                            string passwordBasedOn = Users.DefaultPasswordBasedOn;
                            string defaultPassword = string.Empty;
                            string loginEmployeeCode = string.Empty;
                            string loginPanNumber = string.Empty;
                            string loginBirthDate = string.Empty;
                            string loginFieldName = string.Empty;
                            // Login values are read straight from ds cells by field name, not from
                            // the formatted values, and a later match overwrites an earlier one.
                            // The birth date has jj(143288107) removed and is reformatted with
                            // jj(143285991). The cast requires each field-name cell to hold a
                            // string.
                            if (ds != null)
                            {
                                for (int r = 0; r < ds.Rows.Count; r++)
                                {
                                    loginFieldName = (string)ds.Rows[r][StringTable.jj(143289770)];
                                    if (loginFieldName.Trim() == StringTable.jj(143295965))
                                    {
                                        loginEmployeeCode = ValueConverter.Str(ds.Rows[r][StringTable.jj(144221883)]);
                                    }
                                    if (loginFieldName.Trim() == StringTable.jj(143380795))
                                    {
                                        loginBirthDate = ValueConverter.Date(ValueConverter.Str(ds.Rows[r][StringTable.jj(144221883)]).Replace(StringTable.jj(143288107), string.Empty)).ToString(StringTable.jj(143285991));
                                    }
                                    if (loginFieldName.Trim() == StringTable.jj(143146105))
                                    {
                                        loginPanNumber = ValueConverter.Str(ds.Rows[r][StringTable.jj(144221883)]);
                                    }
                                }
                                if (passwordBasedOn == StringTable.jj(143384354) && loginPanNumber != string.Empty)
                                {
                                    defaultPassword = loginPanNumber;
                                }
                                else if (passwordBasedOn == StringTable.jj(144397626) && loginBirthDate != string.Empty)
                                {
                                    defaultPassword = loginBirthDate;
                                }
                                else
                                {
                                    defaultPassword = loginEmployeeCode;
                                }
                                // The login statement carries the company, the employee code, the
                                // encrypted default password, rowKey, the current time in the
                                // jj(143270829) format, the company report format, and
                                // userRoleValue.
                                loginQuery = StringTable.jj(144276477) + Users.CompanyID + StringTable.jj(143282692) + loginEmployeeCode + StringTable.jj(143287773) + Users.EncryptPassword(defaultPassword) + StringTable.jj(144275995) + rowKey + StringTable.jj(144276214) + Users.CompanyID + StringTable.jj(144276158) + DateTime.Now.ToString(StringTable.jj(143270829)) + StringTable.jj(144275839) + Users.CompanyDefaultReportFormat + StringTable.jj(143282923) + userRoleValue + StringTable.jj(143332002);
                            }
                        }
                        else if (selectedEntityName == StringTable.jj(143282086) && !ValueConverter.IsBlank(encryptedPassword))
                        {
                            // In the update mode, a login update is added only when a password
                            // field supplied a non-blank value; it writes the encrypted text for
                            // rowKey within the company.
                            loginQuery = StringTable.jj(144275778) + encryptedPassword + StringTable.jj(144275761) + rowKey + StringTable.jj(144275739) + rowKey + StringTable.jj(143310428) + Users.CompanyID + StringTable.jj(143279983);
                        }
                        // recomputeQuery from the skipped EMPLOYEE field travels inside
                        // loginQuery, so it reaches the output only for EMPLOYEE in Masters.
                        loginQuery += recomputeQuery;
                    }

                    if (selectedGroup == EasyPay.Core.GroupName.PayDetails)
                    {
                        // lph runs only when there is at least one earning or deduction entry and
                        // payComponentKeys is not blank. Its result is appended at the very end
                        // after jj(143288234).
                        if (!ValueConverter.IsBlank(earningCodes) || !ValueConverter.IsBlank(deductionCodes))
                        {
                            if (!ValueConverter.IsBlank(payComponentKeys))
                            {
                                calculationQuery = lph(earningCodes, payComponentKeys, payPeriodId, payYear, payPeriodText, deductionCodes);
                            }
                        }
                    }

                    // This is an assignment, not an append: returnObject is rebuilt in the order
                    // prefix, insert head, insert body, tail, update and employee extra. Text
                    // placed in it earlier in this branch is replaced.
                    returnObject = StringTable.jj(143288242) + prefixQuery + insertHead + insertBody + tailQuery + updateQuery + employeeExtraQuery;
                    if (selectedGroup == EasyPay.Core.GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        // transferQuery and udfQuery are appended only for EMPLOYEE in Masters,
                        // after the main statements.
                        returnObject = returnObject + transferQuery + udfQuery;
                    }

                    string pmsQuery = string.Empty;
                    // For PMS, the statements built from employeeCodeLookup and pmsPeriodId go in
                    // front of everything else. employeeCodeLookup is set only in the
                    // jj(143380346) mode by the employee code lookup, so in other modes it is
                    // empty.
                    if (selectedTable == TableName.PMS)
                    {
                        pmsQuery = pmsQuery + StringTable.jj(144275917) + employeeCodeLookup + StringTable.jj(144275488) + Users.CompanyID + StringTable.jj(144275680) + pmsPeriodId + StringTable.jj(143335266);
                        pmsQuery += StringTable.jj(144275637);
                        pmsQuery += StringTable.jj(144262981);
                        pmsQuery = pmsQuery + StringTable.jj(143228136) + pmsPeriodId + StringTable.jj(143288297) + Users.CompanyID + StringTable.jj(143288297) + employeeCodeLookup + StringTable.jj(144262758) + employeeCodeLookup + StringTable.jj(144262832) + Users.CompanyID + StringTable.jj(144262456);
                        pmsQuery += StringTable.jj(144262643);
                        returnObject = pmsQuery + returnObject;
                    }

                    if (selectedGroup == EasyPay.Core.GroupName.Masters && selectedTable == TableName.EMPLOYEE)
                    {
                        if (firstContactValue != string.Empty)
                        {
                            // Each contact becomes a statement tied to the company and rowKey,
                            // with its extra part inserted only when captured. The two contacts
                            // end their first part with different fixed text, jj(143290113) and
                            // jj(143290360).
                            loginQuery = loginQuery + StringTable.jj(144262536) + firstContactValue + StringTable.jj(144262265) + Users.CompanyID + StringTable.jj(144262384) + rowKey + StringTable.jj(143290113);
                            if (firstContactExtra != string.Empty)
                            {
                                loginQuery = loginQuery + StringTable.jj(144262366) + firstContactExtra;
                            }
                            loginQuery = loginQuery + StringTable.jj(144198300) + Users.CompanyID + StringTable.jj(144262320) + rowKey + StringTable.jj(143290841);
                        }
                        if (secondContactValue != string.Empty)
                        {
                            loginQuery = loginQuery + StringTable.jj(144262536) + secondContactValue + StringTable.jj(144262265) + Users.CompanyID + StringTable.jj(144262384) + rowKey + StringTable.jj(143290360);
                            if (secondContactExtra != string.Empty)
                            {
                                loginQuery = loginQuery + StringTable.jj(144262366) + secondContactExtra;
                            }
                            loginQuery = loginQuery + StringTable.jj(144197686) + Users.CompanyID + StringTable.jj(144262320) + rowKey + StringTable.jj(143290841);
                        }
                    }

                    // loginQuery, including contacts and recompute text, follows the main
                    // statements. jj(143288242) and assetQuery are then appended whether or not
                    // assetQuery is empty.
                    returnObject += loginQuery;
                    returnObject = returnObject + StringTable.jj(143288242) + assetQuery;
                    if (selectedGroup == EasyPay.Core.GroupName.PayDetails && !ValueConverter.IsBlank(calculationQuery))
                    {
                        returnObject = returnObject + StringTable.jj(143288234) + calculationQuery;
                    }
                    #endregion
                }
            }

            // Groups with their own branch return what that branch accumulated. An input that is
            // not a HybridDictionary returns the empty string set at entry.
            return returnObject;
        }

        #endregion
    }
}
