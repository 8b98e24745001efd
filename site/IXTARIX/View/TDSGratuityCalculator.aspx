<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSGratuityCalculator" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label15" runat="server" /> <asp:TextBox ID="txtdateofjoining" runat="server" />
<asp:Label ID="Label3" runat="server" /> <asp:TextBox ID="txtRetDt" runat="server" />
<asp:Label ID="Label2" runat="server" /> <asp:TextBox ID="txtGratuityReced" runat="server" />
<asp:Label ID="Label14" runat="server" /> <asp:TextBox ID="txtGratuityRecedPrvEmp" runat="server" />
<asp:Label ID="lbldrawnsalary" runat="server" /> <asp:TextBox ID="txtLastDrawnSal" runat="server" />
<asp:CheckBox ID="chkSeasonalEst" runat="server" /> <asp:CheckBox ID="chkGratuityApp" runat="server" />
<asp:Button ID="btnCalculate" runat="server" Text="Calculate" OnClick="btnCalculate_Click" />
<asp:Label ID="Label5" runat="server" /> <asp:TextBox ID="txtTotal" runat="server" />
<asp:Label ID="Label6" runat="server" /> <asp:TextBox ID="txtTaxable" runat="server" />
<asp:Label ID="Label4" runat="server" /> <asp:TextBox ID="txtExempt" runat="server" />
<asp:Label ID="Label7" runat="server" /> <asp:Label ID="Label8" runat="server" /> <asp:Label ID="lblComptYear" runat="server" />
<asp:Label ID="Label9" runat="server" /> <asp:Label ID="lbl1" runat="server" />
<asp:Label ID="Label12" runat="server" /> <asp:Label ID="lblHalf" runat="server" />
<asp:Label ID="lbl2" runat="server" /> <asp:Label ID="lblMaxamt" runat="server" />
<asp:Label ID="lbl3" runat="server" /> <asp:Label ID="lblGratuityReced" runat="server" />
<asp:Button ID="btnOk" runat="server" Text="OK" OnClick="btnOk_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
