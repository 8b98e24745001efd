<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSQuarterlyReturns" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
  <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource" OnItemDataBound="dgData_ItemDataBound">
  <MasterTableView>
  </MasterTableView>
  </telerik:RadGrid>
  <asp:Button ID="btnPan" runat="server" Text="Pan" />
  <asp:Label ID="lblQuarter" runat="server" />
  <telerik:RadComboBox ID="ddlQuarter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlQuarter_SelectedIndexChanged" />
  <asp:CheckBox ID="chkSelectmonths" runat="server" />
  <asp:Label ID="lblfrommonth" runat="server" />
  <telerik:RadComboBox ID="ddlMonthsfrom" runat="server" />
  <asp:Label ID="lbltomonth" runat="server" />
  <telerik:RadComboBox ID="ddlMonthsto" runat="server" />
  <asp:CheckBox ID="chkIncludeNonTds" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <telerik:RadComboBox ID="rcbSalTypes" runat="server" />
  <asp:Button ID="btnEmployeePaymentDates" runat="server" Text="Employee Payment Dates" />
  <asp:Button ID="btnReceiptNo" runat="server" Text="Receipt No" />
  <asp:Label ID="lblProvision" runat="server" />
  <telerik:RadComboBox ID="rcbProvision" runat="server" />
  <asp:Label ID="lblProvisionNo" runat="server" />
  <asp:TextBox ID="txtProvision" runat="server" />
  <asp:Label ID="lblQuarterDetails" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlQuarter" runat="server">
  <asp:CheckBox ID="chkTDSDeducted" runat="server" />
  <asp:CheckBox ID="chkAbove" runat="server" />
  <asp:CheckBox ID="chkTaxable" runat="server" />
  <asp:CheckBox ID="chkInvalidPAN" runat="server" />
  <asp:CheckBox ID="chkAllEmployees" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
  <asp:HyperLink ID="HyperLinkXML" runat="server" />
  <asp:HyperLink ID="HyperLinkRPU" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlSubmit" runat="server">
  <asp:Button ID="btnEmpFilter" runat="server" Text="Emp Filter" />
  <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  <asp:HiddenField ID="hdnBranch" runat="server" />
  <asp:HiddenField ID="hdnMobile" runat="server" />
</asp:Panel>
</asp:Content>
