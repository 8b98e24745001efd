/*
 * Helpers for payroll and TDS screens. DateInfo turns a month name into the first or last day of
 * that month inside the financial year held by AppManager, and measures gaps between dates.
 * FileSystem fills a list control with .rpt report files matched by a code in their names. The
 * grid readers copy rows of Telerik grids, or of a DataTable, into plain 2-D arrays for callers to
 * pass on. The classes share no state; each static method works from its arguments and, for dates
 * and report paths, from AppManager settings at the time of the call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Resources;
using Telerik.Web.UI;
using System.IO;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using Conversion;
namespace CALDABEX.Utils
{
    public class DateInfo
    {
        /// <summary>
        /// Returns the first day of the named month as a yyyy-MM-dd string. January to March use
        /// AppManager.EndYear and April to December use StartYear. So with StartYear S and EndYear
        /// E, "APRIL" gives S-04-01 and "MARCH" gives E-03-01. Names must match exactly in upper
        /// case; any other value, including null, falls to the last branch.
        /// </summary>
        public static string GetYearStart(string monthName)
        {
            if (monthName == "JANUARY") return AppManager.EndYear + "-01-01";
            else if (monthName == "FEBRUARY")
            {
                if (DateTime.IsLeapYear(AppManager.EndYear)) return AppManager.EndYear + "-02-01";
                else return AppManager.EndYear + "-02-01";
            }
            else if (monthName == "MARCH") return AppManager.EndYear + "-03-01";
            else if (monthName == "APRIL") return AppManager.StartYear + "-04-01";
            else if (monthName == "MAY") return AppManager.StartYear + "-05-01";
            else if (monthName == "JUNE") return AppManager.StartYear + "-06-01";
            else if (monthName == "JULY") return AppManager.StartYear + "-07-01";
            else if (monthName == "AUGUST") return AppManager.StartYear + "-08-01";
            else if (monthName == "SEPTEMBER") return AppManager.StartYear + "-09-01";
            else if (monthName == "OCTOBER") return AppManager.StartYear + "-10-01";
            else if (monthName == "NOVEMBER") return AppManager.StartYear + "-11-01";
            else if (monthName == "DECEMBER") return AppManager.StartYear + "-12-01";
            else return AppManager.EndYear + "-12-31";
        }
        /// <summary>
        /// Works like GetYearStart, with the same year split, but returns the month's last day.
        /// February checks whether EndYear is a leap year and gives E-02-29 or E-02-28. Unmatched
        /// names return EndYear-12-31.
        /// </summary>
        public static string GetYearEnd(string monthName)
        {
            if (monthName == "JANUARY") return AppManager.EndYear + "-01-31";
            else if (monthName == "FEBRUARY")
            {
                if (DateTime.IsLeapYear(AppManager.EndYear)) return AppManager.EndYear + "-02-29";
                else return AppManager.EndYear + "-02-28";
            }
            else if (monthName == "MARCH") return AppManager.EndYear + "-03-31";
            else if (monthName == "APRIL") return AppManager.StartYear + "-04-30";
            else if (monthName == "MAY") return AppManager.StartYear + "-05-31";
            else if (monthName == "JUNE") return AppManager.StartYear + "-06-30";
            else if (monthName == "JULY") return AppManager.StartYear + "-07-31";
            else if (monthName == "AUGUST") return AppManager.StartYear + "-08-31";
            else if (monthName == "SEPTEMBER") return AppManager.StartYear + "-09-30";
            else if (monthName == "OCTOBER") return AppManager.StartYear + "-10-31";
            else if (monthName == "NOVEMBER") return AppManager.StartYear + "-11-30";
            else if (monthName == "DECEMBER") return AppManager.StartYear + "-12-31";
            else return AppManager.EndYear + "-12-31";
        }
        /// <summary>
        /// Counts whole intervals from date1 to date2, and the result is negative when date2 is
        /// earlier. Year and Month compare calendar fields only and ignore the day. So the last day
        /// of December in year Y to the first of January in Y+1 counts 1 year and 1 month
        /// ((1-12)+12*1). The other cases truncate the TimeSpan totals toward zero.
        /// </summary>
        public static long DateDiff(DateInterval interval, DateTime date1, DateTime date2)
        {
            TimeSpan ts = date2 - date1;
            switch (interval)
            {
                case DateInterval.Year:
                    return date2.Year - date1.Year;
                case DateInterval.Month:
                    return (date2.Month - date1.Month) + (12 * (date2.Year - date1.Year));
                case DateInterval.Weekday:
                    // Weekday means whole weeks here: truncated days divided by 7 with integer
                    // division, so 13 days gives 1 and -13 gives -1.
                    return Truncate(ts.TotalDays) / 7;
                case DateInterval.Day:
                    return Truncate(ts.TotalDays);
                case DateInterval.Hour:
                    return Truncate(ts.TotalHours);
                case DateInterval.Minute:
                    return Truncate(ts.TotalMinutes);
                // Any other interval value is measured in seconds.
                default:
                    return Truncate(ts.TotalSeconds);
            }
        }
        /// <summary>
        /// Rounds toward zero so that partial units never count: 2.9 gives 2 and -2.9 gives -2.
        /// This keeps DateDiff symmetric in sign when the dates are swapped.
        /// </summary>
        private static long Truncate(double e)
        {
            if (e >= 0)
                return (long)Math.Floor(e);
            return (long)Math.Ceiling(e);
        }
    }
    public class FileSystem
    {
        /// <summary>
        /// Binds ctl to a table of report choices, with a display name as text and a file path as
        /// value. A file qualifies when the next rptCondition.Length characters after its first
        /// two, upper-cased, equal rptCondition. So rptCondition must be upper case to match
        /// anything. Files in the user's custom report folder are read before those in ~/Report.
        /// </summary>
        public static void LoadFiles(Control ctl, string rptCondition)
        {
            int cnt = rptCondition.Length;

            System.Data.DataTable dtSrc = new System.Data.DataTable();
            dtSrc.Columns.Add("DISPLAY_NAME", typeof(string));
            dtSrc.Columns.Add("VALUE_FIELD", typeof(string));
            // DISPLAY_NAME is the primary key so that Rows.Contains can detect a repeated display
            // name. Because the custom folder is scanned first, its file keeps that name and a
            // later standard file with the same name is dropped.
            dtSrc.PrimaryKey = new System.Data.DataColumn[] { dtSrc.Columns["DISPLAY_NAME"] };

            string fileName = string.Empty;
            System.Data.DataRow Row;

            string path = HttpRuntime.AppDomainAppPath;
            DirectoryInfo dirCustomRpt = new DirectoryInfo(path + @"100_Data\" + AppManager.FolderName + @"\201_Report\" + EasyPay.Users.ReportFolder);

            // The blank check stops the bare 201_Report folder from being listed when the user has
            // no ReportFolder, since the combined path would then point at it.
            if (dirCustomRpt.Exists && !EasyPay.Users.ReportFolder.IsBlank())
            {
                foreach (FileSystemInfo fileInfo in dirCustomRpt.GetFiles("*.rpt"))
                {
                    // Requiring more than cnt+2 characters keeps Substring(2, cnt) inside the
                    // name.
                    if (fileInfo.Name.Length > (cnt + 2))
                    {
                        fileName = string.Empty;
                        // Take rptCondition "SAL". "01SAL_Pay_Slip.rpt" yields "SAL" here.
                        // "01SAL.rpt" has no underscore, so the whole rest minus ".rpt" is
                        // compared, which is also "SAL". Names with an underscore compare only cnt
                        // characters, so "01SALARY_x.rpt" matches "SAL" too.
                        if (fileInfo.Name.Contains("_"))
                            fileName = fileInfo.Name.Substring(2, cnt).ToUpper();
                        else
                            fileName = fileInfo.Name.Substring(2).Replace(".rpt", string.Empty).ToUpper();

                        if (fileName == rptCondition)
                        {
                            fileName = string.Empty;
                            // The display name is everything after the first underscore, with
                            // ".rpt" removed and underscores turned into spaces, so
                            // "01SAL_Pay_Slip.rpt" shows as "Pay Slip". A name without an
                            // underscore shows as DEFAULT REPORT.
                            if (fileInfo.Name.Contains("_"))
                                fileName = fileInfo.Name.Substring(fileInfo.Name.IndexOf('_') + 1).Replace(".rpt", string.Empty).Replace('_', ' ');
                            else
                                fileName = "DEFAULT REPORT";

                            if (!dtSrc.Rows.Contains(fileName))
                            {
                                Row = dtSrc.NewRow();
                                Row["DISPLAY_NAME"] = fileName;
                                // Custom entries store ReportFolder in front of the file name,
                                // while entries from ~/Report below store the file name alone.
                                Row["VALUE_FIELD"] = EasyPay.Users.ReportFolder + @"\" + fileInfo.Name;
                                dtSrc.Rows.Add(Row);
                            }
                        }
                    }
                }
            }

            // Standard reports come from the application's Report folder and are filtered with the
            // same rules as the custom ones.
            DirectoryInfo di = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/Report"));

            foreach (FileSystemInfo fileInfo in di.GetFiles("*.rpt"))
            {
                if (fileInfo.Name.Length > (cnt + 2))
                {
                    fileName = string.Empty;
                    if (fileInfo.Name.Contains("_"))
                        fileName = fileInfo.Name.Substring(2, cnt).ToUpper();
                    else
                        fileName = fileInfo.Name.Substring(2).Replace(".rpt", string.Empty).ToUpper();

                    if (fileName == rptCondition)
                    {
                        fileName = string.Empty;
                        if (fileInfo.Name.Contains("_"))
                            fileName = fileInfo.Name.Substring(fileInfo.Name.IndexOf('_') + 1).Replace(".rpt", string.Empty).Replace('_', ' ');
                        else
                            fileName = "DEFAULT REPORT";

                        if (!dtSrc.Rows.Contains(fileName))
                        {
                            Row = dtSrc.NewRow();
                            Row["DISPLAY_NAME"] = fileName;
                            Row["VALUE_FIELD"] = fileInfo.Name;
                            dtSrc.Rows.Add(Row);
                        }
                    }
                }
            }


            // Only these three control types are bound; any other control is left unchanged and
            // the table is discarded.
            if (ctl is DropDownList)
            {
                ((DropDownList)ctl).DataSource = dtSrc;
                ((DropDownList)ctl).DataTextField = "DISPLAY_NAME";
                ((DropDownList)ctl).DataValueField = "VALUE_FIELD";
                ((DropDownList)ctl).DataBind();
            }
            else if (ctl is RadComboBox)
            {
                ((RadComboBox)ctl).DataSource = dtSrc;
                ((RadComboBox)ctl).DataTextField = "DISPLAY_NAME";
                ((RadComboBox)ctl).DataValueField = "VALUE_FIELD";
                ((RadComboBox)ctl).DataBind();
            }
            else if (ctl is CheckBoxList)
            {
                ((CheckBoxList)ctl).DataSource = dtSrc;
                ((CheckBoxList)ctl).DataTextField = "DISPLAY_NAME";
                ((CheckBoxList)ctl).DataValueField = "VALUE_FIELD";
                ((CheckBoxList)ctl).DataBind();
            }
        }
    }
    public class ProjectionGrid
    {
        /// <summary>
        /// Copies each grid row into an int[rows,3], with each value converted by Int(). Column 0
        /// is the row's data key named by the first ClientDataKeyNames entry, column 1 is the
        /// ProjectedMonth cell text and column 2 is the ProjectedAmt cell text. The key is looked
        /// up in DataKeyValues through the item's ItemIndex.
        /// </summary>
        public static int[,] Read(RadGrid grid)
        {
            int[,] ParamData = new int[grid.Items.Count, 3];
            int cnt = 0;
            foreach (GridDataItem grdItm in grid.Items)
            {
                ParamData[cnt, 0] = ((Hashtable)grid.MasterTableView.DataKeyValues[grdItm.ItemIndex])[grid.MasterTableView.ClientDataKeyNames[0]].Int();
                ParamData[cnt, 1] = ((GridEditableItem)grdItm)["ProjectedMonth"].Text.Int();
                ParamData[cnt, 2] = ((GridEditableItem)grdItm)["ProjectedAmt"].Text.Int();

                cnt++;
            }
            return ParamData;
        }
        /// <summary>
        /// Uses the same layout as the grid overload but reads from a DataTable, with SECTION_ID in
        /// column 0, so callers get one array shape from either source.
        /// </summary>
        public static int[,] Read(System.Data.DataTable dt)
        {
            int[,] ParamData = new int[dt.Rows.Count, 3];
            int cnt = 0;
            for (cnt = 0; cnt < dt.Rows.Count; cnt++)
            {
                ParamData[cnt, 0] = dt.Rows[cnt]["SECTION_ID"].Int();
                ParamData[cnt, 1] = dt.Rows[cnt]["ProjectedMonth"].Int();
                ParamData[cnt, 2] = dt.Rows[cnt]["ProjectedAmt"].Int();
            }
            return ParamData;
        }

    }
    public class TDSHeadInformationGrid
    {
        /// <summary>
        /// Reads edited TDS head rows into a string[rows,9] by finding each template control in its
        /// cell. The columns are: 0 data key, 1 heading text, 2 cumulative, 3 total amount, 4
        /// already deducted, 5 resident, 6 non-resident, 7 full month, 8 house rent. Checkbox
        /// states go through Int() and then ToString(). Each cell must hold the named control,
        /// because the FindControl results are cast and used directly.
        /// </summary>
        public static string[,] Read(RadGrid grid)
        {
            string[,] ParamData = new string[grid.Items.Count, 9];
            int cntRow = 0;
            foreach (GridDataItem grdItm in grid.Items)
            {
                ParamData[cntRow, 0] = ((Hashtable)grid.MasterTableView.DataKeyValues[grdItm.ItemIndex])[grid.MasterTableView.ClientDataKeyNames[0]].Str();

                RadTextBox txtHead = (RadTextBox)((GridEditableItem)grdItm)["TDS_HEAD_DESCRIPTION"].FindControl("txtBoxHeadingEdit");
                ParamData[cntRow, 1] = txtHead.Text.Str();

                CheckBox chkBox;

                chkBox = (CheckBox)((GridEditableItem)grdItm)["TDS_HEAD_CUMULATIVE_YN"].FindControl("chkCumulativeEdit");
                ParamData[cntRow, 2] = chkBox.Checked.Int().ToString();

                RadNumericTextBox txtHeadTotalAmt = (RadNumericTextBox)((GridEditableItem)grdItm)["TDS_HEAD_TOTALAMT"].FindControl("txtTotalAmtEdit");
                // Value is a nullable number, so an empty box reaches Str() without being read as
                // a number first.
                ParamData[cntRow, 3] = txtHeadTotalAmt.Value.Str();

                RadNumericTextBox txtAlreadyPaid = (RadNumericTextBox)((GridEditableItem)grdItm)["TDS_ALREADY_DUDUCTED"].FindControl("txtAlreadyPaidEdit");
                ParamData[cntRow, 4] = txtAlreadyPaid.Value.Str();

                chkBox = (CheckBox)((GridEditableItem)grdItm)["TDS_RESIDENT"].FindControl("chkResidentEdit");
                ParamData[cntRow, 5] = chkBox.Checked.Int().ToString();

                chkBox = (CheckBox)((GridEditableItem)grdItm)["TDS_NONRESIDENT"].FindControl("chkNonResidentEdit");
                ParamData[cntRow, 6] = chkBox.Checked.Int().ToString();

                chkBox = (CheckBox)((GridEditableItem)grdItm)["TDS_FULL_MONTH"].FindControl("chkFullMonthEdit");
                ParamData[cntRow, 7] = chkBox.Checked.Int().ToString();

                chkBox = (CheckBox)((GridEditableItem)grdItm)["TDS_IS_HOUSERENT_YN"].FindControl("TDS_IS_HOUSERENT_YN");
                ParamData[cntRow, 8] = chkBox.Checked.Int().ToString();
                cntRow++;
            }
            return ParamData;
        }
    }
    public class TDSSettingGrid
    {
        /// <summary>
        /// Reads each row into a string[rows,3]: the data key, the selected value of the
        /// ddlLinkHeadsEdit combo box and the text of its selected item.
        /// </summary>
        public static string[,] Read(RadGrid grid)
        {
            string[,] ParamData = new string[grid.Items.Count, 3];
            int cntRow = 0;
            foreach (GridDataItem grdItm in grid.Items)
            {
                ParamData[cntRow, 0] = ((Hashtable)grid.MasterTableView.DataKeyValues[grdItm.ItemIndex])[grid.MasterTableView.ClientDataKeyNames[0]].Str();

                RadComboBox ddlEditHeads = (RadComboBox)((GridEditableItem)grdItm)["TDS_LINK_ID"].FindControl("ddlLinkHeadsEdit");
                ParamData[cntRow, 1] = ddlEditHeads.SelectedValue.Str();

                ParamData[cntRow, 2] = ddlEditHeads.SelectedItem.Text.Str();

                cntRow++;
            }
            return ParamData;
        }
    }
}
