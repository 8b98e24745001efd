<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSChallan_Add" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="Label1" runat="server" /> <asp:TextBox ID="txtChallanAmount" runat="server" />
<asp:Button ID="btnDistribute" runat="server" Text="Distribute" OnClick="btnDistribute_Click" />
<asp:Button ID="btnEmployeeFilter" runat="server" Text="Employees" />
<asp:Button ID="btnMonthFilter" runat="server" Text="Months" />
<asp:Button ID="btnPaymentFilter" runat="server" Text="Payments" />
<asp:Button ID="Button1" runat="server" Text="Clear" OnClick="Button1_Click" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnItemDataBound="dgData_ItemDataBound" OnDataBound="dgData_DataBound">
<MasterTableView DataKeyNames="PaySerialNumber,MinorId,Month" EditMode="InPlace">
<Columns>
<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
<telerik:GridBoundColumn UniqueName="NetAmount" DataField="NetAmount" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="TaxPaid" DataField="TaxPaid" />
<telerik:GridBoundColumn UniqueName="OtherTaxCredit" DataField="OtherTaxCredit" />
<telerik:GridBoundColumn UniqueName="InterestCredit" DataField="InterestCredit" />
<telerik:GridBoundColumn UniqueName="NetDepositToReports" DataField="NetDepositToReports" />
<telerik:GridBoundColumn UniqueName="NetRemaining" DataField="NetRemaining" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="Surcharge" DataField="Surcharge" ReadOnly="true" />
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:RadioButton ID="rdoOnline" runat="server" GroupName="mode" />
<asp:RadioButton ID="rdoCash" runat="server" GroupName="mode" />
<asp:RadioButton ID="rdoCheque" runat="server" GroupName="mode" />
<asp:RadioButton ID="rdoDD" runat="server" GroupName="mode" />
<asp:Label ID="lbl" runat="server" /> <telerik:RadDatePicker ID="txtDateofCheque" runat="server" />
<asp:Label ID="lblIncomeTax" runat="server" /> <asp:TextBox ID="txtIncomeTax" runat="server" />
<asp:Label ID="Label12" runat="server" /> <asp:TextBox ID="txtChallanSerial" runat="server" />
<asp:Label ID="Label2" runat="server" /> <telerik:RadDatePicker ID="txtDateofDeposit" runat="server" />
<asp:Label ID="Label3" runat="server" /> <asp:TextBox ID="txtSurcharge" runat="server" />
<asp:CheckBox ID="chkTransferVoucher" runat="server" />
<asp:Label ID="Label4" runat="server" /> <asp:TextBox ID="txtChequeNo" runat="server" />
<asp:Label ID="Label5" runat="server" /> <asp:TextBox ID="txtEduCess" runat="server" />
<asp:Label ID="Label6" runat="server" /> <telerik:RadComboBox ID="cboChallanType" runat="server" />
<asp:Label ID="Label7" runat="server" /> <asp:TextBox ID="txtInterest" runat="server" />
<asp:Button ID="btnTaxSplit" runat="server" Text="Split" />
<asp:Label ID="Label8" runat="server" /> <telerik:RadComboBox ID="cboDrawnOn" runat="server" />
<asp:Label ID="Label14" runat="server" /> <asp:TextBox ID="txtOtherTax" runat="server" />
<asp:Label ID="Label9" runat="server" /> <telerik:RadComboBox ID="cboBankDepositing" runat="server" />
<asp:Button ID="btnAddBank" runat="server" Text="+" />
<asp:Label ID="Label10" runat="server" /> <asp:TextBox ID="txtFees" runat="server" />
<asp:Label ID="Label13" runat="server" />
<telerik:RadComboBox ID="cboChallanMinor" runat="server"><Items><telerik:RadComboBoxItem Text="200" Value="200" /><telerik:RadComboBoxItem Text="400" Value="400" /></Items></telerik:RadComboBox>
<asp:Label ID="Label11" runat="server" /> <asp:TextBox ID="txtGrossAmount" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ1Interest" runat="server" /><telerik:RadNumericTextBox ID="ntxtQ1Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ2Interest" runat="server" /><telerik:RadNumericTextBox ID="ntxtQ2Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ3Interest" runat="server" /><telerik:RadNumericTextBox ID="ntxtQ3Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ4Interest" runat="server" /><telerik:RadNumericTextBox ID="ntxtQ4Other" runat="server" />
<asp:Button ID="btnCancelTax" runat="server" Text="Cancel" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
