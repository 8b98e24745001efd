<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.MDIMain" %>
<!DOCTYPE html>
<html>
<head runat="server">
<link href="../view/msgbox.css" type="text/css" rel="stylesheet" />
<script type="text/javascript" src="../view/messagebox.js"></script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<ul id="menu">
  <li><a href="../View/TalroTra_App_Settings.aspx" target="frmMain">TalroTra_App_Settings</a></li>
  <li><a href="../View/WF_TDSDeclaration_4_Add.aspx" target="frmMain">WF_TDSDeclaration_4_Add</a></li>
  <li><a href="../View/WF_TDSDeclaration_11_Add.aspx" target="frmMain">WF_TDSDeclaration_11_Add</a></li>
  <li><a href="../View/RptSalaryAnalysis_Display.aspx" target="frmMain">RptSalaryAnalysis_Display</a></li>
  <li><a href="../View/DataImportUtilityHelper.aspx" target="frmMain">DataImportUtilityHelper</a></li>
  <li><a href="../View/RCR_DataImportUtilityHelper.aspx" target="frmMain">RCR_DataImportUtilityHelper</a></li>
  <li><a href="../TDS1920/View/TDS_Bulksetting.aspx" target="frmMain">TDS_Bulksetting</a></li>
  <li><a href="../TDS1920/View/TDS_EmployeesPanDetails.aspx" target="frmMain">TDS_EmployeesPanDetails</a></li>
</ul>
<iframe id="frmMain" name="frmMain" style="width:100%;height:600px;border:0"></iframe>
</form>
</body>
</html>
