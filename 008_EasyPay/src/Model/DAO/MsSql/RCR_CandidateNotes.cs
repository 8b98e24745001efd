/*
 * Data access for candidate notes. Each IDao method takes a HybridDictionary of form values and
 * checks its "CRUDMode" string to choose a statement. It builds the SQL text by joining
 * StringTable.ResolveString fragments with converted values and the current Users.UserID and
 * Users.CompanyID, then runs it through one MSDataTier instance. Reads return the DataSet from
 * ExecuteDataSet, writes return the int from UpdateDB, and the existence check returns the bool
 * from checkloginexist. Input that is null or is not a HybridDictionary yields null, 0 or false,
 * with error left empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for RCR_CandidateNotes
    /// </summary>
    public class RCR_CandidateNotes : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per DAO instance, shared by every method here to run the SQL it builds;
        /// this class keeps no other state between calls.
        /// </summary>
        DAL.MSDataTier MSDT = new DAL.MSDataTier();

        public RCR_CandidateNotes()
        {
        }

        #region Implement IDao

        #region IDao Members

        /// <summary>
        /// Returns the note list for one candidate when CRUDMode is "SELECT_NOTE_LIST". Any other
        /// mode falls through to null, so callers must tell a null result apart from an empty
        /// DataSet.
        /// </summary>
        DataSet IDao.SelectDataSet(object info, out string error)
        {
            error = string.Empty;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                //To Select Candidate Note Info, DataSet type of return
                //"hid_candidate_id"
                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "SELECT_NOTE_LIST")
                {
                    string sql = string.Empty;
                    // The candidate id passes through ValueConverter.Int and the user and company
                    // ids come from Users, so only numbers are spliced into this part of the text.
                    // The user id is spliced in twice.
                    sql = sql + StringTable.ResolveString(145688340) + Users.UserID +
                                StringTable.ResolveString(145688562) + ValueConverter.Int(hdInfo["hid_candidate_id"]) +
                                StringTable.ResolveString(145688286) + Users.CompanyID +
                                StringTable.ResolveString(145688243) + Users.UserID +
                                StringTable.ResolveString(145688211);

                    // rbtn_type chooses a round filter. "NotesOnly" keeps rows whose
                    // CandidateRoundID is below 1 (e.g. 0), and "RoundNoteOnly" keeps rows above
                    // 0, so those two sets never overlap. A value that matches none of the three
                    // strings adds no filter here.
                    if (ValueConverter.Str(hdInfo["rbtn_type"]) == "IncludeAll")
                    {
                        sql += StringTable.ResolveString(145687895);
                    }
                    else if (ValueConverter.Str(hdInfo["rbtn_type"]) == "NotesOnly")
                    {
                        sql += " And rcn.CandidateRoundID < 1";
                    }
                    else if (ValueConverter.Str(hdInfo["rbtn_type"]) == "RoundNoteOnly")
                    {
                        sql += " And rcn.CandidateRoundID > 0";
                    }

                    // When cbo_other_user converts to true, one more fragment is appended,
                    // followed by the current user id.
                    if (ValueConverter.Bool(hdInfo["cbo_other_user"]))
                    {
                        sql = sql + StringTable.ResolveString(143768855) + Users.UserID;
                    }

                    // More text is appended after this Order By, so any new filter for the note
                    // list must be added above this line, not below it.
                    sql += " Order By rcn.ID Desc";

                    // A trailing block reuses the user, candidate and company ids. All of the text
                    // reaches the database as one string in a single ExecuteDataSet call.
                    sql = sql + StringTable.ResolveString(145687953) + Users.UserID +
                        StringTable.ResolveString(145687617) +
                        ValueConverter.Int(hdInfo["hid_candidate_id"]) +
                        StringTable.ResolveString(143142616) + Users.CompanyID +
                        StringTable.ResolveString(145687742);

                    return MSDT.ExecuteDataSet(sql, out error);
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a note when CRUDMode is "INSERT_NOTE" and returns what UpdateDB returns. Other
        /// modes and non-dictionary input return 0.
        /// </summary>
        int IDao.InsertData(object info, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int id = 0;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                //"txt_note_text"
                //"hid_candidate_id"
                //"hid_candidate_round_id"
                //"hid_next_follow_up_date"
                //"txt_contact_number"
                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "INSERT_NOTE")
                {
                    // Values are spliced in a fixed order that must match the fragments around
                    // them: candidate id, user id, note text, txt_created_date, the current server
                    // time formatted yyyy-MM-dd HH:mm:ss, company id, follow-up date, round id and
                    // contact number. Text values go through StrDBSafe and ids through Int, and
                    // the contact number is wrapped in quotes here.
                    sql = sql + StringTable.ResolveString(145687422) +
                            ValueConverter.Int(hdInfo["hid_candidate_id"]) + StringTable.ResolveString(143288297) +
                                    Users.UserID + StringTable.ResolveString(143282692) +
                                    ValueConverter.StrDBSafe(hdInfo["txt_note_text"]) + StringTable.ResolveString(143287773) +
                                    ValueConverter.StrDBSafe(hdInfo["txt_created_date"]) + StringTable.ResolveString(143287773) +
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + StringTable.ResolveString(143153377) +
                                    Users.CompanyID + StringTable.ResolveString(143282692) +
                                    ValueConverter.StrDBSafe(hdInfo["hid_next_follow_up_date"]) +
                                    StringTable.ResolveString(143282923) + ValueConverter.Int(hdInfo["hid_candidate_round_id"]) + StringTable.ResolveString(143288297) +
                                    "'" + ValueConverter.StrDBSafe(hdInfo["txt_contact_number"]) + "'" +
                                    StringTable.ResolveString(143141830);

                    // The int from UpdateDB is returned unchanged, and error carries any message
                    // from the data tier.
                    id = MSDT.UpdateDB(sql, out error);
                    return id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs one update built from many dictionary keys when CRUDMode is "UPDATE_CANDIDATE".
        /// RCR_CandidateRoundHistory.UpdateData builds the same statement text, so a change to one
        /// should be checked against the other.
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
                    // Each dictionary key and each joining fragment is read from StringTable. One
                    // value goes through ValueConverter.Int and the rest through StrDBSafe. The
                    // text ends with the company id and then an Int-converted record id.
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

                    id = MSDT.UpdateDB(sql, out error);
                    return id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Deletes one note by hid_note_id when CRUDMode is "DELETE_NOTE". The condition also gets
        /// a further fragment, followed by the current user id.
        /// </summary>
        int IDao.DeleteData(object info, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int id = 0;

            if (info != null && info is HybridDictionary)
            {
                HybridDictionary hdInfo = (HybridDictionary)info;

                if (ValueConverter.Str(hdInfo["CRUDMode"]) == "DELETE_NOTE")
                {
                    sql = "Delete From RCRCandidateNotes " +
                            "Where ID = " + ValueConverter.Int(hdInfo["hid_note_id"]) +
                            StringTable.ResolveString(143768855) + Users.UserID;
                }

                id = MSDT.UpdateDB(sql, out error);
                return id;
            }

            return 0;
        }

        /// <summary>
        /// Unlike the other methods, this one reads the mode from Mykey.KEY_CRUD_MODE and casts it
        /// to Enums.CRUDMode. That entry must therefore hold the enum value, because a missing
        /// entry or any other type makes the cast throw.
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
                    // The same Int-converted record id is spliced in twice, on either side of one
                    // joining fragment.
                    sql = StringTable.ResolveString(145657586) +
                        ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(145715229) + ValueConverter.Int(hdInfo[StringTable.ResolveString(145665129)]);
                }

                // Returns whatever checkloginexist reports for the text built above.
                return MSDT.checkloginexist(sql, out error);
            }

            return false;
        }
        #endregion
        #endregion
    }
}
