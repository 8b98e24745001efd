<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.Document_Show" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:Panel ID="pnlReportFrame" runat="server">
  <asp:HiddenField ID="hdnFile" runat="server" />
</asp:Panel>
</asp:Content>
