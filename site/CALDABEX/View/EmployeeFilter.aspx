<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.EmployeeFilter" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlRecordOptions" runat="server">
    <asp:RadioButton ID="rbAllRecords" runat="server" GroupName="Records" />
    <asp:RadioButton ID="rbFilter" runat="server" GroupName="Records" />
    <asp:CheckBox ID="chkEmpActive" runat="server" />
  </asp:Panel>
  <asp:Panel ID="pnlMenu" runat="server">
    <asp:Panel ID="pnlExitDate" runat="server">
      <asp:CheckBox ID="chkExitDate" runat="server" />
      <asp:Label ID="lblExitDate" runat="server" />
      <telerik:RadDatePicker ID="txtExitDate" runat="server" />
    </asp:Panel>
    <telerik:RadMenu ID="mnuFilter" runat="server" OnItemClick="mnuFilter_ItemClick">
    <Items>
    <telerik:RadMenuItem Text="Branch" Value="Branch"><Items><telerik:RadMenuItem Value="BranchOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Department" Value="Department"><Items><telerik:RadMenuItem Value="DepartmentOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Grade" Value="Grade"><Items><telerik:RadMenuItem Value="GradeOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Designation" Value="Designation"><Items><telerik:RadMenuItem Value="DesignationOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Unit" Value="Unit"><Items><telerik:RadMenuItem Value="UnitOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Category" Value="Category"><Items><telerik:RadMenuItem Value="CategoryOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="Division" Value="Division"><Items><telerik:RadMenuItem Value="DivisionOptions" /></Items></telerik:RadMenuItem>
    <telerik:RadMenuItem Text="rdopnlActualRecords" Value="rdopnlActualRecords" />
    </Items>
    </telerik:RadMenu>
  </asp:Panel>
  <asp:Panel ID="pnlActualRecords" runat="server" Visible="false">
    <telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
    <Items>
    <telerik:RadToolBarButton Text="ApplyFilter" Value="ApplyFilter" />
    <telerik:RadToolBarButton Text="ClearFilter" Value="ClearFilter" />
    </Items>
    </telerik:RadToolBar>
    <asp:Panel ID="pnlGrid" runat="server">
      <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="true" OnNeedDataSource="dgData_NeedDataSource">
      <MasterTableView>
      <Columns>
      <telerik:GridClientSelectColumn UniqueName="Select" />
      <telerik:GridBoundColumn UniqueName="CategoryName" DataField="CategoryName" HeaderText="CategoryName" />
      <telerik:GridBoundColumn UniqueName="DivisionName" DataField="DivisionName" HeaderText="DivisionName" />
      <telerik:GridBoundColumn UniqueName="ProjectName" DataField="ProjectName" HeaderText="ProjectName" />
      <telerik:GridBoundColumn UniqueName="UnitName" DataField="UnitName" HeaderText="UnitName" />
      </Columns>
      </MasterTableView>
      </telerik:RadGrid>
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlList" runat="server">
    <telerik:RadComboBox ID="cboSelectedOptions" runat="server"><Items><telerik:RadComboBoxItem Text="Collapse" Value="Collapse" /><telerik:RadComboBoxItem Text="Expand" Value="Expand" /></Items></telerik:RadComboBox>
    <asp:Panel ID="pnlPbarEmployees" runat="server">
      <telerik:RadPanelBar ID="pbarEmployees" runat="server" />
    </asp:Panel>
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblCount" runat="server" />
    <asp:Button ID="btnClear" runat="server" Text="Clear" />
    <asp:Button ID="btnCross" runat="server" Text="Cross" />
  </asp:Panel>
  <asp:Panel ID="Panel1" runat="server">
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
  </asp:Panel>
  <asp:Panel ID="pnlBranch" runat="server">
    <asp:DropDownList ID="cboBranchOptions" runat="server" />
    <asp:Panel ID="pnlChkBranch" runat="server">
      <asp:CheckBoxList ID="chkBranchItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlDept" runat="server">
    <asp:DropDownList ID="cboDeptOptions" runat="server" />
    <asp:Panel ID="pnlchkDept" runat="server">
      <asp:CheckBoxList ID="chkDeptItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlGrade" runat="server">
    <asp:DropDownList ID="cboGradeOptions" runat="server" />
    <asp:Panel ID="pnlchkGrade" runat="server">
      <asp:CheckBoxList ID="chkGradeItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlDesignation" runat="server">
    <asp:DropDownList ID="cboDesignationOptions" runat="server" />
    <asp:Panel ID="pnlchkDesignation" runat="server">
      <asp:CheckBoxList ID="chkDesignationItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlUnit" runat="server">
    <asp:DropDownList ID="cboUnitOptions" runat="server" />
    <asp:Panel ID="pnlchkUnit" runat="server">
      <asp:CheckBoxList ID="chkUnitItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlCategory" runat="server">
    <asp:DropDownList ID="cboCategoryOptions" runat="server" />
    <asp:Panel ID="pnlchkCategory" runat="server">
      <asp:CheckBoxList ID="chkCategoryItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Panel ID="pnlDivision" runat="server">
    <asp:DropDownList ID="cboDivisionOptions" runat="server" />
    <asp:Panel ID="pnlchkDivision" runat="server">
      <asp:CheckBoxList ID="chkDivisionItems" runat="server" />
    </asp:Panel>
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
