/*
 * Provides a common base for web pages: a permission check against a page table, helpers that read
 * or fill standard ASP.NET and Telerik controls through one call whatever the control's type, and
 * the nested Window class that registers client script and routes client calls back to server
 * handlers. SetPermissions stores the matched page row in the rw field, so later calls on the same
 * page instance reuse it. Window.SetFunction emits its client script only on the first,
 * non-postback load, but must be called on every request so that posted calls reach their
 * handlers. The dictionary text that HashToString builds starts and ends with the same values that
 * SetFunction checks for when it turns a posted parameter into a HybridDictionary.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Net;
using System.Data;
using Telerik.Web.UI;
using System.Collections;
using Conversion;
using System.Net.Sockets;
using System.Collections.Specialized;
using System.Text;

namespace IXTARIX.View
{
    /// <summary>
    /// Pages inherit from this class to get the helpers below; the IView members at the end are
    /// implemented explicitly, so they can only be reached through an IView reference.
    /// </summary>
    public class BasePage : ViewStateToFS.BasePageViewState, EasyPay.View.IView
    {
        /// <summary>
        /// Backing store for IView.Hash; the interface property reads and writes this field
        /// directly, and it stays null until something assigns it.
        /// </summary>
        protected System.Collections.Specialized.HybridDictionary Hash;
        /// <summary>
        /// Page row found by SetPermissions. Once set, it is reused by every later call on this
        /// page instance, even if the page id would now resolve to a different row.
        /// </summary>
        private DataRow rw;

        public BasePage()
            : base()
        {
            
        }


        #region CONTROLLER METHODS

        #region PERMISSIONS
        /// <summary>
        /// Returns true when the current role may act on the page named by the query string in the
        /// way that type names. The page's row holds role IDs in several columns, and the type
        /// decides which column or columns are searched. Returns false for an unknown type, or when
        /// the page table is not loaded.
        /// </summary>
        public bool SetPermissions(string type)
        {
            // A query-string flag, or one of two fixed role codes, grants access before the page
            // id is even read.
            if (C.Bool(Request.QueryString[a.j(-203100787)]) || EasyPay.Users.UserRoleCode == a.j(-203144049) || EasyPay.Users.UserRoleCode == a.j(-203144008))
            {
                return true;
            }

            // Upper-casing lets callers pass the type in any letter case before it is compared
            // with the fixed type values.
            type = type.ToUpper();
            // A page id of exactly -1 grants access; zero or any other negative value throws
            // below.
            int pageid = C.Int(Request.QueryString[a.j(-203100742)]);
            if(pageid == -1)
            {
                return true;
            }
            // The same exception text is used here and when no row matches, so a bad id and an
            // unknown page look alike to the caller.
            if (pageid <= 0)
            {
                throw new Exception(a.j(-203100762));
            }

            // When the page table is null, no branch runs and the method ends in false.
            if (EasyPay.Users.dtPages != null)
            {
                // Rows.Find looks the row up by primary key, so the page table needs a primary key
                // set on the page id column.
                if (rw == null)
                {
                    rw = EasyPay.Users.dtPages.Rows.Find(pageid);
                }

                if (rw == null)
                {
                    throw new Exception(a.j(-203100762));
                }

                // Each type value maps to one column of role IDs. The row grants access when that
                // column's text contains the user's role ID with the same delimiter value on both
                // sides, rather than the bare ID.
                if (type == a.j(-203144008))
                {
                    if (C.Str(rw[a.j(-203100859)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                    {
                        return true;
                    }
                }
                else if (type == a.j(-203137306))
                {
                    if (C.Str(rw[a.j(-203100811)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                    {
                        return true;
                    }
                }
                else if (type == a.j(-203141897))
                {
                    if (C.Str(rw[a.j(-203100826)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                    {
                        return true;
                    }
                }
                else if (type == a.j(-203100903))
                {
                    // This type has no column of its own. It reads a second query-string value
                    // instead, and when that value is absent the method returns false.
                    if (Request.QueryString[a.j(-203142088)] != null)
                    {
                        // When the query value equals the first type value, the first column is
                        // checked; when it equals the second, the second column is checked; when
                        // it equals neither, a match in either column is enough.
                        if (Request.QueryString[a.j(-203142088)] == a.j(-203144008) && C.Str(rw[a.j(-203100859)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                        {
                            return true;
                        }
                        else if (Request.QueryString[a.j(-203142088)] == a.j(-203137306) && C.Str(rw[a.j(-203100811)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                        {
                            return true;
                        }
                        else if (Request.QueryString[a.j(-203142088)] != a.j(-203144008) && Request.QueryString[a.j(-203142088)] != a.j(-203137306) && (C.Str(rw[a.j(-203100859)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)) || C.Str(rw[a.j(-203100811)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057))))
                        {
                            return true;
                        }
                    }
                }
                else if (type == a.j(-203100926))
                {
                    // This type accepts the role ID found in either of the two columns.
                    if (C.Str(rw[a.j(-203100859)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)) || C.Str(rw[a.j(-203100811)]).Contains(a.j(-203144057) + EasyPay.Users.UserRoleID + a.j(-203144057)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region SHOW MESSAGE
        /// <summary>
        /// Shows a result either in an ActionMessage control or in a Label; any other control type
        /// is left untouched. The errorCode argument is not read.
        /// </summary>
        protected void ShowMessage(Control ctl, Enums.Result result, string msg, string error, string errorCode)
        {
            if (ctl is msg.ActionMessage)
            {
                msg.ActionMessage am = (msg.ActionMessage)ctl;
                am.OffsetTop = 0;
                am.FadeOut = 15000;

                // Three fixed substrings are removed from error before display; only the Alert
                // branch shows this cleaned text.
                string strError = error.Replace(a.j(-203144263), string.Empty).Replace(a.j(-203143570), string.Empty).Replace(a.j(-203100916), string.Empty);
                // An Alert shows the cleaned error text as an error, Notifiy shows msg as a
                // success, and Exception shows msg as an error. Each result passes its own fixed
                // value to the control.
                if (result == Enums.Result.Alert)
                {
                    am.ShowError(strError, a.j(-203100875));
                }
                else if (result == Enums.Result.Notifiy)
                {
                    am.ShowSuccess(msg, a.j(-203100895));
                }
                else if (result == Enums.Result.Exception)
                {
                    am.ShowError(msg, a.j(-203100881));
                }
            }
            else if (ctl is Label)
            {
                Label lb = (Label)ctl;
                // A Label always shows msg, even for Alert, and the result only picks the CSS
                // class. The three class values are the same ones passed to the ActionMessage
                // calls above.
                lb.Text = msg;
                if (result == Enums.Result.Alert)
                {
                    lb.CssClass = a.j(-203100875);
                }
                else if (result == Enums.Result.Notifiy)
                {
                    lb.CssClass = a.j(-203100895);
                }
                else if (result == Enums.Result.Exception)
                {
                    lb.CssClass = a.j(-203100881);
                }
            }
        }
        #endregion

        #region GET DATE TIME
        /// <summary>
        /// For a RadDatePicker this returns its date input's selection, which may be null. Any
        /// other control gets a non-null DateTime? holding default(DateTime), which is 0001-01-01
        /// 00:00.
        /// </summary>
        protected DateTime? GetDateTimeData(Control ctl)
        {
            DateTime? ret = new DateTime?(default(DateTime));
            if (ctl is RadDatePicker)
            {
                return ((RadDatePicker)ctl).DateInput.SelectedDate;
            }
            return ret;
        }
        #endregion

        #region SET DATE TIME
        /// <summary>
        /// Assigns a date to a RadDatePicker only when C.IsEmpty rejects val; otherwise the picker
        /// keeps its current date, and other control types are ignored.
        /// </summary>
        protected void SetDateTimeData(WebControl ctl, object val)
        {
            if (ctl is RadDatePicker)
            {
                if (!C.IsEmpty(val))
                {
                    ((RadDatePicker)ctl).SelectedDate = C.Date(val);
                }
            }
        }
        #endregion

        #region GET DB DATE TIME STRING
        /// <summary>
        /// Formats the picker's date with AppManager.DbDateFormat and wraps it on both sides in the
        /// same value that GetCSVData wraps around non-positive values. With no date, or with a
        /// control that is not a picker, it returns one fixed value instead.
        /// </summary>
        protected string GetDBDateTimeString(Control ctl)
        {
            if (ctl is RadDatePicker)
            {
                DateTime? dt = ((RadDatePicker)ctl).SelectedDate;
                if (dt != null)
                {
                    return a.j(-203143570) + ((RadDatePicker)ctl).SelectedDate.Value.ToString(AppManager.DbDateFormat) + a.j(-203143570);
                }
                else
                {
                    return a.j(-203106673);
                }
            }
            return a.j(-203106673);
        }
        #endregion

        #region GET Current DB DATE TIME String
        /// <summary>
        /// Uses DateTime.Now, the server's local clock, with the same format and wrapping as
        /// GetDBDateTimeString.
        /// </summary>
        protected string GetCurrentDBDateString()
        {
            return a.j(-203143570) + DateTime.Now.ToString(AppManager.DbDateFormat) + a.j(-203143570);
        }
        #endregion

        #region GET Current DISPLAY DATE TIME String
        /// <summary>
        /// Formats only the date passed in, with the given format; it does not read the clock.
        /// </summary>
        protected string GetCurrentDisplayDateTimeString(DateTime date, string format)
        {
            return date.ToString(format);
        }
        #endregion

        #region GET DISPLAY DATE TIME STRING
        /// <summary>
        /// Uses AppManager.DateFormat, the display format, not the database format. It returns an
        /// empty string when no date is chosen or when the control is not a picker.
        /// </summary>
        protected string GetDisplayDateTimeString(Control ctl)
        {
            if (ctl is RadDatePicker)
            {
                DateTime? dt = ((RadDatePicker)ctl).SelectedDate;
                if (dt != null)
                {
                    return ((RadDatePicker)ctl).SelectedDate.Value.ToString(AppManager.DateFormat);
                }
                else
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }
        #endregion

        #region GET SELECTED TEXT
        /// <summary>
        /// Returns the display text of the selection. For a CheckBoxList, the texts of all checked
        /// items are joined with a fixed separator value, and an unsupported control gives an empty
        /// string.
        /// </summary>
        protected string GetSelectedText(object ctl)
        {
            if (ctl is DropDownList)
            {
                // A DropDownList that has items reports its first item as selected when nothing
                // was chosen explicitly.
                return ((DropDownList)ctl).SelectedItem.Text;
            }
            else if (ctl is RadComboBox)
            {
                return ((RadComboBox)ctl).SelectedItem.Text;
            }
            else if (ctl is CheckBoxList)
            {
                CheckBoxList chk = (CheckBoxList)ctl;
                string strTxt = string.Empty;
                for (int i = 0; i < chk.Items.Count; i++)
                {
                    if (chk.Items[i].Selected)
                    {
                        strTxt += chk.Items[i].Text + a.j(-203142904);
                    }
                }
                // Removes only the last character, which is the last character of the separator
                // added after the final checked item. With nothing checked, the string stays
                // empty.
                if (strTxt.Length > 0)
                {
                    strTxt = strTxt.Substring(0, strTxt.Length - 1);
                }
                return strTxt;
            }
            return string.Empty;
        }
        #endregion

        #region GET TEXT DATA
        /// <summary>
        /// Returns the text or value of whichever supported control is passed. List controls give
        /// their selected value rather than their text, which is the difference from
        /// GetSelectedText.
        /// </summary>
        protected string GetTextData(object ctl)
        {
            if (ctl is TextBox)
            {
                return ((TextBox)ctl).Text;
            }
            else if (ctl is RadTextBox)
            {
                return ((RadTextBox)ctl).Text;
            }
            else if (ctl is RadNumericTextBox)
            {
                return ((RadNumericTextBox)ctl).Text;
            }
            else if (ctl is Label)
            {
                return ((Label)ctl).Text;
            }
            else if (ctl is Button)
            {
                return ((Button)ctl).Text;
            }
            else if (ctl is HiddenField)
            {
                return ((HiddenField)ctl).Value;
            }
            else if (ctl is DropDownList)
            {
                return ((DropDownList)ctl).SelectedValue;
            }
            else if (ctl is RadComboBox)
            {
                return ((RadComboBox)ctl).SelectedValue;
            }
            else if (ctl is CheckBoxList)
            {
                // Joins the values of checked items in the same way GetSelectedText joins their
                // texts, ending with the same one-character trim.
                CheckBoxList chk = (CheckBoxList)ctl;
                string strVal = string.Empty;
                for (int i = 0; i < chk.Items.Count; i++)
                {
                    if (chk.Items[i].Selected)
                    {
                        strVal += chk.Items[i].Value + a.j(-203142904);
                    }
                }
                if (strVal.Length > 0)
                {
                    strVal = strVal.Substring(0, strVal.Length - 1);
                }
                return strVal;
            }
            return string.Empty;
        }
        #endregion

        #region GET ATTRIBUTE DATA
        /// <summary>
        /// Reads a custom attribute of the combo box's selected item, passed through C.Str. Other
        /// control types give an empty string.
        /// </summary>
        protected string GetAttributeData(Control ctl, string attribute)
        {
            if (ctl is RadComboBox)
            {
                return C.Str(((RadComboBox)ctl).SelectedItem.Attributes[attribute]);
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the attribute from the item at index instead of from the selected item, so the
        /// item does not need to be selected.
        /// </summary>
        protected string GetAttributeData(Control ctl, string attribute, int index)
        {
            if (ctl is RadComboBox)
            {
                return C.Str(((RadComboBox)ctl).Items[index].Attributes[attribute]);
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets Selected on every item whose attribute equals value. Items that don't match are not
        /// cleared, so selections made earlier stay in place.
        /// </summary>
        protected void SetComboByAttribute(Control ctl, string attribute, string value)
        {
            if (ctl is RadComboBox)
            {
                RadComboBox rcb = (RadComboBox)ctl;
                for (int i = 0; i < rcb.Items.Count; i++)
                {
                    if (rcb.Items[i].Attributes[attribute] == value)
                        rcb.Items[i].Selected = true;
                }
            }
        }
        #endregion

        #region GET FROM LIST CONTROL CSV
        /// <summary>
        /// Builds a delimited string from a list-like control, and each control type uses its own
        /// rule for which items are included. Unsupported controls give an empty string.
        /// </summary>
        protected string GetCSVData(Control ctl)
        {
            string str = string.Empty;
            if (ctl is CheckBoxList)
            {
                CheckBoxList clist = (CheckBoxList)ctl;
                for (int i = 0; i < clist.Items.Count; i++)
                {
                    if (clist.Items[i].Selected)
                    {
                        // Values that C.Int reports as positive are appended bare; any other value
                        // is wrapped between two fixed values.
                        if (C.Int(clist.Items[i].Value) > 0)
                        {
                            str += clist.Items[i].Value + a.j(-203142904);
                        }
                        else
                        {
                            str += a.j(-203143570) + clist.Items[i].Value + a.j(-203159056);
                        }
                    }
                }
            }
            // This is a separate if, not an else-if. A CheckBoxList is not a DropDownList, though,
            // so at most one of the first two branches runs.
            if (ctl is DropDownList)
            {
                DropDownList ddl = (DropDownList)ctl;
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    // Every item is included here, selected or not, and each one is wrapped.
                    str += a.j(-203143570) + ddl.Items[i].Value + a.j(-203159056);
                }
            }
            else if (ctl is RadComboBox)
            {
                RadComboBox rdl = (RadComboBox)ctl;
                string strSelect = string.Empty;
                for (int i = 0; i < rdl.Items.Count; i++)
                {
                    // Each item becomes its value, a delimiter, and one of two marker values for
                    // selected or not selected. So every item appears in the output, with its
                    // selection state encoded.
                    strSelect = a.j(-203141860);
                    if (rdl.Items[i].Selected)
                    {
                        strSelect = a.j(-203137149);
                    }
                    else
                    {
                        strSelect = a.j(-203141860);
                    }

                    str += rdl.Items[i].Value + a.j(-203144057) + strSelect + a.j(-203142904);
                }
            }
            else if (ctl is RadTreeView)
            {
                RadTreeView rdl = (RadTreeView)ctl;
                // Only the root-level nodes are read, so checked child nodes never appear in the
                // output. The positive and wrapped rule is the same as for the CheckBoxList.
                for (int i = 0; i < rdl.Nodes.Count; i++)
                {
                    if (rdl.Nodes[i].Checked)
                    {
                        if (C.Int(rdl.Nodes[i].Value) > 0)
                        {
                            str += rdl.Nodes[i].Value + a.j(-203142904);
                        }
                        else
                        {
                            str += a.j(-203143570) + rdl.Nodes[i].Value + a.j(-203159056);
                        }
                    }
                }
            }
            else if (ctl is RadGrid)
            {
                RadGrid rdg = (RadGrid)ctl;
                for (int i = 0; i < rdg.SelectedItems.Count; i++)
                {
                    if (rdg.SelectedItems[i].Selected)
                    {
                        // Reads each selected row's data key value, using the first
                        // ClientDataKeyNames entry, so the grid must have at least one client data
                        // key name.
                        str += C.Str(rdg.MasterTableView.DataKeyValues[rdg.SelectedItems[i].ItemIndex][rdg.MasterTableView.ClientDataKeyNames[0]]) + a.j(-203142904);
                    }
                }
            }

            // TrimEnd removes trailing ',' characters only.
            if (str.Length > 0)
            {
                str = str.TrimEnd(',');
            }
            return str;
        }
        #endregion

        #region GET BOOL DATA
        /// <summary>
        /// RadioButton derives from CheckBox, so both branches read Checked; other controls return
        /// false.
        /// </summary>
        protected bool GetBoolData(WebControl ctl)
        {
            if (ctl is RadioButton)
            {
                return ((RadioButton)ctl).Checked;
            }
            else if (ctl is CheckBox)
            {
                return ((CheckBox)ctl).Checked;
            }
            return false;
        }
        #endregion

        #region SET BOOL DATA
        /// <summary>
        /// Writes the C.Bool result of val to Checked, and ignores controls that are not check
        /// boxes or radio buttons.
        /// </summary>
        protected void SetBoolData(WebControl ctl, object val)
        {
            if (ctl is RadioButton)
            {
                ((RadioButton)ctl).Checked = C.Bool(val);
            }
            else if (ctl is CheckBox)
            {
                ((CheckBox)ctl).Checked = C.Bool(val);
            }
        }
        #endregion

        #region GET EMPTY GRID DATA
        /// <summary>
        /// Builds a table with no rows whose columns match the grid's bound fields. Binding it lets
        /// the grid render with no data. Each column is created by name only, so its type is
        /// string.
        /// </summary>
        protected DataTable GetEmptyGridData(DataGrid dg)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                // If two bound columns share a DataField, Columns.Add throws
                // DuplicateNameException.
                if (dg.Columns[i] is BoundColumn)
                    dt.Columns.Add(((BoundColumn)dg.Columns[i]).DataField);
            }
            // The data key field is added only when no bound column has already created a column
            // with that name.
            if (!C.IsEmpty(dg.DataKeyField))
            {
                if (!dt.Columns.Contains(C.Str(dg.DataKeyField)))
                    dt.Columns.Add(C.Str(dg.DataKeyField));
            }
            return dt;
        }

        /// <summary>
        /// Same as the DataGrid overload, using GridBoundColumn and the first ClientDataKeyNames
        /// entry as the key.
        /// </summary>
        protected DataTable GetEmptyGridData(RadGrid dg)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i] is GridBoundColumn)
                    dt.Columns.Add(((GridBoundColumn)dg.Columns[i]).DataField);
            }
            if (C.Int(dg.MasterTableView.ClientDataKeyNames.Length) > 0)
            {
                if (!dt.Columns.Contains(C.Str(dg.MasterTableView.ClientDataKeyNames[0])))
                    dt.Columns.Add(C.Str(dg.MasterTableView.ClientDataKeyNames[0]));
            }
            return dt;
        }
        #endregion

        #region SET LIST DATA
        /// <summary>
        /// Sets the source and the text and value fields, then binds at once, for any of five list
        /// control types; other control types are ignored.
        /// </summary>
        protected void SetListData(Control ctl, object ds, string displayField, string valueField)
        {
            if (ctl is DropDownList)
            {
                DropDownList ddl = (DropDownList)ctl;
                ddl.DataSource = ds;
                ddl.DataTextField = displayField;
                ddl.DataValueField = valueField;
                ddl.DataBind();
            }
            else if (ctl is RadComboBox)
            {
                RadComboBox ddl = (RadComboBox)ctl;
                ddl.DataSource = ds;
                ddl.DataTextField = displayField;
                ddl.DataValueField = valueField;
                ddl.DataBind();
            }
            else if (ctl is CheckBoxList)
            {
                CheckBoxList clist = (CheckBoxList)ctl;
                clist.DataSource = ds;
                clist.DataTextField = displayField;
                clist.DataValueField = valueField;
                clist.DataBind();
            }
            else if (ctl is ListBox)
            {
                ListBox lb = (ListBox)ctl;
                lb.DataSource = ds;
                lb.DataTextField = displayField;
                lb.DataValueField = valueField;
                lb.DataBind();
            }
            else if (ctl is RadioButtonList)
            {
                RadioButtonList rb = (RadioButtonList)ctl;
                rb.DataSource = ds;
                rb.DataTextField = displayField;
                rb.DataValueField = valueField;
                rb.DataBind();
            }
        }
        #endregion

        #region SET COUNTRY SET LIST DATA
        /// <summary>
        /// Appends one item per country string, without clearing existing items, so calling it
        /// twice lists every country twice.
        /// </summary>
        protected void SetCountryListData(Control ctl)
        {
            EasyPay.Core.CountryList countryList = new EasyPay.Core.CountryList();

            string[] sCollection = countryList.GetCountryList();
            if (ctl is DropDownList)
            {

                DropDownList drop = ((DropDownList)ctl);

                ListItem sp = null;

                for (int i = 0; i < sCollection.GetLength(0); ++i)

                {
                    // Each string serves as both the item's text and its value.
                    sp = new ListItem(sCollection[i], sCollection[i]);
                    drop.Items.Add(sp);

                }


            }
            else if (ctl is RadComboBox)
            {
                RadComboBox ctlCmb = ((RadComboBox)ctl);
                RadComboBoxItem rad = null;

                for (int i = 0; i < sCollection.GetLength(0); ++i)

                {
                    rad = new RadComboBoxItem(sCollection[i], sCollection[i]);
                    ctlCmb.Items.Add(rad);

                }


            }
        }
        #endregion


        #region SET NATIONALITY LIST DATA
        /// <summary>
        /// Works the same as SetCountryListData, but takes its strings from GetNationality.
        /// </summary>
        protected void SetNationlityData(Control ctl)
        {
            EasyPay.Core.CountryList countryList = new EasyPay.Core.CountryList();

            string[] sCollection = countryList.GetNationality();
            if (ctl is DropDownList)
            {

                DropDownList drop = ((DropDownList)ctl);

                ListItem sp = null;

                for (int i = 0; i < sCollection.GetLength(0); ++i)

                {
                    sp = new ListItem(sCollection[i], sCollection[i]);
                    drop.Items.Add(sp);

                }


            }
            else if (ctl is RadComboBox)
            {
                RadComboBox ctlCmb = ((RadComboBox)ctl);
                RadComboBoxItem rad = null;

                for (int i = 0; i < sCollection.GetLength(0); ++i)

                {
                    rad = new RadComboBoxItem(sCollection[i], sCollection[i]);
                    ctlCmb.Items.Add(rad);

                }


            }
        }
        #endregion

        #region SET FROM LIST CONTROL CSV
        /// <summary>
        /// Checks each CheckBoxList item whose value appears in the comma-split string. Items
        /// already checked stay checked, and unknown values are skipped.
        /// </summary>
        protected void SetCSVData(Control ctl, string str)
        {
            if (ctl is CheckBoxList)
            {
                string[] arr = str.Split(',');
                CheckBoxList clist = (CheckBoxList)ctl;
                for (int i = 0; i < arr.Length; i++)
                {
                    if (clist.Items.FindByValue(arr[i]) != null)
                    {
                        clist.Items.FindByValue(arr[i]).Selected = true;
                    }
                }
            }
        }
        #endregion

        #region SET PRE SEGMENT SELECT TO ANY CONTROL
        /// <summary>
        /// Inserts text and value pairs ahead of the existing items. The arguments are given as
        /// text1, value1, text2, value2 and so on, and the pairs keep that order at the top of the
        /// list.
        /// </summary>
        protected void PreSeedList(Control ctl, bool selected, params string[] items)
        {
            if (ctl is DropDownList)
            {
                ListItem item;
                // The loop walks backwards two at a time and inserts each pair at index 0. For
                // ("All","0","None","-1"), i=3 inserts None/-1 and then i=1 inserts All/0 in front
                // of it. With an odd count, items[0] is never used.
                for (int i = items.Length - 1; i > 0; i -= 2)
                {
                    item = new ListItem(items[i - 1], items[i]);
                    ((DropDownList)ctl).Items.Insert(0, item);
                }
                // For the two drop-down types, selected picks index 1, the second entry in the
                // list.
                if (selected && ((DropDownList)ctl).Items.Count > 0)
                {
                    ((DropDownList)ctl).SelectedIndex = 1;
                }
            }
            else if (ctl is RadComboBox)
            {
                RadComboBoxItem item;
                for (int i = items.Length - 1; i > 0; i -= 2)
                {
                    item = new RadComboBoxItem(items[i - 1], items[i]);
                    ((RadComboBox)ctl).Items.Insert(0, item);
                }

                if (selected && ((RadComboBox)ctl).Items.Count > 0)
                {
                    ((RadComboBox)ctl).SelectedIndex = 1;
                }
            }
            else if (ctl is CheckBoxList)
            {
                ListItem item;
                for (int i = items.Length - 1; i > 0; i -= 2)
                {
                    item = new ListItem(items[i - 1], items[i]);
                    ((CheckBoxList)ctl).Items.Insert(0, item);
                }
                // For the CheckBoxList, selected checks item 0, the first entry.
                if (selected)
                {
                    ((CheckBoxList)ctl).Items[0].Selected = true;
                }
            }
        }
        #endregion

        #region SELECT/UNSELECT LIST CONTROLS
        /// <summary>
        /// Sets every CheckBoxList item to chk; drop-downs and combo boxes return without change.
        /// </summary>
        protected void CheckListData(Control ctl, bool chk)
        {
            if (ctl is DropDownList)
            {
                return;
            }
            else if (ctl is RadComboBox)
            {
                return;
            }
            else if (ctl is CheckBoxList)
            {
                if (((CheckBoxList)ctl).Items.Count > 0)
                {
                    for (int i = 0; i < ((CheckBoxList)ctl).Items.Count; i++)
                    {
                        ((CheckBoxList)ctl).Items[i].Selected = chk;
                    }
                }
            }
        }
        #endregion

        #region RENDER CONTROL
        /// <summary>
        /// Enables or disables the control; ShowControl below sets visibility the same way.
        /// </summary>
        protected void RenderCtl(WebControl ctl, bool val)
        {
            ctl.Enabled = val;
        }

        protected void ShowControl(WebControl ctl, bool val)
        {
            ctl.Visible = val;
        }
        #endregion

        #region GET QUERY STRING COLLECTION
        /// <summary>
        /// Returns the named query-string value passed through C.Str.
        /// </summary>
        protected string QS(string str)
        {
            return C.Str(Request.QueryString[str]);
        }
        #endregion

        #region RENDER RAD STRIP CONTROL
        /// <summary>
        /// Gives the tab whose Value equals setElse the opposite state of set, and every other tab
        /// gets set. For example, set=false with setElse "x" leaves only tab "x" enabled.
        /// </summary>
        protected void RenderRadStripCtl(RadTabStrip rts, bool set, string setElse)
        {
            bool elseSet;
            if (set)
            {
                elseSet = false;
            }
            else
            {
                elseSet = true;
            }
            if (rts.Tabs.Count > 0)
            {
                for (int i = 0; i < rts.Tabs.Count; i++)
                {
                    if (rts.Tabs[i].Value == setElse)
                    {
                        rts.Tabs[i].Enabled = elseSet;
                    }
                    else
                    {
                        rts.Tabs[i].Enabled = set;
                    }
                }
            }
        }
        #endregion

        #region FIND CONTROL RECURSIVE
        /// <summary>
        /// Depth-first, pre-order search that checks Root itself first, then each child subtree in
        /// order. It returns the first control whose ID matches, or null when none does.
        /// </summary>
        public static Control FindControlRecursive(Control Root, string Id)
        {
            if (Root.ID == Id)
                return Root;

            foreach (Control Ctl in Root.Controls)
            {
                Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }
        #endregion

        #region GRID METHODS
        /// <summary>
        /// Sets the grid's date format on DateTime columns and its time-span format on TimeSpan
        /// columns, and centres both. Such columns must be GridBoundColumn, because the as-cast
        /// gives null for any other column type.
        /// </summary>
        public static void ApplyGridFormatting(RadGrid dg)
        {
            foreach (GridColumn col in dg.Columns)
            {
                if (col.DataType == typeof(DateTime))
                {
                    (col as GridBoundColumn).DataFormatString = AppManager.GridDateFormat;
                    (col as GridBoundColumn).ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                }
                else if (col.DataType == typeof(TimeSpan))
                {
                    (col as GridBoundColumn).DataFormatString = AppManager.GridTimeSpan;
                    (col as GridBoundColumn).ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                }
            }
        }
        #endregion

        #region FETCH IP ADDRESS
        /// <summary>
        /// Resolves the server's own host name and returns the first address the resolver lists,
        /// which may be IPv4 or IPv6. It does not return the client's address.
        /// </summary>
        public static String FetchIPAddress()
        {
            String strHostName = System.Net.Dns.GetHostName();
            return System.Net.Dns.GetHostAddresses(strHostName).GetValue(0).ToString();
        }
        #endregion

        #endregion

        #region View

        #region Initialize
        /// <summary>
        /// IView requires this member; it does nothing here.
        /// </summary>
        void EasyPay.View.IView.Initialize()
        {

        }
        #endregion

        #region Notify
        /// <summary>
        /// Writes sender, a line break and the message straight into the response. result and
        /// propName are not read.
        /// </summary>
        void EasyPay.View.IView.Notify(String sender, String message, Enums.Result result, String propName)
        {
            Response.Write(sender + AppManager.NewLine + message);
        }
        #endregion

        #region Hash Implementation
        /// <summary>
        /// Passes IView.Hash straight through to the protected Hash field.
        /// </summary>
        HybridDictionary EasyPay.View.IView.Hash
        {
            get
            {
                return Hash;
            }
            set
            {
                Hash = value;
            }
        }
        #endregion

        #region RenderView Implementation
        /// <summary>
        /// IView requires this member; it does nothing with hash.
        /// </summary>
        void EasyPay.View.IView.RenderView(object hash)
        {

        }
        #endregion

        #endregion

        #region Window Functions

        /// <summary>
        /// Static helpers that emit client script for the page and dispatch client-initiated calls
        /// to server methods. Overloads without _Sync use ScriptManager, which also works for
        /// partial postbacks. The _Sync ones use Page.ClientScript, which only takes effect on a
        /// full page render.
        /// </summary>
        protected class Window
        {
            /// <summary>
            /// Signature of handlers that SetFunction can dispatch to, looked up by the name of the
            /// method the delegate wraps.
            /// </summary>
            public delegate void ServerMethodHandler(object sender);

            public Window()
                : base()
            {
            }

            /// <summary>
            /// Builds one client script block for a handler, embedding its method name twice. It
            /// also embeds the sender's UpdatePanel ID wrapped in quotes-style values, or a fixed
            /// value when the sender is a Page.
            /// </summary>
            private static string GetWindowBlock(string name, object sender)
            {
                StringBuilder sb = new StringBuilder();
                string IDName = sender is UpdatePanel ? a.j(-203143570) + ((UpdatePanel)sender).ID + a.j(-203143570) : a.j(-203106673);
                sb.Append(a.j(-203106630) + name + a.j(-203106648));
                sb.Append(a.j(-203106752));
                sb.Append(a.j(-203106697));
                sb.Append(a.j(-203106766));
                sb.Append(a.j(-203106319) + IDName + a.j(-203106382));
                sb.Append(a.j(-203106399));
                sb.Append(a.j(-203106485) + name + a.j(-203106556));
                sb.Append(a.j(-203106508));
                sb.Append(a.j(-203106513));

                return sb.ToString();
            }

            /// <summary>
            /// Lets client script call named server methods. On the first load it emits one script
            /// block per handler. On every request it checks a posted form field for a call, and
            /// when one is found it invokes the matching handler with the parsed argument.
            /// </summary>
            public static void SetFunction(object sender, params ServerMethodHandler[] Methods)
            {
                bool IsPostBack = false;

                // Only a Page or an UpdatePanel is accepted; any other sender returns at once
                // without registering or dispatching anything.
                if (sender is Page)
                {
                    IsPostBack = ((Page)sender).IsPostBack;
                }
                else if (sender is UpdatePanel)
                {
                    IsPostBack = ((UpdatePanel)sender).Page.IsPostBack;
                }
                else
                {
                    return;
                }

                Page pg = sender is Page ? (Page)sender : ((UpdatePanel)sender).Page;

                // The script is registered only on the first load, under one fixed key, so
                // repeated calls during postbacks add nothing more.
                if (!IsPostBack)
                {
                    String cbStr = a.j(-203108136);
                    for (int i = 0; i < Methods.Length; i++)
                    {
                        cbStr += GetWindowBlock(Methods[i].Method.Name, sender );
                    }
                    ScriptManager.RegisterStartupScript(pg, pg.GetType(), a.j(-203108103), cbStr, true);
                }

                // This check runs on every request, including postbacks, which is when posted
                // calls arrive.
                if (pg.Request.Form[a.j(-203108114)] != null)
                {
                    string str = C.Str(pg.Request.Form[a.j(-203108114)]);
                    if (str.Contains(a.j(-203108220)))
                    {
                        str = str.Replace(a.j(-203108220), string.Empty);
                        // The method name is the text before the first separator. If the separator
                        // is missing, IndexOf gives -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        string MethodName = str.Substring(0, str.IndexOf(a.j(-203108166)));
                        // Replace removes every occurrence of the name plus the separator, not
                        // only the first one at the start.
                        string Parameter = str.Replace(MethodName + a.j(-203108166), string.Empty);
                        object args = new object();
                        // A parameter that starts with the opening value HashToString writes, ends
                        // with its closing value, and contains the key/value marker is parsed into
                        // a HybridDictionary. Any other parameter is passed on as a plain string.
                        if (Parameter.IndexOf(a.j(-203108190)) == 0 && Parameter.LastIndexOf(a.j(-203108182)) == Parameter.Length - 1 && Parameter.Contains(a.j(-203108270)))
                        {
                            // Drops the first and last characters, then splits the rest on commas;
                            // pieces without the key/value marker are skipped.
                            Parameter = Parameter.Substring(1, Parameter.Length - 2);
                            string[] arr, args1;
                            arr = Parameter.Split(',');
                            args1 = new string[0];
                            HybridDictionary hsh = new HybridDictionary();
                            for (int i = 0; i < arr.Length; i++)
                            {
                                if (arr[i].Contains(a.j(-203108270)))
                                {
                                    args1 = arr[i].Split(new string[] { a.j(-203108262) }, StringSplitOptions.None);
                                    args1[0] = args1[0].Trim('\"');
                                    // A value containing the string marker is stored as a string
                                    // with quotes trimmed, and the two fixed words, compared in
                                    // lower case, become true or false. Anything else is stored as
                                    // the result of C.Dbl.
                                    if (args1[1].Contains(a.j(-203144263)))
                                    {
                                        hsh[args1[0]] = args1[1].Trim('\"');
                                    }
                                    else if (args1[1].ToLower() == a.j(-203108285))
                                    {
                                        hsh[args1[0]] = true;
                                    }
                                    else if (args1[1].ToLower() == a.j(-203108274))
                                    {
                                        hsh[args1[0]] = false;
                                    }
                                    else
                                    {
                                        hsh[args1[0]] = C.Dbl(args1[1]);
                                    }
                                }
                            }
                            args = hsh;
                        }
                        else
                        {
                            args = Parameter;
                        }
                        // Only the first handler whose method name matches is invoked, and the
                        // method then returns. A call naming no registered handler does nothing.
                        for (int i = 0; i < Methods.Length; i++)
                        {
                            if (Methods[i].Method.Name == MethodName)
                            {
                                Methods[i].Invoke(args);
                                return;
                            }
                        }
                    }
                }

            }
            /// <summary>
            /// Registers a closing script. When function is not empty, it is placed in the script
            /// followed by a fixed suffix, so the caller passes just the function text.
            /// </summary>
            public static void Close(Page pg, string function)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203108230) + (function != string.Empty ? (function + a.j(-203143620)) : string.Empty) + a.j(-203107848), true);
            }

            /// <summary>
            /// Closing script with no callback, registered through ScriptManager.
            /// </summary>
            public static void Close(Page pg)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203107952), true);
            }

            /// <summary>
            /// Closing script for full postbacks, registered through Page.ClientScript.
            /// </summary>
            public static void Close_Sync(Page pg)
            {
                pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), AppManager.UniqueString, a.j(-203108065), true);
            }

            public static void Close_Sync(Page pg, string function)
            {
                // The unique string is read once, so the registration key and the two places it
                // appears inside the script share one value.
                string uniqueString = AppManager.UniqueString;
                pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), uniqueString, a.j(-203107633) + uniqueString + a.j(-203107608) + uniqueString + a.j(-203107683) + (function != string.Empty ? (function + a.j(-203143620)) : string.Empty) + a.j(-203107674), true);
            }

            /// <summary>
            /// Wraps function in fixed script text and registers it as a client script block.
            /// </summary>
            public static void Execute(Page pg, string function)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203107747) + function + a.j(-203107723), true);

            }

            /// <summary>
            /// Registers the same opening text as a startup script instead, which ASP.NET emits at
            /// the end of the form, so it runs after the page's elements exist. The lateBinding
            /// value itself does not change the output.
            /// </summary>
            public static void Execute(Page pg, string function, bool lateBinding)
            {
                ScriptManager.RegisterStartupScript(pg, pg.GetType(), AppManager.UniqueString, a.j(-203107747) + function + a.j(-203107360), true);
            }

            /// <summary>
            /// Full-postback variant with its own wrapper; Download_Sync uses the same wrapper.
            /// </summary>
            public static void Execute_Sync(Page pg, string function)
            {
                pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), AppManager.UniqueString, a.j(-203107518) + function + a.j(-203107485), true);
            }

            /// <summary>
            /// Registers block exactly as given, with no wrapping.
            /// </summary>
            public static void WriteCodeBlock(Page pg, string block)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, block, true);
            }

            /// <summary>
            /// Emits script that assigns value under key. The value text goes through two fixed
            /// substitutions before it is embedded; key is inserted as given.
            /// </summary>
            public static void SetValue(Page pg, string key, object value)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203107474) + key + a.j(-203107559) + C.Str(value).Replace(a.j(-203142046), a.j(-203107582)).Replace(a.j(-203143570), a.j(-203143658)) + a.j(-203143720), true);
            }
            /// <summary>
            /// Same script as SetValue, registered through Page.ClientScript for full postbacks.
            /// </summary>
            public static void SetValue_Sync(Page pg, string key, object value)
            {
                pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), AppManager.UniqueString, a.j(-203107474) + key + a.j(-203107559) + C.Str(value).Replace(a.j(-203142046), a.j(-203107582)).Replace(a.j(-203143570), a.j(-203143658)) + a.j(-203143720), true);
            }

            /// <summary>
            /// Uses the same opening text as SetValue, with the dictionary rendered by
            /// HashToString.
            /// </summary>
            public static void SetObject(Page pg, string key, HybridDictionary value)
            {
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203107474) + key + a.j(-203107573) + HashToString(value) + a.j(-203143806), true);
            }

            /// <summary>
            /// Renders the dictionary between the opening and closing values that SetFunction tests
            /// for. An empty dictionary gives just those two values.
            /// </summary>
            public static string HashToString(HybridDictionary value)
            {
                string str = a.j(-203108190);
                foreach (DictionaryEntry de in value)
                {
                    // bool, int, decimal and double values are written lower-cased, so True
                    // becomes true. Strings are written with two substitutions applied, and
                    // entries of any other type, or null, are left out.
                    if (de.Value is bool || de.Value is int || de.Value is decimal || de.Value is double)
                    {
                        str += a.j(-203144263) + de.Key + a.j(-203108262) + de.Value.ToString().ToLower() + a.j(-203142904);
                    }
                    else if (de.Value is string)
                    {
                        str += a.j(-203144263) + de.Key + a.j(-203107521) + de.Value.ToString().Replace(a.j(-203142046), a.j(-203107582)).Replace(a.j(-203144263), a.j(-203107543)) + a.j(-203100974);
                    }
                }
                // Removes the trailing comma before the closing value is appended.
                str = str.TrimEnd(',');
                str += a.j(-203108182);
                return str;
            }

            /// <summary>
            /// Builds an inner string from the C.Int value of isFile and the filename, applies one
            /// substitution, then wraps it and registers it through ScriptManager.
            /// </summary>
            public static void Download(Page pg, string filename, bool isFile)
            {
                string str = a.j(-203100965) + C.Int(isFile) + a.j(-203100956) + filename + a.j(-203101035);
                str = str.Replace(a.j(-203142046), a.j(-203143590));
                ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, a.j(-203101062) + str + a.j(-203101162), true);
            }

            /// <summary>
            /// Builds the same inner string as Download, but wraps it with Execute_Sync's text and
            /// registers it through Page.ClientScript.
            /// </summary>
            public static void Download_Sync(Page pg, string filename, bool isFile)
            {
                string str = a.j(-203100965) + C.Int(isFile) + a.j(-203100956) + filename + a.j(-203101035);
                str = str.Replace(a.j(-203142046), a.j(-203143590));
                pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), AppManager.UniqueString, a.j(-203107518) + str + a.j(-203107485), true);
            }
        }

        #endregion
    }
}
