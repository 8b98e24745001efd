/*
 * Builds SQL text from a criteria dictionary and runs it against the database for data-import
 * work, returning either a result table or a count of changed rows. SelectData stores the
 * dictionary in the queryParams field and reads a mode value from it. It then walks an if/else
 * chain in which each branch joins fixed text pieces from StringTable with dictionary values and
 * Users.CompanyID into one command string. Most branches fall through to a single ExecuteDataTable
 * call at the end, while some lookup branches run their command and return early. InsertData
 * follows the same pattern but takes complete command text from the dictionary and runs it through
 * UpdateDB.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class RCR_DataImportUtility : BaseDao, IDao
    {

        #region IDao Members

        /// <summary>
        /// Returns null without touching the database when criteria is not a HybridDictionary;
        /// otherwise it builds one command and executes it. Branches are tested in order and the
        /// first match wins, so a new mode must be placed where no earlier condition already
        /// catches its value. If no branch matches, sqlCommand is still the empty string when it
        /// reaches ExecuteDataTable.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object criteria, out string exception)
        {

            // Assigned before any branch so that every return path, including the null return,
            // leaves a defined value; C# also requires an out parameter to be assigned before the
            // method returns.
            exception = string.Empty;
            string sqlCommand = string.Empty;
            if (criteria is HybridDictionary)
            {
                // The cast yields the same dictionary object, not a copy, so any write to
                // queryParams later in this method (see the session-date branch) is visible to the
                // caller. InsertData overwrites the same field on each of its calls.
                this.queryParams = (HybridDictionary)criteria;
                // The mode is read from the Constents.modifiedOn key, and every branch below
                // compares it by exact, case-sensitive string equality.
                string mode = ValueConverter.Str(this.queryParams[Constents.modifiedOn]);

                if (mode == Constents.Attendance)
                {
                    // Attendance has a second level keyed by Constents.modifiedBy; a sub-mode that
                    // matches neither Import nor Insert leaves sqlCommand empty.
                    string subMode = ValueConverter.Str(this.queryParams[Constents.modifiedBy]);
                    if (subMode == Constents.Import)
                    {
                        // ReferenceID goes through ValueConverter.Int, and the list under
                        // empModifiedOn has commas trimmed from its two ends only, so ",12,15,"
                        // becomes "12,15" while inner commas stay. The company id is spliced in
                        // three times.
                        sqlCommand = StringTable.jj(145738955) + ValueConverter.Int(queryParams[Constents.ReferenceID]) + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(145738617)
                               + ValueConverter.Str(queryParams[Constents.empModifiedOn]).Trim(',') + StringTable.jj(144244676) + Users.CompanyID + StringTable.jj(144244642) + Users.CompanyID + StringTable.jj(145738451);
                    }
                    else if (subMode == Constents.Insert)
                    {
                        // Runs a stored procedure with the fixed mode 'MS'; because @curDate is
                        // GETDATE(), the date comes from the database server's clock, not the web
                        // server's.
                        sqlCommand = "Exec AttendancePayrollAutoPopulateSP @mode='MS',@companyId=" + Users.CompanyID + ",@curDate=GETDATE()";
                    }
                }
                else if (mode == StringTable.jj(143154852))
                {
                    // Both dictionary values go through ValueConverter.Int before concatenation,
                    // so only their integer form reaches the SQL text.
                    sqlCommand = StringTable.jj(144244010) + ValueConverter.Int(queryParams[StringTable.jj(144244138)]) + StringTable.jj(144244158)
                           + ValueConverter.Int(queryParams[StringTable.jj(143008580)]) + StringTable.jj(144243725);
                }
                else if (mode == StringTable.jj(142710959))
                {
                    // The dictionary value passes through ValueConverter.StrDBSafe before it is
                    // placed between the surrounding text pieces.
                    sqlCommand = StringTable.jj(144240121) + Users.CompanyID + StringTable.jj(144239657) + Users.CompanyID + StringTable.jj(144239779)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(142710975)]) + StringTable.jj(143273497);
                }
                else if (mode == StringTable.jj(143029052))
                {
                    // These three branches share the same leading text and company id and differ
                    // only in the closing piece appended after it.
                    sqlCommand = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243503);
                }
                else if (mode == StringTable.jj(143027490) || mode == StringTable.jj(143027858))
                {
                    // Two distinct mode values map to this one command.
                    sqlCommand = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243680);
                }
                else if (mode == StringTable.jj(143029453))
                {
                    sqlCommand = StringTable.jj(144243880) + Users.CompanyID + StringTable.jj(144243646);
                }
                else if (mode == StringTable.jj(144243326))
                {
                    // Under this mode a command is built only for the SalaryStructure group; any
                    // other group leaves sqlCommand empty.
                    string groupName = ValueConverter.Str(queryParams[StringTable.jj(144243285)]);
                    if (groupName == EasyPay.Core.GroupName.SalaryStructure)
                    {
                        sqlCommand = StringTable.jj(144243237) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030)
                               + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144243001) + ValueConverter.Str(queryParams[StringTable.jj(144243172)]);
                    }
                }
                else if (mode == StringTable.jj(144243198))
                {
                    // tableName is the key passed to DataImportTableDefinitionStore in the generic
                    // branches, and groupName picks which family of command is built.
                    string tableName = ValueConverter.Str(queryParams[StringTable.jj(143009664)]);
                    string groupName = ValueConverter.Str(queryParams[StringTable.jj(144243285)]);

                    if (groupName == EasyPay.Core.GroupName.SalaryStructure)
                    {
                        // Reads a flag from the ASP.NET session, so this branch needs
                        // HttpContext.Current to be a live request with session state; outside a
                        // request HttpContext.Current is null and the access throws. When the flag
                        // is set, a different command is built that uses the same dictionary value
                        // twice.
                        if (ValueConverter.Bool(HttpContext.Current.Session[StringTable.jj(143009716)]))
                        {
                            sqlCommand = StringTable.jj(144243157) + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144242693)
                                   + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144242869) + Users.CompanyID
                                   + StringTable.jj(144242840) + Users.CompanyID + StringTable.jj(144230216);
                        }
                        else
                        {
                            // Same layout as the SalaryStructure command in the previous mode,
                            // differing only in the leading piece and the piece before the last
                            // value.
                            sqlCommand = StringTable.jj(144230203) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030)
                                   + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144230289) + ValueConverter.Str(queryParams[StringTable.jj(144243172)]);
                        }
                    }
                    else if (groupName == EasyPay.Core.GroupName.MonthlyValues)
                    {
                        // The last value is converted with ValueConverter.Int, unlike the string
                        // value before it.
                        sqlCommand = StringTable.jj(144230013) + Users.CompanyID + StringTable.jj(144243385) + Users.CompanyID + StringTable.jj(144243030)
                               + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144230080) + ValueConverter.Int(queryParams[StringTable.jj(143282541)]);
                    }
                    else if (groupName == EasyPay.Core.GroupName.FNFMonthlyValues)
                    {
                        // Built in two steps: the company-scoped part first, then a second part
                        // carrying the current time.
                        sqlCommand = StringTable.jj(144230106) + Users.CompanyID + StringTable.jj(144229678) + Users.CompanyID;
                        // DateTime.Now is local time on the web server, formatted with a fixed
                        // pattern, so it can differ from the database server's own clock.
                        sqlCommand = sqlCommand + StringTable.jj(144229864) + DateTime.Now.ToString(StringTable.jj(143288094)) + StringTable.jj(144335902);
                    }
                    else if (groupName == EasyPay.Core.GroupName.OtherMasters)
                    {
                        // OtherMasters splits by tableName into three named tables plus a
                        // fallback; getTableInfo(tableName).tableName supplies the table name
                        // placed in the text.
                        if (tableName == StringTable.jj(143175611))
                        {
                            // For the first table, one specific value under another key selects a
                            // command that uses the filter value directly, without the default
                            // substitution applied in the else branch.
                            if (ValueConverter.Str(queryParams[StringTable.jj(144229848)]) == StringTable.jj(144229815))
                            {
                                sqlCommand = StringTable.jj(144229766) + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144229619) + Users.CompanyID;
                            }
                            else
                            {
                                // An empty filter is replaced by a fixed default piece so the text
                                // between its parts is never blank; the same substitution repeats
                                // in the sibling branches and in the generic group branch.
                                string filter = ValueConverter.Str(queryParams[StringTable.jj(144242997)]);
                                if (filter == string.Empty)
                                {
                                    filter = StringTable.jj(143288115);
                                }
                                sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144229230)
                                       + Users.CompanyID + StringTable.jj(144229186) + filter + StringTable.jj(143290113);
                            }
                        }
                        else if (tableName == StringTable.jj(143175578))
                        {
                            string filter = ValueConverter.Str(queryParams[StringTable.jj(144242997)]);
                            if (filter == string.Empty)
                            {
                                filter = StringTable.jj(143288115);
                            }
                            // The order differs from the first table's command: here the filter
                            // comes before the company id rather than after it.
                            sqlCommand = StringTable.jj(144229155) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144229370)
                                   + filter + StringTable.jj(144228980) + Users.CompanyID;
                        }
                        else if (tableName == StringTable.jj(143175284))
                        {
                            string filter = ValueConverter.Str(queryParams[StringTable.jj(144242997)]);
                            // The stored table name has a fixed substring removed before use,
                            // unlike the sibling branch, which uses getTableInfo's name as is.
                            string sourceTable = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableName).tableName);
                            if (filter == string.Empty)
                            {
                                filter = StringTable.jj(143288115);
                            }
                            sqlCommand = StringTable.jj(144229155) + sourceTable.Replace(StringTable.jj(144228952), string.Empty) + StringTable.jj(144229370)
                                   + filter + StringTable.jj(144228980) + Users.CompanyID;
                        }
                        else
                        {
                            // The fallback for other tables uses a different dictionary key,
                            // passed through StrDBSafe, instead of the filter value.
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144228906)
                                   + Users.CompanyID + StringTable.jj(144239779) + ValueConverter.StrDBSafe(queryParams[StringTable.jj(144229038)]) + StringTable.jj(143288107);
                        }
                    }
                    else if (groupName == EasyPay.Core.GroupName.LoanTransaction)
                    {
                        // These dictionary values are concatenated as objects without
                        // ValueConverter; a missing key gives null from HybridDictionary, and C#
                        // string concatenation turns that null into an empty string.
                        sqlCommand = StringTable.jj(144228999) + queryParams[StringTable.jj(144242997)] + StringTable.jj(144228786) + queryParams[StringTable.jj(144228407)]
                               + StringTable.jj(144228365) + Users.CompanyID + StringTable.jj(144228563);
                        // A second company-scoped piece is appended to the first.
                        sqlCommand = sqlCommand + StringTable.jj(144228510) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.ReimbursementBill)
                    {
                        sqlCommand = StringTable.jj(144232226) + ValueConverter.Str(queryParams[StringTable.jj(144242997)]) + StringTable.jj(144232057)
                               + ValueConverter.Str(queryParams[StringTable.jj(144232187)]) + StringTable.jj(144232150) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.TRAININGPROGRAM)
                    {
                        // The training groups use only the company id; no dictionary values enter
                        // these commands.
                        sqlCommand = StringTable.jj(144232067) + Users.CompanyID;
                    }
                    else if (groupName == EasyPay.Core.GroupName.TRAININGPROGRAMCALENDER)
                    {
                        sqlCommand = StringTable.jj(144231541) + Users.CompanyID;
                    }
                    else
                    {
                        // Generic branch for every other group: the filter gets the default piece
                        // when empty, and the import type chooses the text between the table name
                        // and the filter.
                        string filter = ValueConverter.Str(queryParams[StringTable.jj(144242997)]);
                        if (filter == string.Empty)
                        {
                            filter = StringTable.jj(143288115);
                        }
                        string importType = ValueConverter.Str(queryParams[StringTable.jj(144231217)]);
                        if (importType == StringTable.jj(143384354))
                        {
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230479)
                                   + filter + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (importType == StringTable.jj(143199524) || importType == StringTable.jj(143025270))
                        {
                            // Two import types share one command text.
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230437)
                                   + filter + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (importType == StringTable.jj(143384445))
                        {
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230456)
                                   + filter + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else if (importType == StringTable.jj(143384404))
                        {
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(144230417)
                                   + filter + StringTable.jj(142992345) + Users.CompanyID;
                        }
                        else
                        {
                            // When the import type matches none of the named ones, the column name
                            // from the table definition is also spliced in; getTableInfo is called
                            // twice here with the same table name.
                            sqlCommand = StringTable.jj(144229557) + DataImportTableDefinitionStore.getTableInfo(tableName).tableName + StringTable.jj(143227912)
                                   + DataImportTableDefinitionStore.getTableInfo(tableName).coloumnName + StringTable.jj(144234329)
                                   + filter + StringTable.jj(142992345) + Users.CompanyID;
                        }
                    }
                }
                else if (mode == StringTable.jj(144234285))
                {
                    // condition and columnName are concatenated into the text as given, and
                    // tableName decides which company scoping is applied.
                    string condition = ValueConverter.Str(queryParams[StringTable.jj(144234298)]);
                    string columnName = ValueConverter.Str(queryParams[StringTable.jj(144234261)]);
                    string tableName = ValueConverter.Str(queryParams[StringTable.jj(143009664)]);

                    if (tableName == TableName.PAYDETAILS)
                    {
                        // For PAYDETAILS the value is converted with ValueConverter.Int, and
                        // condition and columnName are not used.
                        sqlCommand = StringTable.jj(144234471) + ValueConverter.Int(queryParams[StringTable.jj(143282541)]) + StringTable.jj(144234385) + Users.CompanyID;
                    }
                    else
                    {
                        // For the two reimbursement tables with one specific column, a fixed
                        // company-scoped command runs and returns at once, skipping every check
                        // below.
                        if ((tableName == TableName.ReimbursementBill || tableName == TableName.ReimbursementOpeningBalance)
                            && columnName == StringTable.jj(143396808))
                        {
                            sqlCommand = StringTable.jj(144234107) + Users.CompanyID;
                            return this.dataTier.ExecuteDataTable(sqlCommand, out exception);
                        }

                        // For EMPLOYEE with this condition value, the column name appears twice,
                        // the second time with one substring replaced.
                        if (condition == StringTable.jj(143029526) && tableName == TableName.EMPLOYEE)
                        {
                            sqlCommand = StringTable.jj(144234146) + columnName + StringTable.jj(144234133)
                                   + columnName.Replace(StringTable.jj(143029549), StringTable.jj(143288242)) + StringTable.jj(144233728) + Users.CompanyID;
                        }
                        else
                        {
                            // EMPLOYEEREPORTING returns from inside this block, so the column
                            // checks below never apply to it.
                            if (tableName == TableName.EMPLOYEEREPORTING)
                            {
                                // All three must hold: a true flag, one specific column and a
                                // specific value under another key. Then the command is scoped by
                                // Users.CompanyGroup instead of Users.CompanyID and names the
                                // column twice.
                                if (ValueConverter.Bool(queryParams[StringTable.jj(144233974)]) && columnName == StringTable.jj(143282392)
                                    && ValueConverter.Str(queryParams[StringTable.jj(144233932)]) == StringTable.jj(143028053))
                                {
                                    sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(144233900) + columnName + StringTable.jj(143385144)
                                           + condition + StringTable.jj(144233857) + Users.CompanyGroup + StringTable.jj(143273497);
                                }
                                else
                                {
                                    sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(143385144) + condition + StringTable.jj(144229230) + Users.CompanyID;
                                }
                                return this.dataTier.ExecuteDataTable(sqlCommand, out exception);
                            }

                            // This column keeps the company scope and adds an extra closing piece.
                            if (columnName == StringTable.jj(143323806))
                            {
                                sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(143385144) + condition + StringTable.jj(144229230)
                                       + Users.CompanyID + StringTable.jj(144233491);
                                return this.dataTier.ExecuteDataTable(sqlCommand, out exception);
                            }

                            // These six columns get the command without any company id appended.
                            if (columnName == StringTable.jj(143374067) || columnName == StringTable.jj(143373659) || columnName == StringTable.jj(143373669)
                                || columnName == StringTable.jj(143373420) || columnName == StringTable.jj(143373702) || columnName == StringTable.jj(143454758))
                            {
                                sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(143385144) + condition;
                                return this.dataTier.ExecuteDataTable(sqlCommand, out exception);
                            }

                            // With no filter mode the lookup is scoped by company, and one
                            // specific filter mode drops the company scope. Any other value leaves
                            // sqlCommand empty, because every earlier branch in this block has
                            // already returned.
                            string filterMode = ValueConverter.Str(queryParams[StringTable.jj(144233705)]);
                            if (filterMode == string.Empty)
                            {
                                sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(143385144) + condition + StringTable.jj(144229230) + Users.CompanyID;
                            }
                            else if (filterMode == StringTable.jj(144233727))
                            {
                                sqlCommand = StringTable.jj(144233950) + columnName + StringTable.jj(143385144) + condition;
                            }
                        }
                    }
                }
                else if (mode == StringTable.jj(144233673))
                {
                    // criteriaValue passes through StrDBSafe, while sourceName is concatenated as
                    // given.
                    string criteriaValue = ValueConverter.StrDBSafe(queryParams[StringTable.jj(144233645)]);
                    string sourceName = ValueConverter.Str(queryParams[StringTable.jj(143032147)]);
                    sqlCommand = StringTable.jj(144233600) + sourceName + StringTable.jj(144233440) + criteriaValue + StringTable.jj(144233420)
                           + Users.CompanyID + StringTable.jj(144233407);
                }
                else if (mode == StringTable.jj(144233078))
                {
                    sqlCommand = StringTable.jj(145738021) + Users.CompanyID + StringTable.jj(144233094);
                }
                else if (mode == StringTable.jj(142710875))
                {
                    sqlCommand = StringTable.jj(144238967) + Users.CompanyID + StringTable.jj(144233112);
                }
                else if (mode == StringTable.jj(144232778))
                {
                    // This command and the one in the later no-value branch contain no dictionary
                    // values or company id.
                    sqlCommand = StringTable.jj(144232749);
                }
                else if (mode == StringTable.jj(144232911) || mode == StringTable.jj(144232866))
                {
                    // These two modes take the whole command text from the dictionary and run it
                    // unchanged at the end of the method.
                    sqlCommand = ValueConverter.Str(queryParams[StringTable.jj(143282900)]);
                }
                else if (mode == StringTable.jj(143375847))
                {
                    sqlCommand = StringTable.jj(144232890) + Users.CompanyID;
                }
                else if (mode == StringTable.jj(144232566))
                {
                    sqlCommand = StringTable.jj(144232520);
                }
                else if (mode == StringTable.jj(144232459))
                {
                    sqlCommand = StringTable.jj(144232673) + Users.CompanyID;
                }
                else if (mode == StringTable.jj(143117643))
                {
                    sqlCommand = StringTable.jj(144232608) + Users.CompanyID + StringTable.jj(143005520);
                }
                else if (mode == StringTable.jj(144236400))
                {
                    sqlCommand = StringTable.jj(144236364) + Users.CompanyID;
                }
                else if (ValueConverter.Str(queryParams[StringTable.jj(143323592)]) == StringTable.jj(144236299))
                {
                    // From here the chain tests a different dictionary key instead of mode, so
                    // these branches are reached only when mode matched none of the values above.
                    sqlCommand = StringTable.jj(144236518) + ValueConverter.Str(queryParams[StringTable.jj(144236488)]) + StringTable.jj(144236454)
                           + ValueConverter.Str(queryParams[StringTable.jj(144235992)]) + StringTable.jj(144242329) + Users.CompanyID;
                }
                else if (ValueConverter.Str(queryParams[StringTable.jj(143323592)]) == StringTable.jj(144235947))
                {
                    // The session flag decides whether the date value becomes part of the command
                    // text.
                    bool sessionFlag = ValueConverter.Bool(HttpContext.Current.Session[StringTable.jj(143009702)]);
                    // Writes a converted date back under another key; because queryParams is the
                    // caller's dictionary, the caller sees this entry after the call. The commands
                    // below read the original string value, not this converted one.
                    queryParams[StringTable.jj(143566458)] = ValueConverter.Date(queryParams[StringTable.jj(144243172)]);
                    if (!sessionFlag)
                    {
                        // Without the session flag no date is included, and the same dictionary
                        // value appears twice.
                        sqlCommand = StringTable.jj(144235913) + ValueConverter.Str(queryParams[StringTable.jj(144236488)]) + StringTable.jj(144235929)
                               + ValueConverter.Str(queryParams[StringTable.jj(144235992)]) + StringTable.jj(144235752)
                               + ValueConverter.Str(queryParams[StringTable.jj(144235992)]) + StringTable.jj(144235310)
                               + Users.CompanyID + StringTable.jj(144235295) + Users.CompanyID;
                    }
                    else
                    {
                        // With the flag set, the date is spliced in as its original string form.
                        sqlCommand = StringTable.jj(144235913) + ValueConverter.Str(queryParams[StringTable.jj(144236488)]) + StringTable.jj(144235929)
                               + ValueConverter.Str(queryParams[StringTable.jj(144235992)]) + StringTable.jj(144235752)
                               + ValueConverter.Str(queryParams[StringTable.jj(144235992)]) + StringTable.jj(144235438)
                               + ValueConverter.Str(queryParams[StringTable.jj(144243172)]) + StringTable.jj(144235403)
                               + Users.CompanyID + StringTable.jj(144235295) + Users.CompanyID;
                    }
                }
                else if (mode == StringTable.jj(143052384))
                {
                    sqlCommand = StringTable.jj(144235129) + Users.CompanyID;
                }
                else if (mode == StringTable.jj(144235204))
                {
                    // Each of the last four modes passes its dictionary values through StrDBSafe;
                    // the third and fourth combine the two values that the first and second use
                    // separately.
                    sqlCommand = StringTable.jj(144235223) + Users.CompanyID + StringTable.jj(144235158)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(143380035)]) + StringTable.jj(143288107);
                }
                else if (mode == StringTable.jj(144234858))
                {
                    sqlCommand = StringTable.jj(144234816) + Users.CompanyID + StringTable.jj(144234757)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                }
                else if (mode == StringTable.jj(144234988))
                {
                    sqlCommand = StringTable.jj(144234945) + Users.CompanyID + StringTable.jj(144234539)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(143380035)]) + StringTable.jj(144234757)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                }
                else if (mode == StringTable.jj(144234508))
                {
                    sqlCommand = StringTable.jj(144234523) + Users.CompanyID + StringTable.jj(144235158)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(143380035)]) + StringTable.jj(144222040)
                           + ValueConverter.StrDBSafe(queryParams[StringTable.jj(144234780)]) + StringTable.jj(143288107);
                }
                // Single exit for every branch that did not return early; the table and the
                // exception text come straight from dataTier.ExecuteDataTable.
                return this.dataTier.ExecuteDataTable(sqlCommand, out exception);
            }
            // Reached when criteria is not a HybridDictionary, including null, since the is test
            // is false for null.
            return null;
        }

        /// <summary>
        /// Runs command text supplied by the caller for three modes and returns the changed-row
        /// count from UpdateDB. It returns 0 without touching the database for non-dictionary
        /// criteria or any other mode, the same value a command that changed no rows would give.
        /// </summary>
        int IDao.InsertData(object criteria, out string exception)
        {

            exception = string.Empty;
            string sqlCommand = string.Empty;
            int rowChanged = 0;
            if (criteria is HybridDictionary)
            {
                this.queryParams = (HybridDictionary)criteria;
                // The three modes are tested with separate reads of the same key and run identical
                // bodies; the command comes entirely from the QuerytoExecute entry.
                if (ValueConverter.Str(this.queryParams[Constents.modifiedOn]) == Constents.OptimizeTables)
                {
                    sqlCommand = ValueConverter.Str(this.queryParams[Constents.QuerytoExecute]);                    
                    // The count is whatever UpdateDB reports, and exception carries its error
                    // text.
                    rowChanged = this.dataTier.UpdateDB(sqlCommand, out exception);
                    return rowChanged;
                }

                else if (ValueConverter.Str(this.queryParams[Constents.modifiedOn]) == Constents.UpdateTables)
                {
                    sqlCommand = ValueConverter.Str(this.queryParams[Constents.QuerytoExecute]);

                    rowChanged = this.dataTier.UpdateDB(sqlCommand, out exception);
                    return rowChanged;
                }

                else if (ValueConverter.Str(this.queryParams[Constents.modifiedOn]) == Constents.MigrationTools)
                {
                    sqlCommand = ValueConverter.Str(this.queryParams[Constents.QuerytoExecute]);

                    rowChanged = this.dataTier.UpdateDB(sqlCommand, out exception);
                    return rowChanged;
                }
            }
            return 0;
        }


        #endregion
    }
}
