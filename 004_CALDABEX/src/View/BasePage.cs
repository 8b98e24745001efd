/*
 * Supplies a page base class that forms inherit for role-based permission checks, for reading and
 * writing values on standard and Telerik controls, and for emitting client script. SetPermissions
 * reads a page id and flags from the query string, finds the page's row in the user's page table,
 * caches it in _drCurrentPage, then searches the row's role-list columns for the user's role id.
 * Most Get/Set helpers branch on the runtime control type and do nothing, or return an empty or
 * default value, for types they do not handle. The nested Window class registers script with
 * ScriptManager or Page.ClientScript, and dispatches postbacks whose event target names a
 * registered server method.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EasyPay;
using Telerik.Web.UI;
using msg;

namespace CALDABEX.View
{
	/// <summary>
	/// Derives from a view-state base page and implements the view interface explicitly, so
	/// Initialize, Notify, Hash and RenderView are reachable only through an interface reference.
	/// </summary>
	public class BasePage : ViewStateToFS.BasePageViewState, EasyPay.View.IView
	{
		#region - > Data Member(s) 
		/// <summary>
		/// Backing store for the interface's Hash property; this class reads and writes it only
		/// through that property, so derived pages or interface callers supply its contents.
		/// </summary>
		protected System.Collections.Specialized.HybridDictionary Hash;
		/// <summary>
		/// Row of the page table for the current page id, looked up on the first SetPermissions
		/// call and reused by later calls on the same page instance.
		/// </summary>
		private System.Data.DataRow _drCurrentPage = null;
		#endregion - > Data Member(s) 

		#region - > Constructor(s) 
		public BasePage()
		{
		}
		#endregion - > Constructor(s) 

		#region - > Other Method(s) 
		/// <summary>
		/// Returns true when the requested kind of access is allowed, checking in this order: a
		/// query-string bypass flag or either of two role codes grants access at once; a page id of
		/// -1 grants it; a non-positive id, or an id absent from the page table, throws; otherwise
		/// type selects which role-list columns of the page row must contain the user's role id. A
		/// null page table, or a type matching no keyword, gives false.
		/// </summary>
		public bool SetPermissions(string type)
		{
			if (ValueConverter.Bool(this.Request.QueryString[StringResolver.ResolveString(255369957)]) ||
				EasyPay.Users.UserRoleCode == StringResolver.ResolveString(255368473) ||
				EasyPay.Users.UserRoleCode == StringResolver.ResolveString(255557191))
				return true;

			// The keyword tests below use plain string equality, so type is uppercased first; a
			// null type throws here.
			type = type.ToUpper();
			
			// The page id comes from the query string; -1 marks a page exempt from the check,
			// while zero or any other negative value is rejected with an exception.
			int pageid = ValueConverter.Int(Request.QueryString[StringResolver.ResolveString(255369970)]);
			if (pageid==-1) return true;

			if(pageid <=0)
				throw new Exception(StringResolver.ResolveString(255369742));
		
			if(EasyPay.Users.dtPages != null)
			{
				// The lookup by primary key runs only once per page instance; Rows.Find needs the
				// page table to have a primary key defined.
				if(_drCurrentPage == null)
				this._drCurrentPage= EasyPay.Users.dtPages.Rows.Find(pageid);
				if(_drCurrentPage== null)
					throw new Exception(StringResolver.ResolveString(255369742));

				if(type ==StringResolver.ResolveString(255557191))
				{
					// The role id is wrapped in the same resolved delimiter on both sides, so one
					// id cannot match inside another: with delimiter d, role 2 is searched as d2d,
					// which is not found in a column holding d12d.
					if(ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369773)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
						return true;
				}
				else if(type ==StringResolver.ResolveString(255371547))
				{
					if(ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369789)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
						return true;		
				}
				else if(type ==StringResolver.ResolveString(255546657))
				{
					if(ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369806)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
						return true;		
				}
				else if(type ==StringResolver.ResolveString(255369809))
				{
					// This keyword reads a second query-string parameter: if it equals the first
					// column's keyword, only the first role column counts; if it equals the second
					// keyword, only the second column counts; any other value lets either column
					// grant access. An absent parameter gives false.
					if(Request.QueryString[StringResolver.ResolveString(255371674)] !=null)
					{
						if(Request.QueryString[StringResolver.ResolveString(255371674)]==StringResolver.ResolveString(255557191) &&
						   ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369773)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
							return true;
						else if(Request.QueryString[StringResolver.ResolveString(255371674)]==StringResolver.ResolveString(255371547) &&
							ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369789)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
						{
							return true;
						}
						else if(	
							Request.QueryString[StringResolver.ResolveString(255371674)]!=StringResolver.ResolveString(255557191) && 
							Request.QueryString[StringResolver.ResolveString(255371674)]!=StringResolver.ResolveString(255371547) &&
						   (ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369773)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069))
						   || ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369789)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069))))
						{
							return true;					
						}
					}
				}
				else if(type ==StringResolver.ResolveString(255369834))
				{
					// Grants access when the role appears in either role-list column, with no
					// query-string parameter consulted.
					if(ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369773)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)) ||
						ValueConverter.Str(_drCurrentPage[StringResolver.ResolveString(255369789)]).Contains(StringResolver.ResolveString(255520069)+EasyPay.Users.UserRoleID+StringResolver.ResolveString(255520069)))
						return true;
				}
			}
			// Reached when the page table is null, type matches no keyword, or the role id is not
			// found in the columns consulted.
			return false;
		}

		/// <summary>
		/// Shows a result on an ActionMessage or a Label, picking the style from the result; other
		/// controls are left untouched. On an ActionMessage a failure shows the cleaned error text,
		/// but a Label always shows msg, so callers targeting a Label must pass failure text in
		/// msg.
		/// </summary>
		protected void ShowMessage(Control ctl, Enums.Result result, string msg, string error, string errorCode)
		{
			if (ctl is ActionMessage)
			{
				ActionMessage actionMsg = (ActionMessage)ctl;
				actionMsg.OffsetTop = 0;
				actionMsg.FadeOut = 15000;
				// Three resolved substrings are stripped from the error text; error must not be
				// null, because Replace runs before the result is even checked.
				string err = error.Replace(StringResolver.ResolveString(255517113), string.Empty).Replace(StringResolver.ResolveString(255579767), string.Empty).Replace(StringResolver.ResolveString(255369828), string.Empty);
				if (result == Enums.Result.Failed)
				{
					actionMsg.ShowError(err, StringResolver.ResolveString(255366477));
				}
				else if (result == Enums.Result.Success)
				{
					actionMsg.ShowSuccess(msg, StringResolver.ResolveString(255369853));
				}
				else if (result == Enums.Result.Warning)
				{
					// A warning reuses ShowError and differs from a failure only by the style
					// string passed with it.
					actionMsg.ShowError(msg, StringResolver.ResolveString(255370123));
				}
			}
			else if (ctl is Label)
			{
				Label lbl = (Label)ctl;
				lbl.Text = msg;
				if (result == Enums.Result.Failed)
				{
					lbl.CssClass = StringResolver.ResolveString(255366477);
				}
				else if (result == Enums.Result.Success)
				{
					lbl.CssClass = StringResolver.ResolveString(255369853);
				}
				else if (result == Enums.Result.Warning)
				{
					lbl.CssClass = StringResolver.ResolveString(255370123);
				}
			}
		}
		
		protected DateTime? GetDateTimeData(System.Web.UI.Control ctl)
		{
			// A control that is not a RadDatePicker yields a non-null value holding
			// default(DateTime), while a picker with no selection yields null, so callers have to
			// handle both cases.
			DateTime? dt = new DateTime?(default(DateTime));

			if (ctl is RadDatePicker)
			{
				return((RadDatePicker)ctl).DateInput.SelectedDate;
			}

			return dt;
		}

		protected void SetDateTimeData(System.Web.UI.WebControls.WebControl ctl,object val)
		{
			
			if(ctl is RadDatePicker)
			{
				// An empty value leaves the picker's current selection in place rather than
				// clearing it.
				if(!ValueConverter.IsEmpty(val))
					((RadDatePicker)ctl).SelectedDate = ValueConverter.Date(val);
			}
		}

		/// <summary>
		/// Builds a date literal for SQL text: the selected date in the database format, wrapped on
		/// both sides in the same resolved string. With no selection, or a control that is not a
		/// picker, a separate resolved string is returned in its place.
		/// </summary>
		protected string GetDBDateTimeString(System.Web.UI.Control ctl)
		{
			if(ctl is RadDatePicker)
			{
				if(((RadDatePicker)ctl).SelectedDate != null)
				{
					return StringResolver.ResolveString(255579767) + ((RadDatePicker)ctl).SelectedDate.Value.ToString(AppManager.DbDateFormat) + StringResolver.ResolveString(255579767);
				}
				else
					return StringResolver.ResolveString(255518808);
			}
			return StringResolver.ResolveString(255518808);
		}

		protected string GetCurrentDBDateString()
		{
			// Same wrapping as GetDBDateTimeString, applied to the server's local current time.
			return StringResolver.ResolveString(255579767) + DateTime.Now.ToString(AppManager.DbDateFormat) + StringResolver.ResolveString(255579767);
		}

		protected string GetCurrentDisplayDateTimeString(DateTime date, string format)
		{
			return date.ToString(format);
		}

		/// <summary>
		/// Uses the display format rather than the database format, and returns an empty string
		/// when nothing is selected.
		/// </summary>
		protected string GetDisplayDateTimeString(Control ctl)
		{
			if(ctl is RadDatePicker)
			{
				if(((RadDatePicker)ctl).SelectedDate != null)
					return ((RadDatePicker)ctl).SelectedDate.Value.ToString(AppManager.DateFormat);
				else
					return string.Empty;
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns visible text, not values. A DropDownList or RadComboBox needs a selected item
		/// here, since SelectedItem is dereferenced directly.
		/// </summary>
		protected string GetSelectedText(Object ctl)
		{
			if(ctl is DropDownList)
			{
				return((DropDownList)ctl).SelectedItem.Text; 
			}

			else if(ctl is RadComboBox)
			{
				return((RadComboBoxItem)((RadComboBox)ctl).SelectedItem).Text; 
			}


			else if(ctl is CheckBoxList)
			{
				// Selected item texts are each followed by a resolved separator, then the last
				// character is cut; e.g. selecting A and C gives A, separator, C, separator,
				// trimmed to A, separator, C.
				CheckBoxList cbl = (CheckBoxList) ctl;
				string text = string.Empty;
				for(int i= 0;i<cbl.Items.Count;i++)
				{
					if(cbl.Items[i].Selected)
						text+= cbl.Items[i].Text+StringResolver.ResolveString(255520093);
				}
				if(text.Length>0) text = text.Substring(0,text.Length-1);
			
				return text;
				
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the text data from specified Webcontrol
		/// </summary>
		/// <param name="ctl"></param>
		/// <returns></returns>
		protected string GetTextData(object ctl)
		{
			// Each branch reads the control's current text or stored value; a list yields its
			// selected value rather than its text, which is what GetSelectedText is for.
			if(ctl is TextBox)
			{
				return ((TextBox)ctl).Text; 
			}

			else if(ctl is RadTextBox)
			{
				return ((RadTextBox)ctl).Text; 
			}
				
			else if(ctl is RadNumericTextBox)
			{
				return ((RadNumericTextBox)ctl).Text; 
			}
			
            else if (ctl is Label)
            {
                return ((Label)ctl).Text;
			}

			else if(ctl is Button)
			{
				return ((Button)ctl).Text;
			}

			else if(ctl is HiddenField)
			{
				return ((HiddenField)ctl).Value;
			}
			else if(ctl is DropDownList)
			{
				return((DropDownList)ctl).SelectedValue; 
			}

			else if(ctl is RadComboBox)
			{
				return((RadComboBox)ctl).SelectedValue; 
			}

			else if(ctl is CheckBoxList)
			{
				// Same join as GetSelectedText, but over item values; selecting values 3 and 7
				// gives 3, separator, 7 once the trailing character is cut.
				CheckBoxList cbl = (CheckBoxList) ctl;
				string id = string.Empty;
				for(int i= 0;i<cbl.Items.Count;i++)
				{
					if(cbl.Items[i].Selected)
						id+= cbl.Items[i].Value+StringResolver.ResolveString(255520093);
				}
				if(id.Length>0) id = id.Substring(0,id.Length-1);
			
				return id;
				
			}

			return string.Empty;
		}

		/// <summary>
		/// Shows a value in the specified Webcontrol: the counterpart of GetTextData over the same
		/// controls (a list selects the value when it holds it)
		/// </summary>
		protected void SetTextData(Control ctl, object value)
		{
			// The value is converted once so every branch assigns the same string. A list is
			// changed only when it has an item with that value, so an unknown value keeps the
			// previous selection.
			string text = ValueConverter.Str(value);
			if(ctl is TextBox) ((TextBox)ctl).Text = text;
			else if(ctl is RadTextBox) ((RadTextBox)ctl).Text = text;
			else if(ctl is RadNumericTextBox) ((RadNumericTextBox)ctl).Text = text;
			else if(ctl is Label) ((Label)ctl).Text = text;
			else if(ctl is Button) ((Button)ctl).Text = text;
			else if(ctl is HiddenField) ((HiddenField)ctl).Value = text;
			else if(ctl is DropDownList && ((DropDownList)ctl).Items.FindByValue(text) != null) ((DropDownList)ctl).SelectedValue = text;
			else if(ctl is RadComboBox && ((RadComboBox)ctl).FindItemByValue(text) != null) ((RadComboBox)ctl).SelectedValue = text;
		}

		/// <summary>
		/// Reads a custom attribute of the selected combo item; the combo must have a selection,
		/// because SelectedItem is dereferenced without a check.
		/// </summary>
		protected string GetAttributeData(Control ctl,string attribute)
		{
			if (ctl is RadComboBox)
			{
				return ValueConverter.Str(((RadComboBox)ctl).SelectedItem.Attributes[attribute]);
			}

			return string.Empty;
		}

		/// <summary>
		/// Reads the attribute from the item at index whether or not it is selected; index must lie
		/// within Items.
		/// </summary>
		protected string GetAttributeData(Control ctl, string attribute, int index)
		{
			if (ctl is RadComboBox)
			{
				return ValueConverter.Str(((RadComboBox)ctl).Items[index].Attributes[attribute]);
			}

			return string.Empty;
		}

		/// <summary>
		/// Marks every item whose attribute equals value as selected, without clearing earlier
		/// selections.
		/// </summary>
		protected void SetComboByAttribute(Control ctl,string attribute, string value)
		{
			if (ctl is RadComboBox)
			{
				RadComboBox cb = (RadComboBox) ctl;
				for(int i=0;i < cb.Items.Count ;i++)
				{
					if(cb.Items[i].Attributes[attribute] == value)
					{
						cb.Items[i].Selected = true;
					}
				}
			}
		}
		
		///--The following method gets data from different ctrls 
		///--and returns a comma separated string


		protected string GetCSVData(System.Web.UI.Control ctl)
		{
			// Each supported control adds its own format to one string, and any trailing ','
			// characters are removed at the end by TrimEnd.
			string ctlValues =string.Empty;
		
			if(ctl is CheckBoxList)
			{
				CheckBoxList cb = (CheckBoxList)ctl;
				for(int i=0;i < cb.Items.Count ;i++)
				{
					if(cb.Items[i].Selected == true)
					{
						// ValueConverter.Int chooses the format: a value that converts to a
						// positive integer is appended bare with a separator, and any other value
						// is placed between two resolved strings.
						if(ValueConverter.Int(cb.Items[i].Value)>0)
							ctlValues +=cb.Items[i].Value+StringResolver.ResolveString(255520093);
						else
							ctlValues +=StringResolver.ResolveString(255579767) +cb.Items[i].Value+StringResolver.ResolveString(255467964);
					}
				}
			}
			
			if(ctl is DropDownList)
			{
				// A DropDownList contributes every item, selected or not, wrapped the same way as
				// non-numeric checkbox values.
				DropDownList ddl = (DropDownList)ctl;
				for(int i=0;i < ddl.Items.Count ;i++)
				{
					ctlValues +=StringResolver.ResolveString(255579767) +ddl.Items[i].Value+StringResolver.ResolveString(255467964);
				}
			}
			
			if(ctl is RadComboBox)
			{
				// A combo contributes every item as its value, a resolved delimiter and one of two
				// resolved markers showing whether the item is selected, so unselected items are
				// reported too.
				RadComboBox rcb = (RadComboBox)ctl;
				string strSelected;
				for(int i=0;i < rcb.Items.Count ;i++)
				{
					strSelected = StringResolver.ResolveString(255520085);
					if(rcb.Items[i].Selected)
					{
						strSelected = StringResolver.ResolveString(255519127);
					}
					else
					{
						strSelected = StringResolver.ResolveString(255520085);
					}
					ctlValues +=rcb.Items[i].Value+StringResolver.ResolveString(255520069)+strSelected+StringResolver.ResolveString(255520093);
				}
			}

			if (ctl is RadTreeView)
			{
				// Only top-level nodes are read; checked child nodes are not included.
				RadTreeView tv = (RadTreeView)ctl;
				for (int i = 0; i < tv.Nodes.Count; i++)
				{
					if (tv.Nodes[i].Checked == true)
					{
						if(ValueConverter.Int(tv.Nodes[i].Value) > 0)
							ctlValues += tv.Nodes[i].Value + StringResolver.ResolveString(255520093);
						else
							ctlValues += StringResolver.ResolveString(255579767) + tv.Nodes[i].Value + StringResolver.ResolveString(255467964);
					}
				}
			}

			if (ctl is RadGrid)
			{
				// Each selected row's first client data key is read from DataKeyValues at that
				// row's ItemIndex, so the grid must declare at least one client data key name.
				RadGrid rg = (RadGrid)ctl;
				for (int i = 0; i < rg.SelectedItems.Count; i++)
				{
					if (rg.SelectedItems[i].Selected == true)
					{
						ctlValues += ValueConverter.Str(((Hashtable)rg.MasterTableView.DataKeyValues[rg.SelectedItems[i].ItemIndex])[rg.MasterTableView.ClientDataKeyNames[0]]) + StringResolver.ResolveString(255520093);
					}
				}
			}
		

			if(ctlValues.Length>0) ctlValues = ctlValues.TrimEnd(',');
			return ctlValues;
		}

		protected bool GetBoolData(System.Web.UI.WebControls.WebControl ctl)
		{
			// RadioButton is tested first because it derives from CheckBox; both branches return
			// Checked, and other controls give false.
			if(ctl is RadioButton)
			{
				return((RadioButton)ctl).Checked;
            }
			
			if(ctl is CheckBox)
			{
				return((CheckBox)ctl).Checked;
			}

			return false;
		}

		protected void SetBoolData(System.Web.UI.WebControls.WebControl ctl, object val)
		{
			// The early returns keep a radio button from also taking the CheckBox branch.
			if(ctl is RadioButton)
			{
				((RadioButton)ctl).Checked = ValueConverter.Bool(val);
                return;
			}
			
			if(ctl is CheckBox)
			{
				((CheckBox)ctl).Checked = ValueConverter.Bool(val);
				return;
			}
		}

		/// <summary>
		/// Builds a row-less DataTable with one column per bound column's DataField plus
		/// DataKeyField if that is missing, so the grid can be bound while still finding every
		/// field it names. Columns are added by name only, so each has the default string type.
		/// </summary>
		protected DataTable GetEmptyGridData(System.Web.UI.WebControls.DataGrid dg) 
		{
			DataTable dt = new DataTable();

			for(int i=0;i<dg.Columns.Count;i++)
			{
				if(dg.Columns[i] is BoundColumn)
				{
					dt.Columns.Add(((BoundColumn) dg.Columns[i]).DataField);
				}
			}
			//--Converting datakeyfield to string
			if(!ValueConverter.IsEmpty(dg.DataKeyField) && !dt.Columns.Contains(ValueConverter.Str(dg.DataKeyField)))
			{
				dt.Columns.Add(ValueConverter.Str(dg.DataKeyField));
			}

			return dt;
		}

		/// <summary>
		/// Same as the DataGrid overload, using GridBoundColumn fields and the first client data
		/// key name when one is declared.
		/// </summary>
		protected DataTable GetEmptyGridData(Telerik.Web.UI.RadGrid dg)
		{
			DataTable dt = new DataTable();

			for(int i=0;i<dg.Columns.Count;i++)
			{
				if(dg.Columns[i] is GridBoundColumn)
				{
					dt.Columns.Add(((GridBoundColumn) dg.Columns[i]).DataField);
				}
			}
			//--Converting datakeyfield to string
			if(ValueConverter.Int(dg.MasterTableView.ClientDataKeyNames.Length) > 0
				&& !dt.Columns.Contains(ValueConverter.Str(dg.MasterTableView.ClientDataKeyNames[0])))
			{
				dt.Columns.Add(ValueConverter.Str(dg.MasterTableView.ClientDataKeyNames[0]));
			}

			return dt;
		}

		/// <summary>
		/// Binds a data source to a list control with the given text and value fields. Unless
		/// AppendDataBoundItems is set, DataBind replaces the existing items, so PreSeedList must
		/// run after this. Unsupported controls are left unchanged.
		/// </summary>
		protected void SetListData(Control ctl,object ds,string displayField, string valueField)
		{
			if(ctl is DropDownList)
			{
				((DropDownList) ctl).DataSource = ds;
				((DropDownList) ctl).DataTextField= displayField;
				((DropDownList) ctl).DataValueField = valueField;
				((DropDownList) ctl).DataBind();
				return;
			}

			else if(ctl is RadComboBox)
			{
				((RadComboBox) ctl).DataSource = ds;
				((RadComboBox) ctl).DataTextField = displayField;
				((RadComboBox) ctl).DataValueField = valueField;
				((RadComboBox) ctl).DataBind();
				return;
			}



			else if(ctl is CheckBoxList)
			{
				((CheckBoxList ) ctl).DataSource = ds;
				((CheckBoxList ) ctl).DataTextField= displayField;
				((CheckBoxList ) ctl).DataValueField = valueField;
				((CheckBoxList ) ctl).DataBind();
				return;
			}
				

				
				
			
			else if(ctl is ListBox)
			{
				((ListBox) ctl).DataSource = ds;
				((ListBox) ctl).DataTextField= displayField;
				((ListBox) ctl).DataValueField = valueField;
				((ListBox) ctl).DataBind();
				
				return;
			}
			
			else if(ctl is RadioButtonList)
			{
				((RadioButtonList) ctl).DataSource = ds;
				((RadioButtonList) ctl).DataTextField= displayField;
				((RadioButtonList) ctl).DataValueField = valueField;
				((RadioButtonList) ctl).DataBind();

				return;
			}
				
			
		}

		protected void SetCountryListData(Control ctl)
		{
			// Appends one item per country name, with the name as both text and value, without
			// clearing the list; calling it twice duplicates the entries.
			EasyPay.Core.CountryList countryList = new EasyPay.Core.CountryList();
			string[] arrCountryList=countryList.GetCountryList();
			if(ctl is DropDownList)
			{
				DropDownList ddl = (DropDownList)ctl;
				ListItem lstItem = null;
				for(int i=0; i < arrCountryList.GetLength(0);i++)
				{
					lstItem = new ListItem(arrCountryList[i],arrCountryList[i]);
					ddl.Items.Add(lstItem);
				}
				return;
			}

			else if(ctl is RadComboBox)
			{
				RadComboBox rcb = (RadComboBox)ctl;
				RadComboBoxItem lstItem = null;
				for(int i=0; i < arrCountryList.GetLength(0);i++)
				{
					lstItem = new RadComboBoxItem(arrCountryList[i],arrCountryList[i]);
					rcb.Items.Add(lstItem);
				}
				return;
			}

		}

		protected void SetNationlityData(Control ctl)
		{
			// Same as SetCountryListData, filled from the nationality list instead.
			EasyPay.Core.CountryList countryList = new EasyPay.Core.CountryList();
			string[] arrCountryList=countryList.GetNationality();
			if(ctl is DropDownList)
			{
				DropDownList ddl = (DropDownList)ctl;
				ListItem lstItem = null;
				for(int i=0; i < arrCountryList.GetLength(0);i++)
				{
					lstItem = new ListItem(arrCountryList[i],arrCountryList[i]);
					ddl.Items.Add(lstItem);
				}
				return;
			}

			else if(ctl is RadComboBox)
			{
				RadComboBox rcb = (RadComboBox)ctl;
				RadComboBoxItem lstItem = null;
				for(int i=0; i < arrCountryList.GetLength(0);i++)
				{
					lstItem = new RadComboBoxItem(arrCountryList[i],arrCountryList[i]);
					rcb.Items.Add(lstItem);
				}
				return;
			}

		}

		protected void SetCSVData(Control ctl,string csv)
		{
			// Selects each item whose value appears in the comma-split csv, without clearing
			// earlier selections. Values must match exactly, so a space after a comma stops that
			// value from matching.
			if(ctl is CheckBoxList)
			{
				string [] strArr = csv.Split(',');
				System.Web.UI.WebControls.CheckBoxList cb=(System.Web.UI.WebControls.CheckBoxList)ctl;
				for(int i=0;i<strArr.Length;i++)
				{
					if(cb.Items.FindByValue(strArr[i])!= null)
					{
						cb.Items.FindByValue(strArr[i]).Selected = true;
					}
				}
			}

		}


		/// <summary>
		/// items holds text/value pairs. The loop walks them from the end and inserts each pair at
		/// index 0, so they land ahead of existing items in their given order: items All, 0, None,
		/// -1 inserts None, then All, giving All, None, followed by the existing items. With an odd
		/// count, items[0] is skipped because the loop stops when i reaches 0.
		/// </summary>
		protected void PreSeedList(Control ctl, bool selected, params string[] items)
		{
			if(ctl is DropDownList)
			{
				
				{
					ListItem lstItem;
					for(int i=items.Length-1;i > 0;i-=2)
					{
						lstItem = new ListItem(items[i-1],items[i]);
						((DropDownList) ctl).Items.Insert(0,lstItem);
					}
				}

				if(selected && ((DropDownList)ctl).Items.Count > 0)
					((DropDownList) ctl).SelectedIndex =1;
			}

			else if(ctl is RadComboBox)
			{
				{
					RadComboBoxItem lstItem;
					for(int i=items.Length-1;i > 0;i-=2)
					{
						lstItem = new RadComboBoxItem(items[i-1],items[i]);
						((RadComboBox) ctl).Items.Insert(0,lstItem);
					}
				}
				if(selected && ((RadComboBox)ctl).Items.Count > 0)
					((RadComboBox) ctl).SelectedIndex =1;
			}

				
			else if(ctl is CheckBoxList)
			{
				ListItem lstItem;
				for(int i=items.Length-1;i > 0;i-=2)
				{
					lstItem = new ListItem(items[i-1],items[i]);
					((CheckBoxList) ctl).Items.Insert(0,lstItem);
				}
				if(selected) ((CheckBoxList) ctl).Items[0].Selected = true;
				
			}
		}
		
		/// <summary>
		/// Sets Selected on every CheckBoxList item to chk. DropDownList and RadComboBox are
		/// accepted but left unchanged.
		/// </summary>
		protected void CheckListData(Control ctl, bool chk)
		{
			if(ctl is DropDownList)
			{
				return;
			}

			else if(ctl is RadComboBox)
			{
				return;
			}

			else if (ctl is CheckBoxList)
			{
				if(((CheckBoxList)ctl).Items.Count >0)
				{
					for(int i=0;i < ((CheckBoxList)ctl).Items.Count ;i++)
					{
						((CheckBoxList)ctl).Items[i].Selected =  chk;	
					}
				}
			}
				
		}


		//Enable or Disable a control
		protected void RenderCtl(System.Web.UI.WebControls.WebControl ctl, bool val)
		{
			ctl.Enabled = val;
		}
		
		protected void ShowControl(System.Web.UI.WebControls.WebControl ctl, bool val)
		{
			ctl.Visible = val;
		}

		protected string QS(string str)
		{
			return ValueConverter.Str(Request.QueryString[str]);
		}

		/// <summary>
		/// Every tab's Enabled is set to set, except tabs whose Value equals setElse, which get the
		/// opposite; e.g. set false with setElse naming one tab disables all other tabs and enables
		/// that one.
		/// </summary>
		protected void RenderRadStripCtl(RadTabStrip rts,bool set,string setElse)
		{
			bool _else;
			if(set)
			{
				_else = false;
			}
			else
			{
				_else = true;
			}
			if(rts.Tabs.Count > 0)
			{
				for(int i=0;i < rts.Tabs.Count ;i++)
				{
					if(rts.Tabs[i].Value == setElse)
					{
						rts.Tabs[i].Enabled = _else;
					}
					else
					{
						rts.Tabs[i].Enabled = set;
					}
				}
			}
		}

		/// <summary>
		/// Depth-first search that tests Root before its children and returns the first match, or
		/// null. Unlike Control.FindControl, it descends through naming containers.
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

		/// <summary>
		/// Columns typed DateTime or TimeSpan get the configured format and centred alignment; the
		/// as-casts require such columns to be GridBoundColumn instances.
		/// </summary>
		public static void ApplyGridFormatting(RadGrid dg)
		{
			foreach (GridColumn gc in dg.Columns)
			{
				if (gc.DataType == typeof(DateTime))
				{
					(gc as GridBoundColumn).DataFormatString = AppManager.GridDateFormat;
					(gc as GridBoundColumn).ItemStyle.HorizontalAlign = HorizontalAlign.Center;
				}
				else if (gc.DataType == typeof(TimeSpan))
				{
					(gc as GridBoundColumn).DataFormatString = AppManager.GridTimeSpan;
					(gc as GridBoundColumn).ItemStyle.HorizontalAlign = HorizontalAlign.Center;
				}
			}
		}

		/// <summary>
		/// Returns a column's distinct values in sorted order, joined by cNewSplit. Sorting a
		/// DataView puts equal values next to each other, so comparing each value with the previous
		/// one drops repeats; e.g. B, A, B gives A, cNewSplit, B. Because lastvalue starts empty,
		/// empty values never appear in the result.
		/// </summary>
		static string RemoveDuplicates(System.Data.DataTable sourcedatatable, string fieldname, char cNewSplit)
		{
			String finalstring = "";
			DataTable dtTemp;
			DataView tempdataview;
			dtTemp = sourcedatatable.Clone();
			tempdataview = new DataView(sourcedatatable);
			tempdataview.Sort = fieldname;

			string lastvalue = "";
			for (int i = 0; i < tempdataview.Count; i++)
			{
				string tempvalue = tempdataview[i][fieldname].ToString();
				if (lastvalue != tempvalue)
				{
					lastvalue = tempdataview[i][fieldname].ToString();
					finalstring = finalstring + lastvalue + cNewSplit;
				}
			}
			if (finalstring.EndsWith(ValueConverter.Str(cNewSplit)) && finalstring.Length > 1)
			{
				finalstring = finalstring.TrimEnd(cNewSplit);
			}

			return finalstring;

		}


		/// <summary>
		/// Returns the first address DNS lists for this server's own host name; whether it is IPv4
		/// or IPv6 depends on the order the resolver returns.
		/// </summary>
		public static string FetchIPAddress()
		{
			string strHostName = System.Net.Dns.GetHostName();
			return System.Net.Dns.GetHostAddresses(strHostName).GetValue(0).ToString();
		}
		#endregion - > Other Method(s) 
		
		#region - > EasyPay.View.IView 
		
		#region - >  IView Properties Implementation
        void EasyPay.View.IView.Initialize()
        {
        }

        /// <summary>
        /// Writes tags and msg directly into the response output, separated by the configured
        /// newline string.
        /// </summary>
        void EasyPay.View.IView.Notify(string tags, string msg, Enums.Result result, string errorCode)
		{
			Response.Write(tags + AppManager.NewLine + msg);
		}
		#endregion	IView Properties Implementation
	
		#region - >  IView Method Implementation
		
		/// <summary>
		/// Exposes the protected Hash field through the interface.
		/// </summary>
		System.Collections.Specialized.HybridDictionary EasyPay.View.IView.Hash
		{
			get{ return this.Hash; }
			set{ this.Hash = value;}
		}
		void EasyPay.View.IView.RenderView(object obj)
        {

        }

        #endregion	IView Method Implementation
		#endregion - >  EasyPay.View.IView
		
		/// <summary>
		/// Static helpers that turn server-side calls into client script. The ScriptManager
		/// registrations also reach partial postbacks, whereas the _Sync variants use
		/// Page.ClientScript, which is only emitted on full page renders.
		/// </summary>
		protected class Window
		{
			/// <summary>
			/// Signature for server methods that client script can call by name; the argument
			/// arrives either as a HybridDictionary of parsed pairs or as the raw argument string.
			/// </summary>
			public delegate void ServerMethodHandler(object sender);

			/// <summary>
			/// Builds the client stub for one server method from resolved script fragments. The
			/// method name is inserted twice, and the sender's ID goes in between resolved strings
			/// when the sender is an UpdatePanel; any other sender puts a different resolved string
			/// there.
			/// </summary>
			private static string WriteInitScript(string method, object sender)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				string objectSet = sender is UpdatePanel ? StringResolver.ResolveString(255579767) + ((UpdatePanel)sender).ID + StringResolver.ResolveString(255579767) : StringResolver.ResolveString(255518808);
				sb.Append(StringResolver.ResolveString(255372273) + method + StringResolver.ResolveString(255372047));
				sb.Append(StringResolver.ResolveString(255372055));
				sb.Append(StringResolver.ResolveString(255372094));
				sb.Append(StringResolver.ResolveString(255372153));
				sb.Append(StringResolver.ResolveString(255370424) + objectSet + StringResolver.ResolveString(255370489));
				sb.Append(StringResolver.ResolveString(255370248));
				sb.Append(StringResolver.ResolveString(255370274) + method + StringResolver.ResolveString(255370347));
				sb.Append(StringResolver.ResolveString(255370363));
				sb.Append(StringResolver.ResolveString(255370630));
				return sb.ToString();
			}

			/// <summary>
			/// Must be called on every request: on the first load it registers one stub per method,
			/// and on a postback it parses the event target and invokes the matching method. A
			/// sender that is neither a Page nor an UpdatePanel makes it return at once.
			/// </summary>
			public static void SetFunction(object sender, params ServerMethodHandler[] Methods)
			{
				bool isPostback = false;
				
				if (sender is Page)
					isPostback = ((Page)sender).IsPostBack;
				else if (sender is UpdatePanel)
					isPostback = ((UpdatePanel)sender).Page.IsPostBack;
				else return;

				Page page = sender is Page ? (Page)sender : ((UpdatePanel)sender).Page;

				if (!isPostback)
				{
					string Script = StringResolver.ResolveString(255370655);
					for (int i = 0; i < Methods.Length; i++)
						Script += WriteInitScript(Methods[i].Method.Name, sender);

					// Registered under one fixed key and type, so ScriptManager keeps only the
					// first registration when SetFunction runs more than once per request.
					ScriptManager.RegisterStartupScript(page, page.GetType(), StringResolver.ResolveString(255370672), Script, true);
				}

				if (page.Request.Form[StringResolver.ResolveString(255370693)] != null)
				{
					// The target must contain a resolved marker, which is stripped, then the
					// method name, a resolved separator and the arguments; e.g. marker, Save,
					// separator, 42 invokes Save with the string 42.
					string EventTarget = ValueConverter.Str(page.Request.Form[StringResolver.ResolveString(255370693)]);
					if (EventTarget.Contains(StringResolver.ResolveString(255370731)))
					{
						EventTarget = EventTarget.Replace(StringResolver.ResolveString(255370731), string.Empty);
						string MethodName = EventTarget.Substring(0, EventTarget.IndexOf(StringResolver.ResolveString(255370737)));
						string Arguments = EventTarget.Replace(MethodName + StringResolver.ResolveString(255370737), string.Empty);
						object Args = new object();

						// Arguments that start and end with the same delimiters HashToString
						// emits, and that contain the key/value marker, are parsed into a
						// HybridDictionary; anything else is passed as the raw string.
						if (Arguments.IndexOf(StringResolver.ResolveString(255368138)) == 0 && Arguments.LastIndexOf(StringResolver.ResolveString(255370505)) == Arguments.Length - 1 && Arguments.Contains(StringResolver.ResolveString(255370497)))
						{
							Arguments = Arguments.Substring(1, Arguments.Length - 2);
							// Pairs are split on each comma, so a string value that contains a
							// comma is broken across pairs.
							string[] strArgs = Arguments.Split(new char[] { ',' });
							string[] strArg = new string[0];
							HybridDictionary hdArgs= new HybridDictionary();
							for (int i = 0; i < strArgs.Length; i++)
							{
								if (strArgs[i].Contains(StringResolver.ResolveString(255370497)))
								{
									strArg = strArgs[i].Split(new string[]{StringResolver.ResolveString(255370521)}, StringSplitOptions.None);
									strArg[0]=strArg[0].Trim('"');
									
									// A value containing a resolved marker stays a string with its
									// outer double quotes trimmed; two resolved words map to true
									// and false; anything else goes through ValueConverter.Dbl, so
									// numbers arrive as double.
									if (strArg[1].Contains(StringResolver.ResolveString(255517113)))
										hdArgs[strArg[0]] = strArg[1].Trim('"');
									else if (strArg[1].ToLower() == StringResolver.ResolveString(255370514))
										hdArgs[strArg[0]] = true;
									else if (strArg[1].ToLower() == StringResolver.ResolveString(255370541))
										hdArgs[strArg[0]] = false;
									else
										hdArgs[strArg[0]] = ValueConverter.Dbl(strArg[1]);
								}
							}
							Args = hdArgs;
						}
						else
							Args = Arguments;

						// Only the first method whose name matches is invoked, and SetFunction
						// then returns; an unmatched name does nothing.
						for (int i = 0; i < Methods.Length; i++)
						{
							if (Methods[i].Method.Name == MethodName )
							{
								Methods[i].Invoke(Args);
								return;
							}
						}
					}
				}
			}

			public static void Close(Page pg, string function)
			{
				// When function is non-empty, it is placed with a resolved suffix between the
				// opening and closing close-script fragments.
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, StringResolver.ResolveString(255370553) + (function != string.Empty ? function + StringResolver.ResolveString(255469158) : string.Empty) + StringResolver.ResolveString(255370919), true);
			}

			public static void Close(Page pg)
			{
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, StringResolver.ResolveString(255370959), true);
			}

			public static void Close_Sync(Page pg)
			{
				// Same as Close(Page), registered through Page.ClientScript with its own resolved
				// script, so it only takes effect on full postbacks.
				pg.ClientScript.RegisterClientScriptBlock(pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255370846), true);
			}

			public static void Close_Sync(Page pg, string function)
			{
				string uniqueString = AppManager.UniqueString;
				// The unique key is used as the registration key and is also inserted twice into
				// the script text.
				pg.ClientScript.RegisterClientScriptBlock(pg.GetType(),
				uniqueString,
				StringResolver.ResolveString(255371182) + uniqueString + StringResolver.ResolveString(255371191) + uniqueString + StringResolver.ResolveString(255371228) + (function != string.Empty ? function + StringResolver.ResolveString(255469158) : string.Empty) + StringResolver.ResolveString(255371253), true);
			}

			public static void Execute(Page pg, string function)
			{
				// Registers a client script block that wraps function between two resolved
				// fragments.
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, StringResolver.ResolveString(255371036) + function + StringResolver.ResolveString(255371044), true);
			}

			public static void Execute(Page pg, string function, bool lateBinding)
			{
				// Registers a startup script, which is emitted at the end of the form, and closes
				// it with a different resolved fragment than the two-argument overload.
				ScriptManager.RegisterStartupScript(pg, pg.GetType(), AppManager.UniqueString, StringResolver.ResolveString(255371036) + function + StringResolver.ResolveString(255369407), true);
			}

			public static void Execute_Sync(Page pg, string function)
			{
				pg.ClientScript.RegisterClientScriptBlock(pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369233) + function + StringResolver.ResolveString(255369266), true); 
			}

			public static void WriteCodeBlock(Page pg, string block)
			{
				// block is registered verbatim; the final true makes ScriptManager add the script
				// tags around it.
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), AppManager.UniqueString, block, true);
			}

			public static void SetValue(Page pg, string key, object value)
			{
				// Emits an assignment to key on the client; the value's text gets two resolved
				// replacements, in this order, before it is embedded.
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369293) + key + StringResolver.ResolveString(255369304) + ValueConverter.Str(value).Replace(StringResolver.ResolveString(255368156), StringResolver.ResolveString(255369297)).Replace(StringResolver.ResolveString(255579767), StringResolver.ResolveString(255369322)) + StringResolver.ResolveString(255559682), true);
			}

			public static void SetValue_Sync(Page pg, string key, object value)
			{
				// Same script as SetValue, registered through Page.ClientScript.
				pg.ClientScript.RegisterClientScriptBlock(pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369293) + key + StringResolver.ResolveString(255369304) + ValueConverter.Str(value).Replace(StringResolver.ResolveString(255368156), StringResolver.ResolveString(255369297)).Replace(StringResolver.ResolveString(255579767), StringResolver.ResolveString(255369322)) + StringResolver.ResolveString(255559682), true);
			}

			public static void SetObject(Page pg, string key, HybridDictionary value)
			{
				// Embeds the dictionary in the delimited format HashToString builds, which is the
				// same format SetFunction recognises when it parses arguments.
				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369293) + key + StringResolver.ResolveString(255369315) + HashToString(value) + StringResolver.ResolveString(255579819), true);
			}

			public static string HashToString(HybridDictionary value)
			{
				// Only bool, int, decimal and double values are written unquoted and lowercased,
				// so True becomes true; strings get two escaping replacements before being
				// wrapped; entries of any other type, including null values, are skipped.
				string strValues = StringResolver.ResolveString(255368138);
				foreach (DictionaryEntry de in value)
				{
					if (de.Value is bool || de.Value is int || de.Value is decimal || de.Value is double)
					{
						strValues += StringResolver.ResolveString(255517113) + de.Key + StringResolver.ResolveString(255370521) + de.Value.ToString().ToLower() + StringResolver.ResolveString(255520093);
					}
					else if (de.Value is string)
					{
						strValues += StringResolver.ResolveString(255517113) + de.Key + StringResolver.ResolveString(255369335) + de.Value.ToString().Replace(StringResolver.ResolveString(255368156), StringResolver.ResolveString(255369297)).Replace(StringResolver.ResolveString(255517113), StringResolver.ResolveString(255369601)) + StringResolver.ResolveString(255369626);
					}
				}
				// Strips any trailing ',' characters left by the last entry before the closing
				// delimiter is added.
				strValues = strValues.TrimEnd(',');
				strValues += StringResolver.ResolveString(255370505);

				return strValues;
			}

			public static void Download(Page pg, string filename, bool isFile)
			{
				//putting the double slashes in & doesn't seem to want to write the "\" to the attribute
				//Have to create the url as a temp variable coz can't format into a string
				string url;
				// isFile is turned into an integer with ValueConverter.Int and put into the URL
				// ahead of filename, which goes in as given between resolved fragments; every
				// backslash is then turned into a forward slash.
				url = StringResolver.ResolveString(255369619) + ValueConverter.Int(isFile) + StringResolver.ResolveString(255369676) + filename + StringResolver.ResolveString(255369693);
				url = url.Replace('\\', '/');

				ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369522) + url + StringResolver.ResolveString(255369566), true);
			}

			public static void Download_Sync(Page pg, string filename, bool isFile)
			{
				//putting the double slashes in & doesn't seem to want to write the "\" to the attribute
				//Have to create the url as a temp variable coz can't format into a string
				string url;
				// Builds the same URL as Download but registers it through Page.ClientScript
				// inside the Execute_Sync wrapper fragments, so it only takes effect on full
				// postbacks.
				url = StringResolver.ResolveString(255369619) + ValueConverter.Int(isFile) + StringResolver.ResolveString(255369676) + filename + StringResolver.ResolveString(255369693);
				url = url.Replace('\\', '/');
				pg.ClientScript.RegisterClientScriptBlock(pg.GetType(),
				AppManager.UniqueString, StringResolver.ResolveString(255369233) + url + StringResolver.ResolveString(255369266), true);
			}
		}
	}
}
