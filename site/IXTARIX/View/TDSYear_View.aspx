<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSYear_View" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<%@ Register Assembly="RightsControl" Namespace="RightsControl" TagPrefix="rights" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<rights:RightsManager ID="RightsManager1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton CommandName="TDSYEAR" Text="Delete" /></Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="YearId" ClientDataKeyNames="YearId" />
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
