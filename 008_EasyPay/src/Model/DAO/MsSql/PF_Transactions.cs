/*
 * Builds SQL text by joining resolved string fragments with values taken from a HybridDictionary,
 * then runs it through one shared MSDataTier and returns a DataTable, a DataSet or an int. Each
 * IDao method reads the same selector entry from the dictionary and compares it with resolved
 * constants, and the first match decides which text is built. Input that is not a HybridDictionary
 * yields null or 0 without touching the database. Users.CompanyID, and in one branch Users.UserID,
 * are spliced into most queries. Two insert branches walk DataTable rows passed in the dictionary,
 * and one of them writes a collected id list back into that dictionary for the caller.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Executes payment transaction related queries against Microsoft SQL
    /// </summary>
    public class PF_Transactions : BaseDao, IDao
    {
        /// <summary>
        /// Created along with the DAO object and used by every method below to execute the text it
        /// builds, so all calls on one instance go through this one data-tier object.
        /// </summary>
        MSDataTier objDAL = new MSDataTier();

        /// <summary>
        /// Selects the transaction data based on the parameter passed
        /// </summary>
        /// <param name="htParamIn">A hashtable which contains the parameters as key value pairs
        /// to retrieve the data</param>
        /// <param name="strErr">Reference string which helps in raising any errors
        /// if any occur</param>
        /// <returns>A DataTable object that contains the values requested from the 
        /// DataBase</returns>
        DataTable IDao.SelectData(object htParamIn, out string strErr)
        {
            string strQry = string.Empty;
            // strErr is cleared first, so a caller sees an empty string when the input is rejected
            // and nothing runs.
            strErr = string.Empty;

            // This is an explicit IDao implementation, reachable only through an IDao reference.
            // Any other argument type, including null, fails the is check and the method returns
            // null.
            if (htParamIn is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)htParamIn;

                // The selector is read through ValueConverter.Str and compared with each resolved
                // constant in turn; only the first equal branch builds strQry. Integer-style
                // parameters go through ValueConverter.Int and text parameters through Str or
                // StrDBSafe before they are concatenated.
                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144176522))
                {
                    // The value under the same dictionary key is spliced in twice, once near the
                    // start and once after the company segment, so both positions always carry the
                    // same number.
                    strQry = StringTable.ResolveString(144176226)
                            + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)])
                            + StringTable.ResolveString(144176074) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                            + StringTable.ResolveString(144175758) + Users.CompanyID
                            + StringTable.ResolveString(144175444) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)])
                            + StringTable.ResolveString(144175361);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144175578))
                {
                    // A nested check on a second entry chooses between two fixed texts; both end
                    // with Users.CompanyID and differ only in their leading fragment.
                    if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143335546))
                        strQry = StringTable.ResolveString(144175541) + Users.CompanyID;
                    else
                        strQry = StringTable.ResolveString(144175184) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144175298))
                {
                    // The first integer here is read from the same key that UpdateData uses for
                    // the last value of its statement.
                    strQry = StringTable.ResolveString(144175322)
                                + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144179168)])
                                + StringTable.ResolveString(144179198) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                                + StringTable.ResolveString(144179125) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144179096))
                {
                    // This text is a single resolved constant with no parameters and no company
                    // value.
                    strQry = StringTable.ResolveString(144178802);
                }
                //For getting the max primary key
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144178690))
                {
                    strQry = StringTable.ResolveString(144178707) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144178509))
                {
                    strQry = StringTable.ResolveString(144178526) + Users.CompanyID
                            + StringTable.ResolveString(144178571) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)])
                            + StringTable.ResolveString(144178242);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144178377))
                {
                    // Shares its leading fragment with the max key branch above, then adds a
                    // further resolved suffix after the company value.
                    strQry = StringTable.ResolveString(144178707) + Users.CompanyID + StringTable.ResolveString(144178341);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144178305))
                {
                    // strQry is still empty at this point, so prefixing it has no effect and the
                    // text is just the fragment followed by the company value.
                    strQry = strQry + StringTable.ResolveString(144178321) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144178134))
                {
                    strQry = strQry + StringTable.ResolveString(144178095)
                            + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(144177712)])
                            + StringTable.ResolveString(144177664) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143282541)])
                            + StringTable.ResolveString(144177462) + Users.CompanyID;
                    // The optional filter is added only when its entry is not blank, wrapped
                    // between two resolved fragments, and it goes through Str rather than
                    // StrDBSafe. The same pattern recurs several times in SelectDataSet, so a
                    // change to it has to be repeated there.
                    if (!Conversion.ValueConverter.IsBlank(htParam[StringTable.ResolveString(143273009)]))
                        strQry = strQry + StringTable.ResolveString(143000270) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290360);
                    // The closing fragment is appended whether or not the filter was added, so it
                    // always ends the text.
                    strQry += StringTable.ResolveString(144177648);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144177261))
                {
                    // Fixed text with the company value placed between two resolved fragments.
                    strQry = StringTable.ResolveString(144177279) + Users.CompanyID + StringTable.ResolveString(144177325);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144177294))
                {
                    // The text value here passes through Str without StrDBSafe and sits between
                    // two resolved fragments.
                    strQry = StringTable.ResolveString(144164718) + Users.CompanyID
                            + StringTable.ResolveString(143086571) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(144164808)])
                            + StringTable.ResolveString(143290113);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144164831))
                {
                    string strValue = string.Empty;
                    // The incoming value is lowercased before the comparison, so any casing of it
                    // matches the resolved constant. On a match a fixed resolved string takes its
                    // place; otherwise the value goes through StrDBSafe and is wrapped on both
                    // sides by the same resolved delimiter.
                    if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(144164785)]).ToLower() == StringTable.ResolveString(144164745))
                        strValue = StringTable.ResolveString(144164755);
                    else
                        strValue = StringTable.ResolveString(143288107) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144164785)]) + StringTable.ResolveString(143288107);

                    // strValue is placed first, so the choice made above decides the opening part
                    // of the query; the remaining parameters follow in a fixed order.
                    strQry = StringTable.ResolveString(144164411) + strValue
                            + StringTable.ResolveString(144164239) + Users.CompanyID
                            + StringTable.ResolveString(144163923) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143311421)])
                            + StringTable.ResolveString(144163860) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143307384)])
                            + StringTable.ResolveString(144164073);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144164002))
                {
                    // Same tail as the previous branch, but the value always goes through
                    // StrDBSafe, with no lowercase check and no wrapping delimiter.
                    strQry = StringTable.ResolveString(144164027)
                                + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144164785)])
                                + StringTable.ResolveString(144163342) + Users.CompanyID
                                + StringTable.ResolveString(144163549) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143311421)])
                                + StringTable.ResolveString(144163860) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143307384)])
                                + StringTable.ResolveString(144164073);
                }
                // Reached after any branch. If the selector matched none of them, strQry is still
                // empty and that empty text is what gets executed; strErr receives whatever the
                // data tier reports.
                return objDAL.ExecuteDataTable(strQry, out strErr);
            }
            return null;
        }
        //For getting dataset
        DataSet IDao.SelectDataSet(object htParamIn, out string strErr)
        {
            // Both strQry and strErr start empty. The first paging case relies on this, because it
            // builds its text with += rather than by assignment.
            string strQry = string.Empty; strErr = string.Empty;
            if (htParamIn is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)htParamIn;
                //For getting the paged count (History Page)
                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144163174))
                {
                    // strSelect and strFrom are built once and reused. strFrom goes into the first
                    // part in both paging cases, while the later segments repeat the company and
                    // filter pieces inline.
                    string strSelect = StringTable.ResolveString(144163198);

                    string strFrom = StringTable.ResolveString(144166853)
                           + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)])
                           + StringTable.ResolveString(144166825) + Users.CompanyID
                           + StringTable.ResolveString(143288242);
                    if (!Conversion.ValueConverter.IsBlank(htParam[StringTable.ResolveString(143273009)]))
                        strFrom = strFrom + StringTable.ResolveString(143000270) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290360);
                    strFrom += StringTable.ResolveString(144166489);

                    // The caller must supply a string array under this key, because a value of any
                    // other type makes the cast throw. IndexOf then finds the position of the
                    // current value by string equality and returns -1 when the value is absent.
                    string[] gsPageArray = (string[])htParam[StringTable.ResolveString(144166429)];

                    // The current value is looked up as text, so the array entries must be in the
                    // same text form that Str produces.
                    int iCtr = Array.IndexOf(gsPageArray, Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(142713672)]));

                    //check if this is the goto page
                    if (Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)]) == Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144166637)]))
                    {
                        // When the current and target values are equal, the first part is just
                        // strSelect plus strFrom; += on the empty strQry gives the same result as
                        // assignment.
                        strQry += strSelect;
                        strQry += strFrom;
                    }
                    else
                    {
                        // Otherwise the first part pairs the target value with the array entry
                        // after the current one, then adds a joining fragment and a second
                        // strSelect plus strFrom, so iCtr + 1 must fall inside the array. For
                        // example, if the current value is found at position 1, the entry at
                        // position 2 is used here and the entry at position 1 is used in the last
                        // segment.
                        strQry = strSelect;
                        strQry = strQry + StringTable.ResolveString(144166652) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144166637)])
                                + StringTable.ResolveString(143286483) + Conversion.ValueConverter.Int(gsPageArray[iCtr + 1])
                                + StringTable.ResolveString(144166540) + Users.CompanyID
                                + StringTable.ResolveString(144166225);
                        if (!Conversion.ValueConverter.IsBlank(htParam[StringTable.ResolveString(143273009)]))
                            strQry = strQry + StringTable.ResolveString(143000270) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290360);
                        strQry += StringTable.ResolveString(144166489);
                        strQry = strQry + StringTable.ResolveString(144375754) + strSelect;
                        strQry += strFrom;
                    }

                    // From here both cases continue with the same three segments: a company-scoped
                    // piece with the optional filter, a piece keyed by the current value, and a
                    // piece pairing the target value with the current array entry.
                    strQry += StringTable.ResolveString(144166147);
                    strQry = strQry + StringTable.ResolveString(144166340) + Users.CompanyID;
                    if (!Conversion.ValueConverter.IsBlank(htParam[StringTable.ResolveString(143273009)]))
                        strQry = strQry + StringTable.ResolveString(143000270) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290360);
                    strQry += StringTable.ResolveString(142990882);

                    strQry = strQry + StringTable.ResolveString(144165953) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)])
                            + StringTable.ResolveString(144166117) + Users.CompanyID
                            + StringTable.ResolveString(144166102);

                    // gsPageArray[iCtr] here is the current entry itself, unlike the iCtr + 1 read
                    // in the non-target case.
                    strQry = strQry + StringTable.ResolveString(144166065) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144166637)])
                            + StringTable.ResolveString(143286483) + Conversion.ValueConverter.Int(gsPageArray[iCtr])
                            + StringTable.ResolveString(144165138) + Users.CompanyID;
                    if (!Conversion.ValueConverter.IsBlank(htParam[StringTable.ResolveString(143273009)]))
                        strQry = strQry + StringTable.ResolveString(143000270) + Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290360);
                    strQry += StringTable.ResolveString(144165284);
                }
                else if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144235204))
                {
                    // A scalar query runs first, with the StrDBSafe value closed by a resolved
                    // delimiter. Its result iCount decides how many month entries are generated
                    // below, and a count of zero takes the simpler query.
                    strQry = StringTable.ResolveString(144165266)
                                + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143262346)])
                                + StringTable.ResolveString(143288107);

                    // strErr from this scalar call is overwritten by the final ExecuteDataSet
                    // call, so only the error from that last call reaches the caller.
                    int iCount = Conversion.ValueConverter.Int(objDAL.GetExecuteScalar(strQry, out strErr));

                    if (iCount == 0)
                    {
                        // With a zero count the query carries no month list and no user value.
                        strQry = StringTable.ResolveString(144164905)
                               + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                               + StringTable.ResolveString(143766616) + Users.CompanyID;
                        strQry += StringTable.ResolveString(144165089);
                    }
                    else
                    {
                        string strTRnQry = string.Empty;
                        int iProcessingYear = 0, pProcessingMonth = 0;

                        // The first four characters of the current value are read as a year and
                        // compared with the other entry; when they differ, the processing year is
                        // that entry plus one. Substring reads characters 0 to 5 here and below,
                        // so the value needs at least six characters. For example, with "202402":
                        // if the entry is 2023 the year becomes 2024, and if it is 2024 the year
                        // stays 2024.
                        if (Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(142713672)]).Substring(0, 4)) != Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)]))
                            iProcessingYear = Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)]) + 1;
                        else
                            iProcessingYear = Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143262346)]);

                        // Characters 4 and 5 give the starting month, which is 2 for "202402".
                        pProcessingMonth = Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(142713672)]).Substring(4, 2));

                        // A starting month of 1 becomes 12, so the list then begins at 12 rather
                        // than at 1.
                        if (pProcessingMonth == 1)
                            pProcessingMonth = 12;

                        // strPage holds twelve month entries counting down from the starting
                        // month; one-digit and two-digit months take separate paths.
                        string[] strPage = new string[12];

                        for (int i = 0; i < strPage.Length; i++)
                        {
                            // Single-digit months get a resolved prefix, and after month 1 the
                            // count wraps to 12. Two-digit months are stored as plain text and
                            // decremented, and that path never reaches 1. For example, a start of
                            // 3 yields prefixed 3, 2 and 1, then 12, 11 and 10, then prefixed 9
                            // down to 4.
                            if (Conversion.ValueConverter.Str(pProcessingMonth).Length == 1)
                            {
                                strPage[i] = StringTable.ResolveString(143288186) + pProcessingMonth;
                                if (pProcessingMonth == 1)
                                    pProcessingMonth = 12;
                                else
                                    pProcessingMonth = pProcessingMonth - 1;
                            }
                            else
                            {
                                strPage[i] = Conversion.ValueConverter.Str(pProcessingMonth);
                                pProcessingMonth = pProcessingMonth - 1;
                            }
                        }
                        // j counts the entries emitted across all passes, so the output stops at
                        // exactly iCount entries.
                        int j = 0;
                        strTRnQry = string.Empty;
                        if (iCount >= 12)
                        {
                            // With an iCount of 12 or more, the twelve entries are cycled iCount /
                            // 12 + 1 times, breaking out once j reaches iCount. For example,
                            // iCount 15 gives two passes: all twelve entries, then the first
                            // three, 15 in all. For an exact multiple such as 24, the third pass
                            // breaks at once.
                            for (int i = 0; i < ((iCount / 12) + 1); i++)
                            {
                                for (int ct = 0; ct < strPage.Length; ct++)
                                {
                                    if (iCount == j)
                                        break;
                                    // Meeting the resolved marker entry anywhere but the first
                                    // position lowers the year by one before the entry is written,
                                    // so the entries after it carry the earlier year. When the
                                    // marker sits past the first position, the decrement happens
                                    // again on every later pass.
                                    if ((Conversion.ValueConverter.Str(strPage[ct]) == StringTable.ResolveString(144108803)) && ct > 0)
                                    {
                                        iProcessingYear = iProcessingYear - 1;
                                        // Each entry is written as year text, then month text,
                                        // then a resolved separator; the accumulated list is
                                        // trimmed of commas at both ends before it is used.
                                        strTRnQry = strTRnQry + Conversion.ValueConverter.Str(iProcessingYear) + Conversion.ValueConverter.Str(strPage[ct]) + StringTable.ResolveString(143288297);
                                    }
                                    else
                                        strTRnQry = strTRnQry + Conversion.ValueConverter.Str(iProcessingYear) + Conversion.ValueConverter.Str(strPage[ct]) + StringTable.ResolveString(143288297);
                                    j = j + 1;
                                }
                            }
                        }
                        else
                        {
                            // With fewer than twelve, only the first iCount entries are emitted,
                            // and the year is adjusted the same way as above.
                            for (int ct = 0; ct < strPage.Length; ct++)
                            {
                                if (ct == iCount)
                                    break;
                                if ((Conversion.ValueConverter.Str(strPage[ct]) == StringTable.ResolveString(144108803)) && ct > 0)
                                {
                                    iProcessingYear = iProcessingYear - 1;
                                    strTRnQry = strTRnQry + Conversion.ValueConverter.Str(iProcessingYear) + Conversion.ValueConverter.Str(strPage[ct]) + StringTable.ResolveString(143288297);
                                }
                                else
                                    strTRnQry = strTRnQry + Conversion.ValueConverter.Str(iProcessingYear) + Conversion.ValueConverter.Str(strPage[ct]) + StringTable.ResolveString(143288297);
                            }
                        }
                        if (!Conversion.ValueConverter.IsBlank(strTRnQry))
                        {
                            // The final query starts like the zero-count one, then embeds the
                            // trimmed list, repeats the same dictionary integer and adds
                            // Users.UserID.
                            strQry = StringTable.ResolveString(144164905)
                                   + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                                   + StringTable.ResolveString(143766616) + Users.CompanyID;
                            strQry = strQry + StringTable.ResolveString(144165104)
                                   + strTRnQry.Trim(',') + StringTable.ResolveString(144165052) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                                   + StringTable.ResolveString(144168830) + Users.UserID;
                        }
                    }

                }
                // Runs whichever text was built; a selector that matched neither branch leaves
                // strQry empty.
                return objDAL.ExecuteDataSet(strQry, out strErr);
            }
            return null;
        }
        /// <summary>
        /// Inserts the transaction data into the database
        /// </summary>
        /// <param name="htParamIn">A hashtable which contains all the parameters as key value pairs
        /// that are required for the insert</param>
        /// <param name="strErr">Reference string which helps in raising any errors
        /// if any occur</param>
        /// <returns>An int value returned by the insert operation</returns>
        int IDao.InsertData(object htParamIn, out string strErr)
        {
            strErr = string.Empty;
            string strQry = string.Empty;
            // iRetVal stays 0 when the input is not a HybridDictionary or no selector matches, so
            // 0 is returned in both cases.
            int iRetVal = 0;

            if (htParamIn is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)htParamIn;

                // The branches are separate if statements, but each one returns, so at most one of
                // them runs.
                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144168731))
                {
                    // Each of the six amounts is converted with Dbl and rounded to two places by
                    // Math.Round, which sends midpoints to the even digit by default, so 0.125
                    // becomes 0.12. Concatenating a double formats it with the current culture.
                    strQry = StringTable.ResolveString(144168957)
                                + Users.CompanyID
                                + StringTable.ResolveString(143331851) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143307384)])
                                + StringTable.ResolveString(143331851) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143669093)])
                                + StringTable.ResolveString(144168652) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144164785)])
                                + StringTable.ResolveString(143332080) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143311421)])
                                + StringTable.ResolveString(143331858) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144168616)])
                                + StringTable.ResolveString(144353636) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168637)]), 2)
                                + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168588)]), 2)
                                + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168600)]), 2)
                                + StringTable.ResolveString(144168299) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168276)]), 2)
                                + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168231)]), 2)
                                + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168255)]), 2)
                                + StringTable.ResolveString(144168205) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143387864)])
                                + StringTable.ResolveString(143332080) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)])
                                + StringTable.ResolveString(143288297) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144168430)])
                                + StringTable.ResolveString(143331851) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144168388)])
                                + StringTable.ResolveString(143290113);
                    // A resolved suffix is appended before execution, and the scalar returned for
                    // the combined text is converted with Int to become the return value.
                    strQry += StringTable.ResolveString(142894234);
                    return iRetVal = Conversion.ValueConverter.Int(objDAL.GetExecuteScalar(strQry, out strErr));
                }
                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144168401))
                {
                    DataTable dtItem = (DataTable)htParam[StringTable.ResolveString(144168361)];
                    // strQry starts with a resolved prefix and grows by four fragments for each
                    // qualifying row, so all rows reach the database in one UpdateDB call.
                    strQry = StringTable.ResolveString(144168380);
                    string strItemIds = string.Empty;
                    for (int i = 0; i < dtItem.Rows.Count; i++)
                    {
                        DataRow drItem = dtItem.Rows[i];
                        // The row total sums four amount columns; the fifth amount column written
                        // below is not part of it. For example, amounts 40, 0, 10 and 0 give 50
                        // and the row is kept, while all zeros, or any mix that sums to zero or
                        // less, cause the row to be skipped.
                        double dTotAmt = Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168052)])
                                    + Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168007)])
                                    + Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168017)])
                                    + Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144167971)]);
                        if (dTotAmt > 0d)
                        {
                            // Ids of kept rows are collected as text with a resolved separator, so
                            // the list names exactly the rows that produced fragments.
                            strItemIds = strItemIds + Conversion.ValueConverter.Str(drItem[StringTable.ResolveString(143267790)]) + StringTable.ResolveString(143288297);
                            strQry = strQry + StringTable.ResolveString(144167986) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143267790)])
                                        + StringTable.ResolveString(144168118) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143263011)])
                                        + StringTable.ResolveString(143290841);
                            // This fragment uses the dictionary's target value and the company,
                            // not row data, so it is identical for every kept row.
                            strQry = strQry + StringTable.ResolveString(144167756) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144166637)])
                                        + StringTable.ResolveString(143259089) + Users.CompanyID
                                        + StringTable.ResolveString(143332002);
                            strQry = strQry + StringTable.ResolveString(144167857) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143263011)])
                                        + StringTable.ResolveString(143268979) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143267790)])
                                        + StringTable.ResolveString(143290360);
                            // Amounts are rounded to two places, and the total written is the
                            // rounded sum rather than a sum of rounded parts. For example, parts
                            // of 0.125 and 0.125 are each written as 0.12, but the total is
                            // written as 0.25.
                            strQry = strQry + StringTable.ResolveString(144167590) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143267790)])
                                        + StringTable.ResolveString(144167330) + Math.Round(Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168052)]), 2)
                                        + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144167971)]), 2)
                                        + StringTable.ResolveString(143218863) + Math.Round(Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168007)]), 2)
                                        + StringTable.ResolveString(143331851) + Math.Round(Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144168017)]), 2)
                                        + StringTable.ResolveString(143218863) + Math.Round(Conversion.ValueConverter.Dbl(drItem[StringTable.ResolveString(144167346)]), 2)
                                        + StringTable.ResolveString(143331851) + Math.Round(dTotAmt, 2)
                                        + StringTable.ResolveString(143218863) + Conversion.ValueConverter.Int(drItem[StringTable.ResolveString(143263011)])
                                        + StringTable.ResolveString(143331851) + Users.CompanyID
                                        + StringTable.ResolveString(144167308) + Conversion.ValueConverter.Str(drItem[StringTable.ResolveString(143262986)])
                                        + StringTable.ResolveString(143273497);
                        }
                    }
                    // The collected id list, trimmed of commas at both ends, is written back into
                    // the caller's dictionary, so it can be read after this method returns; it is
                    // empty when no row qualified.
                    htParam[StringTable.ResolveString(142874561)] = strItemIds.Trim(',');
                    // UpdateDB's result becomes the return value; with no qualifying rows, the
                    // text is only the opening prefix.
                    return iRetVal = objDAL.UpdateDB(strQry, out strErr);
                }
                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144173540))
                {
                    DataTable dt = (DataTable)htParam[StringTable.ResolveString(144166999)];

                    // Every row contributes a first fragment carrying its id and the dictionary's
                    // current value. The further fragments follow only when the row's checked
                    // amount is above zero.
                    strQry = StringTable.ResolveString(144166944);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        strQry = strQry + StringTable.ResolveString(144166937) + Conversion.ValueConverter.Int(dr[StringTable.ResolveString(143267790)])
                                     + StringTable.ResolveString(144170878) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)])
                                     + StringTable.ResolveString(143387411);
                        if (Conversion.ValueConverter.Dbl(dr[StringTable.ResolveString(144170836)]) > 0d)
                        {
                            strQry = strQry + StringTable.ResolveString(144167756) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144166637)])
                                         + StringTable.ResolveString(143310428) + Users.CompanyID
                                         + StringTable.ResolveString(143290113);
                            strQry = strQry + StringTable.ResolveString(144167857) + Conversion.ValueConverter.Int(dr[StringTable.ResolveString(143263011)])
                                         + StringTable.ResolveString(143268979) + Conversion.ValueConverter.Int(dr[StringTable.ResolveString(143267790)])
                                         + StringTable.ResolveString(143290360);
                            // Unlike the previous branch, these amounts are written as converted,
                            // without Math.Round.
                            strQry = strQry + StringTable.ResolveString(144170784) + Conversion.ValueConverter.Int(dr[StringTable.ResolveString(143267790)])
                                         + StringTable.ResolveString(144167330) + Conversion.ValueConverter.Dbl(dr[StringTable.ResolveString(144170587)])
                                         + StringTable.ResolveString(143331851) + Conversion.ValueConverter.Dbl(dr[StringTable.ResolveString(144170546)])
                                         + StringTable.ResolveString(143212614) + Conversion.ValueConverter.Dbl(dr[StringTable.ResolveString(144170516)])
                                         + StringTable.ResolveString(143331851) + Conversion.ValueConverter.Dbl(dr[StringTable.ResolveString(144170836)])
                                         + StringTable.ResolveString(143212614) + Conversion.ValueConverter.Int(dr[StringTable.ResolveString(143263011)])
                                         + StringTable.ResolveString(143331851) + Users.CompanyID
                                         + StringTable.ResolveString(144170735) + Conversion.ValueConverter.Str(dr[StringTable.ResolveString(143326814)])
                                         + StringTable.ResolveString(143273497);
                        }
                    }
                    // All rows run in a single UpdateDB call, and its result is returned.
                    return iRetVal = objDAL.UpdateDB(strQry, out strErr);
                }
            }
            return iRetVal;
        }

        /// <summary>
        ///  This Method is used to update DataBase
        /// </summary>
        /// <param name="htParamIn"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        int IDao.UpdateData(object htParamIn, out string strErr)
        {
            strErr = string.Empty;
            string strQry = string.Empty;
            // Returns 0 without touching the database when the input is not a HybridDictionary or
            // the selector does not match.
            int iRetVal = 0;

            if (htParamIn is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)htParamIn;

                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144170677))
                {
                    // Writes the same set of dictionary values as the first insert branch, with
                    // the same two-place Math.Round on the six amounts, and ends with an integer
                    // read from the key that SelectData's third branch also uses.
                    strQry = StringTable.ResolveString(144170639) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(143307384)])
                                        + StringTable.ResolveString(144170363) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144168616)])
                                        + StringTable.ResolveString(144170315) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143669093)])
                                        + StringTable.ResolveString(144170242) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144164785)])
                                        + StringTable.ResolveString(144170433) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(142713672)])
                                        + StringTable.ResolveString(144170422) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168637)]), 2)
                                        + StringTable.ResolveString(144170081) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168588)]), 2)
                                        + StringTable.ResolveString(144170074) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168600)]), 2)
                                        + StringTable.ResolveString(144170035) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168276)]), 2)
                                        + StringTable.ResolveString(144170211) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168231)]), 2)
                                        + StringTable.ResolveString(144170182) + Math.Round(Conversion.ValueConverter.Dbl(htParam[StringTable.ResolveString(144168255)]), 2)
                                        + StringTable.ResolveString(144170154) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(143387864)])
                                        + StringTable.ResolveString(144170119) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144168430)])
                                        + StringTable.ResolveString(144169852) + Conversion.ValueConverter.StrDBSafe(htParam[StringTable.ResolveString(144168388)])
                                        + StringTable.ResolveString(144169780) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144179168)]);
                    // The UpdateDB result is returned, and strErr carries any error text it
                    // reports.
                    iRetVal = objDAL.UpdateDB(strQry, out strErr);
                }
            }
            return iRetVal;
        }

        /// <summary>
        ///  This Method is used to execute while Deleting
        /// </summary>
        /// <param name="htParamIn"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        int IDao.DeleteData(object htParamIn, out string strErr)
        {
            strErr = string.Empty;
            string strQry = string.Empty;
            int iRetVal = 0;
            if (htParamIn is HybridDictionary)
            {
                HybridDictionary htParam = (HybridDictionary)htParamIn;

                if (Conversion.ValueConverter.Str(htParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144169960))
                {
                    // Only one integer value is spliced in; unlike most queries here, no company
                    // value is added.
                    strQry = StringTable.ResolveString(144169922) + Conversion.ValueConverter.Int(htParam[StringTable.ResolveString(144169868)]);
                    // UpdateDB's result is returned as is; unmatched selectors and other input
                    // types return 0.
                    iRetVal = objDAL.UpdateDB(strQry, out strErr);
                }
            }
            return iRetVal;
        }

    }
}
