/*
 * Builds SQL text from a HybridDictionary of parameters and runs it through a private MSDataTier
 * to read and change appraisal result visibility data. The select and update members check that
 * the input is a HybridDictionary, choose a branch by comparing one mode entry with a resolved
 * string, and concatenate integer-converted values and Users.CompanyID into the query. The update
 * path walks every pair of rater groups, running one statement per enabled pair at once and
 * collecting a second batch that runs once at the end. No state persists between calls apart from
 * the data-tier field.
 */
#region using
using System;
using System.Data;
using System.Collections.Specialized;
#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class PMS_AppraisalResult_Visiblity : BaseDao, IDao
    {
        #region private
        /// <summary>
        /// Shared by the select, insert, update and delete members to execute the text they build.
        /// </summary>
        private DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        #endregion

        #region public
        public PMS_AppraisalResult_Visiblity()
        {
        }
        #endregion

        #region Member Function

        /// <summary>
        /// Input that is not a HybridDictionary returns null without reaching the database; a
        /// dictionary whose mode entry does not match still reaches ExecuteDataSet, with an empty
        /// query.
        /// </summary>
        DataSet IDao.SelectDataSet(object input, out string Error)
        {
            string Query = string.Empty;
            Error = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary hdParam = (HybridDictionary)input;

                if (ValueConverter.Str(hdParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143994397))
                {
                    // Every parameter passes through ValueConverter.Int, so only integers are
                    // spliced between the resolved fragments; two of the entries are repeated
                    // several times across the statement.
                    Query = StringTable.ResolveString(143994601) + ValueConverter.Int(hdParam[StringTable.ResolveString(144003474)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290841);
                    Query = Query + StringTable.ResolveString(143994225) + ValueConverter.Int(hdParam[StringTable.ResolveString(143599818)]) + StringTable.ResolveString(143994317) + ValueConverter.Int(hdParam[StringTable.ResolveString(143994294)]) + StringTable.ResolveString(143994244) + ValueConverter.Int(hdParam[StringTable.ResolveString(143599818)]) + StringTable.ResolveString(143993648) + ValueConverter.Int(hdParam[StringTable.ResolveString(143994294)]) + StringTable.ResolveString(143993595) + ValueConverter.Int(hdParam[StringTable.ResolveString(143599818)]);
                }

                return msDataTier.ExecuteDataSet(Query, out Error);
            }

            return null;
        }

        /// <summary>
        /// Same shape as SelectDataSet, but the matching branch uses Users.CompanyID and a single
        /// integer entry and returns one DataTable.
        /// </summary>
        DataTable IDao.SelectData(object input, out string Error)
        {
            string Query = string.Empty;
            Error = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary hdParam = (HybridDictionary)input;

                if (ValueConverter.Str(hdParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143993200))
                {
                    Query = StringTable.ResolveString(143993162) + Users.CompanyID + StringTable.ResolveString(143992858) + ValueConverter.Int(hdParam[StringTable.ResolveString(143993024)]);
                }

                return msDataTier.ExecuteDataTable(Query, out Error);
            }

            return null;
        }

        /// <summary>
        /// The input is not read; the result is the scalar from GetExecuteScalar, converted by
        /// ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object input, out string Error)
        {
            Error = string.Empty;

            string Query = string.Empty;
            int count = 0;
            count = ValueConverter.Int(msDataTier.GetExecuteScalar(Query, out Error));

            return count;
        }

        /// <summary>
        /// For each enabled ordered pair of rater groups this sends an immediate statement for the
        /// first group, then appends a per-pair statement to Query, which is executed once after
        /// the loops.
        /// </summary>
        int IDao.UpdateData(object input, out string Error)
        {
            Error = string.Empty;

            string Query = string.Empty;

            int count = 0;
            if (input is HybridDictionary)
            {
                HybridDictionary hdParam = (HybridDictionary)input;

                if (ValueConverter.Str(hdParam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143993049))
                {
                    Query = string.Empty; string SQuery = string.Empty;

                    // Seven group names, so the nested loops visit 7 × 7 = 49 ordered pairs,
                    // including each group paired with itself.
                    string[] arrUserCategoryUpdate = new string[] { Enums.AppraisalRaterGroup.Appraisee.ToString(), Enums.AppraisalRaterGroup.Manager.ToString(), Enums.AppraisalRaterGroup.Peers.ToString(), Enums.AppraisalRaterGroup.Subordinates.ToString(), Enums.AppraisalRaterGroup.Vendor.ToString(), Enums.AppraisalRaterGroup.Customers.ToString(), Enums.AppraisalRaterGroup.Other.ToString() };
                    foreach (string Str1 in arrUserCategoryUpdate)
                    {
                        foreach (string Str2 in arrUserCategoryUpdate)
                        {
                            // Only the Appraisee/Appraisee pair is skipped, leaving 48 pairs that
                            // can be processed.
                            if (Str1 == ValueConverter.Str(Enums.AppraisalRaterGroup.Appraisee) && Str2 == ValueConverter.Str(Enums.AppraisalRaterGroup.Appraisee))
                            {
                            }
                            else
                            {
                                // The flag key is a resolved prefix followed by both group names,
                                // e.g. prefix + "Manager" + "Peers", so each ordered pair has its
                                // own entry.
                                if (ValueConverter.Bool(hdParam[StringTable.ResolveString(143993002) + Str1 + Str2]))
                                {
                                    // One variant ends with a second integer entry; the other ends
                                    // with a fixed resolved fragment instead.
                                    if (ValueConverter.Str(hdParam[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143275904))
                                    {
                                        SQuery += StringTable.ResolveString(143993021) + Str1 + StringTable.ResolveString(143979565) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143996740) + ValueConverter.Int(hdParam[StringTable.ResolveString(143918866)]);
                                        SQuery += StringTable.ResolveString(143996719) + Str1 + StringTable.ResolveString(143979565) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143996740) + ValueConverter.Int(hdParam[StringTable.ResolveString(143918866)]);
                                    }
                                    else
                                    {
                                        SQuery += StringTable.ResolveString(143993021) + Str1 + StringTable.ResolveString(143979565) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143976789);
                                        SQuery += StringTable.ResolveString(143996719) + Str1 + StringTable.ResolveString(143979565) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143976789);
                                    }

                                    // SQuery is not cleared between pairs, so each call sends
                                    // every fragment appended so far, and count is overwritten by
                                    // each call.
                                    count = msDataTier.UpdateDB(SQuery, out Error);

                                    // ValueConverter.Bool on the pair's numeric entry picks the
                                    // form; the else form also carries a text entry for the same
                                    // pair.
                                    if (ValueConverter.Bool(hdParam[StringTable.ResolveString(143996925) + Str1 + Str2]))
                                    {
                                        Query += StringTable.ResolveString(143996871) + ValueConverter.DBInt(hdParam[StringTable.ResolveString(143918866)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143282692) + Str1 + StringTable.ResolveString(143996477) + Str2 + StringTable.ResolveString(143282923) + ValueConverter.Int(hdParam[StringTable.ResolveString(143996925) + Str1 + Str2]) + StringTable.ResolveString(143996417);
                                    }
                                    else
                                    {
                                        // Doubling apostrophes keeps the text inside its SQL
                                        // literal, e.g. O'Neil becomes O''Neil; the ?? turns a
                                        // null from Str into an empty string first.
                                        Query += StringTable.ResolveString(143996871) + ValueConverter.DBInt(hdParam[StringTable.ResolveString(143918866)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(hdParam[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143282692) + Str1 + StringTable.ResolveString(143996477) + Str2 + StringTable.ResolveString(143282923) + ValueConverter.Int(hdParam[StringTable.ResolveString(143996925) + Str1 + Str2]) + StringTable.ResolveString(143282692) + (ValueConverter.Str(hdParam[StringTable.ResolveString(143996439) + Str1 + Str2]) ?? string.Empty).Replace("'", "''") + StringTable.ResolveString(143273497);
                                    }

                                }
                            }
                        }
                    }

                }
            }

            // The batch runs only if at least one pair appended to it; otherwise count keeps the
            // last per-pair result, or 0 when no pair was enabled.
            if (Query != string.Empty)
            {
                count = msDataTier.UpdateDB(Query, out Error);
            }

            return count;
        }

        /// <summary>
        /// The input is cast without a type check, so an object of another type throws
        /// InvalidCastException before any query runs.
        /// </summary>
        int IDao.DeleteData(object input, out string Error)
        {
            Error = string.Empty;

            HybridDictionary hdInput = (HybridDictionary)input;
            string Query = string.Empty;

            return msDataTier.UpdateDB(Query, out Error);
        }

        /// <summary>
        /// Always returns false with an empty Error, whatever the input.
        /// </summary>
        bool IDao.CheckRecordExist(object input, out string Error)
        {
            Error = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary hdParam = (HybridDictionary)input;
            }

            return false;
        }

        #endregion

    }
}
