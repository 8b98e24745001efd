<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.RptSalaryAnalysis_Display" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<telerik:RadAjaxManager ID="RadAjaxManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="lblTitle" runat="server" />
  <asp:PlaceHolder ID="GridPlaceHolder" runat="server" />
  <asp:Button ID="btnExport" runat="server" Text="Export" OnClick="btnExport_Click" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
