<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.LoginVerify" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<title></title>
<script type="text/javascript" src="ixtarix.js"></script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Panel ID="pnlLoginMain" runat="server">
<asp:Panel ID="pnlLoginDE" runat="server">
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblLoginUsername" runat="server" /> <asp:TextBox ID="txtLoginUsername" runat="server" />
<asp:Label ID="lblLoginPassword" runat="server" /> <asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password" />
<asp:Button ID="btnLoginSubmit" runat="server" Text="Login" OnClick="btnLoginSubmit_Click" />
</asp:Panel>
</asp:Panel>
<asp:HiddenField ID="hdnCompanyID" runat="server" />
<asp:HiddenField ID="hdnRoleCode" runat="server" />
<asp:HiddenField ID="hdnModule" runat="server" />
<asp:HiddenField ID="hdnDB" runat="server" />
<asp:HiddenField ID="hdnUsr" runat="server" />
<asp:HiddenField ID="hdnTanReg" runat="server" />
</form>
</body>
</html>
