/*
 * Flattens a table of per-employee, per-leave-code rows into rows of the typed DSReports dataset
 * for a leave report. InsertDatatable first asks Dicretet for the distinct employee_pid values
 * joined by '|'. For each id it filters the source table down to that employee, then copies ten
 * balance columns for each code LV1 to LV8 into one dtLeaveSheetDetails row, plus a single
 * Enjoyed_During figure for each of ABS, LWP, WEO and PHY. DisplayCodeDatatable separately builds
 * one dtLeaveSheetDisplayCode row holding the Display_Code text per code. Both work through the
 * source table's DefaultView, so they change its RowFilter, and InsertDatatable also its Sort, and
 * leave them changed on return.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.SessionState;


namespace EasyPay.Dataset
{
    /// <summary>
    /// Holds only static helpers. The input must have an spm_code column, an employee_pid column
    /// and the value columns read below, or the filter expressions and column lookups throw.
    /// </summary>
    public class LeaveSheet
    {
        /// <summary>
        /// Sets nothing up; the other members are all static, so callers need no instance.
        /// </summary>
        public LeaveSheet()
        {
        }

        /// <summary>
        /// Appends one dtLeaveSheetDetails row to ds for each distinct employee_pid in dt and
        /// returns nothing, so the result lives only in ds. Each leave code is looked up by
        /// filtering a per-employee copy of the rows, and a code the employee lacks yields zeros in
        /// all of its columns, so every added row has every column assigned. An empty dt adds
        /// nothing.
        /// </summary>
        public static void InsertDatatable(DSReports ds, DataTable dt)
        {
            // data is the same object as dt, not a copy, so the Sort and RowFilter changes below
            // are visible to the caller afterwards.
            DataTable data = dt;
            // Besides skipping empty input, this guard keeps Dicretet from running on a table with
            // no rows, where its CopyTo at index -1 would throw.
            if (data.Rows.Count > 0)
            {
                //distinct employee ids
                string a = Dicretet(data, "employee_pid", '|');
                if (a.Length > 0)
                {
                    // Example: ids 7, 3, 7 come back from Dicretet as "3|7", so arraya is
                    // {"3","7"}; each id appears once, giving one detail row per employee.
                    string[] arraya = a.Split('|');

                    // The sort orders the rows that ToTable copies out for each employee; the
                    // RowFilter set in the loop applies on top of it.
                    data.DefaultView.Sort = "employee_pid";

                    // After the last pass, data.DefaultView stays filtered to the last id and
                    // sorted by employee_pid, so code that later reads dt.DefaultView sees only
                    // that employee unless it resets RowFilter.
                    for (int ai = 0; ai < arraya.Length; ai++)
                    {
                         
                        // The id text is spliced into the expression without quotes, for example
                        // employee_pid=3, and is compared against the column's values.
                        data.DefaultView.RowFilter = "employee_pid=" + arraya[ai];
                        // ToTable snapshots the filtered rows into a new table, so the per-code
                        // filters below act on dtemp's own view and leave data's employee filter
                        // untouched.
                        DataTable dtemp = data.DefaultView.ToTable();

                        // Skips the id when the filter matched nothing, so no all-zero row is
                        // added for it.
                        if (dtemp.Rows.Count > 0)
                        {
                            // The new row is detached and carries the table's schema; it joins
                            // dtLeaveSheetDetails only at the Rows.Add call at the end of this
                            // block.
                            DSReports.dtLeaveSheetDetailsRow dr = ds.dtLeaveSheetDetails.NewdtLeaveSheetDetailsRow();

                            // Every row of dtemp has this id, so reading it from the first row is
                            // enough.
                            dr.employee_pid = ValueConverter.Int(dtemp.Rows[0]["employee_pid"]);
                            // All codes reuse dtemp's single DefaultView. Setting RowFilter
                            // replaces the previous code's filter rather than narrowing it, so the
                            // steps stay independent of one another.
                            dtemp.DefaultView.RowFilter = "spm_code='LV1'";
                            DataTable dt1 = dtemp.DefaultView.ToTable();
                            if (dt1.Rows.Count > 0)
                            {
                                // Only the first row with this code is read; if the employee has
                                // several LV1 rows, the later ones are ignored. The ten source
                                // columns map in order to OPBL, YRCR, then MNCR, ENJD, LADJ and
                                // LENC, each for Before and During.
                                dr.OPBL_LV1 = ValueConverter.Dbl(dt1.Rows[0]["opening_balance"]);
                                dr.YRCR_LV1 = ValueConverter.Dbl(dt1.Rows[0]["leave_credited"]);    
                                dr.MNCR_LV1_Before = ValueConverter.Dbl(dt1.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV1_Before = ValueConverter.Dbl(dt1.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV1_Before = ValueConverter.Dbl(dt1.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV1_Before = ValueConverter.Dbl(dt1.Rows[0]["Encashed_Before"]);                          
                                dr.MNCR_LV1_During = ValueConverter.Dbl(dt1.Rows[0]["Credit_During"]);
                                dr.ENJD_LV1_During = ValueConverter.Dbl(dt1.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV1_During = ValueConverter.Dbl(dt1.Rows[0]["Adjust_During"]);
                                dr.LENC_LV1_During = ValueConverter.Dbl(dt1.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                // Explicit zeros for a code the employee lacks keep every numeric
                                // column assigned instead of left at the new row's default.
                                dr.OPBL_LV1 = 0;
                                dr.YRCR_LV1 = 0;
                                dr.MNCR_LV1_Before = 0;
                                dr.ENJD_LV1_Before = 0;
                                dr.LADJ_LV1_Before = 0;
                                dr.LENC_LV1_Before = 0;
                                dr.MNCR_LV1_During = 0;
                                dr.ENJD_LV1_During = 0;
                                dr.LADJ_LV1_During = 0;
                                dr.LENC_LV1_During = 0;
                            }
                            // Same ten-column copy as LV1, repeated for LV2; the blocks for LV3 to
                            // LV8 follow the same pattern and the same zero fallback.
                            dtemp.DefaultView.RowFilter = "spm_code='LV2'";
                            DataTable dt2 = dtemp.DefaultView.ToTable();
                            if (dt2.Rows.Count > 0)
                            {
                                dr.OPBL_LV2 = ValueConverter.Dbl(dt2.Rows[0]["opening_balance"]);
                                dr.YRCR_LV2 = ValueConverter.Dbl(dt2.Rows[0]["leave_credited"]);
                                dr.MNCR_LV2_Before = ValueConverter.Dbl(dt2.Rows[0]["Credit_Before"]);                                
                                dr.ENJD_LV2_Before = ValueConverter.Dbl(dt2.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV2_Before = ValueConverter.Dbl(dt2.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV2_Before = ValueConverter.Dbl(dt2.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV2_During = ValueConverter.Dbl(dt2.Rows[0]["Credit_During"]);
                                dr.ENJD_LV2_During = ValueConverter.Dbl(dt2.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV2_During = ValueConverter.Dbl(dt2.Rows[0]["Adjust_During"]);
                                dr.LENC_LV2_During = ValueConverter.Dbl(dt2.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV2 = 0;
                                dr.YRCR_LV2 = 0;
                                dr.MNCR_LV2_Before = 0;
                                dr.ENJD_LV2_Before = 0;
                                dr.LADJ_LV2_Before = 0;
                                dr.LENC_LV2_Before = 0;
                                dr.MNCR_LV2_During = 0;
                                dr.ENJD_LV2_During = 0;
                                dr.LADJ_LV2_During = 0;
                                dr.LENC_LV2_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV3'";
                            DataTable dt3 = dtemp.DefaultView.ToTable();
                            if (dt3.Rows.Count > 0)
                            {
                                dr.OPBL_LV3 = ValueConverter.Dbl(dt3.Rows[0]["opening_balance"]);
                                dr.YRCR_LV3 = ValueConverter.Dbl(dt3.Rows[0]["leave_credited"]);
                                dr.MNCR_LV3_Before = ValueConverter.Dbl(dt3.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV3_Before = ValueConverter.Dbl(dt3.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV3_Before = ValueConverter.Dbl(dt3.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV3_Before = ValueConverter.Dbl(dt3.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV3_During = ValueConverter.Dbl(dt3.Rows[0]["Credit_During"]);
                                dr.ENJD_LV3_During = ValueConverter.Dbl(dt3.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV3_During = ValueConverter.Dbl(dt3.Rows[0]["Adjust_During"]);
                                dr.LENC_LV3_During = ValueConverter.Dbl(dt3.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV3 = 0;
                                dr.YRCR_LV3 = 0;
                                dr.MNCR_LV3_Before = 0;
                                dr.ENJD_LV3_Before = 0;
                                dr.LADJ_LV3_Before = 0;
                                dr.LENC_LV3_Before = 0;
                                dr.MNCR_LV3_During = 0;
                                dr.ENJD_LV3_During = 0;
                                dr.LADJ_LV3_During = 0;
                                dr.LENC_LV3_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV4'";
                            DataTable dt4 = dtemp.DefaultView.ToTable();
                            if (dt4.Rows.Count > 0)
                            {
                                dr.OPBL_LV4 = ValueConverter.Dbl(dt4.Rows[0]["opening_balance"]);
                                // Reads the same ten source columns as the other codes; only the
                                // destination suffix changes.
                                dr.YRCR_LV4= ValueConverter.Dbl(dt4.Rows[0]["leave_credited"]);
                                dr.MNCR_LV4_Before = ValueConverter.Dbl(dt4.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV4_Before = ValueConverter.Dbl(dt4.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV4_Before = ValueConverter.Dbl(dt4.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV4_Before = ValueConverter.Dbl(dt4.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV4_During = ValueConverter.Dbl(dt4.Rows[0]["Credit_During"]);
                                dr.ENJD_LV4_During = ValueConverter.Dbl(dt4.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV4_During = ValueConverter.Dbl(dt4.Rows[0]["Adjust_During"]);
                                dr.LENC_LV4_During = ValueConverter.Dbl(dt4.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV4 = 0;
                                dr.YRCR_LV4 = 0;
                                dr.MNCR_LV4_Before = 0;
                                dr.ENJD_LV4_Before = 0;
                                dr.LADJ_LV4_Before = 0;
                                dr.LENC_LV4_Before = 0;
                                dr.MNCR_LV4_During = 0;
                                dr.ENJD_LV4_During = 0;
                                dr.LADJ_LV4_During = 0;
                                dr.LENC_LV4_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV5'";
                            DataTable dt5 = dtemp.DefaultView.ToTable();
                            if (dt5.Rows.Count > 0)
                            {
                                dr.OPBL_LV5 = ValueConverter.Dbl(dt5.Rows[0]["opening_balance"]);
                                dr.YRCR_LV5 = ValueConverter.Dbl(dt5.Rows[0]["leave_credited"]);
                                dr.MNCR_LV5_Before = ValueConverter.Dbl(dt5.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV5_Before = ValueConverter.Dbl(dt5.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV5_Before = ValueConverter.Dbl(dt5.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV5_Before = ValueConverter.Dbl(dt5.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV5_During = ValueConverter.Dbl(dt5.Rows[0]["Credit_During"]);
                                dr.ENJD_LV5_During = ValueConverter.Dbl(dt5.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV5_During = ValueConverter.Dbl(dt5.Rows[0]["Adjust_During"]);
                                dr.LENC_LV5_During = ValueConverter.Dbl(dt5.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV5 = 0;
                                dr.YRCR_LV5 = 0;
                                dr.MNCR_LV5_Before = 0;
                                dr.ENJD_LV5_Before = 0;
                                dr.LADJ_LV5_Before = 0;
                                dr.LENC_LV5_Before = 0;
                                dr.MNCR_LV5_During = 0;
                                dr.ENJD_LV5_During = 0;
                                dr.LADJ_LV5_During = 0;
                                dr.LENC_LV5_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV6'";
                            DataTable dt6 = dtemp.DefaultView.ToTable();
                            if (dt6.Rows.Count > 0)
                            {
                                dr.OPBL_LV6 = ValueConverter.Dbl(dt6.Rows[0]["opening_balance"]);
                                dr.YRCR_LV6 = ValueConverter.Dbl(dt6.Rows[0]["leave_credited"]);
                                dr.MNCR_LV6_Before = ValueConverter.Dbl(dt6.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV6_Before = ValueConverter.Dbl(dt6.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV6_Before = ValueConverter.Dbl(dt6.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV6_Before = ValueConverter.Dbl(dt6.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV6_During = ValueConverter.Dbl(dt6.Rows[0]["Credit_During"]);
                                dr.ENJD_LV6_During = ValueConverter.Dbl(dt6.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV6_During = ValueConverter.Dbl(dt6.Rows[0]["Adjust_During"]);
                                dr.LENC_LV6_During = ValueConverter.Dbl(dt6.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV6 = 0;
                                dr.YRCR_LV6 = 0;
                                dr.MNCR_LV6_Before = 0;
                                dr.ENJD_LV6_Before = 0;
                                dr.LADJ_LV6_Before = 0;
                                dr.LENC_LV6_Before = 0;
                                dr.MNCR_LV6_During = 0;
                                dr.ENJD_LV6_During = 0;
                                dr.LADJ_LV6_During = 0;
                                dr.LENC_LV6_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV7'";
                            DataTable dt7 = dtemp.DefaultView.ToTable();
                            if (dt7.Rows.Count > 0)
                            {
                                dr.OPBL_LV7 = ValueConverter.Dbl(dt7.Rows[0]["opening_balance"]);
                                dr.YRCR_LV7 = ValueConverter.Dbl(dt7.Rows[0]["leave_credited"]);
                                dr.MNCR_LV7_Before = ValueConverter.Dbl(dt7.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV7_Before = ValueConverter.Dbl(dt7.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV7_Before = ValueConverter.Dbl(dt7.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV7_Before = ValueConverter.Dbl(dt7.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV7_During = ValueConverter.Dbl(dt7.Rows[0]["Credit_During"]);
                                dr.ENJD_LV7_During = ValueConverter.Dbl(dt7.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV7_During = ValueConverter.Dbl(dt7.Rows[0]["Adjust_During"]);
                                dr.LENC_LV7_During = ValueConverter.Dbl(dt7.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV7 = 0;
                                dr.YRCR_LV7 = 0;
                                dr.MNCR_LV7_Before = 0;
                                dr.ENJD_LV7_Before = 0;
                                dr.LADJ_LV7_Before = 0;
                                dr.LENC_LV7_Before = 0;
                                dr.MNCR_LV7_During = 0;
                                dr.ENJD_LV7_During = 0;
                                dr.LADJ_LV7_During = 0;
                                dr.LENC_LV7_During = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LV8'";
                            DataTable dt8 = dtemp.DefaultView.ToTable();
                            if (dt8.Rows.Count > 0)
                            {
                                dr.OPBL_LV8 = ValueConverter.Dbl(dt8.Rows[0]["opening_balance"]);
                                dr.YRCR_LV8 = ValueConverter.Dbl(dt8.Rows[0]["leave_credited"]);
                                dr.MNCR_LV8_Before = ValueConverter.Dbl(dt8.Rows[0]["Credit_Before"]);
                                dr.ENJD_LV8_Before = ValueConverter.Dbl(dt8.Rows[0]["Enjoyed_Before"]);
                                dr.LADJ_LV8_Before = ValueConverter.Dbl(dt8.Rows[0]["Adjust_Before"]);
                                dr.LENC_LV8_Before = ValueConverter.Dbl(dt8.Rows[0]["Encashed_Before"]);
                                dr.MNCR_LV8_During = ValueConverter.Dbl(dt8.Rows[0]["Credit_During"]);
                                dr.ENJD_LV8_During = ValueConverter.Dbl(dt8.Rows[0]["Enjoyed_During"]);
                                dr.LADJ_LV8_During = ValueConverter.Dbl(dt8.Rows[0]["Adjust_During"]);
                                dr.LENC_LV8_During = ValueConverter.Dbl(dt8.Rows[0]["Encashed_During"]);
                            }
                            else
                            {
                                dr.OPBL_LV8 = 0;
                                dr.YRCR_LV8 = 0;
                                dr.MNCR_LV8_Before = 0;
                                dr.ENJD_LV8_Before = 0;
                                dr.LADJ_LV8_Before = 0;
                                dr.LENC_LV8_Before = 0;
                                dr.MNCR_LV8_During = 0;
                                dr.ENJD_LV8_During = 0;
                                dr.LADJ_LV8_During = 0;
                                dr.LENC_LV8_During = 0;
                            }

                            // The four codes from here on fill a single column each, taken from
                            // Enjoyed_During only; their opening, credit, adjust and encash
                            // columns are never read.
                            dtemp.DefaultView.RowFilter = "spm_code='ABS'";
                            DataTable dt15 = dtemp.DefaultView.ToTable();
                            if (dt15.Rows.Count > 0)
                            {
                                dr.ABS = ValueConverter.Dbl(dt15.Rows[0]["Enjoyed_During"]);
                            }
                            else
                            {
                                // Zero when the employee has no ABS row, matching the fallback
                                // used for the leave codes.
                                dr.ABS = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='LWP'";
                            DataTable dt16 = dtemp.DefaultView.ToTable();
                            if (dt16.Rows.Count > 0)
                            {
                                // LWP likewise takes Enjoyed_During from its first matching row,
                                // or 0 below.
                                dr.LWP  = ValueConverter.Dbl(dt16.Rows[0]["Enjoyed_During"]);
                            }
                            else
                            {
                                dr.LWP = 0;
                            }
                            
                            dtemp.DefaultView.RowFilter = "spm_code='WEO'";
                            DataTable dt17 = dtemp.DefaultView.ToTable();
                            if (dt17.Rows.Count > 0)
                            {
                                // WEO is filled here, although DisplayCodeDatatable sets no
                                // display text for it.
                                dr.WEO = ValueConverter.Dbl(dt17.Rows[0]["Enjoyed_During"]);
                            }
                            else
                            {
                                dr.WEO = 0;
                            }

                            dtemp.DefaultView.RowFilter = "spm_code='PHY'";
                            DataTable dt18 = dtemp.DefaultView.ToTable();
                            if (dt18.Rows.Count > 0)
                            {
                                // PHY follows the same rule: first PHY row's Enjoyed_During, else
                                // 0.
                                dr.PHY = ValueConverter.Dbl(dt18.Rows[0]["Enjoyed_During"]);
                            }
                            else
                            {
                                dr.PHY = 0;
                            }

                            // Adding the row only after every column is set means an exception
                            // above leaves no half-filled row for this employee, though rows
                            // already added for earlier ids stay in the table.
                            ds.dtLeaveSheetDetails.Rows.Add(dr);

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Builds a single dtLeaveSheetDisplayCode row for the whole table, not one per employee,
        /// holding the Display_Code text for LV1 to LV8, ABS and LWP. For each code it takes the
        /// first row in dt with that spm_code, whichever employee that row belongs to. No row is
        /// added when dt is empty.
        /// </summary>
        public static void DisplayCodeDatatable(DSReports ds, DataTable dt)
        {
            DataTable data = dt;
            if (data.Rows.Count > 0)
            {
                DSReports.dtLeaveSheetDisplayCodeRow dr = ds.dtLeaveSheetDisplayCode.NewdtLeaveSheetDisplayCodeRow();

                // This filters dt's own DefaultView, so the caller's view changes; when the method
                // ends, it is left filtered to spm_code='LWP'.
                data.DefaultView.RowFilter = "spm_code='LV1'";
                DataTable dt1 = data.DefaultView.ToTable();
                if (dt1.Rows.Count > 0)
                {
                    // There is no else branch here, unlike InsertDatatable: a code absent from dt
                    // leaves its display column unassigned in the new row.
                    dr.Display_LV1  = ValueConverter.Str(dt1.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV2'";
                DataTable dt2 = data.DefaultView.ToTable();
                if (dt2.Rows.Count > 0)
                {
                    dr.Display_LV2 = ValueConverter.Str(dt2.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV3'";
                DataTable dt3 = data.DefaultView.ToTable();
                if (dt3.Rows.Count > 0)
                {
                    dr.Display_LV3 = ValueConverter.Str(dt3.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV4'";
                DataTable dt4 = data.DefaultView.ToTable();
                if (dt4.Rows.Count > 0)
                {
                    dr.Display_LV4 = ValueConverter.Str(dt4.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV5'";
                DataTable dt5 = data.DefaultView.ToTable();
                if (dt5.Rows.Count > 0)
                {
                    dr.Display_LV5 = ValueConverter.Str(dt5.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV6'";
                DataTable dt6 = data.DefaultView.ToTable();
                if (dt6.Rows.Count > 0)
                {
                    dr.Display_LV6 = ValueConverter.Str(dt6.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LV7'";
                DataTable dt7 = data.DefaultView.ToTable();
                if (dt7.Rows.Count > 0)
                {
                    dr.Display_LV7 = ValueConverter.Str(dt7.Rows[0]["Display_Code"]);
                }


                // LV8 is the last leave code given a display column, matching the eight leave
                // codes InsertDatatable fills.
                data.DefaultView.RowFilter = "spm_code='LV8'";
                DataTable dt8 = data.DefaultView.ToTable();
                if (dt8.Rows.Count > 0)
                {
                    dr.Display_LV8 = ValueConverter.Str(dt8.Rows[0]["Display_Code"]);
                }

                // Only ABS and LWP get display columns among the single-value codes; WEO and PHY
                // are not read here.
                data.DefaultView.RowFilter = "spm_code='ABS'";
                DataTable dt9 = data.DefaultView.ToTable();
                if (dt9.Rows.Count > 0)
                {
                    dr.Display_ABS = ValueConverter.Str(dt9.Rows[0]["Display_Code"]);
                }

                data.DefaultView.RowFilter = "spm_code='LWP'";
                DataTable dt10 = data.DefaultView.ToTable();
                if (dt10.Rows.Count > 0)
                {
                    dr.Display_LWP = ValueConverter.Str(dt10.Rows[0]["Display_Code"]);
                }

                // The row is added even when no code matched, so each call on a non-empty dt adds
                // exactly one display row, and calling twice adds two.
                ds.dtLeaveSheetDisplayCode.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Returns the distinct text values of column col in the view's sort order, joined by
        /// delemiter with no trailing delimiter. Duplicates are found by comparing each value with
        /// the one before it, which works because the sort puts equal values next to each other. It
        /// needs at least one non-empty value; with nothing appended, the builder is empty and
        /// CopyTo at index -1 throws.
        /// </summary>
        static string Dicretet(DataTable dt, string col, char delemiter)
        {
            // declare the string builder 

            StringBuilder strNames = new StringBuilder();

            // sort the table so that the duplicates will occur next to each other. 

            DataView dv = new DataView(dt);

            // The sort follows the column's data type, so numeric ids order as 3, 7, 12 rather
            // than as text, while the duplicate test below compares ToString text.
            dv.Sort = col;

            // Create the Holder Variable for the current value 
            string employee_pid = String.Empty;

            // walk the sorted view. 
            for (int i = 0; i < dv.Count; i++)
            {
                // A DBNull cell becomes an empty string, which equals the holder's starting value,
                // so null ids that sort to the front are never appended.
                string strName = dv[i][col].ToString();
                if (employee_pid != strName) // check any duplicate... 
                {
                    // The holder now remembers this value, so any duplicates right after it are
                    // skipped.
                    employee_pid = dv[i][col].ToString();

                    // Add only the distinct values. 
                    strNames.Append(employee_pid + delemiter);

                }
            }

            // if the last char is the delimiter, remove it otherwise return the value. 
            char[] ch = new char[1];
            // Copies out the last character to test it. Each append ends with the delimiter, so
            // with ids 3 and 7 the builder holds "3|7|" and ch[0] is '|'.
            strNames.CopyTo(strNames.Length - 1, ch, 0, 1);
            if (ch[0] == delemiter && strNames.Length > 1)
            {
                // Drops the final delimiter, turning "3|7|" into "3|7"; because of the Length > 1
                // test, a builder holding nothing but the delimiter is returned unchanged.
                strNames = strNames.Remove(strNames.Length - 1, 1);
            }
            return strNames.ToString();
        }
    }

}
