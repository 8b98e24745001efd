<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDS_EmployeesPanDetails" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView>
<Columns>
<telerik:GridBoundColumn UniqueName="EmpCategory" DataField="EmpCategory" />
<telerik:GridBoundColumn UniqueName="Division" DataField="Division" />
<telerik:GridBoundColumn UniqueName="Project" DataField="Project" />
<telerik:GridBoundColumn UniqueName="Unit" DataField="Unit" />
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Content>
