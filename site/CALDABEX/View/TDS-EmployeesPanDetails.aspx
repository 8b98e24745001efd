<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDS_EmployeesPanDetails" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
    <MasterTableView>
    <Columns>
    <telerik:GridBoundColumn UniqueName="ecName" DataField="ecName" HeaderText="ecName" />
    <telerik:GridBoundColumn UniqueName="divName" DataField="divName" HeaderText="divName" />
    <telerik:GridBoundColumn UniqueName="cstName" DataField="cstName" HeaderText="cstName" />
    <telerik:GridBoundColumn UniqueName="unName" DataField="unName" HeaderText="unName" />
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnClose" runat="server" Text="Close" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
