<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSDeclaration_Employee" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Button ID="btnEmpFilter" runat="server" Text="Filter" />
<asp:Button ID="btnPan" runat="server" Text="PAN" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView>
<Columns>
<telerik:GridBoundColumn UniqueName="CategoryName" DataField="CategoryName" />
<telerik:GridBoundColumn UniqueName="DivisionName" DataField="DivisionName" />
<telerik:GridBoundColumn UniqueName="ProjectName" DataField="ProjectName" />
<telerik:GridBoundColumn UniqueName="PhysicalUnitName" DataField="PhysicalUnitName" />
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:Button ID="Button1" runat="server" Style="display:none" OnClick="Button1_Click" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
