/*
 * Builds SQL text for TDS declaration data and runs it through one MSDataTier, using the "Caller"
 * entry of a HybridDictionary criteria object to pick which statement to build. Each IDao method
 * walks an if/else chain on that caller, joins StringTable.ResolveString fragments with dictionary
 * values and with the Users context (company, login employee, user), and passes the finished text
 * to ExecuteDataSet, ExecuteDataTable, UpdateDB, GetExecuteScalar or ParamaterizedUpdateDB. The
 * same caller value can mean different things in different methods. For example, the caller
 * checked first in SelectData is also the one DeleteData acts on. Criteria of any other type gives
 * null or 0 with an empty error message. Calls keep no state between them apart from the shared
 * dataTier field.
 */
using System;
using System.Collections.Specialized;

using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its four operations can only be reached through an IDao
    /// reference, not through a WF_TDSDeclaration-typed variable.
    /// </summary>
    public class WF_TDSDeclaration : BaseDao, IDao
    {
        /// <summary>
        /// The single data-access object that every operation in this class sends its SQL through.
        /// It is created once per DAO instance by this field initializer.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();


        /// <summary>
        /// Does nothing. The only setup is the dataTier field initializer, which runs before this
        /// body.
        /// </summary>
        public WF_TDSDeclaration()
        {
        }
        #region IDao Members

        /// <summary>
        /// Knows two caller groups: the pay element/rules lookup and PAYSLIP_FLD. For any other
        /// caller, strsql stays string.Empty and that empty text is still handed to ExecuteDataSet,
        /// whose result is returned unchanged.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object critBuilder, out string errorMsg)
        {
            // Out parameters must be assigned on every path, including the null return below, so
            // the message is cleared before any type check.
            errorMsg = string.Empty;
            // Only a HybridDictionary is accepted. Any other object, including null, skips
            // straight to the null return.
            if (critBuilder is HybridDictionary)
            {
                string strsql = string.Empty;
                HybridDictionary ht = (HybridDictionary)critBuilder;
                // PAY_ELEMENT and PAY_RULES share one query. It lists active declarations as id
                // plus a "description" column for the company in IncludeCompanyID, which
                // ValueConverter.Int turns into an integer before it is joined into the text.
                if (ValueConverter.Str(ht["Caller"]) == "PAY_ELEMENT" || ValueConverter.Str(ht["Caller"]) == "PAY_RULES")
                    strsql = "SELECT id,DECLARATION_NAME as description FROM WF_TDS_DECLARATION_MASTER  where active_status =1  AND (company_id=" + ValueConverter.Int(ht["IncludeCompanyID"]) + " or company_id=" + ValueConverter.Int(ht["IncludeCompanyID"]) + " or company_id=" + ValueConverter.Int(ht["IncludeCompanyID"]) + " or company_id=" + ValueConverter.Int(ht["IncludeCompanyID"]) + ")";
                else if (ValueConverter.Str(ht["Caller"]) == "PAYSLIP_FLD")
                    strsql = StringTable.ResolveString(146785617) + Users.LoginEmployeeId + StringTable.ResolveString(146785702) + Users.LoginEmployeeId
                        + StringTable.ResolveString(146785380) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146785373) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(143159978) + Users.LoginEmployeeId + StringTable.ResolveString(146785437) + Users.LoginEmployeeId
                        + StringTable.ResolveString(146785380) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146785152) + Users.LoginEmployeeId
                        + StringTable.ResolveString(146785380) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)]);

                // Both the DataSet and errorMsg come straight from ExecuteDataSet. This method
                // adds no error handling of its own.
                return dataTier.ExecuteDataSet(strsql, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Tests the caller against each branch in order and uses the first match. Every branch
        /// only builds strsql, and the single ExecuteDataTable call at the end runs it. An
        /// unmatched caller therefore runs an empty command string.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object critBuilder, out string errorMsg)
        {
            // Assigned first so the null return for non-dictionary criteria still leaves a defined
            // message.
            errorMsg = string.Empty;
            if (critBuilder is HybridDictionary)
            {
                string strsql = string.Empty;
                HybridDictionary ht = (HybridDictionary)critBuilder;
                // Compares against the same resolved caller string that DeleteData uses, with the
                // query scoped only by Users.CompanyID.
                if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146784803))
                    strsql = StringTable.ResolveString(146784827) + Users.CompanyID;
                else if (ValueConverter.Str(ht["Caller"]) == "MasterFill2")
                    strsql = "SELECT 0 AS WF_TDS_TABLE_ID,'Select' AS Declaration_name UNION SELECT  WF_TDS_TABLE_ID,Declaration_name From WF_TDS_DECLARATION_MASTER WHERE (COMPANY_ID  = " + Users.CompanyID + ") AND (ACTIVE_STATUS = 1) ORDER BY Declaration_name";
                else if (ValueConverter.Str(ht["Caller"]) == "MasterFill3")
                    strsql = "Select 1 as WF_TDS_TABLE_ID,'Yes' as Declaration_name union Select 0 as WF_TDS_TABLE_ID,'No' as Declaration_name";
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146788144))
                    strsql = StringTable.ResolveString(146788097) + Users.CompanyID + StringTable.ResolveString(143545537);
                else if (ValueConverter.Str(ht["Caller"]) == "MasterFillByCategory")
                {
                    // The default condition is the same fragment that fixed_pay selects. So any
                    // EMP_SECTION_VAL other than the two AP/incentive values, including an empty
                    // one, behaves like fixed_pay.
                    string strsql1 = StringTable.ResolveString(146788246);
                    // Lower-cases the section value first, so "FIXED_PAY" and "fixed_pay" match
                    // alike.
                    if (ValueConverter.Str(ht["EMP_SECTION_VAL"]).ToLower() == "fixed_pay")
                        strsql1 = StringTable.ResolveString(146788246);
                    else if (ValueConverter.Str(ht["EMP_SECTION_VAL"]).ToLower() == "fixed_ap_pay")
                        strsql1 = "ACTIVE_AP_ELIGIBILITY = 1";
                    else if (ValueConverter.Str(ht["EMP_SECTION_VAL"]).ToLower() == "incentive_pay")
                        strsql1 = "ACTIVE_INCENTIVE_ELIGIBILITY = 1";
                    // The chosen eligibility condition is placed between two fixed fragments, and
                    // the company id is appended last. Only the middle condition changes between
                    // sections.
                    strsql = StringTable.ResolveString(146787992) + strsql1 + StringTable.ResolveString(146787792) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ht["Caller"]) == "FieldTable")
                    strsql = "select DECLARATION_NAME from WF_TDS_DECLARATION_MASTER where WF_TDS_TABLE_ID=" + ValueConverter.Int(ht["paysliptableid"]) + " and ACTIVE_STATUS=1";
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146787011))
                {
                    // Uses ValueConverter.Str for three dictionary entries, so their text is
                    // joined as given. Integer entries go through ValueConverter.Int, and the
                    // login employee and company id each appear twice in the finished statement.
                    strsql = StringTable.ResolveString(146787037) + ValueConverter.Str(ht[StringTable.ResolveString(146786664)])
                        + StringTable.ResolveString(146786683) + ValueConverter.Str(ht[StringTable.ResolveString(146786793)])
                        + StringTable.ResolveString(146786814) + ValueConverter.Str(ht[StringTable.ResolveString(146786474)])
                        + StringTable.ResolveString(146786494) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146790266) + Users.LoginEmployeeId
                        + StringTable.ResolveString(146790150) + Users.CompanyID
                        + StringTable.ResolveString(146790336) + ValueConverter.Str(ht[StringTable.ResolveString(146786474)])
                        + StringTable.ResolveString(146789900) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146790094) + Users.LoginEmployeeId
                        + StringTable.ResolveString(146790018) + Users.CompanyID
                        + StringTable.ResolveString(146789637);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146789823))
                {
                    // Shares its opening fragment, its closing fragment and the fragment before
                    // the 144221794 value with the branch further down, but it also joins an
                    // integer from entry 146789439 and uses a different fragment before the string
                    // value.
                    strsql = StringTable.ResolveString(146789780) + Users.CompanyID
                        + StringTable.ResolveString(146789456) + ValueConverter.Int(ht[StringTable.ResolveString(146789439)])
                        + StringTable.ResolveString(146789378) + ValueConverter.Str(ht[StringTable.ResolveString(146786474)])
                        + StringTable.ResolveString(146789407) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(143768180);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146789622))
                    strsql = StringTable.ResolveString(146789591) + Users.CompanyID + StringTable.ResolveString(146789206) + ValueConverter.Int(ht[StringTable.ResolveString(146789183)]);
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146789148))
                {
                    // fixed_pay gets a statement that embeds the login employee's full name and
                    // code. Every other section value, compared case-insensitively, takes the else
                    // branch.
                    if (ValueConverter.Str(ht["EMP_SECTION_VAL"]).ToLower() == "fixed_pay")
                    {
                        // Two entries pass through ValueConverter.StrDBSafe, one through Int and
                        // one through plain Str before the company id closes the statement.
                        strsql = StringTable.ResolveString(146789352) + Users.LoginEmployeeFullName
                            + StringTable.ResolveString(146789369) + Users.LoginEmployeeCode
                            + StringTable.ResolveString(146789015) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144221810)])
                            + StringTable.ResolveString(146788818) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146788791)])
                            + StringTable.ResolveString(146788747) + ValueConverter.Int(ht[StringTable.ResolveString(146788484)])
                            + StringTable.ResolveString(146788496) + ValueConverter.Str(ht[StringTable.ResolveString(146792321)])
                            + StringTable.ResolveString(146792342) + Users.CompanyID;
                    }
                    else
                    {
                        // Unlike the fixed_pay branch, this one embeds the section value itself
                        // via StrDBSafe and takes the table id from "paysliptableid".
                        strsql = StringTable.ResolveString(146792061) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144221810)])
                            + StringTable.ResolveString(146791901) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146788791)])
                            + StringTable.ResolveString(146791828) + ValueConverter.Int(ht["paysliptableid"])
                            + StringTable.ResolveString(146791210) + Users.CompanyID
                            + StringTable.ResolveString(146791188) + ValueConverter.StrDBSafe(ht["EMP_SECTION_VAL"])
                            + StringTable.ResolveString(146791361);
                    }
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146791330))
                {
                    // All four dictionary values are converted with ValueConverter.Int, so each is
                    // joined as a plain number. MODIFIED_BY is read from the dictionary here, with
                    // no fallback to the login employee.
                    strsql = StringTable.ResolveString(146791299) + ValueConverter.Int(ht[StringTable.ResolveString(143276369)])
                        + StringTable.ResolveString(146790695) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146790661) + ValueConverter.Int(ht[StringTable.ResolveString(146790886)])
                        + StringTable.ResolveString(146790890) + ValueConverter.Int(ht["MODIFIED_BY"]);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146790862))
                {
                    // Built from the same three integer keys as the previous branch, but without
                    // MODIFIED_BY and with a different opening and closing.
                    strsql = StringTable.ResolveString(146790819) + ValueConverter.Int(ht[StringTable.ResolveString(143276369)])
                        + StringTable.ResolveString(145162858) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(146790530) + ValueConverter.Int(ht[StringTable.ResolveString(146790886)])
                        + StringTable.ResolveString(146777954);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146777945))
                    strsql = StringTable.ResolveString(146777910) + Users.CompanyID + StringTable.ResolveString(146778110) + ValueConverter.Int(ht[StringTable.ResolveString(144644581)]);
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(144644593))
                {
                    // Built in steps: a base fragment, then the company scope, then an optional
                    // filter, then one of two endings.
                    strsql = StringTable.ResolveString(143228316);
                    strsql = strsql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    // The filter is added only when the key exists and its integer value is above
                    // zero. A missing key, 0 or a negative number all leave it out.
                    if (ht.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(ht[StringTable.ResolveString(143362035)]) > 0)
                        strsql = strsql + StringTable.ResolveString(143893919) + ValueConverter.Int(ht[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    // An exact, case-sensitive match on entry 144254102 picks the first ending,
                    // and anything else picks the second. Both endings join the same integer from
                    // entry 144644350.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144254102)]) == StringTable.ResolveString(143361937))
                        strsql = strsql + StringTable.ResolveString(146778023) + ValueConverter.Int(ht[StringTable.ResolveString(144644350)]);
                    else
                        strsql = strsql + StringTable.ResolveString(146777687) + ValueConverter.Int(ht[StringTable.ResolveString(144644350)]);
                }
                else if (ValueConverter.Str(ht["Caller"]) == "FieldVal")
                {
                    // Uses MODIFIED_BY only when it converts to a positive number and otherwise
                    // falls back to the login employee. For example, MODIFIED_BY = 57 uses 57,
                    // while 0 uses Users.LoginEmployeeId.
                    int MODIFIED_BY = (ValueConverter.Int(ht["MODIFIED_BY"]) > 0 ? ValueConverter.Int(ht["MODIFIED_BY"]) : Users.LoginEmployeeId);
                    // The same dictionary entry, 146777163, is joined twice. The trailing literal
                    // restricts the match to active rows.
                    strsql = StringTable.ResolveString(146777815) + MODIFIED_BY
                        + StringTable.ResolveString(146777578) + ValueConverter.Int(ht[StringTable.ResolveString(146777163)])
                        + StringTable.ResolveString(146777179) + ValueConverter.Int(ht[StringTable.ResolveString(146777163)])
                        + " and ACTIVE_STATUS=1";
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146777272))
                    strsql = StringTable.ResolveString(146777239) + ValueConverter.Int(ht[StringTable.ResolveString(146777058)]);
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(143112487))
                {
                    // Reuses the opening, the 144221794 fragment and the closing of the earlier
                    // branch, with a different fragment before the string value and no 146789439
                    // filter.
                    strsql = StringTable.ResolveString(146789780) + Users.CompanyID
                        + StringTable.ResolveString(146777081) + ValueConverter.Str(ht[StringTable.ResolveString(146786474)])
                        + StringTable.ResolveString(146789407) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                        + StringTable.ResolveString(143768180);
                }
                // Single execution point for every branch above. The table and errorMsg are
                // returned exactly as the data tier gives them.
                return dataTier.ExecuteDataTable(strsql, out errorMsg);
            }

            // Reached only when the criteria is not a HybridDictionary.
            return null;
        }

        /// <summary>
        /// Has three outcomes. RetrieveTerminal runs a plain statement through UpdateDB. One caller
        /// builds a long multi-statement batch and returns its scalar result as an int. Another
        /// caller sends binary data through a parameterized call when APPR_FLAG is not "False".
        /// Every other case returns 0.
        /// </summary>
        int IDao.InsertData(object critBuilder, out string errorMsg)
        {
            errorMsg = string.Empty;


            if (critBuilder is HybridDictionary)
            {
                string strsql = string.Empty;
                HybridDictionary ht = (HybridDictionary)critBuilder;
                // This branch's keys match those of the UpdateData RetrieveTerminal branch, except
                // that here the company id is joined first and there is no record id key.
                if (ValueConverter.Str(ht["Caller"]) == "RetrieveTerminal")
                {
                    // Text values go through StrDBSafe and numeric values through Int, and they
                    // alternate with fixed fragments. The resolved 143288297 separator repeats
                    // between the consecutive integer values.
                    strsql = StringTable.ResolveString(146777006) + Users.CompanyID
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146776790)])
                        + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(146776759)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(146776719)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(143225666)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(143330713)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(143284429)])
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143330416)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143330388)])
                        + StringTable.ResolveString(143287719);
                    // Returns whatever UpdateDB reports for the single statement.
                    return dataTier.UpdateDB(strsql, out errorMsg);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146776431))
                {
                    // grid1sql starts from a fixed fragment and gains one piece for each grid-type
                    // column found in the loop below. It is later placed right after any APPR_FLAG
                    // preamble.
                    string grid1sql = StringTable.ResolveString(146776389);
                    string newInsertstr = string.Empty;
                    string colval = string.Empty;
                    string colval1 = string.Empty;
                    string colval2 = string.Empty;
                    // newInsertstr, colval, colval1 and colval2 collect statements for the four
                    // column groups, so each group keeps its order within the final batch.
                    string decSelectCom = string.Empty;

                    // tabldecColumn is an "&"-separated list whose empty pieces are dropped. Each
                    // piece is "/"-separated, and part 3 holds "name|value". For example,
                    // "g/x/y/AMT|500" gives columnParts[3] = "AMT|500", so the name is AMT and the
                    // value is 500.
                    string[] tabldecColumn = ValueConverter.Str(ht["tabldecColumn"]).Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);
                    string sql_value = string.Empty;
                    // Only the exact text "False" selects the first path. It prepends four
                    // statements keyed on the login employee and entry 144221794, and it picks a
                    // different sql_value from every other flag value.
                    if (ValueConverter.Str(ht["APPR_FLAG"]) == "False")
                    {
                        strsql = strsql + StringTable.ResolveString(146776526) + Users.LoginEmployeeId + StringTable.ResolveString(145164689) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)]) + StringTable.ResolveString(143141830);
                        strsql = strsql + StringTable.ResolveString(146776076) + Users.LoginEmployeeId + StringTable.ResolveString(145164689) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)]) + StringTable.ResolveString(143290841);
                        strsql = strsql + StringTable.ResolveString(146776279) + Users.LoginEmployeeId + StringTable.ResolveString(145164689) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)]) + StringTable.ResolveString(143141830);
                        strsql = strsql + StringTable.ResolveString(146779910) + Users.LoginEmployeeId + StringTable.ResolveString(145164689) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)]);
                        // sql_value is spliced into nearly every statement built afterwards, so
                        // this choice switches the whole batch, not just this preamble.
                        sql_value = StringTable.ResolveString(146780097);
                    }
                    else
                    {
                        // Any APPR_FLAG other than "False", including an empty one, uses this
                        // second variant.
                        sql_value = StringTable.ResolveString(146780115);
                    }

                    // Entries are processed in list order, and each group string grows in that
                    // same order.
                    for (int z = 0; z < tabldecColumn.Length; z++)
                    {
                        if (tabldecColumn[z] != string.Empty)
                        {
                            // A piece needs at least four "/" parts, or reading columnParts[3]
                            // throws. A non-empty part 3 must also contain "|", or reading index 1
                            // of its split throws.
                            string[] columnParts = tabldecColumn[z].Split('/');
                            string columnName = string.Empty;
                            string columnValue = string.Empty;
                            // An empty part 3 means the entry carries no column, so it is skipped
                            // silently.
                            if (columnParts[3] != string.Empty)
                            {
                                // Splits part 3 twice, once for the name and once for the value.
                                // Text after a second "|" is ignored, and both pieces pass through
                                // StrDBSafe.
                                columnName = ValueConverter.StrDBSafe(columnParts[3].Split('|').GetValue(0));
                                columnValue = ValueConverter.StrDBSafe(columnParts[3].Split('|').GetValue(1));
                                // A part 3 such as "|500" gives an empty name, and the entry is
                                // skipped.
                                if (columnName != string.Empty)
                                {
                                    // Tested first, so a column that matches here never reaches
                                    // the grid, 146778956 or 146779067 groups below. The match can
                                    // come from the part-0 type (three values) or the column name
                                    // (seven values), both compared in lower case.
                                    if (columnParts[0].ToLower() == StringTable.ResolveString(146780070) || columnParts[0].ToLower() == StringTable.ResolveString(146780078)
                                        || columnParts[0].ToLower() == StringTable.ResolveString(146780086) || columnName.ToLower() == StringTable.ResolveString(146780094)
                                        || columnName.ToLower() == StringTable.ResolveString(146779758) || columnName.ToLower() == StringTable.ResolveString(146779743)
                                        || columnName.ToLower() == StringTable.ResolveString(146779656) || columnName.ToLower() == StringTable.ResolveString(146779899)
                                        || columnName.ToLower() == StringTable.ResolveString(146779817) || columnName.ToLower() == StringTable.ResolveString(146779804))
                                    {
                                        // Each matching column adds one statement with the chosen
                                        // sql_value, its name and its value to newInsertstr.
                                        newInsertstr = newInsertstr + StringTable.ResolveString(146779509) + sql_value + StringTable.ResolveString(146779514) + columnName
                                            + StringTable.ResolveString(143275038) + columnValue + StringTable.ResolveString(146779487);
                                    }
                                    else if (columnParts[0] == string.Empty || columnParts[0].ToLower() == StringTable.ResolveString(143221915))
                                    {
                                        // Columns of this type are also listed in grid1sql. An
                                        // empty part 0 skips that listing but still gets the
                                        // colval statement below.
                                        if (columnParts[0].ToLower() == StringTable.ResolveString(143221915))
                                            grid1sql = grid1sql + StringTable.ResolveString(146779392) + columnName + StringTable.ResolveString(146439259);
                                        // Picks out five specific column names, compared
                                        // case-sensitively. Any other grid column name takes the
                                        // else branch.
                                        if (columnName == StringTable.ResolveString(146779411) || columnName == StringTable.ResolveString(146779639) || columnName == StringTable.ResolveString(146779595)
                                            || columnName == StringTable.ResolveString(146779567) || columnName == StringTable.ResolveString(146779523))
                                        {
                                            colval = colval + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146779251);
                                            // Embeds company, entry 144221794, login employee and
                                            // the column name. Entry 146779285 then fills two
                                            // value pairs: a match on 145235080 fills the first
                                            // pair with entry 143336208 and the column value, a
                                            // match on 143337682 fills the second pair, and a
                                            // non-matching pair gets default fragments. The last
                                            // value is entry columnName plus a suffix, falling
                                            // back to the column name when that entry is blank.
                                            colval = colval + StringTable.ResolveString(144206537) + Users.CompanyID
                                                + StringTable.ResolveString(146779304) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                                                + StringTable.ResolveString(143331851) + Users.LoginEmployeeId
                                                + StringTable.ResolveString(146779323) + columnName
                                                + StringTable.ResolveString(143332080) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(145235080) ? ValueConverter.Str(ht[StringTable.ResolveString(143336208)]) : StringTable.ResolveString(143288085))
                                                + StringTable.ResolveString(143331858) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(145235080) ? columnValue : StringTable.ResolveString(143288186))
                                                + StringTable.ResolveString(143332080) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(143337682) ? ValueConverter.Str(ht[StringTable.ResolveString(143336208)]) : StringTable.ResolveString(143288085))
                                                + StringTable.ResolveString(143331858) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(143337682) ? columnValue : StringTable.ResolveString(143288186))
                                                + StringTable.ResolveString(143287773) + (ValueConverter.IsBlank(ht[columnName + StringTable.ResolveString(143290785)]) ? columnName : ValueConverter.StrDBSafe(ht[columnName + StringTable.ResolveString(143290785)]))
                                                + StringTable.ResolveString(143273497);
                                        }
                                        else
                                        {
                                            colval = colval + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146779251);
                                            // Built from exactly the same pieces as the branch
                                            // above, so the value-pair and fallback rules there
                                            // apply unchanged.
                                            colval = colval + StringTable.ResolveString(144206537) + Users.CompanyID
                                                + StringTable.ResolveString(146779304) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                                                + StringTable.ResolveString(143331851) + Users.LoginEmployeeId
                                                + StringTable.ResolveString(146779323) + columnName
                                                + StringTable.ResolveString(143332080) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(145235080) ? ValueConverter.Str(ht[StringTable.ResolveString(143336208)]) : StringTable.ResolveString(143288085))
                                                + StringTable.ResolveString(143331858) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(145235080) ? columnValue : StringTable.ResolveString(143288186))
                                                + StringTable.ResolveString(143332080) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(143337682) ? ValueConverter.Str(ht[StringTable.ResolveString(143336208)]) : StringTable.ResolveString(143288085))
                                                + StringTable.ResolveString(143331858) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(143337682) ? columnValue : StringTable.ResolveString(143288186))
                                                + StringTable.ResolveString(143287773) + (ValueConverter.IsBlank(ht[columnName + StringTable.ResolveString(143290785)]) ? columnName : ValueConverter.StrDBSafe(ht[columnName + StringTable.ResolveString(143290785)]))
                                                + StringTable.ResolveString(143273497);
                                        }
                                        // Grid-type columns get one more statement after their
                                        // main one, keyed only by the column name.
                                        if (columnParts[0].ToLower() == StringTable.ResolveString(143221915))
                                            colval = colval + StringTable.ResolveString(146778978) + columnName + StringTable.ResolveString(146778993);
                                    }
                                    else if (columnParts[0].ToLower() == StringTable.ResolveString(146778956))
                                    {
                                        // These columns embed columnParts[1] as text, which is the
                                        // only group that uses that part. The column value lands
                                        // in one of two slots depending on entry 146779285, and
                                        // the other slot gets a default fragment.
                                        colval1 = colval1 + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146778964);
                                        colval1 = colval1 + StringTable.ResolveString(145080168) + Users.CompanyID
                                            + StringTable.ResolveString(146779057) + columnName
                                            + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(columnParts[1])
                                            + StringTable.ResolveString(143334929) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(145235080) ? columnValue : StringTable.ResolveString(143288186))
                                            + StringTable.ResolveString(143334929) + (ValueConverter.Str(ht[StringTable.ResolveString(146779285)]) == StringTable.ResolveString(143337682) ? columnValue : StringTable.ResolveString(143288186))
                                            + StringTable.ResolveString(143273497);
                                    }
                                    else if (columnParts[0].ToLower() == StringTable.ResolveString(146779067))
                                    {
                                        // These columns embed company, entry 144221794, login
                                        // employee, the column name, columnParts[1] and the raw
                                        // column value, without the 146779285 slot switching.
                                        colval2 = colval2 + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146779011);
                                        colval2 = colval2 + StringTable.ResolveString(144206537) + Users.CompanyID
                                            + StringTable.ResolveString(146778870) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                                            + StringTable.ResolveString(146778823) + Users.LoginEmployeeId
                                            + StringTable.ResolveString(143331858) + columnName
                                            + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(columnParts[1])
                                            + StringTable.ResolveString(143334929) + columnValue
                                            + StringTable.ResolveString(143273497);
                                    }
                                }
                            }
                        }
                    }

                    // A fixed closing block that repeats sql_value four times. It is placed after
                    // all column groups in the final batch.
                    decSelectCom = StringTable.ResolveString(146779509) + sql_value + StringTable.ResolveString(146778838) + sql_value
                        + StringTable.ResolveString(146778461) + sql_value + StringTable.ResolveString(146778496) + sql_value
                        + StringTable.ResolveString(146778130);
                    // Appends grid1sql, with its collected grid columns, after the APPR_FLAG
                    // preamble (empty unless the flag was "False"), then closes it with login
                    // employee and company.
                    strsql = strsql + grid1sql + StringTable.ResolveString(146778334) + Users.LoginEmployeeId + StringTable.ResolveString(143058449) + Users.CompanyID + StringTable.ResolveString(143551607);
                    // Scopes the next part by IncludeCompanyID rather than Users.CompanyID.
                    strsql = strsql + StringTable.ResolveString(146782043) + sql_value + StringTable.ResolveString(146782007) + ValueConverter.Int(ht["IncludeCompanyID"]);

                    // A true flag includes the flag value itself and entry 146781886 in the header
                    // statement. The false form replaces those two with a single fragment and uses
                    // a different separator before entry 143020630.
                    if (ValueConverter.Bool(ht[StringTable.ResolveString(146782176)]))
                    {
                        strsql = strsql + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146782192);
                        // Optional entries use Contains before reading, and a missing key
                        // contributes an empty string. Present entries pass through StrDBSafe,
                        // while the 143336208, 146779285 and 143685701 values are joined with
                        // plain Str.
                        strsql = strsql + StringTable.ResolveString(144206537) + Users.CompanyID
                            + StringTable.ResolveString(146781951) + Users.LoginEmployeeId
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143331858) + ValueConverter.Str(ht[StringTable.ResolveString(146779285)])
                            + StringTable.ResolveString(143334929) + ValueConverter.Str(ht[StringTable.ResolveString(143685701)])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(145186699)])
                            + StringTable.ResolveString(143331858) + (ht.Contains(StringTable.ResolveString(146781897)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146781897)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(146781860)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146781860)]) : string.Empty)
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(146782176)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146781886)])
                            + StringTable.ResolveString(143282692) + (ht.Contains(StringTable.ResolveString(146779804)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146779804)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020804)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020804)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143021045)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143021045)]) : string.Empty)
                            + StringTable.ResolveString(143222058) + (ht.Contains(StringTable.ResolveString(143020975)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020975)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020956)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020956)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020630)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020630)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020551)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020551)]) : string.Empty)
                            + StringTable.ResolveString(146781835);
                    }
                    else
                    {
                        strsql = strsql + StringTable.ResolveString(146779239) + sql_value + StringTable.ResolveString(146782192);
                        // Same header as the true branch minus the flag and 146781886 values. The
                        // key-presence rules are unchanged.
                        strsql = strsql + StringTable.ResolveString(144206537) + Users.CompanyID
                            + StringTable.ResolveString(146781951) + Users.LoginEmployeeId
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(144221794)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(143336208)])
                            + StringTable.ResolveString(143331858) + ValueConverter.Str(ht[StringTable.ResolveString(146779285)])
                            + StringTable.ResolveString(143334929) + ValueConverter.Str(ht[StringTable.ResolveString(143685701)])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(145186699)])
                            + StringTable.ResolveString(143331858) + (ht.Contains(StringTable.ResolveString(146781897)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146781897)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(146781860)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146781860)]) : string.Empty)
                            + StringTable.ResolveString(146781547) + (ht.Contains(StringTable.ResolveString(146779804)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146779804)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020804)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020804)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143021045)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143021045)]) : string.Empty)
                            + StringTable.ResolveString(143222058) + (ht.Contains(StringTable.ResolveString(143020975)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020975)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020956)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020956)]) : string.Empty)
                            + StringTable.ResolveString(143222058) + (ht.Contains(StringTable.ResolveString(143020630)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020630)]) : string.Empty)
                            + StringTable.ResolveString(143334929) + (ht.Contains(StringTable.ResolveString(143020551)) ? ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143020551)]) : string.Empty)
                            + StringTable.ResolveString(146781835);
                    }

                    // documentSql stays empty when APPR_FLAG is "False", so no document statements
                    // are added on that path.
                    string documentSql = string.Empty;
                    // Splits entry 146792321 on commas. Each piece is checked on its own below.
                    string[] documentIds = ValueConverter.Str(ht[StringTable.ResolveString(146792321)]).Split(',');
                    // Runs for any flag value other than the exact text "False".
                    if (ValueConverter.Str(ht["APPR_FLAG"]) != "False")
                    {
                        // One statement without a document id is always written first when this
                        // block runs, even if no ids follow.
                        documentSql = documentSql + StringTable.ResolveString(146781508) + sql_value + StringTable.ResolveString(146781520);
                        documentSql = documentSql + StringTable.ResolveString(144206537) + Users.CompanyID
                            + StringTable.ResolveString(146781569) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(143153377) + Users.UserID
                            + StringTable.ResolveString(146781585);
                        // Only pieces that convert to a positive integer produce a statement. For
                        // example, "12,0,7" writes statements for 12 and 7 and skips 0.
                        for (int u = 0; u < documentIds.Length; u++)
                        {
                            if (ValueConverter.Int(documentIds[u]) > 0)
                            {
                                documentSql = documentSql + StringTable.ResolveString(146781508) + sql_value + StringTable.ResolveString(146781520);
                                // Each statement formats DateTime.Now separately, so timestamps
                                // within one batch come from separate clock reads.
                                documentSql = documentSql + StringTable.ResolveString(144206537) + Users.CompanyID
                                    + StringTable.ResolveString(146781569) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(143153377) + Users.UserID
                                    + StringTable.ResolveString(143288297) + ValueConverter.Int(documentIds[u])
                                    + StringTable.ResolveString(146781248);
                            }
                        }
                    }

                    // Final batch order: preamble and grid text, the header statement,
                    // newInsertstr, colval, colval1, colval2, decSelectCom, documentSql, then the
                    // closing fragment. Reordering these pieces changes what each statement runs
                    // against.
                    strsql = strsql + newInsertstr + colval + colval1 + colval2 + decSelectCom + documentSql;
                    strsql += StringTable.ResolveString(146781233);

                    // The whole batch goes to the database in one call. Only the scalar it returns
                    // is kept, and it is converted by ValueConverter.Int for the return value.
                    object pk = dataTier.GetExecuteScalar(strsql, out errorMsg);
                    return ValueConverter.Int(pk);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(143292462) && ValueConverter.Str(ht["APPR_FLAG"]) != "False")
                {
                    // Set only by the parameterized call below and returned unchanged.
                    int documentId = 0;
                    // Only the formatted current time is joined into the text. Every other value
                    // travels as a parameter.
                    strsql = StringTable.ResolveString(146781199) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146780965);
                    // The array alternates parameter name and value. The entry 143139537 value is
                    // cast directly to byte[], so anything stored there must be a byte array or
                    // null, or the cast throws InvalidCastException.
                    documentId = dataTier.ParamaterizedUpdateDB(strsql, out errorMsg, new object[] {
                        StringTable.ResolveString(143882275), (byte[])ht[StringTable.ResolveString(143139537)],
                        StringTable.ResolveString(146781110), ValueConverter.Str(ht[StringTable.ResolveString(143276369)]),
                        StringTable.ResolveString(145657889), ValueConverter.Str(ht[StringTable.ResolveString(143139379)]),
                        StringTable.ResolveString(143882240), ValueConverter.Str(ht["createdbyval"]),
                        StringTable.ResolveString(143869239), Users.CompanyID,
                        StringTable.ResolveString(146781058), ValueConverter.Str(ht[StringTable.ResolveString(143139355)]),
                        StringTable.ResolveString(146780772), ValueConverter.Int(ht[StringTable.ResolveString(146777163)]),
                        StringTable.ResolveString(146780785), ValueConverter.Int(ht[StringTable.ResolveString(146780746)]),
                        StringTable.ResolveString(146780706), ValueConverter.Int(ht[StringTable.ResolveString(146780677)]),
                        StringTable.ResolveString(145571111), ValueConverter.Int(ht[StringTable.ResolveString(143139519)]) });
                    // Returns whatever ParamaterizedUpdateDB reports.
                    return documentId;
                }
            }
            // Reached for non-dictionary criteria, for unmatched callers, and for the document
            // caller when APPR_FLAG is exactly "False".
            return 0;

        }

        /// <summary>
        /// Has three update paths keyed on the caller. Non-dictionary criteria and unmatched
        /// callers return 0 with an empty message.
        /// </summary>
        int IDao.UpdateData(object critBuilder, out string errorMsg)
        {
            string strsql = string.Empty;
            errorMsg = string.Empty;

            if (critBuilder is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)critBuilder;
                // Uses the same value keys as the InsertData RetrieveTerminal branch, plus the
                // record id from entry 146789183. It is scoped by Users.CompanyID at the end.
                if (ValueConverter.Str(ht["Caller"]) == "RetrieveTerminal")
                {

                    strsql = StringTable.ResolveString(146780691) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146776790)])
                       + StringTable.ResolveString(146780856) + ValueConverter.Int(ht[StringTable.ResolveString(146776759)])
                       + StringTable.ResolveString(146780828) + ValueConverter.Int(ht[StringTable.ResolveString(146776719)])
                       + StringTable.ResolveString(146780537) + ValueConverter.Int(ht[StringTable.ResolveString(143225666)])
                       + StringTable.ResolveString(146780508) + ValueConverter.Int(ht[StringTable.ResolveString(143330713)])
                       + StringTable.ResolveString(146780464) + ValueConverter.Int(ht[StringTable.ResolveString(143284429)])
                       + StringTable.ResolveString(146780427) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143330416)])
                       + StringTable.ResolveString(146780651) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143330388)])
                       + StringTable.ResolveString(146780617) + ValueConverter.Int(ht[StringTable.ResolveString(146789183)])
                       + StringTable.ResolveString(143310428) + Users.CompanyID;
                    // Returns UpdateDB's result for the single statement.
                    return dataTier.UpdateDB(strsql, out errorMsg);
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(144687232))
                {
                    // A non-empty "createdbyval" selects the parameterized update that carries the
                    // binary entry. An empty one selects a text-only update that leaves the binary
                    // content untouched.
                    string strsql1 = ValueConverter.Str(ht["createdbyval"]);
                    int updatedecval = 0;
                    if (strsql1 != string.Empty)
                    {
                        strsql = StringTable.ResolveString(146780592);
                        // Pairs alternate name and value, and entry 143139537 must hold a byte[]
                        // or null for the cast to succeed. The record id comes from entry
                        // 144644581.
                        updatedecval = dataTier.ParamaterizedUpdateDB(strsql, out errorMsg, new object[] {
                            StringTable.ResolveString(143882275), (byte[])ht[StringTable.ResolveString(143139537)],
                            StringTable.ResolveString(146780399), ValueConverter.Int(ht[StringTable.ResolveString(144644581)]),
                            StringTable.ResolveString(143882240), ValueConverter.Str(ht["createdbyval"]),
                            StringTable.ResolveString(145657889), ValueConverter.Str(ht[StringTable.ResolveString(143139379)]),
                            StringTable.ResolveString(146781058), ValueConverter.Str(ht[StringTable.ResolveString(143139355)]),
                            StringTable.ResolveString(146780772), ValueConverter.Int(ht[StringTable.ResolveString(146777163)]) });
                    }
                    else if (strsql1 == string.Empty)
                    {
                        // Updates two text values and one integer for the record in entry
                        // 144644581, restricted to rows whose ACTIVE_STATUS is 1.
                        strsql = StringTable.ResolveString(146780410) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143139379)])
                            + StringTable.ResolveString(146780346) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143139355)])
                            + StringTable.ResolveString(146780313) + ValueConverter.Int(ht[StringTable.ResolveString(143139519)])
                            + StringTable.ResolveString(146784107) + ValueConverter.Int(ht[StringTable.ResolveString(144644581)])
                            + " and ACTIVE_STATUS=1";
                        return dataTier.UpdateDB(strsql, out errorMsg);
                    }
                    // Reached only through the non-empty createdbyval path, because the empty path
                    // returns above. It carries the parameterized call's result.
                    return updatedecval;
                }
                else if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146723883))
                {
                    // The record id is read once and reused in the statement.
                    int recordId = ValueConverter.Int(ht[StringTable.ResolveString(144644581)]);
                    int updatedRows = 0;
                    // Sets one integer value from entry 143139519 on the given record, matching
                    // only active rows.
                    strsql = StringTable.ResolveString(146784094) + ValueConverter.Int(ht[StringTable.ResolveString(143139519)])
                        + StringTable.ResolveString(146784107) + recordId + " and ACTIVE_STATUS=1";
                    updatedRows = dataTier.UpdateDB(strsql, out errorMsg);
                    // Returns UpdateDB's result unchanged.
                    return updatedRows;
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles a single caller, the same one whose rows SelectData lists first. Every other
        /// case returns 0.
        /// </summary>
        int IDao.DeleteData(object critBuilder, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (critBuilder is HybridDictionary)
            {
                HybridDictionary  ht = (HybridDictionary)critBuilder;
                if (ValueConverter.Str(ht["Caller"]) == StringTable.ResolveString(146784803))
                {
                    string strsql;
                    // Deletes coordinator rows for the current company and the employee id in
                    // "CO_ORDINATORS". That value is converted with ValueConverter.Int before it
                    // is joined into the statement.
                    strsql = "DELETE FROM WF_TDS_CO_ORDINATOR WHERE COMPANY_ID = " + Users.CompanyID + " AND emp_id = " + ValueConverter.Int(ht["CO_ORDINATORS"]);
                    return dataTier.UpdateDB(strsql, out errorMsg);

                }
            }

            // Reached for non-dictionary criteria or any other caller, so no delete is attempted.
            return 0;
        }



        #endregion
    }
}
