<%@ Page Language="C#" AutoEventWireup="true" Inherits="TDS1920.View.TDS_Bulksetting" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
    <Items><telerik:RadToolBarButton CommandName="Save" Text="Save" /></Items>
  </telerik:RadToolBar>
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AllowPaging="true" OnNeedDataSource="dgData_NeedDataSource" OnPageIndexChanged="dgData_PageIndexChanged" />
  </asp:Panel>
  <asp:HiddenField ID="hdnDDLId" runat="server" />
  <asp:HiddenField ID="hdnHra" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
