/*
 * Reads each RadGrid row into an n-by-3 string array of the row key and the selected value and
 * text of the ddlTdsGroup combo in the ConditionName column.
 */
using Telerik.Web.UI;
using EasyPay;
using System.Web.UI.WebControls;

namespace IXTARIX.Utils
{
    /// <summary>
    /// TDSSettingGrid 是一个完成GridView中页面内容编辑
    /// </summary>
    public class TDSSettingGrid
    {
        /// <summary>
        /// 读取GridView中的数据源
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static string[,] Read(RadGrid grid)
        {
            string[,] tdsSettingCon = new string[grid.Items.Count, 3];
            int ordinal = 0;
            foreach (GridDataItem item in grid.Items)
            {
                #region DataGrid数据读取
                // The key is the item's value for the grid's first client data key name, looked up
                // by ItemIndex.
                tdsSettingCon[ordinal, 0] = Conversion.C.Str(grid.MasterTableView.DataKeyValues[item.ItemIndex][grid.MasterTableView.ClientDataKeyNames[0]]);
                RadComboBox ddConditionName = (RadComboBox)((GridEditableItem)item)["ConditionName"].FindControl("ddlTdsGroup");
                tdsSettingCon[ordinal, 1] = Conversion.C.Str(ddConditionName.SelectedValue);
                tdsSettingCon[ordinal, 2] = Conversion.C.Str(ddConditionName.SelectedItem.Text);
                ordinal++;
                #endregion
            }
            return tdsSettingCon;
        }
    }
}
