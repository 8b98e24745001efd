using System;
using System.Data;
using Telerik.Web.UI;

namespace EasyPay.View
{
    /// <summary>
    /// The combo filler of the EasyPay and IXTARIX pages (004_CALDABEX/src/DynamicCombo.cs holds
    /// CALDABEX's own, which EasyPay cannot reference).
    /// </summary>
    public static class DynamicCombo
    {
        /// <summary>
        /// Refills the combo with one item per row: the text and value columns give the item's text
        /// and value, and each named column the table has becomes an item attribute (dates in the
        /// display or database date format).
        /// </summary>
        public static void SetComboAttribute(RadComboBox combo, DataTable dt, string text, string value, params string[] att)
        {
            combo.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = Format(dt.Columns[text], row, AppManager.DateFormat);
                item.Value = Format(dt.Columns[value], row, AppManager.DbDateFormat);
                foreach (string name in att)
                {
                    if (dt.Columns.Contains(name)) item.Attributes.Add(name, Format(dt.Columns[name], row, AppManager.DbDateFormat));
                }
                combo.Items.Add(item);
            }
        }

        private static string Format(DataColumn column, DataRow row, string dateFormat)
        {
            return column.DataType == typeof(DateTime) ? Conversion.ValueConverter.Date(row[column]).ToString(dateFormat) : Conversion.ValueConverter.Str(row[column]);
        }
    }
}
