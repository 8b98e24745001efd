/*
 * Runs Kyc reads and writes through one MSDataTier instance by building SQL text from StringTable
 * pieces and values taken from a HybridDictionary argument. Each IDao method first checks that its
 * argument is a HybridDictionary. It then compares the entry under the key resolved from 143289925
 * against fixed resolved strings to pick a statement shape, and fills in dictionary values and the
 * session values Users.CompanyID, Users.UserID and Users.CompanyGroup. Some branches send a second
 * result back to the caller by storing a DataTable in the same dictionary, so callers read the
 * dictionary after the call as well as the return value. When the flag under the key resolved from
 * 143207294 is true, the insert and update paths make several calls in a fixed order: a scalar
 * query for an integer code, then a parameterized call carrying a byte array, then the main
 * statement only when that code is positive.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Numbers enter the SQL through ValueConverter.Int and text through ValueConverter.Str or
    /// ValueConverter.StrDBSafe, and every fixed fragment comes from StringTable. A statement's
    /// shape can only be followed by tracing which resolved pieces are joined, and in what order.
    /// Two branches that use the same resolved numbers produce the same fragment.
    /// </summary>
    public class Kyc : BaseDao, IDao
    {

        /// <summary>
        /// One data tier per Kyc instance, shared by every method. A method may call it several
        /// times in a row, and each call reassigns r_StrError, so the caller gets the error text of
        /// the last call made.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public Kyc()
        {
        }

        #region IDao Members

        /// <summary>
        /// Builds one query per selector value and runs it once through ExecuteDataTable at the
        /// end. One branch also runs an earlier batch whose table goes back to the caller through
        /// the dictionary.
        /// </summary>
        DataTable IDao.SelectData(object p_HtbParam, out string r_StrError)
        {
            // Assigned first so the out parameter has a value on the path where no data tier call
            // is made.
            r_StrError = string.Empty;
            // Stays empty when the selector matches none of the six branches, and that empty text
            // is still what reaches ExecuteDataTable.
            string lStrQuery = string.Empty;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;

                // The first of six mutually exclusive selector tests. The same entry is converted
                // with ValueConverter.Str on every test.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143829146))
                {
                    // A second entry, under 144301734, chooses between the single-query form and
                    // the form that also runs a batch.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(144301734)]) == StringTable.ResolveString(143279281))
                    {
                        // Only the integer form of the entry under 143333753 is appended. For
                        // example, a stored 42 yields the fixed prefix followed by 42.
                        lStrQuery = StringTable.ResolveString(143832936) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)]);
                    }
                    else
                    {
                        // Same integer id as the branch above, with a different fixed prefix.
                        lStrQuery = StringTable.ResolveString(143832782) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)]);

                        // The batch wraps that same id between two fixed pieces and is run on its
                        // own, before the main query.
                        string lStrBatch = StringTable.ResolveString(143832306) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290113);

                        // The batch result goes back to the caller in the dictionary under
                        // 144300916, not as the return value. The error text it sets is replaced
                        // when the main query runs at the end of the method.
                        LDictParam[StringTable.ResolveString(144300916)] = dataTier.ExecuteDataTable(lStrBatch, out r_StrError);

                    }
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144300584))
                {
                    // In this branch the caller supplies the whole query text in the dictionary
                    // under 143227048, and it is used as is.
                    lStrQuery = ValueConverter.Str(LDictParam[StringTable.ResolveString(143227048)]);
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143831949))
                {
                    // Starts from the same fixed prefix and company clause that SelectDataSet uses
                    // for its listing query.
                    lStrQuery = StringTable.ResolveString(143228316);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    // The extra filter is added only when the key is present and its integer value
                    // is above zero, so an absent entry, 0 or a negative value leaves the listing
                    // unfiltered.
                    if (LDictParam.Contains(StringTable.ResolveString(143831965)) && ValueConverter.Int(LDictParam[StringTable.ResolveString(143831965)]) > 0)
                    {
                        lStrQuery = lStrQuery + StringTable.ResolveString(143831650) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143831965)]) + StringTable.ResolveString(143331888);
                    }
                    // The integer under 143254422 is embedded twice and the one under 143543671
                    // once, each between fixed fragments.
                    lStrQuery = lStrQuery + StringTable.ResolveString(143831562) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143254422)]) + StringTable.ResolveString(143831422) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143254422)]) + StringTable.ResolveString(144652535) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143543671)]) + StringTable.ResolveString(143831136);
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143831203))
                {
                    // The prefix comes from ReportConstants.GetCompanyIDSql, built from the same
                    // dictionary. The statements below are appended to it.
                    lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                    // Seven consecutive segments each embed the same integer from 143282841, so
                    // the batch runs seven statements for one id.
                    lStrQuery = lStrQuery + StringTable.ResolveString(143831230) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143835106);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143835038) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143834878);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143834474) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143834569);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143834181) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143834276);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143833936) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143834041);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143833653) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143833749);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143833345) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143833185);
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143833117))
                {

                    // The text under 143273009 is joined through ValueConverter.Str, and the
                    // session company ID is added after it.
                    lStrQuery = StringTable.ResolveString(143833330) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)])
                        + StringTable.ResolveString(143819586) + Users.CompanyID + StringTable.ResolveString(143819534);

                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144589781))
                {
                    // Filters on the StrDBSafe text under 143298415, the integer under 143282841
                    // and the session company ID. The same selector value also drives the second
                    // test in CheckRecordExist.
                    lStrQuery = StringTable.ResolveString(143819733) + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)]) + StringTable.ResolveString(143819101) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144589264) + Users.CompanyID + StringTable.ResolveString(143290113);

                }
                // The single point where every branch's text is executed. Its error text is what
                // the caller sees.
                return dataTier.ExecuteDataTable(lStrQuery, out r_StrError);
            }
            // Returned without any database call when the argument is not a HybridDictionary.
            return null;
        }



        /// <summary>
        /// Builds a multi-statement batch and returns all of its result sets as one DataSet. There
        /// are two independent selector tests, so a later branch replaces any text built by the
        /// first block.
        /// </summary>
        DataSet IDao.SelectDataSet(object p_HtbParam, out string r_StrError)
        {
            r_StrError = string.Empty;
            string lStrQuery = string.Empty;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;

                // The first block, which builds the listing or user-and-date batch keyed on a Kyc
                // id.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143819206))
                {
                    // Read as an integer here, and read as a boolean further down to choose the
                    // branch.
                    int KycID = ValueConverter.Int(LDictParam[StringTable.ResolveString(144625421)]);
                    // Forces the id to 0 when the entry under 143307671 equals the resolved
                    // comparison value, so every KycID embedded below becomes 0.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143211630))
                    {
                        KycID = 0;
                    }
                    // When ValueConverter.Bool gives false for the id entry, the plain listing
                    // query is built instead of a batch.
                    if (!ValueConverter.Bool(LDictParam[StringTable.ResolveString(144625421)]))
                    {
                        // Same prefix and company clause as the listing branch of SelectData.
                        lStrQuery = StringTable.ResolveString(143228316);
                        lStrQuery = lStrQuery + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                        // Two optional filters follow. Each is added only when its key exists and
                        // its integer value is positive, and both close with the same fixed piece
                        // from 143331888.
                        if (LDictParam.Contains(StringTable.ResolveString(143819220)) && ValueConverter.Int(LDictParam[StringTable.ResolveString(143819220)]) > 0)
                        {
                            lStrQuery = lStrQuery + StringTable.ResolveString(143831650) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143819220)]) + StringTable.ResolveString(143331888);
                        }
                        if (LDictParam.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(LDictParam[StringTable.ResolveString(143289972)]) > 0)
                        {
                            lStrQuery = lStrQuery + StringTable.ResolveString(143247473) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                        }
                        // Ends with the integer under 143282841 and then the session company ID.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143819173) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143822499) + Users.CompanyID;
                    }
                    else if (ValueConverter.Bool(LDictParam[StringTable.ResolveString(144287259)]))
                    {
                        string lStrDateCondition;
                        // The integer under 143215126 appears twice in this first statement, with
                        // the company ID between.
                        lStrQuery = StringTable.ResolveString(143822485) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143821701) + Users.CompanyID + StringTable.ResolveString(144286589) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143290360);
                        // Combines KycID, the same integer, the session user ID twice and the
                        // company ID.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143821498) + KycID + StringTable.ResolveString(143824576) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(144626755) + Users.UserID + StringTable.ResolveString(143824573) + Users.CompanyID;
                        // DateTime.Now is formatted with the resolved format string each time it
                        // appears, so each timestamp is read at its own instant.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143824335) + KycID + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144289026) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(144625793) + Users.UserID + StringTable.ResolveString(144629613) + Users.UserID + StringTable.ResolveString(144629519) + Users.CompanyID;
                        // Built once and inserted into three later statements. It joins fixed
                        // pieces with QueryConstants.sqlPlus and QueryConstants.condPlus around
                        // the current time and the company ID.
                        lStrDateCondition = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus + StringTable.ResolveString(144288790) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144629638) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(143288242);
                        // The date condition, the integer under 143215126 and the company ID form
                        // the next statement.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143823152) + lStrDateCondition + StringTable.ResolveString(143826445) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143826675) + Users.CompanyID + StringTable.ResolveString(143290360);
                        lStrQuery = lStrQuery + StringTable.ResolveString(143826417) + KycID + StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(143825367) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143825140) + Users.CompanyID + StringTable.ResolveString(143825081) + lStrDateCondition + StringTable.ResolveString(143290360);
                        // The last statement of this batch closes with the piece from 144642706,
                        // not the usual closing piece from 143290360.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143878004) + KycID + StringTable.ResolveString(144625793) + Users.UserID + StringTable.ResolveString(144614100) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(144613758) + Users.CompanyID + StringTable.ResolveString(144613878) + lStrDateCondition + StringTable.ResolveString(144642706);
                    }
                    else
                    {
                        // Taken when the id entry is true but the flag under 144287259 is not.
                        string lStrUserOrCompanyType;
                        // Wraps Users.CompanyGroup between two fixed pieces and is reused in both
                        // statements below.
                        lStrUserOrCompanyType = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);
                        // Embeds KycID, the current time, the session user ID and the wrapped
                        // company group.
                        lStrQuery = StringTable.ResolveString(143876982) + KycID + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144293652) + Users.UserID + StringTable.ResolveString(143876112) + lStrUserOrCompanyType + StringTable.ResolveString(144617208);
                        // A second statement with the same inputs, joined by different fixed
                        // pieces.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143876303) + KycID + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144616280) + Users.UserID + StringTable.ResolveString(144616250) + lStrUserOrCompanyType + StringTable.ResolveString(144616217);
                    }
                }
                // A new if rather than an else-if, so it is tested even after the block above has
                // built text.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143879552))
                {
                    // Starts from the GetCompanyIDSql prefix and then embeds the text under
                    // 143273009 four times.
                    lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                    // Only this first segment also uses the integer under 143879120.
                    lStrQuery = lStrQuery + StringTable.ResolveString(143879582) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143878935) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143879120)]) + StringTable.ResolveString(143879085);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878764) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143878802);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878523) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290113);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878184) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143882023);
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143882194))
                {
                    // Differs from the branch above only in its first segment. The last three
                    // segments use the same resolved pieces in the same order.
                    lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143882172) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143881509);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878764) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143878802);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878523) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290113);
                    lStrQuery = lStrQuery + StringTable.ResolveString(143878184) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143882023);
                }

                // Runs whatever text was built. If neither selector test matched, the text is
                // empty.
                return dataTier.ExecuteDataSet(lStrQuery, out r_StrError);
            }
            // No database call and a null result when the argument is not a HybridDictionary.
            return null;
        }

        /// <summary>
        /// Only one selector value builds a statement. That branch returns 1 or 0 from the error
        /// text, and every other dictionary input goes to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object p_HtbParam, out string r_StrError)
        {
            r_StrError = string.Empty;
            string StrQuery = string.Empty;
            // Stays 0 unless the run below reports no error.
            int lInt = 0;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;

                // The one selector value that builds a statement in this method.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143881697))
                {
                    StrQuery = ReportConstants.GetCompanyIDSql(LDictParam);

                    // An extra integer filter from 143207247 is added only when that value is
                    // above zero.
                    if (ValueConverter.Int(LDictParam[StringTable.ResolveString(143207247)]) > 0)
                    {
                        StrQuery = StrQuery + StringTable.ResolveString(143881713) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143207247)]);
                    }
                    // The integer under 143333753 is always appended last.
                    StrQuery = StrQuery + StringTable.ResolveString(143881646) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)]);
                    // Run as a table query rather than a non-query, so its result rows can be
                    // handed back.
                    DataTable LDtbKyc = dataTier.ExecuteDataTable(StrQuery, out r_StrError);
                    // The returned table is stored in the dictionary under 143881393, the same key
                    // UpdateData writes, so callers read it the same way after either call.
                    LDictParam[StringTable.ResolveString(143881393)] = LDtbKyc;
                    // Success is judged only by the error text being blank, not by how many rows
                    // the table has.
                    if (ValueConverter.IsBlank(r_StrError))
                    {
                        lInt = 1;
                    }
                    return lInt;
                }
                else
                {
                    // On this path StrQuery has not been assigned, so UpdateDB receives empty
                    // text, and its return value is passed straight back.
                    lInt = dataTier.UpdateDB(StrQuery, out r_StrError);
                    return lInt;
                }

            }
            // 0 with an empty error when the argument is not a HybridDictionary.
            return 0;
        }

        /// <summary>
        /// Returns the boolean from checkloginexist for one of two lookups, and false when neither
        /// applies.
        /// </summary>
        bool IDao.CheckRecordExist(object p_HtbParam, out string r_StrError)
        {
            r_StrError = string.Empty;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;
                string lStrSql = string.Empty;

                // The first lookup uses the usual selector key and the StrDBSafe text under
                // 143011146.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    lStrSql = StringTable.ResolveString(143011504) + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(143288107);
                    return dataTier.checkloginexist(lStrSql, out r_StrError);
                }
                else if (ValueConverter.Str(LDictParam[StringTable.ResolveString(144585308)]) == StringTable.ResolveString(144589781))
                {
                    // Looks up the StrDBSafe text under 143298415 within the session company.
                    lStrSql = StringTable.ResolveString(144588748) + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)])
                        + StringTable.ResolveString(144588395) + Users.CompanyID + StringTable.ResolveString(143290113);
                    // Convert.ToString on the enum value gives its member name, so the entry must
                    // hold the text of Enums.CRUDMode.Update for this clause to be added.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143881357)]) == System.Convert.ToString(Enums.CRUDMode.Update))
                    {
                        // In update mode, adds a clause with the integer under 143215126 so the
                        // check can tell that row apart from other matches.
                        lStrSql = lStrSql + StringTable.ResolveString(143881362) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143288242);

                    }
                    return dataTier.checkloginexist(lStrSql, out r_StrError);
                }
            }
            // False both when the argument is not a HybridDictionary and when neither lookup
            // matches.
            return false;
        }


        /// <summary>
        /// Insert Data into Tables
        /// </summary>
        int IDao.InsertData(object p_HtbParam, out string r_StrError)
        {
            // Assigned before any branch because the final scalar call sets it again in every
            // case.
            r_StrError = string.Empty;
            string lStrQuery = string.Empty;
            // Holds the integer form of the final scalar result, which is what the method returns.
            int lInt = 0;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;
                // The one selector value that builds an insert. Any other value leaves the text
                // empty for the final call.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143881078))
                {
                    // When the flag under 143207294 is true, a byte array is stored first and the
                    // code returned by that step is written into the insert.
                    if (ValueConverter.Bool(LDictParam[StringTable.ResolveString(143207294)]))
                    {
                        lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);

                        int lIntAccCode;
                        // The scalar query takes the integer under 143282841 and the text under
                        // 143139401, and its first result is converted to the code.
                        lStrQuery = lStrQuery + StringTable.ResolveString(143881030) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143282692) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143139401)]) + StringTable.ResolveString(143880991);
                        lIntAccCode = ValueConverter.Int(dataTier.GetExecuteScalar(lStrQuery, out r_StrError));

                        // A fresh prefix is built because the query text is reused for the
                        // parameterized call.
                        lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                        lStrQuery = lStrQuery + StringTable.ResolveString(143881159);
                        // Two named parameters are sent: the code and the value under 143139537.
                        // That value is cast directly, so anything other than a byte array or null
                        // throws InvalidCastException here.
                        dataTier.ParamaterizedUpdateDB(lStrQuery, out r_StrError,
                        StringTable.ResolveString(144690750), lIntAccCode, StringTable.ResolveString(144690700), (byte[])LDictParam[StringTable.ResolveString(143139537)]);

                        // The insert is built only for a positive code. A code of 0 or less skips
                        // it.
                        if (lIntAccCode > 0)
                        {
                            lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                            // Values go in a fixed order: four StrDBSafe texts, the Str text under
                            // 143206451, two more StrDBSafe texts, the code and then the integer
                            // under 143282841. Changing the order changes which column each value
                            // fills.
                            lStrQuery = lStrQuery + StringTable.ResolveString(143880793)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206445)])
                             + StringTable.ResolveString(143287773)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143262103)])
                             + StringTable.ResolveString(143287773)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143341191)])
                             + StringTable.ResolveString(143287773)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)])
                             + StringTable.ResolveString(143282923)
                             + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)])
                             + StringTable.ResolveString(143282692)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206402)])
                             + StringTable.ResolveString(143287773)
                             + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206419)])
                             + StringTable.ResolveString(143282923)
                             + lIntAccCode
                             + StringTable.ResolveString(144291989) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143279983);
                            // The same closing piece ends both insert forms.
                            lStrQuery = lStrQuery + StringTable.ResolveString(143880857);
                        }
                    }
                    else
                    {
                        // The insert without the stored code. Its value order matches the form
                        // above up to the code, which is left out.
                        lStrQuery = ReportConstants.GetCompanyIDSql(LDictParam);
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880573)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206445)])
                            + StringTable.ResolveString(143287773)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143262103)])
                            + StringTable.ResolveString(143287773)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143341191)])
                            + StringTable.ResolveString(143287773)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)])
                            + StringTable.ResolveString(143282923)
                            + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)])
                            + StringTable.ResolveString(143282692)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206402)])
                            + StringTable.ResolveString(143287773)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206419)])
                            + StringTable.ResolveString(143880620)
                            + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)])
                            + StringTable.ResolveString(143279983);
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880857);
                    }


                    // Adds a statement only when the entry under 143206445 equals this resolved
                    // value and the text under 143298415 is not empty.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143206445)]) == StringTable.ResolveString(143339161) && !ValueConverter.IsEmpty(LDictParam[StringTable.ResolveString(143298415)]))
                    {
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880634) + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)]) + StringTable.ResolveString(143880298)
                                    + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)]) + StringTable.ResolveString(144271447)
                                    + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    }

                    // A second optional statement for another value of the same entry. It uses the
                    // same three inputs and closing piece as the one above.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143206445)]) == StringTable.ResolveString(143281673) && !ValueConverter.IsEmpty(LDictParam[StringTable.ResolveString(143298415)]))
                    {
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880265)
                                    + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)]) + StringTable.ResolveString(143880251)
                                    + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)]) + StringTable.ResolveString(144271447)
                                    + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    }
                }
            }

            // Sits outside the type check, so it runs whatever lStrQuery holds, which is empty
            // when no branch built text, and returns the integer form of the scalar.
            lInt = ValueConverter.Int(dataTier.GetExecuteScalar(lStrQuery, out r_StrError));

            return lInt;

        }

        /// <summary>
        /// Update DB
        /// </summary>
        int IDao.UpdateData(object p_HtbParam, out string r_StrError)
        {
            // Assigned first because the method can return early before any data tier call.
            r_StrError = string.Empty;
            string lStrQuery = string.Empty;
            int lInt = 0;

            if (p_HtbParam is HybridDictionary)
            {
                HybridDictionary LDictParam = (HybridDictionary)p_HtbParam;

                // The selector value that builds the main update, in either the byte-array form or
                // the plain form.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143880420))
                {
                    // The same byte-array flag as in InsertData. When true, the code comes either
                    // from the dictionary or from a scalar query.
                    if (ValueConverter.Bool(LDictParam[StringTable.ResolveString(143207294)]))
                    {
                        int lIntAccCode = 0;

                        // A positive value under 143207247 is taken as the existing code.
                        // Otherwise a new code is fetched below.
                        if (ValueConverter.Int(LDictParam[StringTable.ResolveString(143207247)]) > 0)
                        {
                            lIntAccCode = ValueConverter.Int(LDictParam[StringTable.ResolveString(143207247)]);

                            // Embeds the text under 143139401, the existing code and the company
                            // ID.
                            lStrQuery = StringTable.ResolveString(143880436) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143139401)])
                                      + StringTable.ResolveString(143207177) + lIntAccCode + StringTable.ResolveString(143142616)
                                      + Users.CompanyID
                                       ;

                            // Run only for its effect on the database. The converted scalar value
                            // is discarded.
                            ValueConverter.Int(dataTier.GetExecuteScalar(lStrQuery, out r_StrError));

                            lStrQuery = StringTable.ResolveString(143880355);
                            // Three named parameters: the company ID through ValueConverter.DBInt,
                            // the code and the byte array under 143139537.
                            dataTier.ParamaterizedUpdateDB(lStrQuery, out r_StrError, StringTable.ResolveString(143884123), ValueConverter.DBInt(Users.CompanyID), StringTable.ResolveString(144690750), lIntAccCode, StringTable.ResolveString(144690700), (byte[])LDictParam[StringTable.ResolveString(143139537)]);

                        }
                        else
                        {
                            // Fetches a code from the integer under 143282841, the text under
                            // 143139401 and the company ID, then runs the same parameterized
                            // statement as the branch above.
                            lStrQuery = StringTable.ResolveString(143884072) + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143282692) + ValueConverter.Str(LDictParam[StringTable.ResolveString(143139401)])
                            + StringTable.ResolveString(143282923) + Users.CompanyID + StringTable.ResolveString(143884225);

                            lIntAccCode = ValueConverter.Int(dataTier.GetExecuteScalar(lStrQuery, out r_StrError));
                            lStrQuery = StringTable.ResolveString(143880355);
                            dataTier.ParamaterizedUpdateDB(lStrQuery, out r_StrError, StringTable.ResolveString(143884123), ValueConverter.DBInt(Users.CompanyID), StringTable.ResolveString(144690750), lIntAccCode, StringTable.ResolveString(144690700), (byte[])LDictParam[StringTable.ResolveString(143139537)]);
                        }

                        // With a positive code, the update is run and the method returns here.
                        // Otherwise control continues to the optional statements and the final
                        // execution below.
                        if (lIntAccCode > 0)
                        {

                            // Same value order as the plain update below. This form adds the code,
                            // the integer under 143333753 and a company ID clause.
                            lStrQuery = StringTable.ResolveString(143884250)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206445)]) + StringTable.ResolveString(143883883)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(143883815)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)])
                            + StringTable.ResolveString(143883805)
                            + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)])
                            + StringTable.ResolveString(143883989)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206402)])
                            + StringTable.ResolveString(143883910)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206419)])
                            + StringTable.ResolveString(143883647)
                            + lIntAccCode
                            + StringTable.ResolveString(143883575)
                            + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)])
                          + StringTable.ResolveString(143142616)
                           + Users.CompanyID;

                            // Run as a table query so its rows can be stored in the dictionary
                            // under 143881393, as DeleteData does.
                            DataTable LDtbKyc = dataTier.ExecuteDataTable(lStrQuery, out r_StrError);
                            LDictParam[StringTable.ResolveString(143881393)] = LDtbKyc;
                            // Returns 1 when the error text is blank, otherwise 0.
                            if (ValueConverter.IsBlank(r_StrError))
                            {
                                lInt = 1;
                            }
                            return lInt;
                        }

                    }
                    else
                    {

                        // The plain update always returns from this block, so the two optional
                        // statements below are reached only through the byte-array path with a
                        // code of 0 or less.
                        lStrQuery = StringTable.ResolveString(143884250)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206445)])
                            + StringTable.ResolveString(143883883)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143341191)])
                            + StringTable.ResolveString(143883815)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)])
                            + StringTable.ResolveString(143883805)
                            + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)])
                            + StringTable.ResolveString(143883989)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206402)])
                            + StringTable.ResolveString(143883910)
                            + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143206419)])

                            + StringTable.ResolveString(143883270)
                            + ValueConverter.Int(LDictParam[StringTable.ResolveString(143333753)]);

                        // Same store-and-return pattern as above: the table goes under 143881393,
                        // and 1 or 0 follows from the error text.
                        DataTable LDtbKyc = dataTier.ExecuteDataTable(lStrQuery, out r_StrError);
                        LDictParam[StringTable.ResolveString(143881393)] = LDtbKyc;
                        if (ValueConverter.IsBlank(r_StrError))
                        {
                            lInt = 1;
                        }
                        return lInt;
                    }

                    // Mirrors the first optional statement in InsertData, appended to whatever
                    // text is already built.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143206445)]) == StringTable.ResolveString(143339161) && !ValueConverter.IsEmpty(LDictParam[StringTable.ResolveString(143298415)]))
                    {
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880634) + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)]) + StringTable.ResolveString(143880298)
                                    + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)]) + StringTable.ResolveString(144271447)
                                    + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    }

                    // Mirrors the second optional statement in InsertData.
                    if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143206445)]) == StringTable.ResolveString(143281673) && !ValueConverter.IsEmpty(LDictParam[StringTable.ResolveString(143298415)]))
                    {
                        lStrQuery = lStrQuery + StringTable.ResolveString(143880265)
                                    + ValueConverter.StrDBSafe(LDictParam[StringTable.ResolveString(143298415)]) + StringTable.ResolveString(143880251)
                                    + ValueConverter.Str(LDictParam[StringTable.ResolveString(143206451)]) + StringTable.ResolveString(144271447)
                                    + ValueConverter.Int(LDictParam[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    }
                }
                // A separate test on the same selector with four accepted values. The first
                // comparison is case-sensitive, the next two lowercase only the dictionary value,
                // and the last lowercases both sides.
                if (ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143883025) || ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]).ToLower() == StringTable.ResolveString(144616123) || ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]).ToLower() == StringTable.ResolveString(144616079) || ValueConverter.Str(LDictParam[StringTable.ResolveString(143289925)]).ToLower() == StringTable.ResolveString(143225781).ToLower())
                {
                    // When the integer under 143215201 equals 1, the method returns 0 without
                    // touching the database.
                    if (ValueConverter.Int(LDictParam[StringTable.ResolveString(143215201)]) == 1)
                    {
                        return 0;
                    }

                    // Otherwise the caller supplies the full statement text under 143334080.
                    lStrQuery = ValueConverter.Str(LDictParam[StringTable.ResolveString(143334080)]);
                }
            }

            // Reads the argument again to choose how the built text is executed.
            HybridDictionary LDictParams = (HybridDictionary)p_HtbParam;

            // The byte-array flag decides between a parameterized call and a plain UpdateDB call.
            if (ValueConverter.Bool(LDictParams[StringTable.ResolveString(143207294)]))
            {
                // Sends only the byte-array parameter under the resolved name from 144690700, and
                // returns the data tier's result.
                lInt = dataTier.ParamaterizedUpdateDB(lStrQuery, out r_StrError, StringTable.ResolveString(144690700), (byte[])LDictParams[StringTable.ResolveString(143139537)]);
            }
            else
            {
                // Plain execution, returning UpdateDB's result unchanged.
                lInt = dataTier.UpdateDB(lStrQuery, out r_StrError);
            }
            return lInt;
        }
        #endregion
    }
}
