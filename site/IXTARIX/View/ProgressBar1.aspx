<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.ProgressBar1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="hdnClose" runat="server" />
<asp:Label ID="lblStatus" runat="server" />
<asp:Label ID="lblPerc" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
