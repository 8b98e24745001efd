<%@ Page Language="C#" AutoEventWireup="true" Inherits="TDS1920.View.TDS_EmployeesPanDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
      <MasterTableView>
        <Columns>
          <telerik:GridBoundColumn UniqueName="ECatName" DataField="ECatName" />
          <telerik:GridBoundColumn UniqueName="EDivisionName" DataField="EDivisionName" />
          <telerik:GridBoundColumn UniqueName="EProjectName" DataField="EProjectName" />
          <telerik:GridBoundColumn UniqueName="EUnitName" DataField="EUnitName" />
        </Columns>
      </MasterTableView>
    </telerik:RadGrid>
  </asp:Panel>
  <asp:Button ID="btnClose" runat="server" Text="Close" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
