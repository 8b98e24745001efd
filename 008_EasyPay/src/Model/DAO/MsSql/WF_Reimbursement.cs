/*
 * Serves as an IDao data-access object that turns a HybridDictionary of request values into SQL
 * text, runs it through one MSDataTier instance and returns a DataSet, a DataTable, an int or a
 * bool. Every IDao member casts its argument to HybridDictionary, reads the entry under
 * ResolveString(143289925) as a string and walks a chain of if blocks. The first block whose
 * resolved string matches builds its command, runs it and returns. Commands are assembled by
 * concatenating resolved fragments with values from Users (company, employee, user, group) or from
 * dictionary entries converted through ValueConverter. Many branches come in pairs: one reads the
 * session values from Users, and a twin reads the same slots from dictionary entries. Each member
 * first sets errorMessage to empty, and the dataTier call's out parameter then carries any failure
 * back; an unmatched selector or a non-HybridDictionary argument yields null, 0 or false without a
 * database call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its five members can be called only through an IDao reference
    /// and not through a WF_Reimbursement variable.
    /// </summary>
    public class WF_Reimbursement : BaseDao, IDao
    {
        /// <summary>
        /// The one MSDataTier used for every command this instance runs; it is created with the
        /// object and no member assigns it again.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        /// <summary>
        /// Does no work; the field initializer above has already created dataTier before this body
        /// runs.
        /// </summary>
        public WF_Reimbursement()
        {

        }

        #region IDao Members

        /// <summary>
        /// Returns a DataSet for the branch chosen by the selector string. Each if reads the
        /// selector again and compares it with == (an exact, case-sensitive ordinal match), and a
        /// matching branch returns at once, so later branches are not examined. A null or
        /// non-HybridDictionary obj, or a selector that no branch matches, returns null with
        /// errorMessage left empty, so callers must check for null before reading tables.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string errorMessage)
        {
            // Cleared up front so that the wrong-type and unmatched paths, which never reach
            // dataTier, still return with a defined, empty message.
            errorMessage = string.Empty;
            // The is test protects the cast below; any other argument type, null included, skips
            // every branch.
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                // Single-statement branch: the Int of ResolveString(143333753) is inserted twice
                // next to Users.CompanyID, and the resulting text is run as it stands.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146719357))
                {
                    string sql = StringTable.ResolveString(146719305) + Users.CompanyID + StringTable.ResolveString(146719407) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146719381) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Fixed query scoped by Users.CompanyID alone; no dictionary value other than the
                // selector is read.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146719016))
                {
                    string sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146718978);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146719219))
                {
                    // This branch builds one long command in strEmp piece by piece, and the order
                    // of the appends is the order of the final text, so clauses added later follow
                    // the optional fragments chosen earlier.
                    string strEmp = string.Empty;
                    string strEmpAllow1 = string.Empty;
                    string checkemp = StringTable.ResolveString(146719177) + Users.CompanyID;
                    // A scalar lookup for the current company runs first, and its result, read
                    // through ValueConverter.Bool, decides whether the ResolveString(145560324)
                    // fragments are used. This call writes errorMessage, but the final
                    // ExecuteDataSet writes it again, so the caller sees only the last call's
                    // message.
                    bool checkbool = ValueConverter.Bool(dataTier.GetExecuteScalar(checkemp, out errorMessage));
                    // strEmpAllow1 stays empty unless the key ResolveString(145560324) is present
                    // with a non-blank value and the scalar check above returned true. A non-blank
                    // value with a false check still adds nothing.
                    if (cd.Contains(StringTable.ResolveString(145560324)) && !ValueConverter.IsBlank(cd[StringTable.ResolveString(145560324)]))
                    {
                        if (checkbool == true)
                        {
                            strEmpAllow1 = StringTable.ResolveString(146718832) + ValueConverter.Str(cd[StringTable.ResolveString(145560324)]) + StringTable.ResolveString(143274813);
                        }
                    }
                    // strEmp is empty at this point, so this line starts the command with the
                    // company fragment followed by strEmpAllow1, which may be empty.
                    strEmp = strEmp + StringTable.ResolveString(145558382) + Users.CompanyID + strEmpAllow1;
                    strEmp += StringTable.ResolveString(146718814);
                    strEmp += StringTable.ResolveString(143073165);
                    strEmp += StringTable.ResolveString(146722673);
                    // A non-zero Int of ResolveString(143333753) selects a fragment that carries
                    // that value with the company id. Zero selects the company-only fragment in
                    // the else path.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) != 0)
                    {
                        strEmp += StringTable.ResolveString(146722748) + Users.CompanyID + StringTable.ResolveString(146722534) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    }
                    else
                    {
                        // Here the company id goes through ValueConverter.Int, while the other
                        // places in this branch concatenate Users.CompanyID directly.
                        strEmp += StringTable.ResolveString(146722515) + ValueConverter.Int(Users.CompanyID) + StringTable.ResolveString(146722130);
                    }
                    string strstar = string.Empty;
                    // strstar uses the same test as strEmpAllow1 (key present, value non-blank,
                    // scalar check true) but wraps the value in a different fragment pair with the
                    // company id. When the test fails it adds nothing to the clause below.
                    if (cd.Contains(StringTable.ResolveString(145560324)) && !ValueConverter.IsBlank(cd[StringTable.ResolveString(145560324)]))
                    {
                        if (checkbool == true)
                        {
                            strstar = StringTable.ResolveString(146722061) + ValueConverter.Str(cd[StringTable.ResolveString(145560324)]) + StringTable.ResolveString(146721904) + Users.CompanyID + StringTable.ResolveString(143290113);
                        }
                    }
                    // Appends the clause built on the session LoginEmployeeId and on CompanyID,
                    // which is used twice, then strstar.
                    strEmp = strEmp + StringTable.ResolveString(146721824) + Users.LoginEmployeeId + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(146721965) + Users.CompanyID + strstar;
                    // The ResolveString(143154541) filter is added only when that entry is not
                    // blank, and its value goes in through Int.
                    if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(143154541)]))
                    {
                        strEmp = strEmp + StringTable.ResolveString(146721385) + ValueConverter.Int(cd[StringTable.ResolveString(143154541)]);
                    }
                    // Both ResolveString(145569069) and ResolveString(143333753) must convert to
                    // non-zero for the combined filter. Otherwise the else path writes the company
                    // clause and still appends the 145569069 value whenever that entry is not
                    // blank. Example: 145569069 = 5 and 143333753 = 0 fail the test, so the else
                    // path runs and, because 5 is not blank, appends its fragment with 5.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(145569069)]) != 0 && ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) != 0)
                    {
                        strEmp = strEmp + StringTable.ResolveString(146721321) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]) + StringTable.ResolveString(146722534) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144530319) + Users.CompanyID;
                    }
                    else
                    {
                        strEmp = strEmp + StringTable.ResolveString(146721424) + Users.CompanyID;
                        if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(145569069)]))
                        {
                            strEmp = strEmp + StringTable.ResolveString(146721025) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]);
                        }
                        // Closing fragment for the else path only; the combined-filter path has
                        // none.
                        strEmp += StringTable.ResolveString(145570681);
                    }
                    // Two more company-scoped fragments follow in a fixed order, whatever was
                    // chosen above.
                    strEmp = strEmp + StringTable.ResolveString(146721267) + Users.CompanyID;
                    strEmp = strEmp + StringTable.ResolveString(146724645) + Users.CompanyID;
                    // This non-blank test is separate from the one inside the else above, so a
                    // non-blank ResolveString(145569069) value can be appended both there and
                    // here.
                    if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(145569069)]))
                    {
                        strEmp = strEmp + StringTable.ResolveString(143379789) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]);
                    }
                    // The closing pair reuses the company-and-employee fragment that the
                    // ResolveString(146762715) branches also start with, reads LoginEmployeeId
                    // twice, and then sends strEmp to the database in a single ExecuteDataSet
                    // call.
                    strEmp = strEmp + StringTable.ResolveString(146724755) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId;
                    strEmp = strEmp + StringTable.ResolveString(146724588) + Users.CompanyID + StringTable.ResolveString(146724163) + Users.LoginEmployeeId + StringTable.ResolveString(146724155);
                    return dataTier.ExecuteDataSet(strEmp, out errorMessage);
                }
                // This branch and the next build exactly the same dmSql text, so the two selector
                // strings return the same result.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146724242))
                {
                    // Two company-scoped fragments only; no dictionary value other than the
                    // selector is used.
                    string dmSql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146723952);
                    dmSql = dmSql + StringTable.ResolveString(146523697) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(dmSql, out errorMessage);
                }
                // Same text as the previous branch. The selector resolved from 146723883 is also
                // handled by UpdateData, where it runs a different command.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146723883))
                {
                    string dmSql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146723952);
                    dmSql = dmSql + StringTable.ResolveString(146523697) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(dmSql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146723842))
                {
                    // bySql and checkerSql are optional fragments that start empty. Each is
                    // spliced into several sub-statements below, so setting one changes every
                    // sub-statement that includes it.
                    string bySql = string.Empty;
                    string checkerSql = string.Empty;
                    // checkByRolesql wraps Users.CompanyGroup and is used only in the part added
                    // when ResolveString(146291992) is 1.
                    string checkByRolesql = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);

                    if (cd.Contains(StringTable.ResolveString(145560324)) && !ValueConverter.IsBlank(cd[StringTable.ResolveString(145560324)]))
                    {
                        // checkerSql needs the ResolveString(145560324) key present with a
                        // non-blank value. Unlike the strEmp branch, no scalar check is consulted
                        // here.
                        checkerSql = StringTable.ResolveString(146723856) + ValueConverter.Str(cd[StringTable.ResolveString(145560324)]) + StringTable.ResolveString(146721904) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    // Only an Int of exactly 1 from ResolveString(143701590) fills bySql, which is
                    // built from the string values of ResolveString(143263602) and
                    // ResolveString(143263525).
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143701590)]) == 1)
                    {
                        bySql = StringTable.ResolveString(143701539) + ValueConverter.Str(cd[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483) + ValueConverter.Str(cd[StringTable.ResolveString(143263525)]);
                    }
                    // bySql1 holds Users.CompanyID twice and serves as the shared opening of every
                    // sub-statement.
                    string bySql1 = StringTable.ResolveString(146723680) + Users.CompanyID + StringTable.ResolveString(146723748) + Users.CompanyID + StringTable.ResolveString(146723368);
                    // First sub-statement. A positive LoginEmployeeId adds an employee fragment,
                    // and zero or a negative id adds nothing. Example: LoginEmployeeId = 42
                    // inserts the 146725392 fragment followed by 42, while LoginEmployeeId = 0
                    // inserts an empty string.
                    string insertsql = StringTable.ResolveString(146723174) + bySql1 + StringTable.ResolveString(146726242) + (Users.LoginEmployeeId > 0 ? StringTable.ResolveString(146725392) + Users.LoginEmployeeId : string.Empty) + bySql + StringTable.ResolveString(146725569) + Users.CompanyID + StringTable.ResolveString(146725558) + checkerSql + StringTable.ResolveString(146725513);
                    // Second sub-statement: it uses the same test but falls back to the
                    // ResolveString(143288242) fragment instead of nothing, and here checkerSql
                    // comes before the company fragment rather than after it.
                    insertsql = insertsql + StringTable.ResolveString(146725231) + bySql1 + StringTable.ResolveString(146712397) + (Users.LoginEmployeeId > 0 ? StringTable.ResolveString(143236440) + Users.LoginEmployeeId : StringTable.ResolveString(143288242)) + bySql + checkerSql + StringTable.ResolveString(146725569) + Users.CompanyID + StringTable.ResolveString(146725513);
                    // Two further sub-statements, joined by the ResolveString(144375754) fragment,
                    // are added only when ResolveString(146291992) converts to 1. They use
                    // Users.UserID together with checkByRolesql, bySql and checkerSql.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(146291992)]) == 1)
                    {
                        insertsql = insertsql + StringTable.ResolveString(146711809) + bySql1 + StringTable.ResolveString(146711447) + checkByRolesql + StringTable.ResolveString(146714467) + Users.UserID + bySql + checkerSql + StringTable.ResolveString(146714461);
                        insertsql += StringTable.ResolveString(144375754);
                        insertsql = insertsql + StringTable.ResolveString(146714421) + bySql1 + StringTable.ResolveString(146714047) + checkByRolesql + StringTable.ResolveString(144325361) + Users.UserID + bySql + checkerSql + StringTable.ResolveString(146713231);
                    }

                    // Every sub-statement goes to the database in one ExecuteDataSet call.
                    return dataTier.ExecuteDataSet(insertsql, out errorMessage);
                }
                // Twin of the previous branch in which dictionary entries stand in for session
                // values: ResolveString(143378065) for the group, ResolveString(143285948) for the
                // company, ResolveString(143284824) for the employee and ResolveString(143327363)
                // for the user. The optional fragments follow the same rules, though several fixed
                // fragments are different ones.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146712959))
                {
                    string bySql = string.Empty;
                    string checkerSql = string.Empty;
                    string checkByRolesql = StringTable.ResolveString(142868831) + ValueConverter.Str(cd[StringTable.ResolveString(143378065)]) + StringTable.ResolveString(143273497);

                    if (cd.Contains(StringTable.ResolveString(145560324)) && !ValueConverter.IsBlank(cd[StringTable.ResolveString(145560324)]))
                    {
                        // The company slot of checkerSql is filled from the Int of
                        // ResolveString(143285948) rather than from Users.
                        checkerSql = StringTable.ResolveString(146723856) + ValueConverter.Str(cd[StringTable.ResolveString(145560324)]) + StringTable.ResolveString(146721904) + ValueConverter.Int(cd[StringTable.ResolveString(143285948)]) + StringTable.ResolveString(143290113);
                    }
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143701590)]) == 1)
                    {
                        bySql = StringTable.ResolveString(143701539) + ValueConverter.Str(cd[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483) + ValueConverter.Str(cd[StringTable.ResolveString(143263525)]);
                    }
                    // bySql1 here takes the company from ResolveString(143285948), used twice.
                    string bySql1 = StringTable.ResolveString(146723680) + ValueConverter.Int(cd[StringTable.ResolveString(143285948)]) + StringTable.ResolveString(146723748) + ValueConverter.Int(cd[StringTable.ResolveString(143285948)]) + StringTable.ResolveString(146723368);
                    // The employee fragment is added only when ResolveString(143284824) converts
                    // to a positive integer.
                    string insertsql = StringTable.ResolveString(146712915) + bySql1 + StringTable.ResolveString(146716034) + (ValueConverter.Int(cd[StringTable.ResolveString(143284824)]) > 0 ? StringTable.ResolveString(146725392) + ValueConverter.Int(cd[StringTable.ResolveString(143284824)]) : string.Empty) + bySql + StringTable.ResolveString(146725569) + ValueConverter.Int(cd[StringTable.ResolveString(143285948)]) + StringTable.ResolveString(146725558) + checkerSql + StringTable.ResolveString(146725513);
                    // When the dictionary employee is not positive, the fallback is the same
                    // ResolveString(143288242) fragment as in the session branch.
                    insertsql = insertsql + StringTable.ResolveString(146725231) + bySql1 + StringTable.ResolveString(146715300) + (ValueConverter.Int(cd[StringTable.ResolveString(143284824)]) > 0 ? StringTable.ResolveString(143236440) + ValueConverter.Int(cd[StringTable.ResolveString(143284824)]) : StringTable.ResolveString(143288242)) + bySql + checkerSql + StringTable.ResolveString(146725569) + ValueConverter.Str(cd[StringTable.ResolveString(143285948)]) + StringTable.ResolveString(146725513);
                    if (ValueConverter.Int(cd[StringTable.ResolveString(146291992)]) == 1)
                    {
                        insertsql = insertsql + StringTable.ResolveString(146711809) + bySql1 + StringTable.ResolveString(146714795) + checkByRolesql + StringTable.ResolveString(146714467) + ValueConverter.Int(cd[StringTable.ResolveString(143327363)]) + bySql + checkerSql + StringTable.ResolveString(146714461);
                        insertsql += StringTable.ResolveString(144375754);
                        insertsql = insertsql + StringTable.ResolveString(146714421) + bySql1 + StringTable.ResolveString(146718004) + checkByRolesql + StringTable.ResolveString(144325361) + ValueConverter.Int(cd[StringTable.ResolveString(143327363)]) + bySql + checkerSql + StringTable.ResolveString(146713231);
                    }

                    return dataTier.ExecuteDataSet(insertsql, out errorMessage);
                }
                // Long multi-part query scoped by the session. Users.CompanyID, LoginEmployeeId
                // and CompanyGroup are combined with the string value of ResolveString(143151382),
                // which appears three times.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143327538))
                {
                    // The opening fragment takes the ResolveString(143151382) value as a string,
                    // and the lines that follow add employee and company values in pairs.
                    string sql = StringTable.ResolveString(146717620) + Users.CompanyID + StringTable.ResolveString(146717025) + ValueConverter.Str(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(144417983);
                    sql = sql + StringTable.ResolveString(146716993) + Users.LoginEmployeeId + StringTable.ResolveString(143086542) + Users.CompanyID + StringTable.ResolveString(143387411);
                    sql = sql + StringTable.ResolveString(146717119) + Users.LoginEmployeeId + StringTable.ResolveString(146716879) + Users.CompanyID + StringTable.ResolveString(146716812);
                    sql += StringTable.ResolveString(143073165);
                    sql = sql + StringTable.ResolveString(146704195) + Users.LoginEmployeeId + StringTable.ResolveString(144647534) + Users.CompanyID + StringTable.ResolveString(146703965);
                    sql = sql + StringTable.ResolveString(146703896) + Users.LoginEmployeeId + StringTable.ResolveString(146703866) + Users.CompanyID + StringTable.ResolveString(146319255);
                    sql = sql + StringTable.ResolveString(146703476) + Users.CompanyID + StringTable.ResolveString(146703336) + ValueConverter.Str(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(143551122);
                    sql = sql + StringTable.ResolveString(146703287) + Users.CompanyID + StringTable.ResolveString(143288242);
                    // CompanyGroup is the only group value in this branch; the twin below reads it
                    // from ResolveString(143378052).
                    sql = sql + StringTable.ResolveString(146702705) + Users.CompanyID + StringTable.ResolveString(146702361) + Users.CompanyGroup + StringTable.ResolveString(143260871);
                    sql = sql + StringTable.ResolveString(146702535) + Users.CompanyID + StringTable.ResolveString(143290841);
                    sql = sql + StringTable.ResolveString(146706412) + Users.LoginEmployeeId + StringTable.ResolveString(143058449) + Users.CompanyID + StringTable.ResolveString(143290841);
                    sql = sql + StringTable.ResolveString(146706028) + Users.CompanyID + StringTable.ResolveString(146706093);
                    // The same company-and-employee closing pair as in the strEmp branch.
                    sql = sql + StringTable.ResolveString(146724755) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId;
                    // Only this session-based version ends with this extra statement, which uses
                    // ResolveString(143151382) again; the dictionary twin below stops after the
                    // previous fragment.
                    sql = sql + StringTable.ResolveString(146705755) + Users.CompanyID + StringTable.ResolveString(146705853) + Users.LoginEmployeeId + StringTable.ResolveString(146705521) + ValueConverter.Str(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(146705585);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Dictionary twin of the previous branch. ResolveString(143285492) supplies the
                // company, ResolveString(143311421) the employee and ResolveString(143378052) the
                // group, each through Int or Str. One opening fragment differs, and the final
                // extra statement is absent.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143153937))
                {
                    string sql = StringTable.ResolveString(146717620) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146717025) + ValueConverter.Str(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(144417983);
                    sql = sql + StringTable.ResolveString(146716993) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143086542) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143387411);
                    sql = sql + StringTable.ResolveString(146717119) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146716879) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146716812);
                    sql += StringTable.ResolveString(143073165);
                    sql = sql + StringTable.ResolveString(146704195) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144647534) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146703965);
                    sql = sql + StringTable.ResolveString(146703896) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146703866) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146319255);
                    // This line opens with a different fragment from its session counterpart; the
                    // rest of the line matches it.
                    sql = sql + StringTable.ResolveString(146705564) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146703336) + ValueConverter.Str(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(143551122);
                    sql = sql + StringTable.ResolveString(146703287) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143288242);
                    sql = sql + StringTable.ResolveString(146702705) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146702361) + ValueConverter.Str(cd[StringTable.ResolveString(143378052)]) + StringTable.ResolveString(143260871);
                    sql = sql + StringTable.ResolveString(146702535) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143290841);
                    sql = sql + StringTable.ResolveString(146706412) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143058449) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143290841);
                    sql = sql + StringTable.ResolveString(146706028) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146706093);
                    sql = sql + StringTable.ResolveString(146724755) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143159978) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143144538))
                {
                    string sql = StringTable.ResolveString(143228316);
                    // Starts the prefix shared by most branches below: fragment 143228316, then
                    // the company clause, here with the Int of ResolveString(143285492).
                    sql = sql + StringTable.ResolveString(143392615) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143279983);
                    // The extra clause needs the ResolveString(143362035) key to exist and its Int
                    // to be positive. A value of 0, a negative value or a missing key adds
                    // nothing, and a value of 12 appends the 143893919 fragment with 12.
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // ResolveString(143151382) and ResolveString(143388221) go in through Int here
                    // and again near the end.
                    sql = sql + StringTable.ResolveString(146704957) + ValueConverter.Int(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(146704836) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]) + StringTable.ResolveString(146333415);
                    sql += StringTable.ResolveString(146704416);
                    // The employee value goes in through Int. Zero is accepted here and also
                    // selects the alternate fragment further down.
                    sql = sql + StringTable.ResolveString(146704534) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146708078);
                    sql += StringTable.ResolveString(143073165);
                    sql += StringTable.ResolveString(146708199);
                    sql = sql + StringTable.ResolveString(146707927) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146703866) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146319255);
                    // This fragment concatenates the raw ResolveString(143151382) object without a
                    // ValueConverter call; C# concatenation turns a null entry into an empty
                    // string and any other object into its ToString text.
                    sql = sql + StringTable.ResolveString(146707605) + cd[StringTable.ResolveString(143151382)] + StringTable.ResolveString(143290841);
                    sql += StringTable.ResolveString(146706972);
                    sql = sql + StringTable.ResolveString(146706852) + ValueConverter.Str(cd[StringTable.ResolveString(143378052)]) + StringTable.ResolveString(146710384);
                    sql += StringTable.ResolveString(146710493);
                    sql += StringTable.ResolveString(146710210);
                    sql = sql + StringTable.ResolveString(146710015) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]);
                    // An employee value of zero from ResolveString(143311421) selects the fragment
                    // built on ResolveString(143329470); otherwise the company value from
                    // ResolveString(143285492) goes into a different fragment. Example: employee 0
                    // with 143329470 = 7 appends the 146709615 fragment with 7.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) == 0)
                    {
                        sql = sql + StringTable.ResolveString(146709615) + ValueConverter.Int(cd[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143116915);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(146709598) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143116915);
                    }
                    // The closing fragments use ResolveString(143388221) twice and
                    // ResolveString(143151382) once more, all through Int.
                    sql = sql + StringTable.ResolveString(146709529) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]);
                    sql = sql + StringTable.ResolveString(146709370) + ValueConverter.Int(cd[StringTable.ResolveString(143151382)]);
                    sql = sql + StringTable.ResolveString(146709495) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]) + StringTable.ResolveString(143554301);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Session version of the preceding branch. Users.CompanyID, LoginEmployeeId and
                // CompanyGroup replace the dictionary entries, and Users.UserID fills the slot
                // that the twin fills from ResolveString(143329470).
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143333696))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql = sql + StringTable.ResolveString(146704957) + ValueConverter.Int(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(146704836) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]) + StringTable.ResolveString(146333415);
                    sql += StringTable.ResolveString(146704416);
                    sql = sql + StringTable.ResolveString(146704534) + Users.LoginEmployeeId + StringTable.ResolveString(146708078);
                    sql += StringTable.ResolveString(143073165);
                    sql += StringTable.ResolveString(146708199);
                    sql = sql + StringTable.ResolveString(146707927) + Users.LoginEmployeeId + StringTable.ResolveString(146703866) + Users.CompanyID + StringTable.ResolveString(146319255);
                    // The raw-object concatenation of ResolveString(143151382) is the same as in
                    // the twin, with the same null-to-empty behaviour.
                    sql = sql + StringTable.ResolveString(146707605) + cd[StringTable.ResolveString(143151382)] + StringTable.ResolveString(143290841);
                    sql += StringTable.ResolveString(146706972);
                    sql = sql + StringTable.ResolveString(146706852) + Users.CompanyGroup + StringTable.ResolveString(146710384);
                    sql += StringTable.ResolveString(146710493);
                    sql += StringTable.ResolveString(146710210);
                    sql = sql + StringTable.ResolveString(146710015) + Users.LoginEmployeeId;
                    // When LoginEmployeeId is zero, the user id goes into the 146709615 fragment.
                    // Any other id selects a different fragment that carries Users.ModuleName and
                    // the company id, so the two branches differ here as well as in their sources.
                    if (Users.LoginEmployeeId == 0)
                    {
                        sql = sql + StringTable.ResolveString(146709615) + Users.UserID + StringTable.ResolveString(143116915);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(144403436) + Users.ModuleName + StringTable.ResolveString(146709189) + Users.CompanyID + StringTable.ResolveString(143116915);
                    }
                    sql = sql + StringTable.ResolveString(146709529) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]);
                    sql = sql + StringTable.ResolveString(146709370) + ValueConverter.Int(cd[StringTable.ResolveString(143151382)]);
                    sql = sql + StringTable.ResolveString(146709495) + ValueConverter.Int(cd[StringTable.ResolveString(143388221)]) + StringTable.ResolveString(143554301);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Shared prefix, then a middle clause whose optional condition and trailing
                // fragments both depend on the same Bool of ResolveString(143661204). True adds
                // the condition and five closing fragments, and false adds neither.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    string condition = string.Empty;
                    if (ValueConverter.Bool(cd[StringTable.ResolveString(143661204)]))
                    {
                        condition = StringTable.ResolveString(146709154);
                    }
                    sql = sql + StringTable.ResolveString(146708793) + condition + StringTable.ResolveString(146708715);
                    // An Int of exactly 1 from ResolveString(143377370) filters by the
                    // ResolveString(143333753) value. Any other value, 0 included, filters by the
                    // session employee and company.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143377370)]) == 1)
                    {
                        sql = sql + StringTable.ResolveString(146761545) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146761666);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(144496400) + Users.LoginEmployeeId + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    if (ValueConverter.Bool(cd[StringTable.ResolveString(143661204)]))
                    {
                        // The closing fragments are added only on the true path of the same flag
                        // that set condition, so condition and this tail are always present or
                        // absent together.
                        sql = sql + StringTable.ResolveString(146761648) + Users.CompanyID + StringTable.ResolveString(143681964);
                        sql += StringTable.ResolveString(146761235);
                        sql += StringTable.ResolveString(145570681);
                        sql += StringTable.ResolveString(146761072);
                        sql += StringTable.ResolveString(146761143);
                    }
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Dictionary twin of the previous branch: the company comes from
                // ResolveString(143285492) and the employee from ResolveString(143311421), and the
                // flag-dependent parts behave the same way.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146760829))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    string condition = string.Empty;
                    if (ValueConverter.Bool(cd[StringTable.ResolveString(143661204)]))
                    {
                        condition = StringTable.ResolveString(146709154);
                    }
                    sql = sql + StringTable.ResolveString(146708793) + condition + StringTable.ResolveString(146708715);
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143377370)]) == 1)
                    {
                        sql = sql + StringTable.ResolveString(146761545) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146761666);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(144496400) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143310428) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]);
                    }
                    if (ValueConverter.Bool(cd[StringTable.ResolveString(143661204)]))
                    {
                        sql = sql + StringTable.ResolveString(146761648) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143681964);
                        sql += StringTable.ResolveString(146761235);
                        sql += StringTable.ResolveString(145570681);
                        sql += StringTable.ResolveString(146761072);
                        sql += StringTable.ResolveString(146761143);
                    }
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Two filters on ResolveString(145569069) are controlled by the Bool of
                // ResolveString(146760934), and when that flag is true neither is added. When it
                // is false, the first filter is appended with no blank check and the second only
                // for a non-blank entry, so a blank entry still reaches the first through Int.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144067814))
                {
                    string sql = string.Empty;
                    sql += StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql += StringTable.ResolveString(146760785);
                    if (!ValueConverter.Bool(cd[StringTable.ResolveString(146760934)]))
                    {
                        sql = sql + StringTable.ResolveString(143379789) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]);
                    }
                    sql += StringTable.ResolveString(146760939);
                    if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(145569069)]) && !ValueConverter.Bool(cd[StringTable.ResolveString(146760934)]))
                    {
                        sql = sql + StringTable.ResolveString(143379789) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]);
                    }
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                // Here the Bool of ResolveString(146760934) also suppresses the
                // ResolveString(143154541) filter, which otherwise needs a non-blank value.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146760488))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql += StringTable.ResolveString(146760456);
                    if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(143154541)]) && !ValueConverter.Bool(cd[StringTable.ResolveString(146760934)]))
                    {
                        sql = sql + StringTable.ResolveString(146721385) + ValueConverter.Int(cd[StringTable.ResolveString(143154541)]);
                    }
                    // As in the branches above, an Int of 1 from ResolveString(143377370) filters
                    // by ResolveString(143333753). The fallback uses LoginEmployeeId alone with a
                    // different ending fragment and no company value.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143377370)]) == 1)
                    {
                        sql = sql + StringTable.ResolveString(146761545) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146761666);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(144496400) + Users.LoginEmployeeId + StringTable.ResolveString(143253111);
                    }
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146760358))
                {
                    string employees = string.Empty;
                    // employees is the session employee id as plain digits when
                    // ResolveString(146760378) converts to 0, and otherwise a fragment built
                    // around that value and the company. Example: LoginEmployeeId 15 with the
                    // entry at 0 puts the text 15 in every slot.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(146760378)]) == 0)
                    {
                        employees = Users.LoginEmployeeId.ToString();
                    }
                    else
                    {
                        employees = StringTable.ResolveString(146760334) + ValueConverter.Int(cd[StringTable.ResolveString(146760378)]) + StringTable.ResolveString(146760026) + Users.CompanyID + StringTable.ResolveString(143288242);
                    }
                    // One statement alternates company slots with the employees text, which is
                    // placed three times, so both forms of employees land in the same positions.
                    string sql = StringTable.ResolveString(146759947) + Users.CompanyID + StringTable.ResolveString(146760080) + employees + StringTable.ResolveString(146763539) + Users.CompanyID + StringTable.ResolveString(146763697) + employees + StringTable.ResolveString(146763008) + Users.CompanyID + StringTable.ResolveString(146763175) + Users.CompanyID + StringTable.ResolveString(146762853) + employees + StringTable.ResolveString(146762503) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146762715))
                {
                    // Returns two parts: the company-and-employee statement that SelectData
                    // returns alone for the same selector, followed by a second statement filtered
                    // by the Int of ResolveString(143140736).
                    string sql = StringTable.ResolveString(146724755) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId;
                    sql = sql + StringTable.ResolveString(146762667) + Users.CompanyID + StringTable.ResolveString(146724163) + Users.LoginEmployeeId + StringTable.ResolveString(146762303) + ValueConverter.Int(cd[StringTable.ResolveString(143140736)]);
                    return dataTier.ExecuteDataSet(sql, out errorMessage);
                }
            }
            // Reached for a wrong argument type or an unmatched selector, so callers get null
            // rather than an empty DataSet.
            return null;
        }
        /// <summary>
        /// Same dispatch scheme as SelectDataSet, but each branch calls ExecuteDataTable and
        /// returns one DataTable; two branches also write an extra table back into the caller's
        /// dictionary. Unmatched selectors and non-HybridDictionary arguments return null with
        /// errorMessage empty.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146762378))
                {
                    // Company-only query; nothing is read from the dictionary besides the
                    // selector.
                    string sql = StringTable.ResolveString(146762086) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146762715))
                {
                    string sql = StringTable.ResolveString(146724755) + Users.CompanyID + StringTable.ResolveString(143159978) + Users.LoginEmployeeId;
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                {
                    // Uses the same opening fragment as two SelectDataSet branches with a
                    // different ending.
                    string sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146762018);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146762006))
                {
                    // The Int of ResolveString(146765595) is inserted, followed by the company id.
                    string sql = StringTable.ResolveString(146762209) + ValueConverter.Int(cd[StringTable.ResolveString(146765595)]) + StringTable.ResolveString(146765802) + Users.CompanyID + StringTable.ResolveString(146765758);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146765408))
                {
                    // Company id, then the Int of ResolveString(143333753).
                    string sql = StringTable.ResolveString(146765381) + Users.CompanyID + StringTable.ResolveString(146765327) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146765557))
                {
                    string sql = string.Empty;
                    sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // The combined filter needs ResolveString(145569069) and
                    // ResolveString(143333753) both non-zero and the Bool of
                    // ResolveString(146760934) false. Otherwise the fallback fragment is used, and
                    // 145569069 is appended only if it is non-blank and the flag is false.
                    // Example: values 4 and 9 with the flag true take the fallback and append
                    // nothing more.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(145569069)]) != 0 && ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) != 0 && !ValueConverter.Bool(cd[StringTable.ResolveString(146760934)]))
                    {
                        sql = sql + StringTable.ResolveString(146765513) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]) + StringTable.ResolveString(146722534) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146765110);
                    }
                    else
                    {
                        sql = sql + StringTable.ResolveString(146765292);
                        if (!ValueConverter.IsBlank(cd[StringTable.ResolveString(145569069)]) && !ValueConverter.Bool(cd[StringTable.ResolveString(146760934)]))
                        {
                            sql = sql + StringTable.ResolveString(146721025) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]);
                        }
                        sql += StringTable.ResolveString(145570681);
                    }


                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146765208))
                {
                    string sql = string.Empty;

                    // A non-zero ResolveString(143333753) gets the shared prefix followed by that
                    // value.
                    if (ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) != 0)
                    {
                        sql = StringTable.ResolveString(143228316);
                        sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                        if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                        {
                            sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                        }

                        sql = sql + StringTable.ResolveString(146764906) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    }
                    else
                    {
                        // sql is still empty on this path, so the fallback fragment plus the
                        // company id forms the whole query, with no shared prefix.
                        sql = sql + StringTable.ResolveString(146764981) + ValueConverter.Int(Users.CompanyID) + StringTable.ResolveString(146722130);
                    }
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146764587))
                {
                    // Company id and the Int of ResolveString(143333753), between fixed fragments.
                    string sql = StringTable.ResolveString(146764557) + Users.CompanyID + StringTable.ResolveString(146764328) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146764316);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146393620))
                {
                    // Only the Int of ResolveString(143333753) is inserted; this code appends no
                    // company value.
                    string sql = StringTable.ResolveString(146764502) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146764136))
                {
                    // The Int of ResolveString(143333753) followed by the company id.
                    string sql = StringTable.ResolveString(146764110) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146764262))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // The main query ends with the ResolveString(143333753) value after the shared
                    // prefix.
                    sql = sql + StringTable.ResolveString(146764285) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    // dmSql combines Users.UserID, the same ResolveString(143333753) value and the
                    // company id.
                    string dmSql = StringTable.ResolveString(146767727) + Users.UserID + StringTable.ResolveString(146767783) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146767770) + Users.CompanyID;

                    // Runs dmSql first and stores its table in the caller's dictionary under
                    // ResolveString(146767406); the indexer adds the key or replaces its value.
                    // The caller reads that table from its own dictionary after the call. Both
                    // calls write errorMessage, and the value left is the one from the second
                    // call.
                    cd[StringTable.ResolveString(146767406)] = dataTier.ExecuteDataTable(dmSql, out errorMessage);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // Dictionary twin: the company comes from ResolveString(143285492) and the user
                // slot of dmSql from ResolveString(143329470). The side-table write works the same
                // way.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146767416))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql = sql + StringTable.ResolveString(146764285) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    string dmSql = StringTable.ResolveString(146767727) + ValueConverter.Int(cd[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(146767783) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146767770) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]);

                    cd[StringTable.ResolveString(146767406)] = dataTier.ExecuteDataTable(dmSql, out errorMessage);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // Opens with fragment 146767603 instead of the usual 143228316, then adds the
                // company clause and the optional positive-integer extra. The
                // ResolveString(143333753) value appears in both following fragments, the first of
                // which also carries Users.UserID.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146767589))
                {
                    string sql = StringTable.ResolveString(146767603);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql = sql + StringTable.ResolveString(146767532) + Users.UserID + StringTable.ResolveString(146767783) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146767358);
                    sql = sql + StringTable.ResolveString(146767242) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146766859);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // Dictionary twin of the previous branch, with the company from
                // ResolveString(143285492) and the user from ResolveString(143329470).
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146767082))
                {
                    string sql = StringTable.ResolveString(146767603);
                    sql = sql + StringTable.ResolveString(143392615) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql = sql + StringTable.ResolveString(146767532) + ValueConverter.Int(cd[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(146767783) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146767358);
                    sql = sql + StringTable.ResolveString(146767242) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146766859);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // The resolved 143377370 string serves here as a selector value, while other
                // branches read an entry under that same resolved key. The query uses the company
                // and user id twice, joined by the ResolveString(144375754) fragment.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377370))
                {
                    string sql = StringTable.ResolveString(146767062) + Users.CompanyID + StringTable.ResolveString(144608395) + Users.UserID + StringTable.ResolveString(146725558);
                    sql += StringTable.ResolveString(144375754);
                    sql = sql + StringTable.ResolveString(146766376) + Users.CompanyID + StringTable.ResolveString(143700091) + Users.UserID + StringTable.ResolveString(146725558);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // Shared prefix, then the ResolveString(143333753) value between two fixed
                    // fragments.
                    sql = sql + StringTable.ResolveString(146766220) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146753053);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146753187))
                {
                    // Three inputs: the Int of ResolveString(143333753), the company id and the
                    // Int of ResolveString(146752553).
                    string sql = StringTable.ResolveString(146753210) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146752977) + Users.CompanyID + StringTable.ResolveString(146752905) + ValueConverter.Int(cd[StringTable.ResolveString(146752553)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // The same selector string as a SelectDataSet branch, but this member runs a
                // shorter query on the ResolveString(145569069) value and the company.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144067814))
                {
                    string sql = StringTable.ResolveString(146752570) + ValueConverter.Int(cd[StringTable.ResolveString(145569069)]) + StringTable.ResolveString(146752379) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146752288))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // Shared prefix, then the ResolveString(143333753) value closed by the
                    // 143288242 fragment.
                    sql = sql + StringTable.ResolveString(146752319) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146752415))
                {
                    string sql = string.Empty;
                    sql = sql + StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    string POWCondItm = String.Empty;
                    // POWCondItm is filled when the ResolveString(145560324) key exists with a
                    // non-blank value. Unlike the similar SelectDataSet fragment, no scalar check
                    // is consulted first.
                    if (cd.Contains(StringTable.ResolveString(145560324)) && !ValueConverter.IsBlank(cd[StringTable.ResolveString(145560324)]))
                    {
                        POWCondItm = StringTable.ResolveString(146718832) + ValueConverter.Str(cd[StringTable.ResolveString(145560324)]) + StringTable.ResolveString(143274813);
                    }
                    // The 146761143 fragment is always appended, with POWCondItm, possibly empty,
                    // directly after it.
                    sql = sql + StringTable.ResolveString(146761143) + POWCondItm;

                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // Fixed three-fragment query that uses neither company nor dictionary values.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146752111))
                {
                    string sql = string.Empty;
                    sql = StringTable.ResolveString(146752120);
                    sql += StringTable.ResolveString(143073165);
                    sql += StringTable.ResolveString(146752190);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146751970))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    // Shared prefix plus one fixed tail.
                    sql += StringTable.ResolveString(146751998);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146751562))
                {
                    // ResolveString(146755430) is inserted twice and ResolveString(143543671)
                    // once, all through Int, with the company id between them.
                    string sql = StringTable.ResolveString(146751531) + ValueConverter.Int(cd[StringTable.ResolveString(146755430)]) + StringTable.ResolveString(146755435) + ValueConverter.Int(cd[StringTable.ResolveString(143543671)]) + StringTable.ResolveString(146755369) + Users.CompanyID + StringTable.ResolveString(146755531) + ValueConverter.Int(cd[StringTable.ResolveString(146755430)]) + StringTable.ResolveString(146755072);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                // Four branches share the 146755315 opening. Two take the company from
                // ResolveString(143285492) and two from Users.CompanyID. All use the Int of
                // ResolveString(143282841), then filter either once on the
                // ResolveString(143154677) string or twice on the ResolveString(143153355) string.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143140611))
                {
                    string sql = StringTable.ResolveString(146755315);
                    sql = sql + StringTable.ResolveString(146755283) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146754941);
                    sql = sql + StringTable.ResolveString(146754855) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146754833) + ValueConverter.Int(cd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146754987) + ValueConverter.Str(cd[StringTable.ResolveString(143154677)]) + StringTable.ResolveString(146754618);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143153422))
                {
                    string sql = StringTable.ResolveString(146755315);
                    sql = sql + StringTable.ResolveString(146755283) + Users.CompanyID + StringTable.ResolveString(146754941);
                    sql = sql + StringTable.ResolveString(146754855) + Users.CompanyID + StringTable.ResolveString(146754833) + ValueConverter.Int(cd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146754987) + ValueConverter.Str(cd[StringTable.ResolveString(143154677)]) + StringTable.ResolveString(146754618);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143153387))
                {
                    string sql = StringTable.ResolveString(146755315);
                    sql = sql + StringTable.ResolveString(146755283) + Users.CompanyID + StringTable.ResolveString(146754941);
                    // The ResolveString(143153355) string is inserted twice, on either side of the
                    // 146754368 fragment.
                    sql = sql + StringTable.ResolveString(146754855) + Users.CompanyID + StringTable.ResolveString(146754833) + ValueConverter.Int(cd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146754790) + ValueConverter.Str(cd[StringTable.ResolveString(143153355)]) + StringTable.ResolveString(146754368) + ValueConverter.Str(cd[StringTable.ResolveString(143153355)]) + StringTable.ResolveString(146754364);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143140841))
                {
                    string sql = StringTable.ResolveString(146755315);
                    sql = sql + StringTable.ResolveString(146755283) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146754941);
                    sql = sql + StringTable.ResolveString(146754855) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146754833) + ValueConverter.Int(cd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146754790) + ValueConverter.Str(cd[StringTable.ResolveString(143153355)]) + StringTable.ResolveString(146754368) + ValueConverter.Str(cd[StringTable.ResolveString(143153355)]) + StringTable.ResolveString(146754364);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146754304))
                {
                    // Session and dictionary versions of the same lookup on
                    // ResolveString(145452545), which differ only in where the company comes from.
                    string sql = StringTable.ResolveString(146754331) + Users.CompanyID + StringTable.ResolveString(146754471) + ValueConverter.Int(cd[StringTable.ResolveString(145452545)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146754439))
                {
                    string sql = StringTable.ResolveString(146754331) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(146754471) + ValueConverter.Int(cd[StringTable.ResolveString(145452545)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146754156))
                {
                    // Only the Int of ResolveString(143333753) is inserted.
                    string sql = StringTable.ResolveString(146754116) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.ExecuteDataTable(sql, out errorMessage);
                }
            }
            // Wrong argument type or unmatched selector: null, with no database call.
            return null;
        }
        /// <summary>
        /// Returns an int whose meaning depends on the branch: a scalar converted with Int, or the
        /// value UpdateDB or ParamaterizedUpdateDB reports. A wrong argument type or an unmatched
        /// selector returns 0, which callers cannot distinguish from a command that reported 0.
        /// </summary>
        int IDao.InsertData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            // i carries the result only in the parameterized and scalar branches.
            int i = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146754287))
                {
                    // These casts throw InvalidCastException if the entries hold other types. A
                    // null itemList makes the foreach throw NullReferenceException, and a null
                    // itemsplitter does the same once the inner loop reads its Length.
                    string[] itemsplitter = (string[])cd[StringTable.ResolveString(143323589)];
                    HybridDictionary itemList = (HybridDictionary)cd[StringTable.ResolveString(146754245)];

                    string dtlValues = string.Empty;
                    dtlValues += StringTable.ResolveString(146754251);
                    // Each itemList entry becomes one row fragment: the key through Int, then the
                    // value split on commas into at least twelve fields. Fields 0 to 4, 6, 9 and
                    // 11 go through Int, field 5 through Flt, fields 7 and 10 through StrDBSafe,
                    // and field 8 is concatenated as the split piece itself. Fewer than twelve
                    // fields makes GetValue throw IndexOutOfRangeException, and a comma inside a
                    // field shifts every later field.
                    foreach (DictionaryEntry item in itemList)
                    {
                        dtlValues = dtlValues + StringTable.ResolveString(146753905) + Users.CompanyID + StringTable.ResolveString(146753550) + ValueConverter.Int(item.Key) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(0)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(1)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(2)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(3)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(4)) + StringTable.ResolveString(143288297) + ValueConverter.Flt(ValueConverter.Str(item.Value).Split(',').GetValue(5)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(6)) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ValueConverter.Str(item.Value).Split(',').GetValue(7)) + StringTable.ResolveString(143282923) + ValueConverter.Str(item.Value).Split(',').GetValue(8) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(9)) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ValueConverter.Str(item.Value).Split(',').GetValue(10)) + StringTable.ResolveString(143282923) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(11)) + StringTable.ResolveString(143332002);
                    }

                    // The header fragment carries the company, the ResolveString(146757391) string
                    // and three Int values, one of them ResolveString(146390247), which also sets
                    // the loop count below.
                    string insertsql = StringTable.ResolveString(146753767) + Users.CompanyID + StringTable.ResolveString(143331858) + ValueConverter.Str(cd[StringTable.ResolveString(146757391)]) + StringTable.ResolveString(143332080) + ValueConverter.Int(cd[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(cd[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(cd[StringTable.ResolveString(146757403)]) + StringTable.ResolveString(146757611);
                    insertsql = insertsql + dtlValues;
                    // For each j from 0 to that count minus one, a fragment numbered j+1 is
                    // appended, followed by one fragment per itemsplitter element in array order.
                    // Example: a count of 2 and three elements give fragments numbered 1 and 2,
                    // each followed by three element fragments. A count of 0 or less appends none.
                    for (int j = 0; j < ValueConverter.Int(cd[StringTable.ResolveString(146390247)]); j++)
                    {
                        insertsql = insertsql + StringTable.ResolveString(146757586) + Users.CompanyID + StringTable.ResolveString(146753550) + (j + 1) + StringTable.ResolveString(146757160);
                        for (int k = 0; k < itemsplitter.Length; k++)
                        {
                            insertsql = insertsql + StringTable.ResolveString(146757145) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[k] + StringTable.ResolveString(143287719);
                        }
                    }
                    insertsql += StringTable.ResolveString(146756947);

                    // The whole batch runs in one GetExecuteScalar call, and the scalar is
                    // returned through Int.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(insertsql, out errorMessage));
                }
                // These three selectors, and the two in the next block, run the
                // ResolveString(143334080) entry through UpdateDB as finished command text. This
                // class adds nothing to it, so the caller supplies the entire statement.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143138972) || ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143141027) || ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146756916))
                {
                    return dataTier.UpdateDB(ValueConverter.Str(cd[StringTable.ResolveString(143334080)]), out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143144448) || ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143143953))
                {
                    return dataTier.UpdateDB(ValueConverter.Str(cd[StringTable.ResolveString(143334080)]), out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146756864))
                {
                    // The statement text includes the raw ResolveString(146756644) entry and the
                    // company id. ParamaterizedUpdateDB also receives name/value pairs:
                    // ResolveString(145571127) with the Int of ResolveString(143333753), and
                    // ResolveString(143869239) with Users.CompanyID.
                    string sql = StringTable.ResolveString(146756895) + cd[StringTable.ResolveString(146756644)] + StringTable.ResolveString(143142616) + Users.CompanyID;
                    i = ValueConverter.Int(dataTier.ParamaterizedUpdateDB(sql, out errorMessage, StringTable.ResolveString(145571127), ValueConverter.Int(cd[StringTable.ResolveString(143333753)]), StringTable.ResolveString(143869239), Users.CompanyID));
                    return i;
                }
                // Both scalar branches run the caller-supplied text from ResolveString(143334080)
                // and return its scalar through Int.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143151661))
                {
                    i = ValueConverter.Int(dataTier.GetExecuteScalar(ValueConverter.Str(cd[StringTable.ResolveString(143334080)]), out errorMessage));
                    return i;
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143154141))
                {
                    i = ValueConverter.Int(dataTier.GetExecuteScalar(ValueConverter.Str(cd[StringTable.ResolveString(143334080)]), out errorMessage));
                    return i;
                }
            }
            // Wrong argument type or unmatched selector: 0, with no database call.
            return 0;
        }
        /// <summary>
        /// Same dispatch as the other members. Each branch builds one batch and returns the int
        /// from UpdateDB, and unmatched selectors or other argument types return 0 without a
        /// database call.
        /// </summary>
        int IDao.UpdateData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146756663))
                {
                    // Same casts and the same failure rules as in InsertData.
                    string[] itemsplitter = (string[])cd[StringTable.ResolveString(143323589)];
                    HybridDictionary itemList = (HybridDictionary)cd[StringTable.ResolveString(146754245)];
                    // dtlValues starts with a fragment carrying the ResolveString(143333753)
                    // value. Each itemList entry is then formatted as in InsertData, except that
                    // this value is also written between the company and the key.
                    string dtlValues = StringTable.ResolveString(146756621) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290841);
                    foreach (DictionaryEntry item in itemList)
                    {
                        // Row format: company, the ResolveString(143333753) value, the key, then
                        // the twelve split fields with the same conversions and the same minimum
                        // field count as in InsertData.
                        dtlValues = dtlValues + StringTable.ResolveString(146753905) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(item.Key) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(0)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(1)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(2)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(3)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(4)) + StringTable.ResolveString(143288297) + ValueConverter.Flt(ValueConverter.Str(item.Value).Split(',').GetValue(5)) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(6)) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ValueConverter.Str(item.Value).Split(',').GetValue(7)) + StringTable.ResolveString(143282923) + ValueConverter.Str(item.Value).Split(',').GetValue(8) + StringTable.ResolveString(143288297) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(9)) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ValueConverter.Str(item.Value).Split(',').GetValue(10)) + StringTable.ResolveString(143282923) + ValueConverter.Int(ValueConverter.Str(item.Value).Split(',').GetValue(11)) + StringTable.ResolveString(143332002);
                    }
                    // dmSql repeats the header values and the ResolveString(143333753) value, then
                    // reads itemsplitter at fixed positions 0 to 8. The array needs at least nine
                    // elements or IndexOutOfRangeException is thrown, and elements after index 8
                    // are ignored, whereas InsertData loops over all elements.
                    string dmSql = StringTable.ResolveString(146756772) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146756412) + ValueConverter.Str(cd[StringTable.ResolveString(146757391)]) + StringTable.ResolveString(146375171) + ValueConverter.Int(cd[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(146375392) + ValueConverter.Int(cd[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(146756207) + ValueConverter.Int(cd[StringTable.ResolveString(146757403)]) + StringTable.ResolveString(146756218) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146375332) + ValueConverter.Int(cd[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(146756130) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146756230) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[0] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[1] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[2] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[3] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[4] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[5] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[6] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[7] + StringTable.ResolveString(146756086) + Users.CompanyID + StringTable.ResolveString(146756989) + itemsplitter[8] + StringTable.ResolveString(146378611) + ValueConverter.Int(cd[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(146755691) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146755788);
                    // The detail rows follow the header part, and the combined text goes to
                    // UpdateDB as one batch.
                    dmSql = dmSql + dtlValues;
                    return dataTier.UpdateDB(dmSql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146759428))
                {
                    // The base statement is built from eleven dictionary values, one as a string
                    // and the rest through Int, and ends with the ResolveString(143333753) value.
                    string sql = StringTable.ResolveString(146759448) + ValueConverter.Int(cd[StringTable.ResolveString(146378092)]) + StringTable.ResolveString(146378111) + ValueConverter.Str(cd[StringTable.ResolveString(146378067)]) + StringTable.ResolveString(146378024) + ValueConverter.Int(cd[StringTable.ResolveString(144005600)]) + StringTable.ResolveString(146377994) + ValueConverter.Int(cd[StringTable.ResolveString(143226034)]) + StringTable.ResolveString(146378198) + ValueConverter.Int(cd[StringTable.ResolveString(146378167)]) + StringTable.ResolveString(146378116) + ValueConverter.Int(cd[StringTable.ResolveString(146378138)]) + StringTable.ResolveString(146378228) + ValueConverter.Int(cd[StringTable.ResolveString(143225696)]) + StringTable.ResolveString(146377832) + ValueConverter.Int(cd[StringTable.ResolveString(146377815)]) + StringTable.ResolveString(146377772) + ValueConverter.Int(cd[StringTable.ResolveString(143014808)]) + StringTable.ResolveString(146377537) + ValueConverter.Int(cd[StringTable.ResolveString(143225996)]) + StringTable.ResolveString(146759562) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    // A missing entry makes this cast yield null, and the foreach then throws. An
                    // empty dictionary leaves only the base statement.
                    Dictionary<int, double> itemList = (Dictionary<int, double>)cd[StringTable.ResolveString(146759288)];
                    foreach (int key in itemList.Keys)
                    {
                        // Each key adds two statements, both using its value through Dbl, the
                        // company, ResolveString(146755430), the key and ResolveString(143385592).
                        // Example: a single pair 3 to 12.5 adds one such pair of statements with
                        // key 3 and 12.5.
                        sql = sql + StringTable.ResolveString(146759255) + ValueConverter.Dbl(itemList[key]) + StringTable.ResolveString(146759397) + Users.CompanyID + StringTable.ResolveString(146759332) + ValueConverter.Int(cd[StringTable.ResolveString(146755430)]) + StringTable.ResolveString(144320232) + key + StringTable.ResolveString(146759021) + ValueConverter.Int(cd[StringTable.ResolveString(143385592)]) + StringTable.ResolveString(143279983);
                        sql = sql + StringTable.ResolveString(146758948) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(cd[StringTable.ResolveString(146755430)]) + StringTable.ResolveString(143331851) + key + StringTable.ResolveString(143331851) + ValueConverter.Int(cd[StringTable.ResolveString(143385592)]) + StringTable.ResolveString(143212614) + ValueConverter.Dbl(itemList[key]) + StringTable.ResolveString(144417788);
                    }
                    // The base statement and every per-key pair run in one UpdateDB call.
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                // Session version: shared prefix with Users.CompanyID, then
                // ResolveString(143139519) through Int, ResolveString(143358705) through
                // StrDBSafe, LoginEmployeeId and the ResolveString(144644581) string.
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146723883))
                {
                    string sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    sql = sql + StringTable.ResolveString(146758781) + ValueConverter.Int(cd[StringTable.ResolveString(143139519)]) + StringTable.ResolveString(146758710) + ValueConverter.StrDBSafe(cd[StringTable.ResolveString(143358705)]) + StringTable.ResolveString(146758658) + Users.LoginEmployeeId + StringTable.ResolveString(146758680) + ValueConverter.Str(cd[StringTable.ResolveString(144644581)]) + StringTable.ResolveString(146758856);
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                // Dictionary twin of the previous branch: the company comes from
                // ResolveString(143285492) and the employee from ResolveString(143311421).
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146758827))
                {
                    string dmSql = StringTable.ResolveString(143228316);
                    dmSql = dmSql + StringTable.ResolveString(143392615) + ValueConverter.Int(cd[StringTable.ResolveString(143285492)]) + StringTable.ResolveString(143279983);

                    if (cd.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) > 0)
                    {
                        dmSql = dmSql + StringTable.ResolveString(143893919) + ValueConverter.Int(cd[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }
                    dmSql = dmSql + StringTable.ResolveString(146758781) + ValueConverter.Int(cd[StringTable.ResolveString(143139519)]) + StringTable.ResolveString(146758710) + ValueConverter.StrDBSafe(cd[StringTable.ResolveString(143358705)]) + StringTable.ResolveString(146758658) + ValueConverter.Int(cd[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146758680) + ValueConverter.Str(cd[StringTable.ResolveString(144644581)]) + StringTable.ResolveString(146758856);

                    return dataTier.UpdateDB(dmSql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146758800))
                {
                    // One statement: ResolveString(143151601) as a string,
                    // ResolveString(143151382) through Int, ResolveString(143151571) through Dbl,
                    // ResolveString(143387864) through StrDBSafe and the session employee,
                    // restricted by company and the Int of ResolveString(146758641).
                    string sql = StringTable.ResolveString(146758506) + ValueConverter.Str(cd[StringTable.ResolveString(143151601)]) + StringTable.ResolveString(144341307) + ValueConverter.Int(cd[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(146758436) + ValueConverter.Dbl(cd[StringTable.ResolveString(143151571)]) + StringTable.ResolveString(146758450) + ValueConverter.StrDBSafe(cd[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(146758416) + ValueConverter.Int((Users.LoginEmployeeId)) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143141211) + ValueConverter.Int(cd[StringTable.ResolveString(146758641)]) + StringTable.ResolveString(143290841);
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146758596))
                {
                    string sql = string.Empty;
                    // ResolveString(146377214) is read here as an Int and written into the
                    // statement, then read below as a Bool that chooses the tail, so the same
                    // entry must convert sensibly both ways.
                    sql = StringTable.ResolveString(146758564) + ValueConverter.Int(cd[StringTable.ResolveString(146377214)]) + StringTable.ResolveString(146758219) + ValueConverter.Int(cd[StringTable.ResolveString(146377146)]);
                    // True appends nine more entries, seven through Int and two as strings. False
                    // appends only the 146376773 fragment.
                    if (ValueConverter.Bool(cd[StringTable.ResolveString(146377214)]))
                    {
                        sql = sql + StringTable.ResolveString(146377115) + ValueConverter.Int(cd[StringTable.ResolveString(144005600)]) + StringTable.ResolveString(146377994) + ValueConverter.Int(cd[StringTable.ResolveString(143226034)]) + StringTable.ResolveString(146378228) + ValueConverter.Int(cd[StringTable.ResolveString(143225696)]) + StringTable.ResolveString(146377832) + ValueConverter.Int(cd[StringTable.ResolveString(146377815)]) + StringTable.ResolveString(146377772) + ValueConverter.Int(cd[StringTable.ResolveString(143014808)]) + StringTable.ResolveString(146377741) + ValueConverter.Int(cd[StringTable.ResolveString(145577383)]) + StringTable.ResolveString(146377955) + ValueConverter.Int(cd[StringTable.ResolveString(144359101)]) + StringTable.ResolveString(146377924) + ValueConverter.Str(cd[StringTable.ResolveString(142711312)]) + StringTable.ResolveString(146377894) + ValueConverter.Str(cd[StringTable.ResolveString(146377862)]) + StringTable.ResolveString(143288107);
                    }
                    else
                    {
                        sql += StringTable.ResolveString(146376773);
                    }
                    // On either path, the two string entries and the ResolveString(143333753)
                    // filter always follow.
                    sql += StringTable.ResolveString(146376840) + ValueConverter.Str(cd[StringTable.ResolveString(146389698)]) + StringTable.ResolveString(146376859) + ValueConverter.Str(cd[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(143288107);
                    sql = sql + StringTable.ResolveString(146758207) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143143740))
                {
                    // ResolveString(143333753) holds a comma-separated id list, and each piece,
                    // through Int, gets four statements in order. An empty string still splits
                    // into one element, which produces one set. Example: "3,8" produces eight
                    // statements, first those for 3, then those for 8.
                    string[] empids = ValueConverter.Str(cd[StringTable.ResolveString(143333753)]).Split(',');
                    string sql = string.Empty;
                    for (int i = 0; i < empids.Length; i++)
                    {
                        sql = sql + StringTable.ResolveString(146758371) + ValueConverter.Int(empids[i]) + StringTable.ResolveString(143290841);
                        // DateTime.Now is formatted with the ResolveString(143270829) format
                        // inside the loop, so ids handled later may carry a later timestamp. The
                        // statement also carries company, id, Users.UserID and the StrDBSafe text
                        // of ResolveString(143387864).
                        sql = sql + StringTable.ResolveString(146758013) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(empids[i]) + StringTable.ResolveString(143331851) + Users.UserID + StringTable.ResolveString(146757734) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146757756) + ValueConverter.StrDBSafe(cd[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(146757720);
                        sql = sql + StringTable.ResolveString(146757674) + ValueConverter.Int(empids[i]) + StringTable.ResolveString(143064134) + Users.CompanyID + StringTable.ResolveString(143290841);
                        sql = sql + StringTable.ResolveString(146757878) + Users.CompanyID + StringTable.ResolveString(146757773) + ValueConverter.Int(empids[i]) + StringTable.ResolveString(143141830);
                    }
                    // Every statement for every id goes to UpdateDB in a single call.
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
            }
            return 0;
        }
        /// <summary>
        /// Three single-statement branches that return UpdateDB's int. The first uses only the Int
        /// of ResolveString(143333753), and this code appends no company value to it. The other two
        /// append Users.CompanyID after their id.
        /// </summary>
        int IDao.DeleteData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146745199))
                {
                    string sql = StringTable.ResolveString(146745157) + ValueConverter.Int(cd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143151680))
                {
                    string sql = StringTable.ResolveString(146745109) + ValueConverter.Int(cd[StringTable.ResolveString(146745251)]) + StringTable.ResolveString(146745218) + Users.CompanyID;
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146744933))
                {
                    string sql = StringTable.ResolveString(146744902) + ValueConverter.Int(cd[StringTable.ResolveString(146744841)]) + StringTable.ResolveString(146745218) + Users.CompanyID;
                    return dataTier.UpdateDB(sql, out errorMessage);
                }
            }
            // Wrong argument type or unmatched selector: 0, with no database call.
            return 0;
        }
        /// <summary>
        /// The three branches differ only in their fragments and in which entry supplies the extra
        /// id: ResolveString(146744674), ResolveString(146744791) or ResolveString(146744344). The
        /// built text goes to checkloginexist, whose bool is returned. A wrong argument type or an
        /// unmatched selector returns false, the same value a negative check gives.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            string errString = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary cd = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142992460))
                {
                    // The base text always carries the Int of ResolveString(143014808).
                    errString = StringTable.ResolveString(146745063) + ValueConverter.Int(cd[StringTable.ResolveString(143014808)]);
                    // An exact, case-sensitive match of the ResolveString(143263518) string with
                    // ResolveString(143282086) adds the extra id. Any other value, or a missing
                    // entry, leaves it off.
                    if (ValueConverter.Str(cd[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        errString = errString + StringTable.ResolveString(146744964) + ValueConverter.Int(cd[StringTable.ResolveString(146744674)]);
                    }
                    return dataTier.checkloginexist(errString, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423709))
                {
                    errString = StringTable.ResolveString(146744700) + ValueConverter.Int(cd[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(cd[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        errString = errString + StringTable.ResolveString(146744803) + ValueConverter.Int(cd[StringTable.ResolveString(146744791)]);
                    }
                    return dataTier.checkloginexist(errString, out errorMessage);
                }
                if (ValueConverter.Str(cd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146744751))
                {
                    // Same shape as the two branches above, with its own fragments and extra-id
                    // entry.
                    errString = StringTable.ResolveString(146744719) + ValueConverter.Int(cd[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(cd[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        errString = errString + StringTable.ResolveString(146744374) + ValueConverter.Int(cd[StringTable.ResolveString(146744344)]);
                    }
                    return dataTier.checkloginexist(errString, out errorMessage);
                }
            }
            // Reached when no branch matched or obj was not a HybridDictionary.
            return false;
        }
        #endregion
    }
}
