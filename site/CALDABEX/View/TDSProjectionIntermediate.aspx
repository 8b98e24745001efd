<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSProjectionIntermediate" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
