/*
 * Reads and changes employee attachment records through the IDao select, select-dataset, update,
 * insert and delete entry points. Each entry point acts only when its argument is a
 * HybridDictionary and branches on that dictionary's "mode" value, comparing it against
 * string-table entries. It builds SQL text by concatenation, using values converted through
 * ValueConverter and current-user values from Users. All statements run through the one MSDataTier
 * held in mydb, and error text comes back through the out parameter e. Several branches run a
 * chain of scalar queries in which each result is substituted into the next statement, and the
 * last step runs only if e is still empty.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;
using DAL;
using EasyPay.Model.DAO.MsSql;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so these methods can only be called through an IDao reference,
    /// not through an EmployeeHREmpAttachements variable.
    /// </summary>
    public class EmployeeHREmpAttachements : BaseDao, IDao
    {

        #region Initializing

        /// <summary>
        /// Created once per DAO instance and shared by every method below; it is the only path this
        /// class uses to reach the database.
        /// </summary>
        MSDataTier mydb = new MSDataTier();
        /// <summary>
        /// Does nothing; the mydb field initializer does all the setup.
        /// </summary>
        public EmployeeHREmpAttachements()
        {

        }

        #endregion


        #region IDao Implementation

        /// <summary>
        /// Each matching branch returns the executed table directly. A non-dictionary argument or
        /// an unmatched mode gives null, while e stays empty.
        /// </summary>
        DataTable IDao.SelectData(object c, out String e)
        {
            // An out parameter must be assigned before any return, including the null return at
            // the end, so it is cleared first.
            e = string.Empty;
            string sqlStr = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary coll = (HybridDictionary)c;
                // Every else-if reads coll["mode"] again and compares it with a different
                // string-table entry, so the first entry that matches decides the query.
                if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(143292462))
                {
                    // The base text from GetCompanyIDSql is followed by a WHERE clause, so that
                    // base must be able to take a WHERE next.
                    sqlStr = ReportConstants.GetCompanyIDSql(coll);
                    // rootID is passed through ValueConverter.Int, so only an integer's text is
                    // spliced into the statement.
                    sqlStr = sqlStr + " WHERE a.staff_id = " + ValueConverter.Int(coll["rootID"]);
                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144645007))
                {
                    // Looks up the employee row whose staff_id equals the selected combo value.
                    // When there is no such employee, the table has zero rows.
                    sqlStr = "SELECT staff_id" + Environment.NewLine +
                                "FROM  ad_employee_information " + Environment.NewLine +
                                "WHERE staff_id = " + ValueConverter.Int(coll["cboAttach_Name_Selected_Value"]);
                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144644593))
                {
                    sqlStr = "Select a.attachements_id , a.staff_id , a.attachement_name , a.dateadded , a.addedbyuserid , a.type_of_attachement , a.own_wps " + Environment.NewLine +
                                  "From hr_hrempattachements a  " + Environment.NewLine;
                    // Scopes the rows to the logged-in user's company, then appends a string-table
                    // fragment before the optional filters.
                    sqlStr = sqlStr + "Where a.CompanyID=" + Users.CompanyID + StringTable.ResolveString(143279983);

                    // The own_wps filter is added only when the key exists and converts to a
                    // positive number. For example, 3 appends " and a.own_wps=3 ", while 0 or a
                    // missing key adds nothing.
                    if (coll.Contains(StringTable.ResolveString(144635617)) && ValueConverter.Int(coll[StringTable.ResolveString(144635617)]) > 0)
                    {
                        sqlStr = sqlStr + " and a.own_wps=" + ValueConverter.Int(coll[StringTable.ResolveString(144635617)]) + " ";
                    }

                    // The staff filter is always appended, so a missing StaffID still adds a
                    // condition built from whatever ValueConverter.Int returns.
                    sqlStr = sqlStr + " and a.staff_id = " + ValueConverter.Int(coll["StaffID"]);
                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144644298))
                {
                    // Same columns as the previous branch, but filtered only by staff_id, with no
                    // company or own_wps condition.
                    sqlStr = "Select a.attachements_id , a.staff_id , a.attachement_name , a.dateadded , a.addedbyuserid , a.type_of_attachement , a.own_wps " + Environment.NewLine +
                                    "From hr_hrempattachements a  " + Environment.NewLine +
                                    "Where a.staff_id = " + ValueConverter.Int(coll["StaffID"]);
                    return mydb.ExecuteDataTable(sqlStr, out e);
                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144300584))
                {
                    // Runs the query text supplied in strQuery exactly as given.
                    sqlStr = ValueConverter.Str(coll["strQuery"]);
                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144697189))
                {
                    // Returns the attachment-type lookup list ordered by att_type_id, with no
                    // filter.
                    sqlStr = "SELECT att_type_id ,att_type ,attachement_master.description " +
                                "FROM hr_hrempattachementtype attachement_master " +
                                "ORDER BY att_type_id";
                    return mydb.ExecuteDataTable(sqlStr, out e);
                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144697124))
                {

                    // A nested modeInFun value picks one of two query shapes under this mode.
                    if (ValueConverter.Str(coll["modeInFun"]) == StringTable.ResolveString(143279281))
                    {
                        // Here txtAttach_EmpID is compared with staff_id, and the own_wps column
                        // is not selected.
                        sqlStr = "Select attachements_id , staff_id , attachement_name , dateadded , addedbyuserid , type_of_attachement  " + Environment.NewLine +
                                     "From hr_hrempattachements  " + Environment.NewLine +
                                     "Where staff_id = " + ValueConverter.Int(coll["txtAttach_EmpID"]) + Environment.NewLine +
                                     "And CompanyID=" + Users.CompanyID;
                    }
                    else
                    {
                        sqlStr = "Select a.attachements_id , a.staff_id , a.attachement_name , a.dateadded , a.addedbyuserid , a.type_of_attachement , a.own_wps " + Environment.NewLine +
                                  "From hr_hrempattachements a  " + Environment.NewLine;
                        sqlStr = sqlStr + "Where a.CompanyID=" + Users.CompanyID + StringTable.ResolveString(143279983);

                        // Adds a staff filter only when that key is present and positive.
                        if (coll.Contains(StringTable.ResolveString(143226105)) && ValueConverter.Int(coll[StringTable.ResolveString(143226105)]) > 0)
                        {
                            sqlStr = sqlStr + " And staff_id = " + ValueConverter.Int(coll[StringTable.ResolveString(143226105)]) + " ";
                        }
                        // In this branch the same txtAttach_EmpID value is compared with
                        // type_of_attachement, then a closing string-table fragment is appended.
                        sqlStr = sqlStr + " and type_of_attachement = " + ValueConverter.Int(coll["txtAttach_EmpID"]) + StringTable.ResolveString(144696874);
                    }

                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144696858))
                {
                    sqlStr = "Select a.attachements_id , a.staff_id , a.attachement_name , a.dateadded , a.addedbyuserid , a.type_of_attachement , a.own_wps " + Environment.NewLine +
                              "From hr_hrempattachements a  " + Environment.NewLine;
                    sqlStr = sqlStr + "Where a.CompanyID=" + Users.CompanyID + StringTable.ResolveString(143279983);

                    if (coll.Contains(StringTable.ResolveString(143226105)) && ValueConverter.Int(coll[StringTable.ResolveString(143226105)]) > 0)
                    {
                        sqlStr = sqlStr + " And staff_id = " + ValueConverter.Int(coll[StringTable.ResolveString(143226105)]) + " ";
                    }

                    // The tail joins string-table fragments with one converted key used twice and
                    // another used once, each passed through ValueConverter.Int.
                    sqlStr = sqlStr + StringTable.ResolveString(144697075) + ValueConverter.Int(coll[StringTable.ResolveString(143254422)]) +
                                      StringTable.ResolveString(144696614) + ValueConverter.Int(coll[StringTable.ResolveString(143254422)]) +
                                      StringTable.ResolveString(144652535) + ValueConverter.Int(coll[StringTable.ResolveString(143543671)]) +
                                      StringTable.ResolveString(144696396);
                    return mydb.ExecuteDataTable(sqlStr, out e);

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144696164))
                {
                    // The statement prefix comes from the string table and is followed by the
                    // staff id and the current company id.
                    sqlStr = StringTable.ResolveString(144696191) + ValueConverter.Int(coll["StaffID"]) + Environment.NewLine +
                                 "And CompanyID=" + Users.CompanyID;
                    return mydb.ExecuteDataTable(sqlStr, out e);
                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144696082))
                {
                    // Returns classification_type for one attachment of one staff member. The
                    // attachment id is read from the same key that supplies the own_wps filter in
                    // another branch.
                    sqlStr = "Select classification_type " + Environment.NewLine +
                                 "From hr_hrempattachements  " + Environment.NewLine +
                                 "Where staff_id = " + ValueConverter.Int(coll["StaffID"]) + Environment.NewLine +
                                 "And attachements_id = " + ValueConverter.Int(coll[StringTable.ResolveString(144635617)]);
                    return mydb.ExecuteDataTable(sqlStr, out e);
                }



            }
            // Reached when c is not a HybridDictionary or when no mode matched.
            return null;

        }

        /// <summary>
        /// Handles only one mode. Two batches can be built depending on IsSingleFile, and they go
        /// to ExecuteDataSet, which can return several result tables.
        /// </summary>
        DataSet IDao.SelectDataSet(object c, out String e)
        {
            e = string.Empty;
            string sqlStr = string.Empty;

            if (c is HybridDictionary)
            {
                HybridDictionary coll = (HybridDictionary)c;
                if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(143292462))
                {
                    string subQuery, compGroup;

                    // IsSingleFile chooses between a batch scoped to one rootID and a batch scoped
                    // to the user's company group.
                    if (ValueConverter.Bool(coll["IsSingleFile"]))
                    {
                        // The batch is built in stages, splicing rootID, UserID and CompanyID
                        // between string-table fragments. Later stages append to sqlStr, so their
                        // order in the text follows the order of these statements.
                        sqlStr = StringTable.ResolveString(144695852) + ValueConverter.Int(coll["rootID"]) +
                                 StringTable.ResolveString(144699256) + Users.CompanyID;

                        sqlStr = sqlStr + StringTable.ResolveString(144699139) + ValueConverter.Int(coll["rootID"]) +
                                          StringTable.ResolveString(144698159) + Users.UserID +
                                          StringTable.ResolveString(144698126) + Users.UserID +
                                          StringTable.ResolveString(144697950) + Users.CompanyID;

                        // DateTime.Now is read separately at each use, so the time values in one
                        // batch can differ if the clock ticks between the calls.
                        sqlStr = sqlStr + StringTable.ResolveString(144698082) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                          StringTable.ResolveString(144289026) + ValueConverter.Int(coll["rootID"]) +
                                          StringTable.ResolveString(144625793) + Users.UserID +
                                          StringTable.ResolveString(144700970) + Users.UserID +
                                          StringTable.ResolveString(144701154) + Users.CompanyID;

                        // The subquery is built once and reused in the three stages below. It is
                        // joined using QueryConstants.sqlPlus and condPlus.
                        subQuery = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus + StringTable.ResolveString(144288790) +
                                   DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                   StringTable.ResolveString(142977499) + Users.CompanyID +
                                   QueryConstants.condPlus + StringTable.ResolveString(143288242);

                        sqlStr = sqlStr + StringTable.ResolveString(144700739) + subQuery +
                                          StringTable.ResolveString(144699977) + ValueConverter.Int(coll["rootID"]) +
                                          StringTable.ResolveString(144699256) + Users.CompanyID;

                        sqlStr = sqlStr + StringTable.ResolveString(144699954) + Users.UserID +
                                          StringTable.ResolveString(144703200) + ValueConverter.Int(coll["rootID"]) +
                                          StringTable.ResolveString(144702778) + subQuery +
                                          StringTable.ResolveString(144702916) + Users.CompanyID;

                        sqlStr = sqlStr + StringTable.ResolveString(144702902) + Users.UserID +
                                          StringTable.ResolveString(144701859) + ValueConverter.Int(coll["rootID"]) +
                                          StringTable.ResolveString(144701487) + subQuery +
                                          StringTable.ResolveString(144701644) + Users.CompanyID;
                    }
                    else
                    {
                        // Matches rows whose group is the current one, or marked -1. For example,
                        // CompanyGroup 4 gives "UserGroup=4 OR CompanyGroup=-1".
                        compGroup = "UserGroup=" + Users.CompanyGroup + " OR CompanyGroup=-1";

                        // sqlStr is still empty here, so this batch holds only the two pieces
                        // appended in this branch.
                        sqlStr = sqlStr + StringTable.ResolveString(144701602) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                          StringTable.ResolveString(144293652) + Users.UserID +
                                          StringTable.ResolveString(144688357) + compGroup + StringTable.ResolveString(144688337);

                        sqlStr = sqlStr + StringTable.ResolveString(144688271) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                          StringTable.ResolveString(144616280) + Users.UserID +
                                          StringTable.ResolveString(144687333) + compGroup + StringTable.ResolveString(144687354);
                    }
                }

                // Runs for every HybridDictionary input. When mode does not match, sqlStr is still
                // the empty string set at the start.
                return mydb.ExecuteDataSet(sqlStr, out e);
            }
            return null;

        }

        /// <summary>
        /// Returns the count from the data tier for the branch that finishes, or 0 when nothing
        /// matches or when a chain step reports an error.
        /// </summary>
        int IDao.UpdateData(object c, out String e)
        {
            // Holds scalar results in the chained branch. The final return value does not come
            // from it.
            int k = 0;
            e = string.Empty;
            string sqlStr = string.Empty;



            if (c is HybridDictionary)
            {
                HybridDictionary coll = (HybridDictionary)c;
                if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144687232))
                {
                    //Update Attachement with Image
                    if (ValueConverter.Bool(coll["IsArchiveEnabled"]))
                    {
                        // Text fields pass through StrDBSafe and numeric fields through Int before
                        // they are spliced in. The row is chosen by the selected combo value.
                        sqlStr = StringTable.ResolveString(144691052) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139379)]) +
                                     StringTable.ResolveString(144691038) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139355)]) +
                                     StringTable.ResolveString(144691003) + ValueConverter.Int(coll[StringTable.ResolveString(143197212)]) +
                                     StringTable.ResolveString(144690954) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139401)]) +
                                     StringTable.ResolveString(144691182) + ValueConverter.Int(coll["cboAttach_Name_Selected_Value"]);

                        // The result of this first update is discarded, and its e is overwritten
                        // by the call below, so only the image update's outcome reaches the
                        // caller.
                        mydb.UpdateDB(sqlStr, out e);

                        // The image bytes are bound as named parameters, not spliced into the
                        // text. The (byte[]) cast gives null when ImageObj is missing and throws
                        // InvalidCastException when it holds another type.
                        sqlStr = ReportConstants.GetCompanyIDSql(coll);
                        sqlStr += StringTable.ResolveString(144691145);

                        return mydb.ParamaterizedUpdateDB(sqlStr, out e,
                                                                        StringTable.ResolveString(144690750), ValueConverter.Int(coll["cboAttach_Name_Selected_Value"]),
                                                                        StringTable.ResolveString(144690700), (byte[])coll["ImageObj"]);
                    }
                    else
                    {
                        // Same field update as the archive branch, but it ends with a different
                        // fragment and writes no image.
                        sqlStr = StringTable.ResolveString(144691052) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139379)]) +
                                    StringTable.ResolveString(144691038) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139355)]) +
                                    StringTable.ResolveString(144691003) + ValueConverter.Int(coll[StringTable.ResolveString(143197212)]) +
                                    StringTable.ResolveString(144690719) + ValueConverter.Int(coll["cboAttach_Name_Selected_Value"]);

                        return mydb.UpdateDB(sqlStr, out e);
                    }
                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144690936))
                {
                    // Either of two string-table values sends control to the caller-supplied
                    // statement path.
                    if (ValueConverter.Str(coll["isImage"]) == StringTable.ResolveString(144690909) || ValueConverter.Str(coll["isImage"]) == StringTable.ResolveString(144690858))
                    {
                        // A correctID of 1 returns 0 before any database call.
                        if (ValueConverter.Int(coll["correctID"]) == 1)
                        {
                            return 0;
                        }

                        // Runs the statement text stored under a string-table key, exactly as
                        // given.
                        return mydb.UpdateDB(ValueConverter.Str(coll[StringTable.ResolveString(143334080)]), out e);
                    }
                    else
                    {
                        // This is a three-step chain. A function call is built from a template
                        // whose [staffID] and [maxAttID] placeholders are replaced; for example,
                        // txtAttach_EmpID "15" turns [staffID] into 15.
                        string functionReturn = StringTable.ResolveString(144690819);

                        string parameters = ValueConverter.Str(coll[StringTable.ResolveString(143196394)]).Replace("[staffID]", ValueConverter.Str(coll["txtAttach_EmpID"]))
                                                                                    .Replace("[maxAttID]", StringTable.ResolveString(144690521));

                        sqlStr = StringTable.ResolveString(144690478) + functionReturn + StringTable.ResolveString(143288242) + parameters;
                        sqlStr += StringTable.ResolveString(144690432);

                        // The function's scalar result becomes k, which is fed into the next
                        // template.
                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        // A second template from coll has its placeholder replaced by k's text.
                        // For example, a k of 42 puts "42" in that place.
                        sqlStr = ValueConverter.Str(coll[StringTable.ResolveString(143261554)]).Replace(StringTable.ResolveString(144690687), ValueConverter.Str(k));

                        // e is overwritten by this call, so an error from the first scalar call is
                        // lost and only this call's error decides whether the final update runs.
                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        if (e == string.Empty)
                        {
                            // The final update is scoped to the employee in txtAttach_EmpID and
                            // the current company.
                            sqlStr = StringTable.ResolveString(144690626) + ValueConverter.Int(coll["txtAttach_EmpID"]) + StringTable.ResolveString(143259089) + Users.CompanyID;

                            return mydb.UpdateDB(sqlStr, out e);
                        }
                    }
                }
            }

            // Also reached when the second chain call set e, so a failed chain reports 0 with the
            // error in e.
            return 0;
        }

        /// <summary>
        /// Returns the new id in one mode, 1 for a successful chain in the other, and 0 otherwise.
        /// </summary>
        int IDao.InsertData(object c, out String e)
        {
            e = string.Empty;
            string sqlStr = string.Empty;
            int k = 0;

            if (c is HybridDictionary)
            {
                HybridDictionary coll = (HybridDictionary)c;

                if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(143292462))
                {
                    // The insert appends rootID and the attachment fields to the company base
                    // text. Its scalar result is used as the id of the new row.
                    sqlStr = ReportConstants.GetCompanyIDSql(coll);
                    sqlStr = sqlStr + StringTable.ResolveString(144690568) + ValueConverter.Int(coll["rootID"]) +
                                 StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139379)]) +
                                 StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139355)]) +
                                 StringTable.ResolveString(143332080) + ValueConverter.Int(coll[StringTable.ResolveString(143197221)]) +
                                 StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(coll[StringTable.ResolveString(143139401)]) +
                                 StringTable.ResolveString(143332080) + ValueConverter.Int(coll[StringTable.ResolveString(143197232)]) +
                                 StringTable.ResolveString(144690357) + ValueConverter.Int(coll[StringTable.ResolveString(143197212)]) +
                                 StringTable.ResolveString(144690366);

                    k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                    sqlStr = ReportConstants.GetCompanyIDSql(coll);
                    sqlStr += StringTable.ResolveString(144690035);

                    // The image is written against the id k. The return value is ignored, and k is
                    // returned even if this call set e.
                    mydb.ParamaterizedUpdateDB(sqlStr, out e,
                                                StringTable.ResolveString(144690750), k,
                                                StringTable.ResolveString(144690700), (byte[])coll["ImageObj"]);
                    return k;

                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144690122))
                {
                    // Unlike UpdateData, this uses a substring test on isImage rather than
                    // equality.
                    if (ValueConverter.Str(coll["isImage"]).Contains(StringTable.ResolveString(143384595)))
                    {
                        sqlStr = ValueConverter.Str(coll[StringTable.ResolveString(143334080)]);
                        // k is not returned on this path, which ends at the final return 0
                        // whatever the scalar gave.
                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));
                    }
                    else
                    {
                        // The first scalar builds a statement from a caller-supplied key value.
                        // Its result k stands in for the staff id in the steps that follow.
                        sqlStr = StringTable.ResolveString(144690095) + ValueConverter.Str(coll[StringTable.ResolveString(143196162)]);
                        sqlStr = sqlStr + StringTable.ResolveString(144690051);

                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        // An optional parameterized statement supplied by the caller runs only
                        // when it is non-blank. It binds the company id, k and the image bytes.
                        string getSelectModeEmpID = ValueConverter.Str(coll["txtSqlClientUpdateEmpID"]);

                        if (!ValueConverter.IsBlank(getSelectModeEmpID))
                        {
                            mydb.ParamaterizedUpdateDB(getSelectModeEmpID, out e, StringTable.ResolveString(144689786),
                                                                                    ValueConverter.DBInt(Users.CompanyID),
                                                                                    StringTable.ResolveString(144689736),
                                                                                    k,
                                                                                    StringTable.ResolveString(144689752),
                                                                                    (byte[])coll["ImageObj"]);
                        }

                        string functionReturn = StringTable.ResolveString(144690819);

                        // Here [staffID] is replaced with k, not with txtAttach_EmpID as in
                        // UpdateData and DeleteData.
                        string parameters = ValueConverter.Str(coll[StringTable.ResolveString(143196394)])
                                                                .Replace("[staffID]", ValueConverter.Str(k))
                                                                .Replace("[maxAttID]", StringTable.ResolveString(144689708));

                        sqlStr = StringTable.ResolveString(144690478) + functionReturn + StringTable.ResolveString(143288242) + parameters;
                        sqlStr += StringTable.ResolveString(144690432);

                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        sqlStr = ValueConverter.Str(coll[StringTable.ResolveString(143261554)]).Replace(StringTable.ResolveString(144690687), ValueConverter.Str(k));
                        // As in UpdateData, only this call's e decides success.
                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        if (e == string.Empty)
                        {
                            // On success the scalar value in k is replaced by 1, so callers get a
                            // flag rather than an id.
                            return k = 1;
                        }
                    }
                }
            }

            return 0;
        }



        /// <summary>
        /// Returns 0 for the short-circuit case, the final update's count on success, or k
        /// otherwise.
        /// </summary>
        int IDao.DeleteData(object c, out String e)
        {
            string sqlStr = string.Empty;
            e = string.Empty;
            int k = 0;
            int maxID = 0;

            if (c is HybridDictionary)
            {
                HybridDictionary coll = (HybridDictionary)c;

                if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144689714))
                {

                    // A correctID of 1 returns 0 before any database call.
                    if (ValueConverter.Int(coll["correctID"]) == 1)
                    {
                        return 0;
                    }

                    else
                    {
                        string functionReturn = StringTable.ResolveString(144690819);

                        string parameters = ValueConverter.Str(coll[StringTable.ResolveString(143196394)])
                                                                .Replace("[staffID]", ValueConverter.Str(coll["txtAttach_EmpID"]))
                                                                .Replace("[maxAttID]", StringTable.ResolveString(144689687));

                        sqlStr = StringTable.ResolveString(144690478) + functionReturn + StringTable.ResolveString(143288242) + parameters;
                        sqlStr += StringTable.ResolveString(144690432);
                        // maxID is the function's scalar result, and it is substituted into the
                        // second template below.
                        maxID = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        sqlStr = ValueConverter.Str(coll[StringTable.ResolveString(143261554)]).Replace(StringTable.ResolveString(144690687), ValueConverter.Str(maxID));
                        k = ValueConverter.Int(mydb.GetExecuteScalar(sqlStr, out e));

                        // When this check fails, the method falls through and returns k, the
                        // second scalar's converted result, rather than 0.
                        if (e == string.Empty)
                        {
                            sqlStr = StringTable.ResolveString(144690626) + ValueConverter.Int(coll["txtAttach_EmpID"]) + StringTable.ResolveString(143259089)
                                                                      + Users.CompanyID;

                            return mydb.UpdateDB(sqlStr, out e);
                        }
                    }
                }
                else if (ValueConverter.Str(coll["mode"]) == StringTable.ResolveString(144689895))
                {
                    // Runs the statement text stored under a string-table key, exactly as given.
                    return mydb.UpdateDB(ValueConverter.Str(coll[StringTable.ResolveString(143334080)]), out e);
                }
            }

            // Still 0 unless the chain's second call ran and its e check failed.
            return k;
        }

        #endregion
    }
}
