<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSEmployeePaymentDates" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton CommandName="Save" Text="Save" /></Items>
</telerik:RadToolBar>
<telerik:RadComboBox ID="rcbMonthList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rcbMonthList_OnSelectedIndexChanged" />
<asp:Panel ID="pnlDates" runat="server">
<asp:Label ID="lblPayment" runat="server" /> <telerik:RadDatePicker ID="dtePaymentdate" runat="server" />
<asp:Label ID="lblDeduct" runat="server" /> <telerik:RadDatePicker ID="dteDeduct" runat="server" />
<asp:Button ID="btnApplyAll" runat="server" Text="Apply" OnClick="btnApplyAll_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="MonthId,EmpID" ClientDataKeyNames="MonthId,EmpID">
<Columns>
<telerik:GridTemplateColumn UniqueName="PaymentDate"><ItemTemplate><telerik:RadDatePicker ID="dtePaymentDate" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="DeductDate"><ItemTemplate><telerik:RadDatePicker ID="dteDeductDate" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
