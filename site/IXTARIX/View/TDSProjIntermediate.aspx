<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSProjectionIntermediate" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
