/*
 * Displays, and can export to Excel, the horizontal declaration DataSet that TDSDeclarationPrint
 * stores in session under SESSION_DECLARATION_DATA. Page_Load binds its 'data' table to the grid
 * and keeps its 'value' table, which a ColumnCreated handler uses to hide key columns and give
 * each spr_value column a readable header.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Configuration;
using EasyPay;
using IXTARIX.Model.DAO;

namespace IXTARIX.View
{
    public partial class TDSDeclarationHorizontal_Display : EasyPay.View.BasePage, EasyPay.View.IView
    {
        private DataTable dtAskedValue;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler runs when the grid creates its columns, after Page_Load has assigned
            // dtAskedValue below.
            dgData.ColumnCreated += new Telerik.Web.UI.GridColumnCreatedEventHandler((s, args) =>
            {
                if (args.Column.UniqueName == "emp_id" || args.Column.UniqueName == "tan_reg" || args.Column.UniqueName == "tax_year" || args.Column.UniqueName == "CreateTime")
                {
                    args.Column.Visible = false;
                }
                else if (args.Column.UniqueName.ToLower().StartsWith("spr_value"))
                {
                    args.Column.HeaderStyle.Width = Unit.Pixel(80);
                    args.Column.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                    args.Column.HeaderStyle.Wrap = true;
                    // The name is stripped of its markers to find the header row, e.g.
                    // spr_value_rent_$update$ becomes rent, is filtered as ColumnName='rent', and
                    // gets that row's ColumnHeader plus ' - Update'. Columns with no match keep
                    // their default header.
                    dtAskedValue.DefaultView.RowFilter = " ColumnName='" + args.Column.UniqueName.Replace("_$insert$", "").Replace("_$update$", "").Replace("spr_value_", "").Replace("_$remark$", "") + "'";
                    if (dtAskedValue.DefaultView.Count > 0)
                    {
                        args.Column.HeaderText = Conversion.C.Str(dtAskedValue.DefaultView[0]["ColumnHeader"]);
                        if (args.Column.UniqueName.Contains("_$update$"))
                        {
                            args.Column.HeaderText += " - Update";
                        }
                        if (args.Column.UniqueName.Contains("_$remark$"))
                        {
                            args.Column.HeaderText += " - Remark";
                        }
                    }
                }
                else if (args.Column.UniqueName.ToLower() == "emp_code")
                {
                    args.Column.HeaderStyle.Width = Unit.Pixel(100);
                    args.Column.HeaderText = "Emp. Code";
                }
                else if (args.Column.UniqueName.ToLower() == "emp_name")
                {
                    args.Column.HeaderStyle.Width = Unit.Pixel(200);
                    args.Column.HeaderText = "Emp. Name";
                }


            });
            // Both tables come from the same session DataSet; if it is absent the cast yields null
            // and reading Tables throws.
            dgData.DataSource = ((System.Data.DataSet)EasyPay.Utils.SessionValue.GetSessionValue("SESSION_DECLARATION_DATA")).Tables["data"];
            dtAskedValue = ((System.Data.DataSet)EasyPay.Utils.SessionValue.GetSessionValue("SESSION_DECLARATION_DATA")).Tables["value"];
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            dgData.ExportSettings.HideStructureColumns = true;
            dgData.ExportSettings.IgnorePaging = dgData.ExportSettings.ExportOnlyData = dgData.ExportSettings.OpenInNewWindow = true;
            dgData.ExportSettings.FileName = "DECLARATION";
            dgData.MasterTableView.ExportToExcel();
        }
    }
}
