/*
 * Builds SQL text for appraisal rater-group rows from a HybridDictionary of request values and
 * runs it through a single MSDataTier instance. Each operation picks a statement by the string
 * stored under "flag". It splices dictionary values and Users.CompanyID into that statement, then
 * hands the finished text to ExecuteDataTable, ExecuteDataSet, GetExecuteScalar, UpdateDB or
 * checkloginexist. Dictionary text goes through EscapeSql before splicing, while numeric entries
 * go through ValueConverter.Int or DBInt. Deletes set IsDeleted=1 rather than removing rows. The
 * only state kept between calls is the objSql field, so no call order is required.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;              //Provide classes to work with SQLServer
using System.Web;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so SelectData, SelectDataSet, InsertData, UpdateData, DeleteData
    /// and CheckRecordExist can be reached only through an IDao-typed reference, not through a
    /// PMS_AppraisalRaterGroup variable.
    /// </summary>
    public class PMS_AppraisalRaterGroup : BaseDao, IDao
    {

        /// <summary>
        /// Data-tier object created once per DAO instance and reused by all six operations. Each
        /// call passes it one complete SQL string and forwards the method's own errorMsg out
        /// parameter, so error text from the data tier reaches the caller unchanged.
        /// </summary>
        private DAL.MSDataTier objSql = new DAL.MSDataTier();

        public PMS_AppraisalRaterGroup()
        {
        }

        /// <summary>
        /// Doubles every single quote, so a value placed between quotes in the SQL stays one
        /// literal: it's becomes it''s. A null input is returned as null, and C# string
        /// concatenation turns a null into empty text, so a missing entry adds nothing to the
        /// statement.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region IDao Members

        /// <summary>
        /// Turns one "flag" value into one query and returns its rows. Only the first branch
        /// compares against a plain literal; the others compare against strings resolved from
        /// StringTable, so a new branch must match the exact text callers put under "flag".
        /// </summary>
        DataTable IDao.SelectData(object objSpecInfo, out string errorMsg)
        {
            string strWhere = string.Empty;
            // An out parameter has to be assigned on every path before the method returns,
            // including the null return below, so it is cleared up front.
            errorMsg = string.Empty;
            if (objSpecInfo is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;
                // The comparison is ordinal and case-sensitive, so "dropdownlist" falls through to
                // the later branches. This branch needs no caller values beyond the company id.
                if (ValueConverter.Str(objSearchInfo["flag"]) == "DropDownList")
                {
                    strWhere = StringTable.ResolveString(143947142) + Users.CompanyID;
                }else
                    if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003698))
                    {
                        // setID is converted with ValueConverter.Int before it is concatenated, so
                        // the statement receives a number's text rather than the caller's raw
                        // string.
                        strWhere = StringTable.ResolveString(143945827) + ValueConverter.Int(objSearchInfo["setID"]) + StringTable.ResolveString(144003657) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == "GetGroupInfo")
                    {
                        // Same shape as the branch above, but keyed by the GroupID entry: resolved
                        // prefix, numeric id, resolved joiner, then the company id.
                        strWhere = StringTable.ResolveString(144003601) + ValueConverter.Int(objSearchInfo["GroupID"]) + StringTable.ResolveString(144003657) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003439))
                    {
                        // RaterGroup is the only free-text value in SelectData, so it is the only
                        // one passed through EscapeSql before splicing.
                        strWhere = StringTable.ResolveString(144003405) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"])) + StringTable.ResolveString(143307410) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003329))
                    {
                        // Two numeric entries are spliced here, and their dictionary keys also
                        // come from StringTable. A caller must therefore store values under those
                        // exact resolved key strings.
                        strWhere = StringTable.ResolveString(144003553) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)]) + StringTable.ResolveString(144003183)
                        + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)]) + StringTable.ResolveString(143259089) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003142))
                    {
                        // One numeric key plus the company id. The closing piece between them,
                        // resolved from 143310428, is the same joiner that DeleteData and
                        // CheckRecordExist use before the company id.
                        strWhere = StringTable.ResolveString(144003163) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003272))
                    {
                        // Like the two-value branch above but with different resolved pieces and
                        // keys, so the two branches cannot share one template.
                        strWhere = StringTable.ResolveString(144003243) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144006979)]) + StringTable.ResolveString(144007005)
                        + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143385592)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144006967))
                    {
                        // Takes no caller values; the result depends only on the resolved text and
                        // Users.CompanyID.
                        strWhere = StringTable.ResolveString(144006926) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(143948291))
                    {
                        // Also takes no caller values; it differs from the branch above only in
                        // the resolved prefix.
                        strWhere = StringTable.ResolveString(144007054) + Users.CompanyID;
                    }
                       
                // Whatever strWhere holds after the branch chain is executed as it stands, and the
                // resulting table is returned to the caller together with any error text.
                return objSql.ExecuteDataTable(strWhere, out errorMsg);

            }
            else
            {
                // Input that is not a HybridDictionary gives the caller null rather than an empty
                // table, and errorMsg stays empty, so callers must check the return value itself.
                return null;
            }
        }

        /// <summary>
        /// Builds one multi-statement batch so that a single round trip fills a DataSet, instead of
        /// calling SelectData several times.
        /// </summary>
        DataSet IDao.SelectDataSet(object objSpecInfo, out string errorMsg)
        {
            string strWhere = string.Empty;
            // Cleared first so the out parameter is assigned even on the null-return path.
            errorMsg = string.Empty;

            if (objSpecInfo is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;
                // Only one flag value builds a batch here; it is the same resolved string that
                // SelectData uses for its RaterGroup lookup.
                if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144003439))
                {
                    // Seven resolved pieces are appended in order, and each one is followed by
                    // Users.CompanyID. Every statement in the batch therefore carries the same
                    // company id, for example seven occurrences of 5 when CompanyID is 5.
                    strWhere = StringTable.ResolveString(144006692) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006863) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006517) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006424) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006528) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006186) + Users.CompanyID;
                    strWhere = strWhere + StringTable.ResolveString(144006355) + Users.CompanyID;

                }
                
                // The concatenated batch goes to the data tier as one command text.
                return objSql.ExecuteDataSet(strWhere, out errorMsg);

            }
            else
            {
                // As in SelectData, a non-HybridDictionary input yields null with errorMsg left
                // empty.
                return null;
            }
        }

        /// <summary>
        /// Handles two flags: one inserts a group and returns its identity, the other writes
        /// rater-group detail rows and returns UpdateDB's result. For any other flag, or for a
        /// non-dictionary input, the method returns 0.
        /// </summary>
        int IDao.InsertData(object objSpecInfo, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strWhere = string.Empty;
            // Default result, returned unchanged when the flag matches neither branch.
            int returnValue = 0;


            if (objSpecInfo is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;

                // First branch: creates a group record from a name, two numeric settings and the
                // company id.
                if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144005959))
                {
                    // Only the text entry under key 144006088 is escaped; the three numeric
                    // entries are converted with Int. The piece resolved from 143288297 separates
                    // the values, and 143141830 closes the statement.
                    strWhere = StringTable.ResolveString(144005980) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144013753)]) + StringTable.ResolveString(143282692)
                        + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144006088)])) + StringTable.ResolveString(143282923)
                        + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143931617)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144006104)]) + StringTable.ResolveString(143288297)
                        + Users.CompanyID + StringTable.ResolveString(143141830);
                    // Appended to the same batch so that the value SQL Server reports for
                    // @@IDENTITY, the last identity generated in this session, comes back on the
                    // same call that performed the insert.
                    strWhere += "select @@IDENTITY";
                    // The scalar from the batch is converted to int and becomes the return value,
                    // so callers receive the new group's id rather than an affected-row count.
                    returnValue = ValueConverter.Int(objSql.GetExecuteScalar(strWhere, out errorMsg));

                }
                else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(144006063))
                {
                    // Holds the text written for the reset-goal slot and is filled by the switch
                    // below.
                    string locResetGoal;
                    // The entry is compared with exactly 1: a 1 takes the caller's escaped text,
                    // while 0, 2 or a missing entry take the resolved fallback string.
                    if (ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)]) == 1)
                    {
                            locResetGoal = EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(143906235)]));
                    }
                    else
                    {
                        locResetGoal = StringTable.ResolveString(143288085);
                    }

                    // Holds the second reset-goal value, which is also filled from either caller
                    // text or the same fallback string.
                    string str = string.Empty;
                    // Trim removes only surrounding whitespace, so " true " selects caller text,
                    // while "True" or "1" selects the fallback because the comparison is
                    // case-sensitive.
                    if (ValueConverter.Str(objSearchInfo["IsResetGoal"]).Trim() == "true")
                    {
                        str = EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144319079)]));

                    }
                    else
                        str = StringTable.ResolveString(143288085);
                    // A value of 1 under this key selects one of the group-specific templates
                    // below; any other value uses the single full-column template in the else
                    // branch.
                    if (ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)]) == 1)
                    {
                        // RaterGroup is matched against the enum member's string form, so the
                        // caller must supply the exact text ValueConverter.Str produces for
                        // Enums.AppraisalRaterGroup.Manager.
                        if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Manager))
                        {
                            // The statement that opens the batch here (prefix, DBInt of one key,
                            // company id) is repeated unchanged in the Peers, Subordinates, Other
                            // and non-1 paths. A change to it must be copied to all five.
                            strWhere = StringTable.ResolveString(144006025) + ValueConverter.DBInt(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                            // The Manager template writes four numeric settings, the escaped
                            // IsResetGoal text, both reset-goal values and the company id, then
                            // two more numeric entries. It is the only per-group template that
                            // ends with the piece resolved from 143290113 after those two extra
                            // values.
                            strWhere = strWhere + StringTable.ResolveString(144005676) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"]))
                                + StringTable.ResolveString(143208239) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005600)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144594625)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331252)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331265)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143208239) + str
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143331851) + locResetGoal
                                + StringTable.ResolveString(143331851) + Users.CompanyID
                                + StringTable.ResolveString(143387862) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005618)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005581)])
                                + StringTable.ResolveString(143290113);
                            
                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Peers))
                        {

                            // Same opening statement as the Manager path.
                            strWhere = StringTable.ResolveString(144006025) + ValueConverter.DBInt(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                            // The Peers template writes two escaped text entries instead of the
                            // four numeric settings. Its pieces use 143219661 and 143334929 as
                            // quoted-text separators, unlike the numeric separator 143331851 used
                            // for integers.
                            strWhere = strWhere + StringTable.ResolveString(144005537) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"]))
                                + StringTable.ResolveString(143219661) + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144005293)]))
                                + StringTable.ResolveString(143334929) + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144005310)]))
                                + StringTable.ResolveString(143334929) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143208239) + str
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143331851) + locResetGoal
                                + StringTable.ResolveString(143331851) + Users.CompanyID
                                + StringTable.ResolveString(143551607);
                            

                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Subordinates))
                        {

                            // Same opening statement again.
                            strWhere = StringTable.ResolveString(144006025) + ValueConverter.DBInt(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                            // Subordinates write one numeric entry in place of the peer texts, and
                            // the statement closes with the same resolved piece that the Manager
                            // template uses.
                            strWhere = strWhere + StringTable.ResolveString(144005256) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"]))
                                + StringTable.ResolveString(143208239) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143992712)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143208239) + str
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143331851) + locResetGoal
                                + StringTable.ResolveString(143331851) + Users.CompanyID
                                + StringTable.ResolveString(143290113);

                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Other)
                          ||
                          ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Vendor)
                          ||
                          ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Customers)
                          )
                        {
                            // Other, Vendor and Customers are handled by one template because they
                            // carry no group-specific fields.
                            strWhere = StringTable.ResolveString(144006025) + ValueConverter.DBInt(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                            // This template writes only the group name, the reset-goal values and
                            // the company id, so no extra keys are read for these three groups.
                            strWhere = strWhere + StringTable.ResolveString(143992422) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)])
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)])
                                + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"]))
                                + StringTable.ResolveString(143219661) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143208239) + str
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143331851) + locResetGoal
                                + StringTable.ResolveString(143331851) + Users.CompanyID
                                + StringTable.ResolveString(143551607);

                        }

                    }
                    else
                    {
                        // Runs whenever the selector entry is not exactly 1, whatever the
                        // RaterGroup value is, and starts with the same opening statement as the
                        // branches above.
                        strWhere = StringTable.ResolveString(144006025) + ValueConverter.DBInt(objSearchInfo[StringTable.ResolveString(144003323)])
                            + StringTable.ResolveString(143254392) + Users.CompanyID;
                        // Writes every column at once: the four numeric settings, the IsResetGoal
                        // text, three further numeric entries, the reset-goal pair, the company id
                        // and one more numeric entry. Callers on this path must therefore supply
                        // all of those keys.
                        strWhere = strWhere + StringTable.ResolveString(143992456) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003474)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)])
                            + StringTable.ResolveString(143331858) + EscapeSql(ValueConverter.Str(objSearchInfo["RaterGroup"]))
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005600)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144594625)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331252)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331265)])
                            + StringTable.ResolveString(143204451) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                            + StringTable.ResolveString(143332080) + str
                            + StringTable.ResolveString(143387862) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005581)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991852)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991867)])
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991831)])
                            + StringTable.ResolveString(143387862) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                            + StringTable.ResolveString(143331851) + locResetGoal
                            + StringTable.ResolveString(143331851) + Users.CompanyID
                            + StringTable.ResolveString(143331851) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005618)])
                            + StringTable.ResolveString(143551607);
                    }
                    // In this branch the method's result is UpdateDB's return value, unlike the
                    // first branch, which returns an identity value.
                    returnValue = objSql.UpdateDB(strWhere, out errorMsg);
                }
                // Reaches here with 0 when the flag matched neither branch, because returnValue is
                // never reassigned in that case.
                return returnValue;

            }
            else
            {
                // A non-dictionary input is reported as 0, the same value as an unmatched flag.
                return 0;
            }
        }

        /// <summary>
        /// Mirrors InsertData's two flags, but issues update statements keyed by GroupID or another
        /// numeric id together with Users.CompanyID.
        /// </summary>
        int IDao.UpdateData(object objSpecInfo, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strWhere = string.Empty;
            int returnValue = 0;


            if (objSpecInfo is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;

                // Updates a group's name and two numeric settings; the target row is identified by
                // GroupID and the company id.
                if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(143992047))
                {
                    // Only the name text is escaped. GroupID, like the other ids, is converted
                    // with Int before it reaches the statement.
                    strWhere = StringTable.ResolveString(143992004) + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144006088)]))
                        + StringTable.ResolveString(143991999) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143931617)])
                        + StringTable.ResolveString(143991946) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144006104)])
                        + StringTable.ResolveString(143991963) + ValueConverter.Int(objSearchInfo["GroupID"])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                else if (ValueConverter.Str(objSearchInfo["flag"]) == StringTable.ResolveString(143991617))
                {
                    // Chosen exactly as in InsertData: an entry of 1 takes the caller's escaped
                    // text, and anything else takes the fallback string.
                    string locResetGoal;
                    if (ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)]) == 1)
                    {
                            locResetGoal = EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(143906235)]));
                        
                    }
                    else
                    {
                        locResetGoal = StringTable.ResolveString(143288085);
                    }

                    string str = string.Empty;
                    // Same case-sensitive, trimmed comparison as in InsertData, so "true" with
                    // spaces around it matches and "TRUE" does not.
                    if (ValueConverter.Str(objSearchInfo["IsResetGoal"]).Trim() == "true")
                    {
                        str = EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144319079)]));

                    }
                    else
                        str = StringTable.ResolveString(143288085);
                    // The same selector as in InsertData decides between the per-group templates
                    // and the full-column template.
                    if (ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143940529)]) == 1)
                    {
                        // Both the Manager template and the else branch start with the same pieces
                        // 143991587 through 143991413. A change to the shared columns has to be
                        // made in both places.
                        if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Manager))
                        {
                            // Sets the four numeric settings, the IsResetGoal text, both
                            // reset-goal values and one more numeric entry. The row is selected by
                            // the id under key 144003323 together with the company id.
                            strWhere = StringTable.ResolveString(143991587) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005600)])
                                + StringTable.ResolveString(143991799) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144594625)])
                                + StringTable.ResolveString(143991767) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331252)])
                                + StringTable.ResolveString(143991723) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331265)])
                                + StringTable.ResolveString(143991690) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143991413) + str
                                + StringTable.ResolveString(143991383) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143991349) + locResetGoal
                                + StringTable.ResolveString(143991307) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005618)])
                                + StringTable.ResolveString(143991537) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Peers))
                        {
                            // The Peers update sets the two escaped text entries and the
                            // reset-goal values. It ends with the same id and company filter as
                            // the other branches.
                            strWhere = StringTable.ResolveString(143991457) + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144005293)]))
                                + StringTable.ResolveString(143991151) + EscapeSql(ValueConverter.Str(objSearchInfo[StringTable.ResolveString(144005310)]))
                                + StringTable.ResolveString(143991105) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143991072) + str
                                + StringTable.ResolveString(143991053) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143991264) + locResetGoal
                                + StringTable.ResolveString(143991233) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Subordinates))
                        {
                            // The Subordinates update sets one numeric entry plus the reset-goal
                            // values, reusing several of the Manager template's separator pieces.
                            strWhere = StringTable.ResolveString(143991216) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143992712)])
                                + StringTable.ResolveString(143991690) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143991413) + str
                                + StringTable.ResolveString(143991383) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143991349) + locResetGoal
                                + StringTable.ResolveString(143991537) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                        }
                        else if (ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Other)
                          ||
                          ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Vendor)
                          ||
                          ValueConverter.Str(objSearchInfo["RaterGroup"]) == ValueConverter.Str(Enums.AppraisalRaterGroup.Customers)
                          )
                        {
                            // For Other, Vendor and Customers, only the reset-goal columns are
                            // updated, using the same filter pieces as the Peers branch.
                            strWhere = StringTable.ResolveString(143990848) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                                + StringTable.ResolveString(143991072) + str
                                + StringTable.ResolveString(143991053) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                                + StringTable.ResolveString(143991264) + locResetGoal
                                + StringTable.ResolveString(143991233) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID;
                        }

                    }
                    else
                    {
                        // The full-column update runs when the selector is not 1. It ends with
                        // 143310428 before the company id, where the per-group branches use
                        // 143254392.
                        strWhere = StringTable.ResolveString(143991587) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005600)])
                            + StringTable.ResolveString(143991799) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144594625)])
                            + StringTable.ResolveString(143991767) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331252)])
                            + StringTable.ResolveString(143991723) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143331265)])
                            + StringTable.ResolveString(143991690) + EscapeSql(ValueConverter.Str(objSearchInfo["IsResetGoal"]))
                            + StringTable.ResolveString(143991413) + str
                            + StringTable.ResolveString(143990807) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005581)])
                            + StringTable.ResolveString(143991032) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991852)])
                            + StringTable.ResolveString(143990946) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991867)])
                            + StringTable.ResolveString(143990928) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143991831)])
                            + StringTable.ResolveString(143991383) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143941067)])
                            + StringTable.ResolveString(143991349) + locResetGoal
                            + StringTable.ResolveString(143991307) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144005618)])
                            + StringTable.ResolveString(143991233) + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144003323)])
                            + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                }
                // Runs after both flag branches, and for any other flag, passing whatever strWhere
                // holds to UpdateDB.
                returnValue = objSql.UpdateDB(strWhere, out errorMsg);
                return returnValue;

            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Marks rows as deleted by setting IsDeleted=1. The IsDeleted=0 condition means rows that
        /// are already deleted are not touched again.
        /// </summary>
        int IDao.DeleteData(object objSpecInfo, out string errorMsg)
        {
            errorMsg = string.Empty;
            // The input is cast without a type check, so the method expects a HybridDictionary;
            // any other non-null object makes the cast throw InvalidCastException.
            System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;

            string strWhere = string.Empty;

            // The three flags are plain literals, unlike most flags in this class, so callers pass
            // "DELGROUP", "DELBYSETID" or "DELBYRATERID" exactly.
            if (ValueConverter.Str(objSearchInfo["flag"]) == "DELGROUP")
            {
                // GroupID is converted with Int and placed after an opening quote; the resolved
                // piece 143310428 follows it and leads into the company id.
                strWhere = "update dbo.PMS_AppraisalRaterGroup set IsDeleted=1 where IsDeleted=0 and GroupID='" + ValueConverter.Int(objSearchInfo["GroupID"]) + StringTable.ResolveString(143310428) + Users.CompanyID;
            }
            else if (ValueConverter.Str(objSearchInfo["flag"]) == "DELBYSETID")
            {
                // Marks every undeleted row of one set at once, because the filter is by SetID
                // rather than GroupID.
                strWhere = "update dbo.PMS_AppraisalRaterGroup set IsDeleted=1 where IsDeleted=0 and SetID='" + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(143994469)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
            }
            else if (ValueConverter.Str(objSearchInfo["flag"]) == "DELBYRATERID")
            {
                // Filters on the GroupID column, but takes the value from the entry under key
                // 144319079 rather than from "GroupID".
                strWhere = "update dbo.PMS_AppraisalRaterGroup set IsDeleted=1 where IsDeleted=0 and GroupID='" + ValueConverter.Int(objSearchInfo[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
            }
            // The result is UpdateDB's return value for the single update statement built above.
            return objSql.UpdateDB(strWhere, out errorMsg);

        }

        /// <summary>
        /// Answers whether a group id is already stored for the current company. Any flag other
        /// than "ISEXIST", or a non-dictionary input, gives false.
        /// </summary>
        bool IDao.CheckRecordExist(object objSpecInfo, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (objSpecInfo is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objSearchInfo = (System.Collections.Specialized.HybridDictionary)objSpecInfo;
                string strWhere = string.Empty;

                if (ValueConverter.Str(objSearchInfo["flag"]) == "ISEXIST")      //判断编号是否已存在
                {
                    // Selects GroupID for one id; the same joiner and company id follow as in
                    // DeleteData's filters.
                    strWhere = "select GroupID from dbo.PMS_AppraisalRaterGroup where GroupID='" + ValueConverter.Int(objSearchInfo["GroupID"]) +
                         StringTable.ResolveString(143310428) + Users.CompanyID;
                    // The boolean comes straight from checkloginexist, which receives the select
                    // text and the out errorMsg.
                    return objSql.checkloginexist(strWhere, out errorMsg);
                }
            }
            // Falls through to false both for a non-dictionary input and for a dictionary whose
            // flag is not "ISEXIST", so false alone does not show that the query ran.
            return false;
        }
        #endregion
    }
}
