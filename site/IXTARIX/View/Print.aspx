<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.Print" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Panel ID="pnlReportFormats" runat="server">
<asp:Label ID="Label2" runat="server" />
<telerik:RadComboBox ID="cboType" runat="server">
<Items>
<telerik:RadComboBoxItem Value="Crystal" Text="Crystal" />
<telerik:RadComboBoxItem Value="XLS" Text="XLS" />
<telerik:RadComboBoxItem Value="PDF" Text="PDF" />
<telerik:RadComboBoxItem Value="HTML" Text="HTML" />
</Items>
</telerik:RadComboBox>
<asp:Button ID="btnExp" runat="server" Text="Export" OnClick="btnExp_Click" />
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
