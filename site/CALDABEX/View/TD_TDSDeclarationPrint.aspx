<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclarationPrint" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="Panel1" runat="server">
    <asp:RadioButton ID="rdoVertical" runat="server" GroupName="Mode" />
    <asp:RadioButton ID="rdoHorizontal" runat="server" GroupName="Mode" />
    <asp:Label ID="Label1" runat="server" />
    <asp:DropDownList ID="ddlDeclarationType" runat="server" />
  </asp:Panel>
  <asp:Panel ID="Panel2" runat="server">
    <asp:Button ID="btnEmployeeFilter" runat="server" OnClick="btnEmployeeFilter_Click" Text="Employee Filter" />
    <asp:Button ID="btnDeclaration" runat="server" OnClick="btnDeclaration_Click" Text="Declaration" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
