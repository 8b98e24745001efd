<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSInformation_Monthly" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlControls" runat="server">
<asp:Label ID="Label1" runat="server" /> <asp:DropDownList ID="ddl04" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn04" runat="server" Text="&gt;" />
<asp:Label ID="Label2" runat="server" /> <asp:DropDownList ID="ddl05" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn05" runat="server" Text="&gt;" />
<asp:Label ID="Label3" runat="server" /> <asp:DropDownList ID="ddl06" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn06" runat="server" Text="&gt;" />
<asp:Label ID="Label4" runat="server" /> <asp:DropDownList ID="ddl07" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn07" runat="server" Text="&gt;" />
<asp:Label ID="Label5" runat="server" /> <asp:DropDownList ID="ddl08" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn08" runat="server" Text="&gt;" />
<asp:Label ID="Label6" runat="server" /> <asp:DropDownList ID="ddl09" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn09" runat="server" Text="&gt;" />
<asp:Label ID="Label7" runat="server" /> <asp:DropDownList ID="ddl10" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn10" runat="server" Text="&gt;" />
<asp:Label ID="Label8" runat="server" /> <asp:DropDownList ID="ddl11" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn11" runat="server" Text="&gt;" />
<asp:Label ID="Label9" runat="server" /> <asp:DropDownList ID="ddl12" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn12" runat="server" Text="&gt;" />
<asp:Label ID="Label10" runat="server" /> <asp:DropDownList ID="ddl01" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn01" runat="server" Text="&gt;" />
<asp:Label ID="Label11" runat="server" /> <asp:DropDownList ID="ddl02" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList> <asp:Button ID="btn02" runat="server" Text="&gt;" />
<asp:Label ID="Label12" runat="server" /> <asp:DropDownList ID="ddl03" runat="server"><asp:ListItem Value="METRO" /><asp:ListItem Value="NONMETRO" /></asp:DropDownList>
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
