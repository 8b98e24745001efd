<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSEmployeePaymentDates" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <telerik:RadComboBox ID="rcbMonthList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rcbMonthList_OnSelectedIndexChanged" />
  <asp:Panel ID="pnlDates" runat="server">
    <asp:Label ID="lblPayment" runat="server" />
    <telerik:RadDatePicker ID="dtePaymentdate" runat="server" />
    <asp:Label ID="lblDeduct" runat="server" />
    <telerik:RadDatePicker ID="dteDeduct" runat="server" />
    <asp:Button ID="btnApplyAll" runat="server" OnClick="btnApplyAll_OnClick" Text="Apply All" />
  </asp:Panel>
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
    <MasterTableView DataKeyNames="EmployeeID,PaymentID" ClientDataKeyNames="EmployeeID,PaymentID">
    <Columns>
    <telerik:GridTemplateColumn UniqueName="PostDate"><ItemTemplate><telerik:RadDatePicker ID="dtePostdate" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="AchNo"><ItemTemplate><telerik:RadDatePicker ID="dteAchNo" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
