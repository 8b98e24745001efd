<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSDeclarationBulkSetting_View" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<%@ Register Assembly="RightsControl" Namespace="RightsControl" TagPrefix="rights" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<rights:RightsManager ID="RightsManager1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton CommandName="Save" Text="Save" /></Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnNeedDataSource="dgData_NeedDataSource" OnPageIndexChanged="dgData_PageIndexChanged">
<MasterTableView DataKeyNames="emp_id" ClientDataKeyNames="emp_id">
<Columns>
<telerik:GridTemplateColumn UniqueName="chkInsert"><ItemTemplate><asp:CheckBox ID="chkInsert" runat="server" Checked='<%# true.Equals(Eval("chkInsert")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkUpdate"><ItemTemplate><asp:CheckBox ID="chkUpdate" runat="server" Checked='<%# true.Equals(Eval("chkUpdate")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkHousing"><ItemTemplate><asp:CheckBox ID="chkHousing" runat="server" Checked='<%# true.Equals(Eval("chkHousing")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkLto"><ItemTemplate><asp:CheckBox ID="chkLto" runat="server" Checked='<%# true.Equals(Eval("chkLto")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkSelfDisabled"><ItemTemplate><asp:CheckBox ID="chkSelfDisabled" runat="server" Checked='<%# true.Equals(Eval("chkSelfDisabled")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkOtherSection"><ItemTemplate><asp:CheckBox ID="chkOtherSection" runat="server" Checked='<%# true.Equals(Eval("chkOtherSection")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="ddlOtherSection"><ItemTemplate><asp:DropDownList ID="ddlOtherSection" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="ddlHousingLoanMethod"><ItemTemplate><asp:DropDownList ID="ddlHousingLoanMethod" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtProjectedRent"><ItemTemplate><asp:TextBox ID="txtProjectedRent" runat="server" Text='<%# Eval("txtProjectedRent") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtSanctionedLoan"><ItemTemplate><asp:TextBox ID="txtSanctionedLoan" runat="server" Text='<%# Eval("txtSanctionedLoan") %>' /><asp:TextBox ID="txtNroSanctionedLoan" runat="server" Text='<%# Eval("txtNroSanctionedLoan") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="chkHra"><ItemTemplate><asp:CheckBox ID="chkHra" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txWithBalanceOfPrevMonth"><ItemTemplate><asp:TextBox ID="txWithBalanceOfPrevMonth" runat="server" Text='<%# Eval("txWithBalanceOfPrevMonth") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithNewLoan"><ItemTemplate><asp:TextBox ID="txtWithNewLoan" runat="server" Text='<%# Eval("txtWithNewLoan") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOtherMethod"><ItemTemplate><asp:TextBox ID="txtWithOtherMethod" runat="server" Text='<%# Eval("txtWithOtherMethod") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithPaymentOfPrinciple"><ItemTemplate><asp:TextBox ID="txtWithPaymentOfPrinciple" runat="server" Text='<%# Eval("txtWithPaymentOfPrinciple") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithRegularInterest"><ItemTemplate><asp:TextBox ID="txtWithRegularInterest" runat="server" Text='<%# Eval("txtWithRegularInterest") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithTotalForClaim"><ItemTemplate><asp:TextBox ID="txtWithTotalForClaim" runat="server" Text='<%# Eval("txtWithTotalForClaim") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutBalanceOfPrevMonth"><ItemTemplate><asp:TextBox ID="txtWithOutBalanceOfPrevMonth" runat="server" Text='<%# Eval("txtWithOutBalanceOfPrevMonth") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutNewLoan"><ItemTemplate><asp:TextBox ID="txtWithOutNewLoan" runat="server" Text='<%# Eval("txtWithOutNewLoan") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutOtherMethod"><ItemTemplate><asp:TextBox ID="txtWithOutOtherMethod" runat="server" Text='<%# Eval("txtWithOutOtherMethod") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutPaymentOfPrinciple"><ItemTemplate><asp:TextBox ID="txtWithOutPaymentOfPrinciple" runat="server" Text='<%# Eval("txtWithOutPaymentOfPrinciple") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutRegularInterest"><ItemTemplate><asp:TextBox ID="txtWithOutRegularInterest" runat="server" Text='<%# Eval("txtWithOutRegularInterest") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtWithOutTotalForClaim"><ItemTemplate><asp:TextBox ID="txtWithOutTotalForClaim" runat="server" Text='<%# Eval("txtWithOutTotalForClaim") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtNrTotalForClaim"><ItemTemplate><asp:TextBox ID="txtNrTotalForClaim" runat="server" Text='<%# Eval("txtNrTotalForClaim") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="txtNrRegularInterest"><ItemTemplate><asp:TextBox ID="txtNrRegularInterest" runat="server" Text='<%# Eval("txtNrRegularInterest") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridBoundColumn UniqueName="emp_id" DataField="emp_id" />
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:HiddenField ID="hdnDDLId" runat="server" />
<asp:HiddenField ID="hdnHra" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
