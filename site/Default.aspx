<%@ Page Language="C#" %>
<%-- The application starts at the sign-in page, which leads to the main page (Module Menu/Default.aspx). --%>
<% Response.Redirect("~/IXTARIX/View/LoginMain.aspx"); %>
