<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSComputation" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Button ID="btnEmpFilter" runat="server" Text="Emp Filter" />
<asp:Panel ID="pnlGrid" runat="server">
  <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
  <MasterTableView DataKeyNames="EmployeeID" ClientDataKeyNames="EmployeeID">
  <Columns>
  <telerik:GridBoundColumn UniqueName="EmpCatCode" DataField="EmpCatCode" HeaderText="EmpCatCode" />
  <telerik:GridBoundColumn UniqueName="DivisionCode" DataField="DivisionCode" HeaderText="DivisionCode" />
  <telerik:GridBoundColumn UniqueName="ProjectCode" DataField="ProjectCode" HeaderText="ProjectCode" />
  <telerik:GridBoundColumn UniqueName="UnitCode" DataField="UnitCode" HeaderText="UnitCode" />
  </Columns>
  </MasterTableView>
  </telerik:RadGrid>
</asp:Panel>
<asp:Panel ID="Panel1" runat="server">
  <asp:Label ID="Label1" runat="server" />
  <asp:DropDownList ID="ddlReportType" runat="server" />
  <asp:Button ID="btnView" runat="server" OnClick="btnView_Click" Text="View" />
  <asp:Button ID="btnPan" runat="server" Text="Pan" />
  <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
  <asp:HiddenField ID="hdnFilter" runat="server" />
</asp:Panel>
</asp:Content>
