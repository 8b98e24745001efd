<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.SalaryPaymentFilter" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <asp:Panel ID="Panel1" runat="server">
    <asp:CheckBoxList ID="chkSPayment" runat="server" />
  </asp:Panel>
  <asp:Panel ID="Panel2" runat="server">
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
