/*
 * Serves as the data-access object for monthly records, implementing IDao over a HybridDictionary
 * request. Each method reads a mode value stored under the key ResolveString(143289925) and tests
 * it against fixed texts, where the first match wins. The chosen branch builds SQL text by joining
 * StringTable fragments with request values and Users.CompanyID. UpdateData, SelectDataSet,
 * SelectData, SelectObject and DeleteData pass that text to the shared m_dataTier, while
 * GetStringData returns the text without running it. Any input that is not a HybridDictionary,
 * including null, touches no database and yields 0 or null.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// 実績データデータアクセスクラス
    /// </summary>
    public class MonthlyData : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier is created per MonthlyData instance and is shared by every IDao method
        /// here, so each statement this class runs goes through it. It is set up at field
        /// initialisation, which is why the empty constructor needs no body.
        /// </summary>
        MSDataTier m_dataTier = new MSDataTier();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonthlyData()
        {

        }
        #region IDao メンバ

        /// <summary>
        /// DB更新用関数です。
        /// </summary>
        /// <param name="data">更新対象データ</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>影響を受けた行数</returns>
        int IDao.UpdateData(object data, out string errMsg)
        {
            // An out parameter must be assigned on every path, including the non-dictionary
            // return, so errMsg starts empty. Calls to m_dataTier replace it later.
            errMsg = string.Empty;
            // If the mode value matches none of the branches below, this empty text is still what
            // reaches UpdateDB at the end.
            string strQuery = string.Empty;
            // The `is` test is false for null and for any other type, so such input skips the
            // database and falls through to return 0.
            if (data is HybridDictionary)
            {
                // HybridDictionary's indexer returns null for a missing key, so every absent
                // request value reaches ValueConverter as null.
                HybridDictionary rqSchema = (HybridDictionary)data;

                // This branch runs caller-supplied query text read from the key
                // ResolveString(143282900) and then adds two fragments, each followed by the
                // company ID.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364904))
                {
                    strQuery = ValueConverter.Str(rqSchema[StringTable.ResolveString(143282900)]);
                    // The appended fragments follow the caller's text directly, so whatever the
                    // caller supplies must end where these fragments can continue it.
                    strQuery += StringTable.ResolveString(144055246) + Users.CompanyID + StringTable.ResolveString(144054901) + Users.CompanyID;
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364363))
                {
                    // For this mode the caller's text is executed as given, with nothing appended,
                    // and the company ID is not added here.
                    strQuery = ValueConverter.Str(rqSchema[StringTable.ResolveString(143282900)]);
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364404))
                {
                    // Both bounds pass through StrDBSafe once and are reused in each of the
                    // statements built below, so the same from/to pair appears nine times.
                    string strFrom = ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278071)]);
                    string strTo = ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]);

                    // The query starts with a fixed fragment, the same one GetStringData uses to
                    // start its str buffer.
                    strQuery = StringTable.ResolveString(143264131);
                    // Lines of this shape differ only in their leading and trailing fragments.
                    // Each embeds strFrom and strTo around the shared separator
                    // ResolveString(144054539), and their order must be kept because they are
                    // joined into one text.
                    strQuery += StringTable.ResolveString(144054804) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144054779);
                    strQuery += StringTable.ResolveString(144054679) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144054429);
                    strQuery += StringTable.ResolveString(144107317) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144107070);
                    strQuery += StringTable.ResolveString(144107217) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144106972);
                    strQuery += StringTable.ResolveString(144106602) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144106365);
                    strQuery += StringTable.ResolveString(144106259) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144106005);
                    strQuery += StringTable.ResolveString(144106150) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144105895);
                    strQuery += StringTable.ResolveString(144105586) + strFrom + StringTable.ResolveString(144054539) + strTo + StringTable.ResolveString(144109428);
                    // The last statement uses a different separator between the bounds and closes
                    // with the company ID, which is the only company filter in this branch.
                    strQuery += StringTable.ResolveString(144109319) + strFrom + StringTable.ResolveString(144109181) + strTo + StringTable.ResolveString(144219480) + Users.CompanyID;
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143367640))
                {
                    // The request value is forced through ValueConverter.Int before embedding, so
                    // only its integer form reaches the text.
                    strQuery = StringTable.ResolveString(144109139) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144398006) + Users.CompanyID;
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143366553))
                {
                    strQuery = ValueConverter.Str(rqSchema[StringTable.ResolveString(143282900)]);
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143367674))
                {
                    strQuery = ValueConverter.Str(rqSchema[StringTable.ResolveString(143282900)]);
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143366215))
                {
                    // This branch runs in two steps. First a scalar query scoped to the company
                    // runs at once through GetExecuteScalar, before any update text exists. Its
                    // errMsg is later replaced by the UpdateDB call.
                    strQuery = StringTable.ResolveString(144108914) + Users.CompanyID;
                    int cnt = ValueConverter.Int(m_dataTier.GetExecuteScalar(strQuery, out errMsg));
                    // The update is built only when the scalar result is exactly 1. For any other
                    // count, strQuery still holds the scalar query text, and that text is what
                    // UpdateDB receives at the end.
                    if (cnt == 1)
                    {
                        // currentYM is read as four year digits followed by two month digits, for
                        // example "202403". Substring throws ArgumentOutOfRangeException if the
                        // value is shorter than six characters.
                        string currentYM = ValueConverter.Str(rqSchema[StringTable.ResolveString(143366234)]);
                        string y = currentYM.Substring(0, 4);
                        // prevY is the year minus one. It is used only when the current month is
                        // January, so "202401" gives prevY "2023".
                        string prevY = ValueConverter.Str(ValueConverter.Int(currentYM.Substring(0, 4)) - 1);
                        string prev = string.Empty;
                        string curM = currentYM.Substring(4, 2);
                        // January rolls back into the previous year. The month part comes from a
                        // fixed fragment appended to prevY instead of from arithmetic.
                        if (ValueConverter.Int(curM) == 1)
                        {
                            prev = prevY + StringTable.ResolveString(144108803);
                        }
                        else if (ValueConverter.Str(ValueConverter.Int(curM) - 1).Length == 1)
                        {
                            prev = y + StringTable.ResolveString(143288186) + ValueConverter.Str(ValueConverter.Int(curM) - 1);
                        }
                        else
                        {
                            // Two-digit previous months are joined directly, so "202411" gives
                            // month 10 and prev "202410".
                            prev = y + ValueConverter.Str(ValueConverter.Int(curM) - 1);
                        }
                        // strQuery is cleared here so the scalar query text built above is
                        // replaced rather than extended.
                        strQuery = string.Empty;
                        // The update embeds the integer under ResolveString(143282541), the
                        // company ID twice and prev. The same integer key is read by SelectDataSet
                        // and SelectData.
                        strQuery = StringTable.ResolveString(144108810) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                                         StringTable.ResolveString(144108612) + Users.CompanyID + StringTable.ResolveString(144108797) +
                                         prev + StringTable.ResolveString(142932038) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                }
                // Every dictionary request ends here whichever branch ran, and UpdateDB's row
                // count is returned as is.
                return m_dataTier.UpdateDB(strQuery, out errMsg);
            }
            // Only non-dictionary input reaches this line, so 0 here means the database was not
            // contacted.
            return 0;
        }
        /// <summary>
        /// データセット取得用関数です。
        /// </summary>
        /// <param name="data">取得条件</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>結果データテーブル</returns>
        DataSet IDao.SelectDataSet(object data, out string errMsg)
        {
            // The opening steps match UpdateData: errMsg is cleared, and an empty query is kept
            // for modes that build nothing.
            errMsg = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary rqSchema = (HybridDictionary)data;
                strQuery = string.Empty;
                // This mode builds one multi-part query scoped twice to the company, with optional
                // filters added after the base.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143365296))
                {
                    strQuery = StringTable.ResolveString(144108684) + Users.CompanyID + StringTable.ResolveString(143290841);
                    strQuery += StringTable.ResolveString(144108378) + Users.CompanyID;
                    // The key here is the one UpdateData reads into strTo. It is compared with the
                    // fixed text ResolveString(143288085), which the other period checks in this
                    // class also use.
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143278023)]) != StringTable.ResolveString(143288085))
                    {
                        strQuery += StringTable.ResolveString(144108052) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]) +
                                    StringTable.ResolveString(144108279) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]) +
                                    StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        // When the value equals the comparison text,
                        // AppManager.CustomEmployeeExitDate is embedded in its place.
                        // GetStringData and DeleteData make the same choice for their periodId.
                        strQuery += StringTable.ResolveString(144108243) + AppManager.CustomEmployeeExitDate;
                    }

                    // The key UpdateData reads into strFrom adds a condition only when it differs
                    // from the same comparison text.
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143278071)]) != StringTable.ResolveString(143288085))
                    {
                        strQuery += StringTable.ResolveString(144109181) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278071)]);
                    }
                    // A value of zero or less adds no filter, so only positive integers under
                    // ResolveString(143364988) narrow the result.
                    if (ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) > 0)
                    {
                        strQuery += StringTable.ResolveString(144048739) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]);
                    }
                    // A positive value under ResolveString(143364968) is embedded twice, around a
                    // company-scoped fragment. Zero or a negative value leaves it out.
                    if (ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) > 0)
                    {
                        strQuery += StringTable.ResolveString(144108211) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                    StringTable.ResolveString(144107826) + Users.CompanyID +
                                    StringTable.ResolveString(143236440) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                    StringTable.ResolveString(143290113);
                    }
                    // The closing fragment and company ID are appended whichever filters were
                    // added, so the text always ends the same way.
                    strQuery += StringTable.ResolveString(144107979) + Users.CompanyID + StringTable.ResolveString(144107595);
                }
                else if (!(ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144107560)))
                {
                    // This mode chooses between two shapes of query using the boolean under
                    // ResolveString(143367272).
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143367614))
                    {
                        strQuery = string.Empty;

                        // When the flag is false, the query is bounded by the from/to pair, and
                        // two optional filters follow.
                        if (!ValueConverter.Bool(rqSchema[StringTable.ResolveString(143367272)]))
                        {
                            strQuery += StringTable.ResolveString(144107542) + Users.CompanyID +
                                        StringTable.ResolveString(144111585) + Users.CompanyID +
                                        StringTable.ResolveString(144111244) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278071)]) +
                                        StringTable.ResolveString(144110883) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]);
                            // The key ResolveString(143278046) adds a condition only when IsEmpty
                            // reports a value. In the flag-true branch the same key is embedded
                            // without that check.
                            if (!ValueConverter.IsEmpty(rqSchema[StringTable.ResolveString(143278046)]))
                            {
                                strQuery += StringTable.ResolveString(143086571) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
                            }
                            // A positive integer under ResolveString(143367582) adds a further
                            // condition, while zero or less adds none.
                            if (ValueConverter.Int(rqSchema[StringTable.ResolveString(143367582)]) > 0)
                            {
                                strQuery += StringTable.ResolveString(144110855) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143367582)]);
                            }
                        }
                        else
                        {
                            // When the flag is true, only the key ResolveString(143278046) and the
                            // company ID select the data, and the from/to pair is not used in this
                            // part.
                            strQuery += StringTable.ResolveString(144111103) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278046)]) +
                                        StringTable.ResolveString(144448381) + Users.CompanyID;
                        }
                        // The parts from here on are appended in both flag cases. They reuse the
                        // To value and embed the ResolveString(143365250) value through Str.
                        strQuery += StringTable.ResolveString(144110995) + Users.CompanyID + StringTable.ResolveString(144110845);
                        strQuery += StringTable.ResolveString(144110449) + Users.CompanyID +
                                    StringTable.ResolveString(144110572) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365250)]) +
                                    StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]) +
                                    StringTable.ResolveString(143551607);
                        strQuery += StringTable.ResolveString(144110543) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364555))
                    {
                        // This mode builds two statements from the same integer and company ID,
                        // under the key that UpdateData also reads in its last branch.
                        strQuery = StringTable.ResolveString(144110521);
                        strQuery += StringTable.ResolveString(144110119) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                                    StringTable.ResolveString(144109891) + Users.CompanyID;
                        strQuery += StringTable.ResolveString(144110054) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                                    StringTable.ResolveString(144109818) + Users.CompanyID;
                    }
                }
                // The built text goes to ExecuteDataSet even when it is empty, so the data tier
                // decides what an empty query returns.
                return m_dataTier.ExecuteDataSet(strQuery, out errMsg);
            }
            // Null signals non-dictionary input, as opposed to a query that returned no rows.
            return null;
        }
        #endregion
        /// <summary>
        /// データテーブル取得用関数です。
        /// </summary>
        /// <param name="data">取得条件</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>結果データテーブル</returns>
        DataTable IDao.SelectData(object data, out string errMsg)
        {
            // The flow matches SelectDataSet, but this method has two modes and returns a single
            // DataTable.
            errMsg = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary rqSchema = (HybridDictionary)data;
                strQuery = string.Empty;
                // For this mode the integer under ResolveString(143282541) is embedded three times
                // across three appended parts, with the company ID in the last part.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364509))
                {
                    strQuery = StringTable.ResolveString(144110521);
                    strQuery += StringTable.ResolveString(144109700) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(144113452);
                    strQuery += StringTable.ResolveString(144113459) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) + StringTable.ResolveString(143332002);
                    strQuery += StringTable.ResolveString(144113631) + Users.CompanyID +
                                StringTable.ResolveString(144112943) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                                StringTable.ResolveString(144112921);
                }
                else if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364555))
                {
                    // The mode value ResolveString(143364555) is also handled by SelectDataSet,
                    // which builds different text for it. Here one statement embeds the integer
                    // four times, the company ID twice and the ResolveString(143364535) value
                    // once.
                    strQuery = StringTable.ResolveString(144113105) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144112468) + Users.CompanyID +
                               StringTable.ResolveString(144112404) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144112468) + Users.CompanyID +
                               StringTable.ResolveString(144112130) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144527709) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143282541)]) +
                               StringTable.ResolveString(144112075) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364535)]) +
                               StringTable.ResolveString(144111694) + Users.CompanyID;
                }

                // An unmatched mode sends the empty text to ExecuteDataTable, as SelectDataSet
                // does.
                return m_dataTier.ExecuteDataTable(strQuery, out errMsg);
            }
            // Null is returned only for non-dictionary input. Unmatched modes still return
            // whatever ExecuteDataTable gives for empty text.
            return null;
        }
        /// <summary>
        /// 文字列データ取得用関数です。
        /// </summary>
        /// <param name="data">取得条件</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>結果文字列</returns>
        string IDao.GetStringData(object data, out string errMsg)
        {
            // This method only assembles SQL text and returns it. None of its branches call
            // m_dataTier, so running the text is left to the code that receives it.
            errMsg = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary rqSchema = (HybridDictionary)data;
                // This branch builds the longest text in the class: a chain of statements whose
                // order matters, because they are concatenated and returned as one string.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143365100))
                {
                    // empDataSet decides how employee scope is written. A positive value is
                    // embedded directly, while zero or less switches to a company-scoped subquery
                    // keyed by ResolveString(143263059).
                    int empDataSet = ValueConverter.Int(rqSchema[StringTable.ResolveString(143364430)]);
                    string exLeaveAndOutCols = string.Empty;
                    string strEmpCond = string.Empty;
                    string strPayLeaveEquAdd = string.Empty;
                    if (empDataSet > 0)
                    {
                        // With a positive empDataSet, the scope is only a fixed fragment followed
                        // by that number, for example the fragment then "5".
                        exLeaveAndOutCols = StringTable.ResolveString(143286099) + empDataSet;
                    }
                    else
                    {
                        // Without a positive empDataSet, the scope embeds the company ID and the
                        // integer under ResolveString(143263059), closed by a fixed fragment.
                        exLeaveAndOutCols = StringTable.ResolveString(144111852) + Users.CompanyID +
                                            StringTable.ResolveString(144535401) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                            StringTable.ResolveString(143290113);
                    }
                    // The two date keys pass through ValueConverter.Date and
                    // AppManager.DbDateFormat, so they are written in that format whatever form
                    // the caller supplied them in.
                    strQuery += StringTable.ResolveString(144111760) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(144099166) + Users.CompanyID +
                                StringTable.ResolveString(144099220) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263011)]) +
                                StringTable.ResolveString(144244676) + Users.CompanyID +
                                StringTable.ResolveString(144098914) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310349)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144098883) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310390)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144098875) + exLeaveAndOutCols +
                                StringTable.ResolveString(144098843) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(144098989);
                    // The integer under ResolveString(143263059) appears in most statements of
                    // this branch, so changing that key changes every part.
                    strQuery += StringTable.ResolveString(144098947) + Users.CompanyID +
                                StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(144098717);

                    // payDateFrom reads the same key as the formatted start date above, but only
                    // through StrDBSafe. Its text keeps the caller's form rather than
                    // DbDateFormat.
                    string payDateFrom = ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310349)]);
                    // Nine statements of the same shape follow. Each places the company ID and
                    // payDateFrom around the shared separator ResolveString(144098434) and differs
                    // only in its leading and trailing fragments.
                    strQuery += StringTable.ResolveString(144098411) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144098129);
                    strQuery += StringTable.ResolveString(144098245) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144097819);
                    strQuery += StringTable.ResolveString(144097943) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144097711);
                    strQuery += StringTable.ResolveString(144097361) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144101238);
                    strQuery += StringTable.ResolveString(144101356) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144100869);
                    strQuery += StringTable.ResolveString(144101037) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144100809);
                    strQuery += StringTable.ResolveString(144100425) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144100194);
                    strQuery += StringTable.ResolveString(144100114) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144099892);
                    strQuery += StringTable.ResolveString(144100058) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144099826);
                    // This value is converted with DBInt, unlike the Int conversions nearby. The
                    // same key and conversion appear again in the later employee blocks.
                    strQuery += StringTable.ResolveString(144099428) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143364782)]) + StringTable.ResolveString(143288297);
                    // The fixed fragments from here on are interleaved with the integers under
                    // ResolveString(143365057) and ResolveString(143364792). Each of those values
                    // is embedded in several places, so both keys must hold the same value for the
                    // whole chain.
                    strQuery += StringTable.ResolveString(144099329);
                    strQuery += StringTable.ResolveString(144099344);
                    strQuery += StringTable.ResolveString(144099513) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143365057)]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144103280) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364792)]) + StringTable.ResolveString(143274813);
                    strQuery += StringTable.ResolveString(144103210);
                    strQuery += StringTable.ResolveString(144103406);
                    strQuery += StringTable.ResolveString(144103341);
                    strQuery += StringTable.ResolveString(144103008);
                    strQuery += StringTable.ResolveString(144102948) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143365057)]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144102937);
                    strQuery += StringTable.ResolveString(144103147);
                    strQuery += StringTable.ResolveString(144103086) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143365057)]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144102782) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364792)]) + StringTable.ResolveString(143274813);
                    strQuery += StringTable.ResolveString(144102712);
                    strQuery += StringTable.ResolveString(144102849);
                    strQuery += StringTable.ResolveString(144102798);
                    strQuery += StringTable.ResolveString(144102486);
                    strQuery += StringTable.ResolveString(144102431) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143365057)]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144102565);
                    strQuery += StringTable.ResolveString(144102542);
                    strQuery += StringTable.ResolveString(144102213);
                    // This last statement of the sequence reuses the company ID and payDateFrom
                    // pattern with its own closing fragment.
                    strQuery += StringTable.ResolveString(144102200) + Users.CompanyID + StringTable.ResolveString(144098434) + payDateFrom + StringTable.ResolveString(144101966);
                    strQuery += StringTable.ResolveString(143549773);

                    // dateRange holds an optional extra period condition that is inserted into the
                    // next statement.
                    string dateRange;
                    // A year of 1900 or earlier, such as year 1 from DateTime.MinValue, counts as
                    // no range, and the condition is left empty.
                    if (ValueConverter.Date(rqSchema[StringTable.ResolveString(143365011)]).Year <= 1900)
                    {
                        dateRange = string.Empty;
                    }
                    else
                    {
                        // Otherwise the range is written from the ResolveString(143365011) and
                        // ResolveString(143364714) dates, both formatted with DbDateFormat.
                        dateRange = StringTable.ResolveString(144101849) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143365011)]).ToString(AppManager.DbDateFormat) +
                                    StringTable.ResolveString(143105869) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143364714)]).ToString(AppManager.DbDateFormat) +
                                    StringTable.ResolveString(143273497);
                    }
                    // The ternary adds the ResolveString(143364988) condition only for positive
                    // values, so this statement's shape changes with that key. dateRange and
                    // exLeaveAndOutCols are then placed after the two formatted dates.
                    strQuery += StringTable.ResolveString(144101892) + Users.CompanyID +
                                StringTable.ResolveString(144101751) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263011)]) +
                                StringTable.ResolveString(144101709) + Users.CompanyID +
                                (ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) > 0
                                    ? StringTable.ResolveString(144101645) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)])
                                    : string.Empty) +
                                StringTable.ResolveString(144098914) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310349)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144098883) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310390)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144101881) + dateRange +
                                StringTable.ResolveString(143290113) + exLeaveAndOutCols +
                                StringTable.ResolveString(143290113);

                    // Both tables are taken by direct cast. A missing key gives null, and
                    // calcDt.Rows then throws NullReferenceException, while a value of another
                    // type throws InvalidCastException.
                    DataTable leaveDt = (DataTable)rqSchema[StringTable.ResolveString(143364745)];
                    DataTable calcDt = (DataTable)rqSchema[StringTable.ResolveString(143364455)];

                    // strEmpCond is built once and shared by the optional blocks below. It is
                    // empty, holds the empDataSet fragment, or holds that fragment followed by the
                    // ResolveString(143364988) condition.
                    if (empDataSet > 0)
                    {
                        strEmpCond = StringTable.ResolveString(144389248) + empDataSet;
                    }
                    if (ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) > 0)
                    {
                        strEmpCond += StringTable.ResolveString(144490711) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]);
                    }

                    // str collects an optional statement that is added to strQuery only if some
                    // calculation row qualifies.
                    string str = StringTable.ResolveString(143264131);
                    bool tableLeaveCountExistInShiftCol = false;
                    // A calcDt row qualifies when its ResolveString(143612364) column converts to
                    // 1 and leaveDt has rows. Its ResolveString(143282021) value is then written
                    // twice around a fragment, but only if leaveDt has a column of that name.
                    for (int i = 0; i < calcDt.Rows.Count; i++)
                    {
                        if (ValueConverter.Int(calcDt.Rows[i][StringTable.ResolveString(143612364)]) == 1 && leaveDt.Rows.Count > 0)
                        {
                            // The flag is set for any qualifying row, even one whose name is not a
                            // column in leaveDt, so the statement can be added with no names
                            // listed.
                            tableLeaveCountExistInShiftCol = true;
                            if (leaveDt.Columns.Contains(ValueConverter.Str(calcDt.Rows[i][StringTable.ResolveString(143282021)])))
                            {
                                str += ValueConverter.Str(calcDt.Rows[i][StringTable.ResolveString(143282021)]) +
                                       StringTable.ResolveString(144101822) +
                                       ValueConverter.Str(calcDt.Rows[i][StringTable.ResolveString(143282021)]) +
                                       StringTable.ResolveString(143288297);
                            }
                        }
                    }
                    // The closing fragment is appended before the trim, so the character removed
                    // below is the last character of the combined text, not necessarily a
                    // separator from the loop.
                    str += StringTable.ResolveString(144101769);
                    if (str.Length > 0)
                    {
                        // The Length check means an entirely empty str is left as is instead of
                        // causing Substring(0, -1) to throw.
                        str = str.Substring(0, str.Length - 1);
                    }
                    str += StringTable.ResolveString(144101481) + Users.CompanyID +
                           StringTable.ResolveString(144101599) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263011)]) +
                           StringTable.ResolveString(144101559);
                    str += StringTable.ResolveString(144668870) + Users.CompanyID +
                           StringTable.ResolveString(144527709) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                           strEmpCond + StringTable.ResolveString(143290841);
                    // When no calcDt row qualified, the str built above is dropped, and strQuery
                    // is unchanged.
                    if (tableLeaveCountExistInShiftCol)
                    {
                        strQuery += str;
                    }

                    // Contains is checked before Bool, so a missing key and a false value both
                    // skip this block. str is reset so nothing from the previous block carries
                    // over.
                    if (rqSchema.Contains(StringTable.ResolveString(143364476)) && ValueConverter.Bool(rqSchema[StringTable.ResolveString(143364476)]))
                    {
                        str = StringTable.ResolveString(143264131);
                        str += StringTable.ResolveString(144105302);
                        if (str.Length > 0)
                        {
                            str = str.Substring(0, str.Length - 1);
                        }
                        str += StringTable.ResolveString(144101481) + Users.CompanyID +
                               StringTable.ResolveString(144101599) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263011)]) +
                               StringTable.ResolveString(144101559);
                        str += StringTable.ResolveString(144105450) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                               StringTable.ResolveString(144105428);
                        str += StringTable.ResolveString(144668870) + Users.CompanyID +
                               StringTable.ResolveString(144527709) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                               strEmpCond + StringTable.ResolveString(143290841);
                        strQuery += str;
                    }

                    // strPayLeaveEquAdd is a template that the two employee blocks below insert,
                    // each after replacing one fragment in it.
                    if (empDataSet > 0)
                    {
                        // With a positive empDataSet, the template embeds that number twice,
                        // around a company-scoped fragment keyed by ResolveString(143263059).
                        strPayLeaveEquAdd = StringTable.ResolveString(144389248) + empDataSet +
                                            StringTable.ResolveString(144105353) + Users.CompanyID +
                                            StringTable.ResolveString(144535401) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                            StringTable.ResolveString(143159978) + empDataSet +
                                            StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        // Without a positive empDataSet, the template holds only the
                        // company-scoped fragment and the ResolveString(143263059) integer.
                        strPayLeaveEquAdd = StringTable.ResolveString(144105154) + Users.CompanyID +
                                            StringTable.ResolveString(144535401) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                            StringTable.ResolveString(143290113);
                    }

                    string strExitCond = string.Empty;
                    string strJoinCond = string.Empty;
                    string strResignCond = string.Empty;
                    // The first set of conditions uses the pay period: the
                    // ResolveString(143365050) value, CustomEmployeeExitDate, the
                    // ResolveString(143310390) end value and the ResolveString(143365057) integer.
                    strExitCond = StringTable.ResolveString(144104708) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365050)]) +
                                  StringTable.ResolveString(144104944) + AppManager.CustomEmployeeExitDate +
                                  StringTable.ResolveString(144104913) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310390)]) +
                                  StringTable.ResolveString(144104922) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143365057)]) +
                                  StringTable.ResolveString(144104872);
                    // The join and resign conditions reuse the pay-period values, and the resign
                    // condition also takes the ResolveString(143310349) start value.
                    strJoinCond = StringTable.ResolveString(144104837) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310390)]) +
                                  StringTable.ResolveString(144104561) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365050)]) +
                                  StringTable.ResolveString(144104486) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310390)]) +
                                  StringTable.ResolveString(144104461);
                    strResignCond = StringTable.ResolveString(144104682) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310390)]) +
                                    StringTable.ResolveString(144104561) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365050)]) +
                                    StringTable.ResolveString(144104613) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143310349)]) +
                                    StringTable.ResolveString(144104597);
                    // The first employee block embeds strExitCond, strJoinCond and strResignCond
                    // in a fixed order, so the conditions must be built before this point.
                    strQuery += StringTable.ResolveString(144104300);
                    strQuery += StringTable.ResolveString(144104409) + Users.CompanyID +
                                StringTable.ResolveString(144104360) + Users.CompanyID +
                                StringTable.ResolveString(144104020) + strExitCond;
                    strQuery += StringTable.ResolveString(143127351) + strJoinCond +
                                StringTable.ResolveString(144103947) + strResignCond +
                                StringTable.ResolveString(144104160) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(143288297) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143364782)]);
                    // Replace swaps one resolved fragment in the shared template for a
                    // replacement. The second block swaps the same fragment for a different
                    // replacement, so one template serves both blocks.
                    strQuery += StringTable.ResolveString(144104191) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) +
                                StringTable.ResolveString(144527709) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(144219480) + Users.CompanyID +
                                strPayLeaveEquAdd.Replace(StringTable.ResolveString(144103747), StringTable.ResolveString(143367784)) +
                                StringTable.ResolveString(143141830);

                    // The three conditions are rebuilt for the second block from the
                    // ResolveString(143365011), ResolveString(143364714) and
                    // ResolveString(143364675) keys. Those values are read through Str, not
                    // formatted as dates.
                    strExitCond = StringTable.ResolveString(144104837) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365011)]) +
                                  StringTable.ResolveString(144104561) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143364714)]) +
                                  StringTable.ResolveString(144104922) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364845)]) +
                                  StringTable.ResolveString(144104872);
                    strJoinCond = StringTable.ResolveString(144104837) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365011)]) +
                                  StringTable.ResolveString(144104561) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143364714)]) +
                                  StringTable.ResolveString(144104486) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143364675)]) +
                                  StringTable.ResolveString(144104461);
                    strResignCond = StringTable.ResolveString(144104682) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143365011)]) +
                                    StringTable.ResolveString(144104561) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143364714)]) +
                                    StringTable.ResolveString(144104613) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143364714)]) +
                                    StringTable.ResolveString(144104597);

                    // mstService holds either a subquery or a literal. A value of zero or less
                    // under ResolveString(143364819) selects a company-scoped subquery on the
                    // ResolveString(143263011) integer.
                    string mstService;
                    if (ValueConverter.Int(rqSchema[StringTable.ResolveString(143364819)]) <= 0)
                    {
                        mstService = StringTable.ResolveString(144103760) + Users.CompanyID +
                                     StringTable.ResolveString(144101599) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263011)]) +
                                     StringTable.ResolveString(144103896);
                    }
                    else
                    {
                        // A positive value is embedded as its integer text, for example 3 becomes
                        // "3".
                        mstService = ValueConverter.Int(rqSchema[StringTable.ResolveString(143364819)]).ToString();
                    }
                    // The second block mirrors the first but uses mstService where the first
                    // repeats the ResolveString(143263059) integer.
                    strQuery += StringTable.ResolveString(144103865);
                    strQuery += StringTable.ResolveString(144104409) + Users.CompanyID +
                                StringTable.ResolveString(144104360) + Users.CompanyID +
                                StringTable.ResolveString(144103640) + strExitCond;
                    strQuery += StringTable.ResolveString(143127351) + strJoinCond +
                                StringTable.ResolveString(144103947) + strResignCond +
                                StringTable.ResolveString(144104160) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(143288297) + mstService +
                                StringTable.ResolveString(143288297) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143364782)]);
                    strQuery += StringTable.ResolveString(144103582) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) +
                                StringTable.ResolveString(144527709) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(144091020) + Users.CompanyID +
                                strPayLeaveEquAdd.Replace(StringTable.ResolveString(144103747), StringTable.ResolveString(143367748)) +
                                StringTable.ResolveString(143141830);
                    // The final fragment embeds the ResolveString(143263059) integer once more,
                    // and the full text is returned without being executed.
                    strQuery += StringTable.ResolveString(144090658) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143263059)]) +
                                StringTable.ResolveString(143290841);
                    return strQuery;
                }
                // This mode builds the same three-statement shell that DeleteData runs through
                // UpdateDB. Here the text is only returned, and strPeriod has a different form.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364951))
                {
                    strQuery = string.Empty;
                    string periodId = string.Empty;
                    // periodId is taken from the key UpdateData reads into strTo.
                    // CustomEmployeeExitDate replaces it when the value equals the comparison
                    // text.
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143278023)]) != StringTable.ResolveString(143288085))
                    {
                        periodId = ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]);
                    }
                    else
                    {
                        periodId = AppManager.CustomEmployeeExitDate;
                    }
                    // strPeriod embeds the ResolveString(143364968) integer twice, the company ID
                    // twice, periodId and the StrDBSafe From value.
                    string strPeriod = StringTable.ResolveString(144090636) + Users.CompanyID +
                                       StringTable.ResolveString(144090755) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                       StringTable.ResolveString(144090465) + Users.CompanyID +
                                       StringTable.ResolveString(144108243) + periodId +
                                       StringTable.ResolveString(144090515) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278071)]) +
                                       StringTable.ResolveString(144090224) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                       StringTable.ResolveString(144090194);
                    // The three statements share their leading and trailing fragments with
                    // DeleteData. Only strPeriod and the separator in the third statement vary
                    // between them.
                    strQuery = StringTable.ResolveString(144090174) + Users.CompanyID + StringTable.ResolveString(144090293) + strPeriod + StringTable.ResolveString(143142210);
                    strQuery += StringTable.ResolveString(144090261) + Users.CompanyID + StringTable.ResolveString(144090293) + strPeriod + StringTable.ResolveString(143013110);
                    strQuery += StringTable.ResolveString(144089921) + Users.CompanyID + StringTable.ResolveString(144089919) + strPeriod + StringTable.ResolveString(143290113);
                    return strQuery;
                }
                // The mode ResolveString(143364363) is also handled by UpdateData, where it runs
                // caller-supplied text. Here it builds a query from the ResolveString(143311421)
                // integer and two StrDBSafe values.
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364363))
                {
                    strQuery = StringTable.ResolveString(144089887);
                    strQuery += StringTable.ResolveString(144089628) + Users.CompanyID +
                                StringTable.ResolveString(144089846) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143311421)]) +
                                StringTable.ResolveString(144089806) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143364588)]) +
                                StringTable.ResolveString(144089761) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143364600)]) +
                                StringTable.ResolveString(143290841);
                    strQuery += StringTable.ResolveString(144089786);
                    // An extra fragment is added only when the ResolveString(143364600) value
                    // differs from the comparison text used for period checks.
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143364600)]) != StringTable.ResolveString(143288085))
                    {
                        strQuery += StringTable.ResolveString(144092438);
                    }
                    return strQuery;
                }
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143366887))
                {
                    // The id-list statements are built only when at least one of the two flags
                    // ResolveString(143366476) and ResolveString(143366795) is true.
                    if (ValueConverter.Bool(rqSchema[StringTable.ResolveString(143366476)]) || ValueConverter.Bool(rqSchema[StringTable.ResolveString(143366795)]))
                    {
                        string idList = ValueConverter.Str(rqSchema[StringTable.ResolveString(143366654)]);
                        bool hasIds = true;
                        // hasIds depends on IsBlank, while the split below depends on a plain
                        // empty-string test, so the two checks can disagree for values IsBlank
                        // treats as blank.
                        if (ValueConverter.IsBlank(idList))
                        {
                            hasIds = false;
                        }
                        // The two header statements are emitted when the ResolveString(143366638)
                        // flag is set or ids are present. Both embed the same integers and the
                        // ResolveString(143366508) and ResolveString(143366527) values.
                        if (ValueConverter.Bool(rqSchema[StringTable.ResolveString(143366638)]) || hasIds)
                        {
                            strQuery += StringTable.ResolveString(144091625) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                        StringTable.ResolveString(144387711) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143385001)]) +
                                        StringTable.ResolveString(144091559) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366508)]) +
                                        StringTable.ResolveString(143286483) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366527)]) +
                                        StringTable.ResolveString(143290841);
                            strQuery += StringTable.ResolveString(144091529) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                        StringTable.ResolveString(144387711) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143385001)]) +
                                        StringTable.ResolveString(144091559) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366508)]) +
                                        StringTable.ResolveString(143286483) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366527)]) +
                                        StringTable.ResolveString(143290841);
                        }
                        if (idList != string.Empty)
                        {
                            // Entries are separated by '|', and empty segments are skipped. For
                            // example, "5|7|" gives "5", "7" and "", so two pairs of statements
                            // are added.
                            string[] ids = idList.Split('|');
                            // When the ResolveString(143366638) flag is false, each entry is one
                            // integer id, embedded twice, together with the
                            // ResolveString(143366428) integer.
                            if (!ValueConverter.Bool(rqSchema[StringTable.ResolveString(143366638)]))
                            {
                                for (int i = 0; i < ids.Length; i++)
                                {
                                    if (ids[i] != string.Empty)
                                    {
                                        strQuery += StringTable.ResolveString(144091213) + Users.CompanyID +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366428)]) +
                                                    StringTable.ResolveString(144091306);
                                        strQuery += StringTable.ResolveString(144091321) + Users.CompanyID +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366428)]) +
                                                    StringTable.ResolveString(144095222);
                                    }
                                }
                            }
                            else
                            {
                                // When the flag is true, each entry takes the form id$text: the
                                // part before '$' is the integer, and the part after goes through
                                // StrDBSafe. For example, "12$abc" gives 12 and "abc", and an
                                // entry without '$' throws IndexOutOfRangeException at
                                // Split('$')[1].
                                for (int i = 0; i < ids.Length; i++)
                                {
                                    if (ids[i] != string.Empty)
                                    {
                                        strQuery += StringTable.ResolveString(144095176) + Users.CompanyID +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i].Split('$')[0]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i].Split('$')[0]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366560)]) +
                                                    StringTable.ResolveString(144091306);
                                        strQuery += StringTable.ResolveString(144094783) + Users.CompanyID +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i].Split('$')[0]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(ids[i].Split('$')[0]) +
                                                    StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366560)]) +
                                                    StringTable.ResolveString(144094578) + ValueConverter.StrDBSafe(ids[i].Split('$')[1]) +
                                                    StringTable.ResolveString(143287719);
                                    }
                                }
                            }
                        }
                    }
                    // The && binds tighter than ||, so this block runs when neither date nor time
                    // attendance is enabled, or when datewise attendance for leave applications is
                    // enabled.
                    if (!Users.EnableDateAttendance && !Users.EnableTimeAttendance || Users.EnableDatewiseAttendanceForLeaveApplications)
                    {
                        // The statements below are added only when the ResolveString(143366476)
                        // flag is false, whatever happened with the id-list block above.
                        if (!ValueConverter.Bool(rqSchema[StringTable.ResolveString(143366476)]))
                        {
                            // The DBInt conversions of ResolveString(143366877) and
                            // ResolveString(143366852) appear again in the next statement, so both
                            // statements must agree on those keys.
                            strQuery += StringTable.ResolveString(144094529) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366852)]) +
                                        StringTable.ResolveString(144094522) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143269295)]) +
                                        StringTable.ResolveString(144063207) + Users.CompanyID +
                                        StringTable.ResolveString(144593497) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                        StringTable.ResolveString(144094488) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143366877)]) +
                                        StringTable.ResolveString(143284752) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143341825)]) +
                                        StringTable.ResolveString(142875512) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366831)]) +
                                        StringTable.ResolveString(143335205);
                            strQuery += StringTable.ResolveString(144094706);
                            strQuery += StringTable.ResolveString(144094678);
                            strQuery += StringTable.ResolveString(143290352) + Users.CompanyID +
                                        StringTable.ResolveString(143288297) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                        StringTable.ResolveString(143288297) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143366852)]) +
                                        StringTable.ResolveString(143288297) + ValueConverter.DBInt(rqSchema[StringTable.ResolveString(143366877)]) +
                                        StringTable.ResolveString(143174669) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143341825)]) +
                                        StringTable.ResolveString(143282692) + ValueConverter.Str(rqSchema[StringTable.ResolveString(143366831)]) +
                                        StringTable.ResolveString(143282923) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143269295)]) +
                                        StringTable.ResolveString(143141830);
                        }
                    }
                    // This mode can return an empty string when neither the flags nor the
                    // attendance settings add any statement.
                    return strQuery;
                }
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143366721))
                {
                    // This mode embeds a float from ResolveString(143366705) and an integer from
                    // ResolveString(143366693), and the text is returned at once.
                    strQuery += StringTable.ResolveString(144094271) + ValueConverter.Flt(rqSchema[StringTable.ResolveString(143366705)]) +
                                StringTable.ResolveString(144094440) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143366693)]) +
                                StringTable.ResolveString(143290841);
                    return strQuery;
                }
            }
            // Null is returned for non-dictionary input and for any mode not matched above. Other
            // methods here instead pass empty text on to the data tier.
            return null;
        }
        /// <summary>
        /// オブジェクトデータ取得用関数です。
        /// </summary>
        /// <param name="data">取得条件</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>結果オブジェクト</returns>
        object IDao.SelectObject(object data, out string errMsg)
        {
            // Only one mode is handled, and every other case returns null without contacting the
            // database.
            errMsg = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary rqSchema = (HybridDictionary)data;
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143364434))
                {
                    strQuery = StringTable.ResolveString(144094414) + Users.CompanyID;
                    // Both date keys are formatted with DbDateFormat and appear in both orders
                    // across the two appended parts, end key before start key and then start
                    // before end.
                    strQuery += StringTable.ResolveString(144094355) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364988)]) +
                                StringTable.ResolveString(144094202) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310390)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144093936) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310349)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(143310060);
                    strQuery += StringTable.ResolveString(144093910) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310349)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144093876) + ValueConverter.Date(rqSchema[StringTable.ResolveString(143310390)]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(144093538);

                    // GetCsvResult receives two false flags and the separator fragment
                    // ResolveString(143288297), which is used between values throughout
                    // GetStringData. Its result is returned as object.
                    return m_dataTier.GetCsvResult(strQuery, false, false, StringTable.ResolveString(143288297), out errMsg);
                }
            }
            return null;
        }
        /// <summary>
        /// DB削除用関数です。
        /// </summary>
        /// <param name="data">削除対象データ</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>影響を受けた行数</returns>
        int IDao.DeleteData(object data, out string errMsg)
        {
            // Deletion follows UpdateData's pattern: clear errMsg, build text for one mode, then
            // run it with UpdateDB.
            errMsg = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary rqSchema = (HybridDictionary)data;
                if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144093507))
                {
                    strQuery = string.Empty;
                    string periodId = string.Empty;
                    // periodId is chosen as in GetStringData's three-statement mode: the StrDBSafe
                    // value from the strTo key, or CustomEmployeeExitDate when it equals the
                    // comparison text.
                    if (ValueConverter.Str(rqSchema[StringTable.ResolveString(143278023)]) != StringTable.ResolveString(143288085))
                    {
                        periodId = ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278023)]);
                    }
                    else
                    {
                        periodId = AppManager.CustomEmployeeExitDate;
                    }
                    // This strPeriod uses different fragments from GetStringData's version. It
                    // embeds the ResolveString(143364968) integer only once and adds no trailing
                    // integer.
                    string strPeriod = StringTable.ResolveString(144093531) + Users.CompanyID +
                                       StringTable.ResolveString(143236440) + ValueConverter.Int(rqSchema[StringTable.ResolveString(143364968)]) +
                                       StringTable.ResolveString(144093606) + Users.CompanyID +
                                       StringTable.ResolveString(144093198) + periodId +
                                       StringTable.ResolveString(144093422) + ValueConverter.StrDBSafe(rqSchema[StringTable.ResolveString(143278071)]) +
                                       StringTable.ResolveString(144093391);

                    // The three statements reuse GetStringData's shell fragments exactly, so
                    // changing one side changes only that copy.
                    strQuery = StringTable.ResolveString(144090174) + Users.CompanyID + StringTable.ResolveString(144090293) + strPeriod + StringTable.ResolveString(143142210);
                    strQuery += StringTable.ResolveString(144090261) + Users.CompanyID + StringTable.ResolveString(144090293) + strPeriod + StringTable.ResolveString(143013110);
                    strQuery += StringTable.ResolveString(144089921) + Users.CompanyID + StringTable.ResolveString(144089919) + strPeriod + StringTable.ResolveString(143290113);
                }
                // UpdateDB is called even for an unmatched mode, in which case it receives the
                // empty strQuery.
                return m_dataTier.UpdateDB(strQuery, out errMsg);
            }
            // Zero is returned only when data is not a HybridDictionary.
            return 0;
        }
    }
}
