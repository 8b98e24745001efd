<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.SalaryPaymentFilter" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="Panel1" runat="server">
<asp:CheckBoxList ID="chkSPayment" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
