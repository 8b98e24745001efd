<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSProjection_Summary" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:LinkButton ID="lnkError" runat="server" Text="Error" />
<asp:Button ID="btnIncrease" runat="server" OnClick="btnIncrease_Click" Text="Increase" />
<asp:Button ID="btnDecrease" runat="server" OnClick="btnDecrease_Click" Text="Decrease" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnInit="RadToolBar1_InIt" OnButtonClick="RadToolBar1_ButtonClick">
<Items>
<telerik:RadToolBarButton CommandName="Summary" Text="Summary" />
<telerik:RadToolBarButton CommandName="PrintSelected" Text="PrintSelected" />
<telerik:RadToolBarButton CommandName="Cancel" Text="Cancel" />
<telerik:RadToolBarButton IsSeparator="true" />
<telerik:RadToolBarButton CommandName="PrintAllowOfflineSelected" Text="PrintAllowOfflineSelected" />
<telerik:RadToolBarButton IsSeparator="true" />
<telerik:RadToolBarButton CommandName="AllowOffline" Text="AllowOffline" />
</Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
  <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnDataBound="dgData_DataBound" AllowMultiRowSelection="true">
  <MasterTableView DataKeyNames="EmployeeID" ClientDataKeyNames="EmployeeID">
  <Columns>
  <telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
  <telerik:GridTemplateColumn UniqueName="Edit"><EditItemTemplate><telerik:RadNumericTextBox ID="txtEdit" runat="server" /></EditItemTemplate></telerik:GridTemplateColumn>
  </Columns>
  </MasterTableView>
  </telerik:RadGrid>
  <asp:Literal ID="ltrError" runat="server" />
  <asp:Button ID="btnContinue" runat="server" Text="Continue" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  <asp:Button ID="btnExport" runat="server" OnClick="btnExport_Click" Text="Export" />
  <asp:Button ID="btnExportDetails" runat="server" OnClick="btnExportDetails_Click" Text="Export Details" />
</asp:Panel>
</asp:Content>
