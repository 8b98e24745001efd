<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TaxPlanningScorecard_View" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:HiddenField ID="hdnToken" runat="server" />
</asp:Content>
