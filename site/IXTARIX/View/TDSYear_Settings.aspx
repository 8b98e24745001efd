<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXTARIX.View.TDSYear_Settings" MasterPageFile="~/IXTARIX/View/MasterMain.Master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="c1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<msg:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblYear" runat="server" /> <telerik:RadTextBox ID="txtYear" runat="server" />
<asp:Label ID="Label1" runat="server" /> <telerik:RadTextBox ID="txtTanReg" runat="server" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" OnItemDataBound="dgData_ItemDataBound">
<MasterTableView DataKeyNames="HeadId,TdsGroupId" ClientDataKeyNames="HeadId,TdsGroupId">
<Columns>
<telerik:GridTemplateColumn UniqueName="ConditionName"><ItemTemplate><telerik:RadComboBox ID="ddlTdsGroup" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
</Columns>
</MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
