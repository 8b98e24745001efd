/*
 * Reads attendance year-creation data and works out a present_count for each attendance row, then
 * saves those counts back. SelectData handles several plain queries. For
 * SPGetEntityAttendanceDetailedModule it joins Constants fragments into one multi-statement batch,
 * runs it as a DataSet and scores each row of the first result table against the leave policy rows
 * and employee appointment dates. InsertData expects that scored table, or one with the same
 * columns such as present_count, empDate, empDateTo and the leave and schedule ids, under
 * SaveInformation. For each row it sends a delete followed by an insert in one batch.
 * SelectDataSet runs the pre-reversal check for a year.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Xml;
using EasyPay.Core;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceYearCreationProcessNew  :BaseDao,IDao
    {
        #region -- Common Declaration --
        /// <summary>
        /// A single data-tier object is shared by all methods of the instance.
        /// </summary>
        DAL.MSDataTier objDaml = new DAL.MSDataTier();
        #endregion

        #region Select Data
        /// <summary>
        /// Plain modes only set selectStr and fall through to ExecuteDataTable at the end. The
        /// detailed attendance mode returns its own computed table. A non-dictionary argument
        /// returns null.
        /// </summary>
        DataTable IDao.SelectData(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            string selectStr = string.Empty;
             if (objectType is HybridDictionary)
            {
                HybridDictionary forSelect = objectType as HybridDictionary;
                if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectAll)
                {
                    selectStr = "select * from z_ep_attn_year_creation_new where company_id=" + Users.CompanyID + " and is_active=1";
                }
                else if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectGroup)
                {
                    // Lists distinct year and service-master pairs for the company, with no
                    // is_active filter, unlike SelectAll.
                    selectStr = "select distinct year_no,service_master_unique_id from z_ep_attn_year_creation_new where company_id=" + Users.CompanyID;
                }
                else if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectMonthAll)
                {
                    // Reads distinct months from the month creation table rather than the year
                    // table.
                    selectStr = "select distinct month_no from z_ep_attn_month_creation where company_id=" + Users.CompanyID;
                }
                else if (C.Str(forSelect[Constants.QueryString]) == Constants.SelectDetail)
                {
                    // Returns every year-creation row of the company for the given YearNo, active
                    // or not.
                    selectStr = "select * from z_ep_attn_year_creation_new where company_id=" + Users.CompanyID + " and year_no=" + C.Int(forSelect[Constants.YearNo]) + "";
                }
                else if (C.Str(forSelect[Constants.QueryString]) == Constants.SPGetEntityAttendanceDetailedModule)
                {
                    DataSet ds; DataTable dt1, dt2, dt3, dt4;
                    DataColumn new_dayP;
                    int i;

                    // The Single and other branches build the same batch except for the year
                    // filter (FilterYearSingle against FilterYearAll) and the leave-type query
                    // (ForSpecificT against ForAllT). Their per-row computation is identical.
                    if (C.Str(forSelect[Constants.MonthFilter]) == "Single")
                    {
                        // The batch's result sets become ds.Tables in statement order, so the
                        // table indexes read below depend on the order of these appended
                        // statements.
                        selectStr = Constants.SPCallingDetailedAttendance;
                        selectStr = selectStr + Constants.DetailedAttendanceDeclare;
                        selectStr = selectStr + Constants.DetailedAttendanceSetDates;

                        // The service master id is read under the literal key
                        // "ServiceMasterUniniqueid", so callers must store it under exactly that
                        // spelling.
                        selectStr = selectStr + Constants.AttendanceDayTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearSingle + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        selectStr = selectStr + Constants.AttendanceLeaveTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearSingle + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        selectStr = selectStr + Constants.AttendanceHolidayTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearSingle + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyIdEnd + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        // Empty SelectGroup or UniqueId values are replaced by
                        // Constants.DefaultFilterValue instead of being left blank in the SQL.
                        selectStr = selectStr + Constants.GetLeaveTypeForSpecificT + (C.Str(forSelect[Constants.SelectGroup]) != string.Empty ? C.StrDBSafe(forSelect[Constants.SelectGroup]) : Constants.DefaultFilterValue) + Constants.FilterEntityUniqueId + (C.Str(forSelect[Constants.UniqueId]) != string.Empty ? C.StrDBSafe(forSelect[Constants.UniqueId]) : Constants.DefaultFilterValue) + Constants.FilterCompany + Users.CompanyID + Constants.GetLeaveTypeForSpecificTEnd;

                        selectStr = selectStr + Constants.SPPolicyDetail + Users.CompanyID;

                        selectStr = selectStr + Constants.SPPolicyDetailPolicyEffectOnEntity + Users.CompanyID;

                        selectStr = selectStr + Constants.GetEntityDATAForSpecific + Users.CompanyID + Constants.FilterEntity + (C.Str(forSelect[Constants.UniqueId]) != string.Empty ? C.StrDBSafe(forSelect[Constants.UniqueId]) : Constants.DefaultFilterValue) + Constants.GetEntityDATAForSpecificEnd;

                        // Tables[0] holds the attendance rows to score, and Tables[1] the leave
                        // policy rows with default_new_leave_account and the entity-condition XML.
                        // Tables[2] is handed to CheckApplicability, and Tables[3] supplies
                        // date_of_appointment per employee_unique_id.
                        ds = objDaml.ExecuteDataSet(selectStr, out errmesg);
                        dt1 = ds.Tables[1];
                        dt2 = ds.Tables[2];
                        dt3 = ds.Tables[0];
                        dt4 = ds.Tables[3];

                        if (dt3.Rows.Count > 0)
                        {
                            // The present_count column is only added when there are rows, so an
                            // empty result is returned without it.
                            new_dayP = new DataColumn("present_count", typeof(float));
                            dt3.Columns.Add(new_dayP);

                            for (i = 0; i < dt3.Rows.Count; i++)
                            {
                                UtilityRights.CheckApplicability(dt1, dt2, "ResolveLeave", dt3.Rows[i]);

                                // Only policies with default_new_leave_account = 1 are kept, and
                                // ToTable copies just those visible rows into mNew.
                                dt1.DefaultView.RowFilter = "default_new_leave_account = 1";

                                EntityConditionForLeavePolicy.AddEntityConditionColumnsToPolicyDT(dt1);

                                DataTable mNew = dt1.DefaultView.ToTable();

                                DataColumn new_dayFlag = new DataColumn("entity_match_flag", typeof(int));
                                mNew.Columns.Add(new_dayFlag);

                                // mNew's view has no filter or sort, so view index l and Rows[l]
                                // name the same row. The entity table is reloaded for each policy
                                // row.
                                for (int l = 0; l < mNew.DefaultView.Count; l++)
                                {
                                    DataTable entityT = EntityConditionForLeavePolicy.GetEntityTable(Users.CompanyID);
                                    string strXML = C.Str(mNew.Rows[l][Constants.EntityConditionXml]);

                                    EntityConditionForLeavePolicy.ReadXMLForEntityMasters(strXML, entityT, mNew.Rows[l]);

                                    XmlDocument xmlDoc = new XmlDocument();
                                    // The XML must contain an entity_match_flag element with at
                                    // least one attribute; its first attribute's value becomes the
                                    // row's flag, and otherwise Item(0) or Attributes[0] fails.
                                    xmlDoc.LoadXml(strXML);

                                    int eMatchFlag = C.Int(xmlDoc.GetElementsByTagName("entity_match_flag").Item(0).Attributes[0].Value);
                                    mNew.DefaultView[l]["entity_match_flag"] = eMatchFlag;
                                }

                                DataRow dr = dt3.Rows[i];

                                // dtr keeps only the policy whose leave_unique_id matches this
                                // row's leave schedule id, and the first match's flag decides
                                // activeb.
                                DataTable dtr = mNew.DefaultView.ToTable();
                                dtr.DefaultView.RowFilter = "leave_unique_id =" + C.Int(dr[Constants.LeaveScheduleUniqueId]);

                                DataTable dt = dt4.DefaultView.ToTable();
                                // dt is narrowed to the current employee's entity data so the
                                // first visible row gives the appointment date.
                                dt.DefaultView.RowFilter = "[employee_unique_id]=" + C.Int(dr["employee_unique_id"]);

                                for (int j = 0; j < dt.DefaultView.RowFilter.Length; j++)
                                {
                                    dt.DefaultView.RowFilter = "[employee_unique_id]=" + C.Int(dr["employee_unique_id"]);

                                    // When the employee has no entity row, the appointment date
                                    // falls back to the current time.
                                    DateTime dtApp1 = DateTime.Now;
                                    if (dt.DefaultView.Count > 0)
                                    {
                                        dtApp1 = C.Date(dt.DefaultView[0]["date_of_appointment"]);
                                    }

                                    bool activeb = false;
                                    if (dtr.DefaultView.Count > 0)
                                    {
                                        activeb = C.Bool(dtr.DefaultView[0]["entity_match_flag"]);
                                    }

                                    DateTime empDate = C.Date(dr["empDate"]);
                                    DateTime empTo = C.Date(dr["empDateTo"]);
                                    double presentDays = 0.00;

                                    DateTime doa = C.Date(dr["date_of_joining_client"]);
                                    DateTime dor = C.Date(dr["date_of_leaving"]);

                                    // With a matched policy the cap comes from leaves_count;
                                    // otherwise it comes from the DefaultLeavesCount column.
                                    double halfdayCount = 0.00;
                                    if (activeb)
                                    {
                                        halfdayCount = C.Flt(dr["leaves_count"]);
                                    }
                                    else
                                    {
                                        halfdayCount = C.Flt(dr[Constants.DefaultLeavesCount]);
                                    }

                                    // Walks every calendar day from empDate to empDateTo
                                    // inclusive, counting only days inside the joining and leaving
                                    // dates. Each counted day adds 0.5 when the cap is below 1 and
                                    // 1 otherwise. For example, Jan 1 to Jan 5 with joining on Jan
                                    // 3 and a cap of 2 counts Jan 3 to 5, which is 3, and the cap
                                    // then cuts it to 2.
                                    while (empDate <= empTo)
                                    {
                                        if ((doa <= empDate) && (empDate <= dor))
                                        {
                                            // Since && binds tighter than ||, this reads (activeb
                                            // && empDate != dtApp1) || !activeb. Unmatched
                                            // policies count every day in range, while matched
                                            // ones skip the appointment date, compared as exact
                                            // DateTime values including time of day.
                                            if (activeb && empDate != dtApp1 || (!activeb))
                                            {
                                                if (halfdayCount < 1)
                                                {
                                                    presentDays = presentDays + 0.5;
                                                }
                                                else
                                                {
                                                    presentDays = presentDays + 1;
                                                }
                                            }
                                        }
                                        empDate = empDate.AddDays(1);
                                    }
                                    // The total can never exceed halfdayCount. With a cap of 0.5
                                    // and three counted half days, 1.5 drops to 0.5.
                                    if (halfdayCount < presentDays)
                                    {
                                        presentDays = halfdayCount;
                                    }
                                    // dt3's default view has no filter here, so DefaultView[i]
                                    // writes to the same row as Rows[i].
                                    dt3.DefaultView[i]["present_count"] = presentDays;
                                }
                            }
                        }

                        // Only the scored attendance table is returned; the policy and entity
                        // tables are discarded.
                        return dt3;
                    }
                    else
                    {

                        // Same batch as the Single branch, but it uses the all-year filter and the
                        // GetLeaveTypeForAllT query. The result set indexes and scoring below
                        // match the Single branch.
                        selectStr = Constants.SPCallingDetailedAttendance;
                        selectStr = selectStr + Constants.DetailedAttendanceDeclare;
                        selectStr = selectStr + Constants.DetailedAttendanceSetDates;

                        selectStr = selectStr + Constants.AttendanceDayTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearAll + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        selectStr = selectStr + Constants.AttendanceLeaveTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearAll + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        selectStr = selectStr + Constants.AttendanceHolidayTable + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyId + Users.CompanyID + Constants.FilterYearAll + C.Int(forSelect[Constants.YearNo]) + Constants.AndCompanyIdEnd + Users.CompanyID + Constants.FilterEntityMaster + C.Int(forSelect["ServiceMasterUniniqueid"]) + Constants.fiterSUniqueIdForLeavePolicy + Users.CompanyID;

                        selectStr = selectStr + Constants.GetLeaveTypeForAllT + (C.Str(forSelect[Constants.SelectGroup]) != string.Empty ? C.StrDBSafe(forSelect[Constants.SelectGroup]) : Constants.DefaultFilterValue) + Constants.FilterEntityUniqueId + (C.Str(forSelect[Constants.UniqueId]) != string.Empty ? C.StrDBSafe(forSelect[Constants.UniqueId]) : Constants.DefaultFilterValue) + Constants.FilterCompany + Users.CompanyID + Constants.GetLeaveTypeForAllTEnd;

                        selectStr = selectStr + Constants.SPPolicyDetail + Users.CompanyID;

                        selectStr = selectStr + Constants.SPPolicyDetailPolicyEffectOnEntity + Users.CompanyID;

                        selectStr = selectStr + Constants.GetEntityDATAForSpecific + Users.CompanyID + Constants.FilterEntity + (C.Str(forSelect[Constants.UniqueId]) != string.Empty ? C.StrDBSafe(forSelect[Constants.UniqueId]) : Constants.DefaultFilterValue) + Constants.GetEntityDATAForSpecificEnd;

                        ds = objDaml.ExecuteDataSet(selectStr, out errmesg);
                        dt1 = ds.Tables[1];
                        dt2 = ds.Tables[2];
                        dt3 = ds.Tables[0];
                        dt4 = ds.Tables[3];

                        if (dt3.Rows.Count > 0)
                        {
                            // The column is added only for a non-empty table, just as in the
                            // Single branch.
                            new_dayP = new DataColumn("present_count", typeof(float));
                            dt3.Columns.Add(new_dayP);
                            for (i = 0; i < dt3.Rows.Count; i++)
                            {
                                UtilityRights.CheckApplicability(dt1, dt2, "ResolveLeave", dt3.Rows[i]);
                                dt1.DefaultView.RowFilter = "default_new_leave_account = 1";

                                EntityConditionForLeavePolicy.AddEntityConditionColumnsToPolicyDT(dt1);
                                DataTable mNew = dt1.DefaultView.ToTable();

                                DataColumn new_dayFlag = new DataColumn("entity_match_flag", typeof(int));
                                mNew.Columns.Add(new_dayFlag);


                                for (int l = 0; l < mNew.DefaultView.Count; l++)
                                {
                                    DataTable entityT = EntityConditionForLeavePolicy.GetEntityTable(Users.CompanyID);


                                    string strXML = C.Str(mNew.Rows[l][Constants.EntityConditionXml]);

                                    EntityConditionForLeavePolicy.ReadXMLForEntityMasters(strXML, entityT, mNew.Rows[l]);

                                    XmlDocument xmlDoc = new XmlDocument();
                                    xmlDoc.LoadXml(strXML);

                                    int eMatchFlag = C.Int(xmlDoc.GetElementsByTagName("entity_match_flag").Item(0).Attributes[0].Value);
                                    mNew.DefaultView[l]["entity_match_flag"] = eMatchFlag;
                                }
                                DataRow dr = dt3.Rows[i];

                                DataTable dtr = mNew.DefaultView.ToTable();
                                // The leave schedule id picks which policy's entity_match_flag
                                // decides activeb for this row.
                                dtr.DefaultView.RowFilter = "leave_unique_id =" + C.Int(dr[Constants.LeaveScheduleUniqueId]);

                                DataTable dt = dt4.DefaultView.ToTable();
                                dt.DefaultView.RowFilter = "[employee_unique_id]=" + C.Int(dr["employee_unique_id"]);

                                for (int j = 0; j < dt.DefaultView.RowFilter.Length; j++)
                                {
                                    dt.DefaultView.RowFilter = "[employee_unique_id]=" + C.Int(dr["employee_unique_id"]);

                                    DateTime dtApp1 = DateTime.Now;
                                    if (dt.DefaultView.Count > 0)
                                    {
                                        dtApp1 = C.Date(dt.DefaultView[0]["date_of_appointment"]);
                                    }

                                    bool activeb = false;
                                    if (dtr.DefaultView.Count > 0)
                                    {
                                        activeb = C.Bool(dtr.DefaultView[0]["entity_match_flag"]);
                                    }

                                    DateTime empDate = C.Date(dr["empDate"]);
                                    DateTime empTo = C.Date(dr["empDateTo"]);
                                    double presentDays = 0.00;

                                    DateTime doa = C.Date(dr["date_of_joining_client"]);
                                    DateTime dor = C.Date(dr["date_of_leaving"]);

                                    double halfdayCount = 0.00;
                                    if (activeb)
                                    {
                                        halfdayCount = C.Flt(dr["leaves_count"]);
                                    }
                                    else
                                    {
                                        halfdayCount = C.Flt(dr[Constants.DefaultLeavesCount]);
                                    }

                                    // Same inclusive day walk, half-day rule and cap as the Single
                                    // branch.
                                    while (empDate <= empTo)
                                    {
                                        if ((doa <= empDate) && (empDate <= dor))
                                        {
                                            if (activeb && empDate != dtApp1 || (!activeb))
                                            {
                                                if (halfdayCount < 1)
                                                {
                                                    presentDays = presentDays + 0.5;
                                                }
                                                else
                                                {
                                                    presentDays = presentDays + 1;
                                                }
                                            }
                                        }
                                        empDate = empDate.AddDays(1);
                                    }
                                    if (halfdayCount < presentDays)
                                    {
                                        presentDays = halfdayCount;
                                    }
                                    dt3.DefaultView[i]["present_count"] = presentDays;
                                }
                            }

                        }
                        return dt3;
                    }
                }
                // Runs whichever plain query was chosen above.
                return objDaml.ExecuteDataTable(selectStr, out errmesg);
            }
             return null;
        }       

        #endregion

        #region SELECT DATASET
        /// <summary>
        /// For CheckBeforeReversal, calls SPCheckBeforeReversal with the year number and the
        /// company id as a quoted string. Returns null for a non-dictionary argument.
        /// </summary>
        DataSet IDao.SelectDataSet(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            if(objectType is HybridDictionary){
                HybridDictionary forSelect=objectType as HybridDictionary;
                string selectStr=string.Empty;
                if(C.Str(forSelect[Constants.QueryString])==Constants.CheckBeforeReversal ){
                    selectStr=selectStr+Constants.SPCheckBeforeReversal+C.Int(forSelect[Constants.YearNo])+",'"+Users.CompanyID +"'";
                }
                return objDaml.ExecuteDataSet(selectStr,out errmesg);
            }
            return null;
        }
        #endregion
        
        #region INSERT DATA
        /// <summary>
        /// Builds one batch from the SaveInformation table. Each row adds a DeleteYearCreationEntry
        /// statement keyed on company, employee, year, both dates and leave schedule id, then an
        /// insert of the same values plus user, present_count and schedule id. The whole batch goes
        /// to the database in a single UpdateDB call.
        /// </summary>
        int IDao.InsertData(object objectType, out string errmesg)
        {
            errmesg = string.Empty;
            string insertStr = string.Empty;
            if (objectType is HybridDictionary)
            {
                HybridDictionary forInsert = objectType as HybridDictionary;
                if (C.Str(forInsert[Constants.QueryString]) == Constants.InsertData)
                {
                    if (C.Str(forInsert[Constants.MonthFilter]) == "Single")
                    {
                        // SaveInformation must hold a DataTable; a missing entry gives null and
                        // fails at Rows.
                        DataTable dt4 = (DataTable)forInsert[Constants.SaveInformation];
                        if (dt4.Rows.Count > 0)
                        {
                            insertStr = "";
                            for (int i = 0; i < dt4.Rows.Count; i++)
                            {
                                DataRow dr = dt4.Rows[i];

                                // The delete comes before the insert in each row's text, so rows
                                // with the same key values are removed before the new row is
                                // written.
                                insertStr = insertStr + Constants.DeleteYearCreationEntry + Users.CompanyID +
                                    Constants.AndEmployeeUniqueId + Conversion.C.Int(dr["employee_unique_id"]) +
                                    Constants.AndYearNo + Conversion.C.Int(forInsert[Constants.YearNo]) +
                                    Constants.AndDetailOutTime + Conversion.C.Date(dr["empDateTo"]) +
                                    Constants.AndDetailInTime + Conversion.C.Date(dr["empDate"]) +
                                    Constants.AndLeaveUniqueId + Conversion.C.Str(dr[Constants.LeaveScheduleUniqueId]) +
                                    Constants.InsertYearCreationSingle + Users.CompanyID +
                                    "," + Conversion.C.Int(dr["employee_unique_id"]) +
                                    "," + Conversion.C.Int(forInsert[Constants.YearNo]) +
                                    Constants.InsertLeaveSeparator + Conversion.C.Str(dr[Constants.LeaveScheduleUniqueId]) +
                                    Constants.InsertUserSeparator + forInsert[Constants.UserId] +
                                    Constants.ValueSeparator + Conversion.C.Date(dr["empDateTo"]) +
                                    Constants.DateSeparator + Conversion.C.Date(dr["empDate"]) +
                                    Constants.PresentCountSingle + Conversion.C.Flt(dr["present_count"]) +
                                    Constants.ScheduleSeparator + Conversion.C.Int(dr["schedule_unique_id"]) +
                                    Constants.InsertYearCreationEnd;
                            }
                        }

                        return objDaml.UpdateDB(insertStr, out errmesg);
                    }
                    else
                    {
                        // Differs from the Single branch only in using InsertYearCreationAll and
                        // PresentCountAll, and in reading the schedule id through
                        // Constants.ScheduleUniqueId instead of the literal column name.
                        DataTable dt4 = (DataTable)forInsert[Constants.SaveInformation];
                        if (dt4.Rows.Count > 0)
                        {
                            insertStr = "";
                            for (int i = 0; i < dt4.Rows.Count; i++)
                            {
                                DataRow dr = dt4.Rows[i];
                                insertStr = insertStr + Constants.DeleteYearCreationEntry + Users.CompanyID +
                                    Constants.AndEmployeeUniqueId + Conversion.C.Int(dr["employee_unique_id"]) +
                                    Constants.AndYearNo + Conversion.C.Int(forInsert[Constants.YearNo]) +
                                    Constants.AndDetailOutTime + Conversion.C.Date(dr["empDateTo"]) +
                                    Constants.AndDetailInTime + Conversion.C.Date(dr["empDate"]) +
                                    Constants.AndLeaveUniqueId + Conversion.C.Str(dr[Constants.LeaveScheduleUniqueId]) +
                                    Constants.InsertYearCreationAll + Users.CompanyID +
                                    "," + Conversion.C.Int(dr["employee_unique_id"]) +
                                    "," + Conversion.C.Int(forInsert[Constants.YearNo]) +
                                    Constants.InsertLeaveSeparator + Conversion.C.Str(dr[Constants.LeaveScheduleUniqueId]) +
                                    Constants.InsertUserSeparator + forInsert[Constants.UserId] +
                                    Constants.ValueSeparator + Conversion.C.Date(dr["empDateTo"]) +
                                    Constants.DateSeparator + Conversion.C.Date(dr["empDate"]) +
                                    Constants.PresentCountAll + Conversion.C.Flt(dr["present_count"]) +
                                    Constants.ScheduleSeparator + Conversion.C.Int(dr[Constants.ScheduleUniqueId]) +
                                    Constants.InsertYearCreationEnd;
                            }
                        }
                        return objDaml.UpdateDB(insertStr, out errmesg);
                    }
                }
                
               
            }
            // Returns 0 when the argument is not a HybridDictionary or QueryString is not
            // InsertData.
            return 0;
        }
        #endregion
 
    }
}
