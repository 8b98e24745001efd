/*
 * Fills Telerik RadComboBox and ASP.NET DropDownList controls from a delimited string, a year
 * range or DataTable rows, and writes a RadComboBox's items back out as one delimited string.
 * AddITems splits its input on '|' into items and on ',' into text and value, while GetKeyValues
 * joins each item's text and value with l.av separators and trims trailing '|'. For date columns
 * the visible text uses AppManager.DateFormat and the stored value uses AppManager.DbDateFormat.
 */
using System;
using System.Linq;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace CALDABEX
{
    public class DynamicCombo
    {
        public static void AddITems(object combo, object value)
        {
            // Parsing happens only when the string contains both l.av markers; otherwise, or when
            // combo is neither control type, nothing is added.
            if (Conversion.C.Str(value).Contains(l.av(255520069)) && Conversion.C.Str(value).Contains(l.av(255520093)))
            {
                if (combo is RadComboBox) 
                {                    
                    RadComboBox objCombo = (RadComboBox)combo;
                    foreach (string item in Conversion.C.Str(value).Split('|'))
                    {
                        // kv[0] becomes the text and kv[1] the value, and anything after a second
                        // comma is ignored. A segment with no comma throws
                        // IndexOutOfRangeException. Once the check passes, "A,1|B,2" adds A/1 and
                        // B/2.
                        string[] kv = item.Split(',');
                        RadComboBoxItem obj = new RadComboBoxItem(kv[0], kv[1]);
                        objCombo.Items.Add(obj);
                    }
                }
                else if (combo is DropDownList) 
                {
                    DropDownList objCombo = (DropDownList)combo;
                    foreach (string item in Conversion.C.Str(value).Split('|'))
                    {
                        string[] kv = item.Split(',');
                        ListItem obj = new ListItem(kv[0], kv[1]);
                        objCombo.Items.Add(obj);
                    }
                }
                
            }
        }
        public static void AddYearITems(object combo)
        {
            if (combo == null)
            {
                return;
            }
            // Any non-null object that is not a RadComboBox throws InvalidCastException here.
            RadComboBox objCombo = (RadComboBox)combo;            
            // The range runs inclusively from 1980 through the current year plus five, with the
            // year number as both text and value. Existing items are not cleared, so a second call
            // appends the same years again.
            for (int i = 1980; i <= DateTime.Now.AddYears(5).Year; i++)
            {
                RadComboBoxItem obj = new RadComboBoxItem(Conversion.C.Str(i), Conversion.C.Str(i));
                objCombo.Items.Add(obj);
            }
        }
        public static void AddDateItems(object combo, DataTable dt)
        {
            if (combo == null)
            {
                return;
            }
            RadComboBox objCombo = (RadComboBox)combo;
            // Clearing first makes repeat calls replace the list rather than append to it.
            objCombo.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objCombo.Items.Add(new RadComboBoxItem(Conversion.C.Date(dt.Rows[i][0]).ToString(AppManager.DateFormat), Conversion.C.Date(dt.Rows[i][0]).ToString(AppManager.DbDateFormat)));
            }
        }
        public static void AddDate(object combo, DataTable dt)
        {
            if (combo == null)
            {
                return;
            }
            RadComboBox objCombo = (RadComboBox)combo;
            objCombo.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Same text as AddDateItems, but the value is column 1 as a plain string instead
                // of a reformatted date.
                objCombo.Items.Add(new RadComboBoxItem(Conversion.C.Date(dt.Rows[i][0]).ToString(AppManager.DateFormat), Conversion.C.Str(dt.Rows[i][1])));
            }
        }
        public static string GetKeyValues(object combo)
        {
            string result = string.Empty;
            if (combo == null)
            {
                return result;
            }
            RadComboBox objCombo = (RadComboBox)combo;
            for (int i = 0; i < objCombo.Items.Count; i++)
            {
                result = result + objCombo.Items[i].Text + l.av(255520093) + objCombo.Items[i].Value + l.av(255520069);
            }
            // TrimEnd removes every trailing '|', not just one; an empty combo returns an empty
            // string.
            if (result.Length > 1)
            {
                result = result.TrimEnd('|');
            }

            return result;
        }
        /// <summary>
        /// Item text and value come from the named columns, reformatted when they are DateTime.
        /// Each name in att becomes an item attribute, and a name with no matching column gets the
        /// fallback l.av value rather than throwing. The combo is cleared even when dt has no rows.
        /// </summary>
        public static void SetComboAttribute(RadComboBox combo, System.Data.DataTable dt, string text, string value, params string[] att)
        {
            combo.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem obj = new RadComboBoxItem();
                    obj.Text = Conversion.C.Str(dt.Rows[i][text]);
                    obj.Value = Conversion.C.Str(dt.Rows[i][value]);
                    if (dt.Columns[text].DataType == typeof(DateTime))
                    {
                        obj.Text = Conversion.C.Date(dt.Rows[i][text]).ToString(AppManager.DateFormat);
                    }
                    if (dt.Columns[value].DataType == typeof(DateTime))
                    {
                        obj.Value = Conversion.C.Date(dt.Rows[i][value]).ToString(AppManager.DbDateFormat);
                    }
                    for (int j = 0; j < att.Length; j++)
                    {
                        if (dt.Columns.Contains(att[j]))
                        {
                            if (dt.Columns[att[j]].DataType == typeof(DateTime))
                            {
                                obj.Attributes.Add(att[j], Conversion.C.Date(dt.Rows[i][att[j]]).ToString(AppManager.DbDateFormat));
                            }
                            else
                            {
                                obj.Attributes.Add(att[j], Conversion.C.Str(dt.Rows[i][att[j]]));
                            }
                        }
                        else
                        {
                            obj.Attributes.Add(att[j], l.av(255520085));
                        }
                        
                    }
                    combo.Items.Add(obj);
                }
            }
        }
    }
}
