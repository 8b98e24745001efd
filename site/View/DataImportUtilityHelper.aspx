<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.Utils.DataImportUtilityHelper" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
