<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSProjection_Summary" MasterPageFile="~/IXTARIX/View/MstForm.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:LinkButton ID="lnkError" runat="server" />
<asp:Button ID="btnIncrease" runat="server" Text="+" OnClick="btnIncrease_Click" />
<asp:Button ID="btnDecrease" runat="server" Text="-" OnClick="btnDecrease_Click" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnInit="RadToolBar1_InIt" OnButtonClick="RadToolBar1_ButtonClick">
<Items>
<telerik:RadToolBarButton CommandName="REP" Text="Report" />
<telerik:RadToolBarButton CommandName="REPEMP" Text="Selected" />
<telerik:RadToolBarButton CommandName="REPBLANK" Text="Blank" />
<telerik:RadToolBarButton CommandName="ALLOW" Text="Allow" />
<telerik:RadToolBarButton CommandName="POPSALARYRATE" Text="Salary rate" />
<telerik:RadToolBarButton />
<telerik:RadToolBarButton CommandName="OFFLINE" Text="Offline" />
</Items>
</telerik:RadToolBar>
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AllowMultiRowSelection="true" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnDataBound="dgData_DataBound">
<MasterTableView DataKeyNames="EmpId" ClientDataKeyNames="EmpId" EditMode="InPlace">
<Columns>
<telerik:GridClientSelectColumn UniqueName="Select" />
<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
<telerik:GridTemplateColumn UniqueName="PayMonthEdit"><ItemTemplate><%# Eval("PayMonth") %></ItemTemplate><EditItemTemplate><telerik:RadNumericTextBox ID="txtPayMonth" runat="server" DbValue='<%# Eval("PayMonth") %>' /></EditItemTemplate></telerik:GridTemplateColumn>
</Columns>
</MasterTableView>
<ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
</telerik:RadGrid>
</asp:Panel>
<asp:Literal ID="ltrError" runat="server" />
<asp:Button ID="btnContinue" runat="server" Text="Continue" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<asp:Button ID="btnExport" runat="server" Text="Export" OnClick="btnExport_Click" />
<asp:Button ID="btnExportDetails" runat="server" Text="Export details" OnClick="btnExportDetails_Click" />
</asp:Content>
