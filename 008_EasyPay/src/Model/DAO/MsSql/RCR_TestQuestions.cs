/*
 * Builds SQL text from a HybridDictionary of values and runs it through the instance's
 * DAL.MSDataTier; every method returns null, 0 or false when the argument is not such a
 * dictionary. CheckRecordExist branches on a CRUDMode entry. Every other method compares the mode
 * string under the key resolved from 143289925 with its known modes and assembles the statement by
 * concatenating resolved fragments with converted values. A mode that no branch matches leaves the
 * text empty in all methods but InsertData, which returns 0 instead. InsertData and UpdateData can
 * also write a string[,] of option rows, one fragment per row, and end with a shared closing
 * piece. InsertData returns a scalar from GetExecuteScalar; the others return the data tier's
 * table, data set, count or bool.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using static EasyPay.Enums;

namespace EasyPay.Model.DAO.MsSql 
{
    public class RCR_TestQuestions : BaseDao, IDao
    {
        /// <summary>
        /// Created with each instance and shared by every method, so all calls on one object use
        /// the same data tier object.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public RCR_TestQuestions()
        {
        }

        /// <summary>
        /// Handles six modes, each producing one query for ExecuteDataTable; they differ in which
        /// key supplies the spliced value and whether Users.CompanyID is included.
        /// </summary>
        DataTable IDao.SelectData(object param, out string message)
        {
            string strSQL = string.Empty;
            message = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554516))
                {
                    // Users.CompanyID is appended as it is, so only the value under key 145554294
                    // goes through ValueConverter.DBInt here.
                    strSQL = StringTable.ResolveString(145554477) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145554294)]) + StringTable.ResolveString(145554244) + Users.CompanyID + StringTable.ResolveString(143975393);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145551657))
                {
                    strSQL = StringTable.ResolveString(145554210) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145551818)]) + StringTable.ResolveString(143975393);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554417))
                {
                    // This mode and the next use the same leading fragment and the same key
                    // 143969307, differing only in the resolved fragment that closes the
                    // statement.
                    strSQL = StringTable.ResolveString(145549322) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(145677094);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554370))
                {
                    strSQL = StringTable.ResolveString(145549322) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(145554336);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554305))
                {
                    // Reads key 143295759 through ValueConverter.Int, whereas SelectDataSet reads
                    // the same key through StrDBSafe.
                    strSQL = StringTable.ResolveString(145554333) + ValueConverter.Int(hashParam[StringTable.ResolveString(143295759)]) + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145553972))
                {
                    // Takes no values from the dictionary; the same mode string also selects a
                    // branch in SelectDataSet, which builds different text.
                    strSQL = StringTable.ResolveString(145554170);
                }

                // An unmatched mode reaches this call with strSQL still empty.
                return dataTier.ExecuteDataTable(strSQL, out message);
            }

            return null;
        }

        /// <summary>
        /// Returns a DataSet from ExecuteDataSet for three modes. The first is assembled in five
        /// stages: a base statement chosen by a type string, three more blocks each chosen by the
        /// same type tests, then a tail common to every type.
        /// </summary>
        DataSet IDao.SelectDataSet(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145554084))
                {
                    // strType picks one of four shapes: two resolved strings share one shape, and
                    // three more strings each have their own. If it matches none, no type-specific
                    // text is added, but the common tail at the end still is.
                    string strType = ValueConverter.Str(hashParam[StringTable.ResolveString(145554108)]);

                    if (strType == StringTable.ResolveString(145554062) || strType == StringTable.ResolveString(143104327))
                    {
                        strSQL = StringTable.ResolveString(145554076) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]);
                    }
                    else if (strType == StringTable.ResolveString(145553743))
                    {
                        // Within the shape from 145553743, the value under key 145553756 compared
                        // with 144422402 chooses between two statements that take the same three
                        // integers but use different leading fragments and a different separator
                        // before the value under key 144356047.
                        if (ValueConverter.Str(hashParam[StringTable.ResolveString(145553756)]) == StringTable.ResolveString(144422402))
                        {
                            strSQL = StringTable.ResolveString(145553709) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(143543422) + ValueConverter.Int(hashParam[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(145553484) + ValueConverter.Int(hashParam[StringTable.ResolveString(144356047)]) + StringTable.ResolveString(145553416);
                        }
                        else
                        {
                            strSQL = StringTable.ResolveString(145553619) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(143543422) + ValueConverter.Int(hashParam[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(145541117) + ValueConverter.Int(hashParam[StringTable.ResolveString(144356047)]) + StringTable.ResolveString(145553416);
                        }
                        // Here and in the three later blocks of this shape, the text takes two
                        // fragments, then 142882334, then a piece carrying the integer under key
                        // 145548012; the later blocks open with the shared fragment 145540229.
                        strSQL += StringTable.ResolveString(145541054);
                        strSQL += StringTable.ResolveString(145541020);
                        strSQL += StringTable.ResolveString(142882334);
                        strSQL += StringTable.ResolveString(145540622) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]);
                    }
                    else if (strType == StringTable.ResolveString(145540856))
                    {
                        strSQL = StringTable.ResolveString(145540815) + ValueConverter.Int(hashParam[StringTable.ResolveString(145540459)]);
                    }
                    else if (strType == StringTable.ResolveString(145540472))
                    {
                        strSQL = StringTable.ResolveString(145540428) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(143288107);
                    }

                    // The if/else order mirrors the base statement, so each type adds exactly one
                    // piece here and an unmatched type adds nothing. For example, with strType
                    // from 145540856 and 12 under key 145540459, the base and the three later
                    // blocks splice 12 four times in all before the common tail.
                    if (strType == StringTable.ResolveString(145540856))
                    {
                        strSQL += StringTable.ResolveString(145540589) + ValueConverter.Int(hashParam[StringTable.ResolveString(145540459)]) + StringTable.ResolveString(145540260);
                    }
                    else if (strType == StringTable.ResolveString(145553743))
                    {
                        strSQL += StringTable.ResolveString(145540229);
                        strSQL += StringTable.ResolveString(145540250);
                        strSQL += StringTable.ResolveString(142882334);
                        strSQL += StringTable.ResolveString(145539672) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145539736);
                    }
                    else if (strType == StringTable.ResolveString(145540472))
                    {
                        strSQL += StringTable.ResolveString(145539448) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(145539474);
                    }
                    else if (strType == StringTable.ResolveString(145554062) || strType == StringTable.ResolveString(143104327))
                    {
                        strSQL += StringTable.ResolveString(145539186) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145540260);
                    }

                    // Third type-chosen block; the type from 145540472 again splices the StrDBSafe
                    // value under key 143166103, the others their integer key.
                    if (strType == StringTable.ResolveString(145540856))
                    {
                        strSQL += StringTable.ResolveString(145539250) + ValueConverter.Int(hashParam[StringTable.ResolveString(145540459)]) + StringTable.ResolveString(145542752);
                    }
                    else if (strType == StringTable.ResolveString(145553743))
                    {
                        strSQL += StringTable.ResolveString(145540229);
                        strSQL += StringTable.ResolveString(145542733);
                        strSQL += StringTable.ResolveString(142882334);
                        strSQL += StringTable.ResolveString(145542405) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145542229);
                    }
                    else if (strType == StringTable.ResolveString(145540472))
                    {
                        strSQL += StringTable.ResolveString(145542193) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(145542000);
                    }
                    else if (strType == StringTable.ResolveString(145554062) || strType == StringTable.ResolveString(143104327))
                    {
                        strSQL += StringTable.ResolveString(145541980) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145542752);
                    }

                    // Last type-chosen block; after it every type, matched or not, receives the
                    // same tail.
                    if (strType == StringTable.ResolveString(145540856))
                    {
                        strSQL += StringTable.ResolveString(145541740) + ValueConverter.Int(hashParam[StringTable.ResolveString(145540459)]) + StringTable.ResolveString(145541822);
                    }
                    else if (strType == StringTable.ResolveString(145553743))
                    {
                        strSQL += StringTable.ResolveString(145540229);
                        strSQL += StringTable.ResolveString(145541790);
                        strSQL += StringTable.ResolveString(142882334);
                        strSQL += StringTable.ResolveString(145541558) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145541368);
                    }
                    else if (strType == StringTable.ResolveString(145540472))
                    {
                        strSQL += StringTable.ResolveString(145541339) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143166103)]) + StringTable.ResolveString(145545197);
                    }
                    else if (strType == StringTable.ResolveString(145554062) || strType == StringTable.ResolveString(143104327))
                    {
                        strSQL += StringTable.ResolveString(145545164) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(145541822);
                    }

                    // The common tail for this mode: Users.CompanyID, then the integers under keys
                    // 145548012, 143158462 and 144356047, with the StrDBSafe value under key
                    // 145553756 placed between the second and third.
                    strSQL += StringTable.ResolveString(145544726) + Users.CompanyID + StringTable.ResolveString(143288242);
                    strSQL += StringTable.ResolveString(145544916) + ValueConverter.Int(hashParam[StringTable.ResolveString(145548012)]) + StringTable.ResolveString(143543422) + ValueConverter.Int(hashParam[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(145544674) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145553756)]) + StringTable.ResolveString(145544644) + ValueConverter.Int(hashParam[StringTable.ResolveString(144356047)]) + StringTable.ResolveString(145544615);
                    // A missing key 145665129 gives 0 through the Contains check instead of a
                    // lookup; a key that is present still goes through ValueConverter.Int even if
                    // its value is null.
                    strSQL += StringTable.ResolveString(145544301) + (hashParam.Contains(StringTable.ResolveString(145665129)) ? ValueConverter.Int(hashParam[StringTable.ResolveString(145665129)]) : 0) + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145544224))
                {
                    // Starts with += on the empty strSQL, so the three lines simply concatenate;
                    // the value under key 143295759 is spliced twice, once into each of the first
                    // two pieces.
                    strSQL += StringTable.ResolveString(145544252) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143295759)]) + StringTable.ResolveString(145544061);
                    strSQL += StringTable.ResolveString(145543979) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(143295759)]) + StringTable.ResolveString(145543897);
                    strSQL += StringTable.ResolveString(145543838) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145553010)]) + StringTable.ResolveString(145543629);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145553972))
                {
                    // Users.CompanyID is spliced four times: at the end of the first statement and
                    // after each of the three following pieces, which all use separator 143310428
                    // before it; key 143333753 feeds both the first and the second piece.
                    strSQL = StringTable.ResolveString(145543598) + ValueConverter.Int(hashParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145543221) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(144378709)]) + StringTable.ResolveString(145543180) + Users.CompanyID;
                    strSQL += StringTable.ResolveString(145543412) + ValueConverter.Int(hashParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID
                            + StringTable.ResolveString(145543314) + ValueConverter.Int(hashParam[StringTable.ResolveString(143226631)]) + StringTable.ResolveString(143310428) + Users.CompanyID
                            + StringTable.ResolveString(145547010) + ValueConverter.Int(hashParam[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }

                // An unmatched mode passes empty text here.
                return dataTier.ExecuteDataSet(strSQL, out message);
            }
            return null;
        }

        /// <summary>
        /// Returns UpdateDB's count; the three fragments form one text run by a single UpdateDB
        /// call, with key 143969307 spliced into the first two.
        /// </summary>
        int IDao.DeleteData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145547153))
                {
                    strSQL = StringTable.ResolveString(145546856) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143290113);
                    strSQL += StringTable.ResolveString(145546768) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]);
                    strSQL += StringTable.ResolveString(145546961);
                }

                return dataTier.UpdateDB(strSQL, out message);
            }
            return 0;
        }

        /// <summary>
        /// Returns the scalar from dataTier.GetExecuteScalar converted by ValueConverter.Int,
        /// rather than an UpdateDB count.
        /// </summary>
        int IDao.InsertData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;
            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145546545))
                {
                    // Eight values in order: DBInt under 145553010, StrDBSafe under 145429461, Int
                    // under 145546351, 145546367 and 145546314, DBInt under 145388829, StrDBSafe
                    // under 145546330, and Flt under 145546294. Each StrDBSafe value has 143331858
                    // before it and 143332080 after it, and 143331851 follows each of the three
                    // Int values.
                    strSQL += StringTable.ResolveString(145546508) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145553010)]) + StringTable.ResolveString(143331858) +
                             ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(143332080) +
                             ValueConverter.Int(hashParam[StringTable.ResolveString(145546351)]) + StringTable.ResolveString(143331851) +
                             ValueConverter.Int(hashParam[StringTable.ResolveString(145546367)]) + StringTable.ResolveString(143331851) +
                             ValueConverter.Int(hashParam[StringTable.ResolveString(145546314)]) + StringTable.ResolveString(143331851) +
                             ValueConverter.DBInt(hashParam[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(143331858) +
                             ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145546330)]) + StringTable.ResolveString(143332080) +
                             ValueConverter.Flt(hashParam[StringTable.ResolveString(145546294)]) + StringTable.ResolveString(145546298);

                    // Option rows are written only when the integer under key 145546351 equals
                    // exactly 1; any other value skips them.
                    if (ValueConverter.Int(hashParam[StringTable.ResolveString(145546351)]) == 1)
                    {
                        // The cast throws InvalidCastException unless the entry is a string[,].
                        // Column 0 goes through StrDBSafe, columns 1 and 2 through Int, and
                        // GetLength(0) gives the row count; column 3, read by UpdateData, is
                        // ignored here.
                        string[,] ar = (string[,])hashParam[StringTable.ResolveString(145546475)];
                        for (int i = 0; i < ar.GetLength(0); i++)
                        {
                            string optionValue = ValueConverter.StrDBSafe(ar[i, 0]);
                            int optionScore = ValueConverter.Int(ar[i, 1]);
                            int optionNegScore = ValueConverter.Int(ar[i, 2]);
                            // Each row adds one fragment ending in 143217119, so three rows append
                            // three fragments after the main statement; column 2 passes through
                            // Int and then DBInt.
                            strSQL += StringTable.ResolveString(145546489) + optionValue + StringTable.ResolveString(143332080) +
                                     optionScore + StringTable.ResolveString(143331851) +
                                     ValueConverter.DBInt(optionNegScore) + StringTable.ResolveString(143217119);
                        }
                    }

                    // Any run of semicolons and spaces at either end of the whole text is removed,
                    // so the last fragment no longer ends in them when the closing piece is added.
                    strSQL = strSQL.Trim(new char[] { ';', ' ' });

                    // Same closing piece as UpdateData, with the integer under key 145553010
                    // spliced twice, followed by fragment 145546204, which UpdateData does not
                    // add.
                    strSQL += StringTable.ResolveString(145546052) + ValueConverter.Int(hashParam[StringTable.ResolveString(145553010)]) + StringTable.ResolveString(145546181) + ValueConverter.Int(hashParam[StringTable.ResolveString(145553010)]);
                    strSQL += StringTable.ResolveString(145546204);

                    return ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out message));
                }
            }
            // Unlike the other methods, an unmatched mode returns 0 here without calling the data
            // tier.
            return 0;
        }

        /// <summary>
        /// Handles two modes and sends the built text to a single UpdateDB call after stripping
        /// semicolons from both ends.
        /// </summary>
        int IDao.UpdateData(object param, out string message)
        {
            message = string.Empty;
            string strSQL = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;
                if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145546167))
                {
                    // The same eight values as InsertData, each after its own resolved fragment,
                    // followed by the DBInt value under key 143969307, which also keys the option
                    // rows below.
                    strSQL = StringTable.ResolveString(145552395) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145553010)]) +
                             StringTable.ResolveString(145552583) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145429461)]) +
                             StringTable.ResolveString(145546114) + ValueConverter.Int(hashParam[StringTable.ResolveString(145546351)]) +
                             StringTable.ResolveString(145552518) + ValueConverter.Int(hashParam[StringTable.ResolveString(145546367)]) +
                             StringTable.ResolveString(145552539) + ValueConverter.Int(hashParam[StringTable.ResolveString(145546314)]) +
                             StringTable.ResolveString(145546136) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(145388829)]) +
                             StringTable.ResolveString(145545832) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145546330)]) +
                             StringTable.ResolveString(145545792) + ValueConverter.Flt(hashParam[StringTable.ResolveString(145546294)]) +
                             StringTable.ResolveString(145552153) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]);

                    if (ValueConverter.Int(hashParam[StringTable.ResolveString(145546351)]) == 1)
                    {
                        string[,] ar = (string[,])hashParam[StringTable.ResolveString(145546475)];
                        // allCodes collects column 3 of every row, including 0 for rows whose code
                        // is 0. For example, codes 5, 0 and 9 give those three numbers joined by
                        // separator 143288297, with commas at either end trimmed.
                        string allCodes = string.Empty;
                        for (int i = 0; i < ar.GetLength(0); i++)
                        {
                            allCodes += ValueConverter.Int(ar[i, 3]) + StringTable.ResolveString(143288297);
                        }

                        allCodes = allCodes.Trim(new char[] { ',' });
                        // allCodes is empty only when the array has no rows, since each row
                        // contributes at least one digit; in that case the else fragment uses only
                        // key 143969307.
                        if (allCodes != string.Empty)
                        {
                            strSQL += StringTable.ResolveString(145552383) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(145552263) + allCodes + StringTable.ResolveString(143332002);
                        }
                        else
                        {
                            strSQL += StringTable.ResolveString(145551989) + ValueConverter.Int(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143387411);
                        }

                        // A second pass over the same rows, after the fragment built from
                        // allCodes, so that fragment precedes every per-row fragment.
                        for (int i = 0; i < ar.GetLength(0); i++)
                        {
                            string optionValue = ValueConverter.Str(ar[i, 0]);
                            int optionScore = ValueConverter.Int(ar[i, 1]);
                            int optionNegScore = ValueConverter.Int(ar[i, 2]);
                            int optionCode = ValueConverter.Int(ar[i, 3]);

                            // A row whose column 3 is 0 gets the fragment from 145545810 with key
                            // 143969307 and its three values; any other code gets the fragment
                            // from 145552080, which also splices that code next to key 143969307.
                            if (optionCode == 0)
                            {
                                strSQL += StringTable.ResolveString(145545810) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143331858) +
                                         ValueConverter.StrDBSafe(optionValue) + StringTable.ResolveString(143332080) +
                                         optionScore + StringTable.ResolveString(143331851) +
                                         ValueConverter.DBInt(optionNegScore) + StringTable.ResolveString(143217119);
                            }
                            else
                            {
                                strSQL += StringTable.ResolveString(145552080) + ValueConverter.StrDBSafe(optionValue) +
                                         StringTable.ResolveString(145545931) + optionScore +
                                         StringTable.ResolveString(145545903) + ValueConverter.DBInt(optionNegScore) +
                                         StringTable.ResolveString(145551725) + ValueConverter.DBInt(optionCode) + StringTable.ResolveString(145551700) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143387411);
                            }//end of else for if(optionCode==0)
                        }
                    }

                    // As in InsertData, semicolons and spaces are stripped from both ends before
                    // the closing piece, which here lacks InsertData's final fragment 145546204.
                    strSQL = strSQL.Trim(new char[] { ';', ' ' });
                    strSQL += StringTable.ResolveString(145546052) + ValueConverter.Int(hashParam[StringTable.ResolveString(145553010)]) + StringTable.ResolveString(145546181) + ValueConverter.Int(hashParam[StringTable.ResolveString(145553010)]);
                }
                else if (ValueConverter.Str(hashParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357276))
                {
                    // The value under key 144356962 is split on commas; an empty string still
                    // yields one element, so the loop runs once. For example, "7,3" gives a
                    // fragment for k=0 with 7 and one for k=1 with 3.
                    string[] arrFiles = ValueConverter.Str(hashParam[StringTable.ResolveString(144356962)]).Split(new char[] { ',' });
                    strSQL = string.Empty;
                    for (int k = 0; k < arrFiles.Length; k++)
                    {
                        strSQL += StringTable.ResolveString(145545914) + k + StringTable.ResolveString(145545579) + ValueConverter.Int(arrFiles[k]) + StringTable.ResolveString(143290841);
                    }//end of for(int k=0;k<arrFiles.Length;k++)
                }

                // Strips semicolons from both ends of either mode's text; an unmatched mode sends
                // empty text to UpdateDB.
                return dataTier.UpdateDB(strSQL.Trim(new char[] { ';' }), out message);
            }
            return 0;
        }

        /// <summary>
        /// Branches on the CRUDMode entry under key 143011686, which must be present because
        /// unboxing null throws NullReferenceException. Insert checks the StrDBSafe value under key
        /// 145429461, and Update also splices the integer under key 143969307.
        /// </summary>
        bool IDao.CheckRecordExist(object param, out string message)
        {
            message = string.Empty;

            if (param is HybridDictionary)
            {
                HybridDictionary hashParam = (HybridDictionary)param;

                string strSQLCount = string.Empty;

                if ((CRUDMode)hashParam[StringTable.ResolveString(143011686)] == CRUDMode.Insert)
                {
                    strSQLCount = StringTable.ResolveString(145545548) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(143288107);
                }
                else if ((CRUDMode)hashParam[StringTable.ResolveString(143011686)] == CRUDMode.Update)
                {
                    strSQLCount = StringTable.ResolveString(145545718) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(145545625) + ValueConverter.StrDBSafe(hashParam[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(143288107);
                }
                else if ((CRUDMode)hashParam[StringTable.ResolveString(143011686)] == CRUDMode.Delete)
                {
                    // Delete concatenates three pieces, each ending in the DBInt value under key
                    // 143969307.
                    strSQLCount = StringTable.ResolveString(145545329) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]);
                    strSQLCount += StringTable.ResolveString(145545238) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]);
                    strSQLCount += StringTable.ResolveString(145545405) + ValueConverter.DBInt(hashParam[StringTable.ResolveString(143969307)]);
                }

                // Any other CRUDMode leaves the text empty; checkloginexist's bool is returned
                // either way.
                return dataTier.checkloginexist(strSQLCount, out message);
            }
            return false;
        }
    }//end of class RCR_TestQuestions
}
