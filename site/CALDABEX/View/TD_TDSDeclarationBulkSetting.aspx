<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclarationBulkSetting_View" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<%@ Register Assembly="RightsControl" Namespace="RightsControl" TagPrefix="rights" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource" OnPageIndexChanged="dgData_PageIndexChanged" AllowPaging="true">
    <MasterTableView DataKeyNames="EmployeeID" ClientDataKeyNames="EmployeeID">
    <Columns>
    <telerik:GridTemplateColumn UniqueName="e_section10b"><ItemTemplate><asp:CheckBox ID="e_section10b" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_section10c"><ItemTemplate><asp:CheckBox ID="e_section10c" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_s24_tax_sp"><ItemTemplate><asp:CheckBox ID="e_s24_tax_sp" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_s24_tax_si"><ItemTemplate><asp:CheckBox ID="e_s24_tax_si" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_s24_tax_sw"><ItemTemplate><asp:CheckBox ID="e_s24_tax_sw" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_home_loan"><ItemTemplate><asp:CheckBox ID="e_home_loan" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_old_tax_regime"><ItemTemplate><asp:DropDownList ID="e_old_tax_regime" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_house_property"><ItemTemplate><asp:DropDownList ID="e_house_property" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_rate_hpp"><ItemTemplate><asp:TextBox ID="e_rate_hpp" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_nature_hpp"><ItemTemplate><asp:TextBox ID="e_nature_hpp" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_rate_hpp_pm"><ItemTemplate><asp:TextBox ID="e_rate_hpp_pm" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="chk_hl_adl"><ItemTemplate><asp:CheckBox ID="chk_hl_adl" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_hl_adl"><ItemTemplate><asp:TextBox ID="e_hl_adl" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_nature_hpp_m"><ItemTemplate><asp:TextBox ID="e_nature_hpp_m" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_nature_hpp_pm"><ItemTemplate><asp:TextBox ID="e_nature_hpp_pm" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_INS_PREM_OTHER_MCA_SP"><ItemTemplate><asp:TextBox ID="e_INS_PREM_OTHER_MCA_SP" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_INS_PREM_OTHER_MCA_SI"><ItemTemplate><asp:TextBox ID="e_INS_PREM_OTHER_MCA_SI" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_INS_PREM_OTHER_MCA_T"><ItemTemplate><asp:TextBox ID="e_INS_PREM_OTHER_MCA_T" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_INS_PREM_OTHER_MCA_P"><ItemTemplate><asp:TextBox ID="e_INS_PREM_OTHER_MCA_P" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_REL_MEDI_SP"><ItemTemplate><asp:TextBox ID="e_REL_MEDI_SP" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_REL_MEDI_SI"><ItemTemplate><asp:TextBox ID="e_REL_MEDI_SI" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_OTHER_DED_2"><ItemTemplate><asp:TextBox ID="e_OTHER_DED_2" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_OTHER_DED_3"><ItemTemplate><asp:TextBox ID="e_OTHER_DED_3" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_REL_MEDI_T"><ItemTemplate><asp:TextBox ID="e_REL_MEDI_T" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_REL_MEDI_P"><ItemTemplate><asp:TextBox ID="e_REL_MEDI_P" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_OTHER_DED_1"><ItemTemplate><asp:TextBox ID="e_OTHER_DED_1" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_saving_den_mediclaim"><ItemTemplate><asp:CheckBox ID="e_saving_den_mediclaim" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    <telerik:GridTemplateColumn UniqueName="e_ANNUAL_SALARY_NC"><ItemTemplate><asp:TextBox ID="e_ANNUAL_SALARY_NC" runat="server" /></ItemTemplate></telerik:GridTemplateColumn>
    </Columns>
    </MasterTableView>
    </telerik:RadGrid>
    <rights:RightsManager ID="RightsManager1" runat="server" />
    <asp:HiddenField ID="hdnDDLId" runat="server" />
    <asp:HiddenField ID="hdnHra" runat="server" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
