<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.WF_TDSDeclaration_4_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="Panel1" runat="server" />
  <telerik:RadComboBox ID="ddlTDSYear" runat="server" />
  <telerik:RadComboBox ID="ddlTAN" runat="server" />
  <asp:DropDownList ID="ddlDeclarationBasis" runat="server" />
  <asp:DropDownList ID="ddlDeclarationType" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanself" runat="server" />
  <input type="text" id="ctlincomefromhouseproperty" runat="server" />
  <input type="text" id="ctlotherincomes" runat="server" />
  <input type="text" id="ctlincomefrompreviousemployer" runat="server" />
  <input type="text" id="ctlincomefrompreviousemployertds" runat="server" />
  <input type="text" id="ctlpreviousemployer80c" runat="server" />
  <input type="text" id="ctlltaexemption" runat="server" />
  <input type="text" id="ctlvoluntaryprovidentfund" runat="server" />
  <input type="text" id="ctl15yearpublicprovidentfund80c" runat="server" />
  <input type="text" id="ctllifeinsurancepremium80c" runat="server" />
  <input type="text" id="ctlnationalsavingscertificateviii80c" runat="server" />
  <input type="text" id="ctlinterestonnscviii" runat="server" />
  <input type="text" id="ctlulipofunittrustofindia80c" runat="server" />
  <input type="text" id="ctlnationalsavingsscheme" runat="server" />
  <input type="text" id="ctlnotifiedunitsofmutualfundoruti80c" runat="server" />
  <input type="text" id="ctlinvestmentininfrastructure80c" runat="server" />
  <input type="text" id="ctlpurchaseconstructionofaresidentialproperty80c" runat="server" />
  <input type="text" id="ctleducationexpensestutionfees80c" runat="server" />
  <input type="text" id="ctlfixeddeposits80c" runat="server" />
  <input type="text" id="ctlequitysavingscheme80ccg" runat="server" />
  <input type="text" id="ctlpensionfund80ccc" runat="server" />
  <input type="text" id="ctlmediclaim80dpreventivepackage" runat="server" />
  <input type="text" id="ctlmediclaim80down" runat="server" />
  <input type="text" id="ctlmediclaim80dothers" runat="server" />
  <input type="text" id="ctlmediclaim80dseniorcitizen" runat="server" />
  <input type="text" id="ctlamountpaid80dd" runat="server" />
  <input type="text" id="ctlrepaymentofinterestonloantakenforhighereducation80e" runat="server" />
  <input type="text" id="ctlanycontributioneligiblefor100deduction80g" runat="server" />
  <input type="text" id="ctlanycontributioneligiblefor50deduction80g" runat="server" />
  <input type="text" id="ctldeduction80gg" runat="server" />
  <input type="checkbox" id="ctlphysicallyhandicapped_80u" runat="server" />
  <input type="checkbox" id="ctlseveredisability_80u" runat="server" />
  <input type="text" id="ctlhrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl04hrarentcity" runat="server" />
  <input type="text" id="ctl04hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl05hrarentcity" runat="server" />
  <input type="text" id="ctl05hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl06hrarentcity" runat="server" />
  <input type="text" id="ctl06hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl07hrarentcity" runat="server" />
  <input type="text" id="ctl07hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl08hrarentcity" runat="server" />
  <input type="text" id="ctl08hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl09hrarentcity" runat="server" />
  <input type="text" id="ctl09hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl10hrarentcity" runat="server" />
  <input type="text" id="ctl10hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl11hrarentcity" runat="server" />
  <input type="text" id="ctl11hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl12hrarentcity" runat="server" />
  <input type="text" id="ctl12hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl01hrarentcity" runat="server" />
  <input type="text" id="ctl01hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl02hrarentcity" runat="server" />
  <input type="text" id="ctl02hrarentpaid" runat="server" />
  <asp:DropDownList ID="ctl03hrarentcity" runat="server" />
  <input type="text" id="ctl03hrarentpaid" runat="server" />
  <asp:Label ID="lblNameofLandlord" runat="server" />
  <telerik:RadTextBox ID="txtNameofLandlord" runat="server" />
  <asp:Label ID="lblPanno" runat="server" />
  <telerik:RadTextBox ID="txtPanNumberofLandlord" runat="server" />
  <asp:Panel ID="pnlAttachement" runat="server" />
  <asp:CheckBox ID="chkRefresh" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadToolBar ID="RadToolBar1" runat="server" OnInit="RadToolBar1_InIt" OnButtonClick="RadToolBar1_ButtonClick">
      <Items>
        <telerik:RadToolBarButton CommandName="PaysysLabour" Text="Delete" />
        <telerik:RadToolBarButton>
          <ItemTemplate>
            <telerik:RadComboBox ID="cboStatus" runat="server" OnInit="CBO_Init">
              <Items><telerik:RadComboBoxItem Value="Approve" Text="Approve" /><telerik:RadComboBoxItem Value="Reject" Text="Reject" /></Items>
            </telerik:RadComboBox>
          </ItemTemplate>
        </telerik:RadToolBarButton>
        <telerik:RadToolBarButton IsSeparator="true" />
        <telerik:RadToolBarButton CommandName="Status" Text="Status" />
      </Items>
    </telerik:RadToolBar>
    <telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource">
      <MasterTableView DataKeyNames="ITEM_ID" ClientDataKeyNames="ITEM_ID">
        <Columns><telerik:GridTemplateColumn UniqueName="Delete" /></Columns>
      </MasterTableView>
    </telerik:RadGrid>
  </asp:Panel>
  <rights:RightsManager ID="RightsManager1" runat="server" />
  <asp:Panel ID="pn19" runat="server" />
  <asp:Panel ID="Pane20" runat="server" />
  <asp:Panel ID="Pane21" runat="server" />
  <asp:Panel ID="Pane22" runat="server" />
  <asp:Panel ID="pnlRemarks" runat="server">
    <asp:Panel ID="pnlStatus" runat="server">
      <asp:Label ID="Label27" runat="server" />
      <asp:Label ID="lblStatus" runat="server" />
      <asp:Label ID="Label28" runat="server" />
      <asp:Label ID="lblBy" runat="server" />
      <asp:Label ID="Label30" runat="server" />
      <asp:Label ID="lblDate" runat="server" />
    </asp:Panel>
    <asp:TextBox ID="txtRemarks" runat="server" />
    <asp:Button ID="btnAccept" runat="server" Text="Accept" OnClick="btnAccept_Click" />
    <asp:Button ID="btnReject" runat="server" Text="Reject" OnClick="btnReject_Click" />
    <asp:Button ID="btnClose" runat="server" Text="Close" />
  </asp:Panel>
  <asp:Panel ID="pnlButton" runat="server">
    <asp:Button ID="btnTemporarySubmit" runat="server" Text="Temporary Submit" OnClick="btnShowTemporaryProjection_Click" />
    <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
  <asp:HiddenField ID="hdnTDS" runat="server" />
  <asp:HiddenField ID="hdnEmpIDs" runat="server" />
  <asp:HiddenField ID="hdnMode" runat="server" />
  <asp:HiddenField ID="hdnMstAction" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
