using System;
using System.Data;
using Telerik.Web.UI;
using EasyPay;

namespace IXTARIX
{
    public class DynamicCombo
    {
        /// <summary>
        /// Refills the combo with one item per row: the text and value columns give the item's
        /// text and value, and each named column that the table has becomes an item attribute
        /// (dates in the display or database date format).
        /// </summary>
        public static void SetComboAttribute(RadComboBox combo, DataTable dt, string text, string value, params string[] att)
        {
            combo.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = dt.Columns[text].DataType == typeof(DateTime) ? Conversion.C.Date(dt.Rows[i][text]).ToString(AppManager.DateFormat) : Conversion.C.Str(dt.Rows[i][text]);
                item.Value = dt.Columns[value].DataType == typeof(DateTime) ? Conversion.C.Date(dt.Rows[i][value]).ToString(AppManager.DbDateFormat) : Conversion.C.Str(dt.Rows[i][value]);
                foreach (string name in att)
                {
                    if (dt.Columns.Contains(name))
                    {
                        item.Attributes.Add(name, dt.Columns[name].DataType == typeof(DateTime) ? Conversion.C.Date(dt.Rows[i][name]).ToString(AppManager.DbDateFormat) : Conversion.C.Str(dt.Rows[i][name]));
                    }
                }
                combo.Items.Add(item);
            }
        }
    }
}
