<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDS_Bulksetting" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource" OnPageIndexChanged="dgData_PageIndexChanged" AllowPaging="true">
    <MasterTableView>
    </MasterTableView>
    </telerik:RadGrid>
    <asp:HiddenField ID="hdnDDLId" runat="server" />
    <asp:HiddenField ID="hdnHra" runat="server" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
