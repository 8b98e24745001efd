// Stand-in for the Telerik.Web.UI library, written from this project's calls: RadToolBar,
// RadMenu, RadPanelBar, RadTabStrip, RadTreeView and RadListBox with their items. They render
// plain HTML lists of links/checkboxes and post back clicks, checks and selections.
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    // ---------------------------------------------------------------- tool bar
    public class RadToolBarItem : ControlItem
    {
        public string ImageUrl
        {
            get { return (string)ViewState["ImageUrl"] ?? string.Empty; }
            set { ViewState["ImageUrl"] = value; }
        }

        public string NavigateUrl
        {
            get { return (string)ViewState["NavigateUrl"] ?? string.Empty; }
            set { ViewState["NavigateUrl"] = value; }
        }

        public string CommandName
        {
            get { return (string)ViewState["CommandName"] ?? string.Empty; }
            set { ViewState["CommandName"] = value; }
        }

        public string CommandArgument
        {
            get { return (string)ViewState["CommandArgument"] ?? string.Empty; }
            set { ViewState["CommandArgument"] = value; }
        }

        public bool IsSeparator
        {
            get { object o = ViewState["IsSeparator"]; return o != null && (bool)o; }
            set { ViewState["IsSeparator"] = value; }
        }

        /// <summary>Controls shown in place of the button's link (instantiated into the item at Init).</summary>
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadToolBarItem)), Browsable(false), DefaultValue(null)]
        public ITemplate ItemTemplate { get; set; }

        private bool _instantiated;

        protected override void OnInit(EventArgs e)
        {
            if (ItemTemplate != null && !_instantiated)
            {
                _instantiated = true;
                ItemTemplate.InstantiateIn(this);
            }
            base.OnInit(e);
        }

        public RadToolBar ToolBar { get { return Parent as RadToolBar; } }

        protected override void Render(HtmlTextWriter writer)
        {
            RadToolBar bar = ToolBar;
            if (bar == null) return;
            if (IsSeparator) { writer.Write("<span class=\"rtbSeparator\">|</span>"); return; }
            if (ItemTemplate != null) { RenderContents(writer); return; }
            if (ImageUrl.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl));
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, Text);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            bar.RenderItemLink(writer, this, NavigateUrl, "rtbButton");
            RenderContents(writer);
        }
    }

    /// <summary>A tool bar button: clicking it posts back and raises the bar's ButtonClick.</summary>
    public class RadToolBarButton : RadToolBarItem
    {
        public RadToolBarButton() { }
        public RadToolBarButton(string text) { Text = text; }

        public bool CausesValidation
        {
            get { object o = ViewState["CausesValidation"]; return o == null || (bool)o; }
            set { ViewState["CausesValidation"] = value; }
        }
    }

    public class RadToolBarItemCollection : ControlItemCollection
    {
        internal RadToolBarItemCollection(Control owner) : base(owner, typeof(RadToolBarItem)) { }
        public RadToolBarItem this[int index] { get { return (RadToolBarItem)ItemAt(index); } }
        public RadToolBarItem FindItemByValue(string value) { return (RadToolBarItem)FindByValue(value); }
        public RadToolBarItem FindItemByText(string text) { return (RadToolBarItem)FindByText(text); }
        /// <summary>
        /// Only RadToolBarButton is listed as a known item type here, while Telerik's RadToolBar
        /// also has RadToolBarDropDown and RadToolBarSplitButton items.
        /// </summary>
        protected override object CreateKnownType(int index) { return new RadToolBarButton(); }
        protected override Type[] GetKnownTypes() { return new Type[] { typeof(RadToolBarButton) }; }
    }

    public class RadToolBarEventArgs : EventArgs
    {
        private readonly RadToolBarItem _item;
        public RadToolBarEventArgs(RadToolBarItem item) { _item = item; }
        public RadToolBarItem Item { get { return _item; } }
    }

    public delegate void RadToolBarEventHandler(object sender, RadToolBarEventArgs e);

    /// <summary>A row of buttons; a click posts back and raises ButtonClick with the button.</summary>
    public class RadToolBar : RadNavigationControl
    {
        private RadToolBarItemCollection _items;
        private static readonly object EventButtonClick = new object();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadToolBarItemCollection Items
        {
            get { return _items ?? (_items = new RadToolBarItemCollection(this)); }
        }

        internal override ControlItemCollection RootItems { get { return Items; } }

        public event RadToolBarEventHandler ButtonClick
        {
            add { Events.AddHandler(EventButtonClick, value); }
            remove { Events.RemoveHandler(EventButtonClick, value); }
        }

        public RadToolBarItem FindItemByValue(string value) { return Items.FindItemByValue(value); }
        public RadToolBarItem FindItemByText(string text) { return Items.FindItemByText(text); }

        protected virtual void OnButtonClick(RadToolBarEventArgs e)
        {
            RadToolBarEventHandler h = (RadToolBarEventHandler)Events[EventButtonClick];
            if (h != null) h(this, e);
        }

        internal override void OnItemClick(ControlItem item)
        {
            RadToolBarButton b = item as RadToolBarButton;
            if (b != null && b.CausesValidation) Page.Validate();
            OnButtonClick(new RadToolBarEventArgs((RadToolBarItem)item));
        }

        protected override void RenderContents(HtmlTextWriter writer) { RenderList(writer, Items, "rtbUL"); }
    }

    // ---------------------------------------------------------------- menu
    public class RadMenuItem : ControlItem, IHasItems
    {
        private RadMenuItemCollection _items;
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, string navigateUrl) { Text = text; NavigateUrl = navigateUrl; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get { return _items ?? (_items = new RadMenuItemCollection(this)); } }
        ControlItemCollection IHasItems.ChildItems { get { return Items; } }

        public string NavigateUrl
        {
            get { return (string)ViewState["NavigateUrl"] ?? string.Empty; }
            set { ViewState["NavigateUrl"] = value; }
        }

        public RadMenu Menu
        {
            get { Control c = Parent; while (c != null && !(c is RadMenu)) c = c.Parent; return (RadMenu)c; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RadMenu menu = Menu;
            if (menu == null) return;
            menu.RenderItemLink(writer, this, NavigateUrl, "rmLink");
            // Child controls that the page put into the item come first, then the sub-items.
            foreach (Control c in Controls) if (!(c is ControlItem)) c.RenderControl(writer);
            if (Items.Count > 0) menu.RenderList(writer, Items, "rmGroup");
        }
    }

    public class RadMenuItemCollection : ControlItemCollection
    {
        internal RadMenuItemCollection(Control owner) : base(owner, typeof(RadMenuItem)) { }
        public RadMenuItem this[int index] { get { return (RadMenuItem)ItemAt(index); } }
        public RadMenuItem FindItemByValue(string value) { return (RadMenuItem)FindByValue(value); }
    }

    public class RadMenuEventArgs : EventArgs
    {
        private readonly RadMenuItem _item;
        public RadMenuEventArgs(RadMenuItem item) { _item = item; }
        public RadMenuItem Item { get { return _item; } }
    }

    public delegate void RadMenuEventHandler(object sender, RadMenuEventArgs e);

    /// <summary>A nested list of links; a click posts back and raises ItemClick.</summary>
    public class RadMenu : RadNavigationControl
    {
        private RadMenuItemCollection _items;
        private static readonly object EventItemClick = new object();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get { return _items ?? (_items = new RadMenuItemCollection(this)); } }
        internal override ControlItemCollection RootItems { get { return Items; } }

        public event RadMenuEventHandler ItemClick
        {
            add { Events.AddHandler(EventItemClick, value); }
            remove { Events.RemoveHandler(EventItemClick, value); }
        }

        internal override void OnItemClick(ControlItem item)
        {
            RadMenuEventHandler h = (RadMenuEventHandler)Events[EventItemClick];
            if (h != null) h(this, new RadMenuEventArgs((RadMenuItem)item));
        }

        protected override void RenderContents(HtmlTextWriter writer) { RenderList(writer, Items, "rmRootGroup"); }
    }

    // ---------------------------------------------------------------- panel bar
    public class RadPanelItem : ControlItem, IHasItems
    {
        private RadPanelItemCollection _items;
        public RadPanelItem() { }
        public RadPanelItem(string text) { Text = text; }
        public RadPanelItem(string text, string value) { Text = text; Value = value; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadPanelItemCollection Items { get { return _items ?? (_items = new RadPanelItemCollection(this)); } }
        ControlItemCollection IHasItems.ChildItems { get { return Items; } }

        public bool Expanded
        {
            get { object o = ViewState["Expanded"]; return o != null && (bool)o; }
            set { ViewState["Expanded"] = value; }
        }

        public string NavigateUrl
        {
            get { return (string)ViewState["NavigateUrl"] ?? string.Empty; }
            set { ViewState["NavigateUrl"] = value; }
        }

        public RadPanelBar PanelBar
        {
            get { Control c = Parent; while (c != null && !(c is RadPanelBar)) c = c.Parent; return (RadPanelBar)c; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RadPanelBar bar = PanelBar;
            if (bar == null) return;
            bar.RenderItemLink(writer, this, NavigateUrl, "rpLink");
            foreach (Control c in Controls) if (!(c is ControlItem)) c.RenderControl(writer);
            if (Items.Count > 0) bar.RenderList(writer, Items, "rpGroup");
        }
    }

    public class RadPanelItemCollection : ControlItemCollection
    {
        internal RadPanelItemCollection(Control owner) : base(owner, typeof(RadPanelItem)) { }
        public RadPanelItem this[int index] { get { return (RadPanelItem)ItemAt(index); } }
        public RadPanelItem FindItemByValue(string value) { return (RadPanelItem)FindByValue(value); }
    }

    public class RadPanelBarEventArgs : EventArgs
    {
        private readonly RadPanelItem _item;
        public RadPanelBarEventArgs(RadPanelItem item) { _item = item; }
        public RadPanelItem Item { get { return _item; } }
    }

    public delegate void RadPanelBarEventHandler(object sender, RadPanelBarEventArgs e);

    /// <summary>Stacked panels of links; a click posts back and raises ItemClick.</summary>
    public class RadPanelBar : RadNavigationControl
    {
        private RadPanelItemCollection _items;
        private static readonly object EventItemClick = new object();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadPanelItemCollection Items { get { return _items ?? (_items = new RadPanelItemCollection(this)); } }
        internal override ControlItemCollection RootItems { get { return Items; } }

        public event RadPanelBarEventHandler ItemClick
        {
            add { Events.AddHandler(EventItemClick, value); }
            remove { Events.RemoveHandler(EventItemClick, value); }
        }

        internal override void OnItemClick(ControlItem item)
        {
            RadPanelItem p = (RadPanelItem)item;
            p.Expanded = !p.Expanded;
            RadPanelBarEventHandler h = (RadPanelBarEventHandler)Events[EventItemClick];
            if (h != null) h(this, new RadPanelBarEventArgs(p));
        }

        protected override void RenderContents(HtmlTextWriter writer) { RenderList(writer, Items, "rpRootGroup"); }
    }

    // ---------------------------------------------------------------- tab strip
    public class RadTab : ControlItem
    {
        public RadTab() { }
        public RadTab(string text) { Text = text; }
        public RadTab(string text, string value) { Text = text; Value = value; }

        public string NavigateUrl
        {
            get { return (string)ViewState["NavigateUrl"] ?? string.Empty; }
            set { ViewState["NavigateUrl"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RadTabStrip strip = Parent as RadTabStrip;
            if (strip != null) strip.RenderItemLink(writer, this, NavigateUrl, Selected ? "rtsLink rtsSelected" : "rtsLink");
        }
    }

    public class RadTabCollection : ControlItemCollection
    {
        internal RadTabCollection(Control owner) : base(owner, typeof(RadTab)) { }
        public RadTab this[int index] { get { return (RadTab)ItemAt(index); } }
        public RadTab FindTabByValue(string value) { return (RadTab)FindByValue(value); }
    }

    public class RadTabStripEventArgs : EventArgs
    {
        private readonly RadTab _tab;
        public RadTabStripEventArgs(RadTab tab) { _tab = tab; }
        public RadTab Tab { get { return _tab; } }
    }

    public delegate void RadTabStripEventHandler(object sender, RadTabStripEventArgs e);

    /// <summary>A row of tab links; a click selects the tab, posts back and raises TabClick.</summary>
    public class RadTabStrip : RadNavigationControl
    {
        private RadTabCollection _tabs;
        private static readonly object EventTabClick = new object();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTabCollection Tabs { get { return _tabs ?? (_tabs = new RadTabCollection(this)); } }
        internal override ControlItemCollection RootItems { get { return Tabs; } }

        public int SelectedIndex
        {
            get { for (int i = 0; i < Tabs.Count; i++) if (Tabs[i].Selected) return i; return -1; }
            set { for (int i = 0; i < Tabs.Count; i++) Tabs[i].Selected = i == value; }
        }

        public event RadTabStripEventHandler TabClick
        {
            add { Events.AddHandler(EventTabClick, value); }
            remove { Events.RemoveHandler(EventTabClick, value); }
        }

        internal override void OnItemClick(ControlItem item)
        {
            SelectedIndex = Tabs.IndexOf(item);
            RadTabStripEventHandler h = (RadTabStripEventHandler)Events[EventTabClick];
            if (h != null) h(this, new RadTabStripEventArgs((RadTab)item));
        }

        protected override void RenderContents(HtmlTextWriter writer) { RenderList(writer, Tabs, "rtsUL"); }
    }

    // ---------------------------------------------------------------- tree view
    public enum TreeViewSelectionMode { SingleNode, CheckChildNodes }

    public class RadTreeNode : ControlItem, IHasItems
    {
        private RadTreeNodeCollection _nodes;
        public RadTreeNode() { }
        public RadTreeNode(string text) { Text = text; }
        public RadTreeNode(string text, string value) { Text = text; Value = value; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes { get { return _nodes ?? (_nodes = new RadTreeNodeCollection(this)); } }
        ControlItemCollection IHasItems.ChildItems { get { return Nodes; } }

        public bool Checked
        {
            get { object o = ViewState["Checked"]; return o != null && (bool)o; }
            set { ViewState["Checked"] = value; }
        }

        public RadTreeView TreeView
        {
            get { Control c = Parent; while (c != null && !(c is RadTreeView)) c = c.Parent; return (RadTreeView)c; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RadTreeView tree = TreeView;
            if (tree == null) return;
            if (tree.CheckBoxes)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, tree.UniqueID + "$chk");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, tree.PathOf(this));
                if (Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
            tree.RenderItemLink(writer, this, null, "rtIn");
            if (Nodes.Count > 0) tree.RenderList(writer, Nodes, "rtUL");
        }
    }

    public class RadTreeNodeCollection : ControlItemCollection
    {
        internal RadTreeNodeCollection(Control owner) : base(owner, typeof(RadTreeNode)) { }
        public RadTreeNode this[int index] { get { return (RadTreeNode)ItemAt(index); } }
    }

    public class RadTreeNodeEventArgs : EventArgs
    {
        private readonly RadTreeNode _node;
        public RadTreeNodeEventArgs(RadTreeNode node) { _node = node; }
        public RadTreeNode Node { get { return _node; } }
    }

    public delegate void RadTreeNodeEventHandler(object sender, RadTreeNodeEventArgs e);

    /// <summary>A nested list of nodes with optional checkboxes whose checks post back.</summary>
    public class RadTreeView : RadNavigationControl, IPostBackDataHandler
    {
        private RadTreeNodeCollection _nodes;
        private static readonly object EventNodeClick = new object();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes { get { return _nodes ?? (_nodes = new RadTreeNodeCollection(this)); } }
        internal override ControlItemCollection RootItems { get { return Nodes; } }

        public bool CheckBoxes
        {
            get { object o = ViewState["CheckBoxes"]; return o != null && (bool)o; }
            set { ViewState["CheckBoxes"] = value; }
        }

        public event RadTreeNodeEventHandler NodeClick
        {
            add { Events.AddHandler(EventNodeClick, value); }
            remove { Events.RemoveHandler(EventNodeClick, value); }
        }

        internal override void OnItemClick(ControlItem item)
        {
            RadTreeNodeEventHandler h = (RadTreeNodeEventHandler)Events[EventNodeClick];
            if (h != null) h(this, new RadTreeNodeEventArgs((RadTreeNode)item));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (CheckBoxes && Page != null) Page.RegisterRequiresPostBack(this);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            if (!CheckBoxes) return false;
            ArrayList checkedPaths = new ArrayList(postCollection.GetValues(UniqueID + "$chk") ?? new string[0]);
            SetChecks(Nodes, checkedPaths);
            return false;
        }

        private void SetChecks(RadTreeNodeCollection nodes, ArrayList checkedPaths)
        {
            foreach (RadTreeNode n in nodes)
            {
                n.Checked = checkedPaths.Contains(PathOf(n));
                SetChecks(n.Nodes, checkedPaths);
            }
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer) { RenderList(writer, Nodes, "rtUL rtRoot"); }
    }

    // ---------------------------------------------------------------- list box
    public class RadListBoxItem : ControlItem
    {
        public RadListBoxItem() { }
        public RadListBoxItem(string text) { Text = text; }
        public RadListBoxItem(string text, string value) { Text = text; Value = value; }

        public bool Checked
        {
            get { object o = ViewState["Checked"]; return o != null && (bool)o; }
            set { ViewState["Checked"] = value; }
        }

        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadListBoxItemCollection : ControlItemCollection
    {
        internal RadListBoxItemCollection(Control owner) : base(owner, typeof(RadListBoxItem)) { }
        public RadListBoxItem this[int index] { get { return (RadListBoxItem)ItemAt(index); } }
    }

    /// <summary>A multi-select list; the chosen items post back as Selected.</summary>
    public class RadListBox : RadNavigationControl, IPostBackDataHandler
    {
        private RadListBoxItemCollection _items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadListBoxItemCollection Items { get { return _items ?? (_items = new RadListBoxItemCollection(this)); } }
        internal override ControlItemCollection RootItems { get { return Items; } }
        internal override void OnItemClick(ControlItem item) { }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            // This list box always allows several choices, unlike Telerik's RadListBox, which
            // selects one item at a time unless its SelectionMode is set to Multiple.
            writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                RadListBoxItem item = Items[i];
                if (!item.Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                if (item.Selected || item.Checked) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            ArrayList chosen = new ArrayList(postCollection.GetValues(UniqueID) ?? new string[0]);
            for (int i = 0; i < Items.Count; i++)
                Items[i].Selected = Items[i].Checked = chosen.Contains(i.ToString());
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }
    }
}
