<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.PrintExport" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlButton" runat="server">
<asp:Button ID="btnSubmit" runat="server" Text="Export" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<asp:LinkButton ID="btnDownload_Form16" runat="server" Text="Download" OnClick="btnDownload_Form16_Click" />
<asp:LinkButton ID="btnDownload_Form12" runat="server" Text="Download" OnClick="btnDownload_Form12_Click" />
</asp:Panel>
</asp:Content>
