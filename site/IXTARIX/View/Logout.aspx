<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.Logout" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="hdnClose" runat="server" />
</form>
</body>
</html>
