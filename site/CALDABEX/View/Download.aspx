<%@ Page Language="C#" AutoEventWireup="false" Inherits="CALDABEX.View.Download" %>
<!DOCTYPE html>
<html>
<head runat="server">
<title></title>
<script type="text/javascript" src="caldabex.js"></script>
</head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="Button1" />
</form>
</body>
</html>
