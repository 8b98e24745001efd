<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.Attachment_Add" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="lblAttachment" runat="server" />
  <telerik:RadTextBox ID="txtAttachmentName" runat="server" />
  <asp:Label ID="lblDescription" runat="server" />
  <telerik:RadTextBox ID="txtDescription" runat="server" />
  <asp:CheckBox ID="chkEdit" runat="server" />
  <asp:Label ID="lblPath" runat="server" />
  <telerik:RadAsyncUpload ID="AsyncUpload1" runat="server" />
  <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate><Triggers><asp:PostBackTrigger ControlID="btnSubmit" /></Triggers></asp:UpdatePanel>
</asp:Content>
