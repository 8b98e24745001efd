// Stand-in for the CrystalDecisions (Crystal Reports) library, written from this project's calls:
// CrystalReportViewer is a web control that shows its ReportSource's held data as HTML tables,
// a page of rows at a time, with page links that post back and raise Navigate.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Web
{
    /// <summary>
    /// Shows a report's held tables in a web control, one page of rows at a time. RenderContents
    /// shows RowsPerPage rows per table, with the current page kept in view state. Each page link
    /// posts back to RaisePostBackEvent, which raises Navigate and then moves to the handler's
    /// NewPageNumber, clamped to at least 1.
    /// </summary>
    public class NavigateEventArgs : EventArgs
    {
        public NavigateEventArgs(int currentPageNumber, int newPageNumber)
        {
            CurrentPageNumber = currentPageNumber;
            NewPageNumber = newPageNumber;
        }

        public int CurrentPageNumber { get; private set; }
        public int NewPageNumber { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void NavigateEventHandler(object source, NavigateEventArgs e);

    public class CrystalReportViewer : WebControl, IPostBackEventHandler
    {
        private static readonly object EventNavigate = new object();
        private object _reportSource;

        public CrystalReportViewer() : base(HtmlTextWriterTag.Div) { }

        /// <summary>A ReportDocument, or the path of a report file (which holds no data here).</summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        /// <summary>Rows shown on one page.</summary>
        public int RowsPerPage
        {
            get { object o = ViewState["RowsPerPage"]; return o == null ? 50 : (int)o; }
            set { ViewState["RowsPerPage"] = value; }
        }

        public int CurrentPageNumber
        {
            get { object o = ViewState["Page"]; return o == null ? 1 : (int)o; }
            private set { ViewState["Page"] = value; }
        }

        public event NavigateEventHandler Navigate
        {
            add { Events.AddHandler(EventNavigate, value); }
            remove { Events.RemoveHandler(EventNavigate, value); }
        }

        public void ShowNthPage(int pageNumber) { CurrentPageNumber = Math.Max(1, pageNumber); }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int page;
            if (!int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out page)) return;
            NavigateEventArgs e = new NavigateEventArgs(CurrentPageNumber, page);
            NavigateEventHandler h = (NavigateEventHandler)Events[EventNavigate];
            if (h != null) h(this, e);
            CurrentPageNumber = Math.Max(1, e.NewPageNumber);
        }

        private ReportDocument Report
        {
            get
            {
                ReportDocument doc = _reportSource as ReportDocument;
                if (doc == null && _reportSource is string)
                {
                    doc = new ReportDocument();
                    doc.Load((string)_reportSource);
                }
                return doc;
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ReportDocument doc = Report;
            if (doc == null) return;
            List<DataTable> tables = doc.SelectedTables();
            int longest = 0;
            foreach (DataTable t in tables) longest = Math.Max(longest, t.Rows.Count);
            int pages = Math.Max(1, (longest + RowsPerPage - 1) / RowsPerPage);
            int page = Math.Min(CurrentPageNumber, pages);
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class=\"crReport\"><h2>").Append(System.Web.HttpUtility.HtmlEncode(doc.Name)).Append("</h2>");
            foreach (KeyValuePair<string, object> p in doc.Parameters)
                sb.Append("<div class=\"crParameter\">").Append(System.Web.HttpUtility.HtmlEncode(p.Key + ": " + ReportWriter.Cell(p.Value))).Append("</div>");
            foreach (DataTable t in tables) ReportWriter.AppendHtmlTable(sb, t, (page - 1) * RowsPerPage, RowsPerPage);
            sb.Append("</div>");
            writer.Write(sb.ToString());
            if (pages > 1)
            {
                writer.Write("<div class=\"crPager\">");
                for (int i = 1; i <= pages; i++)
                {
                    if (i == page) { writer.Write("<b>" + i + "</b> "); continue; }
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture), true) + "\">" + i + "</a> ");
                }
                writer.Write("</div>");
            }
        }
    }
}
