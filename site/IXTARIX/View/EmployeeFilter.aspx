<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.EmployeeFilter" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlRecordOptions" runat="server">
<asp:RadioButton ID="rbAllRecords" runat="server" GroupName="rec" Checked="true" />
<asp:RadioButton ID="rbFilter" runat="server" GroupName="rec" />
<asp:CheckBox ID="chkEmpActive" runat="server" Checked="true" />
</asp:Panel>
<asp:Panel ID="pnlMenu" runat="server">
<asp:Panel ID="pnlExitDate" runat="server">
<asp:CheckBox ID="chkExitDate" runat="server" /> <asp:Label ID="lblExitDate" runat="server" /> <telerik:RadDatePicker ID="txtExitDate" runat="server" />
</asp:Panel>
<telerik:RadMenu ID="mnuFilter" runat="server" OnItemClick="mnuFilter_ItemClick">
<Items>
<telerik:RadMenuItem Text="Branch"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Dept"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Grade"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Designation"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Unit"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Category"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Division"><Items><telerik:RadMenuItem /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Records" Value="RECORDS" />
</Items>
</telerik:RadMenu>
</asp:Panel>
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick">
<Items><telerik:RadToolBarButton Value="FILTER" Text="Filter" /><telerik:RadToolBarButton Value="RESET" Text="Reset" /></Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlActualRecords" runat="server" Visible="false">
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AllowFilteringByColumn="true" AllowMultiRowSelection="true" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView>
<Columns>
<telerik:GridClientSelectColumn UniqueName="Select" />
<telerik:GridBoundColumn UniqueName="Category" DataField="Category" />
<telerik:GridBoundColumn UniqueName="DivisionName" DataField="DivisionName" />
<telerik:GridBoundColumn UniqueName="ProjectName" DataField="ProjectName" />
<telerik:GridBoundColumn UniqueName="UnitName" DataField="UnitName" />
</Columns>
</MasterTableView>
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlList" runat="server">
<telerik:RadComboBox ID="cboSelectedOptions" runat="server">
<Items><telerik:RadComboBoxItem Value="Include" Text="Include" /><telerik:RadComboBoxItem Value="Exclude" Text="Exclude" /></Items>
</telerik:RadComboBox>
<asp:Panel ID="pnlPbarEmployees" runat="server">
<telerik:RadPanelBar ID="pbarEmployees" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Label ID="Label1" runat="server" /> <asp:Label ID="lblCount" runat="server" />
<asp:Button ID="btnClear" runat="server" Text="Clear" /> <asp:Button ID="btnCross" runat="server" Text="X" />
<asp:Panel ID="Panel1" runat="server">
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
</asp:Panel>
<asp:Panel ID="pnlBranch" runat="server">
<asp:DropDownList ID="cboBranchOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlChkBranch" runat="server">
<asp:CheckBoxList ID="chkBranchItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlDept" runat="server">
<asp:DropDownList ID="cboDeptOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkDept" runat="server">
<asp:CheckBoxList ID="chkDeptItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlGrade" runat="server">
<asp:DropDownList ID="cboGradeOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkGrade" runat="server">
<asp:CheckBoxList ID="chkGradeItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlDesignation" runat="server">
<asp:DropDownList ID="cboDesignationOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkDesignation" runat="server">
<asp:CheckBoxList ID="chkDesignationItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlUnit" runat="server">
<asp:DropDownList ID="cboUnitOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkUnit" runat="server">
<asp:CheckBoxList ID="chkUnitItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlCategory" runat="server">
<asp:DropDownList ID="cboCategoryOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkCategory" runat="server">
<asp:CheckBoxList ID="chkCategoryItems" runat="server" />
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlDivision" runat="server">
<asp:DropDownList ID="cboDivisionOptions" runat="server"><asp:ListItem Value="InclusiveTo" Text="Include" /><asp:ListItem Value="ExclusiveTo" Text="Exclude" /></asp:DropDownList>
<asp:Panel ID="pnlchkDivision" runat="server">
<asp:CheckBoxList ID="chkDivisionItems" runat="server" />
</asp:Panel>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
