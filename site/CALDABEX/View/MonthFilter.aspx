<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.MonthFilter" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <asp:Panel ID="pnlChk" runat="server">
    <asp:CheckBox ID="chk1" runat="server" />
    <asp:CheckBox ID="chk2" runat="server" />
    <asp:CheckBox ID="chk3" runat="server" />
    <asp:CheckBox ID="chk4" runat="server" />
    <asp:CheckBox ID="chk5" runat="server" />
    <asp:CheckBox ID="chk6" runat="server" />
    <asp:CheckBox ID="chk7" runat="server" />
    <asp:CheckBox ID="chk8" runat="server" />
    <asp:CheckBox ID="chk9" runat="server" />
    <asp:CheckBox ID="chk10" runat="server" />
    <asp:CheckBox ID="chk11" runat="server" />
    <asp:CheckBox ID="chk12" runat="server" />
  </asp:Panel>
  <asp:Panel ID="pnlButton" runat="server">
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
