<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.MDIMain" %>
<!DOCTYPE html>
<html>
<head runat="server">
<link href="../view/msgbox.css" type="text/css" rel="stylesheet" />
<script type="text/javascript" src="../view/messagebox.js"></script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<%-- The menu: the pages that the sign-in put into Users.dtPages (app_page). --%>
<ul id="menu">
<% if (EasyPay.Users.dtPages != null) foreach (System.Data.DataRow page in EasyPay.Users.dtPages.Rows) { %>
  <li><a href="<%= ResolveUrl("~/" + page["page_url"]) %>" target="frmMain"><%= HttpUtility.HtmlEncode(page["page_name"]) %></a></li>
<% } %>
</ul>
<iframe id="frmMain" name="frmMain" style="width:100%;height:600px;border:0"></iframe>
</form>
</body>
</html>
