<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSProjection_Transfer" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /> <asp:DropDownList ID="ddlMonth" runat="server" />
<asp:Label ID="Label2" runat="server" /> <asp:DropDownList ID="ddlSPayment" runat="server" />
<asp:Label ID="Label3" runat="server" /> <asp:DropDownList ID="ddlTDSType" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Button ID="btnTDSCol" runat="server" Text="Transfer" OnClick="btnTDSCol_Click" />
<asp:Button ID="btnTDSSetting" runat="server" Text="Settings" OnClick="btnTDSSetting_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</asp:Content>
