/*
 * Converts tax projection rows into an n-by-3 int array holding the section key, income tax and
 * additional tax. The rows come either from a RadGrid or from a DataTable with matching columns.
 * Both overloads return one array row per source row, in source order.
 */
using Telerik.Web.UI;
using EasyPay;
using System.Data;

namespace IXTARIX.Utils
{
    /// <summary>
    ///完成GridView中页面内容编辑
    /// </summary>
    public class ProjectionGrid
    {
        /// <summary>
        /// 读取页面的数据源
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static int[,] Read(RadGrid grid)
        {
            int[,] tdsProject = new int[grid.Items.Count, 3];
            int ordinal = 0;
            foreach (GridDataItem item in grid.Items)
            {
                #region 数据读取
                // Column 0 takes the item's value for the first client data key name, looked up by
                // ItemIndex. Columns 1 and 2 take the cell text of incomeTax and additionalTax.
                tdsProject[ordinal, 0] = Conversion.C.Int(grid.MasterTableView.DataKeyValues[item.ItemIndex][grid.MasterTableView.ClientDataKeyNames[0]]);
                tdsProject[ordinal, 1] = Conversion.C.Int(((GridEditableItem)item)["incomeTax"].Text);
                tdsProject[ordinal, 2] = Conversion.C.Int(((GridEditableItem)item)["additionalTax"].Text);
                ordinal++;
                #endregion
            }
            return tdsProject;
        }

        public static int[,] Read(DataTable dt)
        {
            int[,] tdsProject = new int[dt.Rows.Count, 3];
            for (int ordinal = 0; ordinal < dt.Rows.Count; ordinal++)
            {
                #region 数据读取
                // Here TaxSectionID fills column 0, the slot that the grid overload fills from the
                // data key.
                tdsProject[ordinal, 0] = Conversion.C.Int(dt.Rows[ordinal]["TaxSectionID"]);
                tdsProject[ordinal, 1] = Conversion.C.Int(dt.Rows[ordinal]["incomeTax"]);
                tdsProject[ordinal, 2] = Conversion.C.Int(dt.Rows[ordinal]["additionalTax"]);
                #endregion
            }
            return tdsProject;
        }

    }
}
