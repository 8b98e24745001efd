/*
 * Turns a HybridDictionary into one batch of SQL text and runs it with a single objDT.UpdateDB
 * call. The dictionary carries a mode value, scalar fields and a two-dimensional string array of
 * per-row entries. InsertData writes header fragments, then one fragment per array row, plus one
 * per comma-separated id in column 3. UpdateData picks its fragments from a flag and a second
 * field. It may first run a scalar lookup and splice the result into the batch, then walks the
 * rows using rules that depend on the flag. InsertData returns 0 without a database call for a
 * non-dictionary argument or an unmatched mode; UpdateData skips the call only for a
 * non-dictionary argument.
 */
#region Using Directives

using System;
using System.Collections.Specialized;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_TestResults : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns its own data tier, and both methods send their batches through it.
        /// </summary>
        DAL.MSDataTier objDT = new DAL.MSDataTier();
        public RCR_TestResults()
        { }


        #region CRUD

        /// <summary>
        /// Rows are appended in array order after the header fragments, and the whole batch goes to
        /// UpdateDB at once; its Int32 result is returned.
        /// </summary>
        Int32 IDao.InsertData(object myObject, out string lastExecutedSqlStatement)
        {
            lastExecutedSqlStatement = string.Empty;
            string sSQL = string.Empty;
            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;

                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145531693))
                {
                    // The cast throws InvalidCastException if the entry is not a string[,]; only
                    // columns 0, 1, 3 and 6 of each row are read here.
                    string[,] marksRow = (string[,])hd[StringTable.ResolveString(145383641)];
                    {
                        sSQL += StringTable.ResolveString(145531706);
                        // The timestamp in this header uses the format resolved from 143288094,
                        // not the 143270829 pattern used for other timestamps in these classes.
                        sSQL += StringTable.ResolveString(145531889) + ValueConverter.DBInt(hd[StringTable.ResolveString(145553010)]) + StringTable.ResolveString(143331858) + System.DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143208239) + ValueConverter.Int(hd[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145531790);
                        for (Int32 i = 0; i < marksRow.GetLength(0); i++)
                        {
                            sSQL += StringTable.ResolveString(145531516) + ValueConverter.DBInt(marksRow[i, 0]) + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(marksRow[i, 1]) + StringTable.ResolveString(143332080) + ValueConverter.DBInt(marksRow[i, 6]) + StringTable.ResolveString(145531626);
                            // Column 3 holds comma-separated ids, and this Split keeps empty
                            // entries: "4,,7" yields "4", "", "7", so the empty middle part still
                            // goes through ValueConverter.Int and gets its own fragment.
                            if (ValueConverter.Str(marksRow[i, 3]) != string.Empty)
                            {
                                string[] ar = marksRow[i, 3].Split(',');
                                for (Int32 j = 0; j < ar.Length; j++)
                                {
                                    sSQL += StringTable.ResolveString(145531611) + ValueConverter.Int(ar[j]) + StringTable.ResolveString(143217119);
                                }
                            }
                        }
                        return objDT.UpdateDB(sSQL, out lastExecutedSqlStatement);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the batch in stages: two fixed prefix fragments, a section chosen by the flag, an
        /// optional second flag section, an optional closing fragment, then per-row fragments;
        /// everything runs in the single UpdateDB call at the end.
        /// </summary>
        Int32 IDao.UpdateData(object myObject, out string lastExecutedSqlStatement)
        {
            lastExecutedSqlStatement = string.Empty;
            string sSQL = string.Empty;

            if (myObject is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)myObject;

                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145531172))
                {
                    // rAvgFlag decides nearly every branch below; landTest only matters together
                    // with the flags resolved from 145540472 and 145540856.
                    string rAvgFlag = ValueConverter.Str(hd[StringTable.ResolveString(145554108)]);
                    string landTest = ValueConverter.Str(hd[StringTable.ResolveString(145707885)]);
                    // The row loop runs for every flag value in this mode, so this entry is read
                    // whenever the mode matches, even if no row fragment ends up being written.
                    string[,] marksRow = (string[,])hd[StringTable.ResolveString(145383641)];
                    sSQL += StringTable.ResolveString(145531187);
                    sSQL += StringTable.ResolveString(145531167);
                    if (rAvgFlag == StringTable.ResolveString(143104327) || rAvgFlag == StringTable.ResolveString(145553743))
                    {
                        // The value under key 145531340 is pipe-separated: part 0 is a code, part
                        // 1 is parsed into subt_ID, and part 2 is a further id. Length > 1 admits
                        // two-part values, but the paths that read newapp[2] need at least three
                        // parts.
                        string[] newapp = ValueConverter.Str(hd[StringTable.ResolveString(145531340)]).Split('|');
                        if (newapp.Length > 1)
                        {
                            if (newapp[0] == StringTable.ResolveString(144422402) || newapp[0] == StringTable.ResolveString(144422649))
                            {
                                int subt_ID = ValueConverter.Int(newapp[1]);
                                string doctorID = StringTable.ResolveString(143288085);
                                string nextLabHRMSID = StringTable.ResolveString(143288085);
                                // The two codes assign the ids differently: code 144422402 under
                                // module 143278662 changes only nextLabHRMSID, to the login
                                // employee id, and doctorID keeps its default; the other paths
                                // take nextLabHRMSID from newapp[2] and doctorID from
                                // Users.UserID.
                                if (newapp[0] == StringTable.ResolveString(144422402))
                                {
                                    if (Users.ModuleName == StringTable.ResolveString(143278662))
                                    {
                                        nextLabHRMSID = Users.LoginEmployeeId.ToString();
                                    }
                                    else
                                    {
                                        nextLabHRMSID = ValueConverter.Int(newapp[2]).ToString();
                                        doctorID = Users.UserID.ToString();
                                    }
                                }
                                else if (newapp[0] == StringTable.ResolveString(144422649))
                                {
                                    doctorID = Users.UserID.ToString();
                                    nextLabHRMSID = ValueConverter.Int(newapp[2]).ToString();
                                }

                                // Only flag 145553743 runs this lookup first. GetExecuteScalar
                                // also assigns lastExecutedSqlStatement, but the final UpdateDB
                                // call assigns that out parameter again, so the last value
                                // reflects the batch.
                                if (rAvgFlag == StringTable.ResolveString(145553743))
                                {
                                    string fetch = string.Empty;
                                    if (newapp[0] == StringTable.ResolveString(144422402))
                                    {
                                        fetch = StringTable.ResolveString(145531357) + ValueConverter.Int(hd[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(143543422) + nextLabHRMSID + StringTable.ResolveString(145553484) + subt_ID;
                                    }
                                    else
                                    {
                                        fetch = StringTable.ResolveString(145530912) + Users.UserID + StringTable.ResolveString(145531071) + ValueConverter.Int(hd[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(143543422) + nextLabHRMSID + StringTable.ResolveString(145541117) + subt_ID;
                                    }
                                    int ret = ValueConverter.Int(objDT.GetExecuteScalar(fetch, out lastExecutedSqlStatement));
                                    // A positive scalar is spliced into the batch three times; a
                                    // converted result of 0 or less adds nothing.
                                    if (ret > 0)
                                    {
                                        sSQL += StringTable.ResolveString(145531029) + ret + StringTable.ResolveString(145534759) + ret + StringTable.ResolveString(145534972) + ret;
                                    }
                                }

                                sSQL += StringTable.ResolveString(145534851) + ValueConverter.Int(hd[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(142893157) + Users.UserID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(143287773) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142968962) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142968962) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145534479);
                                // newapp[0] is concatenated without StrDBSafe, but the enclosing
                                // test has already limited it to one of the two resolved codes.
                                sSQL += StringTable.ResolveString(145534711) + nextLabHRMSID + StringTable.ResolveString(143288297) + doctorID + StringTable.ResolveString(143282692) + newapp[0] + StringTable.ResolveString(143282923) + subt_ID + StringTable.ResolveString(143332002);
                            }
                        }
                    }
                    else if (rAvgFlag == StringTable.ResolveString(145540472))
                    {
                        // Covers flags other than the two pipe-value flags: flag 145540472 writes
                        // a fragment using key 143166103, and any other flag falls through to the
                        // integer under key 145540459.
                        sSQL += StringTable.ResolveString(145534255) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(143287719);
                    }
                    else
                    {
                        sSQL += StringTable.ResolveString(145534403) + ValueConverter.Int(hd[StringTable.ResolveString(145540459)]) + StringTable.ResolveString(143290841);
                    }


                    if (rAvgFlag == StringTable.ResolveString(145540856))
                    {
                        // For flag 145540856 an extra time-stamped segment is added only when
                        // landTest equals 145534001; otherwise the conditional contributes
                        // string.Empty.
                        sSQL += StringTable.ResolveString(145534373) + ValueConverter.Flt(hd[StringTable.ResolveString(145534357)]) + StringTable.ResolveString(145534052) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143268778)]) + StringTable.ResolveString(145534068) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(145534017) + Users.UserID + StringTable.ResolveString(145533989) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143274813) + (landTest == StringTable.ResolveString(145534001) ? StringTable.ResolveString(145533952) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145534190) : string.Empty) + StringTable.ResolveString(145534157) + ValueConverter.Int(hd[StringTable.ResolveString(145540459)]) + StringTable.ResolveString(143290841);
                    }
                    else if (rAvgFlag == StringTable.ResolveString(145540472))
                    {
                        sSQL += StringTable.ResolveString(145534112) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145534099) + ValueConverter.Dbl(hd[StringTable.ResolveString(145533817)]) + StringTable.ResolveString(145533769) + ValueConverter.Dbl(hd[StringTable.ResolveString(145534357)]) + StringTable.ResolveString(145533786);
                    }
                    // && binds tighter than ||, so this test is true for flags 145540472,
                    // 143104327 or 145553743 with any landTest, but for flag 145540856 only when
                    // landTest is 145534001. For example, flag 145540856 with another landTest
                    // skips this fragment. The same test decides how rows are handled below.
                    if (rAvgFlag == StringTable.ResolveString(145540472) || rAvgFlag == StringTable.ResolveString(143104327) || rAvgFlag == StringTable.ResolveString(145553743) || landTest == StringTable.ResolveString(145534001) && rAvgFlag == StringTable.ResolveString(145540856))
                    {
                        sSQL += StringTable.ResolveString(145533711);
                    }

                    {
                        for (int i = 0; i < marksRow.GetLength(0); i++)
                        {
                            {
                                // Rows with a blank column 0 add nothing to the batch.
                                if (!ValueConverter.IsBlank(marksRow[i, 0]))
                                {
                                    if (rAvgFlag == StringTable.ResolveString(145540472) || rAvgFlag == StringTable.ResolveString(143104327) || rAvgFlag == StringTable.ResolveString(145553743) || landTest == StringTable.ResolveString(145534001) && rAvgFlag == StringTable.ResolveString(145540856))
                                    {
                                        string marks = StringTable.ResolveString(143288085);
                                        string ids = StringTable.ResolveString(143288085);
                                        // marks and ids start at the default resolved from
                                        // 143288085. With flag 145540472 and landTest 145493331, a
                                        // non-blank column 4 supplies marks and column 5 is
                                        // wrapped between two copies of 143288107 to form ids;
                                        // otherwise, a row whose column 1 equals 145533913 takes
                                        // its marks from column 3.
                                        if (rAvgFlag == StringTable.ResolveString(145540472) && landTest == StringTable.ResolveString(145493331))
                                        {
                                            if (!ValueConverter.IsBlank(marksRow[i, 4]))
                                            {
                                                // The double is formatted with the current thread
                                                // culture, so the decimal separator follows that
                                                // culture.
                                                marks = ValueConverter.Dbl(marksRow[i, 4]).ToString();
                                                ids = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(marksRow[i, 5]) + StringTable.ResolveString(143288107);
                                            }
                                        }
                                        else if (ValueConverter.Str(marksRow[i, 1]) == StringTable.ResolveString(145533913) && !ValueConverter.IsBlank(marksRow[i, 3]))
                                        {
                                            marks = ValueConverter.Dbl(marksRow[i, 3]).ToString();
                                        }
                                        sSQL += StringTable.ResolveString(145533866) + ValueConverter.Int(marksRow[i, 0]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(marksRow[i, 2]) + StringTable.ResolveString(143282923) + marks + StringTable.ResolveString(143288297) + ids + StringTable.ResolveString(145533472);
                                        // Column 3 is read either as a single marks value or as a
                                        // list of ids, depending on column 1. RemoveEmptyEntries
                                        // drops the gaps, so "4,,7" gives only "4" and "7".
                                        if (ValueConverter.Str(marksRow[i, 1]) != StringTable.ResolveString(145533913) && !ValueConverter.IsBlank(marksRow[i, 3]))
                                        {
                                            string[] ar = marksRow[i, 3].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                            for (Int32 j = 0; j < ar.Length; j++)
                                            {
                                                sSQL += StringTable.ResolveString(145533459) + ValueConverter.Int(ar[j]) + StringTable.ResolveString(145533627);
                                            }
                                        }

                                    }
                                    else if (rAvgFlag == StringTable.ResolveString(145540856))
                                    {
                                        sSQL += StringTable.ResolveString(145533285) + ValueConverter.Flt(marksRow[i, 4]) + StringTable.ResolveString(145533241) + ValueConverter.StrDBSafe(marksRow[i, 5]) + StringTable.ResolveString(145533194) + ValueConverter.Int(marksRow[i, 0]) + StringTable.ResolveString(145533416);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145533405))
                {
                    // The second mode writes a single fragment keyed by the string under 143166103
                    // and does not read marksRow.
                    sSQL += StringTable.ResolveString(145533352) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145533036) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(143288107);
                }
                // Trim(';') strips every leading and trailing semicolon from the whole batch, so
                // ";A;B;;" becomes "A;B" while the inner separators stay.
                return objDT.UpdateDB(sSQL.Trim(';'), out lastExecutedSqlStatement);
            }
            return 0;
        }

        #endregion
    }
}
