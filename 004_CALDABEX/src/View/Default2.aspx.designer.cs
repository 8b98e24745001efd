namespace CALDABEX.View {

    public partial class TDSDeclaration_ProjectionSettings {

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::msg.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label Label13;

        protected global::System.Web.UI.WebControls.Label lblEmpCode;

        protected global::System.Web.UI.WebControls.Label Label14;

        protected global::System.Web.UI.WebControls.Label lblEmpName;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.CheckBox chkSevereDisablity80DD;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.CheckBox chkSeniorCitizen;

        protected global::System.Web.UI.WebControls.Label Label15;

        protected global::System.Web.UI.WebControls.CheckBox chkVerySeniorCitizen;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.CheckBox chkPhysicallyHandicapped80U;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.CheckBox chkSevereDisability80U;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.CheckBox chkDirectorCompany;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.CheckBox chkDepositDetails;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.DropDownList ddlHRACalc;

        protected global::System.Web.UI.WebControls.Label Label8;

        protected global::System.Web.UI.WebControls.DropDownList ddlRentPaid;

        protected global::System.Web.UI.WebControls.Button btnMonthlyHRACalc;

        protected global::System.Web.UI.WebControls.Label Label10;

        protected global::System.Web.UI.WebControls.TextBox txtNameofLandlord;

        protected global::System.Web.UI.WebControls.Label Label12;

        protected global::System.Web.UI.WebControls.TextBox txtpan;

        protected global::System.Web.UI.WebControls.Label Label16;

        protected global::System.Web.UI.WebControls.TextBox txtNameofLandlord2;

        protected global::System.Web.UI.WebControls.Label Label17;

        protected global::System.Web.UI.WebControls.TextBox txtpan2;

        protected global::System.Web.UI.WebControls.Label Label18;

        protected global::System.Web.UI.WebControls.TextBox txtNameofLandlord3;

        protected global::System.Web.UI.WebControls.Label Label19;

        protected global::System.Web.UI.WebControls.TextBox txtpan3;

        protected global::System.Web.UI.WebControls.Label Label20;

        protected global::System.Web.UI.WebControls.TextBox txtNameofLandlord4;

        protected global::System.Web.UI.WebControls.Label Label21;

        protected global::System.Web.UI.WebControls.TextBox txtpan4;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.TextBox txtChild;

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::System.Web.UI.WebControls.CheckBox chkHigherRate;

        protected global::System.Web.UI.WebControls.Label Label22;

        protected global::System.Web.UI.WebControls.TextBox txtLender1;

        protected global::System.Web.UI.WebControls.Label Label23;

        protected global::System.Web.UI.WebControls.TextBox txtLender1Pan;

        protected global::System.Web.UI.WebControls.Label Label24;

        protected global::System.Web.UI.WebControls.TextBox txtLender2;

        protected global::System.Web.UI.WebControls.Label Label25;

        protected global::System.Web.UI.WebControls.TextBox txtLender2Pan;

        protected global::System.Web.UI.WebControls.Label Label26;

        protected global::System.Web.UI.WebControls.TextBox txtLender3;

        protected global::System.Web.UI.WebControls.Label Label27;

        protected global::System.Web.UI.WebControls.TextBox txtLender3Pan;

        protected global::System.Web.UI.WebControls.Label Label28;

        protected global::System.Web.UI.WebControls.TextBox txtLender4;

        protected global::System.Web.UI.WebControls.Label Label29;

        protected global::System.Web.UI.WebControls.TextBox txtLender4Pan;

        protected global::System.Web.UI.WebControls.CheckBox chkLimitStandardDeduction;

        protected global::System.Web.UI.WebControls.TextBox TextDeduction;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
