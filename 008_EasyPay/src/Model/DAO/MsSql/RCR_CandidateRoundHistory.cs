/*
 * Data access for candidate round history and candidate records, following the same pattern as
 * RCR_CandidateNotes. Each IDao method casts the input to HybridDictionary, compares its
 * "CRUDMode" entry with fixed strings, and builds SQL by joining StringTable fragments with
 * converted values and Users.CompanyID. Select handles two modes: a round list, and a combined
 * candidate-info query that reuses one field list and one source across three parts. Insert
 * returns a new id read through GetExecuteScalar, while update and delete return the int from
 * UpdateDB. Null or non-dictionary input returns null, 0 or false.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for RCR_CandidateRoundHistory
    /// </summary>
    public class RCR_CandidateRoundHistory : BaseDao, IDao
    {
        /// <summary>
        /// Data tier shared by every method of this instance; the class keeps no other per-instance
        /// state.
        /// </summary>
        DAL.MSDataTier MSDT = new DAL.MSDataTier();

        public RCR_CandidateRoundHistory()
        {
        }

        #region Implement IDao

        #region IDao Members

        /// <summary>
        /// Chooses between "SELECT_ROUND_LIST" and "SELECT_CANDIDATE_INFO" by CRUDMode. Any other
        /// mode returns null rather than an empty DataSet.
        /// </summary>
        DataSet IDao.SelectDataSet(object info, out string error)
        {
            error = string.Empty;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                //"hid_candidate_id"
                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "SELECT_ROUND_LIST")
                {
                    // The candidate id is spliced in twice and the company id once, all as numbers
                    // from ValueConverter.Int or Users.
                    string sql = StringTable.ResolveString(145687082) +
                                ValueConverter.Int(hdInfo["hid_candidate_id"]) + StringTable.ResolveString(145687222) + Users.CompanyID +
                                StringTable.ResolveString(145687179) + ValueConverter.Int(hdInfo["hid_candidate_id"]);

                    // The round list comes back as whatever DataSet ExecuteDataSet fills, with its
                    // message in error.
                    return MSDT.ExecuteDataSet(sql, out error);
                }
                //"hid_candidate_id"
                else if (ValueConverter.Str(hdInfo["CRUDMode"]) == "SELECT_CANDIDATE_INFO")
                {
                    // fields and source are resolved once and reused, so the three query parts
                    // below stay on the same column list and the same source.
                    string fields = StringTable.ResolveString(145686811);
                    string source = StringTable.ResolveString(145686573);

                    // Replace swaps one fragment of the field list for another, so each part can
                    // emit the same columns in a different form. This first part is keyed by
                    // hid_candidate_id and a second Int-converted dictionary entry.
                    string resultsql = StringTable.ResolveString(145686746) +
                                fields.Replace(StringTable.ResolveString(143362539), StringTable.ResolveString(145712605)) +
                                StringTable.ResolveString(145686659) + source +
                                StringTable.ResolveString(145690412) + ValueConverter.Int(hdInfo["hid_candidate_id"]) +
                                StringTable.ResolveString(145713416) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145690529)]);

                    // The second part repeats the field list with a different replacement and is
                    // keyed by a third dictionary entry. The next part uses that same key.
                    resultsql = resultsql + StringTable.ResolveString(145690549) +
                                fields.Replace(StringTable.ResolveString(143362539), StringTable.ResolveString(145707105)) +
                                StringTable.ResolveString(145690215) + source +
                                StringTable.ResolveString(145690140) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145690248)]);

                    // The third part uses only the source and that same key, without the field
                    // list.
                    resultsql = resultsql + StringTable.ResolveString(145690265) + source +
                                StringTable.ResolveString(145689886) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145690248)]);

                    // A closing fragment ends the combined text, which runs as a single
                    // ExecuteDataSet call.
                    resultsql += StringTable.ResolveString(144206929);

                    return MSDT.ExecuteDataSet(resultsql, out error);
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts a record when CRUDMode equals a mode string resolved from StringTable, and
        /// returns the id read back by the scalar call. Any other mode returns 0.
        /// </summary>
        int IDao.InsertData(object info, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int id = 0;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                if (ValueConverter.Str(hdInfo["CRUDMode"]) == StringTable.ResolveString(145668322))
                {
                    // Values are read in the same key order as in UpdateData, so a key added to
                    // one statement must be added in the same position in the other. Separator
                    // fragments vary between values. One value uses ValueConverter.Int and the
                    // rest use StrDBSafe, with the company id last.
                    sql = StringTable.ResolveString(145689811) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205869)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205885)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205836)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143380788)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655471)]) + StringTable.ResolveString(143282692) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143212244)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383605)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383555)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383783)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383805)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383755)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383709)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383713)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383737)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383125)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383128)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143135187)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655487)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143382906)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143138794)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143210880)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655437)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655453)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655145)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.Int(hdInfo[StringTable.ResolveString(145655160)]) + StringTable.ResolveString(143282692) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655133)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655092)]) + StringTable.ResolveString(143287773) +
                            ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655043)]) + StringTable.ResolveString(143282923) +
                            Users.CompanyID + StringTable.ResolveString(145689202);

                    // The scalar result, converted by ValueConverter.Int, becomes the id returned
                    // to the caller. error holds any message from GetExecuteScalar.
                    id = ValueConverter.Int(MSDT.GetExecuteScalar(sql, out error));

                    return id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the same statement as RCR_CandidateNotes.UpdateData under "UPDATE_CANDIDATE". It
        /// ends with the company id and then an Int-converted record id, read from the same key
        /// that DeleteData and CheckRecordExist use.
        /// </summary>
        int IDao.UpdateData(object info, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int id = 0;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "UPDATE_CANDIDATE")
                {
                    sql = StringTable.ResolveString(145700891) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205869)]) +
                            StringTable.ResolveString(145654296) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205885)]) +
                            StringTable.ResolveString(145654504) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143205836)]) +
                            StringTable.ResolveString(145654520) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143380788)]) +
                            StringTable.ResolveString(145654475) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655471)]) +
                            StringTable.ResolveString(145654438) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143212244)]) +
                            StringTable.ResolveString(145654463) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383605)]) +
                            StringTable.ResolveString(143201391) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383555)]) +
                            StringTable.ResolveString(144609934) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383783)]) +
                            StringTable.ResolveString(143201352) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383805)]) +
                            StringTable.ResolveString(143201369) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383755)]) +
                            StringTable.ResolveString(144609951) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383709)]) +
                            StringTable.ResolveString(143201338) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383713)]) +
                            StringTable.ResolveString(144609641) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383737)]) +
                            StringTable.ResolveString(143201136) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383125)]) +
                            StringTable.ResolveString(144609538) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143383128)]) +
                            StringTable.ResolveString(145701068) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143135187)]) +
                            StringTable.ResolveString(145701084) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655487)]) +
                            StringTable.ResolveString(143201157) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143382906)]) +
                            StringTable.ResolveString(145654185) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143138794)]) +
                            StringTable.ResolveString(145654145) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(143210880)]) +
                            StringTable.ResolveString(145654168) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655437)]) +
                            StringTable.ResolveString(145653870) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655453)]) +
                            StringTable.ResolveString(145653830) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655145)]) +
                            StringTable.ResolveString(145653793) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145655160)]) +
                            StringTable.ResolveString(145653767) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655133)]) +
                            StringTable.ResolveString(145653986) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655092)]) +
                            StringTable.ResolveString(145653957) + ValueConverter.StrDBSafe(hdInfo[StringTable.ResolveString(145655043)]) +
                            StringTable.ResolveString(145701036) + Users.CompanyID +
                            StringTable.ResolveString(145657726) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]);

                    // Returns the int from UpdateDB unchanged, with its message in error.
                    id = MSDT.UpdateDB(sql, out error);
                    return id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Deletes one history round by the record id key when CRUDMode is
        /// "DELETE_CANDIDATE_ROUND". The condition is limited to the current company, so an id
        /// belonging to another company matches nothing.
        /// </summary>
        int IDao.DeleteData(object info, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int id = 0;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "DELETE_CANDIDATE_ROUND")
                {
                    sql = "Delete From RCRCandidateHistoryRound Where ID = " +
                            ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]) +
                            " And CompanyID = " + Users.CompanyID;
                }

                id = MSDT.UpdateDB(sql, out error);
                return id;
            }

            return 0;
        }

        /// <summary>
        /// Same check as in RCR_CandidateNotes: Mykey.KEY_CRUD_MODE must hold an Enums.CRUDMode,
        /// because a null or any other type makes the cast throw before a query runs.
        /// </summary>
        bool IDao.CheckRecordExist(object info, out string error)
        {
            error = string.Empty;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;
                string sql = string.Empty;

                if ((Enums.CRUDMode)hdInfo[Mykey.KEY_CRUD_MODE] == Enums.CRUDMode.Delete)
                {
                    // The record id is spliced in twice, on either side of one fragment. Modes
                    // other than Delete leave sql as an empty string.
                    sql = StringTable.ResolveString(145657586) +
                        ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145715229) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]);
                }

                // Returns checkloginexist's answer for the text built above.
                return MSDT.checkloginexist(sql, out error);
            }

            return false;
        }
        #endregion
        #endregion
    }
}
