/*
 * Helpers for the data import DAO that build SQL text by string concatenation and hand it on.
 * CheckRecordExist turns a condition dictionary into an existence query for
 * dataTier.checkloginexist. SetFieldIgnore first loads parameter rows through an "AFLPARA" DAO.
 * For each comma-separated entry in fldName and rp_sal, it looks up matching rows and appends
 * statement fragments to a single accumulated string, which it returns. FormatValue and
 * FormatValueForType render one value as SQL literal text chosen by its CLR type. Users.CompanyID
 * is read throughout as the current company.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class DataImportUtility : BaseDao, IDao
    {
        /// <summary>
        /// Explicit IDao implementation that returns false for any argument that is not a
        /// HybridDictionary. When the selector entry does not match, sqlQuery stays empty and is
        /// still passed to checkloginexist.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string ErrorString)
        {
            // The out parameter must be assigned on every path, including the early false return.
            ErrorString = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary htCond = (HybridDictionary)obj;
                string sqlQuery = string.Empty;
                // Builds the query only when the condition's selector entry equals one resolved
                // value, so other selectors leave the query empty.
                if (ValueConverter.Str(htCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144221976))
                {
                    // Both dictionary values are escaped with StrDBSafe before being concatenated.
                    // The company comes from Users.CompanyID, not from the dictionary.
                    sqlQuery = StringTable.ResolveString(144264044) + ValueConverter.StrDBSafe(ValueConverter.Str(htCond[StringTable.ResolveString(144263982)])) +
                        StringTable.ResolveString(144263994) + ValueConverter.StrDBSafe(ValueConverter.Str(htCond[StringTable.ResolveString(144263966)])) +
                        StringTable.ResolveString(144402757) + Users.CompanyID;
                }
                // The boolean result and ErrorString come straight from the data tier.
                return dataTier.checkloginexist(sqlQuery, out ErrorString);
            }
            return false;
        }

        /// <summary>
        /// fldName and rp_sal are comma-separated lists whose items each have five pipe-separated
        /// parts: a code, a name holding an underscore, an amount, periodFrom and periodTo. The two
        /// phases run independently, and each is skipped when its list is blank. The result starts
        /// from a resolved initial string and only ever grows.
        /// </summary>
        private string SetFieldIgnore(string fldName, string nEmployeeID, int reportID, int companyID, string rp, string rp_sal)
        {
            string errorString = string.Empty;
            string resultIgnore = StringTable.ResolveString(143288242);
            // rp is escaped once here because it is reused inside every fragment written below.
            rp = ValueConverter.StrDBSafe(rp);

            if (!ValueConverter.IsBlank(fldName))
            {
                string condiDateEMP = StringTable.ResolveString(144262008);
                HybridDictionary paraCon = new HybridDictionary();
                // Creates a fresh DAO through ObjectFactory under the key "AFLPARA" and casts it
                // to IDao.
                IDao iDAO = (IDao)ObjectFactory.CreateObject("AFLPARA");
                // The condition carries the employee and report, plus two fixed selector entries
                // that choose which parameter rows come back.
                paraCon[StringTable.ResolveString(144244727)] = nEmployeeID;
                paraCon[StringTable.ResolveString(143055543)] = reportID;
                paraCon[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144241020);
                paraCon[StringTable.ResolveString(144240969)] = StringTable.ResolveString(143281673);

                // A null or empty table skips the whole first phase, so no fragments come from
                // fldName.
                DataTable dtPara = iDAO.SelectData(paraCon, out errorString);
                string[] fldList = fldName.Split(',');
                if (dtPara != null && dtPara.Rows.Count > 0 && fldList != null)
                {
                    for (int i = 0; i < fldList.Length; i++)
                    {
                        DataRow[] paraFind = null;
                        DataRow[] fldFind = null;

                        if (!ValueConverter.IsBlank(fldList[i]))
                        {
                            // An item with fewer than five parts, or a name without an underscore,
                            // throws IndexOutOfRangeException here or below. For example,
                            // "P1|X_AB|700|1|3" gives code P1, field code AB, amount 700,
                            // periodFrom 1 and periodTo 3.
                            string[] conList = fldList[i].Split('|');
                            string strPFCode = ValueConverter.StrDBSafe(conList[0]);
                            string strName = conList[1];
                            string strFldCode = ValueConverter.StrDBSafe(strName.Split('_')[1]);

                            float decAmount = ValueConverter.Flt(conList[2]);
                            int periodFrom = ValueConverter.Int(conList[3]);
                            int periodTo = ValueConverter.Int(conList[4]);

                            // This fragment is appended for every non-blank item before any
                            // lookup, so it appears even when no parameter row matches.
                            resultIgnore = resultIgnore + StringTable.ResolveString(144262100) + companyID +
                                StringTable.ResolveString(144261878) + periodTo +
                                StringTable.ResolveString(144261832) + periodFrom +
                                StringTable.ResolveString(144217482) + strPFCode +
                                StringTable.ResolveString(144261807);

                            // Names containing "cpf" in any case try one row filter first and fall
                            // back to a second filter when it finds nothing. Other names use an
                            // exact match on code and field code.
                            if (conList[1].ToLower().Contains("cpf"))
                            {
                                fldFind = dtPara.Select(StringTable.ResolveString(144261816) + strPFCode + StringTable.ResolveString(144261780) + strFldCode + StringTable.ResolveString(144261474));
                                if (fldFind.Length > 0)
                                {
                                    paraFind = fldFind;
                                }
                                else
                                {
                                    paraFind = dtPara.Select(StringTable.ResolveString(144261816) + strPFCode + StringTable.ResolveString(144261780) + strFldCode + StringTable.ResolveString(144261449));
                                }
                            }
                            else
                            {
                                paraFind = dtPara.Select(StringTable.ResolveString(144261816) + strPFCode + StringTable.ResolveString(144261780) + strFldCode + "'");
                            }

                            // Counts the rows that have absorbed part of the amount; the last-row
                            // test below depends on it.
                            int matched = 0;
                            if (paraFind != null && paraFind.Length > 0)
                            {
                                float limit = 0f;
                                // Treats the matched rows as successive tiers. A row whose limit
                                // covers the remaining amount gets that amount and ends the loop.
                                // Otherwise the row is charged its limit and the rest moves on.
                                // With limits 500 and 300, an amount of 700 writes 500 and then
                                // 200. An amount of 900 writes 500, then 400 on the last row,
                                // because the remainder is not capped there.
                                for (int j = 0; j < paraFind.Length; j++)
                                {
                                    limit = ValueConverter.Flt(paraFind[j][StringTable.ResolveString(144261429)]);
                                    // The cpf branches take their date and key from the last
                                    // matched row, while their other key comes from the first row,
                                    // regardless of j.
                                    DataRow lastRow = paraFind[paraFind.Length - 1];

                                    if (decAmount <= limit)
                                    {
                                        // A zero amount that fits under the limit moves to the
                                        // next row without writing anything, so a zero amount with
                                        // non-negative limits adds no fragments.
                                        if (decAmount == 0f)
                                        {
                                            continue;
                                        }
                                        // For cpf names, the whole amount is written in one block
                                        // against the first and last rows, and the loop stops
                                        // instead of splitting across tiers.
                                        if (conList[1].ToLower().Contains("cpf"))
                                        {
                                            resultIgnore = resultIgnore + StringTable.ResolveString(144261377) + Users.CompanyID +
                                                StringTable.ResolveString(144261508) + paraFind[0][StringTable.ResolveString(143148665)] +
                                                StringTable.ResolveString(144261223);
                                            resultIgnore += StringTable.ResolveString(144261166);
                                            resultIgnore = resultIgnore + condiDateEMP + StringTable.ResolveString(143228136) + Users.CompanyID +
                                                StringTable.ResolveString(143288297) + lastRow[StringTable.ResolveString(143148665)] +
                                                StringTable.ResolveString(143282692) + ValueConverter.Date(lastRow[StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                                StringTable.ResolveString(144261138) + decAmount +
                                                StringTable.ResolveString(144261347) + rp +
                                                StringTable.ResolveString(144261363);
                                            resultIgnore += StringTable.ResolveString(144261324);
                                            resultIgnore += StringTable.ResolveString(144261328);
                                            resultIgnore = resultIgnore + StringTable.ResolveString(144261282) +
                                                ValueConverter.Date(lastRow[StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                                StringTable.ResolveString(144265057) + decAmount +
                                                StringTable.ResolveString(144265024);
                                            resultIgnore += StringTable.ResolveString(144261324);
                                            break;
                                        }

                                        // This block is the non-cpf fitting case: it writes the
                                        // current row's key, its date formatted with the resolved
                                        // format, and the remaining amount.
                                        resultIgnore = resultIgnore + StringTable.ResolveString(144261377) + Users.CompanyID +
                                            StringTable.ResolveString(144261508) + paraFind[j][StringTable.ResolveString(143148665)] +
                                            StringTable.ResolveString(144264960);
                                        resultIgnore += StringTable.ResolveString(144261166);
                                        resultIgnore = resultIgnore + condiDateEMP + StringTable.ResolveString(144265163) + Users.CompanyID +
                                            StringTable.ResolveString(143288297) + paraFind[j][StringTable.ResolveString(143148665)] +
                                            StringTable.ResolveString(143282692) + ValueConverter.Date(paraFind[j][StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                            StringTable.ResolveString(144265179) + decAmount +
                                            StringTable.ResolveString(144261347) + rp +
                                            StringTable.ResolveString(144261363);
                                        resultIgnore += StringTable.ResolveString(144261324);
                                        resultIgnore += StringTable.ResolveString(144261328);
                                        resultIgnore = resultIgnore + StringTable.ResolveString(144261282) +
                                            ValueConverter.Date(paraFind[j][StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                            StringTable.ResolveString(144265057) + decAmount +
                                            StringTable.ResolveString(144265024);
                                        resultIgnore += StringTable.ResolveString(144261324);
                                        matched++;
                                        break;
                                    }

                                    // On the last row, the limit is replaced by the remaining
                                    // amount, so the final tier absorbs everything that is left.
                                    // With a single row this is true at j = 0, so that row takes
                                    // the full amount.
                                    if (matched == paraFind.Length - 1)
                                    {
                                        limit = decAmount;
                                    }

                                    // In the cpf overflow case the loop stops after one block.
                                    // With several rows, that block holds the first row's limit;
                                    // with one row, it holds the full amount because of the
                                    // substitution above.
                                    if (conList[1].ToLower().Contains("cpf"))
                                    {
                                        resultIgnore = resultIgnore + StringTable.ResolveString(144265128) + Users.CompanyID +
                                            StringTable.ResolveString(144261508) + paraFind[0][StringTable.ResolveString(143148665)] +
                                            StringTable.ResolveString(144261223);
                                        resultIgnore += StringTable.ResolveString(144261166);
                                        resultIgnore = resultIgnore + condiDateEMP + StringTable.ResolveString(144265163) + Users.CompanyID +
                                            StringTable.ResolveString(143288297) + lastRow[StringTable.ResolveString(143148665)] +
                                            StringTable.ResolveString(143282692) + ValueConverter.Date(lastRow[StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                            StringTable.ResolveString(144261138) + limit +
                                            StringTable.ResolveString(144261347) + rp +
                                            StringTable.ResolveString(144261363);
                                        resultIgnore += StringTable.ResolveString(144261324);
                                        resultIgnore += StringTable.ResolveString(144261328);
                                        resultIgnore = resultIgnore + StringTable.ResolveString(144261282) +
                                            ValueConverter.Date(lastRow[StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                            StringTable.ResolveString(144265057) + limit +
                                            StringTable.ResolveString(144265024);
                                        resultIgnore += StringTable.ResolveString(144261324);
                                        break;
                                    }

                                    // This block is the non-cpf overflow case: the current row is
                                    // charged its whole limit before the remainder is carried to
                                    // the next row.
                                    resultIgnore = resultIgnore + StringTable.ResolveString(144265128) + Users.CompanyID +
                                        StringTable.ResolveString(144261508) + paraFind[j][StringTable.ResolveString(143148665)] +
                                        StringTable.ResolveString(144264960);
                                    resultIgnore += StringTable.ResolveString(144261166);
                                    resultIgnore = resultIgnore + condiDateEMP + StringTable.ResolveString(143228136) + Users.CompanyID +
                                        StringTable.ResolveString(143288297) + paraFind[j][StringTable.ResolveString(143148665)] +
                                        StringTable.ResolveString(143282692) + ValueConverter.Date(paraFind[j][StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                        StringTable.ResolveString(144265179) + limit +
                                        StringTable.ResolveString(144261347) + rp +
                                        StringTable.ResolveString(144261363);
                                    resultIgnore += StringTable.ResolveString(144261324);
                                    resultIgnore += StringTable.ResolveString(144261328);
                                    resultIgnore = resultIgnore + StringTable.ResolveString(144261282) +
                                        ValueConverter.Date(paraFind[j][StringTable.ResolveString(144261132)]).ToString(StringTable.ResolveString(143288094)) +
                                        StringTable.ResolveString(144265057) + limit +
                                        StringTable.ResolveString(144265024);
                                    resultIgnore += StringTable.ResolveString(144261324);
                                    // Carries the uncovered remainder to the next row. From 900
                                    // with a limit of 500, 400 goes on.
                                    decAmount -= limit;
                                    matched++;
                                }
                            }
                        }
                    }
                }
            }

            // The second phase handles salary items and runs whether or not fldName was blank.
            if (!ValueConverter.IsBlank(rp_sal))
            {
                string condiSalEMP = StringTable.ResolveString(144264748);
                HybridDictionary salCon = new HybridDictionary();
                // Uses a separate DAO and condition dictionary with the same employee and report,
                // but a different fourth selector value.
                IDao salDAO = (IDao)ObjectFactory.CreateObject("AFLPARA");
                salCon[StringTable.ResolveString(144244727)] = nEmployeeID;
                salCon[StringTable.ResolveString(143055543)] = reportID;
                salCon[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144241020);
                salCon[StringTable.ResolveString(144240969)] = StringTable.ResolveString(143282086);

                // A null or empty table skips the whole salary phase.
                DataTable dtEmpPara = salDAO.SelectData(salCon, out errorString);
                string[] salList = rp_sal.Split(',');
                if (dtEmpPara != null && dtEmpPara.Rows.Count > 0 && salList != null)
                {
                    for (int i = 0; i < salList.Length; i++)
                    {
                        DataRow[] empParaFind = null;
                        if (!ValueConverter.IsBlank(salList[i]))
                        {
                            string[] conList = salList[i].Split('|');
                            string strPFCode = ValueConverter.StrDBSafe(conList[0]);
                            // Items follow the same five-part layout as fldName and throw on the
                            // same malformed input.
                            string strFldCode = ValueConverter.StrDBSafe(conList[1].Split('_')[1]);
                            float amount = ValueConverter.Flt(conList[2]);
                            int periodFrom = ValueConverter.Int(conList[3]);
                            int periodTo = ValueConverter.Int(conList[4]);

                            // Two fragments per non-blank item are appended before the lookup, so
                            // they are present even when no matching row or salary record is
                            // found.
                            resultIgnore = resultIgnore + StringTable.ResolveString(144262100) + companyID +
                                StringTable.ResolveString(144261878) + periodTo +
                                StringTable.ResolveString(144261832) + periodFrom +
                                StringTable.ResolveString(144217482) + strPFCode +
                                StringTable.ResolveString(144261807);
                            resultIgnore = resultIgnore + StringTable.ResolveString(144264487) + companyID +
                                StringTable.ResolveString(144261878) + periodTo +
                                StringTable.ResolveString(144261832) + periodFrom +
                                StringTable.ResolveString(144217482) + strPFCode +
                                StringTable.ResolveString(143290113);

                            // Unlike the first phase, this match is on the field code only, not on
                            // the code.
                            empParaFind = dtEmpPara.Select(StringTable.ResolveString(144264258) + strFldCode + "'");
                            if (empParaFind != null && empParaFind.Length > 0)
                            {
                                // These writes change the shared salCon dictionary. Each match
                                // overwrites the same three entries, so every later salary query
                                // sees the values from the latest match.
                                salCon[StringTable.ResolveString(144244138)] = ValueConverter.Int(empParaFind[0][StringTable.ResolveString(143285830)]);
                                salCon[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143154852);
                                salCon[StringTable.ResolveString(143008580)] = periodFrom;

                                // The same DAO is queried again with the rewritten condition to
                                // fetch a salary record for periodFrom.
                                DataTable dtEmpSal = salDAO.SelectData(salCon, out errorString);
                                // Only the first row's first column of the salary result is used.
                                // With no rows, the item contributes just the two fragments above.
                                if (dtEmpSal != null && dtEmpSal.Rows.Count > 0)
                                {
                                    resultIgnore = resultIgnore + condiSalEMP + StringTable.ResolveString(144264228) + Users.CompanyID +
                                        StringTable.ResolveString(143288297) + ValueConverter.Int(dtEmpSal.Rows[0][0]) +
                                        StringTable.ResolveString(143288297) + ValueConverter.Int(empParaFind[0][StringTable.ResolveString(143285830)]) +
                                        StringTable.ResolveString(144264247) + strPFCode +
                                        StringTable.ResolveString(144264387) + periodTo +
                                        StringTable.ResolveString(143288297) + amount +
                                        StringTable.ResolveString(144264353);
                                }
                            }
                        }
                    }
                }
            }

            // Returns the accumulated text even when both phases added nothing, in which case it
            // is just the initial resolved string.
            return resultIgnore;
        }

        /// <summary>
        /// Passes no default value and no null handling, so a blank value is rendered by its type's
        /// rules as it stands.
        /// </summary>
        internal static string FormatValue(Type type, object oValue)
        {
            return FormatValueForType(type, oValue, string.Empty, false);
        }
        /// <summary>
        /// Renders oValue as SQL literal text for the given type. When bHandleNull is true and the
        /// value converts to an empty string, defValue is used instead. Types other than string,
        /// char, int, double, bool and DateTime give an empty string.
        /// </summary>
        internal static string FormatValueForType(Type type, object oValue, object defValue, bool bHandleNull)
        {
            string sTmp = ValueConverter.Str(oValue);
            if (sTmp.Length == 0)
            {
                if (bHandleNull)
                    oValue = defValue;
            }
            string strCSV = string.Empty;
            if (type == typeof(string))
            {
                // Strings are escaped, trimmed and single-quoted, so " ab " becomes 'ab'. Char
                // values are quoted the same way but not trimmed.
                strCSV = "'" + ValueConverter.StrDBSafe(oValue).Trim() + "'";
            }
            else if (type == typeof(char))
            {
                strCSV = "'" + ValueConverter.StrDBSafe(oValue) + "'";
            }
            else if (type == typeof(int))
            {
                // Numbers are written unquoted, using the text that ValueConverter's conversion
                // produces.
                strCSV = ValueConverter.Int(oValue).ToString();
            }
            else if (type == typeof(double))
            {
                strCSV = ValueConverter.Dbl(oValue).ToString();
            }
            else if (type == typeof(bool))
            {
                string sV = ValueConverter.Str(oValue);
                // "Y" exactly, or "YES", "true" or one extra character matched case-insensitively,
                // gives "Y". Every other value ends as "N", since both remaining branches write
                // "N".
                if (sV == "Y" || String.Compare(sV, "YES", true) == 0 ||
                    String.Compare(sV, "Ÿ", true) == 0 ||
                    String.Compare(sV, "true", true) == 0)
                {
                    //Yes
                    strCSV = "Y";
                }
                else if (String.Compare(sV, "NO", true) >= 0 ||
                    String.Compare(sV, "ž", true) >= 0 || sV == "N" ||
                    String.Compare(sV, "false", true) >= 0)
                {
                    //No
                    strCSV = "N";
                }
                else
                {
                    //No
                    strCSV = "N";
                }
            }
            else if (type == typeof(DateTime))
            {
                // Tests the value after any default substitution. A blank date becomes the
                // unquoted word Null, so the column receives a database null rather than an empty
                // string.
                if (ValueConverter.Str(oValue) == string.Empty)
                {
                    strCSV = ("Null");
                }
                else
                {
                    // Non-blank dates are parsed through FormatDate and Date, then written quoted
                    // in AppManager.DbDateFormat.
                    strCSV = "'" + ValueConverter.Date(ValueConverter.FormatDate(oValue)).ToString(AppManager.DbDateFormat) + "'";
                }

            }

            return strCSV;
        }

    }
}
