<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSChallan_BankAdd" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /> <asp:TextBox ID="txtBankCode" runat="server" />
<asp:Label ID="Label2" runat="server" /> <asp:TextBox ID="txtBankName" runat="server" />
<asp:Label ID="Label3" runat="server" /> <asp:TextBox ID="txtAccountBankNo" runat="server" />
<asp:Label ID="Label4" runat="server" /> <asp:TextBox ID="txtBSRCode" runat="server" />
<asp:Label ID="Label5" runat="server" /> <asp:TextBox ID="txtBankAddress" runat="server" />
<asp:Label ID="Label6" runat="server" /> <asp:TextBox ID="txtConcernedPerson" runat="server" />
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
