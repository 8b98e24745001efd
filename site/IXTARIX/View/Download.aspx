<%@ Page Language="C#" AutoEventWireup="false" Inherits="IXTARIX.View.Download" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="Download" />
</form>
</body>
</html>
