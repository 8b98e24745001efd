namespace EasyPayMobile
{


    public partial class LoginMain
    {

        /// <summary>
        /// Head1 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// pnlLoginDE control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable pnlLoginDE;

        /// <summary>
        /// trDatabaseList control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDatabaseList;

        /// <summary>
        /// lblList control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblList;

        /// <summary>
        /// cboDatabaseList control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboDatabaseList;

        /// <summary>
        /// btnLoginSubmit control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton btnLoginSubmit;

        /// <summary>
        /// lblApplication control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblApplication;

        /// <summary>
        /// cboModule control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboModule;

        /// <summary>
        /// lblCompCode control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCompCode;

        /// <summary>
        /// txtCompanyCode control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtCompanyCode;

        /// <summary>
        /// Label6 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label6;

        /// <summary>
        /// txtLoginUsername control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtLoginUsername;

        /// <summary>
        /// Label7 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label7;

        /// <summary>
        /// txtLoginPassword control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtLoginPassword;

        /// <summary>
        /// lbnForgotPassword control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lbnForgotPassword;

        /// <summary>
        /// pnlSuperAdmin control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable pnlSuperAdmin;

        /// <summary>
        /// Label2 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label2;

        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// btnCompanySubmit control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton btnCompanySubmit;

        /// <summary>
        /// cboCompanyList control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboCompanyList;

        /// <summary>
        /// lbnAddCompany control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lbnAddCompany;

        /// <summary>
        /// lbnConfig control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lbnConfig;

        /// <summary>
        /// lbnBack control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lbnBack;

        /// <summary>
        /// pnlKey control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable pnlKey;

        /// <summary>
        /// Label8 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label8;

        /// <summary>
        /// Label9 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label9;

        /// <summary>
        /// btnKeySubmit control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton btnKeySubmit;

        /// <summary>
        /// txtKey control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtKey;

        /// <summary>
        /// Label4 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label4;

        /// <summary>
        /// btnRefreshCompanyDdl control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnRefreshCompanyDdl;

        /// <summary>
        /// hdnCompanyID control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyID;

        /// <summary>
        /// lblMessage control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
