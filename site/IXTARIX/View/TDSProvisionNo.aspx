<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSProvisionNo" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="Panel4" runat="server">
<asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label10" runat="server" /> <asp:TextBox ID="txtQ1" runat="server" /> <asp:TextBox ID="txtAckQ1" runat="server" />
<asp:Label ID="Label11" runat="server" /> <asp:TextBox ID="txtQ2" runat="server" /> <asp:TextBox ID="txtAckQ2" runat="server" />
<asp:Label ID="Label12" runat="server" /> <asp:TextBox ID="txtQ3" runat="server" /> <asp:TextBox ID="txtAckQ3" runat="server" />
<asp:Label ID="Label13" runat="server" /> <asp:TextBox ID="txtQ4" runat="server" /> <asp:TextBox ID="txtAckQ4" runat="server" />
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
