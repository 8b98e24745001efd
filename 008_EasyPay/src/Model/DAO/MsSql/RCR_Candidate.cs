/*
 * Reads and writes recruitment candidate records for the current company, picking the work in each
 * IDao method from the "Type" entry of a HybridDictionary. Each branch builds SQL text by joining
 * fixed text, strings resolved from StringTable by numeric key, values from the dictionary and
 * session values on Users, then passes it to the shared MSDataTier instance. An argument that is
 * not a HybridDictionary yields null, 0 or false, as does an unmatched Type in the select, insert,
 * update and delete methods. InsertData writes the new candidate ID and points number back into
 * the caller's dictionary, and the photo update is the only statement sent with parameters.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using DAL;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Callers reach the members below only through the IDao interface, because each one is an
    /// explicit interface implementation, so a variable typed as RCR_Candidate cannot call them
    /// directly.
    /// </summary>
    public class RCR_Candidate : BaseDao, IDao
    {
        /// <summary>
        /// One data tier object per DAO instance, shared by every method below, which all send
        /// their SQL through it.
        /// </summary>
        MSDataTier objMSDT = new MSDataTier();

        public RCR_Candidate()
        {

        }

        /// <summary>
        /// Turns a loosely typed value into numeric SQL text, or into the literal NULL when it
        /// cannot be read as a decimal, so the statement still parses. For example, "12.5" gives
        /// 12.5 and "1e3" gives 1000. "1,000" gives NULL because thousands separators are not
        /// allowed, and "1e30" gives NULL because it exceeds the decimal range.
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal d;
            // The value is converted and parsed with the invariant culture, so a comma decimal
            // separator from a user's locale is not read as a decimal point. A null value becomes
            // an empty string here, which fails to parse.
            if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                // Formatting with the invariant culture keeps the dot separator that SQL expects,
                // whatever the thread culture is.
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        #region IDao Members

        /// <summary>
        /// Returns several result sets from a single round trip, but only for the
        /// "CandidatePrintLetter" type. Any other input returns null and leaves e empty.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string e)
        {
            string sql = string.Empty;
            e = string.Empty;

            // The argument is typed as object, so the type test is what guards the cast below.
            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;
                if (ValueConverter.Str(hObj["Type"]) == "CandidatePrintLetter")
                {
                    // The candidate and staff list queries are scoped to Users.CompanyID.
                    // CandidateID goes through ValueConverter.Int, so it reaches the SQL as a
                    // number and not as raw dictionary text.
                    sql = StringTable.ResolveString(145662135) + ValueConverter.Int(hObj["CandidateID"]) +
                    StringTable.ResolveString(145665147) + Users.CompanyID;

                    // The statements are joined into one batch, separated only by leading spaces,
                    // so ExecuteDataSet receives them as a single command text.
                    sql += " SELECT * FROM r_stafflist where SRNum =  " + ValueConverter.Int(hObj["SRNum"]) + " AND r_stafflist.CompanyID = " + Users.CompanyID;

                    // These four queries filter by CandidateID alone, with no company condition,
                    // and each adds its own result set to the batch.
                    sql += " SELECT * FROM R_StaffProfile  WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) +
                    "  SELECT * FROM R_StaffPosting   WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) +
                    "  SELECT * FROM R_StaffPayroll   WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) +
                    "  SELECT * FROM R_CandidateRecomendations   WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) +
                    StringTable.ResolveString(145667866);
                    // The error text from the data tier is passed back to the caller through e.
                    return objMSDT.ExecuteDataSet(sql, out e);
                }
            }

            return null;
        }
        /// <summary>
        /// Returns one table for each recognised Type, or null when the argument is not a
        /// HybridDictionary or no Type matches. A caller cannot tell a null from a bad argument
        /// apart from a null for an unknown Type.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string e)
        {
            string sql = string.Empty;
            e = string.Empty;

            
            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;
                if (ValueConverter.Str(hObj["Type"]) == "ListMinJoiner")
                {
                    // The inner joins to r_stafflist and m_position drop candidates that have no
                    // staff list row or no matching position. The left joins keep a candidate even
                    // when its status, employment type, interviewer or branch lookup has no match,
                    // and those columns then come back null.
                    sql = "SELECT r_candidate.*, r_stafflist.SRNum, srs.STransfer,  m_position.PositionCode,m_position.PositionTitle, b_Candidate_Status_Dtl.Name AS CandidateStatus,  m_employmenttype.Name AS EmploymentType, employee.PayrollName AS IntervewedBy, employee.PayrollNum AS IntrvByID,  BranchName FROM r_candidate  inner JOIN r_stafflist  ON r_candidate.CandidateID = r_stafflist.CandidateID LEFT JOIN  srs ON r_stafflist.SRNum = srs.SRNum  inner JOIN m_position ON r_stafflist.PositionCode = m_position.PositionCode  left JOIN b_Candidate_Status_Dtl ON b_Candidate_Status_Dtl.Code = r_candidate.Status  left JOIN m_employmenttype ON m_employmenttype.Code = r_candidate.EmployTypeCode  left join employee on employee.PayrollNum = r_stafflist.IntervieweeID  left JOIN m_branch ON m_branch.BranchCode = employee.BranchCode WHERE r_candidate.CompanyID =   " + Users.CompanyID + StringTable.ResolveString(145669889);
                    // For the "jka" role, compared without regard to case, the list is narrowed to
                    // candidates that the current user both created and was recorded as
                    // interviewer for.
                    if (Users.UserRoleCode.ToLower() == "jka") {
                        sql += " AND r_candidate.CreatedBy = " + Users.UserID + " AND r_candidate.CompanyID = " + Users.CompanyID + " AND IntervieweeID = " + Users.UserID;
                        
                    }
                    // ORDER BY is appended last so that the role filter above still lands inside
                    // the WHERE clause.
                    sql += "  ORDER BY CandidateName, MinType ";
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145669825))
                {
                    // This branch reuses the same CandidateID several times and stamps the current
                    // local time and user into the text. The whole batch goes out as one call to
                    // ExecuteDataTable, which returns a single table.
                    sql = StringTable.ResolveString(145669853) + ValueConverter.Int(hObj["CandidateID"]);
                    sql = sql + StringTable.ResolveString(145669432) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                            StringTable.ResolveString(145669623) + ValueConverter.Int(hObj["CandidateID"]) +
                            StringTable.ResolveString(145669589) + Users.UserID +
                            StringTable.ResolveString(145669539) + ValueConverter.Int(hObj["CandidateID"]) +
                            StringTable.ResolveString(143288297) + Users.UserID +
                            StringTable.ResolveString(145669151) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                            StringTable.ResolveString(143153377) + Users.CompanyID +
                            StringTable.ResolveString(145669356) + Users.UserID +
                            StringTable.ResolveString(145668948) + Users.UserID +
                            StringTable.ResolveString(145669105);
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145669077))
                {
                    // This query takes no input from the dictionary or the session.
                    sql = StringTable.ResolveString(145669031);
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145668999))
                {
                    // Scoped by Users.ClientID, where most branches in this class use CompanyID.
                    sql = StringTable.ResolveString(145669008) + Users.ClientID;
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145668835))
                {
                    sql = StringTable.ResolveString(145668863) + Users.CompanyID;
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145668757))
                {
                    // The dictionary key for this branch, like the Type it matches, comes from
                    // StringTable and not from a literal.
                    sql = StringTable.ResolveString(145668461) + ValueConverter.Int(hObj[StringTable.ResolveString(145668541)]);
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145668495))
                {
                    // Two integer values from the dictionary are placed between resolved SQL
                    // fragments. Each value passes through ValueConverter.Int first.
                    sql = StringTable.ResolveString(144696311) + ValueConverter.Int(hObj[StringTable.ResolveString(145668204)]) +
                            StringTable.ResolveString(144695873) + ValueConverter.Int(hObj[StringTable.ResolveString(143282841)]);
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
                else if (ValueConverter.Str(hObj["Type"]) == StringTable.ResolveString(145668160))
                {
                    sql = StringTable.ResolveString(145668185);
                    return objMSDT.ExecuteDataTable(sql, out e);
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts a full candidate record and updates its staff list row in one scalar call. It
        /// returns 1 whenever the Type matches and 0 otherwise, and the database outcome is
        /// reported only through e and the IDs written back to hObj.
        /// </summary>
        int IDao.InsertData(object obj, out string e)
        {
            e = string.Empty;
            string sql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;
                if (ValueConverter.Str(hObj["Type"]) == "SaveRcrCandidateFullInfo")
                {
                    sql = StringTable.ResolveString(145668344);
                    // Text fields go through StrDBSafe, one numeric field goes through SqlNumber
                    // so an unreadable value becomes NULL, and one goes through
                    // ValueConverter.Int. The timestamp format, the column order and the
                    // separators between values all come from StringTable, so adding a field means
                    // keeping the fragments and values in step.
                    sql = sql + StringTable.ResolveString(145668317) +
                            DateTime.Now.ToString(StringTable.ResolveString(145655492)) +
                            StringTable.ResolveString(143282923) + Users.UserID +
                            StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205869)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205885)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205836)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj["CandidateName"]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj["PositionCode"]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143380788)]) +
                            StringTable.ResolveString(143282923) + SqlNumber(hObj[StringTable.ResolveString(145655471)]) +
                            StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143212244)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383605)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383555)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383783)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383805)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383755)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383709)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383713)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383737)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383125)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383128)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143135187)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj["ImmigrationStatus"]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143382906)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143138794)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143210880)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655437)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655453)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655145)]) +
                            StringTable.ResolveString(143282923) + ValueConverter.Int(hObj[StringTable.ResolveString(145655160)]) +
                            StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655133)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655092)]) +
                            StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655043)]) +
                            StringTable.ResolveString(143282923) + Users.CompanyID +
                            StringTable.ResolveString(145655066) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655235)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655259)]) +
                            StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655214)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655229)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655181)]) +
                            StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655184)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654887)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654890)]) +
                            StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654906)]) +
                            StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654856)]) +
                            StringTable.ResolveString(145654872);

                    // This staff list update is appended to the same batch as the insert, so both
                    // statements run in one call.
                    sql = sql + "UPDATE r_stafflist SET CandidateName = " + ValueConverter.StrDBSafe(hObj["CandidateName"]) +
                            StringTable.ResolveString(145654654) + ValueConverter.StrDBSafe(hObj["PositionCode"]) +
                            StringTable.ResolveString(145654603);
                    // The "jka" role adds a condition on the current user and company. The
                    // resolved fragments around it hold the rest of that clause.
                    if (Users.UserRoleCode.ToLower() == "jka") {
                        sql += StringTable.ResolveString(145654582) + Users.UserID + " AND r_candidate.CompanyID = " + Users.CompanyID + StringTable.ResolveString(145654701);
                    }
                    // The batch is expected to return one scalar, which is read as text. The
                    // caller's dictionary is updated from it below.
                    string r = ValueConverter.Str(objMSDT.GetExecuteScalar(sql, out e));

                    // The scalar is split on '-'. For "57-3", CandidateID becomes 57 and
                    // CandidatePointsNum becomes 3. A value with no dash, such as "57" or an empty
                    // result, leaves both keys untouched.
                    string[] arr = r.Split('-');
                    if (arr.Length > 1)
                    {
                        hObj["CandidateID"] = ValueConverter.Int(arr[0]);
                        hObj["CandidatePointsNum"] = ValueConverter.Int(arr[1]);
                    }
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles two update types. The candidate update returns the row count of its first
        /// statement only, and the photo update returns the count from the parameterised call.
        /// </summary>
        int IDao.UpdateData(object obj, out string e)
        {
            e = string.Empty;
            string sql = string.Empty;
            int iResult = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;
                
                if (ValueConverter.Str(hObj["Type"]) == "UpdateCandidate")
                {
                    // All candidate columns are rewritten in one statement keyed by CandidateID.
                    // Two fields are escaped by doubling single quotes instead of going through
                    // StrDBSafe, so "it's" is sent as "it''s". One numeric field uses SqlNumber,
                    // so an unreadable value is stored as NULL.
                    sql = StringTable.ResolveString(145654364) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                           StringTable.ResolveString(145654286) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205869)]) +
                           StringTable.ResolveString(145654296) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205885)]) +
                           StringTable.ResolveString(145654504) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143205836)]) +
                           StringTable.ResolveString(145654520) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143380788)]) +
                           StringTable.ResolveString(145654475) + SqlNumber(hObj[StringTable.ResolveString(145655471)]) +
                           StringTable.ResolveString(145654438) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143212244)]) +
                           StringTable.ResolveString(145654463) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383605)]) +
                           StringTable.ResolveString(143201391) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383555)]) +
                           StringTable.ResolveString(144609934) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383783)]) +
                           StringTable.ResolveString(143201352) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383805)]) +
                           StringTable.ResolveString(143201369) + ValueConverter.Str(hObj[StringTable.ResolveString(143383755)]).Replace("'", "''") +
                           StringTable.ResolveString(144609951) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383709)]) +
                           StringTable.ResolveString(143201338) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383713)]) +
                           StringTable.ResolveString(144609641) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383737)]) +
                           StringTable.ResolveString(145654412) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655214)]) +
                           StringTable.ResolveString(145654119) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655229)]) +
                           StringTable.ResolveString(145654139) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655181)]) +
                           StringTable.ResolveString(145654098) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655184)]) +
                           StringTable.ResolveString(145654069) + ValueConverter.Str(hObj[StringTable.ResolveString(145654887)]).Replace("'", "''") +
                           StringTable.ResolveString(145654028) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654890)]) +
                           StringTable.ResolveString(145654240) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654906)]) +
                           StringTable.ResolveString(145654266) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145654856)]) +
                           StringTable.ResolveString(143201136) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383125)]) +
                           StringTable.ResolveString(144609538) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143383128)]) +
                           StringTable.ResolveString(143201116) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143135187)]) +
                           StringTable.ResolveString(145654238) + ValueConverter.StrDBSafe(hObj["ImmigrationStatus"]) +
                           StringTable.ResolveString(143201157) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143382906)]) +
                           StringTable.ResolveString(145654185) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143138794)]) +
                           StringTable.ResolveString(145654145) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(143210880)]) +
                           StringTable.ResolveString(145654168) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655437)]) +
                           StringTable.ResolveString(145653870) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655453)]) +
                           StringTable.ResolveString(145653830) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655145)]) +
                           StringTable.ResolveString(145653793) + ValueConverter.Int(hObj[StringTable.ResolveString(145655160)]) +
                           StringTable.ResolveString(145653767) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655133)]) +
                           StringTable.ResolveString(145653986) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655092)]) +
                           StringTable.ResolveString(145653957) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655043)]) +
                           StringTable.ResolveString(145653976) + ValueConverter.StrDBSafe(hObj[StringTable.ResolveString(145655259)]) +
                           StringTable.ResolveString(145653936) + ValueConverter.Int(hObj["CandidateID"]);

                    // The count kept for the return value comes from this candidate update.
                    iResult = objMSDT.UpdateDB(sql, out e);

                    // The staff list is updated in a separate call and keeps the name in step with
                    // the candidate record.
                    sql = "UPDATE r_stafflist SET CandidateName = " + ValueConverter.StrDBSafe(hObj["CandidateName"]);
                    // PositionCode changes only when UpdPosition converts to true. Otherwise the
                    // staff list keeps its current position.
                    if (ValueConverter.Bool(hObj["UpdPosition"])) {
                        sql += " , PositionCode = " + ValueConverter.StrDBSafe(hObj["PositionCode"]);
                    }
                    // This filter uses CandidateID alone, so every staff list row for that
                    // candidate is updated.
                    sql += " WHERE CandidateID=" + ValueConverter.Int(hObj["CandidateID"]);

                    // The count from this call is discarded, and e is overwritten with this call's
                    // message.
                    objMSDT.UpdateDB(sql, out e);

                    return iResult;
                }
                else if (ValueConverter.Str(hObj["Type"]) == "UpdPhoto")
                {
                    sql = "UPDATE r_candidate SET Photo = @Photo WHERE CandidateID = @CandidateID";
                    // Arguments are passed as a flat list of alternating parameter names and
                    // values. The cast to Byte[] throws when "UpdPhoto" holds any other non-null
                    // type.
                    iResult = objMSDT.ParamaterizedUpdateDB(sql, out e, new object[] { "@CandidateID", ValueConverter.Int(hObj["CandidateID"]), "@Photo", (Byte[])hObj["UpdPhoto"] });

                    return iResult;
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles two delete types and returns the affected row count, or 0 when the argument or
        /// Type does not match.
        /// </summary>
        int IDao.DeleteData(object obj, out string e)
        {
            e = string.Empty;
            string sql = string.Empty;
            int iResult = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;

                if (ValueConverter.Str(hObj["Type"]) == "DeleteCandidate")
                {
                    // A candidate is not removed. Instead its Status is set to 80, so the row
                    // stays in r_candidate.
                    sql = "UPDATE r_candidate SET Status = 80 WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) + "";
                    iResult = objMSDT.UpdateDB(sql, out e);
                    return iResult;
                }
                else if (ValueConverter.Str(hObj["Type"]) == "DeletePotentialJoiner")
                {
                    // Rows are removed from R_WSKills, and the CandidateID value is read from a
                    // dictionary key resolved from StringTable.
                    sql = "DELETE FROM R_WSKills WHERE CandidateID = " + ValueConverter.Int(hObj[StringTable.ResolveString(145668204)]) + ";";
                    iResult = objMSDT.UpdateDB(sql, out e);
                    return iResult;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the data tier's answer to an existence query, with a query chosen by Type. Only
        /// a non-HybridDictionary argument returns false without calling the database.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string e)
        {
            e = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hObj = (HybridDictionary)obj;
                string sql = string.Empty;

                if (ValueConverter.Str(hObj["Type"]) == "DeleteCandidate")
                {
                    // The CRUDMode entry is unboxed directly, so it must hold an Enums.CRUDMode
                    // value. The query is built only in Delete mode.
                    if ((Enums.CRUDMode)hObj["CRUDMode"] == Enums.CRUDMode.Delete)
                    {
                        sql = "SELECT * from r_candidate where CandidateID = " + ValueConverter.Int(hObj["CandidateID"]);
                    }
                }
                else if (ValueConverter.Str(hObj["Type"]) == "SaveRcrCandidateFullInfo")
                {
                    // For a new candidate, the check looks for any candidate in the company with
                    // the same ImmigrationStatus. A blank status is compared as 0.
                    sql = "SELECT * FROM r_candidate WHERE CompanyID = " + Users.CompanyID + " AND ImmigrationStatus = " + (ValueConverter.IsBlank(hObj["ImmigrationStatus"]) ? ValueConverter.Str(0) : ValueConverter.StrDBSafe(hObj["ImmigrationStatus"])) + "";
                }
                else if (ValueConverter.Str(hObj["Type"]) == "UpdateCandidate")
                {
                    // For an update, the same status check is narrowed to the candidate's own row
                    // through CandidateID.
                    sql = "SELECT * FROM r_candidate WHERE CandidateID = " + ValueConverter.Int(hObj["CandidateID"]) + " AND CompanyID = " + Users.CompanyID + " AND ImmigrationStatus = " + (ValueConverter.IsBlank(hObj["ImmigrationStatus"]) ? ValueConverter.Str(0) : ValueConverter.StrDBSafe(hObj["ImmigrationStatus"])) + "";
                }

                // The SQL built above goes to checkloginexist, and its boolean result is returned
                // unchanged.
                return objMSDT.checkloginexist(sql, out e);
            }

            return false;
        }

        #endregion
    }
}
