/*
 * Shows, and can export to Excel, the declaration DataSet kept in session under DATASOURCE:
 * DT_ATTEMPLOYEE feeds the grid and DT_HEADER supplies column captions. A ColumnCreated handler
 * registered on each load hides four id columns and formats each column whose name starts with sc_
 * as a right-aligned 80-pixel column titled from DT_HEADER. It also gives fixed titles to the file
 * number and name columns.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Utils;
using Telerik.Web.UI;

namespace CALDABEX.View
{
    public partial class TDSDeclarationHorizontal_Display : BasePage, IView
    {
        #region Variable Declaration

        DataTable dt_ColumnHeader;

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registered on every load; it reads dt_ColumnHeader, which is assigned later in this
            // method, before the grid creates its columns during binding.
            dgData.ColumnCreated += new Telerik.Web.UI.GridColumnCreatedEventHandler(
                delegate(Object o, GridColumnCreatedEventArgs a)
            {
                if (a.Column.UniqueName == "i_emp_master_id1" || a.Column.UniqueName == "i_employee_id1" ||
                    a.Column.UniqueName == "i_mc_id1" || a.Column.UniqueName == "n_tds_id1")
                {
                    a.Column.Visible = false;
                }
                else if (a.Column.UniqueName.ToLower().StartsWith("sc_"))
                {
                    a.Column.HeaderStyle.Width = Unit.Pixel(80);
                    a.Column.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                    a.Column.HeaderStyle.Wrap = true;

                    // The header key comes from the column name: for sc_basic_pm, sc_ becomes n_
                    // and _rs, _pm and _cf are removed, giving the filter v_amountkey='n_basic'.
                    // If no header row matches, the generated header text stays.
                    dt_ColumnHeader.DefaultView.RowFilter = "v_amountkey='" + a.Column.UniqueName.Replace("sc_", "n_").Replace("_rs", String.Empty).Replace("_pm", String.Empty).Replace("_cf", String.Empty) + "'";
                    if (dt_ColumnHeader.DefaultView.Count > 0)
                    {
                        a.Column.HeaderText = Conversion.C.Str(dt_ColumnHeader.DefaultView[0]["v_printingname"]);

                        // The suffixes removed for the lookup reappear in the caption, so a
                        // printing name Basic on a _pm column becomes Basic (p.m).
                        if (a.Column.UniqueName.Contains("_pm"))
                        {
                            a.Column.HeaderText += " (p.m)";
                        }
                        if (a.Column.UniqueName.Contains("_cf"))
                        {
                            a.Column.HeaderText += " (c.f)";
                        }
                    }
                }
                else if (a.Column.UniqueName.ToLower() == "i_file_no")
                {
                    a.Column.HeaderStyle.Width = Unit.Pixel(100);
                    a.Column.HeaderText = "Employee ID";
                }
                else if (a.Column.UniqueName.ToLower() == "v_employee_name")
                {
                    a.Column.HeaderStyle.Width = Unit.Pixel(200);
                    a.Column.HeaderText = "Employee Name";
                }
            });

            // Both tables come from the same session DataSet; if DATASOURCE is missing, the cast
            // gives null and reading Tables throws.
            this.dgData.DataSource = ((DataSet)SessionValue.GetSessionValue("DATASOURCE")).Tables["DT_ATTEMPLOYEE"];
            this.dt_ColumnHeader = ((DataSet)SessionValue.GetSessionValue("DATASOURCE")).Tables["DT_HEADER"];
       }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            dgData.ExportSettings.HideStructureColumns = true;
            // IgnorePaging exports all rows rather than only the current page.
            dgData.ExportSettings.IgnorePaging = true;
            dgData.ExportSettings.ExportOnlyData = true;
            dgData.ExportSettings.OpenInNewWindow = true;
            dgData.ExportSettings.FileName = "TDS_21-22_Declaration_SUMMERY";
            dgData.MasterTableView.ExportToExcel();
        }

        #endregion
    }
}
