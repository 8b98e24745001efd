<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_DeclarationListAdd" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="lbl1" runat="server" />
  <asp:Label ID="lblEmployeeName" runat="server" />
  <asp:Label ID="lbl2" runat="server" />
  <asp:Label ID="lblEmployeeCode" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <telerik:RadComboBox ID="cboDeclarationType" runat="server" />
  <asp:Label ID="Label2" runat="server" />
  <telerik:RadDatePicker ID="txtDateInfo" runat="server" />
  <asp:Label ID="Label3" runat="server" />
  <telerik:RadNumericTextBox ID="txtDeclared" runat="server" />
  <asp:Button ID="btnDeclaredMonth" runat="server" Text="Declared Month" />
  <asp:Button ID="btnGratuityCalc" runat="server" Text="Gratuity Calc" />
  <asp:Label ID="Label4" runat="server" />
  <telerik:RadNumericTextBox ID="txtMade" runat="server" />
  <asp:Button ID="btnMadeMonth" runat="server" Text="Made Month" />
  <asp:Label ID="lblRemarks" runat="server" />
  <telerik:RadTextBox ID="txtRemarks" runat="server" />
  <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
