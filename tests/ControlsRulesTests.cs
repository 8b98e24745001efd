/*
 * Checks the shared page controls outside a real request: RightsManager lookups, how
 * GridExtender's event arguments and LoadGridData read posted strings, the escaping of a grid
 * title in rendered script, where GarreZo.RenderScripts1 puts its includes in the page head, and
 * ActionMessage's notice. Lifecycle steps are driven by Raise, which calls a control's protected
 * event method directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using msg;
using NORLAVEX;
using RightsControl;
using SuperGrid;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The rules of the page controls: rights lookups, the grid extender's posted arguments, the script order, the notice.</summary>
    public class ControlsRulesTests
    {
        /// <summary>
        /// The method is looked up on System.Web.UI.Control, which reaches protected members such
        /// as OnInit and OnPreRender; Invoke still dispatches virtually, so the control's own
        /// override runs.
        /// </summary>
        private static void Raise(Control control, string handler)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RightsAreFoundByControlIdAndOfferedToButtonsOnly()
        {
            var rights = new RightsManager();
            rights.Rights.Add(new RightsProps { ControlId = "btnSave", Description = "first" });
            rights.Rights.Add(new RightsProps { ControlId = "btnSave", Description = "second" });

            // With two entries for btnSave, the indexer returns the first one added; an unknown id
            // gives null.
            Assert.Equal("first", rights.Rights["btnSave"].Description);
            Assert.Null(rights.Rights["btnDelete"]);
            Assert.NotNull(rights.GetRightsManager(new LinkButton()));
            Assert.Null(rights.GetRightsManager(new TextBox()));
        }

        [Fact]
        public void GridPagingArgumentsMoveWithinThePages()
        {
            var page = new Page();
            // 45 items with a PageSize of 10 give a PageCount of 5 after DataBind, so the last
            // page index is 4.
            var grid = new DataGrid { ID = "dg1", AllowPaging = true, PageSize = 10, DataSource = Enumerable.Range(0, 45).ToArray() };
            page.Controls.Add(grid);
            grid.DataBind();
            // Sets the grid's current page, then reads the index the posted argument asks for.
            // Arguments take the form SGPaging$command$gridId, with a page number appended for
            // List.
            Func<int, string, int> move = (current, argument) =>
            {
                grid.CurrentPageIndex = current;
                return new GridExtender.PageIndexChangedEventArgs("SG_dg1", argument, page).NewPageIndex;
            };

            // 45 rows of 10 make 5 pages: Prev and Next stop at the ends; a listed page past the
            // last is not taken.
            Assert.Equal(0, move(3, "SGPaging$First$dg1"));
            Assert.Equal(1, move(2, "SGPaging$Prev$dg1"));
            Assert.Equal(0, move(0, "SGPaging$Prev$dg1"));
            Assert.Equal(4, move(4, "SGPaging$Next$dg1"));
            Assert.Equal(4, move(1, "SGPaging$Last$dg1"));
            Assert.Equal(3, move(0, "SGPaging$List$dg1$3"));
            // Index 7 is past the last page, and the result is 0 rather than the current index 2.
            Assert.Equal(0, move(2, "SGPaging$List$dg1$7"));
        }

        [Fact]
        public void GridSortAndPostedStateAreReadForTheirGrid()
        {
            // The argument takes the form SGSort$gridId$expression; the expression keeps its space
            // and sort direction.
            var sort = new GridExtender.SortColumnEventArgs("SG_SortLink", "SGSort$dg1$EmpName DESC");
            Assert.Equal("dg1", sort.GridId);
            Assert.Equal("EmpName DESC", sort.SortExpression);

            // Row records come before $$|PostData|; after it, entries joined by && each take the
            // form gridId{activeKey##sort##,keys,}. Only dg1 is registered, and the asserts show
            // it gets its own K7 entry, not dg2's K1.
            var extender = new GridExtender { Value = "dg1||E%%1%%a$$|PostData|dg2{K1##Code##,3,}&&dg1{K7##EmpName DESC##,5,9,}" };
            extender.Grids.Add(new GridProps { GridId = "dg1" });
            extender.LoadGridData();

            GridProps grid = extender.Grids["dg1"];
            Assert.Equal("K7", grid.ActiveDataKey);
            Assert.Equal("EmpName DESC", grid.SortedCols);
            // The leading and trailing commas in ,5,9, yield no empty keys.
            Assert.Equal(new[] { "5", "9" }, grid.SelectedKeys);
        }

        [Fact]
        public void GridTextWithAnApostropheStaysInsideItsScriptString()
        {
            var page = new Page { EnableEventValidation = false };
            var extender = new GridExtender { ID = "ge" };
            page.Controls.Add(new DataGrid { ID = "dg1" });
            page.Controls.Add(extender);
            extender.Grids.Add(new GridProps { GridId = "dg1", EnableExtender = true, Title = "Employee's list" });
            extender.IterateGrids();
            var text = new StringWriter();
            extender.RenderControl(new HtmlTextWriter(text));

            // The rendered Code attribute is HTML-encoded, so it is decoded before the search. The
            // apostrophe has to appear as \' or it would close the single-quoted script string.
            string code = WebUtility.HtmlDecode(Regex.Match(text.ToString(), "Code=\"([^\"]*)\"").Groups[1].Value);
            Assert.Contains("'Employee\\'s list'", code);
        }

        [Fact]
        public void PageScriptsGoAheadOfTheHeaderInListOrder()
        {
            // Path resolution reads the application path from the AppDomain's .appPath data, which
            // is absent outside a hosted application; a value is set only when none exists.
            if (AppDomain.CurrentDomain.GetData(".appPath") == null) AppDomain.CurrentDomain.SetData(".appPath", "/srv/easypay/");
            var page = new Page();
            var head = new HtmlHead();
            page.Controls.Add(head);
            // HtmlHead.OnInit registers the head as the page's Header, which is where the includes
            // are expected to land.
            Raise(head, "OnInit");
            head.Controls.Add(new LiteralControl("<title></title>"));

            GarreZo.RenderScripts1(page);

            string[] included = head.Controls.OfType<HtmlGenericControl>().Select(c => c.TagName + ":" + (c.Attributes["src"] ?? c.Attributes["href"])).ToArray();
            // The title literal was added before the call yet ends up last, at index 10, so the
            // ten includes go in front of the existing header content, in list order.
            Assert.Equal(11, head.Controls.Count);
            Assert.IsType<LiteralControl>(head.Controls[10]);
            Assert.Equal("script:../../../view/json2.js", included[0]);
            Assert.Equal("script:../../../view/SOTCAnimator.js", included[8]);
            Assert.Equal("link:../../../view/msgbox.css", included[9]);
        }

        [Fact]
        public void NoticeIsSentOnceWithItsTextEscaped()
        {
            var notice = new ActionMessage { ID = "m1", ErrorCss = "err" };
            notice.ShowError("Can't save");
            Raise(notice, "OnPreRender");
            // The apostrophe in the message is escaped with a backslash inside the single-quoted
            // argument.
            Assert.Equal("showActionMessage('Can\\'t save','err','m1',8500,'RandomDissolve','0')", notice.Value);

            // A later request that shows nothing clears the notice it posted back.
            var next = new ActionMessage { ID = "m1", Value = notice.Value };
            Raise(next, "OnPreRender");
            Assert.Equal("", next.Value);
        }
    }
}
