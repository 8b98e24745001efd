<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSChallan_Bank" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
    <MasterTableView DataKeyNames="ItemID" ClientDataKeyNames="ItemID">
    </MasterTableView>
    </telerik:RadGrid>
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
