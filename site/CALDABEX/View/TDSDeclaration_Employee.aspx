<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_Employee" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Button ID="btnEmpFilter" runat="server" Text="Emp Filter" />
  <asp:Button ID="btnPan" runat="server" Text="Pan" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
    <MasterTableView>
    <Columns>
    <telerik:GridBoundColumn UniqueName="sCategoryName" DataField="sCategoryName" HeaderText="sCategoryName" />
    <telerik:GridBoundColumn UniqueName="sBranch" DataField="sBranch" HeaderText="sBranch" />
    <telerik:GridBoundColumn UniqueName="sProject" DataField="sProject" HeaderText="sProject" />
    <telerik:GridBoundColumn UniqueName="sCostCentre" DataField="sCostCentre" HeaderText="sCostCentre" />
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
