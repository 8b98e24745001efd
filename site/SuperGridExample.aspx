<%@ Page Language="C#" %>
<%@ Register TagPrefix="sg" Namespace="SuperGrid" Assembly="SuperGrid" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="SuperGrid" %>
<%-- The example of SuperGrid.GridExtender (014_SuperGrid), on no menu: a DataGrid of five rows, two
     a page, with the extender's sort links, pager buttons, row selection, editable cells and its
     Add, Delete and Save buttons. The line under the grid shows what the last event handed the page. --%>
<script runat="server">
    // Binds after the extender's events, sorted as the grid's posted SortedCols say.
    protected void Page_PreRender(object sender, EventArgs e)
    {
        var table = new DataTable();
        table.Columns.Add("Code");
        table.Columns.Add("Name");
        table.Columns.Add("Salary", typeof(int));
        table.Rows.Add("E1", "Asha", 42000);
        table.Rows.Add("E2", "Ravi", 38000);
        table.Rows.Add("E3", "Meena", 51000);
        table.Rows.Add("E4", "Imran", 45000);
        table.Rows.Add("E5", "Kavya", 36000);
        table.DefaultView.Sort = ge.Grids["dg1"].SortedCols ?? "";
        dg1.DataSource = table.DefaultView;
        dg1.DataBind();
    }

    protected void ge_PageIndexChanged(GridProps grid, GridExtender.PageIndexChangedEventArgs e)
    {
        dg1.CurrentPageIndex = e.NewPageIndex;
        lblEvent.Text = "PageIndexChanged: " + e.GridId + " page " + e.NewPageIndex;
    }

    protected void ge_SortColumn(GridProps grid, GridExtender.SortColumnEventArgs e)
    {
        lblEvent.Text = "SortColumn: " + e.GridId + " " + e.SortExpression;
    }

    protected void ge_SaveGridData(GridProps grid, GridExtender.SaveGridDataEventArgs e)
    {
        lblEvent.Text = "SaveGridData: " + e.GridId + Rows("edited", e.EditedRecords) + Rows("added", e.InsertedRecords) + Rows("deleted", e.DeletedRecords);
    }

    static string Rows(string state, string[,] records)
    {
        string text = "; " + state;
        for (int i = 0; i < records.GetLength(0); i++)
        {
            text += " [";
            for (int j = 0; j < records.GetLength(1); j++) text += (j > 0 ? ", " : "") + records[i, j];
            text += "]";
        }
        return text;
    }
</script>
<!DOCTYPE html>
<html>
<head><title>SuperGrid example</title></head>
<body>
    <form id="form1" runat="server">
        <asp:DataGrid ID="dg1" runat="server" AllowPaging="true" PageSize="2" />
        <sg:GridExtender ID="ge" runat="server" OnPageIndexChanged="ge_PageIndexChanged" OnSortColumn="ge_SortColumn" OnSaveGridData="ge_SaveGridData">
            <sg:GridProps GridId="dg1" ShowRowHeader="true" RowHeaderSelectable="true" EditMode="Cell" EnableSorting="true"
                ToolBar_Enabled="true" ToolBar_PagerButtons="true" ToolBar_AddButton="true" ToolBar_DeleteButton="true" ToolBar_SaveButton="true" />
        </sg:GridExtender>
        <p><asp:Label ID="lblEvent" runat="server" /></p>
    </form>
</body>
</html>
