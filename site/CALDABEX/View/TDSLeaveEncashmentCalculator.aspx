<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSLeaveEncashmentCalculator" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Label ID="Label1" runat="server" />
  <asp:Label ID="Label15" runat="server" />
  <asp:TextBox ID="txtdateofjoining" runat="server" />
  <asp:Label ID="Label3" runat="server" />
  <asp:TextBox ID="txtRetDt" runat="server" />
  <asp:Label ID="Label2" runat="server" />
  <asp:TextBox ID="txtLeaveEncashmentReced" runat="server" />
  <asp:Label ID="Label14" runat="server" />
  <asp:TextBox ID="txtLeaveEncashmentRecedPrvEmp" runat="server" />
  <asp:Label ID="Label10" runat="server" />
  <asp:TextBox ID="txtLeaveEntitledPerYear" runat="server" />
  <asp:Label ID="Label11" runat="server" />
  <asp:TextBox ID="txtLeaveEnacashmentReceivedEarlier" runat="server" />
  <asp:Label ID="lbldrawnsalary" runat="server" />
  <asp:TextBox ID="txtLastDrawnSal" runat="server" />
  <asp:CheckBox ID="chkLegalHeirs" runat="server" />
  <asp:Button ID="btnCalculate" runat="server" OnClick="btnCalculate_Click" Text="Calculate" />
  <asp:Label ID="Label5" runat="server" />
  <asp:TextBox ID="txtTotal" runat="server" />
  <asp:Label ID="Label6" runat="server" />
  <asp:TextBox ID="txtTaxable" runat="server" />
  <asp:Label ID="Label4" runat="server" />
  <asp:TextBox ID="txtExempt" runat="server" />
  <asp:Label ID="Label7" runat="server" />
  <asp:Label ID="Label8" runat="server" />
  <asp:Label ID="lblComptYear" runat="server" />
  <asp:Label ID="Label9" runat="server" />
  <asp:Label ID="lbl1" runat="server" />
  <asp:Label ID="lblAmt1" runat="server" />
  <asp:Label ID="lbl2" runat="server" />
  <asp:Label ID="lblAmt2" runat="server" />
  <asp:Label ID="lbl3" runat="server" />
  <asp:Label ID="lblAmt3" runat="server" />
  <asp:Label ID="Label12" runat="server" />
  <asp:Label ID="lblAmt4" runat="server" />
  <asp:Button ID="btnOk" runat="server" OnClick="btnOk_Click" Text="Ok" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
