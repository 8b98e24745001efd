<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSChallan_Bank" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton CommandName="Delete" Text="Delete" /></Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="BankId" ClientDataKeyNames="BankId" />
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
