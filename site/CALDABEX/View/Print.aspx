<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.Print" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<title></title>
<script type="text/javascript" src="caldabex.js"></script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Panel ID="pnlReportFormats" runat="server">
  <asp:Label ID="Label2" runat="server" />
  <telerik:RadComboBox ID="cboType" runat="server">
  <Items>
  <telerik:RadComboBoxItem Text="pdf" Value="pdf" />
  <telerik:RadComboBoxItem Text="html4.0" Value="html4.0" />
  <telerik:RadComboBoxItem Text="htmlmail" Value="htmlmail" />
  <telerik:RadComboBoxItem Text="htmlframe" Value="htmlframe" />
  <telerik:RadComboBoxItem Text="view" Value="view" />
  </Items>
  </telerik:RadComboBox>
  <asp:Button ID="btnExp" runat="server" OnClick="btnExp_Click" Text="Exp" />
</asp:Panel>
<asp:Panel ID="pnlReportFrame" runat="server">
  <input type="hidden" id="Hidden1" runat="server" />
  <asp:HiddenField ID="hdnFile" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlReportViewer" runat="server">
  <CR:CrystalReportViewer ID="cpvReport" runat="server" OnNavigate="cpvReport_Navigate" />
</asp:Panel>
</form>
</body>
</html>
