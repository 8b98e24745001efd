<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSCertificates" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /> <telerik:RadDatePicker ID="txtDateofIssue" runat="server" />
<asp:Label ID="Label2" runat="server" /> <asp:TextBox ID="txtPlaceofIssue" runat="server" />
<asp:Label ID="Label3" runat="server" /> <asp:TextBox ID="txtSignatory" runat="server" />
<asp:Label ID="Label4" runat="server" /> <asp:TextBox ID="txtFatherName" runat="server" />
<asp:Label ID="Label5" runat="server" /> <asp:TextBox ID="txtDesignation" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel4" runat="server">
<asp:Label ID="Label10" runat="server" /> <asp:TextBox ID="txtQ1" runat="server" />
<asp:Label ID="Label11" runat="server" /> <asp:TextBox ID="txtQ2" runat="server" />
<asp:Label ID="Label12" runat="server" /> <asp:TextBox ID="txtQ3" runat="server" />
<asp:Label ID="Label13" runat="server" /> <asp:TextBox ID="txtQ4" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel0" runat="server">
<asp:Label ID="Labe21" runat="server" /> <asp:TextBox ID="txtCITAddress" runat="server" />
<asp:Label ID="Labe22" runat="server" /> <asp:TextBox ID="txtcitcity" runat="server" />
<asp:Label ID="Labe23" runat="server" /> <asp:TextBox ID="txtcitpincode" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:CheckBox ID="chkpartb" runat="server" /> <asp:CheckBox ID="chkExport" runat="server" />
<asp:Button ID="btnEmployeeFilter" runat="server" Text="Employees" OnClick="btnEmployeeFilter_Click" />
<asp:Button ID="btnProcess16" runat="server" Text="Form 16" OnClick="btnProcess16_Click" />
<asp:Button ID="btnAnnexure2Return" runat="server" Text="Annexure II" OnClick="btnAnnexure2Return_Click" />
<asp:Button ID="btnProcess12BA" runat="server" Text="Form 12BA" OnClick="btnProcess12BA_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
