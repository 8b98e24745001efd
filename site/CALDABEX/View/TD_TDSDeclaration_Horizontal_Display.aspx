<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclarationHorizontal_Display" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true">
    <MasterTableView>
    </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnExport" runat="server" OnClick="btnExport_Click" Text="Export" />
  </asp:Panel>
</ContentTemplate><Triggers><asp:PostBackTrigger ControlID="btnExport" /></Triggers></asp:UpdatePanel>
</asp:Content>
