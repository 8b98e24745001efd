<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPayMobile.WF_LA" %>
<!DOCTYPE html>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
