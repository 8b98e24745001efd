<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TaxPlanningScorecard_View" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:HiddenField ID="hdnToken" runat="server" />
</asp:Content>
