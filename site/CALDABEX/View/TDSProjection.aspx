<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSProjection" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Button ID="btnEmpFilter" runat="server" OnClick="btnEmpFilter_Click" Text="Emp Filter" />
<asp:Button ID="btnPan" runat="server" Text="Pan" />
<asp:Label ID="Label1" runat="server" />
<asp:DropDownList ID="ddlReimLimit" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:DropDownList ID="ddlInvestments" runat="server" />
<asp:Label ID="Label3" runat="server" />
<telerik:RadDatePicker ID="txtDateRev" runat="server" />
<asp:RadioButton ID="rdoProjected" runat="server" GroupName="Mode" />
<asp:RadioButton ID="rdoActual" runat="server" GroupName="Mode" />
<asp:Label ID="Label4" runat="server" />
<asp:CheckBox ID="chkPrevEmp" runat="server" />
<asp:CheckBox ID="chkEmail" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:DropDownList ID="ddlReportType" runat="server" />
<asp:Panel ID="Panel2" runat="server">
  <asp:Button ID="btnProjection" runat="server" OnClick="btnProjection_Click" Text="Projection" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
</asp:Content>
