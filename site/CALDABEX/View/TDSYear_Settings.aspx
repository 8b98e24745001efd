<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSYear_Settings" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="lblYear" runat="server" />
  <telerik:RadTextBox ID="txtYear" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <telerik:RadTextBox ID="txtTanReg" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource" OnItemDataBound="dgData_ItemDataBound">
    <MasterTableView DataKeyNames="ID,CASCADE_PERCENT" ClientDataKeyNames="ID,CASCADE_PERCENT">
    <Columns>
    <telerik:GridTemplateColumn UniqueName="CascadeTax"><ItemTemplate><telerik:RadComboBox ID="ddlCascadeTax" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="TDS_LINK_ID"><ItemTemplate><telerik:RadComboBox ID="ddlLinkHeadsEdit" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
