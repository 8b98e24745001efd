<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPayMobile.MobileTest" %>
<!DOCTYPE html>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="srcManager" runat="server" EnablePageMethods="true" />
<asp:Label ID="lblName" runat="server" />
<asp:Literal ID="ltlData" runat="server" />
</form>
</body>
</html>
