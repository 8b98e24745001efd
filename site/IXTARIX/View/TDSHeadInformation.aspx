<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSHeadInformation" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="HeadId" ClientDataKeyNames="HeadId">
<Columns>
<telerik:GridBoundColumn UniqueName="HeadId" DataField="HeadId" />
<telerik:GridTemplateColumn UniqueName="HeadingName"><ItemTemplate><telerik:RadTextBox ID="rtbHeadingName" runat="server" Text='<%# Eval("HeadingName") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="Heading"><ItemTemplate><asp:CheckBox ID="ckbHeading" runat="server" Checked='<%# true.Equals(Eval("Heading")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="PercentIncome"><ItemTemplate><telerik:RadNumericTextBox ID="rntbPercentIncome" runat="server" Text='<%# Eval("PercentIncome") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="MaxAmount"><ItemTemplate><telerik:RadNumericTextBox ID="rntbMaxAmount" runat="server" Text='<%# Eval("MaxAmount") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="IsPercentage"><ItemTemplate><asp:CheckBox ID="ckbIsPercentage" runat="server" Checked='<%# true.Equals(Eval("IsPercentage")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="OnFullAmt"><ItemTemplate><asp:CheckBox ID="ckbOnFullAmt" runat="server" Checked='<%# true.Equals(Eval("OnFullAmt")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="Sec80C"><ItemTemplate><asp:CheckBox ID="ckbSec80C" runat="server" Checked='<%# true.Equals(Eval("Sec80C")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn UniqueName="inMedical"><ItemTemplate><asp:CheckBox ID="inMedical" runat="server" Checked='<%# true.Equals(Eval("inMedical")) %>' /></ItemTemplate></telerik:GridTemplateColumn>
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
