<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_DeclarationList" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lbl1" runat="server" />
<asp:Label ID="lblEmployeeName" runat="server" />
<asp:Label ID="lbl2" runat="server" />
<asp:Label ID="lblEmployeeCode" runat="server" />
<asp:Panel ID="pnlGrid" runat="server">
  <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
  <MasterTableView DataKeyNames="DeclarationListID,DeclarationID" ClientDataKeyNames="DeclarationListID,DeclarationID">
  </MasterTableView>
  </telerik:RadGrid>
</asp:Panel>
</asp:Content>
