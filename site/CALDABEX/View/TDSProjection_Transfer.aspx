<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSProjection_Transfer" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
  <asp:Label ID="Label1" runat="server" />
  <asp:DropDownList ID="ddlMonth" runat="server" />
  <asp:Label ID="Label2" runat="server" />
  <asp:DropDownList ID="ddlSPayment" runat="server" />
  <asp:Label ID="Label3" runat="server" />
  <asp:DropDownList ID="ddlTDSType" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
  <asp:Button ID="btnTDSCol" runat="server" OnClick="btnTDSCol_Click" Text="TDSCol" />
  <asp:Button ID="btnTDSSetting" runat="server" OnClick="btnTDSSetting_Click" Text="TDSSetting" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</asp:Content>
