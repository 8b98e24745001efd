/*
 * Builds SQL command text for many lookups and runs it through one MSDataTier instance, returning
 * the resulting DataTable and passing back any error text through err. The caller picks the lookup
 * with the TYPE entry of a HybridDictionary; the first branch whose value matches builds its
 * command and returns, so later branches never see that TYPE. Each command joins fixed text or
 * StringTable.jj results with values read from the dictionary through ValueConverter and with
 * session values from Users, chiefly CompanyID. When the argument is not a HybridDictionary, or no
 * branch matches TYPE, no command runs and null comes back.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Configuration;
using System.Web.Security;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class WF_LAConfig : BaseDao, IDao
    {
        #region Variables
        /// <summary>
        /// One data-tier object per DAO instance, created with the field; every branch hands its
        /// finished command to its ExecuteDataTable, and that call supplies both the table and the
        /// err value returned to the caller.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #endregion

        #region IDao Members

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IDao reference,
        /// not through a WF_LAConfig-typed variable.
        /// </summary>
        DataTable IDao.SelectData(object c, out string err)
        {
            // Set first so that err holds an empty string on the paths that return null without
            // calling the data tier.
            err = string.Empty;
            // The is test is false for null as well as for any other type, so both cases drop
            // straight to the final return null.
            if (c is HybridDictionary)
            {
                HybridDictionary whereParamCollection = (HybridDictionary)c;
                // TYPE is read and converted again in every else-if test, and C# string equality
                // is exact and case-sensitive, so only a value matching one branch's text
                // character for character selects that branch.
                if (ValueConverter.Str(whereParamCollection["TYPE"]) == "AINCATEGORIES")
                {
                    // Returns every UDF_Data row belonging to the current session's company; no
                    // dictionary value other than TYPE is used.
                    string cmdText = "SELECT * FROM UDF_Data WHERE COMP=" + Users.CompanyID;

                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "AINCATEGORIESODF")
                {
                    // Selects rows by column code alone; the COLCODE entry goes through
                    // ValueConverter.Int, so whatever integer it yields is written into the text.
                    string cmdText = "SELECT * FROM UDF_Data WHERE COLCODE=" + ValueConverter.Int(whereParamCollection["COLCODE"]);

                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "ATTRIBUTESEARCH")
                {
                    // Keeps supplier attributes for the company whose profile is one the logged-in
                    // employee belongs to with a type-0 profile, and whose cost category is an ID
                    // returned by UFN_ASSET_STRUCTURE_WITH_CASH_ID for the given code that also
                    // has an attribute row matching either that ID or its CASH_ID.
                    string cmdText = "select * from  LA_AST_SUPP_ATTRIB  where comp_code=" + Users.CompanyID + " and profile_code in (SELECT DISTINCT ProfileCode FROM USM_PROFUSER WHERE USERID=" + Users.LoginEmployeeId +
                                                                " AND PROFILECODE IN ( SELECT ID FROM USR_PROFILE WHERE TYPE=0 AND COMPID=" + Users.CompanyID +
                                                                   "))and cost_catg_code in ( SELECT * FROM UFN_ASSET_STRUCTURE_WITH_CASH_ID(" + ValueConverter.Int(whereParamCollection["COST_CATG_CODE"]) + ") CC WHERE ID IN ( SELECT CATG_CODE FROM  LA_AST_SUPP_ATTRIB AST WHERE AST.COST_CATG_CODE =CC.ID OR AST.COST_CATG_CODE =CC.CASH_ID))";
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "ASIN")
                {
                    // The text is assembled piece by piece, each piece ending in "and" so the next
                    // condition can follow; the last condition and ORDER BY close it.
                    string cmdText = string.Empty;
                    cmdText = "SELECT * FROM LA_AST_SUPP_MAIN ast";
                    cmdText += " WHERE comp_code=" + Users.CompanyID + " and";
                    // The profile filter is added only when PROFILE_CODE is present and converts
                    // to a positive number; for example PROFILE_CODE 0 or missing leaves only the
                    // company and cost-category conditions.
                    if (whereParamCollection.Contains("PROFILE_CODE") && ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) > 0)
                    {
                        cmdText += " ast.profile_code = " + ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) + " and";
                    }
                    // Rows come back ordered by SUPP_CODE.
                    cmdText += " ast.cost_catg=" + ValueConverter.Int(whereParamCollection["COST_CATG_CODE"]) + " order by SUPP_CODE;";
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "ASREGISTER")
                {
                    // Defaults to the session company, turned to text so it can be swapped for
                    // either of the overrides below.
                    string companyCode = ValueConverter.Str(Users.CompanyID);
                    // COMP_CODE wins when present and positive; PROFILE_CODE is only looked at
                    // otherwise, e.g. COMP_CODE 0 with PROFILE_CODE 7 takes the profile path with
                    // 7.
                    if (whereParamCollection.Contains("COMP_CODE") && ValueConverter.Int(whereParamCollection["COMP_CODE"]) > 0)
                    {
                        companyCode = ValueConverter.Str(whereParamCollection["COMP_CODE"]);
                    }
                    else if (whereParamCollection.Contains("PROFILE_CODE") && ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) > 0)
                    {
                        // Here the variable holds a StringTable.jj result followed by the profile
                        // number and "and" rather than a company code.
                        companyCode = StringTable.jj(142871135) + ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) + " and";
                    }
                    // The first argument is today's date from the server clock, formatted as
                    // four-digit year, month and day separated by hyphens, followed by whatever
                    // companyCode was chosen above.
                    string cmdText = "CALL PROC_GETASREGISTERASSETS('" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + companyCode;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392781))
                {
                    // Only the session company is inserted between two StringTable.jj results.
                    string cmdText = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146392741);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392725))
                {
                    // Takes one integer from the dictionary and places it after the session
                    // company.
                    string cmdText = StringTable.jj(146392431) + Users.CompanyID + StringTable.jj(146392355) + ValueConverter.Int(whereParamCollection[StringTable.jj(146392382)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392332))
                {
                    // The integer parameter comes before the company; this branch shares its
                    // closing StringTable.jj results with the next branch and differs only in its
                    // leading text and key.
                    string cmdText = StringTable.jj(146392557) + ValueConverter.Int(whereParamCollection[StringTable.jj(146392496)])
                                    + StringTable.jj(146469769) + Users.CompanyID + StringTable.jj(143288242);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392469))
                {
                    string cmdText = StringTable.jj(146392182) + ValueConverter.Int(whereParamCollection[StringTable.jj(146392065)])
                                    + StringTable.jj(146469769) + Users.CompanyID + StringTable.jj(143288242);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143842181))
                {
                    // These three branches share the same leading StringTable.jj result and differ
                    // only in the text after the company number.
                    string cmdText = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146392294);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392271))
                {
                    string cmdText = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146392227);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392202))
                {
                    string cmdText = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146391915);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146391844))
                {
                    // Company first, then one integer taken from the dictionary under the key used
                    // by many of the branches below.
                    string cmdText = StringTable.jj(146391870) + Users.CompanyID + StringTable.jj(146392063) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146392016))
                {
                    // listFilter is chosen before the command so it can be spliced near its end;
                    // one string value picks between two base filters.
                    string listFilter = string.Empty;
                    if (ValueConverter.Str(whereParamCollection[StringTable.jj(143307671)]) == StringTable.jj(146391979))
                    {
                        listFilter = StringTable.jj(146391993);
                        // The extra filter text is appended only on the first path, and only when
                        // the other key converts to exactly 1.
                        if (ValueConverter.Int(whereParamCollection[StringTable.jj(143385592)]) == 1)
                        {
                            listFilter += StringTable.jj(146391960);
                        }
                    }
                    else
                    {
                        listFilter = StringTable.jj(146391656);
                    }
                    // The session company and the same integer parameter are interleaved five
                    // times, so every part of the command is limited to one company and one
                    // parameter value, with listFilter inserted just before the closing text.
                    string cmdText = StringTable.jj(146391590) + Users.CompanyID
                                    + StringTable.jj(146391412) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146391383) + Users.CompanyID
                                    + StringTable.jj(143331851) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146391440) + Users.CompanyID
                                    + StringTable.jj(143331851) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146391249) + Users.CompanyID
                                    + StringTable.jj(143331851) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146394902) + Users.CompanyID
                                    + StringTable.jj(146394628) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146394855) + listFilter + StringTable.jj(143290113);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146394876))
                {
                    // Builds its command from the same StringTable.jj results as an earlier
                    // branch, so two TYPE values lead to identical text.
                    string cmdText = StringTable.jj(142936867) + Users.CompanyID + StringTable.jj(146391915);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146394839))
                {
                    // One integer parameter followed by the session company.
                    string cmdText = StringTable.jj(146394794) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146394484))
                {
                    string cmdText = String.Empty;
                    // The switch value is lower-cased before comparison, so differences in letter
                    // case do not change which path is taken.
                    if (ValueConverter.Str(whereParamCollection[StringTable.jj(146394491)]).ToLower() == StringTable.jj(144399771))
                    {
                        cmdText = StringTable.jj(146394441);
                        // This optional integer is appended whenever the key exists, with no
                        // positive check, so a present value of 0 is still written in.
                        if (whereParamCollection.Contains(StringTable.jj(146394253)))
                        {
                            cmdText = cmdText + StringTable.jj(146394262) + ValueConverter.Int(whereParamCollection[StringTable.jj(146394253)]);
                        }
                        cmdText = cmdText + StringTable.jj(144399543) + Users.CompanyID;
                    }
                    else
                    {
                        // Mirrors the path above with different leading and closing text; the
                        // optional integer is handled the same way before the company is added.
                        cmdText = StringTable.jj(146393960);
                        if (whereParamCollection.Contains(StringTable.jj(146394253)))
                        {
                            cmdText = cmdText + StringTable.jj(146394262) + ValueConverter.Int(whereParamCollection[StringTable.jj(146394253)]);
                        }
                        cmdText = cmdText + StringTable.jj(144399253) + Users.CompanyID;
                    }
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146393620))
                {
                    // Uses only the integer parameter; no session value is added.
                    string cmdText = StringTable.jj(146393837) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143377370))
                {
                    // Uses the session UserID twice rather than the company.
                    string cmdText = StringTable.jj(146393769) + Users.UserID + StringTable.jj(146393543) + Users.UserID + StringTable.jj(143141830);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143116073))
                {
                    // Two halves are built and joined; each inserts the same integer parameter and
                    // the session company, and the second half adds the closing text.
                    string cmdText = StringTable.jj(146393213) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146396465) + Users.CompanyID;
                    cmdText = cmdText + StringTable.jj(146396650) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146396050) + Users.CompanyID + StringTable.jj(145455938);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143333720))
                {
                    // Unlike most branches this value is inserted as text through
                    // ValueConverter.Str, and the same value appears in both halves of the
                    // command.
                    string cmdText = StringTable.jj(146395658) + ValueConverter.Str(whereParamCollection[StringTable.jj(143333680)]) + StringTable.jj(143290360);
                    cmdText = cmdText + StringTable.jj(146399189) + ValueConverter.Str(whereParamCollection[StringTable.jj(143333680)]) + StringTable.jj(143332002);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143386225))
                {
                    // Each of the two halves repeats the session company four times and the
                    // integer parameter once; they differ only in the StringTable.jj results
                    // around those values.
                    string cmdText = StringTable.jj(146398361) + Users.CompanyID
                                    + StringTable.jj(146397701) + Users.CompanyID
                                    + StringTable.jj(146397624) + Users.CompanyID
                                    + StringTable.jj(146397196) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146384670) + Users.CompanyID;
                    cmdText = cmdText + StringTable.jj(146384891) + Users.CompanyID
                                    + StringTable.jj(146384225) + Users.CompanyID
                                    + StringTable.jj(146397624) + Users.CompanyID
                                    + StringTable.jj(146383890) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146384670) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146383644))
                {
                    // Starts empty; a flag value of 1 or 0 picks how it is filled, and any other
                    // flag value leaves it empty when it reaches the data tier.
                    string cmdText = string.Empty;
                    if (ValueConverter.Int(whereParamCollection[StringTable.jj(146291992)]) == 1)
                    {
                        // The first path joins three parts around the session company and UserID
                        // twice, with a fixed StringTable.jj result between the two parts.
                        cmdText = cmdText + StringTable.jj(146383848) + Users.CompanyID + StringTable.jj(144608395) + Users.UserID + StringTable.jj(146383126);
                        cmdText += StringTable.jj(144375754);
                        cmdText = cmdText + StringTable.jj(146383347) + Users.CompanyID + StringTable.jj(143700091) + Users.UserID + StringTable.jj(146383126);
                    }
                    else if (ValueConverter.Int(whereParamCollection[StringTable.jj(146291992)]) == 0)
                    {
                        // With flag 0, a second string value picks the command; one value builds a
                        // query around the login employee and company, three others share a query
                        // that also inserts that string value itself.
                        if (ValueConverter.Str(whereParamCollection[StringTable.jj(143323589)]) == StringTable.jj(143214882))
                        {
                            cmdText = cmdText + StringTable.jj(146386699) + Users.LoginEmployeeId + StringTable.jj(142918256) + Users.CompanyID + StringTable.jj(143290841);
                        }
                        else if (ValueConverter.Str(whereParamCollection[StringTable.jj(143323589)]) == StringTable.jj(143389321)
                                 || ValueConverter.Str(whereParamCollection[StringTable.jj(143323589)]) == StringTable.jj(143384769)
                                 || ValueConverter.Str(whereParamCollection[StringTable.jj(143323589)]) == StringTable.jj(143184715))
                        {
                            // Assigned rather than appended, so this path starts from fresh text;
                            // the string value that matched is written into the second part.
                            cmdText = StringTable.jj(146386616) + Users.LoginEmployeeId + StringTable.jj(142918256) + Users.CompanyID + StringTable.jj(146386141);
                            cmdText = cmdText + StringTable.jj(146386105) + ValueConverter.Str(whereParamCollection[StringTable.jj(143323589)]) + StringTable.jj(143273497);
                        }
                    }
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143385405))
                {
                    // The condition defaults to a StringTable.jj result and is replaced in order:
                    // a true boolean flag uses an integer from the dictionary, else a present
                    // COMP_CODE is used even if it is 0, else the session company.
                    string condition = StringTable.jj(143288186);
                    if (ValueConverter.Bool(whereParamCollection[StringTable.jj(143385548)]))
                    {
                        condition = StringTable.jj(143290352) + ValueConverter.Int(whereParamCollection[StringTable.jj(143285492)]) + StringTable.jj(143551607);
                    }
                    else if (whereParamCollection.Contains("COMP_CODE"))
                    {
                        condition = StringTable.jj(146296260) + ValueConverter.Int(whereParamCollection["COMP_CODE"]) + StringTable.jj(143551607);
                    }
                    else
                    {
                        condition = StringTable.jj(143290352) + Users.CompanyID + " and";
                    }
                    string cmdText = StringTable.jj(146386065);
                    cmdText += StringTable.jj(146385668);
                    // The integer parameter and the chosen condition are inserted here; the same
                    // parameter appears again in each of the three blocks that follow.
                    cmdText = cmdText + StringTable.jj(146385693) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)])
                                    + StringTable.jj(146385823) + condition + StringTable.jj(143290360);
                    cmdText = cmdText + StringTable.jj(146385523) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]) + StringTable.jj(143545537);
                    // The same boolean key is tested three times below, each time choosing between
                    // two closing fragments for one block, so all three blocks follow the same
                    // choice.
                    if (ValueConverter.Bool(whereParamCollection[StringTable.jj(143385373)]))
                    {
                        cmdText += StringTable.jj(146385592);
                    }
                    else
                    {
                        cmdText += StringTable.jj(146385267);
                    }
                    // This block uses the numeric value minus one while the next two blocks use it
                    // as given; for a value of 5, the first block gets 4 and the others get 5.
                    cmdText = cmdText + StringTable.jj(146385174) + (ValueConverter.Int(whereParamCollection[StringTable.jj(143385592)]) - 1) + " and";
                    cmdText += StringTable.jj(146385400);
                    cmdText = cmdText + StringTable.jj(146385287) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]) + StringTable.jj(143545537);
                    if (ValueConverter.Bool(whereParamCollection[StringTable.jj(143385373)]))
                    {
                        cmdText += StringTable.jj(146385592);
                    }
                    else
                    {
                        cmdText += StringTable.jj(146385267);
                    }
                    cmdText = cmdText + StringTable.jj(146385174) + ValueConverter.Int(whereParamCollection[StringTable.jj(143385592)]) + " and";
                    cmdText += StringTable.jj(146385131);
                    cmdText = cmdText + StringTable.jj(146385287) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]) + StringTable.jj(143545537);
                    if (ValueConverter.Bool(whereParamCollection[StringTable.jj(143385373)]))
                    {
                        cmdText += StringTable.jj(146385070);
                    }
                    else
                    {
                        cmdText += StringTable.jj(146385046);
                    }
                    cmdText = cmdText + StringTable.jj(146385174) + ValueConverter.Int(whereParamCollection[StringTable.jj(143385592)]) + " and";
                    // Two fixed StringTable.jj results finish the command after the third block.
                    cmdText += StringTable.jj(146388803);
                    cmdText += StringTable.jj(146388917);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146360633))
                {
                    // Today's date in year-month-day form and the session company are the only
                    // values inserted.
                    string cmdText = StringTable.jj(146388548) + System.DateTime.Now.ToString("yyyy-MM-dd") + StringTable.jj(146388640) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146360510))
                {
                    // Two integer parameters from the dictionary, then the session company.
                    string cmdText = StringTable.jj(146364156) + ValueConverter.Int(whereParamCollection[StringTable.jj(146364370)])
                                    + StringTable.jj(146364334) + ValueConverter.Int(whereParamCollection[StringTable.jj(143384806)])
                                    + StringTable.jj(146363849) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143385061))
                {
                    // Uses only the integer parameter, with no company value.
                    string cmdText = StringTable.jj(146350828) + ValueConverter.Int(whereParamCollection[StringTable.jj(143333753)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146388304))
                {
                    // Shares its opening with the ASIN branch, but has no cost-category condition
                    // and ends with a fixed StringTable.jj result.
                    string str = "SELECT * FROM LA_AST_SUPP_MAIN ast";
                    str += " WHERE comp_code=" + Users.CompanyID + " and";
                    // At most one filter is added: the key checked first wins when present and
                    // positive, and PROFILE_CODE is used only otherwise.
                    if (whereParamCollection.Contains(StringTable.jj(146388287)) && ValueConverter.Int(whereParamCollection[StringTable.jj(146388287)]) > 0)
                    {
                        str += StringTable.jj(143883204) + ValueConverter.Int(whereParamCollection[StringTable.jj(146388287)]) + " and";
                    }
                    else if (whereParamCollection.Contains("PROFILE_CODE") && ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) > 0)
                    {
                        str += " ast.profile_code = " + ValueConverter.Int(whereParamCollection["PROFILE_CODE"]) + " and";
                    }
                    str += StringTable.jj(146388237);
                    return dataTier.ExecuteDataTable(str, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146387823))
                {
                    // Two integer parameters followed by the session company.
                    string cmdText = StringTable.jj(146387781) + ValueConverter.Int(whereParamCollection[StringTable.jj(143282841)])
                                    + StringTable.jj(146387583) + ValueConverter.Int(whereParamCollection[StringTable.jj(143366234)])
                                    + StringTable.jj(146387483) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "COST_CATG")
                {
                    // Defaults to the session company; a positive COMP_CODE replaces it, while 0
                    // or a missing key keeps the default.
                    int compid = Users.CompanyID;
                    if (whereParamCollection.Contains("COMP_CODE") && ValueConverter.Int(whereParamCollection["COMP_CODE"]) > 0)
                    {
                        compid = ValueConverter.Int(whereParamCollection["COMP_CODE"]);
                    }
                    // The company condition is followed by one more integer parameter taken from
                    // the dictionary.
                    string cmdText = "SELECT * FROM LA_AST_SUPP_LIST_TYPE WHERE COMP_CODE = " + compid
                                    + StringTable.jj(146387261) + ValueConverter.Int(whereParamCollection[StringTable.jj(143385001)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(146387038))
                {
                    // Uses only the session company between two StringTable.jj results.
                    string cmdText = StringTable.jj(146373152) + Users.CompanyID + StringTable.jj(146373296);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143285119))
                {
                    // Uses only the session company.
                    string cmdText = StringTable.jj(146386992) + Users.CompanyID + StringTable.jj(143545537);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == StringTable.jj(143329501))
                {
                    // Uses only one integer parameter from the dictionary.
                    string cmdText = StringTable.jj(146390805) + ValueConverter.Int(whereParamCollection[StringTable.jj(143329470)]);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
                else if (ValueConverter.Str(whereParamCollection["TYPE"]) == "SUPPDETAIL")
                {
                    // The threshold is twice the given percentage, e.g. PERCENTAGE_UPTO 7.5 gives
                    // 15, and that number is written into the command twice.
                    double val1 = ValueConverter.Dbl(whereParamCollection["PERCENTAGE_UPTO"]) * 2;
                    // Returns suppliers whose codes are not among those joined with movement rows
                    // revised between FDATE and TDate, matched against the threshold, purchase
                    // cost at least the threshold, the given cost category, another integer
                    // parameter and the session company; both dates are written as day,
                    // abbreviated month name and four-digit year.
                    string cmdText = "select * from LA_AST_SUPP_MAIN where supp_code not in("
                                    + "SELECT ast.SUPP_CODE FROM LA_AST_SUPP_MAIN ast join (select * from LA_AST_MOVEMENT where REV_DATE between '" + ValueConverter.Date(whereParamCollection["FDATE"]).ToString("dd-MMM-yyyy")
                                    + "' and '" + ValueConverter.Date(whereParamCollection["TDate"]).ToString("dd-MMM-yyyy") + StringTable.jj(146407159) + val1
                                    + " and ast.PUR_COST >= " + val1
                                    + " and ast.cost_catg =" + ValueConverter.Int(whereParamCollection["COST_CATG"])
                                    + StringTable.jj(144704169) + ValueConverter.Int(whereParamCollection[StringTable.jj(143282841)])
                                    + StringTable.jj(143142616) + Users.CompanyID
                                    + StringTable.jj(146406419);
                    return dataTier.ExecuteDataTable(cmdText, out err);
                }
            }
            // Reached when the argument is not a HybridDictionary or TYPE matched no branch; err
            // is left as the empty string set at the start.
            return null;
        }
        #endregion
    }
}
