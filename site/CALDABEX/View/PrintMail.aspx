<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.PrintMail" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlMain" runat="server">
    <asp:RadioButton ID="chkEmail" runat="server" GroupName="Mode" />
    <asp:RadioButton ID="chkZip" runat="server" GroupName="Mode" />
    <asp:CheckBox ID="chkMerge" runat="server" />
    <asp:Label ID="lblEmailConfig" runat="server" />
    <telerik:RadComboBox ID="cboEmailConfig" runat="server" />
    <asp:Label ID="lblLetter" runat="server" />
    <telerik:RadComboBox ID="cboLetter" runat="server" />
  </asp:Panel>
  <asp:Panel ID="pnlButton" runat="server">
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
    <asp:LinkButton ID="btnDownload" runat="server" OnClick="btnDownload_Click" Text="Download" />
    <asp:HyperLink ID="hplDownload" runat="server" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
