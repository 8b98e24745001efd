<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.Attachment_Add" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="lblAttachment" runat="server" /> <telerik:RadTextBox ID="txtAttachmentName" runat="server" />
<asp:Label ID="lblDescription" runat="server" /> <telerik:RadTextBox ID="txtDescription" runat="server" />
<asp:CheckBox ID="chkEdit" runat="server" />
<asp:Label ID="lblPath" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<telerik:RadAsyncUpload ID="AsyncUpload1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" Text="Upload" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Content>
