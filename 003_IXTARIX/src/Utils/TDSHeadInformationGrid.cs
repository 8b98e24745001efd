/*
 * Reads every row of a TDS head settings RadGrid into an n-by-9 string array, taking the values
 * from template controls found by ID within each named column.
 */
using Telerik.Web.UI;
using EasyPay;
using System;
using System.Web.UI.WebControls;
namespace IXTARIX.Utils
{
	/// <summary>
	/// TDSHeadInformationGrid 是一个完成GridView中页面内容编辑
	/// </summary>
	public class TDSHeadInformationGrid
	{
		/// <summary>
		/// 读取GridView中的数据源
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		public static string[,] Read(RadGrid grid)
		{
			// Columns are: 0 row key, 1 heading name, 2 Heading flag, 3 percent income, 4 max
			// amount, 5 IsPercentage flag, 6 OnFullAmt flag, 7 Sec80C flag and 8 inMedical flag.
			string[,] headInfos = new string[grid.Items.Count,9];
			int ordinal = 0;
			foreach (GridDataItem item in grid.Items)
			{
				#region DataGrid数据读取
                headInfos[ordinal, 0] = Conversion.C.Str(grid.MasterTableView.DataKeyValues[item.ItemIndex][grid.MasterTableView.ClientDataKeyNames[0]]);
				// Each FindControl ID must match the control ID in that column's template, because
				// a missing control returns null and the next property access throws.
				RadTextBox rtbHeadingName = (RadTextBox)((GridEditableItem)item)["HeadingName"].FindControl("rtbHeadingName");
				headInfos[ordinal,1] = Conversion.C.Str(rtbHeadingName.Text);
				CheckBox ckbHeading = (CheckBox)((GridEditableItem)item)["Heading"].FindControl("ckbHeading");
				// Checkbox flags are stored as Conversion.C.Int of the Checked state, turned into
				// a string.
				headInfos[ordinal, 2] = Conversion.C.Int(ckbHeading.Checked).ToString();
				RadNumericTextBox rntbPercentIncome = (RadNumericTextBox)((GridEditableItem)item)["PercentIncome"].FindControl("rntbPercentIncome");
				headInfos[ordinal, 3] = Conversion.C.Str(rntbPercentIncome.Value);
				RadNumericTextBox rntbMaxAmount = (RadNumericTextBox)((GridEditableItem)item)["MaxAmount"].FindControl("rntbMaxAmount");
				headInfos[ordinal,4] = Conversion.C.Str(rntbMaxAmount.Value);
				CheckBox ckbIsPercentage = (CheckBox)((GridEditableItem)item)["IsPercentage"].FindControl("ckbIsPercentage");
				headInfos[ordinal,5] = Conversion.C.Int(ckbIsPercentage.Checked).ToString();
				CheckBox ckbonFullamt = (CheckBox)((GridEditableItem)item)["OnFullAmt"].FindControl("ckbOnFullAmt");
				headInfos[ordinal, 6] = Conversion.C.Int(ckbonFullamt.Checked).ToString();
				CheckBox ckbSect80C = (CheckBox)((GridEditableItem)item)["Sec80C"].FindControl("ckbSec80C");
				headInfos[ordinal, 7] = Conversion.C.Int(ckbSect80C.Checked).ToString();
				CheckBox inMedical = (CheckBox)((GridEditableItem)item)["inMedical"].FindControl("inMedical");
				headInfos[ordinal, 8] = Conversion.C.Int(inMedical.Checked).ToString();
                ordinal++;
				#endregion
			}
			return headInfos;
		}
	}
}
