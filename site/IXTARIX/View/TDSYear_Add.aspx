<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSYear_Add" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<%@ Register Assembly="RightsControl" Namespace="RightsControl" TagPrefix="rights" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<rights:RightsManager ID="RightsManager1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblTDSYear" runat="server" /> <telerik:RadComboBox ID="ddlYear" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
