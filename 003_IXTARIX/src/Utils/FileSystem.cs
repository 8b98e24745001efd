/*
 * Fills a list control with the .rpt report files whose names carry a given condition code. It
 * scans the current user's report folder under custom\Reports\AppManager.FolderName first, then
 * the shared custom/Reports folder. Each match becomes a row in a Name/Value DataTable, where Name
 * is the display text. The table's primary key on Name blocks a second file with the same display
 * name, so user-folder files take precedence over shared ones. The finished table is bound when
 * the control is a DropDownList, RadComboBox or CheckBoxList.
 */
using System;
using System.Linq;
using System.Web.UI;
using EasyPay;
using System.IO;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace IXTARIX.Utils
{
    public class FileSystem
    {
        /// <summary>
        /// rptCondition is compared against upper-cased text from each file name but is not
        /// upper-cased itself, so a caller must pass it in upper case for any file to match.
        /// </summary>
        public static void LoadFiles(Control ctl, string rptCondition)
        {
            int strLen = rptCondition.Length;
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(string));
            // Keying on Name makes Rows.Contains a lookup by display name, which is how duplicates
            // are skipped.
            table.PrimaryKey = new DataColumn[] { table.Columns["Name"] };
            DirectoryInfo dir;
            dir = new DirectoryInfo(HttpRuntime.AppDomainAppPath + "custom\\Reports\\" + AppManager.FolderName + "\\" + Users.ReportFolder);
            // The user folder is scanned only when the directory exists and Users.ReportFolder is
            // not blank.
            if (dir.Exists && !Conversion.C.IsBlank(Users.ReportFolder))
            {
                foreach (FileSystemInfo fs in dir.GetFiles("*-*.rpt"))
                {
                    // A name must be longer than the condition plus its two leading characters,
                    // which keeps Substring(2, strLen) in range.
                    if (fs.Name.Length > strLen + 2)
                    {
                        string compare = string.Empty;
                        if (fs.Name.Contains("-"))
                        {
                            // For example, with condition "TDS" and file "01TDS-Form-16.rpt",
                            // Substring(2, 3) gives "TDS", which matches.
                            compare = fs.Name.Substring(2, strLen).ToUpper();
                        }
                        else
                        {
                            compare = fs.Name.Substring(2).Replace(".rpt", string.Empty).ToUpper();
                        }
                        if (compare == rptCondition)
                        {
                            string dispName = string.Empty;
                            if (fs.Name.Contains("-"))
                            {
                                // Takes the text after the first hyphen, drops ".rpt" and turns
                                // the remaining hyphens into spaces, so "01TDS-Form-16.rpt" shows
                                // as "Form 16".
                                dispName = fs.Name.Substring(fs.Name.IndexOf("-") + 1).Replace(".rpt", string.Empty).Replace("-", " ");
                            }
                            else
                            {
                                dispName = "[Not Set]";
                            }
                            if (!table.Rows.Contains(dispName))
                            {
                                DataRow row = table.NewRow();
                                row["Name"] = dispName;
                                // User-folder rows keep the subfolder in the value, whereas
                                // shared-folder rows store only the file name.
                                row["Value"] = Users.ReportFolder + @"\" + fs.Name;
                                table.Rows.Add(row);
                            }
                        }
                    }
                }
            }
            // The shared folder is scanned second, and its files are added only under display
            // names not already taken.
            dir = new DirectoryInfo(HttpContext.Current.Server.MapPath(@"custom/Reports/"));
            foreach (FileSystemInfo fs in dir.GetFiles("*-*.rpt"))
            {
                if (fs.Name.Length > strLen + 2)
                {
                    string compare = string.Empty;
                    if (fs.Name.Contains("-"))
                    {
                        compare = fs.Name.Substring(2, strLen).ToUpper();
                    }
                    else
                    {
                        compare = fs.Name.Substring(2).Replace(".rpt", string.Empty).ToUpper();
                    }
                    if (compare == rptCondition)
                    {
                        string dispName = string.Empty;
                        if (fs.Name.Contains("-"))
                        {
                            dispName = fs.Name.Substring(fs.Name.IndexOf("-") + 1).Replace(".rpt", string.Empty).Replace("-", " ");
                        }
                        else
                        {
                            dispName = "[Not Set]";
                        }
                        if (!table.Rows.Contains(dispName))
                        {
                            DataRow row = table.NewRow();
                            row["Name"] = dispName;
                            row["Value"] = fs.Name;
                            table.Rows.Add(row);
                        }
                    }
                }
            }
            // Controls of any other type are left unbound.
            if (ctl is DropDownList)
            {
                ((DropDownList)ctl).DataSource = table;
                ((DropDownList)ctl).DataTextField = "Name";
                ((DropDownList)ctl).DataValueField = "Value";
                ((DropDownList)ctl).DataBind();
            }
            else if (ctl is Telerik.Web.UI.RadComboBox)
            {
                ((Telerik.Web.UI.RadComboBox)ctl).DataSource = table;
                ((Telerik.Web.UI.RadComboBox)ctl).DataTextField = "Name";
                ((Telerik.Web.UI.RadComboBox)ctl).DataValueField = "Value";
                ((Telerik.Web.UI.RadComboBox)ctl).DataBind();
            }
            else if (ctl is CheckBoxList)
            {
                ((CheckBoxList)ctl).DataSource = table;
                ((CheckBoxList)ctl).DataTextField = "Name";
                ((CheckBoxList)ctl).DataValueField = "Value";
                ((CheckBoxList)ctl).DataBind();
            }
        }
    }
}
