<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyPay.View.WF_TDSDeclaration_11_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="Panel1" runat="server" />
  <asp:Label ID="lblEmpCode" runat="server" />
  <asp:Label ID="lblEmpName" runat="server" />
  <telerik:RadComboBox ID="ddlTDSYear" runat="server" />
  <telerik:RadComboBox ID="ddlTAN" runat="server" />
  <asp:LinkButton ID="btnNotification" runat="server" />
  <asp:DropDownList ID="ddlDeclarationBasis" runat="server" />
  <asp:HiddenField ID="hdnchktdssetting" runat="server" />
  <asp:HiddenField ID="hdnIsAttCompulsoryInActualMode" runat="server" />
  <asp:DropDownList ID="ddlDeclarationType" runat="server" />
  <div id="divInfo" runat="server"></div>
  <asp:Label ID="lblValidStartDate" runat="server" />
  <asp:Label ID="lblValidEndDate" runat="server" />
  <asp:Label ID="lblCount" runat="server" />
  <asp:Label ID="lblTotal" runat="server" />
  <asp:Label ID="lblMessage" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanself" runat="server" />
  <asp:LinkButton ID="lnkinterestpaidonhousepropertyloanself" runat="server" />
  <asp:ImageButton ID="imgShowinterestpaidonhousepropertyloanself" runat="server" />
  <asp:ImageButton ID="imgDeleteinterestpaidonhousepropertyloanself" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanselfname" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanselfaddress" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanselfpan" runat="server" />
  <asp:CheckBox ID="ctlbinterestpaidonhousepropertyloanself" runat="server" />
  <asp:TextBox ID="ctlinterestpaidonhousepropertyloanself_reason" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanletout" runat="server" />
  <asp:LinkButton ID="lnkinterestpaidonhousepropertyloanletout" runat="server" />
  <asp:ImageButton ID="imgShowinterestpaidonhousepropertyloanletout" runat="server" />
  <asp:ImageButton ID="imgDeleteinterestpaidonhousepropertyloanletout" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanletoutname" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanletoutaddress" runat="server" />
  <input type="text" id="ctlinterestpaidonhousepropertyloanletoutpan" runat="server" />
  <asp:CheckBox ID="ctlbinterestpaidonhousepropertyloanletout" runat="server" />
  <asp:TextBox ID="ctlinterestpaidonhousepropertyloanletout_reason" runat="server" />
  <input type="text" id="ctllender3name" runat="server" />
  <input type="text" id="ctllender3pan" runat="server" />
  <asp:CheckBox ID="ctlblender3" runat="server" />
  <asp:TextBox ID="ctllender3_reason" runat="server" />
  <input type="text" id="ctllender4name" runat="server" />
  <input type="text" id="ctllender4pan" runat="server" />
  <asp:CheckBox ID="ctlblender4" runat="server" />
  <asp:TextBox ID="ctllender4_reason" runat="server" />
  <input type="text" id="ctladditionalintinhomeloan80ee" runat="server" />
  <asp:LinkButton ID="lnkadditionalintinhomeloan80ee" runat="server" />
  <asp:ImageButton ID="imgShowadditionalintinhomeloan80ee" runat="server" />
  <asp:ImageButton ID="imgDeleteadditionalintinhomeloan80ee" runat="server" />
  <asp:CheckBox ID="ctlbadditionalintinhomeloan80ee" runat="server" />
  <asp:TextBox ID="ctladditionalintinhomeloan80ee_reason" runat="server" />
  <input type="text" id="ctladditionalintinhomeloan80eea" runat="server" />
  <asp:LinkButton ID="lnkadditionalintinhomeloan80eea" runat="server" />
  <asp:ImageButton ID="imgShowadditionalintinhomeloan80eea" runat="server" />
  <asp:ImageButton ID="imgDeleteadditionalintinhomeloan80eea" runat="server" />
  <asp:CheckBox ID="ctlbadditionalintinhomeloan80eea" runat="server" />
  <asp:TextBox ID="ctladditionalintinhomeloan80eea_reason" runat="server" />
  <input type="text" id="ctlincomefromhouseproperty" runat="server" />
  <asp:LinkButton ID="lnkincomefromhouseproperty" runat="server" />
  <asp:ImageButton ID="imgShowincomefromhouseproperty" runat="server" />
  <asp:ImageButton ID="imgDeleteincomefromhouseproperty" runat="server" />
  <asp:CheckBox ID="ctlbincomefromhouseproperty" runat="server" />
  <asp:TextBox ID="ctlincomefromhouseproperty_reason" runat="server" />
  <input type="text" id="ctlincomefromhousepropertycalc" runat="server" />
  <input type="text" id="ctlmuncipletaxes" runat="server" />
  <input type="text" id="ctlstandarddeduction" runat="server" />
  <input type="text" id="ctldepositsavingaccount80tta" runat="server" />
  <asp:CheckBox ID="ctlbdepositsavingaccount80tta" runat="server" />
  <asp:TextBox ID="ctldepositsavingaccount80tta_reason" runat="server" />
  <input type="text" id="ctldepositsavingaccount80ttb" runat="server" />
  <asp:LinkButton ID="lnkDepositsavingaccount80ttb" runat="server" />
  <asp:ImageButton ID="imgShowDepositsavingaccount80ttb" runat="server" />
  <asp:ImageButton ID="imgDeleteDepositsavingaccount80ttb" runat="server" />
  <asp:CheckBox ID="ctlbdepositsavingaccount80ttb" runat="server" />
  <asp:TextBox ID="ctldepositsavingaccount80ttb_reason" runat="server" />
  <input type="text" id="ctlotherincomes" runat="server" />
  <asp:LinkButton ID="lnkotherincomes" runat="server" />
  <asp:ImageButton ID="imgShowotherincomes" runat="server" />
  <asp:ImageButton ID="imgDeleteotherincomes" runat="server" />
  <asp:CheckBox ID="ctlbotherincomes" runat="server" />
  <asp:TextBox ID="ctlotherincomes_reason" runat="server" />
  <input type="text" id="ctlincomefrompreviousemployer" runat="server" />
  <asp:LinkButton ID="lnkincomefrompreviousemployer" runat="server" />
  <asp:ImageButton ID="imgShowincomefrompreviousemployer" runat="server" />
  <asp:ImageButton ID="imgDeleteincomefrompreviousemployer" runat="server" />
  <asp:CheckBox ID="ctlbincomefrompreviousemployer" runat="server" />
  <asp:TextBox ID="ctlincomefrompreviousemployer_reason" runat="server" />
  <input type="text" id="ctlincomefrompreviousemployertds" runat="server" />
  <asp:LinkButton ID="lnkincomefrompreviousemployertds" runat="server" />
  <asp:ImageButton ID="imgShowincomefrompreviousemployertds" runat="server" />
  <asp:ImageButton ID="imgDeleteincomefrompreviousemployertds" runat="server" />
  <asp:CheckBox ID="ctlbincomefrompreviousemployertds" runat="server" />
  <asp:TextBox ID="ctlincomefrompreviousemployertds_reason" runat="server" />
  <input type="text" id="ctlpreviousemployer80c" runat="server" />
  <asp:LinkButton ID="lnkpreviousemployer80C" runat="server" />
  <asp:ImageButton ID="imgShowpreviousemployer80C" runat="server" />
  <asp:ImageButton ID="imgDeletepreviousemployer80C" runat="server" />
  <asp:CheckBox ID="ctlbpreviousemployer80c" runat="server" />
  <asp:TextBox ID="ctlpreviousemployer80c_reason" runat="server" />
  <input type="text" id="ctlmedicalreimbursementexemption" runat="server" />
  <asp:CheckBox ID="ctlbmedicalreimbursementexemption" runat="server" />
  <asp:TextBox ID="ctlmedicalreimbursementexemption_reason" runat="server" />
  <input type="text" id="ctlltaexemption" runat="server" />
  <asp:LinkButton ID="lnkLTAExemption" runat="server" />
  <asp:ImageButton ID="imgShowLTAExemption" runat="server" />
  <asp:ImageButton ID="imgDeleteLTAExemption" runat="server" />
  <asp:CheckBox ID="ctlbltaexemption" runat="server" />
  <asp:TextBox ID="ctlltaexemption_reason" runat="server" />
  <input type="text" id="ctlanyotherexemptallowance1exemption" runat="server" />
  <asp:LinkButton ID="lnkanyotherexemptallowance1exemption" runat="server" />
  <asp:ImageButton ID="imgShowanyotherexemptallowance1exemption" runat="server" />
  <asp:ImageButton ID="imgDeleteanyotherexemptallowance1exemption" runat="server" />
  <asp:CheckBox ID="ctlbanyotherexemptallowance1exemption" runat="server" />
  <asp:TextBox ID="ctlanyotherexemptallowance1exemption_reason" runat="server" />
  <input type="text" id="ctlvoluntaryprovidentfund" runat="server" />
  <asp:LinkButton ID="lnkVoluntaryProvidentFund" runat="server" />
  <asp:ImageButton ID="imgShowVoluntaryProvidentFund" runat="server" />
  <asp:ImageButton ID="imgDeleteVoluntaryProvidentFund" runat="server" />
  <asp:CheckBox ID="ctlbvoluntaryprovidentfund" runat="server" />
  <asp:TextBox ID="ctlvoluntaryprovidentfund_reason" runat="server" />
  <input type="text" id="ctl15yearpublicprovidentfund80c" runat="server" />
  <asp:LinkButton ID="lnk15YearPublicProvidentFund80C" runat="server" />
  <asp:ImageButton ID="imgShow15YearPublicProvidentFund80C" runat="server" />
  <asp:ImageButton ID="imgDelete15YearPublicProvidentFund80C" runat="server" />
  <asp:CheckBox ID="ctlb15yearpublicprovidentfund80c" runat="server" />
  <asp:TextBox ID="ctl15yearpublicprovidentfund80c_reason" runat="server" />
  <input type="text" id="ctllifeinsurancepremium80c" runat="server" />
  <asp:LinkButton ID="lnkLifeInsurancePremium80C" runat="server" />
  <asp:ImageButton ID="imgShowLifeInsurancePremium80C" runat="server" />
  <asp:ImageButton ID="imgDeleteLifeInsurancePremium80C" runat="server" />
  <asp:CheckBox ID="ctlblifeinsurancepremium80c" runat="server" />
  <asp:TextBox ID="ctllifeinsurancepremium80c_reason" runat="server" />
  <input type="text" id="ctlnationalsavingscertificateviii80c" runat="server" />
  <asp:LinkButton ID="lnkNationalSavingsCertificateVIII80C" runat="server" />
  <asp:ImageButton ID="imgShowNationalSavingsCertificateVIII80C" runat="server" />
  <asp:ImageButton ID="imgDeleteNationalSavingsCertificateVIII80C" runat="server" />
  <asp:CheckBox ID="ctlbnationalsavingscertificateviii80c" runat="server" />
  <asp:TextBox ID="ctlnationalsavingscertificateviii80c_reason" runat="server" />
  <input type="text" id="ctlinterestonnscviii" runat="server" />
  <asp:LinkButton ID="lnkinterestonnscVIII" runat="server" />
  <asp:ImageButton ID="imgShowinterestonnscVIII" runat="server" />
  <asp:ImageButton ID="imgDeleteinterestonnscVIII" runat="server" />
  <asp:CheckBox ID="ctlbinterestonnscviii" runat="server" />
  <asp:TextBox ID="ctlinterestonnscviii_reason" runat="server" />
  <input type="text" id="ctlulipofunittrustofindia80c" runat="server" />
  <asp:LinkButton ID="lnkULIPofUnitTrustofIndia80C" runat="server" />
  <asp:ImageButton ID="imgShowULIPofUnitTrustofIndia80C" runat="server" />
  <asp:ImageButton ID="imgDeleteULIPofUnitTrustofIndia80C" runat="server" />
  <asp:CheckBox ID="ctlbulipofunittrustofindia80c" runat="server" />
  <asp:TextBox ID="ctlulipofunittrustofindia80c_reason" runat="server" />
  <input type="text" id="ctlnationalsavingsscheme" runat="server" />
  <asp:LinkButton ID="lnkNationalSavingsScheme" runat="server" />
  <asp:ImageButton ID="imgShowNationalSavingsScheme" runat="server" />
  <asp:ImageButton ID="imgDeleteNationalSavingsScheme" runat="server" />
  <asp:CheckBox ID="ctlbnationalsavingsscheme" runat="server" />
  <asp:TextBox ID="ctlnationalsavingsscheme_reason" runat="server" />
  <input type="text" id="ctlnotifiedunitsofmutualfundoruti80c" runat="server" />
  <asp:LinkButton ID="lnkNotifiedunitsofMutualFundorUTI80C" runat="server" />
  <asp:ImageButton ID="imgShowNotifiedunitsofMutualFundorUTI80C" runat="server" />
  <asp:ImageButton ID="imgDeleteNotifiedunitsofMutualFundorUTI80C" runat="server" />
  <asp:CheckBox ID="ctlbnotifiedunitsofmutualfundoruti80c" runat="server" />
  <asp:TextBox ID="ctlnotifiedunitsofmutualfundoruti80c_reason" runat="server" />
  <input type="text" id="ctlinvestmentininfrastructure80c" runat="server" />
  <asp:LinkButton ID="lnkInvestmentinInfrastructure80C" runat="server" />
  <asp:ImageButton ID="imgShowInvestmentinInfrastructure80C" runat="server" />
  <asp:ImageButton ID="imgDeleteInvestmentinInfrastructure80C" runat="server" />
  <asp:CheckBox ID="ctlbinvestmentininfrastructure80c" runat="server" />
  <asp:TextBox ID="ctlinvestmentininfrastructure80c_reason" runat="server" />
  <input type="text" id="ctlpurchaseconstructionofaresidentialproperty80c" runat="server" />
  <asp:LinkButton ID="lnkPurchaseConstructionofaresidentialproperty80C" runat="server" />
  <asp:ImageButton ID="imgShowPurchaseConstructionofaresidentialproperty80C" runat="server" />
  <asp:ImageButton ID="imgDeletePurchaseConstructionofaresidentialproperty80C" runat="server" />
  <asp:CheckBox ID="ctlbpurchaseconstructionofaresidentialproperty80c" runat="server" />
  <asp:TextBox ID="ctlpurchaseconstructionofaresidentialproperty80c_reason" runat="server" />
  <input type="text" id="ctleducationexpensestutionfees80c" runat="server" />
  <asp:LinkButton ID="lnkEducationExpensesTutionFees80C" runat="server" />
  <asp:ImageButton ID="imgShowEducationExpensesTutionFees80C" runat="server" />
  <asp:ImageButton ID="imgDeleteEducationExpensesTutionFees80C" runat="server" />
  <asp:CheckBox ID="ctlbeducationexpensestutionfees80c" runat="server" />
  <asp:TextBox ID="ctleducationexpensestutionfees80c_reason" runat="server" />
  <input type="text" id="ctlfixeddeposits80c" runat="server" />
  <asp:LinkButton ID="lnkFixedDeposits80C" runat="server" />
  <asp:ImageButton ID="imgShowFixedDeposits80C" runat="server" />
  <asp:ImageButton ID="imgDeleteFixedDeposits80C" runat="server" />
  <asp:CheckBox ID="ctlbfixeddeposits80c" runat="server" />
  <asp:TextBox ID="ctlfixeddeposits80c_reason" runat="server" />
  <input type="text" id="ctlsukanyasamriddhiyojana" runat="server" />
  <asp:LinkButton ID="lnksukanyasamriddhiyojana" runat="server" />
  <asp:ImageButton ID="imgShowsukanyasamriddhiyojana" runat="server" />
  <asp:ImageButton ID="imgDeletesukanyasamriddhiyojana" runat="server" />
  <asp:CheckBox ID="ctlbsukanyasamriddhiyojana" runat="server" />
  <asp:TextBox ID="ctlsukanyasamriddhiyojana_reason" runat="server" />
  <input type="text" id="ctluserdefinedsaving180ctext" runat="server" />
  <input type="text" id="ctluserdefinedsaving180c" runat="server" />
  <asp:LinkButton ID="lnkuserdefinedsaving180c" runat="server" />
  <asp:ImageButton ID="imgShowuserdefinedsaving180c" runat="server" />
  <asp:ImageButton ID="imgDeleteuserdefinedsaving180c" runat="server" />
  <asp:CheckBox ID="ctlbuserdefinedsaving180c" runat="server" />
  <asp:TextBox ID="ctluserdefinedsaving180c_reason" runat="server" />
  <input type="text" id="ctluserdefinedsaving280ctext" runat="server" />
  <input type="text" id="ctluserdefinedsaving280c" runat="server" />
  <asp:LinkButton ID="lnkuserdefinedsaving280c" runat="server" />
  <asp:ImageButton ID="imgShowuserdefinedsaving280c" runat="server" />
  <asp:ImageButton ID="imgDeleteuserdefinedsaving280c" runat="server" />
  <asp:CheckBox ID="ctlbuserdefinedsaving280c" runat="server" />
  <asp:TextBox ID="ctluserdefinedsaving280c_reason" runat="server" />
  <input type="text" id="ctluserdefinedsaving380ctext" runat="server" />
  <input type="text" id="ctluserdefinedsaving380c" runat="server" />
  <asp:LinkButton ID="lnkuserdefinedsaving380c" runat="server" />
  <asp:ImageButton ID="imgShowuserdefinedsaving380c" runat="server" />
  <asp:ImageButton ID="imgDeleteuserdefinedsaving380c" runat="server" />
  <asp:CheckBox ID="ctlbuserdefinedsaving380c" runat="server" />
  <asp:TextBox ID="ctluserdefinedsaving380c_reason" runat="server" />
  <input type="text" id="ctluserdefinedsaving480ctext" runat="server" />
  <input type="text" id="ctluserdefinedsaving480c" runat="server" />
  <asp:LinkButton ID="lnkuserdefinedsaving480c" runat="server" />
  <asp:ImageButton ID="imgShowuserdefinedsaving480c" runat="server" />
  <asp:ImageButton ID="imgDeleteuserdefinedsaving480c" runat="server" />
  <asp:CheckBox ID="ctlbuserdefinedsaving480c" runat="server" />
  <asp:TextBox ID="ctluserdefinedsaving480c_reason" runat="server" />
  <input type="text" id="ctluserdefinedsaving580ctext" runat="server" />
  <input type="text" id="ctluserdefinedsaving580c" runat="server" />
  <asp:LinkButton ID="lnkuserdefinedsaving580c" runat="server" />
  <asp:ImageButton ID="imgShowuserdefinedsaving580c" runat="server" />
  <asp:ImageButton ID="imgDeleteuserdefinedsaving580c" runat="server" />
  <asp:CheckBox ID="ctlbuserdefinedsaving580c" runat="server" />
  <asp:TextBox ID="ctluserdefinedsaving580c_reason" runat="server" />
  <input type="text" id="ctlequitysavingscheme80ccg" runat="server" />
  <asp:LinkButton ID="lnkEquitySavingScheme80CCG" runat="server" />
  <asp:ImageButton ID="imgShowEquitySavingScheme80CCG" runat="server" />
  <asp:ImageButton ID="imgDeleteEquitySavingScheme80CCG" runat="server" />
  <asp:CheckBox ID="ctlbequitysavingscheme80ccg" runat="server" />
  <asp:TextBox ID="ctlequitysavingscheme80ccg_reason" runat="server" />
  <input type="text" id="ctlpensionfund80ccc" runat="server" />
  <asp:LinkButton ID="lnkpensionfund80CCC" runat="server" />
  <asp:ImageButton ID="imgShowpensionfund80CCC" runat="server" />
  <asp:ImageButton ID="imgDeletepensionfund80CCC" runat="server" />
  <asp:CheckBox ID="ctlbpensionfund80ccc" runat="server" />
  <asp:TextBox ID="ctlpensionfund80ccc_reason" runat="server" />
  <input type="text" id="ctlpensionfund80ccd1b" runat="server" />
  <asp:LinkButton ID="lnkpensionfund80CCD1B" runat="server" />
  <asp:ImageButton ID="imgShowpensionfund80CCD1B" runat="server" />
  <asp:ImageButton ID="imgDeletepensionfund80CCD1B" runat="server" />
  <asp:CheckBox ID="ctlbpensionfund80ccd1b" runat="server" />
  <asp:TextBox ID="ctlpensionfund80ccd1b_reason" runat="server" />
  <input type="text" id="ctlmediclaim80dpreventivepackage" runat="server" />
  <asp:LinkButton ID="lnkmediclaim80Dpreventivepackage" runat="server" />
  <asp:ImageButton ID="imgShowmediclaim80Dpreventivepackage" runat="server" />
  <asp:ImageButton ID="imgDeletemediclaim80Dpreventivepackage" runat="server" />
  <asp:CheckBox ID="ctlbmediclaim80dpreventivepackage" runat="server" />
  <asp:TextBox ID="ctlmediclaim80dpreventivepackage_reason" runat="server" />
  <input type="text" id="ctlmediclaim80down" runat="server" />
  <asp:LinkButton ID="lnkmediclaim80Down" runat="server" />
  <asp:ImageButton ID="imgShowmediclaim80Down" runat="server" />
  <asp:ImageButton ID="imgDeletemediclaim80Down" runat="server" />
  <asp:CheckBox ID="ctlbmediclaim80down" runat="server" />
  <asp:TextBox ID="ctlmediclaim80down_reason" runat="server" />
  <input type="text" id="ctlmediclaim80dothers" runat="server" />
  <asp:LinkButton ID="lnkmediclaim80Dothers" runat="server" />
  <asp:ImageButton ID="imgShowmediclaim80Dothers" runat="server" />
  <asp:ImageButton ID="imgDeletemediclaim80Dothers" runat="server" />
  <asp:CheckBox ID="ctlbmediclaim80dothers" runat="server" />
  <asp:TextBox ID="ctlmediclaim80dothers_reason" runat="server" />
  <input type="text" id="ctlmediclaim80dseniorcitizen" runat="server" />
  <asp:LinkButton ID="lnkmediclaim80Dseniorcitizen" runat="server" />
  <asp:ImageButton ID="imgShowmediclaim80Dseniorcitizen" runat="server" />
  <asp:ImageButton ID="imgDeletemediclaim80Dseniorcitizen" runat="server" />
  <asp:CheckBox ID="ctlbmediclaim80dseniorcitizen" runat="server" />
  <asp:TextBox ID="ctlmediclaim80dseniorcitizen_reason" runat="server" />
  <input type="text" id="ctlamountpaid80dd" runat="server" />
  <asp:LinkButton ID="lnkamountpaid80DD" runat="server" />
  <asp:ImageButton ID="imgShowamountpaid80DD" runat="server" />
  <asp:ImageButton ID="imgDeleteamountpaid80DD" runat="server" />
  <asp:CheckBox ID="ctlbamountpaid80dd" runat="server" />
  <asp:TextBox ID="ctlamountpaid80dd_reason" runat="server" />
  <input type="text" id="ctlamountpaid80ddb" runat="server" />
  <asp:LinkButton ID="lnkamountpaid80DDB" runat="server" />
  <asp:ImageButton ID="imgShowamountpaid80DDB" runat="server" />
  <asp:ImageButton ID="imgDeleteamountpaid80DDB" runat="server" />
  <asp:CheckBox ID="ctlbamountpaid80ddb" runat="server" />
  <asp:TextBox ID="ctlamountpaid80ddb_reason" runat="server" />
  <input type="text" id="ctlrepaymentofinterestonloantakenforhighereducation80e" runat="server" />
  <asp:LinkButton ID="lnkrepaymentofinterestonloantakenforhighereducation80E" runat="server" />
  <asp:ImageButton ID="imgShowrepaymentofinterestonloantakenforhighereducation80E" runat="server" />
  <asp:ImageButton ID="imgDeleterepaymentofinterestonloantakenforhighereducation80E" runat="server" />
  <asp:CheckBox ID="ctlbrepaymentofinterestonloantakenforhighereducation80e" runat="server" />
  <asp:TextBox ID="ctlrepaymentofinterestonloantakenforhighereducation80e_reason" runat="server" />
  <input type="text" id="ctlanycontributioneligiblefor100deduction80g" runat="server" />
  <asp:LinkButton ID="lnkAnycontributioneligiblefor100deduction80G" runat="server" />
  <asp:ImageButton ID="imgShowAnycontributioneligiblefor100deduction80G" runat="server" />
  <asp:ImageButton ID="imgDeleteAnycontributioneligiblefor100deduction80G" runat="server" />
  <asp:CheckBox ID="ctlbanycontributioneligiblefor100deduction80g" runat="server" />
  <asp:TextBox ID="ctlanycontributioneligiblefor100deduction80g_reason" runat="server" />
  <input type="text" id="ctlanycontributioneligiblefor50deduction80g" runat="server" />
  <asp:LinkButton ID="lnkAnycontributioneligiblefor50deduction80G" runat="server" />
  <asp:ImageButton ID="imgShowAnycontributioneligiblefor50deduction80G" runat="server" />
  <asp:ImageButton ID="imgDeleteAnycontributioneligiblefor50deduction80G" runat="server" />
  <asp:CheckBox ID="ctlbanycontributioneligiblefor50deduction80g" runat="server" />
  <asp:TextBox ID="ctlanycontributioneligiblefor50deduction80g_reason" runat="server" />
  <input type="text" id="ctldeduction80gg" runat="server" />
  <asp:LinkButton ID="lnkdeduction80GG" runat="server" />
  <asp:ImageButton ID="imgShowdeduction80GG" runat="server" />
  <asp:ImageButton ID="imgDeletededuction80GG" runat="server" />
  <asp:CheckBox ID="ctlbdeduction80gg" runat="server" />
  <asp:TextBox ID="ctldeduction80gg_reason" runat="server" />
  <input type="checkbox" id="ctlphysicallyhandicapped_80u" runat="server" />
  <input type="checkbox" id="ctlseveredisability_80u" runat="server" />
  <asp:DropDownList ID="ddlHraCity" runat="server" />
  <input type="text" id="txtRentPaid" runat="server" />
  <input type="button" id="btnCopyDown" runat="server" />
  <asp:LinkButton ID="lnkHouseRentPaid" runat="server" />
  <asp:ImageButton ID="imgShowHouseRentPaid" runat="server" />
  <asp:ImageButton ID="imgDeleteHouseRentPaid" runat="server" />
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
  <asp:CheckBox ID="ctlbhrarentpaid" runat="server" />
  <asp:TextBox ID="ctlhrarentpaid_reason" runat="server" />
  <a id="aLandlord1" runat="server"></a>
  <asp:Label ID="lblNameofLandlord" runat="server" />
  <telerik:RadTextBox ID="txtNameofLandlord" runat="server" />
  <asp:Label ID="lblPanno" runat="server" />
  <telerik:RadTextBox ID="txtPanNumberofLandlord" runat="server" />
  <asp:Label ID="Label29" runat="server" />
  <telerik:RadTextBox ID="txtaddressoflanlord" runat="server" />
  <asp:CheckBox ID="ctlblandlord1" runat="server" />
  <asp:TextBox ID="ctllandlord1_reason" runat="server" />
  <a id="aLandlord2" runat="server"></a>
  <asp:Label ID="Label31" runat="server" />
  <telerik:RadTextBox ID="txtNameofLandlord2" runat="server" />
  <asp:Label ID="Label32" runat="server" />
  <telerik:RadTextBox ID="txtPanNumberofLandlord2" runat="server" />
  <asp:CheckBox ID="ctlblandlord2" runat="server" />
  <asp:TextBox ID="ctllandlord2_reason" runat="server" />
  <a id="aLandlord3" runat="server"></a>
  <asp:Label ID="Label33" runat="server" />
  <telerik:RadTextBox ID="txtNameofLandlord3" runat="server" />
  <asp:Label ID="Label34" runat="server" />
  <telerik:RadTextBox ID="txtPanNumberofLandlord3" runat="server" />
  <asp:CheckBox ID="ctlblandlord3" runat="server" />
  <asp:TextBox ID="ctllandlord3_reason" runat="server" />
  <a id="aLandlord4" runat="server"></a>
  <asp:Label ID="Label35" runat="server" />
  <telerik:RadTextBox ID="txtNameofLandlord4" runat="server" />
  <asp:Label ID="Label36" runat="server" />
  <telerik:RadTextBox ID="txtPanNumberofLandlord4" runat="server" />
  <asp:CheckBox ID="ctlblandlord4" runat="server" />
  <asp:TextBox ID="ctllandlord4_reason" runat="server" />
  <asp:Label ID="lblChild" runat="server" />
  <asp:CheckBox ID="chkChildren" runat="server" />
  <input type="text" id="txtChildren" runat="server" />
  <asp:CheckBox ID="ctlbchildren" runat="server" />
  <asp:TextBox ID="ctlchildren_reason" runat="server" />
  <asp:Label ID="lblHostalChild" runat="server" />
  <asp:CheckBox ID="chkHostalChildren" runat="server" />
  <input type="text" id="txtHostalChildren" runat="server" />
  <asp:CheckBox ID="bchostalchildren" runat="server" />
  <asp:TextBox ID="ctlhostalchildren_reason" runat="server" />
  <asp:Panel ID="pnlAttachement" runat="server" />
  <asp:CheckBox ID="chkRefresh" runat="server" />
  <asp:Panel ID="pnlGrid" runat="server">
    <telerik:RadGrid ID="dgData" runat="server" />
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
    <asp:Button ID="btnAccept" runat="server" Text="Accept" />
    <asp:Button ID="btnReject" runat="server" Text="Reject" />
    <asp:Button ID="btnClose" runat="server" Text="Close" />
  </asp:Panel>
  <asp:Panel ID="pnlButton" runat="server">
    <asp:Button ID="btnTemporarySubmit" runat="server" Text="Temporary Submit" />
    <asp:Button ID="btnSaveTempData" runat="server" Text="Save Temp Data" />
    <asp:Button ID="btnSubmit" runat="server" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
  <asp:Button ID="btnDownloadAttachment" runat="server" Text="Download Attachment" />
  <asp:Button ID="btnDeleteAttachment" runat="server" Text="Delete Attachment" />
  <img id="imgPlaceholder" runat="server" alt="" />
  <asp:HiddenField ID="hdnIsSeniorCitizen" runat="server" />
  <asp:HiddenField ID="hdnTDS" runat="server" />
  <asp:HiddenField ID="hdnAtual" runat="server" />
  <asp:HiddenField ID="hdnProjection" runat="server" />
  <asp:HiddenField ID="hdnEmpIDs" runat="server" />
  <asp:HiddenField ID="hdnMode" runat="server" />
  <asp:HiddenField ID="hdnMstAction" runat="server" />
  <asp:HiddenField ID="hdnRentAmount" runat="server" />
  <asp:HiddenField ID="hdnAttachmentID" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
