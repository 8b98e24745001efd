<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.Document_Show" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:Panel ID="pnlReportFrame" runat="server" />
<asp:HiddenField ID="hdnFile" runat="server" />
</asp:Content>
