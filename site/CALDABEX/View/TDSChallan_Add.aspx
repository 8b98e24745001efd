<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSChallan_Add" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <asp:TextBox ID="txtChallanAmount" runat="server" />
  <asp:Button ID="btnDistribute" runat="server" OnClick="btnDistribute_Click" Text="Distribute" />
  <asp:Button ID="btnEmployeeFilter" runat="server" Text="Employee Filter" />
  <asp:Button ID="btnMonthFilter" runat="server" Text="Month Filter" />
  <asp:Button ID="btnPaymentFilter" runat="server" Text="Payment Filter" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnItemDataBound="dgData_ItemDataBound" OnDataBound="dgData_DataBound" ShowFooter="true">
    <MasterTableView DataKeyNames="ChallanDetailID,EmployeeCode,PaymentCode" ClientDataKeyNames="ChallanDetailID,EmployeeCode,PaymentCode">
    <Columns>
    <telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
    <telerik:GridBoundColumn UniqueName="EmployeeCode" DataField="EmployeeCode" HeaderText="EmployeeCode" ReadOnly="true" />
    <telerik:GridBoundColumn UniqueName="RenderedAmount" DataField="RenderedAmount" HeaderText="RenderedAmount" />
    <telerik:GridBoundColumn UniqueName="TaxAmount" DataField="TaxAmount" HeaderText="TaxAmount" />
    <telerik:GridBoundColumn UniqueName="EduCess" DataField="EduCess" HeaderText="EduCess" />
    <telerik:GridBoundColumn UniqueName="Rebate" DataField="Rebate" HeaderText="Rebate" />
    <telerik:GridBoundColumn UniqueName="Amount" DataField="Amount" HeaderText="Amount" ReadOnly="true" />
    <telerik:GridBoundColumn UniqueName="DeSigNo" DataField="DeSigNo" HeaderText="DeSigNo" />
    <telerik:GridBoundColumn UniqueName="RevMonth" DataField="RevMonth" HeaderText="RevMonth" />
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
  </asp:Panel>
  <asp:Panel ID="Panel1" runat="server">
    <asp:RadioButton ID="rdoOnline" runat="server" GroupName="Mode" />
    <asp:RadioButton ID="rdoCash" runat="server" GroupName="Mode" />
    <asp:RadioButton ID="rdoCheque" runat="server" GroupName="Mode" />
    <asp:RadioButton ID="rdoDD" runat="server" GroupName="Mode" />
    <asp:Label ID="lbl" runat="server" />
    <telerik:RadDatePicker ID="txtDateofCheque" runat="server" />
    <asp:Label ID="lblIncomeTax" runat="server" />
    <asp:TextBox ID="txtIncomeTax" runat="server" />
    <asp:Label ID="lblIncomeTaxVal" runat="server" />
    <asp:Label ID="Label12" runat="server" />
    <asp:TextBox ID="txtChallanSerial" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <telerik:RadDatePicker ID="txtDateofDeposit" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:TextBox ID="txtSurcharge" runat="server" />
    <asp:CheckBox ID="chkTransferVoucher" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:TextBox ID="txtChequeNo" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <asp:TextBox ID="txtEduCess" runat="server" />
    <asp:Label ID="lblEduCessVal" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <telerik:RadComboBox ID="cboChallanType" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <asp:TextBox ID="txtInterest" runat="server" />
    <asp:Button ID="btnTaxSplit" runat="server" Text="Tax Split" />
    <asp:Label ID="Label8" runat="server" />
    <telerik:RadComboBox ID="cboDrawnOn" runat="server" />
    <asp:Label ID="Label14" runat="server" />
    <asp:TextBox ID="txtOtherTax" runat="server" />
    <asp:Label ID="Label9" runat="server" />
    <telerik:RadComboBox ID="cboBankDepositing" runat="server" />
    <asp:Button ID="btnAddBank" runat="server" Text="Add Bank" />
    <asp:Label ID="Label10" runat="server" />
    <asp:TextBox ID="txtFees" runat="server" />
    <asp:Label ID="Label13" runat="server" />
    <telerik:RadComboBox ID="cboChallanMinor" runat="server" />
    <asp:Label ID="Label11" runat="server" />
    <asp:TextBox ID="txtGrossAmount" runat="server" />
    <asp:Label ID="lblGrossAmountVal" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ1Interest" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ1Other" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ2Interest" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ2Other" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ3Interest" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ3Other" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ4Interest" runat="server" />
    <telerik:RadNumericTextBox ID="ntxtQ4Other" runat="server" />
    <asp:Button ID="btnCancelTax" runat="server" Text="Cancel Tax" />
  </asp:Panel>
  <asp:Panel ID="Panel2" runat="server">
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
    <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
