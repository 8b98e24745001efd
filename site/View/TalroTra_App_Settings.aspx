<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.TalroTra_App_Settings" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlUnlockDevice" runat="server">
  <asp:Label ID="lblHRM" runat="server" />
  <asp:Button ID="btnEmployeeFilter" runat="server" Text="Employee Filter" />
  <asp:Button ID="btnderegister" runat="server" Text="Deregister" OnClick="btnderegister_Click" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</asp:Panel>
<asp:Panel ID="pnlApp" runat="server">
  <asp:CheckBox ID="chkAll" runat="server" />
  <asp:Button ID="btnSubmitEmployees" runat="server" Text="Submit" OnClick="btnSubmitEmployees_Click" />
  <asp:CheckBox ID="chkRefresh" runat="server" />
  <telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
    <Items><telerik:RadToolBarButton CommandName="DETAIL" Text="Delete" /></Items>
  </telerik:RadToolBar>
  <telerik:RadGrid ID="dgData" runat="server" AllowMultiRowSelection="true" OnNeedDataSource="dgData_NeedDataSource">
    <MasterTableView DataKeyNames="empid" ClientDataKeyNames="empid" />
  </telerik:RadGrid>
  <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Onclick" />
</asp:Panel>
<asp:HiddenField ID="hdnOpen" runat="server" />
<asp:HiddenField ID="hdnFileName" runat="server" />
<asp:HiddenField ID="hdnAdvanceFilter" runat="server" />
<asp:HiddenField ID="hdnAdvanceFilterComplex" runat="server" />
</form>
</body>
</html>
