<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.PrintExport" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlButton" runat="server">
  <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  <asp:LinkButton ID="btnDownload_Form16" runat="server" Text="Download Form16" />
  <asp:LinkButton ID="btnDownload_Form12" runat="server" Text="Download Form12" />
</asp:Panel>
</asp:Content>
