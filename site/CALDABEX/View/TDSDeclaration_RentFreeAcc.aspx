<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALDABEX.View.TDSDeclaration_RentFreeAcc" MasterPageFile="~/CALDABEX/View/MasterForm.master" %>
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
    <asp:Label ID="lblApril" runat="server" />
    <asp:CheckBox ID="chk04Yes" runat="server" />
    <asp:DropDownList ID="ddl04Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl04Owned" runat="server" />
    <asp:DropDownList ID="ddl04CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt04RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt04FurnitureCost" runat="server" />
    <asp:Button ID="btn04" runat="server" Text="04" />
    <asp:Label ID="lblMay" runat="server" />
    <asp:CheckBox ID="chk05Yes" runat="server" />
    <asp:DropDownList ID="ddl05Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl05Owned" runat="server" />
    <asp:DropDownList ID="ddl05CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt05RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt05FurnitureCost" runat="server" />
    <asp:Button ID="btn05" runat="server" Text="05" />
    <asp:Label ID="lblJune" runat="server" />
    <asp:CheckBox ID="chk06Yes" runat="server" />
    <asp:DropDownList ID="ddl06Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl06Owned" runat="server" />
    <asp:DropDownList ID="ddl06CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt06RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt06FurnitureCost" runat="server" />
    <asp:Button ID="btn06" runat="server" Text="06" />
    <asp:Label ID="Label11" runat="server" />
    <asp:CheckBox ID="chk07Yes" runat="server" />
    <asp:DropDownList ID="ddl07Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl07Owned" runat="server" />
    <asp:DropDownList ID="ddl07CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt07RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt07FurnitureCost" runat="server" />
    <asp:Button ID="btn07" runat="server" Text="07" />
    <asp:Label ID="Label12" runat="server" />
    <asp:CheckBox ID="chk08Yes" runat="server" />
    <asp:DropDownList ID="ddl08Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl08Owned" runat="server" />
    <asp:DropDownList ID="ddl08CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt08RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt08FurnitureCost" runat="server" />
    <asp:Button ID="btn08" runat="server" Text="08" />
    <asp:Label ID="Label13" runat="server" />
    <asp:CheckBox ID="chk09Yes" runat="server" />
    <asp:DropDownList ID="ddl09Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl09Owned" runat="server" />
    <asp:DropDownList ID="ddl09CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt09RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt09FurnitureCost" runat="server" />
    <asp:Button ID="btn09" runat="server" Text="09" />
    <asp:Label ID="Label14" runat="server" />
    <asp:CheckBox ID="chk10Yes" runat="server" />
    <asp:DropDownList ID="ddl10Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl10Owned" runat="server" />
    <asp:DropDownList ID="ddl10CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt10RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt10FurnitureCost" runat="server" />
    <asp:Button ID="btn10" runat="server" Text="10" />
    <asp:Label ID="Label15" runat="server" />
    <asp:CheckBox ID="chk11Yes" runat="server" />
    <asp:DropDownList ID="ddl11Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl11Owned" runat="server" />
    <asp:DropDownList ID="ddl11CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt11RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt11FurnitureCost" runat="server" />
    <asp:Button ID="btn11" runat="server" Text="11" />
    <asp:Label ID="Label16" runat="server" />
    <asp:CheckBox ID="chk12Yes" runat="server" />
    <asp:DropDownList ID="ddl12Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl12Owned" runat="server" />
    <asp:DropDownList ID="ddl12CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt12RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt12FurnitureCost" runat="server" />
    <asp:Button ID="btn12" runat="server" Text="12" />
    <asp:Label ID="Label17" runat="server" />
    <asp:CheckBox ID="chk01Yes" runat="server" />
    <asp:DropDownList ID="ddl01Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl01Owned" runat="server" />
    <asp:DropDownList ID="ddl01CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt01RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt01FurnitureCost" runat="server" />
    <asp:Button ID="btn01" runat="server" Text="01" />
    <asp:Label ID="Label18" runat="server" />
    <asp:CheckBox ID="chk02Yes" runat="server" />
    <asp:DropDownList ID="ddl02Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl02Owned" runat="server" />
    <asp:DropDownList ID="ddl02CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt02RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt02FurnitureCost" runat="server" />
    <asp:Button ID="btn02" runat="server" Text="02" />
    <asp:Label ID="Label19" runat="server" />
    <asp:CheckBox ID="chk03Yes" runat="server" />
    <asp:DropDownList ID="ddl03Furnished" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:DropDownList>
    <asp:DropDownList ID="ddl03Owned" runat="server" />
    <asp:DropDownList ID="ddl03CityType" runat="server" />
    <telerik:RadNumericTextBox ID="txt03RentPaid" runat="server" />
    <telerik:RadNumericTextBox ID="txt03FurnitureCost" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" />
  </asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
