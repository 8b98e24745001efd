<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSComputation" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Button ID="btnEmpFilter" runat="server" Text="Filter" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView DataKeyNames="PanCardNo" ClientDataKeyNames="PanCardNo">
<Columns>
<telerik:GridBoundColumn UniqueName="EmpCategoryCode" DataField="EmpCategoryCode" />
<telerik:GridBoundColumn UniqueName="DivShortDesc" DataField="DivShortDesc" />
<telerik:GridBoundColumn UniqueName="ProjCode" DataField="ProjCode" />
<telerik:GridBoundColumn UniqueName="UnitDescription" DataField="UnitDescription" />
</Columns>
</MasterTableView>
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /> <asp:DropDownList ID="ddlReportType" runat="server" />
<asp:Button ID="btnView" runat="server" Text="View" OnClick="btnView_Click" />
<asp:Button ID="btnPan" runat="server" Text="PAN" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<asp:Button ID="Button1" runat="server" Style="display:none" OnClick="Button1_Click" />
</asp:Panel>
<asp:HiddenField ID="hdnFilter" runat="server" />
</asp:Content>
