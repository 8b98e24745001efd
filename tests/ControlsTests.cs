/*
 * Checks how RightsManager.GetCallingPage reads the page from its Value, and how
 * SaveGridDataEventArgs splits posted rows by their state letter.
 */
using RightsControl;
using SuperGrid;
using Xunit;

namespace EasyPay.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void RightsManagerGivesTheCallingPageOfItsValue()
        {
            // The calling page is the text before $$; with no $$ the result is empty.
            var rights = new RightsManager { Value = "Orders.aspx$$Save" };
            Assert.Equal("Orders.aspx", rights.GetCallingPage());
            rights.Value = "Orders.aspx";
            Assert.Equal("", rights.GetCallingPage());
        }

        [Fact]
        public void SuperGridSplitsPostedRowsByTheirState()
        {
            // Records follow the grid id, joined by ||, each in the form state%%key%%text: E is
            // edited, A inserted and D deleted.
            var extender = new GridExtender { Value = "dg1||E%%1%%a||A%%2%%b||D%%3%%c$$|PostData|" };
            var e = new GridExtender.SaveGridDataEventArgs("SG_dg1", "SGSave$dg1", extender);
            Assert.Equal(3, e.AllRecords.GetLength(0));
            Assert.Equal("a", e.EditedRecords[0, 1]);
            Assert.Equal("2", e.InsertedRecords[0, 0]);
            Assert.Equal("c", e.DeletedRecords[0, 1]);
        }
    }
}
