<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_Monthly" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlControls" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <telerik:RadNumericTextBox ID="txt04" runat="server" />
    <asp:Button ID="btn04" runat="server" Text="04" />
    <asp:Label ID="Label2" runat="server" />
    <telerik:RadNumericTextBox ID="txt05" runat="server" />
    <asp:Button ID="btn05" runat="server" Text="05" />
    <asp:Label ID="Label3" runat="server" />
    <telerik:RadNumericTextBox ID="txt06" runat="server" />
    <asp:Button ID="btn06" runat="server" Text="06" />
    <asp:Label ID="Label4" runat="server" />
    <telerik:RadNumericTextBox ID="txt07" runat="server" />
    <asp:Button ID="btn07" runat="server" Text="07" />
    <asp:Label ID="Label5" runat="server" />
    <telerik:RadNumericTextBox ID="txt08" runat="server" />
    <asp:Button ID="btn08" runat="server" Text="08" />
    <asp:Label ID="Label6" runat="server" />
    <telerik:RadNumericTextBox ID="txt09" runat="server" />
    <asp:Button ID="btn09" runat="server" Text="09" />
    <asp:Label ID="Label7" runat="server" />
    <telerik:RadNumericTextBox ID="txt10" runat="server" />
    <asp:Button ID="btn10" runat="server" Text="10" />
    <asp:Label ID="Label8" runat="server" />
    <telerik:RadNumericTextBox ID="txt11" runat="server" />
    <asp:Button ID="btn11" runat="server" Text="11" />
    <asp:Label ID="Label9" runat="server" />
    <telerik:RadNumericTextBox ID="txt12" runat="server" />
    <asp:Button ID="btn12" runat="server" Text="12" />
    <asp:Label ID="Label10" runat="server" />
    <telerik:RadNumericTextBox ID="txt01" runat="server" />
    <asp:Button ID="btn01" runat="server" Text="01" />
    <asp:Label ID="Label11" runat="server" />
    <telerik:RadNumericTextBox ID="txt02" runat="server" />
    <asp:Button ID="btn02" runat="server" Text="02" />
    <asp:Label ID="Label12" runat="server" />
    <telerik:RadNumericTextBox ID="txt03" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
