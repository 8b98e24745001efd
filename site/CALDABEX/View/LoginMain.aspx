<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.LoginMain" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<title></title>
<script type="text/javascript" src="caldabex.js"></script>
</head>
<body>
<form id="form1" runat="server">
<table id="pnlLoginDE" runat="server">
<tr id="trDatabaseList" runat="server"><td><asp:Label ID="lblList" runat="server" /></td><td><asp:DropDownList ID="cboDatabaseList" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblApplication" runat="server" /></td><td><asp:DropDownList ID="cboModule" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompCode" runat="server" /></td><td><asp:TextBox ID="txtCompanyCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" /></td><td><asp:TextBox ID="txtLoginUsername" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label7" runat="server" /></td><td><asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:LinkButton ID="btnLoginSubmit" runat="server" Text="Login Submit" OnClick="btnLoginSubmit_Click" /></td><td><asp:LinkButton ID="lbnForgotPassword" runat="server" Text="Forgot Password" /></td></tr>
</table>
<table id="pnlSuperAdmin" runat="server">
<tr><td><asp:Label ID="Label2" runat="server" /><asp:Label ID="Label1" runat="server" /></td><td><asp:DropDownList ID="cboCompanyList" runat="server" /></td></tr>
<tr><td colspan="2"><asp:LinkButton ID="btnCompanySubmit" runat="server" Text="Company Submit" OnClick="btnCompanySubmit_Click" />
<asp:LinkButton ID="lbnAddCompany" runat="server" Text="Add Company" />
<asp:LinkButton ID="lbnConfig" runat="server" Text="Config" />
<asp:LinkButton ID="lbnBack" runat="server" Text="Back" OnClick="lbnBack_Click" />
<asp:Button ID="btnRefreshCompanyDdl" runat="server" Text="Refresh Company Ddl" OnClick="btnRefreshCompanyDdl_Click" /></td></tr>
</table>
<table id="pnlKey" runat="server">
<tr><td><asp:Label ID="Label8" runat="server" /><asp:Label ID="Label9" runat="server" /></td><td><asp:TextBox ID="txtKey" runat="server" /></td></tr>
<tr><td colspan="2"><asp:LinkButton ID="btnKeySubmit" runat="server" Text="Key Submit" OnClick="btnKeySubmit_Click" /></td></tr>
</table>
<asp:Label ID="Label4" runat="server" />
<asp:HiddenField ID="hdnCompanyID" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
