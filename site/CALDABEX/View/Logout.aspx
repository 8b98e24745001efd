<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.Logout" %>
<!DOCTYPE html>
<html>
<head runat="server">
<title></title>
<script type="text/javascript" src="caldabex.js"></script>
</head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="hdnClose" runat="server" />
<script type="text/javascript">eval(document.getElementById('hdnClose').value);</script>
</form>
</body>
</html>
