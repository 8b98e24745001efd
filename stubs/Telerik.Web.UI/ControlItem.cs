// Stand-in for the Telerik.Web.UI library, written from this project's calls: the base of the
// items that the navigation controls and RadComboBox hold (Text, Value, Enabled, Selected,
// Attributes) and the collection that holds them.
using System;
using System.Collections;
using System.Web.UI;

namespace Telerik.Web.UI
{
    /// <summary>An item of a Rad control. Items are controls, so they can hold child controls.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class ControlItem : Control, IStateManager
    {
        private AttributeCollection _attributes;
        private StateBag _attributeBag;

        public virtual string Text
        {
            get { return (string)ViewState["Text"] ?? string.Empty; }
            set { ViewState["Text"] = value; }
        }

        public virtual string Value
        {
            get { return (string)ViewState["Value"] ?? string.Empty; }
            set { ViewState["Value"] = value; }
        }

        public virtual bool Enabled
        {
            get { object o = ViewState["Enabled"]; return o == null || (bool)o; }
            set { ViewState["Enabled"] = value; }
        }

        public virtual bool Selected
        {
            get { object o = ViewState["Selected"]; return o != null && (bool)o; }
            set { ViewState["Selected"] = value; }
        }

        public string ToolTip
        {
            get { return (string)ViewState["ToolTip"] ?? string.Empty; }
            set { ViewState["ToolTip"] = value; }
        }

        /// <summary>Free name/value pairs kept with the item across postbacks.</summary>
        public AttributeCollection Attributes
        {
            get
            {
                if (_attributes == null)
                {
                    _attributeBag = new StateBag(true);
                    if (IsTrackingViewState) ((IStateManager)_attributeBag).TrackViewState();
                    _attributes = new AttributeCollection(_attributeBag);
                }
                return _attributes;
            }
        }

        internal void SetSelectedOnly(bool value) { ViewState["Selected"] = value; }

        internal void MarkDirty()
        {
            ViewState.SetDirty(true);
            if (_attributeBag != null) _attributeBag.SetDirty(true);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            if (_attributeBag != null) ((IStateManager)_attributeBag).TrackViewState();
        }

        protected override object SaveViewState()
        {
            object own = base.SaveViewState();
            object attrs = _attributeBag == null ? null : ((IStateManager)_attributeBag).SaveViewState();
            return own == null && attrs == null ? null : new Pair(own, attrs);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            if (p.Second != null) ((IStateManager)_attributeBag ?? (IStateManager)GetBag()).LoadViewState(p.Second);
        }

        private StateBag GetBag() { AttributeCollection a = Attributes; return _attributeBag; }

        /// <summary>Copies the item's state into a plain array, for owners that keep items outside the control tree.</summary>
        internal virtual object SaveItem()
        {
            ArrayList attrs = new ArrayList();
            if (_attributes != null)
                foreach (string k in _attributes.Keys) { attrs.Add(k); attrs.Add(_attributes[k]); }
            return new object[] { Text, Value, Enabled, Selected, attrs.ToArray(), Visible };
        }

        internal virtual void LoadItem(object state)
        {
            object[] s = (object[])state;
            Text = (string)s[0]; Value = (string)s[1]; Enabled = (bool)s[2]; Selected = (bool)s[3];
            object[] attrs = (object[])s[4];
            for (int i = 0; i + 1 < attrs.Length; i += 2) Attributes[(string)attrs[i]] = (string)attrs[i + 1];
            Visible = (bool)s[5];
        }

        bool IStateManager.IsTrackingViewState { get { return IsTrackingViewState; } }
        void IStateManager.LoadViewState(object state) { LoadViewState(state); }
        object IStateManager.SaveViewState() { return SaveViewState(); }
        void IStateManager.TrackViewState() { TrackViewState(); }

        /// <summary>Renders the item's child controls (sub-items and any controls the page added).</summary>
        internal void RenderContents(HtmlTextWriter writer) { RenderChildren(writer); }
    }

    /// <summary>
    /// The items of a Rad control. Where the owner is given, each item is also put into the
    /// owner's control tree, so controls added to an item take part in postbacks.
    /// </summary>
    public class ControlItemCollection : StateManagedCollection
    {
        private readonly Control _treeOwner;
        private readonly Type _itemType;

        internal ControlItemCollection(Control treeOwner, Type itemType)
        {
            _treeOwner = treeOwner;
            _itemType = itemType;
        }

        internal Control TreeOwner { get { return _treeOwner; } }

        protected ControlItem ItemAt(int index) { return (ControlItem)((IList)this)[index]; }

        public void Add(ControlItem item) { ((IList)this).Add(item); }
        public void Insert(int index, ControlItem item) { ((IList)this).Insert(index, item); }
        public void Remove(ControlItem item) { ((IList)this).Remove(item); }
        public void RemoveAt(int index) { ((IList)this).RemoveAt(index); }
        public int IndexOf(ControlItem item) { return ((IList)this).IndexOf(item); }
        public bool Contains(ControlItem item) { return ((IList)this).Contains(item); }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
            if (!_itemType.IsInstanceOfType(value))
                throw new ArgumentException("Item must be a " + _itemType.Name);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            ControlItem item = (ControlItem)value;
            if (_treeOwner == null) return;
            int items = 0;
            foreach (Control c in _treeOwner.Controls) if (c is ControlItem) items++;
            if (index < items) _treeOwner.Controls.AddAt(_treeOwner.Controls.IndexOf(ItemAt(index + 1)), item);
            else _treeOwner.Controls.Add(item);
            // Values set before the item joined the tree would not be saved otherwise.
            item.MarkDirty();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (_treeOwner != null) _treeOwner.Controls.Remove((Control)value);
        }

        protected override void OnClear()
        {
            if (_treeOwner != null)
                foreach (object o in this) _treeOwner.Controls.Remove((Control)o);
            base.OnClear();
        }

        protected override object CreateKnownType(int index) { return Activator.CreateInstance(_itemType); }
        protected override Type[] GetKnownTypes() { return new Type[] { _itemType }; }
        protected override void SetDirtyObject(object o) { ((ControlItem)o).MarkDirty(); }

        /// <summary>Finds the first item (this level only) whose Value matches.</summary>
        internal ControlItem FindByValue(string value)
        {
            foreach (ControlItem i in this) if (i.Value == value) return i;
            return null;
        }

        internal ControlItem FindByText(string text)
        {
            foreach (ControlItem i in this) if (i.Text == text) return i;
            return null;
        }

        /// <summary>Item counts of every level, to rebuild items that were added in code.</summary>
        internal object SaveStructure()
        {
            object[] s = new object[Count];
            for (int i = 0; i < Count; i++)
            {
                IHasItems h = ItemAt(i) as IHasItems;
                s[i] = h == null ? null : h.ChildItems.SaveStructure();
            }
            return s;
        }

        internal void LoadStructure(object state)
        {
            object[] s = state as object[];
            if (s == null) return;
            for (int i = 0; i < s.Length; i++)
            {
                if (i >= Count) Add((ControlItem)Activator.CreateInstance(_itemType));
                IHasItems h = ItemAt(i) as IHasItems;
                if (h != null && s[i] != null) h.ChildItems.LoadStructure(s[i]);
            }
        }
    }

    internal interface IHasItems { ControlItemCollection ChildItems { get; } }

    /// <summary>
    /// Base of the navigation controls (tool bar, menu, panel bar, tab strip): items live in the
    /// control tree and post back their position when clicked.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class RadNavigationControl : System.Web.UI.WebControls.WebControl, IPostBackEventHandler, INamingContainer
    {
        protected RadNavigationControl() : base(HtmlTextWriterTag.Div) { }

        internal abstract ControlItemCollection RootItems { get; }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), RootItems.SaveStructure());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            RootItems.LoadStructure(p.Second);
        }

        internal string PathOf(ControlItem item)
        {
            string path = string.Empty;
            Control c = item;
            while (c is ControlItem)
            {
                ControlItemCollection coll = c.Parent is IHasItems ? ((IHasItems)c.Parent).ChildItems : RootItems;
                path = coll.IndexOf((ControlItem)c) + (path.Length > 0 ? ":" + path : string.Empty);
                c = c.Parent;
            }
            return path;
        }

        internal ControlItem ItemAtPath(string path)
        {
            ControlItemCollection coll = RootItems;
            ControlItem item = null;
            foreach (string part in path.Split(':'))
            {
                int i;
                if (coll == null || !int.TryParse(part, out i) || i < 0 || i >= coll.Count) return null;
                item = (ControlItem)((IList)coll)[i];
                coll = item is IHasItems ? ((IHasItems)item).ChildItems : null;
            }
            return item;
        }

        /// <summary>Writes a link for the item: its NavigateUrl, or a postback carrying its position.</summary>
        internal void RenderItemLink(HtmlTextWriter writer, ControlItem item, string navigateUrl, string cssClass)
        {
            if (!string.IsNullOrEmpty(cssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            if (!string.IsNullOrEmpty(item.ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
            if (!item.Enabled || !Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            else if (!string.IsNullOrEmpty(navigateUrl)) writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(navigateUrl));
            else writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, PathOf(item), true));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(item.Text);
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            ControlItem item = ItemAtPath(eventArgument ?? string.Empty);
            if (item != null && item.Enabled) OnItemClick(item);
        }

        internal abstract void OnItemClick(ControlItem item);

        /// <summary>Renders a list of items, each with its link and its child controls.</summary>
        internal void RenderList(HtmlTextWriter writer, ControlItemCollection items, string listClass)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, listClass);
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (ControlItem item in items)
            {
                if (!item.Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Class, item.Selected ? "rItem rSelected" : "rItem");
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                item.RenderControl(writer);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
