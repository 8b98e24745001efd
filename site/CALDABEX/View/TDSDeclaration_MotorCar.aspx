<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_MotorCar" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="msg" Namespace="msg" TagPrefix="msg" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
  <msg:ActionMessage ID="ActionMessage1" runat="server" />
  <asp:Panel ID="pnlControl" runat="server">
    <asp:Label ID="Label32" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <asp:Label ID="lblApril" runat="server" />
    <asp:CheckBox ID="chk04Yes" runat="server" />
    <asp:DropDownList ID="ddl04Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl04Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl04CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl04ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt04AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt04OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn04" runat="server" Text="04" />
    <asp:Label ID="lblMay" runat="server" />
    <asp:CheckBox ID="chk05Yes" runat="server" />
    <asp:DropDownList ID="ddl05Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl05Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl05CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl05ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt05AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt05OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn05" runat="server" Text="05" />
    <asp:Label ID="lblJune" runat="server" />
    <asp:CheckBox ID="chk06Yes" runat="server" />
    <asp:DropDownList ID="ddl06Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl06Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl06CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl06ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt06AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt06OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn06" runat="server" Text="06" />
    <asp:Label ID="lblJuly" runat="server" />
    <asp:CheckBox ID="chk07Yes" runat="server" />
    <asp:DropDownList ID="ddl07Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl07Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl07CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl07ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt07AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt07OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn07" runat="server" Text="07" />
    <asp:Label ID="lbl08" runat="server" />
    <asp:CheckBox ID="chk08Yes" runat="server" />
    <asp:DropDownList ID="ddl08Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl08Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl08CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl08ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt08AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt08OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn08" runat="server" Text="08" />
    <asp:Label ID="lbl09" runat="server" />
    <asp:CheckBox ID="chk09Yes" runat="server" />
    <asp:DropDownList ID="ddl09Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl09Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl09CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl09ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt09AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt09OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn09" runat="server" Text="09" />
    <asp:Label ID="lbl10" runat="server" />
    <asp:CheckBox ID="chk10Yes" runat="server" />
    <asp:DropDownList ID="ddl10Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl10Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl10CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl10ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt10AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt10OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn10" runat="server" Text="10" />
    <asp:Label ID="lbl11" runat="server" />
    <asp:CheckBox ID="chk11Yes" runat="server" />
    <asp:DropDownList ID="ddl11Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl11Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl11CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl11ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt11AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt11OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn11" runat="server" Text="11" />
    <asp:Label ID="lbl12" runat="server" />
    <asp:CheckBox ID="chk12Yes" runat="server" />
    <asp:DropDownList ID="ddl12Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl12Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl12CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl12ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt12AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt12OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn12" runat="server" Text="12" />
    <asp:Label ID="lbl01" runat="server" />
    <asp:CheckBox ID="chk01Yes" runat="server" />
    <asp:DropDownList ID="ddl01Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl01Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl01CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl01ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt01AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt01OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn01" runat="server" Text="01" />
    <asp:Label ID="lbl02" runat="server" />
    <asp:CheckBox ID="chk02Yes" runat="server" />
    <asp:DropDownList ID="ddl02Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl02Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl02CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl02ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt02AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt02OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btn02" runat="server" Text="02" />
    <asp:Label ID="lbl03" runat="server" />
    <asp:CheckBox ID="chk03Yes" runat="server" />
    <asp:DropDownList ID="ddl03Owner" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl03Usage" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl03CubicCapacity" runat="server" OnLoad="LoadDdlData" />
    <asp:DropDownList ID="ddl03ChaufferProvided" runat="server" OnLoad="LoadDdlData" />
    <telerik:RadNumericTextBox ID="txt03AmountReimbursed" runat="server" />
    <telerik:RadNumericTextBox ID="txt03OtherNormalWearAndTear" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
