<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSModule" MasterPageFile="~/CALDABEX/View/MasterMain.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <telerik:RadToolBar ID="RadToolBar1" runat="server" />
  <asp:Label ID="lblCompany" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<ul>
<li><a href="TDSYear_View.aspx">TDSYear_View</a></li>
<li><a href="TDSYear_Add.aspx">TDSYear_Add</a></li>
<li><a href="TDSYear_Settings.aspx">TDSYear_Settings</a></li>
<li><a href="TDSChallan_View.aspx">TDSChallan_View</a></li>
<li><a href="TDSChallan_Add.aspx">TDSChallan_Add</a></li>
<li><a href="TDSChallan_Bank.aspx">TDSChallan_Bank</a></li>
<li><a href="TDSChallan_BankAdd.aspx">TDSChallan_BankAdd</a></li>
<li><a href="TDSDeclaration_Employee.aspx">TDSDeclaration_Employee</a></li>
<li><a href="TDS-Bulksetting.aspx">TDS-Bulksetting</a></li>
<li><a href="TDS-EmployeesPanDetails.aspx">TDS-EmployeesPanDetails</a></li>
<li><a href="TD_TDSDeclarationBulkSetting.aspx">TD_TDSDeclarationBulkSetting</a></li>
<li><a href="TD_TDSDeclarationPrint.aspx">TD_TDSDeclarationPrint</a></li>
<li><a href="TDSComputation.aspx">TDSComputation</a></li>
<li><a href="TDSProjection.aspx">TDSProjection</a></li>
<li><a href="TDSProjection_Summary.aspx">TDSProjection_Summary</a></li>
<li><a href="TDSProjection_Transfer.aspx">TDSProjection_Transfer</a></li>
<li><a href="TDSEmployeePaymentDates.aspx">TDSEmployeePaymentDates</a></li>
<li><a href="TDSHeadInformation.aspx">TDSHeadInformation</a></li>
<li><a href="TDSQuarterly.aspx">TDSQuarterly</a></li>
<li><a href="TDSProvisionNo.aspx">TDSProvisionNo</a></li>
<li><a href="TDSCertificates.aspx">TDSCertificates</a></li>
<li><a href="TDS_AttachmentView.aspx">TDS_AttachmentView</a></li>
<li><a href="TaxPlanningScorecard_View.aspx">TaxPlanningScorecard_View</a></li>
<li><a href="TDSGratuityCalculator.aspx">TDSGratuityCalculator</a></li>
<li><a href="TDSLeaveEncashmentCalculator.aspx">TDSLeaveEncashmentCalculator</a></li>
<li><a href="Logout.aspx">Logout</a></li>
</ul>
</asp:Content>
