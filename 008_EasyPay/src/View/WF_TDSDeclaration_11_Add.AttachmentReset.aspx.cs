/*
 * Returns one attachment row of the page's declaration form to its upload state. The single method
 * takes a key and walks an else-if chain, comparing the key with the CssClass of each row's upload
 * link. The first link whose CssClass equals the key picks the row, and nothing is done for any
 * later row. For that row the link is made visible again and its view and delete image buttons are
 * hidden. Tooltips and custom attributes on all three controls are cleared, and the link text is
 * set to the literal "LB_UploadAttachment".
 */
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using EasyPayDomain;
namespace EasyPay.View
{
    /// <summary>
    /// WF_TDSDeclaration_11_Add 添加页面
    /// </summary>
    public partial class WF_TDSDeclaration_11_Add : BasePage, IView
    {

        /// <summary>
        /// Hides the button after delete.
        /// </summary>
        /// <param name="attachmentkey">The attachmentkey.</param>
        protected void HidebuttonAfterDelete(string attachmentkey)
        {
            // The key is compared with string ==, which is an ordinal, case-sensitive test, so
            // "abc" and "ABC" pick different rows. Because this is an else-if chain, only the
            // first matching row is reset. If two links ever shared a CssClass value, the later
            // one could never be reached. A key that matches no link leaves every control
            // unchanged and raises no error. An empty key picks the first link in the chain whose
            // CssClass is empty.
            if (lnkinterestpaidonhousepropertyloanself.CssClass == attachmentkey)
            {
                // Visible is set to true so the upload link renders again, whatever state it had
                // before this call.
                this.lnkinterestpaidonhousepropertyloanself.Visible = true;
                // The view and delete image buttons are hidden so the row offers only the upload
                // link. A server control with Visible false is left out of the rendered HTML
                // entirely, so these buttons cannot be clicked.
                this.imgShowinterestpaidonhousepropertyloanself.Visible = false;
                this.imgDeleteinterestpaidonhousepropertyloanself.Visible = false;
                // ToolTip is cleared apart from Attributes because ToolTip is a control property
                // rendered as the title attribute, not an entry in the Attributes collection.
                // Attributes.Clear alone would leave the old title text on the link.
                this.lnkinterestpaidonhousepropertyloanself.ToolTip = string.Empty;
                // Attributes.Clear empties only the expando attributes added through the
                // Attributes collection. CssClass is a style property outside that collection, so
                // the value this method matches on survives the reset. The same key can therefore
                // find this row again on a later call.
                this.lnkinterestpaidonhousepropertyloanself.Attributes.Clear();
                // The image buttons get the same two-step clearing as the link. Each control owns
                // its own Attributes collection, so clearing the link's collection does not touch
                // theirs.
                this.imgShowinterestpaidonhousepropertyloanself.ToolTip = string.Empty;
                this.imgShowinterestpaidonhousepropertyloanself.Attributes.Clear();
                this.imgDeleteinterestpaidonhousepropertyloanself.ToolTip = string.Empty;
                this.imgDeleteinterestpaidonhousepropertyloanself.Attributes.Clear();
                // Text is overwritten with the literal "LB_UploadAttachment" whatever the link
                // showed before, and every branch writes this same string. Only the link is given
                // Text, because the image buttons are not given any.
                this.lnkinterestpaidonhousepropertyloanself.Text = "LB_UploadAttachment";
            }
            else if (lnkinterestpaidonhousepropertyloanletout.CssClass == attachmentkey)
            {
                // Second row in the chain, reached only when the key did not equal
                // lnkinterestpaidonhousepropertyloanself.CssClass. From here on each branch clears
                // the image buttons before the link, the reverse of the first branch. The order
                // has no effect because the three controls share no state.
                this.lnkinterestpaidonhousepropertyloanletout.Visible = true;
                this.imgShowinterestpaidonhousepropertyloanletout.Visible = false;
                this.imgDeleteinterestpaidonhousepropertyloanletout.Visible = false;
                this.imgShowinterestpaidonhousepropertyloanletout.ToolTip = string.Empty;
                this.imgShowinterestpaidonhousepropertyloanletout.Attributes.Clear();
                this.imgDeleteinterestpaidonhousepropertyloanletout.ToolTip = string.Empty;
                this.imgDeleteinterestpaidonhousepropertyloanletout.Attributes.Clear();
                this.lnkinterestpaidonhousepropertyloanletout.ToolTip = string.Empty;
                this.lnkinterestpaidonhousepropertyloanletout.Attributes.Clear();
                this.lnkinterestpaidonhousepropertyloanletout.Text = "LB_UploadAttachment";
            }
            else if (lnkadditionalintinhomeloan80ee.CssClass == attachmentkey)
            {
                // Each row follows one naming pattern: lnk plus a suffix for the upload link, and
                // imgShow and imgDelete plus the same suffix for the image buttons. A new row
                // needs a branch that resets all three controls. Any control left out of the
                // branch keeps its previous state.
                this.lnkadditionalintinhomeloan80ee.Visible = true;
                this.imgShowadditionalintinhomeloan80ee.Visible = false;
                this.imgDeleteadditionalintinhomeloan80ee.Visible = false;
                this.imgShowadditionalintinhomeloan80ee.ToolTip = string.Empty;
                this.imgShowadditionalintinhomeloan80ee.Attributes.Clear();
                this.imgDeleteadditionalintinhomeloan80ee.ToolTip = string.Empty;
                this.imgDeleteadditionalintinhomeloan80ee.Attributes.Clear();
                this.lnkadditionalintinhomeloan80ee.ToolTip = string.Empty;
                this.lnkadditionalintinhomeloan80ee.Attributes.Clear();
                this.lnkadditionalintinhomeloan80ee.Text = "LB_UploadAttachment";
            }
            else if (lnkadditionalintinhomeloan80eea.CssClass == attachmentkey)
            {
                // This suffix differs from the previous one only by a trailing a. CssClass values
                // are compared as whole strings, with no prefix match, so the two rows collide
                // only if their CssClass values are exactly equal.
                this.lnkadditionalintinhomeloan80eea.Visible = true;
                this.imgShowadditionalintinhomeloan80eea.Visible = false;
                this.imgDeleteadditionalintinhomeloan80eea.Visible = false;
                this.imgShowadditionalintinhomeloan80eea.ToolTip = string.Empty;
                this.imgShowadditionalintinhomeloan80eea.Attributes.Clear();
                this.imgDeleteadditionalintinhomeloan80eea.ToolTip = string.Empty;
                this.imgDeleteadditionalintinhomeloan80eea.Attributes.Clear();
                this.lnkadditionalintinhomeloan80eea.ToolTip = string.Empty;
                this.lnkadditionalintinhomeloan80eea.Attributes.Clear();
                this.lnkadditionalintinhomeloan80eea.Text = "LB_UploadAttachment";
            }
            else if (lnkincomefromhouseproperty.CssClass == attachmentkey)
            {
                // Worked trace: a key equal to lnkincomefromhouseproperty.CssClass fails the first
                // four comparisons and lands here as the fifth branch. The ten steps below then
                // run, and the method returns without testing any later condition.
                this.lnkincomefromhouseproperty.Visible = true;
                this.imgShowincomefromhouseproperty.Visible = false;
                this.imgDeleteincomefromhouseproperty.Visible = false;
                this.imgShowincomefromhouseproperty.ToolTip = string.Empty;
                this.imgShowincomefromhouseproperty.Attributes.Clear();
                this.imgDeleteincomefromhouseproperty.ToolTip = string.Empty;
                this.imgDeleteincomefromhouseproperty.Attributes.Clear();
                this.lnkincomefromhouseproperty.ToolTip = string.Empty;
                this.lnkincomefromhouseproperty.Attributes.Clear();
                this.lnkincomefromhouseproperty.Text = "LB_UploadAttachment";
            }
            else if (lnkDepositsavingaccount80ttb.CssClass == attachmentkey)
            {
                // Each failed condition only reads a CssClass and writes nothing, so the cost of a
                // lookup grows with the row's position. A key for this sixth row costs six
                // comparisons. A key that matches nothing costs one comparison per row.
                this.lnkDepositsavingaccount80ttb.Visible = true;
                this.imgShowDepositsavingaccount80ttb.Visible = false;
                this.imgDeleteDepositsavingaccount80ttb.Visible = false;
                this.imgShowDepositsavingaccount80ttb.ToolTip = string.Empty;
                this.imgShowDepositsavingaccount80ttb.Attributes.Clear();
                this.imgDeleteDepositsavingaccount80ttb.ToolTip = string.Empty;
                this.imgDeleteDepositsavingaccount80ttb.Attributes.Clear();
                this.lnkDepositsavingaccount80ttb.ToolTip = string.Empty;
                this.lnkDepositsavingaccount80ttb.Attributes.Clear();
                this.lnkDepositsavingaccount80ttb.Text = "LB_UploadAttachment";
            }
            else if (lnkotherincomes.CssClass == attachmentkey)
            {
                // Calling the method twice with the same key does no harm. Nothing here reads the
                // controls' current state, so the second call finds the same link and writes the
                // same values again.
                this.lnkotherincomes.Visible = true;
                this.imgShowotherincomes.Visible = false;
                this.imgDeleteotherincomes.Visible = false;
                this.imgShowotherincomes.ToolTip = string.Empty;
                this.imgShowotherincomes.Attributes.Clear();
                this.imgDeleteotherincomes.ToolTip = string.Empty;
                this.imgDeleteotherincomes.Attributes.Clear();
                this.lnkotherincomes.ToolTip = string.Empty;
                this.lnkotherincomes.Attributes.Clear();
                this.lnkotherincomes.Text = "LB_UploadAttachment";
            }
            else if (lnkincomefrompreviousemployer.CssClass == attachmentkey)
            {
                // Only the three controls of the matched row change. Every other row, including
                // one that still shows an attachment, keeps its link, buttons, tooltips and
                // attributes as they were.
                this.lnkincomefrompreviousemployer.Visible = true;
                this.imgShowincomefrompreviousemployer.Visible = false;
                this.imgDeleteincomefrompreviousemployer.Visible = false;
                this.imgShowincomefrompreviousemployer.ToolTip = string.Empty;
                this.imgShowincomefrompreviousemployer.Attributes.Clear();
                this.imgDeleteincomefrompreviousemployer.ToolTip = string.Empty;
                this.imgDeleteincomefrompreviousemployer.Attributes.Clear();
                this.lnkincomefrompreviousemployer.ToolTip = string.Empty;
                this.lnkincomefrompreviousemployer.Attributes.Clear();
                this.lnkincomefrompreviousemployer.Text = "LB_UploadAttachment";
            }
            else if (lnkincomefrompreviousemployertds.CssClass == attachmentkey)
            {
                // This suffix extends the previous one with tds. The two branches reset separate
                // sets of controls, so resetting one row never alters the other.
                this.lnkincomefrompreviousemployertds.Visible = true;
                this.imgShowincomefrompreviousemployertds.Visible = false;
                this.imgDeleteincomefrompreviousemployertds.Visible = false;
                this.imgShowincomefrompreviousemployertds.ToolTip = string.Empty;
                this.imgShowincomefrompreviousemployertds.Attributes.Clear();
                this.imgDeleteincomefrompreviousemployertds.ToolTip = string.Empty;
                this.imgDeleteincomefrompreviousemployertds.Attributes.Clear();
                this.lnkincomefrompreviousemployertds.ToolTip = string.Empty;
                this.lnkincomefrompreviousemployertds.Attributes.Clear();
                this.lnkincomefrompreviousemployertds.Text = "LB_UploadAttachment";
            }
            else if (lnkpreviousemployer80C.CssClass == attachmentkey)
            {
                // Tenth comparison in the chain. As in every branch, the state set here lives on
                // the server controls and appears in the HTML the page renders after this call.
                this.lnkpreviousemployer80C.Visible = true;
                this.imgShowpreviousemployer80C.Visible = false;
                this.imgDeletepreviousemployer80C.Visible = false;
                this.imgShowpreviousemployer80C.ToolTip = string.Empty;
                this.imgShowpreviousemployer80C.Attributes.Clear();
                this.imgDeletepreviousemployer80C.ToolTip = string.Empty;
                this.imgDeletepreviousemployer80C.Attributes.Clear();
                this.lnkpreviousemployer80C.ToolTip = string.Empty;
                this.lnkpreviousemployer80C.Attributes.Clear();
                this.lnkpreviousemployer80C.Text = "LB_UploadAttachment";
            }
            else if (lnkLTAExemption.CssClass == attachmentkey)
            {
                // Example: for a key equal to lnkLTAExemption.CssClass, the ten earlier
                // comparisons are all false and this eleventh one is true. lnkLTAExemption,
                // imgShowLTAExemption and imgDeleteLTAExemption are then reset.
                this.lnkLTAExemption.Visible = true;
                this.imgShowLTAExemption.Visible = false;
                this.imgDeleteLTAExemption.Visible = false;
                this.imgShowLTAExemption.ToolTip = string.Empty;
                this.imgShowLTAExemption.Attributes.Clear();
                this.imgDeleteLTAExemption.ToolTip = string.Empty;
                this.imgDeleteLTAExemption.Attributes.Clear();
                this.lnkLTAExemption.ToolTip = string.Empty;
                this.lnkLTAExemption.Attributes.Clear();
                this.lnkLTAExemption.Text = "LB_UploadAttachment";
            }
            else if (lnkanyotherexemptallowance1exemption.CssClass == attachmentkey)
            {
                // The method changes only control properties and touches no stored attachment.
                // Calling it resets the display of this row whether or not any attachment record
                // still exists.
                this.lnkanyotherexemptallowance1exemption.Visible = true;
                this.imgShowanyotherexemptallowance1exemption.Visible = false;
                this.imgDeleteanyotherexemptallowance1exemption.Visible = false;
                this.imgShowanyotherexemptallowance1exemption.ToolTip = string.Empty;
                this.imgShowanyotherexemptallowance1exemption.Attributes.Clear();
                this.imgDeleteanyotherexemptallowance1exemption.ToolTip = string.Empty;
                this.imgDeleteanyotherexemptallowance1exemption.Attributes.Clear();
                this.lnkanyotherexemptallowance1exemption.ToolTip = string.Empty;
                this.lnkanyotherexemptallowance1exemption.Attributes.Clear();
                this.lnkanyotherexemptallowance1exemption.Text = "LB_UploadAttachment";
            }
            else if (lnkVoluntaryProvidentFund.CssClass == attachmentkey)
            {
                // Once imgShowVoluntaryProvidentFund and imgDeleteVoluntaryProvidentFund are
                // hidden, no postback can come from them. Controls with Visible false are not
                // rendered, so the browser has nothing to click.
                this.lnkVoluntaryProvidentFund.Visible = true;
                this.imgShowVoluntaryProvidentFund.Visible = false;
                this.imgDeleteVoluntaryProvidentFund.Visible = false;
                this.imgShowVoluntaryProvidentFund.ToolTip = string.Empty;
                this.imgShowVoluntaryProvidentFund.Attributes.Clear();
                this.imgDeleteVoluntaryProvidentFund.ToolTip = string.Empty;
                this.imgDeleteVoluntaryProvidentFund.Attributes.Clear();
                this.lnkVoluntaryProvidentFund.ToolTip = string.Empty;
                this.lnkVoluntaryProvidentFund.Attributes.Clear();
                this.lnkVoluntaryProvidentFund.Text = "LB_UploadAttachment";
            }
            else if (lnk15YearPublicProvidentFund80C.CssClass == attachmentkey)
            {
                // The blank lines after this branch do not break the chain. The next else if still
                // belongs to the same if statement, so the first-match rule carries on across
                // them.
                this.lnk15YearPublicProvidentFund80C.Visible = true;
                this.imgShow15YearPublicProvidentFund80C.Visible = false;
                this.imgDelete15YearPublicProvidentFund80C.Visible = false;
                this.imgShow15YearPublicProvidentFund80C.ToolTip = string.Empty;
                this.imgShow15YearPublicProvidentFund80C.Attributes.Clear();
                this.imgDelete15YearPublicProvidentFund80C.ToolTip = string.Empty;
                this.imgDelete15YearPublicProvidentFund80C.Attributes.Clear();
                this.lnk15YearPublicProvidentFund80C.ToolTip = string.Empty;
                this.lnk15YearPublicProvidentFund80C.Attributes.Clear();
                this.lnk15YearPublicProvidentFund80C.Text = "LB_UploadAttachment";


            }

            else if (lnkLifeInsurancePremium80C.CssClass == attachmentkey)
            {
                // A key matching lnkLifeInsurancePremium80C.CssClass also skips every branch after
                // this one. Rows placed later in the chain are never examined during that call.
                this.lnkLifeInsurancePremium80C.Visible = true;
                this.imgShowLifeInsurancePremium80C.Visible = false;
                this.imgDeleteLifeInsurancePremium80C.Visible = false;
                this.imgShowLifeInsurancePremium80C.ToolTip = string.Empty;
                this.imgShowLifeInsurancePremium80C.Attributes.Clear();
                this.imgDeleteLifeInsurancePremium80C.ToolTip = string.Empty;
                this.imgDeleteLifeInsurancePremium80C.Attributes.Clear();
                this.lnkLifeInsurancePremium80C.ToolTip = string.Empty;
                this.lnkLifeInsurancePremium80C.Attributes.Clear();
                this.lnkLifeInsurancePremium80C.Text = "LB_UploadAttachment";

            }
            else if (lnkNationalSavingsCertificateVIII80C.CssClass == attachmentkey)
            {
                // Setting ToolTip to string.Empty, instead of keeping an old value, means no title
                // attribute is rendered for these controls. An empty ToolTip is not written out.
                this.lnkNationalSavingsCertificateVIII80C.Visible = true;
                this.imgShowNationalSavingsCertificateVIII80C.Visible = false;
                this.imgDeleteNationalSavingsCertificateVIII80C.Visible = false;
                this.imgShowNationalSavingsCertificateVIII80C.ToolTip = string.Empty;
                this.imgShowNationalSavingsCertificateVIII80C.Attributes.Clear();
                this.imgDeleteNationalSavingsCertificateVIII80C.ToolTip = string.Empty;
                this.imgDeleteNationalSavingsCertificateVIII80C.Attributes.Clear();
                this.lnkNationalSavingsCertificateVIII80C.ToolTip = string.Empty;
                this.lnkNationalSavingsCertificateVIII80C.Attributes.Clear();
                this.lnkNationalSavingsCertificateVIII80C.Text = "LB_UploadAttachment";

            }
            else if (lnkinterestonnscVIII.CssClass == attachmentkey)
            {
                // This branch and the one above reset two separate rows whose names both contain
                // VIII. Matching uses the CssClass value, not the name, so they collide only if
                // their CssClass values are equal; in that case this branch is unreachable.
                this.lnkinterestonnscVIII.Visible = true;
                this.imgShowinterestonnscVIII.Visible = false;
                this.imgDeleteinterestonnscVIII.Visible = false;
                this.imgShowinterestonnscVIII.ToolTip = string.Empty;
                this.imgShowinterestonnscVIII.Attributes.Clear();
                this.imgDeleteinterestonnscVIII.ToolTip = string.Empty;
                this.imgDeleteinterestonnscVIII.Attributes.Clear();
                this.lnkinterestonnscVIII.ToolTip = string.Empty;
                this.lnkinterestonnscVIII.Attributes.Clear();
                this.lnkinterestonnscVIII.Text = "LB_UploadAttachment";

            }
            else if (lnkULIPofUnitTrustofIndia80C.CssClass == attachmentkey)
            {
                // Position in the chain matters only for duplicate CssClass values. Moving this
                // branch earlier would change which row a shared key resets. With distinct values,
                // position changes only the number of comparisons made.
                this.lnkULIPofUnitTrustofIndia80C.Visible = true;
                this.imgShowULIPofUnitTrustofIndia80C.Visible = false;
                this.imgDeleteULIPofUnitTrustofIndia80C.Visible = false;
                this.imgShowULIPofUnitTrustofIndia80C.ToolTip = string.Empty;
                this.imgShowULIPofUnitTrustofIndia80C.Attributes.Clear();
                this.imgDeleteULIPofUnitTrustofIndia80C.ToolTip = string.Empty;
                this.imgDeleteULIPofUnitTrustofIndia80C.Attributes.Clear();
                this.lnkULIPofUnitTrustofIndia80C.ToolTip = string.Empty;
                this.lnkULIPofUnitTrustofIndia80C.Attributes.Clear();
                this.lnkULIPofUnitTrustofIndia80C.Text = "LB_UploadAttachment";

            }

            else if (lnkNationalSavingsScheme.CssClass == attachmentkey)
            {
                // Visible is assigned before the tooltips and attributes are cleared. All writes
                // finish within this call, before rendering, so the browser cannot observe the
                // order of statements inside a branch.
                this.lnkNationalSavingsScheme.Visible = true;
                this.imgShowNationalSavingsScheme.Visible = false;
                this.imgDeleteNationalSavingsScheme.Visible = false;
                this.imgShowNationalSavingsScheme.ToolTip = string.Empty;
                this.imgShowNationalSavingsScheme.Attributes.Clear();
                this.imgDeleteNationalSavingsScheme.ToolTip = string.Empty;
                this.imgDeleteNationalSavingsScheme.Attributes.Clear();
                this.lnkNationalSavingsScheme.ToolTip = string.Empty;
                this.lnkNationalSavingsScheme.Attributes.Clear();
                this.lnkNationalSavingsScheme.Text = "LB_UploadAttachment";

            }

            else if (lnkNotifiedunitsofMutualFundorUTI80C.CssClass == attachmentkey)
            {
                // An empty key would already have stopped at the first link in the chain whose
                // CssClass is empty, which may be a row earlier than this one.
                this.lnkNotifiedunitsofMutualFundorUTI80C.Visible = true;
                this.imgShowNotifiedunitsofMutualFundorUTI80C.Visible = false;
                this.imgDeleteNotifiedunitsofMutualFundorUTI80C.Visible = false;
                this.imgShowNotifiedunitsofMutualFundorUTI80C.ToolTip = string.Empty;
                this.imgShowNotifiedunitsofMutualFundorUTI80C.Attributes.Clear();
                this.imgDeleteNotifiedunitsofMutualFundorUTI80C.ToolTip = string.Empty;
                this.imgDeleteNotifiedunitsofMutualFundorUTI80C.Attributes.Clear();
                this.lnkNotifiedunitsofMutualFundorUTI80C.ToolTip = string.Empty;
                this.lnkNotifiedunitsofMutualFundorUTI80C.Attributes.Clear();
                this.lnkNotifiedunitsofMutualFundorUTI80C.Text = "LB_UploadAttachment";

            }

            else if (lnkInvestmentinInfrastructure80C.CssClass == attachmentkey)
            {
                // Attributes.Clear removes every custom attribute on each control, not only ones
                // tied to the attachment. Anything else attached through Attributes must be added
                // again after the reset if it is still needed.
                this.lnkInvestmentinInfrastructure80C.Visible = true;
                this.imgShowInvestmentinInfrastructure80C.Visible = false;
                this.imgDeleteInvestmentinInfrastructure80C.Visible = false;
                this.imgShowInvestmentinInfrastructure80C.ToolTip = string.Empty;
                this.imgShowInvestmentinInfrastructure80C.Attributes.Clear();
                this.imgDeleteInvestmentinInfrastructure80C.ToolTip = string.Empty;
                this.imgDeleteInvestmentinInfrastructure80C.Attributes.Clear();
                this.lnkInvestmentinInfrastructure80C.ToolTip = string.Empty;
                this.lnkInvestmentinInfrastructure80C.Attributes.Clear();
                this.lnkInvestmentinInfrastructure80C.Text = "LB_UploadAttachment";

            }

            else if (lnkPurchaseConstructionofaresidentialproperty80C.CssClass == attachmentkey)
            {
                // With a matching key, the method passes twenty-one failed comparisons before this
                // twenty-second branch runs. None of the skipped branches changes any control.
                this.lnkPurchaseConstructionofaresidentialproperty80C.Visible = true;
                this.imgShowPurchaseConstructionofaresidentialproperty80C.Visible = false;
                this.imgDeletePurchaseConstructionofaresidentialproperty80C.Visible = false;
                this.imgShowPurchaseConstructionofaresidentialproperty80C.ToolTip = string.Empty;
                this.imgShowPurchaseConstructionofaresidentialproperty80C.Attributes.Clear();
                this.imgDeletePurchaseConstructionofaresidentialproperty80C.ToolTip = string.Empty;
                this.imgDeletePurchaseConstructionofaresidentialproperty80C.Attributes.Clear();
                this.lnkPurchaseConstructionofaresidentialproperty80C.ToolTip = string.Empty;
                this.lnkPurchaseConstructionofaresidentialproperty80C.Attributes.Clear();
                this.lnkPurchaseConstructionofaresidentialproperty80C.Text = "LB_UploadAttachment";

            }

            else if (lnkEducationExpensesTutionFees80C.CssClass == attachmentkey)
            {
                // Like every branch, this one performs ten steps: three Visible writes, three
                // ToolTip writes, three Attributes.Clear calls and one Text write. Adding a
                // control to a row means adding its steps to that row's branch.
                this.lnkEducationExpensesTutionFees80C.Visible = true;
                this.imgShowEducationExpensesTutionFees80C.Visible = false;
                this.imgDeleteEducationExpensesTutionFees80C.Visible = false;
                this.imgShowEducationExpensesTutionFees80C.ToolTip = string.Empty;
                this.imgShowEducationExpensesTutionFees80C.Attributes.Clear();
                this.imgDeleteEducationExpensesTutionFees80C.ToolTip = string.Empty;
                this.imgDeleteEducationExpensesTutionFees80C.Attributes.Clear();
                this.lnkEducationExpensesTutionFees80C.ToolTip = string.Empty;
                this.lnkEducationExpensesTutionFees80C.Attributes.Clear();
                this.lnkEducationExpensesTutionFees80C.Text = "LB_UploadAttachment";

            }

            else if (lnkFixedDeposits80C.CssClass == attachmentkey)
            {
                // The controls reset here belong to no other branch, and only one branch body runs
                // per call, so a single call changes at most three controls.
                this.lnkFixedDeposits80C.Visible = true;
                this.imgShowFixedDeposits80C.Visible = false;
                this.imgDeleteFixedDeposits80C.Visible = false;
                this.imgShowFixedDeposits80C.ToolTip = string.Empty;
                this.imgShowFixedDeposits80C.Attributes.Clear();
                this.imgDeleteFixedDeposits80C.ToolTip = string.Empty;
                this.imgDeleteFixedDeposits80C.Attributes.Clear();
                this.lnkFixedDeposits80C.ToolTip = string.Empty;
                this.lnkFixedDeposits80C.Attributes.Clear();
                this.lnkFixedDeposits80C.Text = "LB_UploadAttachment";

            }

            else if (lnksukanyasamriddhiyojana.CssClass == attachmentkey)
            {
                // Whether this branch runs depends on lnksukanyasamriddhiyojana.CssClass alone.
                // Its two image buttons are never compared; they are only reset.
                this.lnksukanyasamriddhiyojana.Visible = true;
                this.imgShowsukanyasamriddhiyojana.Visible = false;
                this.imgDeletesukanyasamriddhiyojana.Visible = false;
                this.imgShowsukanyasamriddhiyojana.ToolTip = string.Empty;
                this.imgShowsukanyasamriddhiyojana.Attributes.Clear();
                this.imgDeletesukanyasamriddhiyojana.ToolTip = string.Empty;
                this.imgDeletesukanyasamriddhiyojana.Attributes.Clear();
                this.lnksukanyasamriddhiyojana.ToolTip = string.Empty;
                this.lnksukanyasamriddhiyojana.Attributes.Clear();
                this.lnksukanyasamriddhiyojana.Text = "LB_UploadAttachment";
            }
            else if (lnkuserdefinedsaving180c.CssClass == attachmentkey)
            {
                // The next five branches cover rows whose suffixes differ only in the digit after
                // userdefinedsaving. Each digit names its own set of three controls, and this
                // first one is tested before the other four.
                this.lnkuserdefinedsaving180c.Visible = true;
                this.imgShowuserdefinedsaving180c.Visible = false;
                this.imgDeleteuserdefinedsaving180c.Visible = false;
                this.imgShowuserdefinedsaving180c.ToolTip = string.Empty;
                this.imgShowuserdefinedsaving180c.Attributes.Clear();
                this.imgDeleteuserdefinedsaving180c.ToolTip = string.Empty;
                this.imgDeleteuserdefinedsaving180c.Attributes.Clear();
                this.lnkuserdefinedsaving180c.ToolTip = string.Empty;
                this.lnkuserdefinedsaving180c.Attributes.Clear();
                this.lnkuserdefinedsaving180c.Text = "LB_UploadAttachment";

            }

            else if (lnkuserdefinedsaving280c.CssClass == attachmentkey)
            {
                // The second numbered row is reached only after the first row's CssClass failed to
                // match. The branch is otherwise the same and writes the same literal text.
                this.lnkuserdefinedsaving280c.Visible = true;
                this.imgShowuserdefinedsaving280c.Visible = false;
                this.imgDeleteuserdefinedsaving280c.Visible = false;
                this.imgShowuserdefinedsaving280c.ToolTip = string.Empty;
                this.imgShowuserdefinedsaving280c.Attributes.Clear();
                this.imgDeleteuserdefinedsaving280c.ToolTip = string.Empty;
                this.imgDeleteuserdefinedsaving280c.Attributes.Clear();
                this.lnkuserdefinedsaving280c.ToolTip = string.Empty;
                this.lnkuserdefinedsaving280c.Attributes.Clear();
                this.lnkuserdefinedsaving280c.Text = "LB_UploadAttachment";

            }

            else if (lnkuserdefinedsaving380c.CssClass == attachmentkey)
            {
                // Third numbered row: a key matching lnkuserdefinedsaving380c.CssClass resets
                // imgShowuserdefinedsaving380c and imgDeleteuserdefinedsaving380c along with the
                // link. The other numbered rows are left untouched.
                this.lnkuserdefinedsaving380c.Visible = true;
                this.imgShowuserdefinedsaving380c.Visible = false;
                this.imgDeleteuserdefinedsaving380c.Visible = false;
                this.imgShowuserdefinedsaving380c.ToolTip = string.Empty;
                this.imgShowuserdefinedsaving380c.Attributes.Clear();
                this.imgDeleteuserdefinedsaving380c.ToolTip = string.Empty;
                this.imgDeleteuserdefinedsaving380c.Attributes.Clear();
                this.lnkuserdefinedsaving380c.ToolTip = string.Empty;
                this.lnkuserdefinedsaving380c.Attributes.Clear();
                this.lnkuserdefinedsaving380c.Text = "LB_UploadAttachment";

            }

            else if (lnkuserdefinedsaving480c.CssClass == attachmentkey)
            {
                // Fourth numbered row. Its controls enter this call in whatever state an earlier
                // action left them and leave it in the fixed upload state set below.
                this.lnkuserdefinedsaving480c.Visible = true;
                this.imgShowuserdefinedsaving480c.Visible = false;
                this.imgDeleteuserdefinedsaving480c.Visible = false;
                this.imgShowuserdefinedsaving480c.ToolTip = string.Empty;
                this.imgShowuserdefinedsaving480c.Attributes.Clear();
                this.imgDeleteuserdefinedsaving480c.ToolTip = string.Empty;
                this.imgDeleteuserdefinedsaving480c.Attributes.Clear();
                this.lnkuserdefinedsaving480c.ToolTip = string.Empty;
                this.lnkuserdefinedsaving480c.Attributes.Clear();
                this.lnkuserdefinedsaving480c.Text = "LB_UploadAttachment";

            }
            else if (lnkuserdefinedsaving580c.CssClass == attachmentkey)
            {
                // Last of the numbered rows. After this the chain goes on with rows whose suffixes
                // end in other letters, under the same first-match rule.
                this.lnkuserdefinedsaving580c.Visible = true;
                this.imgShowuserdefinedsaving580c.Visible = false;
                this.imgDeleteuserdefinedsaving580c.Visible = false;
                this.imgShowuserdefinedsaving580c.ToolTip = string.Empty;
                this.imgShowuserdefinedsaving580c.Attributes.Clear();
                this.imgDeleteuserdefinedsaving580c.ToolTip = string.Empty;
                this.imgDeleteuserdefinedsaving580c.Attributes.Clear();
                this.lnkuserdefinedsaving580c.ToolTip = string.Empty;
                this.lnkuserdefinedsaving580c.Attributes.Clear();
                this.lnkuserdefinedsaving580c.Text = "LB_UploadAttachment";

            }

            else if (lnkEquitySavingScheme80CCG.CssClass == attachmentkey)
            {
                // Matching is exact. A key with extra whitespace or different letter case does not
                // equal this CssClass, so the call falls through to later branches or ends with no
                // change.
                this.lnkEquitySavingScheme80CCG.Visible = true;
                this.imgShowEquitySavingScheme80CCG.Visible = false;
                this.imgDeleteEquitySavingScheme80CCG.Visible = false;
                this.imgShowEquitySavingScheme80CCG.ToolTip = string.Empty;
                this.imgShowEquitySavingScheme80CCG.Attributes.Clear();
                this.imgDeleteEquitySavingScheme80CCG.ToolTip = string.Empty;
                this.imgDeleteEquitySavingScheme80CCG.Attributes.Clear();
                this.lnkEquitySavingScheme80CCG.ToolTip = string.Empty;
                this.lnkEquitySavingScheme80CCG.Attributes.Clear();
                this.lnkEquitySavingScheme80CCG.Text = "LB_UploadAttachment";

            }
            else if (lnkpensionfund80CCC.CssClass == attachmentkey)
            {
                // This branch and the next use links whose suffixes share the pensionfund prefix.
                // The prefix plays no part in matching; only each link's full CssClass value
                // counts.
                this.lnkpensionfund80CCC.Visible = true;
                this.imgShowpensionfund80CCC.Visible = false;
                this.imgDeletepensionfund80CCC.Visible = false;
                this.imgShowpensionfund80CCC.ToolTip = string.Empty;
                this.imgShowpensionfund80CCC.Attributes.Clear();
                this.imgDeletepensionfund80CCC.ToolTip = string.Empty;
                this.imgDeletepensionfund80CCC.Attributes.Clear();
                this.lnkpensionfund80CCC.ToolTip = string.Empty;
                this.lnkpensionfund80CCC.Attributes.Clear();
                this.lnkpensionfund80CCC.Text = "LB_UploadAttachment";

            }

            else if (lnkpensionfund80CCD1B.CssClass == attachmentkey)
            {
                // The link is made visible before its attributes are cleared. Visible is a
                // separate property, so clearing Attributes afterwards cannot hide the link again.
                this.lnkpensionfund80CCD1B.Visible = true;
                this.imgShowpensionfund80CCD1B.Visible = false;
                this.imgDeletepensionfund80CCD1B.Visible = false;
                this.imgShowpensionfund80CCD1B.ToolTip = string.Empty;
                this.imgShowpensionfund80CCD1B.Attributes.Clear();
                this.imgDeletepensionfund80CCD1B.ToolTip = string.Empty;
                this.imgDeletepensionfund80CCD1B.Attributes.Clear();
                this.lnkpensionfund80CCD1B.ToolTip = string.Empty;
                this.lnkpensionfund80CCD1B.Attributes.Clear();
                this.lnkpensionfund80CCD1B.Text = "LB_UploadAttachment";

            }

            else if (lnkmediclaim80Dpreventivepackage.CssClass == attachmentkey)
            {
                // Four branches in a row handle rows whose names begin with lnkmediclaim80D. Each
                // resets its own three controls, so resetting one of these rows leaves the other
                // three as they were.
                this.lnkmediclaim80Dpreventivepackage.Visible = true;
                this.imgShowmediclaim80Dpreventivepackage.Visible = false;
                this.imgDeletemediclaim80Dpreventivepackage.Visible = false;
                this.imgShowmediclaim80Dpreventivepackage.ToolTip = string.Empty;
                this.imgShowmediclaim80Dpreventivepackage.Attributes.Clear();
                this.imgDeletemediclaim80Dpreventivepackage.ToolTip = string.Empty;
                this.imgDeletemediclaim80Dpreventivepackage.Attributes.Clear();
                this.lnkmediclaim80Dpreventivepackage.ToolTip = string.Empty;
                this.lnkmediclaim80Dpreventivepackage.Attributes.Clear();
                this.lnkmediclaim80Dpreventivepackage.Text = "LB_UploadAttachment";

            }
            else if (lnkmediclaim80Down.CssClass == attachmentkey)
            {
                // Second of the mediclaim rows, reached only when the key differs from
                // lnkmediclaim80Dpreventivepackage.CssClass.
                this.lnkmediclaim80Down.Visible = true;
                this.imgShowmediclaim80Down.Visible = false;
                this.imgDeletemediclaim80Down.Visible = false;
                this.imgShowmediclaim80Down.ToolTip = string.Empty;
                this.imgShowmediclaim80Down.Attributes.Clear();
                this.imgDeletemediclaim80Down.ToolTip = string.Empty;
                this.imgDeletemediclaim80Down.Attributes.Clear();
                this.lnkmediclaim80Down.ToolTip = string.Empty;
                this.lnkmediclaim80Down.Attributes.Clear();
                this.lnkmediclaim80Down.Text = "LB_UploadAttachment";

            }

            else if (lnkmediclaim80Dothers.CssClass == attachmentkey)
            {
                // Third mediclaim row. The same ten steps run, ending with the link text set to
                // the literal shared by all branches.
                this.lnkmediclaim80Dothers.Visible = true;
                this.imgShowmediclaim80Dothers.Visible = false;
                this.imgDeletemediclaim80Dothers.Visible = false;
                this.imgShowmediclaim80Dothers.ToolTip = string.Empty;
                this.imgShowmediclaim80Dothers.Attributes.Clear();
                this.imgDeletemediclaim80Dothers.ToolTip = string.Empty;
                this.imgDeletemediclaim80Dothers.Attributes.Clear();
                this.lnkmediclaim80Dothers.ToolTip = string.Empty;
                this.lnkmediclaim80Dothers.Attributes.Clear();
                this.lnkmediclaim80Dothers.Text = "LB_UploadAttachment";

            }

            else if (lnkmediclaim80Dseniorcitizen.CssClass == attachmentkey)
            {
                // Last mediclaim row in the chain. A key for it costs thirty-seven comparisons,
                // one for each branch up to and including this one.
                this.lnkmediclaim80Dseniorcitizen.Visible = true;
                this.imgShowmediclaim80Dseniorcitizen.Visible = false;
                this.imgDeletemediclaim80Dseniorcitizen.Visible = false;
                this.imgShowmediclaim80Dseniorcitizen.ToolTip = string.Empty;
                this.imgShowmediclaim80Dseniorcitizen.Attributes.Clear();
                this.imgDeletemediclaim80Dseniorcitizen.ToolTip = string.Empty;
                this.imgDeletemediclaim80Dseniorcitizen.Attributes.Clear();
                this.lnkmediclaim80Dseniorcitizen.ToolTip = string.Empty;
                this.lnkmediclaim80Dseniorcitizen.Attributes.Clear();
                this.lnkmediclaim80Dseniorcitizen.Text = "LB_UploadAttachment";

            }
            else if (lnkamountpaid80DD.CssClass == attachmentkey)
            {
                // The next two rows differ only by a trailing B in their suffix. They stay
                // separate because their links are different objects, each with its own CssClass.
                this.lnkamountpaid80DD.Visible = true;
                this.imgShowamountpaid80DD.Visible = false;
                this.imgDeleteamountpaid80DD.Visible = false;
                this.imgShowamountpaid80DD.ToolTip = string.Empty;
                this.imgShowamountpaid80DD.Attributes.Clear();
                this.imgDeleteamountpaid80DD.ToolTip = string.Empty;
                this.imgDeleteamountpaid80DD.Attributes.Clear();
                this.lnkamountpaid80DD.ToolTip = string.Empty;
                this.lnkamountpaid80DD.Attributes.Clear();
                this.lnkamountpaid80DD.Text = "LB_UploadAttachment";

            }

            else if (lnkamountpaid80DDB.CssClass == attachmentkey)
            {
                // Reached only when the key failed to match lnkamountpaid80DD.CssClass. This B row
                // is then reset in the same way as the row before it.
                this.lnkamountpaid80DDB.Visible = true;
                this.imgShowamountpaid80DDB.Visible = false;
                this.imgDeleteamountpaid80DDB.Visible = false;
                this.imgShowamountpaid80DDB.ToolTip = string.Empty;
                this.imgShowamountpaid80DDB.Attributes.Clear();
                this.imgDeleteamountpaid80DDB.ToolTip = string.Empty;
                this.imgDeleteamountpaid80DDB.Attributes.Clear();
                this.lnkamountpaid80DDB.ToolTip = string.Empty;
                this.lnkamountpaid80DDB.Attributes.Clear();
                this.lnkamountpaid80DDB.Text = "LB_UploadAttachment";

            }

            else if (lnkrepaymentofinterestonloantakenforhighereducation80E.CssClass == attachmentkey)
            {
                // The long suffix does not change the logic. The branch still compares one
                // CssClass and resets one link and two image buttons.
                this.lnkrepaymentofinterestonloantakenforhighereducation80E.Visible = true;
                this.imgShowrepaymentofinterestonloantakenforhighereducation80E.Visible = false;
                this.imgDeleterepaymentofinterestonloantakenforhighereducation80E.Visible = false;
                this.imgShowrepaymentofinterestonloantakenforhighereducation80E.ToolTip = string.Empty;
                this.imgShowrepaymentofinterestonloantakenforhighereducation80E.Attributes.Clear();
                this.imgDeleterepaymentofinterestonloantakenforhighereducation80E.ToolTip = string.Empty;
                this.imgDeleterepaymentofinterestonloantakenforhighereducation80E.Attributes.Clear();
                this.lnkrepaymentofinterestonloantakenforhighereducation80E.ToolTip = string.Empty;
                this.lnkrepaymentofinterestonloantakenforhighereducation80E.Attributes.Clear();
                this.lnkrepaymentofinterestonloantakenforhighereducation80E.Text = "LB_UploadAttachment";

            }

            else if (lnkAnycontributioneligiblefor100deduction80G.CssClass == attachmentkey)
            {
                // Resetting this row clears the tooltip on
                // imgShowAnycontributioneligiblefor100deduction80G. If that button is shown again
                // later, it carries no tooltip until a new one is assigned.
                this.lnkAnycontributioneligiblefor100deduction80G.Visible = true;
                this.imgShowAnycontributioneligiblefor100deduction80G.Visible = false;
                this.imgDeleteAnycontributioneligiblefor100deduction80G.Visible = false;
                this.imgShowAnycontributioneligiblefor100deduction80G.ToolTip = string.Empty;
                this.imgShowAnycontributioneligiblefor100deduction80G.Attributes.Clear();
                this.imgDeleteAnycontributioneligiblefor100deduction80G.ToolTip = string.Empty;
                this.imgDeleteAnycontributioneligiblefor100deduction80G.Attributes.Clear();
                this.lnkAnycontributioneligiblefor100deduction80G.ToolTip = string.Empty;
                this.lnkAnycontributioneligiblefor100deduction80G.Attributes.Clear();
                this.lnkAnycontributioneligiblefor100deduction80G.Text = "LB_UploadAttachment";

            }

            else if (lnkAnycontributioneligiblefor50deduction80G.CssClass == attachmentkey)
            {
                // If both this row and the one above show attachments, one call resets only the
                // row whose link CssClass equals the key. Resetting both rows takes two calls with
                // two keys.
                this.lnkAnycontributioneligiblefor50deduction80G.Visible = true;
                this.imgShowAnycontributioneligiblefor50deduction80G.Visible = false;
                this.imgDeleteAnycontributioneligiblefor50deduction80G.Visible = false;
                this.imgShowAnycontributioneligiblefor50deduction80G.ToolTip = string.Empty;
                this.imgShowAnycontributioneligiblefor50deduction80G.Attributes.Clear();
                this.imgDeleteAnycontributioneligiblefor50deduction80G.ToolTip = string.Empty;
                this.imgDeleteAnycontributioneligiblefor50deduction80G.Attributes.Clear();
                this.lnkAnycontributioneligiblefor50deduction80G.ToolTip = string.Empty;
                this.lnkAnycontributioneligiblefor50deduction80G.Attributes.Clear();
                this.lnkAnycontributioneligiblefor50deduction80G.Text = "LB_UploadAttachment";

            }
            else if (lnkdeduction80GG.CssClass == attachmentkey)
            {
                // Second to last row. A key reaches this body only after forty-two failed
                // comparisons, and even then only this one branch body runs for the call.
                this.lnkdeduction80GG.Visible = true;
                this.imgShowdeduction80GG.Visible = false;
                this.imgDeletededuction80GG.Visible = false;
                this.imgShowdeduction80GG.ToolTip = string.Empty;
                this.imgShowdeduction80GG.Attributes.Clear();
                this.imgDeletededuction80GG.ToolTip = string.Empty;
                this.imgDeletededuction80GG.Attributes.Clear();
                this.lnkdeduction80GG.ToolTip = string.Empty;
                this.lnkdeduction80GG.Attributes.Clear();
                this.lnkdeduction80GG.Text = "LB_UploadAttachment";

            }			
            else if (lnkHouseRentPaid.CssClass == attachmentkey)
            {
                // Final branch of the chain. A key that does not match lnkHouseRentPaid.CssClass
                // here has failed every comparison. The method then returns with every control on
                // the page exactly as it was before the call.
                this.lnkHouseRentPaid.Visible = true;
                this.imgShowHouseRentPaid.Visible = false;
                this.imgDeleteHouseRentPaid.Visible = false;
                this.imgShowHouseRentPaid.ToolTip = string.Empty;
                this.imgShowHouseRentPaid.Attributes.Clear();
                this.imgDeleteHouseRentPaid.ToolTip = string.Empty;
                this.imgDeleteHouseRentPaid.Attributes.Clear();
                this.lnkHouseRentPaid.ToolTip = string.Empty;
                this.lnkHouseRentPaid.Attributes.Clear();
                this.lnkHouseRentPaid.Text = "LB_UploadAttachment";

            }

        }
    }
}
