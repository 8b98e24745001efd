// Stand-in for the Telerik.Web.UI library, written from this project's calls: the input
// controls (RadTextBox, RadNumericTextBox, RadDatePicker on ASP.NET's TextBox; RadAsyncUpload on
// a file input) and RadAjaxManager, which here only records its settings: pages post back whole.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A text box (ASP.NET's TextBox) that shows EmptyMessage as its placeholder.</summary>
    public class RadTextBox : TextBox
    {
        public string EmptyMessage
        {
            get { return (string)ViewState["EmptyMessage"] ?? string.Empty; }
            set { ViewState["EmptyMessage"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (EmptyMessage.Length > 0) writer.AddAttribute("placeholder", EmptyMessage);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A text box for numbers: Value and DbValue read the posted text as a number.</summary>
    public class RadNumericTextBox : RadTextBox
    {
        public double? MinValue
        {
            get { return (double?)ViewState["MinValue"]; }
            set { ViewState["MinValue"] = value; }
        }

        public double? MaxValue
        {
            get { return (double?)ViewState["MaxValue"]; }
            set { ViewState["MaxValue"] = value; }
        }

        /// <summary>The number typed, or null when the box is empty or holds no number.</summary>
        public double? Value
        {
            get
            {
                double d;
                string t = (Text ?? string.Empty).Trim().Replace(",", string.Empty);
                if (t.Length == 0 || !double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return null;
                return d;
            }
            set { Text = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty; }
        }

        /// <summary>Value as an object: the number, or null; settable from any numeric or text value.</summary>
        public object DbValue
        {
            get { double? v = Value; return v.HasValue ? (object)v.Value : null; }
            set { Text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture); }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("inputmode", "decimal");
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>The date input part of a RadDatePicker: the same date, and its text format.</summary>
    public class RadDateInput
    {
        private readonly RadDatePicker _picker;
        internal RadDateInput(RadDatePicker picker) { _picker = picker; }

        public DateTime? SelectedDate
        {
            get { return _picker.SelectedDate; }
            set { _picker.SelectedDate = value; }
        }

        public string DateFormat
        {
            get { return _picker.DateFormat; }
            set { _picker.DateFormat = value; }
        }

        public string DisplayDateFormat
        {
            get { return _picker.DateFormat; }
            set { _picker.DateFormat = value; }
        }
    }

    /// <summary>
    /// A date box on ASP.NET's TextBox: the date is written and read back in DateFormat
    /// (the culture's short date unless set).
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadDatePicker : TextBox
    {
        private RadDateInput _dateInput;

        public string DateFormat
        {
            get { return (string)ViewState["DateFormat"] ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
            set { ViewState["DateFormat"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadDateInput DateInput { get { return _dateInput ?? (_dateInput = new RadDateInput(this)); } }

        public DateTime MinDate
        {
            get { object o = ViewState["MinDate"]; return o == null ? new DateTime(1980, 1, 1) : (DateTime)o; }
            set { ViewState["MinDate"] = value; }
        }

        public DateTime MaxDate
        {
            get { object o = ViewState["MaxDate"]; return o == null ? new DateTime(2099, 12, 31) : (DateTime)o; }
            set { ViewState["MaxDate"] = value; }
        }

        /// <summary>The date in the box, or null when it is empty, no date, or outside MinDate..MaxDate.</summary>
        public DateTime? SelectedDate
        {
            get
            {
                string t = (Text ?? string.Empty).Trim();
                if (t.Length == 0) return null;
                DateTime d;
                if (!DateTime.TryParseExact(t, DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                    && !DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    return null;
                if (d < MinDate || d > MaxDate) return null;
                return d;
            }
            set { Text = value.HasValue ? value.Value.ToString(DateFormat, CultureInfo.CurrentCulture) : string.Empty; }
        }

        /// <summary>SelectedDate as an object (null when empty); accepts a date, a date text or DBNull.</summary>
        public object DbSelectedDate
        {
            get { DateTime? d = SelectedDate; return d.HasValue ? (object)d.Value : null; }
            set
            {
                if (value == null || value == DBNull.Value || Convert.ToString(value).Length == 0) SelectedDate = null;
                else SelectedDate = value is DateTime ? (DateTime)value : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
        }

        public void Clear() { Text = string.Empty; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("placeholder", DateFormat);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A file the browser sent with the form.</summary>
    public class UploadedFile
    {
        private readonly HttpPostedFile _file;
        internal UploadedFile(HttpPostedFile file) { _file = file; }

        public Stream InputStream { get { return _file.InputStream; } }
        public string FileName { get { return _file.FileName; } }
        public string ContentType { get { return _file.ContentType; } }
        public long ContentLength { get { return _file.ContentLength; } }
        public string GetName() { return Path.GetFileName(_file.FileName.Replace('\\', '/')); }
        public string GetExtension() { return Path.GetExtension(GetName()); }
        public string GetNameWithoutExtension() { return Path.GetFileNameWithoutExtension(GetName()); }
        public void SaveAs(string fileName) { _file.SaveAs(fileName); }
    }

    public class UploadedFileCollection : ReadOnlyCollectionBaseOf<UploadedFile>
    {
        internal UploadedFileCollection(IList<UploadedFile> files) : base(files) { }
    }

    /// <summary>A read-only list with Count and an indexer.</summary>
    public class ReadOnlyCollectionBaseOf<T> : IEnumerable<T>
    {
        private readonly IList<T> _list;
        internal ReadOnlyCollectionBaseOf(IList<T> list) { _list = list; }
        public int Count { get { return _list.Count; } }
        public T this[int index] { get { return _list[index]; } }
        public IEnumerator<T> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>A file input; UploadedFiles holds the non-empty files posted with the form.</summary>
    public class RadAsyncUpload : WebControl
    {
        public RadAsyncUpload() : base(HtmlTextWriterTag.Input) { }

        public bool MultipleFileSelection
        {
            get { object o = ViewState["Multiple"]; return o != null && (bool)o; }
            set { ViewState["Multiple"] = value; }
        }

        public string[] AllowedFileExtensions
        {
            get { return (string[])ViewState["AllowedFileExtensions"] ?? new string[0]; }
            set { ViewState["AllowedFileExtensions"] = value; }
        }

        public UploadedFileCollection UploadedFiles
        {
            get
            {
                List<UploadedFile> files = new List<UploadedFile>();
                if (Page != null && Page.IsPostBack)
                {
                    HttpFileCollection posted = Page.Request.Files;
                    for (int i = 0; i < posted.Count; i++)
                    {
                        HttpPostedFile f = posted[i];
                        if (posted.AllKeys[i] == UniqueID && f != null && f.ContentLength > 0 && Allowed(f.FileName)) files.Add(new UploadedFile(f));
                    }
                }
                return new UploadedFileCollection(files);
            }
        }

        private bool Allowed(string name)
        {
            string[] allowed = AllowedFileExtensions;
            if (allowed.Length == 0) return true;
            string ext = Path.GetExtension(name);
            foreach (string a in allowed)
                if (string.Equals(a.StartsWith(".") ? a : "." + a, ext, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (MultipleFileSelection) writer.AddAttribute("multiple", "multiple");
            if (AllowedFileExtensions.Length > 0) writer.AddAttribute("accept", string.Join(",", Array.ConvertAll(AllowedFileExtensions, a => a.StartsWith(".") ? a : "." + a)));
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>One AJAX pairing: the control that starts a request and one it updates.</summary>
    public class AjaxSetting
    {
        public AjaxSetting(Control initiator, Control updated) { Initiator = initiator; Updated = updated; }
        public Control Initiator { get; private set; }
        public Control Updated { get; private set; }
    }

    public class AjaxSettingsCollection : List<AjaxSetting>
    {
        public void AddAjaxSetting(Control ajaxifiedControl, Control updatedControl)
        {
            Add(new AjaxSetting(ajaxifiedControl, updatedControl));
        }
    }

    /// <summary>
    /// Stand-in: holds the pages' AJAX settings but sends no partial updates; the controls post
    /// back whole pages, which gives the same server-side result.
    /// </summary>
    public class RadAjaxManager : Control
    {
        private readonly AjaxSettingsCollection _settings = new AjaxSettingsCollection();
        public AjaxSettingsCollection AjaxSettings { get { return _settings; } }
    }
}
