// Stand-in for the Telerik.Web.UI library, written from this project's calls: RadComboBox renders
// an HTML select (a multi-select when CheckBoxes is on), binds items from a DataSource, keeps its
// items (with their attributes) across postbacks, reads the posted choice back and raises
// SelectedIndexChanged.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBoxItem : ControlItem
    {
        internal RadComboBox Owner;

        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; }

        /// <summary>Selecting an item of a single-choice box clears the others.</summary>
        public override bool Selected
        {
            get { return base.Selected; }
            set
            {
                if (value && Owner != null && !Owner.CheckBoxes) Owner.ClearSelection();
                base.Selected = value;
            }
        }

        public bool Checked
        {
            get { object o = ViewState["Checked"]; return o != null && (bool)o; }
            set { ViewState["Checked"] = value; }
        }

        public RadComboBox ComboBox { get { return Owner; } }

        internal override object SaveItem() { return new Pair(base.SaveItem(), Checked); }

        internal override void LoadItem(object state)
        {
            Pair p = (Pair)state;
            base.LoadItem(p.First);
            Checked = (bool)p.Second;
        }
    }

    public class RadComboBoxItemCollection : ControlItemCollection
    {
        private readonly RadComboBox _owner;

        internal RadComboBoxItemCollection(RadComboBox owner) : base(null, typeof(RadComboBoxItem)) { _owner = owner; }

        public RadComboBoxItem this[int index] { get { return (RadComboBoxItem)ItemAt(index); } }

        public void Add(string text) { Add(new RadComboBoxItem(text)); }

        public RadComboBoxItem FindItemByValue(string value) { return (RadComboBoxItem)FindByValue(value); }
        public RadComboBoxItem FindItemByText(string text) { return (RadComboBoxItem)FindByText(text); }

        public int FindItemIndexByValue(string value)
        {
            for (int i = 0; i < Count; i++) if (this[i].Value == value) return i;
            return -1;
        }

        public int FindItemIndexByText(string text)
        {
            for (int i = 0; i < Count; i++) if (this[i].Text == text) return i;
            return -1;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            RadComboBoxItem item = (RadComboBoxItem)value;
            bool selected = item.Selected;
            item.Owner = _owner;
            if (selected) item.Selected = true;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            ((RadComboBoxItem)value).Owner = null;
        }
    }

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        private readonly string _text, _oldText, _value, _oldValue;

        public RadComboBoxSelectedIndexChangedEventArgs(string text, string oldText, string value, string oldValue)
        {
            _text = text; _oldText = oldText; _value = value; _oldValue = oldValue;
        }

        public string Text { get { return _text; } }
        public string OldText { get { return _oldText; } }
        public string Value { get { return _value; } }
        public string OldValue { get { return _oldValue; } }
    }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    /// <summary>A drop-down list of RadComboBoxItem, rendered as an HTML select.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    [DefaultProperty("Items")]
    public class RadComboBox : DataBoundControl, IPostBackDataHandler
    {
        private RadComboBoxItemCollection _items;
        private static readonly object EventSelectedIndexChanged = new object();
        private string _oldText, _oldValue;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items
        {
            get { return _items ?? (_items = new RadComboBoxItemCollection(this)); }
        }

        public string DataTextField
        {
            get { return (string)ViewState["DataTextField"] ?? string.Empty; }
            set { ViewState["DataTextField"] = value; }
        }

        public string DataValueField
        {
            get { return (string)ViewState["DataValueField"] ?? string.Empty; }
            set { ViewState["DataValueField"] = value; }
        }

        public bool AppendDataBoundItems
        {
            get { object o = ViewState["AppendDataBoundItems"]; return o != null && (bool)o; }
            set { ViewState["AppendDataBoundItems"] = value; }
        }

        public bool AutoPostBack
        {
            get { object o = ViewState["AutoPostBack"]; return o != null && (bool)o; }
            set { ViewState["AutoPostBack"] = value; }
        }

        /// <summary>Lets several items be checked; rendered as a multi-select list.</summary>
        public bool CheckBoxes
        {
            get { object o = ViewState["CheckBoxes"]; return o != null && (bool)o; }
            set { ViewState["CheckBoxes"] = value; }
        }

        public bool CausesValidation
        {
            get { object o = ViewState["CausesValidation"]; return o == null || (bool)o; }
            set { ViewState["CausesValidation"] = value; }
        }

        public string ValidationGroup
        {
            get { return (string)ViewState["ValidationGroup"] ?? string.Empty; }
            set { ViewState["ValidationGroup"] = value; }
        }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) return i;
                return -1;
            }
            set
            {
                ClearSelection();
                if (value >= 0 && value < Items.Count) Items[value].Selected = true;
            }
        }

        /// <summary>The selected item; with nothing chosen, the first item (as a select shows it).</summary>
        public RadComboBoxItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                if (i < 0 && Items.Count > 0 && !CheckBoxes) i = 0;
                return i < 0 ? null : Items[i];
            }
        }

        public string SelectedValue
        {
            get { RadComboBoxItem item = SelectedItem; return item == null ? string.Empty : item.Value; }
            set
            {
                int i = Items.FindItemIndexByValue(value);
                if (i >= 0) SelectedIndex = i;
            }
        }

        public string Text
        {
            get { RadComboBoxItem item = SelectedItem; return item == null ? string.Empty : item.Text; }
            // Setting Text here only selects an existing item with exactly that text and otherwise
            // changes nothing, unlike Telerik, where Text sets the text of the box's input field
            // even when no item matches.
            set
            {
                int i = Items.FindItemIndexByText(value);
                if (i >= 0) SelectedIndex = i;
            }
        }

        public RadComboBoxItem FindItemByText(string text) { return Items.FindItemByText(text); }
        public RadComboBoxItem FindItemByValue(string value) { return Items.FindItemByValue(value); }
        public int FindItemIndexByValue(string value) { return Items.FindItemIndexByValue(value); }
        public int FindItemIndexByText(string text) { return Items.FindItemIndexByText(text); }

        public void ClearSelection()
        {
            foreach (RadComboBoxItem item in Items) item.SetSelectedOnly(false);
        }

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }

        protected virtual void OnSelectedIndexChanged(RadComboBoxSelectedIndexChangedEventArgs e)
        {
            RadComboBoxSelectedIndexChangedEventHandler h = (RadComboBoxSelectedIndexChangedEventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, e);
        }

        // ---- binding: one item per data row, text and value from the named fields.
        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            if (!AppendDataBoundItems) Items.Clear();
            if (data == null) return;
            foreach (object row in data)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = DataTextField.Length > 0 ? Convert.ToString(DataBinder.GetPropertyValue(row, DataTextField)) : Convert.ToString(row);
                item.Value = DataValueField.Length > 0 ? Convert.ToString(DataBinder.GetPropertyValue(row, DataValueField)) : item.Text;
                Items.Add(item);
            }
        }

        // ---- state: the items are kept in this control's view state.
        protected override object SaveViewState()
        {
            object[] items = new object[Items.Count];
            for (int i = 0; i < items.Length; i++) items[i] = Items[i].SaveItem();
            return new Pair(base.SaveViewState(), items);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            object[] items = (object[])p.Second;
            if (items == null) return;
            Items.Clear();
            foreach (object s in items)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.LoadItem(s);
                Items.Add(item);
            }
        }

        // ---- postback: the select posts item indexes.
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string[] posted = postCollection.GetValues(UniqueID);
            if (posted == null && !CheckBoxes) return false;
            ArrayList chosen = new ArrayList(posted ?? new string[0]);
            if (CheckBoxes)
            {
                bool changed = false;
                for (int i = 0; i < Items.Count; i++)
                {
                    bool now = chosen.Contains(i.ToString());
                    if (Items[i].Checked != now) { Items[i].Checked = now; changed = true; }
                }
                return changed;
            }
            int index;
            if (!int.TryParse((string)chosen[0], out index) || index < 0 || index >= Items.Count) return false;
            if (index == SelectedIndex) return false;
            RadComboBoxItem old = SelectedItem;
            _oldText = old == null ? string.Empty : old.Text;
            _oldValue = old == null ? string.Empty : old.Value;
            SelectedIndex = index;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (CheckBoxes) return;
            if (AutoPostBack && CausesValidation && Page != null) Page.Validate(ValidationGroup);
            OnSelectedIndexChanged(new RadComboBoxSelectedIndexChangedEventArgs(Text, _oldText, SelectedValue, _oldValue));
        }

        // ---- rendering
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (CheckBoxes) writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
            if (AutoPostBack && Page != null)
            {
                PostBackOptions options = new PostBackOptions(this, string.Empty);
                options.AutoPostBack = true;
                if (CausesValidation) { options.PerformValidation = true; options.ValidationGroup = ValidationGroup; }
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, "setTimeout(function(){" + Page.ClientScript.GetPostBackEventReference(options, true) + "},0)");
            }
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// Items are written as option elements of a plain HTML select, with item indexes as
        /// values, and CheckBoxes turns it into a multi-select list. Telerik instead renders the
        /// box as a div holding a text input and a separate drop-down list, and with CheckBoxes
        /// puts a check box beside each item.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int selected = SelectedIndex;
            for (int i = 0; i < Items.Count; i++)
            {
                RadComboBoxItem item = Items[i];
                if (!item.Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                if (CheckBoxes ? item.Checked : i == selected) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                if (!item.Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
            }
        }
    }
}
