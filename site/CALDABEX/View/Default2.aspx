<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_ProjectionSettings" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="Label13" runat="server" />
  <asp:Label ID="lblEmpCode" runat="server" />
  <asp:Label ID="Label14" runat="server" />
  <asp:Label ID="lblEmpName" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <asp:CheckBox ID="chkSevereDisablity80DD" runat="server" />
  <asp:Label ID="Label2" runat="server" />
  <asp:CheckBox ID="chkSeniorCitizen" runat="server" />
  <asp:Label ID="Label15" runat="server" />
  <asp:CheckBox ID="chkVerySeniorCitizen" runat="server" />
  <asp:Label ID="Label3" runat="server" />
  <asp:CheckBox ID="chkPhysicallyHandicapped80U" runat="server" />
  <asp:Label ID="Label4" runat="server" />
  <asp:CheckBox ID="chkSevereDisability80U" runat="server" />
  <asp:Label ID="Label5" runat="server" />
  <asp:CheckBox ID="chkDirectorCompany" runat="server" />
  <asp:Label ID="Label6" runat="server" />
  <asp:CheckBox ID="chkDepositDetails" runat="server" />
  <asp:Label ID="Label7" runat="server" />
  <asp:DropDownList ID="ddlHRACalc" runat="server" />
  <asp:Label ID="Label8" runat="server" />
  <asp:DropDownList ID="ddlRentPaid" runat="server" />
  <asp:Button ID="btnMonthlyHRACalc" runat="server" Text="Monthly HRACalc" />
  <asp:Label ID="Label10" runat="server" />
  <asp:TextBox ID="txtNameofLandlord" runat="server" />
  <asp:Label ID="Label12" runat="server" />
  <asp:TextBox ID="txtpan" runat="server" />
  <asp:Label ID="Label16" runat="server" />
  <asp:TextBox ID="txtNameofLandlord2" runat="server" />
  <asp:Label ID="Label17" runat="server" />
  <asp:TextBox ID="txtpan2" runat="server" />
  <asp:Label ID="Label18" runat="server" />
  <asp:TextBox ID="txtNameofLandlord3" runat="server" />
  <asp:Label ID="Label19" runat="server" />
  <asp:TextBox ID="txtpan3" runat="server" />
  <asp:Label ID="Label20" runat="server" />
  <asp:TextBox ID="txtNameofLandlord4" runat="server" />
  <asp:Label ID="Label21" runat="server" />
  <asp:TextBox ID="txtpan4" runat="server" />
  <asp:Label ID="Label9" runat="server" />
  <asp:TextBox ID="txtChild" runat="server" />
  <asp:Label ID="Label11" runat="server" />
  <asp:CheckBox ID="chkHigherRate" runat="server" />
  <asp:Label ID="Label22" runat="server" />
  <asp:TextBox ID="txtLender1" runat="server" />
  <asp:Label ID="Label23" runat="server" />
  <asp:TextBox ID="txtLender1Pan" runat="server" />
  <asp:Label ID="Label24" runat="server" />
  <asp:TextBox ID="txtLender2" runat="server" />
  <asp:Label ID="Label25" runat="server" />
  <asp:TextBox ID="txtLender2Pan" runat="server" />
  <asp:Label ID="Label26" runat="server" />
  <asp:TextBox ID="txtLender3" runat="server" />
  <asp:Label ID="Label27" runat="server" />
  <asp:TextBox ID="txtLender3Pan" runat="server" />
  <asp:Label ID="Label28" runat="server" />
  <asp:TextBox ID="txtLender4" runat="server" />
  <asp:Label ID="Label29" runat="server" />
  <asp:TextBox ID="txtLender4Pan" runat="server" />
  <asp:CheckBox ID="chkLimitStandardDeduction" runat="server" />
  <asp:TextBox ID="TextDeduction" runat="server" />
  <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
