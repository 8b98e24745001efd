namespace IXTARIX.View
{
    public partial class TDSDeclaration_MotorCar
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlControl;
        protected global::System.Web.UI.WebControls.Label Label32;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.Label Label8;

        protected global::System.Web.UI.WebControls.Label lblApril;
        protected global::System.Web.UI.WebControls.CheckBox chk04Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl04Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl04Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl04CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl04ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt04AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt04OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn04;

        protected global::System.Web.UI.WebControls.Label lblMay;
        protected global::System.Web.UI.WebControls.CheckBox chk05Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl05Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl05Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl05CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl05ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt05AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt05OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn05;

        protected global::System.Web.UI.WebControls.Label lblJune;
        protected global::System.Web.UI.WebControls.CheckBox chk06Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl06Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl06Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl06CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl06ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt06AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt06OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn06;

        protected global::System.Web.UI.WebControls.Label lblJuly;
        protected global::System.Web.UI.WebControls.CheckBox chk07Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl07Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl07Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl07CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl07ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt07AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt07OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn07;

        protected global::System.Web.UI.WebControls.Label lbl08;
        protected global::System.Web.UI.WebControls.CheckBox chk08Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl08Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl08Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl08CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl08ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt08AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt08OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn08;

        protected global::System.Web.UI.WebControls.Label lbl09;
        protected global::System.Web.UI.WebControls.CheckBox chk09Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl09Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl09Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl09CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl09ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt09AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt09OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn09;

        protected global::System.Web.UI.WebControls.Label lbl10;
        protected global::System.Web.UI.WebControls.CheckBox chk10Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl10Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl10Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl10CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl10ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt10AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt10OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn10;

        protected global::System.Web.UI.WebControls.Label lbl11;
        protected global::System.Web.UI.WebControls.CheckBox chk11Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl11Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl11Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl11CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl11ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt11AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt11OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn11;

        protected global::System.Web.UI.WebControls.Label lbl12;
        protected global::System.Web.UI.WebControls.CheckBox chk12Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl12Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl12Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl12CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl12ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt12AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt12OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn12;

        protected global::System.Web.UI.WebControls.Label lbl01;
        protected global::System.Web.UI.WebControls.CheckBox chk01Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl01Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl01Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl01CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl01ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt01AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt01OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn01;

        protected global::System.Web.UI.WebControls.Label lbl02;
        protected global::System.Web.UI.WebControls.CheckBox chk02Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl02Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl02Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl02CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl02ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt02AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt02OtherNormalWearAndTear;
        protected global::System.Web.UI.WebControls.Button btn02;

        protected global::System.Web.UI.WebControls.Label lbl03;
        protected global::System.Web.UI.WebControls.CheckBox chk03Yes;
        protected global::System.Web.UI.WebControls.DropDownList ddl03Owner;
        protected global::System.Web.UI.WebControls.DropDownList ddl03Usage;
        protected global::System.Web.UI.WebControls.DropDownList ddl03CubicCapacity;
        protected global::System.Web.UI.WebControls.DropDownList ddl03ChaufferProvided;
        protected global::Telerik.Web.UI.RadNumericTextBox txt03AmountReimbursed;
        protected global::Telerik.Web.UI.RadNumericTextBox txt03OtherNormalWearAndTear;

        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
