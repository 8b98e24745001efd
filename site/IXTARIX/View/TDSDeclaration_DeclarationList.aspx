<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSDeclaration_DeclarationList" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lbl1" runat="server" /> <asp:Label ID="lblEmployeeName" runat="server" />
<asp:Label ID="lbl2" runat="server" /> <asp:Label ID="lblEmployeeCode" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton CommandName="Delete" Text="Delete" /></Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="PayScaleEmpID,DeclarationListID" ClientDataKeyNames="PayScaleEmpID,DeclarationListID" />
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
</asp:Content>
