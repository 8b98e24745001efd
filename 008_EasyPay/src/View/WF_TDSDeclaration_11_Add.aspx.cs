/*
 * Declares the server-control fields of a partial page class, and the page's code reaches its
 * markup controls through them. ASP.NET fills each protected field whose name matches a control ID
 * when it builds the page, so renaming a field or an ID on one side alone leaves the field null at
 * run time. Many entries repeat one pattern per item: an amount input, a link button, a show and a
 * delete image button, a checkbox and a reason text box, all sharing the item's name. The three
 * private fields are never filled by ID matching and stay null until code assigns them. There are
 * no methods here, and control contents are restored on postback from view state and posted form
 * values.
 */
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPayDomain;
using Ionic.Zip;
using NHibernate;
using RightsControl;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI;
using iTextSharp.text.pdf;
using iTextSharp.text;
using NHibernate.Hql.Ast.ANTLR;
using System.Runtime.Remoting.Messaging;

namespace EasyPay.View
{
	public partial class WF_TDSDeclaration_11_Add : BasePage, IView
	{
		/// <summary>
		/// Typed as the interface, so any implementation can be assigned. As a private field it is
		/// outside markup binding and holds null until this class sets it, so every use must come
		/// after that assignment in the page lifecycle.
		/// </summary>
		private IController _controller;
		/// <summary>
		/// Private, so ID matching never sets it, even if a toolbar with this name exists in the
		/// markup. It must be assigned in code before it is used, or any member access throws a
		/// null reference exception.
		/// </summary>
		private RadToolBar toolbar;
		/// <summary>
		/// Like the toolbar field, it is private and outside markup binding. Note the naming
		/// difference: fields bound to markup combo boxes are protected, such as the two at the top
		/// of the list below, while this one is not.
		/// </summary>
		private RadComboBox ctlemployeelist;

		/// <summary>
		/// The global:: prefix on these fields resolves each type from the root namespace, so a
		/// local type or namespace with a matching name cannot capture it. An UpdatePanel needs a
		/// ScriptManager on the page, and during an asynchronous postback only the content inside
		/// the panel is re-rendered. Controls outside it that change on the server show their new
		/// state only after a full postback.
		/// </summary>
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		/// <summary>
		/// The type is resolved from the root namespace msg through global::, so it binds to that
		/// type and not to anything nearby with the same name.
		/// </summary>
		protected global::msg.ActionMessage ActionMessage1;
		protected global::System.Web.UI.WebControls.Panel Panel1;
		protected global::System.Web.UI.WebControls.Label lblEmpCode;
		protected global::System.Web.UI.WebControls.Label lblEmpName;
		/// <summary>
		/// RadComboBox exposes its choice through SelectedValue as a string, so code that needs a
		/// number or a key must convert it. The same applies to the combo box below.
		/// </summary>
		protected global::Telerik.Web.UI.RadComboBox ddlTDSYear;
		protected global::Telerik.Web.UI.RadComboBox ddlTAN;
		protected global::System.Web.UI.WebControls.LinkButton btnNotification;
		/// <summary>
		/// A DropDownList with items always has one selected, index 0 by default. So reading
		/// SelectedValue without a deliberate choice returns the first item's value, not an empty
		/// string. With no items it returns an empty string.
		/// </summary>
		protected global::System.Web.UI.WebControls.DropDownList ddlDeclarationBasis;
		/// <summary>
		/// HiddenField carries a string that the browser posts back unchanged unless client script
		/// alters it, and it is empty when never set. Readers have to parse it themselves, for
		/// example comparing against a flag value, because it has no typed accessor.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnchktdssetting;
		protected global::System.Web.UI.WebControls.HiddenField hdnIsAttCompulsoryInActualMode;
		/// <summary>
		/// Same DropDownList rule as the declaration-basis list: with items loaded, the first item
		/// counts as selected until another is chosen.
		/// </summary>
		protected global::System.Web.UI.WebControls.DropDownList ddlDeclarationType;
		/// <summary>
		/// Setting Visible to false on this HtmlGenericControl drops the element and its children
		/// from the rendered HTML entirely. This is not hiding by CSS, so client script cannot find
		/// it afterwards.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInfo;
		/// <summary>
		/// Label writes its Text into the page as is, without HTML encoding. Any text assigned to
		/// these labels is rendered as markup, so it must be encoded before assignment if it should
		/// appear literally.
		/// </summary>
		protected global::System.Web.UI.WebControls.Label lblValidStartDate;
		protected global::System.Web.UI.WebControls.Label lblValidEndDate;
		/// <summary>
		/// lblCount and lblTotal are Label controls, so any numbers they show are stored as Text
		/// strings. A value formatted into them cannot be read back as a number without parsing.
		/// </summary>
		protected global::System.Web.UI.WebControls.Label lblCount;
		protected global::System.Web.UI.WebControls.Label lblTotal;
		/// <summary>
		/// Assigned text persists across postbacks through view state when view state is enabled. A
		/// message set for one request therefore stays visible on later postbacks unless it is
		/// cleared.
		/// </summary>
		protected global::System.Web.UI.WebControls.Label lblMessage;

		#region Income, exemptions and deductions
		/// <summary>
		/// Amount inputs are HtmlInputText, whose Value is the raw posted string. It is empty when
		/// the user typed nothing, so code must parse it and treat empty as its own case rather
		/// than as zero by accident. If the input is disabled the browser does not post it, and the
		/// value then comes from view state.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanself;
		/// <summary>
		/// LinkButton posts back through client script in its href, so it does nothing in a browser
		/// with script disabled. Its Click and Command events are raised on the server after the
		/// postback.
		/// </summary>
		protected global::System.Web.UI.WebControls.LinkButton lnkinterestpaidonhousepropertyloanself;
		/// <summary>
		/// ImageButton raises Click with the clicked pixel coordinates and also supports Command.
		/// This show button and the delete button below are distinct controls, so each needs its
		/// own handler wired in markup or code.
		/// </summary>
		protected global::System.Web.UI.WebControls.ImageButton imgShowinterestpaidonhousepropertyloanself;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteinterestpaidonhousepropertyloanself;
		/// <summary>
		/// The name, address and PAN inputs sit next to the self-occupied amount. They are plain
		/// HtmlInputText as well, so their values arrive as strings that may be empty.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanselfname;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanselfaddress;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanselfpan;
		/// <summary>
		/// Fields with the ctlb prefix are WebControls CheckBox controls. Checked is false whenever
		/// the box was not ticked or was not rendered, because an unticked box posts nothing. Each
		/// is paired with the _reason text box that follows it.
		/// </summary>
		protected global::System.Web.UI.WebControls.CheckBox ctlbinterestpaidonhousepropertyloanself;
		/// <summary>
		/// The reason box is a WebControls TextBox read through Text, not Value as with the
		/// HtmlInputText amounts. Mixing the two accessors when copying this pattern fails to
		/// compile.
		/// </summary>
		protected global::System.Web.UI.WebControls.TextBox ctlinterestpaidonhousepropertyloanself_reason;
		/// <summary>
		/// The let-out group repeats the self-occupied pattern field for field, including its own
		/// name, address and PAN inputs, so changes to one group usually need a mirror in the
		/// other.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanletout;
		protected global::System.Web.UI.WebControls.LinkButton lnkinterestpaidonhousepropertyloanletout;
		protected global::System.Web.UI.WebControls.ImageButton imgShowinterestpaidonhousepropertyloanletout;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteinterestpaidonhousepropertyloanletout;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanletoutname;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanletoutaddress;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanletoutpan;
		protected global::System.Web.UI.WebControls.CheckBox ctlbinterestpaidonhousepropertyloanletout;
		protected global::System.Web.UI.WebControls.TextBox ctlinterestpaidonhousepropertyloanletout_reason;
		/// <summary>
		/// Only lender3 and lender4 appear, and each has name and PAN inputs with a checkbox and
		/// reason. They have no amount input or buttons of their own, unlike the two house property
		/// loan groups above.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctllender3name;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctllender3pan;
		protected global::System.Web.UI.WebControls.CheckBox ctlblender3;
		protected global::System.Web.UI.WebControls.TextBox ctllender3_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctllender4name;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctllender4pan;
		protected global::System.Web.UI.WebControls.CheckBox ctlblender4;
		protected global::System.Web.UI.WebControls.TextBox ctllender4_reason;
		/// <summary>
		/// From here on the groups drop the name, address and PAN inputs and keep the amount, link,
		/// show, delete, checkbox and reason set.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctladditionalintinhomeloan80ee;
		protected global::System.Web.UI.WebControls.LinkButton lnkadditionalintinhomeloan80ee;
		protected global::System.Web.UI.WebControls.ImageButton imgShowadditionalintinhomeloan80ee;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteadditionalintinhomeloan80ee;
		protected global::System.Web.UI.WebControls.CheckBox ctlbadditionalintinhomeloan80ee;
		protected global::System.Web.UI.WebControls.TextBox ctladditionalintinhomeloan80ee_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctladditionalintinhomeloan80eea;
		protected global::System.Web.UI.WebControls.LinkButton lnkadditionalintinhomeloan80eea;
		protected global::System.Web.UI.WebControls.ImageButton imgShowadditionalintinhomeloan80eea;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteadditionalintinhomeloan80eea;
		protected global::System.Web.UI.WebControls.CheckBox ctlbadditionalintinhomeloan80eea;
		protected global::System.Web.UI.WebControls.TextBox ctladditionalintinhomeloan80eea_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlincomefromhouseproperty;
		protected global::System.Web.UI.WebControls.LinkButton lnkincomefromhouseproperty;
		protected global::System.Web.UI.WebControls.ImageButton imgShowincomefromhouseproperty;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteincomefromhouseproperty;
		protected global::System.Web.UI.WebControls.CheckBox ctlbincomefromhouseproperty;
		protected global::System.Web.UI.WebControls.TextBox ctlincomefromhouseproperty_reason;
		/// <summary>
		/// A lone input with no checkbox, reason or buttons beside it. The same holds for the two
		/// inputs that follow.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlincomefromhousepropertycalc;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmuncipletaxes;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlstandarddeduction;
		/// <summary>
		/// This group has the amount, checkbox and reason but no link, show or delete buttons. Code
		/// that loops over groups and expects all six controls must handle this shape.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctldepositsavingaccount80tta;
		protected global::System.Web.UI.WebControls.CheckBox ctlbdepositsavingaccount80tta;
		protected global::System.Web.UI.WebControls.TextBox ctldepositsavingaccount80tta_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctldepositsavingaccount80ttb;
		/// <summary>
		/// The button fields here use different casing from the amount input. Field names must
		/// match the control IDs exactly as written, so the casing mirrors the markup and cannot be
		/// changed here alone.
		/// </summary>
		protected global::System.Web.UI.WebControls.LinkButton lnkDepositsavingaccount80ttb;
		protected global::System.Web.UI.WebControls.ImageButton imgShowDepositsavingaccount80ttb;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteDepositsavingaccount80ttb;
		protected global::System.Web.UI.WebControls.CheckBox ctlbdepositsavingaccount80ttb;
		protected global::System.Web.UI.WebControls.TextBox ctldepositsavingaccount80ttb_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlotherincomes;
		protected global::System.Web.UI.WebControls.LinkButton lnkotherincomes;
		protected global::System.Web.UI.WebControls.ImageButton imgShowotherincomes;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteotherincomes;
		protected global::System.Web.UI.WebControls.CheckBox ctlbotherincomes;
		protected global::System.Web.UI.WebControls.TextBox ctlotherincomes_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlincomefrompreviousemployer;
		protected global::System.Web.UI.WebControls.LinkButton lnkincomefrompreviousemployer;
		protected global::System.Web.UI.WebControls.ImageButton imgShowincomefrompreviousemployer;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteincomefrompreviousemployer;
		protected global::System.Web.UI.WebControls.CheckBox ctlbincomefrompreviousemployer;
		protected global::System.Web.UI.WebControls.TextBox ctlincomefrompreviousemployer_reason;
		/// <summary>
		/// A second group with a longer name sits right after the previous-employer income group.
		/// The two share no controls, so each keeps its own checkbox and reason.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlincomefrompreviousemployertds;
		protected global::System.Web.UI.WebControls.LinkButton lnkincomefrompreviousemployertds;
		protected global::System.Web.UI.WebControls.ImageButton imgShowincomefrompreviousemployertds;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteincomefrompreviousemployertds;
		protected global::System.Web.UI.WebControls.CheckBox ctlbincomefrompreviousemployertds;
		protected global::System.Web.UI.WebControls.TextBox ctlincomefrompreviousemployertds_reason;
		/// <summary>
		/// The amount field ends in 80c while its buttons end in 80C, another case where field
		/// names follow the markup IDs rather than one style.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlpreviousemployer80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkpreviousemployer80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowpreviousemployer80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletepreviousemployer80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbpreviousemployer80c;
		protected global::System.Web.UI.WebControls.TextBox ctlpreviousemployer80c_reason;
		/// <summary>
		/// Amount, checkbox and reason only, with no link, show or delete buttons, the same shape
		/// as the 80tta group.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmedicalreimbursementexemption;
		protected global::System.Web.UI.WebControls.CheckBox ctlbmedicalreimbursementexemption;
		protected global::System.Web.UI.WebControls.TextBox ctlmedicalreimbursementexemption_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlltaexemption;
		protected global::System.Web.UI.WebControls.LinkButton lnkLTAExemption;
		protected global::System.Web.UI.WebControls.ImageButton imgShowLTAExemption;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteLTAExemption;
		protected global::System.Web.UI.WebControls.CheckBox ctlbltaexemption;
		protected global::System.Web.UI.WebControls.TextBox ctlltaexemption_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlanyotherexemptallowance1exemption;
		protected global::System.Web.UI.WebControls.LinkButton lnkanyotherexemptallowance1exemption;
		protected global::System.Web.UI.WebControls.ImageButton imgShowanyotherexemptallowance1exemption;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteanyotherexemptallowance1exemption;
		protected global::System.Web.UI.WebControls.CheckBox ctlbanyotherexemptallowance1exemption;
		protected global::System.Web.UI.WebControls.TextBox ctlanyotherexemptallowance1exemption_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlvoluntaryprovidentfund;
		protected global::System.Web.UI.WebControls.LinkButton lnkVoluntaryProvidentFund;
		protected global::System.Web.UI.WebControls.ImageButton imgShowVoluntaryProvidentFund;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteVoluntaryProvidentFund;
		protected global::System.Web.UI.WebControls.CheckBox ctlbvoluntaryprovidentfund;
		protected global::System.Web.UI.WebControls.TextBox ctlvoluntaryprovidentfund_reason;
		/// <summary>
		/// The field name starts with a digit after the ctl prefix, which C# allows because the
		/// identifier itself begins with a letter.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl15yearpublicprovidentfund80c;
		protected global::System.Web.UI.WebControls.LinkButton lnk15YearPublicProvidentFund80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShow15YearPublicProvidentFund80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDelete15YearPublicProvidentFund80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlb15yearpublicprovidentfund80c;
		protected global::System.Web.UI.WebControls.TextBox ctl15yearpublicprovidentfund80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctllifeinsurancepremium80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkLifeInsurancePremium80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowLifeInsurancePremium80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteLifeInsurancePremium80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlblifeinsurancepremium80c;
		protected global::System.Web.UI.WebControls.TextBox ctllifeinsurancepremium80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlnationalsavingscertificateviii80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkNationalSavingsCertificateVIII80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowNationalSavingsCertificateVIII80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteNationalSavingsCertificateVIII80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbnationalsavingscertificateviii80c;
		protected global::System.Web.UI.WebControls.TextBox ctlnationalsavingscertificateviii80c_reason;
		/// <summary>
		/// The amount field is all lower case while its buttons spell VIII in capitals, so the
		/// markup IDs have to use the same mixed spelling.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinterestonnscviii;
		protected global::System.Web.UI.WebControls.LinkButton lnkinterestonnscVIII;
		protected global::System.Web.UI.WebControls.ImageButton imgShowinterestonnscVIII;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteinterestonnscVIII;
		protected global::System.Web.UI.WebControls.CheckBox ctlbinterestonnscviii;
		protected global::System.Web.UI.WebControls.TextBox ctlinterestonnscviii_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlulipofunittrustofindia80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkULIPofUnitTrustofIndia80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowULIPofUnitTrustofIndia80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteULIPofUnitTrustofIndia80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbulipofunittrustofindia80c;
		protected global::System.Web.UI.WebControls.TextBox ctlulipofunittrustofindia80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlnationalsavingsscheme;
		protected global::System.Web.UI.WebControls.LinkButton lnkNationalSavingsScheme;
		protected global::System.Web.UI.WebControls.ImageButton imgShowNationalSavingsScheme;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteNationalSavingsScheme;
		protected global::System.Web.UI.WebControls.CheckBox ctlbnationalsavingsscheme;
		protected global::System.Web.UI.WebControls.TextBox ctlnationalsavingsscheme_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlnotifiedunitsofmutualfundoruti80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkNotifiedunitsofMutualFundorUTI80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowNotifiedunitsofMutualFundorUTI80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteNotifiedunitsofMutualFundorUTI80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbnotifiedunitsofmutualfundoruti80c;
		protected global::System.Web.UI.WebControls.TextBox ctlnotifiedunitsofmutualfundoruti80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlinvestmentininfrastructure80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkInvestmentinInfrastructure80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowInvestmentinInfrastructure80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteInvestmentinInfrastructure80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbinvestmentininfrastructure80c;
		protected global::System.Web.UI.WebControls.TextBox ctlinvestmentininfrastructure80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlpurchaseconstructionofaresidentialproperty80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkPurchaseConstructionofaresidentialproperty80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowPurchaseConstructionofaresidentialproperty80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletePurchaseConstructionofaresidentialproperty80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbpurchaseconstructionofaresidentialproperty80c;
		protected global::System.Web.UI.WebControls.TextBox ctlpurchaseconstructionofaresidentialproperty80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctleducationexpensestutionfees80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkEducationExpensesTutionFees80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowEducationExpensesTutionFees80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteEducationExpensesTutionFees80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbeducationexpensestutionfees80c;
		protected global::System.Web.UI.WebControls.TextBox ctleducationexpensestutionfees80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlfixeddeposits80c;
		protected global::System.Web.UI.WebControls.LinkButton lnkFixedDeposits80C;
		protected global::System.Web.UI.WebControls.ImageButton imgShowFixedDeposits80C;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteFixedDeposits80C;
		protected global::System.Web.UI.WebControls.CheckBox ctlbfixeddeposits80c;
		protected global::System.Web.UI.WebControls.TextBox ctlfixeddeposits80c_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlsukanyasamriddhiyojana;
		protected global::System.Web.UI.WebControls.LinkButton lnksukanyasamriddhiyojana;
		protected global::System.Web.UI.WebControls.ImageButton imgShowsukanyasamriddhiyojana;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletesukanyasamriddhiyojana;
		protected global::System.Web.UI.WebControls.CheckBox ctlbsukanyasamriddhiyojana;
		protected global::System.Web.UI.WebControls.TextBox ctlsukanyasamriddhiyojana_reason;
		/// <summary>
		/// Each user-defined slot adds a text input before its amount input, giving seven controls
		/// instead of six. There are five such slots, numbered 1 to 5 in the names, and each
		/// repeats this layout.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving180ctext;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving180c;
		protected global::System.Web.UI.WebControls.LinkButton lnkuserdefinedsaving180c;
		protected global::System.Web.UI.WebControls.ImageButton imgShowuserdefinedsaving180c;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteuserdefinedsaving180c;
		protected global::System.Web.UI.WebControls.CheckBox ctlbuserdefinedsaving180c;
		protected global::System.Web.UI.WebControls.TextBox ctluserdefinedsaving180c_reason;
		/// <summary>
		/// The second slot keeps the same seven-control layout as the first, with the slot number
		/// embedded before 80c in every name.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving280ctext;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving280c;
		protected global::System.Web.UI.WebControls.LinkButton lnkuserdefinedsaving280c;
		protected global::System.Web.UI.WebControls.ImageButton imgShowuserdefinedsaving280c;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteuserdefinedsaving280c;
		protected global::System.Web.UI.WebControls.CheckBox ctlbuserdefinedsaving280c;
		protected global::System.Web.UI.WebControls.TextBox ctluserdefinedsaving280c_reason;
		/// <summary>
		/// The third slot has the same layout. The digit sits directly before 80c, so a name like
		/// ctluserdefinedsaving380c is slot 3 and not a longer number.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving380ctext;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving380c;
		protected global::System.Web.UI.WebControls.LinkButton lnkuserdefinedsaving380c;
		protected global::System.Web.UI.WebControls.ImageButton imgShowuserdefinedsaving380c;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteuserdefinedsaving380c;
		protected global::System.Web.UI.WebControls.CheckBox ctlbuserdefinedsaving380c;
		protected global::System.Web.UI.WebControls.TextBox ctluserdefinedsaving380c_reason;
		/// <summary>
		/// The fourth slot follows the same rule, with the slot digit written just before 80c.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving480ctext;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving480c;
		protected global::System.Web.UI.WebControls.LinkButton lnkuserdefinedsaving480c;
		protected global::System.Web.UI.WebControls.ImageButton imgShowuserdefinedsaving480c;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteuserdefinedsaving480c;
		protected global::System.Web.UI.WebControls.CheckBox ctlbuserdefinedsaving480c;
		protected global::System.Web.UI.WebControls.TextBox ctluserdefinedsaving480c_reason;
		/// <summary>
		/// The fifth and last user-defined slot. No sixth slot is declared, so adding one means
		/// adding both the markup controls and all seven fields.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving580ctext;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctluserdefinedsaving580c;
		protected global::System.Web.UI.WebControls.LinkButton lnkuserdefinedsaving580c;
		protected global::System.Web.UI.WebControls.ImageButton imgShowuserdefinedsaving580c;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteuserdefinedsaving580c;
		protected global::System.Web.UI.WebControls.CheckBox ctlbuserdefinedsaving580c;
		protected global::System.Web.UI.WebControls.TextBox ctluserdefinedsaving580c_reason;
		/// <summary>
		/// The groups from here to the end of the region return to the six-control pattern, with an
		/// amount, link, show, delete, checkbox and reason.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlequitysavingscheme80ccg;
		protected global::System.Web.UI.WebControls.LinkButton lnkEquitySavingScheme80CCG;
		protected global::System.Web.UI.WebControls.ImageButton imgShowEquitySavingScheme80CCG;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteEquitySavingScheme80CCG;
		protected global::System.Web.UI.WebControls.CheckBox ctlbequitysavingscheme80ccg;
		protected global::System.Web.UI.WebControls.TextBox ctlequitysavingscheme80ccg_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlpensionfund80ccc;
		protected global::System.Web.UI.WebControls.LinkButton lnkpensionfund80CCC;
		protected global::System.Web.UI.WebControls.ImageButton imgShowpensionfund80CCC;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletepensionfund80CCC;
		protected global::System.Web.UI.WebControls.CheckBox ctlbpensionfund80ccc;
		protected global::System.Web.UI.WebControls.TextBox ctlpensionfund80ccc_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlpensionfund80ccd1b;
		protected global::System.Web.UI.WebControls.LinkButton lnkpensionfund80CCD1B;
		protected global::System.Web.UI.WebControls.ImageButton imgShowpensionfund80CCD1B;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletepensionfund80CCD1B;
		protected global::System.Web.UI.WebControls.CheckBox ctlbpensionfund80ccd1b;
		protected global::System.Web.UI.WebControls.TextBox ctlpensionfund80ccd1b_reason;
		/// <summary>
		/// The four mediclaim groups are separate sets of six controls each, so there are four
		/// amounts, four checkboxes and four reasons, not one shared set.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dpreventivepackage;
		protected global::System.Web.UI.WebControls.LinkButton lnkmediclaim80Dpreventivepackage;
		protected global::System.Web.UI.WebControls.ImageButton imgShowmediclaim80Dpreventivepackage;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletemediclaim80Dpreventivepackage;
		protected global::System.Web.UI.WebControls.CheckBox ctlbmediclaim80dpreventivepackage;
		protected global::System.Web.UI.WebControls.TextBox ctlmediclaim80dpreventivepackage_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80down;
		protected global::System.Web.UI.WebControls.LinkButton lnkmediclaim80Down;
		protected global::System.Web.UI.WebControls.ImageButton imgShowmediclaim80Down;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletemediclaim80Down;
		protected global::System.Web.UI.WebControls.CheckBox ctlbmediclaim80down;
		protected global::System.Web.UI.WebControls.TextBox ctlmediclaim80down_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dothers;
		protected global::System.Web.UI.WebControls.LinkButton lnkmediclaim80Dothers;
		protected global::System.Web.UI.WebControls.ImageButton imgShowmediclaim80Dothers;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletemediclaim80Dothers;
		protected global::System.Web.UI.WebControls.CheckBox ctlbmediclaim80dothers;
		protected global::System.Web.UI.WebControls.TextBox ctlmediclaim80dothers_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dseniorcitizen;
		protected global::System.Web.UI.WebControls.LinkButton lnkmediclaim80Dseniorcitizen;
		protected global::System.Web.UI.WebControls.ImageButton imgShowmediclaim80Dseniorcitizen;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletemediclaim80Dseniorcitizen;
		protected global::System.Web.UI.WebControls.CheckBox ctlbmediclaim80dseniorcitizen;
		protected global::System.Web.UI.WebControls.TextBox ctlmediclaim80dseniorcitizen_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlamountpaid80dd;
		protected global::System.Web.UI.WebControls.LinkButton lnkamountpaid80DD;
		protected global::System.Web.UI.WebControls.ImageButton imgShowamountpaid80DD;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteamountpaid80DD;
		protected global::System.Web.UI.WebControls.CheckBox ctlbamountpaid80dd;
		protected global::System.Web.UI.WebControls.TextBox ctlamountpaid80dd_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlamountpaid80ddb;
		protected global::System.Web.UI.WebControls.LinkButton lnkamountpaid80DDB;
		protected global::System.Web.UI.WebControls.ImageButton imgShowamountpaid80DDB;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteamountpaid80DDB;
		protected global::System.Web.UI.WebControls.CheckBox ctlbamountpaid80ddb;
		protected global::System.Web.UI.WebControls.TextBox ctlamountpaid80ddb_reason;
		/// <summary>
		/// The longest group name in the region. The field names must stay identical to the markup
		/// IDs despite their length.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlrepaymentofinterestonloantakenforhighereducation80e;
		protected global::System.Web.UI.WebControls.LinkButton lnkrepaymentofinterestonloantakenforhighereducation80E;
		protected global::System.Web.UI.WebControls.ImageButton imgShowrepaymentofinterestonloantakenforhighereducation80E;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleterepaymentofinterestonloantakenforhighereducation80E;
		protected global::System.Web.UI.WebControls.CheckBox ctlbrepaymentofinterestonloantakenforhighereducation80e;
		protected global::System.Web.UI.WebControls.TextBox ctlrepaymentofinterestonloantakenforhighereducation80e_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlanycontributioneligiblefor100deduction80g;
		protected global::System.Web.UI.WebControls.LinkButton lnkAnycontributioneligiblefor100deduction80G;
		protected global::System.Web.UI.WebControls.ImageButton imgShowAnycontributioneligiblefor100deduction80G;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteAnycontributioneligiblefor100deduction80G;
		protected global::System.Web.UI.WebControls.CheckBox ctlbanycontributioneligiblefor100deduction80g;
		protected global::System.Web.UI.WebControls.TextBox ctlanycontributioneligiblefor100deduction80g_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlanycontributioneligiblefor50deduction80g;
		protected global::System.Web.UI.WebControls.LinkButton lnkAnycontributioneligiblefor50deduction80G;
		protected global::System.Web.UI.WebControls.ImageButton imgShowAnycontributioneligiblefor50deduction80G;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteAnycontributioneligiblefor50deduction80G;
		protected global::System.Web.UI.WebControls.CheckBox ctlbanycontributioneligiblefor50deduction80g;
		protected global::System.Web.UI.WebControls.TextBox ctlanycontributioneligiblefor50deduction80g_reason;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctldeduction80gg;
		protected global::System.Web.UI.WebControls.LinkButton lnkdeduction80GG;
		protected global::System.Web.UI.WebControls.ImageButton imgShowdeduction80GG;
		protected global::System.Web.UI.WebControls.ImageButton imgDeletededuction80GG;
		protected global::System.Web.UI.WebControls.CheckBox ctlbdeduction80gg;
		protected global::System.Web.UI.WebControls.TextBox ctldeduction80gg_reason;
		/// <summary>
		/// Unlike the ctlb fields, these are HtmlInputCheckBox controls read through Checked and
		/// have no AutoPostBack or Text label. They stand alone, with no reason box or amount input
		/// beside them.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox ctlphysicallyhandicapped_80u;
		protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox ctlseveredisability_80u;
		#endregion

		#region House rent paid
		/// <summary>
		/// The city selector and rent input pair with the copy-down button below. All three are
		/// separate from the twelve numbered pairs, so reading them gives a single value rather
		/// than a per-number breakdown.
		/// </summary>
		protected global::System.Web.UI.WebControls.DropDownList ddlHraCity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText txtRentPaid;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCopyDown;
		protected global::System.Web.UI.WebControls.LinkButton lnkHouseRentPaid;
		protected global::System.Web.UI.WebControls.ImageButton imgShowHouseRentPaid;
		protected global::System.Web.UI.WebControls.ImageButton imgDeleteHouseRentPaid;
		/// <summary>
		/// A separate rent input outside the numbered pairs. Code that totals the pairs and also
		/// reads this field should keep the two apart to avoid counting the same amount twice.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctlhrarentpaid;
		/// <summary>
		/// There are twelve city and rent pairs numbered 01 to 12. They are declared starting at
		/// 04, run through 12, and then wrap to 01, 02 and 03. Declaration order has no effect at
		/// run time, because binding is by name.
		/// </summary>
		protected global::System.Web.UI.WebControls.DropDownList ctl04hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl04hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl05hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl05hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl06hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl06hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl07hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl07hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl08hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl08hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl09hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl09hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl10hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl10hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl11hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl11hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl12hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl12hrarentpaid;
		/// <summary>
		/// The pairs numbered 01 to 03 come last in declaration order. Loops built by index must
		/// generate the names and should not rely on field order.
		/// </summary>
		protected global::System.Web.UI.WebControls.DropDownList ctl01hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl01hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl02hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl02hrarentpaid;
		protected global::System.Web.UI.WebControls.DropDownList ctl03hrarentcity;
		protected global::System.Web.UI.HtmlControls.HtmlInputText ctl03hrarentpaid;
		/// <summary>
		/// This checkbox and reason pair covers the whole rent section, not each numbered pair.
		/// </summary>
		protected global::System.Web.UI.WebControls.CheckBox ctlbhrarentpaid;
		protected global::System.Web.UI.WebControls.TextBox ctlhrarentpaid_reason;
		/// <summary>
		/// Each landlord block starts with an HtmlAnchor. Its inputs are Telerik RadTextBox
		/// controls read through Text, unlike the HtmlInputText amounts elsewhere on the page.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlAnchor aLandlord1;
		protected global::System.Web.UI.WebControls.Label lblNameofLandlord;
		protected global::Telerik.Web.UI.RadTextBox txtNameofLandlord;
		protected global::System.Web.UI.WebControls.Label lblPanno;
		protected global::Telerik.Web.UI.RadTextBox txtPanNumberofLandlord;
		/// <summary>
		/// Generically numbered labels such as this one are still bound by ID like any other field,
		/// so renumbering them in the markup means renaming them here too.
		/// </summary>
		protected global::System.Web.UI.WebControls.Label Label29;
		/// <summary>
		/// Only the first landlord block has an address box. Landlords 2 to 4 have name and PAN
		/// boxes only, so code that treats all four blocks alike must skip the address for those
		/// three.
		/// </summary>
		protected global::Telerik.Web.UI.RadTextBox txtaddressoflanlord;
		protected global::System.Web.UI.WebControls.CheckBox ctlblandlord1;
		protected global::System.Web.UI.WebControls.TextBox ctllandlord1_reason;
		protected global::System.Web.UI.HtmlControls.HtmlAnchor aLandlord2;
		protected global::System.Web.UI.WebControls.Label Label31;
		protected global::Telerik.Web.UI.RadTextBox txtNameofLandlord2;
		protected global::System.Web.UI.WebControls.Label Label32;
		protected global::Telerik.Web.UI.RadTextBox txtPanNumberofLandlord2;
		protected global::System.Web.UI.WebControls.CheckBox ctlblandlord2;
		protected global::System.Web.UI.WebControls.TextBox ctllandlord2_reason;
		protected global::System.Web.UI.HtmlControls.HtmlAnchor aLandlord3;
		protected global::System.Web.UI.WebControls.Label Label33;
		protected global::Telerik.Web.UI.RadTextBox txtNameofLandlord3;
		protected global::System.Web.UI.WebControls.Label Label34;
		protected global::Telerik.Web.UI.RadTextBox txtPanNumberofLandlord3;
		protected global::System.Web.UI.WebControls.CheckBox ctlblandlord3;
		protected global::System.Web.UI.WebControls.TextBox ctllandlord3_reason;
		protected global::System.Web.UI.HtmlControls.HtmlAnchor aLandlord4;
		protected global::System.Web.UI.WebControls.Label Label35;
		protected global::Telerik.Web.UI.RadTextBox txtNameofLandlord4;
		protected global::System.Web.UI.WebControls.Label Label36;
		protected global::Telerik.Web.UI.RadTextBox txtPanNumberofLandlord4;
		protected global::System.Web.UI.WebControls.CheckBox ctlblandlord4;
		protected global::System.Web.UI.WebControls.TextBox ctllandlord4_reason;
		#endregion

		#region Section 10(1)-- Children's Education Allowance

		/// <summary>
		/// The section has two parallel groups, one using Child and one using HostalChild in its
		/// names. Each group has a label, a tick box, an input, a second checkbox and a reason box.
		/// </summary>
		protected global::System.Web.UI.WebControls.Label lblChild;

		/// <summary>
		/// Two CheckBox fields serve this group: chkChildren and ctlbchildren. They are separate
		/// controls with independent Checked states.
		/// </summary>
		protected global::System.Web.UI.WebControls.CheckBox chkChildren;

		/// <summary>
		/// An HtmlInputText, so its Value is a string that must be parsed and may be empty.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlInputText txtChildren;

		protected global::System.Web.UI.WebControls.CheckBox ctlbchildren;

		protected global::System.Web.UI.WebControls.TextBox ctlchildren_reason;

		protected global::System.Web.UI.WebControls.Label lblHostalChild;

		protected global::System.Web.UI.WebControls.CheckBox chkHostalChildren;

		protected global::System.Web.UI.HtmlControls.HtmlInputText txtHostalChildren;

		/// <summary>
		/// This checkbox's name starts with bc instead of the ctlb prefix used elsewhere. It must
		/// keep that exact spelling to match its control ID, and name-based lookups that assume
		/// ctlb will not find it.
		/// </summary>
		protected global::System.Web.UI.WebControls.CheckBox bchostalchildren;

		protected global::System.Web.UI.WebControls.TextBox ctlhostalchildren_reason;
		#endregion

		/// <summary>
		/// If a Panel is set invisible, none of its child controls are rendered. On the next
		/// postback those children post nothing, and their state comes only from view state.
		/// </summary>
		protected global::System.Web.UI.WebControls.Panel pnlAttachement;
		protected global::System.Web.UI.WebControls.CheckBox chkRefresh;
		protected global::System.Web.UI.WebControls.Panel pnlGrid;
		/// <summary>
		/// RadGrid needs its data bound again whenever it rebinds. Without a data source at that
		/// point it renders an empty grid.
		/// </summary>
		protected global::Telerik.Web.UI.RadGrid dgData;

		/// <summary>
		/// The type comes from the RightsControl namespace through a root-qualified name, and is
		/// bound by its markup ID like the other fields.
		/// </summary>
		protected global::RightsControl.RightsManager RightsManager1;
		protected global::System.Web.UI.WebControls.Panel pn19;
		protected global::System.Web.UI.WebControls.Panel Pane20;
		protected global::System.Web.UI.WebControls.Panel Pane21;
		protected global::System.Web.UI.WebControls.Panel Pane22;
		/// <summary>
		/// The remarks and status panels hold the status labels, the remarks box and the three
		/// action buttons. Hiding a panel removes all of those controls from the page at once.
		/// </summary>
		protected global::System.Web.UI.WebControls.Panel pnlRemarks;
		protected global::System.Web.UI.WebControls.Panel pnlStatus;
		protected global::System.Web.UI.WebControls.Label Label27;
		protected global::System.Web.UI.WebControls.Label lblStatus;
		protected global::System.Web.UI.WebControls.Label Label28;
		protected global::System.Web.UI.WebControls.Label lblBy;
		protected global::System.Web.UI.WebControls.Label Label30;
		protected global::System.Web.UI.WebControls.Label lblDate;
		protected global::System.Web.UI.WebControls.TextBox txtRemarks;
		/// <summary>
		/// WebControls Button runs the page validators before Click unless CausesValidation is
		/// turned off in the markup. Accept, reject and close therefore all respect any validators
		/// in their validation group.
		/// </summary>
		protected global::System.Web.UI.WebControls.Button btnAccept;
		protected global::System.Web.UI.WebControls.Button btnReject;
		protected global::System.Web.UI.WebControls.Button btnClose;

		protected global::System.Web.UI.WebControls.Panel pnlButton;
		/// <summary>
		/// Two buttons beside Submit perform separate server actions. Each has its own Click event,
		/// so a handler attached to one does not run for the others.
		/// </summary>
		protected global::System.Web.UI.WebControls.Button btnTemporarySubmit;
		protected global::System.Web.UI.WebControls.Button btnSaveTempData;

		protected global::System.Web.UI.WebControls.Button btnSubmit;

		protected global::System.Web.UI.WebControls.Button btnCancel;

		/// <summary>
		/// The download and delete buttons for attachments are WebControls Buttons. They post the
		/// whole form, so any unsaved values typed on the page are posted with them.
		/// </summary>
		protected global::System.Web.UI.WebControls.Button btnDownloadAttachment;
		protected global::System.Web.UI.WebControls.Button btnDeleteAttachment;

		/// <summary>
		/// HtmlImage renders an img tag whose Src can be set on the server. The value is emitted as
		/// given, so relative paths resolve against the page's URL.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlImage imgPlaceholder;

		/// <summary>
		/// These hidden fields hold strings that round-trip through the browser on each postback.
		/// Each is empty until set, so code reading it must handle an empty value as well as its
		/// expected forms.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnIsSeniorCitizen;

		protected global::System.Web.UI.WebControls.HiddenField hdnTDS;

		protected global::System.Web.UI.WebControls.HiddenField hdnAtual;

		protected global::System.Web.UI.WebControls.HiddenField hdnProjection;

		/// <summary>
		/// A single HiddenField holds one string. If it carries several identifiers, they have to
		/// be packed into that string and split again when read.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnEmpIDs;

		/// <summary>
		/// The mode and action fields are strings that survive postbacks through the form itself,
		/// not through view state. Their values are present even if view state is disabled for the
		/// page.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnMode;

		protected global::System.Web.UI.WebControls.HiddenField hdnMstAction;

		/// <summary>
		/// The posted value stays a string, so arithmetic with the rent amounts above needs a parse
		/// step that handles empty and malformed input.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnRentAmount;

		/// <summary>
		/// Empty until set. Any parse to a numeric identifier must allow for that empty case before
		/// the download or delete buttons act on it.
		/// </summary>
		protected global::System.Web.UI.WebControls.HiddenField hdnAttachmentID;
	}
}
