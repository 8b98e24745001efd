<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSDeclarationPrint" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:RadioButton ID="rdoVertical" runat="server" GroupName="layout" Checked="true" />
<asp:RadioButton ID="rdoHorizontal" runat="server" GroupName="layout" />
<asp:Label ID="Label1" runat="server" /> <asp:DropDownList ID="ddlDeclarationType" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Button ID="btnEmployeeFilter" runat="server" Text="Employees" OnClick="btnEmployeeFilter_Click" />
<asp:Button ID="btnDeclaration" runat="server" Text="Declaration" OnClick="btnDeclaration_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
