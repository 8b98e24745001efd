/*
 * Fills the attachment controls of a declaration form from a table of saved attachment rows. Each
 * attachment slot is a trio of controls, lnkX, imgShowX and imgDeleteX, and the link's CssClass is
 * the key that ties a row's INCOME_TYPE_CODE to its trio. ShowAttachmentDetails walks the rows and
 * finds the first link whose CssClass matches the row's code. It then reads PageType and the EDIT
 * view-state entry to decide between revealing both icons with full details or revealing only the
 * show icon. It returns nothing and never hides a control, so slots without a matching row keep
 * whatever state they had before the call.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace EasyPay.View
{
    public partial class WF_TDSDeclaration_11_Add : BasePage, IView
    {
        /// <summary>
        /// Expects a DataTable whose rows carry the columns INCOME_TYPE_CODE, REMARKS, CHALLENAMT
        /// and ATTDET_ID. Reading a column the table lacks makes the DataRow indexer throw, and a
        /// null table fails on the Rows access before any control is touched. An empty table leaves
        /// every control exactly as it was. Rows are applied in table order, so when two rows share
        /// a code, the later row's REMARKS and CHALLENAMT are the Text and ToolTip values left on
        /// that slot.
        /// </summary>
        private void ShowAttachmentDetails(DataTable dtAttachments)
        {
            // The counter i is used only to fetch the row and is never written to a control, so
            // the value later stored as GRID_ROW_INDEX is the row's ATTDET_ID, not this loop
            // position.
            for (int i = 0; i < dtAttachments.Rows.Count; i++)
            {
                // The else-if chain compares the row's INCOME_TYPE_CODE, converted to a string,
                // with each link's CssClass using ordinal, case-sensitive string equality. The
                // first link that matches claims the row and the rest of the chain is skipped. A
                // code that matches no link leaves every control unchanged. With 44 slots in the
                // chain, a row for the last slot is compared against 43 other CssClass values
                // first.
                if (lnkinterestpaidonhousepropertyloanself.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A slot is filled in editable form when PageType equals the first literal, or
                    // when the EDIT view-state entry, converted to a string, equals its own
                    // literal; either one alone is enough. A missing EDIT entry does not equal the
                    // literal, which leaves the decision to PageType. Because this test runs
                    // before the show-only test, a matching EDIT entry wins even when PageType
                    // holds the show-only literal.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        // Reveals both icons for this slot at once. Nothing in this method sets
                        // Visible back to false, so an icon revealed by an earlier row or an
                        // earlier call stays revealed.
                        imgShowinterestpaidonhousepropertyloanself.Visible = true;
                        imgDeleteinterestpaidonhousepropertyloanself.Visible = true;
                        // The link's caption becomes REMARKS and its tooltip becomes CHALLENAMT,
                        // while both icons get REMARKS as their tooltip. Example: REMARKS
                        // "Receipt", CHALLENAMT "1500" and ATTDET_ID 42 give link text "Receipt",
                        // link tooltip "1500", icon tooltips "Receipt", and GRID_ROW_INDEX "42" on
                        // all three controls.
                        lnkinterestpaidonhousepropertyloanself.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkinterestpaidonhousepropertyloanself.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        // The same ATTDET_ID string goes onto the link and both icons under the
                        // key GRID_ROW_INDEX, so whichever of the three controls is inspected
                        // later carries the same row id as an HTML attribute.
                        lnkinterestpaidonhousepropertyloanself.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestpaidonhousepropertyloanself.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowinterestpaidonhousepropertyloanself.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteinterestpaidonhousepropertyloanself.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteinterestpaidonhousepropertyloanself.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only branch, reached only when the editable test above failed and
                        // PageType equals the show-only literal. Only the show icon is touched
                        // here: it gets the id attribute and the REMARKS tooltip and is made
                        // visible. The delete icon stays as it was, and so do the link's text and
                        // tooltip. If neither mode test passes, the matched row changes nothing at
                        // all.
                        imgShowinterestpaidonhousepropertyloanself.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestpaidonhousepropertyloanself.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowinterestpaidonhousepropertyloanself.Visible = true;
                    }
                }
                else if (lnkinterestpaidonhousepropertyloanletout.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the same two-way mode test as the first slot. It is reached only for
                    // a row whose code failed the comparison with
                    // lnkinterestpaidonhousepropertyloanself.CssClass and then matched this link's
                    // CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        // In editable mode the show and delete icons are revealed together. The
                        // statements that follow set independent properties, so their order within
                        // the block has no effect on the result.
                        imgShowinterestpaidonhousepropertyloanletout.Visible = true;
                        imgDeleteinterestpaidonhousepropertyloanletout.Visible = true;
                        // The caption takes REMARKS and the tooltip takes CHALLENAMT.
                        // Convert.ToString formats a non-string CHALLENAMT with the current
                        // culture, so a decimal 1500.5 can appear as "1500.5" or "1500,5"
                        // depending on the server's culture setting.
                        lnkinterestpaidonhousepropertyloanletout.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkinterestpaidonhousepropertyloanletout.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkinterestpaidonhousepropertyloanletout.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestpaidonhousepropertyloanletout.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestpaidonhousepropertyloanletout.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteinterestpaidonhousepropertyloanletout.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteinterestpaidonhousepropertyloanletout.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the attribute is set before the tooltip and
                        // visibility. Order does not matter here; what matters is that only the
                        // show icon is changed, never the delete icon or the link.
                        imgShowinterestpaidonhousepropertyloanletout.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestpaidonhousepropertyloanletout.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowinterestpaidonhousepropertyloanletout.Visible = true;
                    }
                }
                else if (lnkadditionalintinhomeloan80ee.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // Each row walks the chain from the top on its own. The order of rows in the
                    // table therefore never changes which slot a row lands in; it only decides
                    // which row's values remain when two rows carry the same code.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowadditionalintinhomeloan80ee.Visible = true;
                        imgDeleteadditionalintinhomeloan80ee.Visible = true;
                        // Example for this slot: a row with REMARKS "Statement", CHALLENAMT "2500"
                        // and ATTDET_ID 7 leaves lnkadditionalintinhomeloan80ee reading
                        // "Statement" with tooltip "2500". Both of this slot's icons then carry
                        // GRID_ROW_INDEX "7" and the tooltip "Statement".
                        lnkadditionalintinhomeloan80ee.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkadditionalintinhomeloan80ee.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkadditionalintinhomeloan80ee.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowadditionalintinhomeloan80ee.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowadditionalintinhomeloan80ee.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteadditionalintinhomeloan80ee.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteadditionalintinhomeloan80ee.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling for this slot sets the same three things as every
                        // other show-only block: the id attribute, the REMARKS tooltip and
                        // visibility, all on the show icon alone.
                        imgShowadditionalintinhomeloan80ee.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowadditionalintinhomeloan80ee.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowadditionalintinhomeloan80ee.Visible = true;
                    }
                }
                else if (lnkadditionalintinhomeloan80eea.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot's link is a separate control from lnkadditionalintinhomeloan80ee,
                    // so the two slots are distinguished only by their CssClass values. A row
                    // matching the earlier link's class never reaches this test.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowadditionalintinhomeloan80eea.Visible = true;
                        imgDeleteadditionalintinhomeloan80eea.Visible = true;
                        // Writing Text replaces whatever caption the link had before this call. A
                        // DBNull REMARKS converts through Convert.ToString without throwing, so a
                        // row with no remarks still fills the slot instead of failing.
                        lnkadditionalintinhomeloan80eea.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkadditionalintinhomeloan80eea.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkadditionalintinhomeloan80eea.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        // Here the icon tooltips are set before their attributes, the reverse of
                        // some other slots. Both are independent properties, so the rendered
                        // result is the same either way.
                        imgShowadditionalintinhomeloan80eea.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowadditionalintinhomeloan80eea.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteadditionalintinhomeloan80eea.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteadditionalintinhomeloan80eea.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Only the show icon becomes visible in show-only mode. Any earlier state
                        // of the delete icon, such as a visible delete icon from a previous
                        // editable pass, is left untouched by this branch.
                        imgShowadditionalintinhomeloan80eea.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowadditionalintinhomeloan80eea.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowadditionalintinhomeloan80eea.Visible = true;
                    }
                }
                else if (lnkincomefromhouseproperty.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the fifth link in the chain, so a matching row has already failed
                    // four CssClass comparisons before this one succeeds.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowincomefromhouseproperty.Visible = true;
                        imgDeleteincomefromhouseproperty.Visible = true;
                        // The link caption shows REMARKS and the tooltip shows CHALLENAMT. With
                        // REMARKS "Lease" and CHALLENAMT "9000", hovering the link shows "9000"
                        // while hovering either icon shows "Lease".
                        lnkincomefromhouseproperty.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkincomefromhouseproperty.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkincomefromhouseproperty.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefromhouseproperty.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefromhouseproperty.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteincomefromhouseproperty.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteincomefromhouseproperty.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id and REMARKS tooltip are placed on the show icon before
                        // it is made visible. Because the link's Text is not set in this branch,
                        // it keeps whatever caption it already had.
                        imgShowincomefromhouseproperty.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefromhouseproperty.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefromhouseproperty.Visible = true;
                    }
                }
                else if (lnkDepositsavingaccount80ttb.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // The mode test is evaluated again for every matching row rather than once per
                    // call. PageType and the EDIT entry are not changed inside the loop, so every
                    // row in one call takes the same mode.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowDepositsavingaccount80ttb.Visible = true;
                        imgDeleteDepositsavingaccount80ttb.Visible = true;
                        // Text, ToolTip and the attribute all come from the same row i. Values
                        // from different rows are never mixed on one slot within a single
                        // iteration.
                        lnkDepositsavingaccount80ttb.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkDepositsavingaccount80ttb.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkDepositsavingaccount80ttb.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowDepositsavingaccount80ttb.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowDepositsavingaccount80ttb.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteDepositsavingaccount80ttb.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteDepositsavingaccount80ttb.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the delete icon for this slot receives neither an id
                        // nor a tooltip. Only imgShowDepositsavingaccount80ttb is configured and
                        // revealed.
                        imgShowDepositsavingaccount80ttb.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowDepositsavingaccount80ttb.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowDepositsavingaccount80ttb.Visible = true;
                    }
                }
                else if (lnkotherincomes.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the seventh comparison in the chain. A row reaching it has not
                    // matched any of the six links tested earlier.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowotherincomes.Visible = true;
                        imgDeleteotherincomes.Visible = true;
                        // Editable example: a row with ATTDET_ID 105 and REMARKS "Interest" sets
                        // lnkotherincomes.Text to "Interest". It also writes GRID_ROW_INDEX "105"
                        // onto the link and onto both of this slot's icons.
                        lnkotherincomes.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkotherincomes.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkotherincomes.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowotherincomes.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowotherincomes.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteotherincomes.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteotherincomes.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling reveals imgShowotherincomes with the same id and
                        // tooltip it would get in editable mode. The delete icon and the link
                        // caption are not touched.
                        imgShowotherincomes.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowotherincomes.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowotherincomes.Visible = true;
                    }
                }
                else if (lnkincomefrompreviousemployer.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This branch and the following one test two distinct links,
                    // lnkincomefrompreviousemployer and lnkincomefrompreviousemployertds. A row
                    // matches whichever link's CssClass equals its code first in chain order.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowincomefrompreviousemployer.Visible = true;
                        imgDeleteincomefrompreviousemployer.Visible = true;
                        // The caption and tooltip are overwritten on each matching row. If two
                        // rows share this slot's code, the second row's REMARKS and CHALLENAMT are
                        // what remain visible.
                        lnkincomefrompreviousemployer.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkincomefrompreviousemployer.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkincomefrompreviousemployer.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefrompreviousemployer.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefrompreviousemployer.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteincomefrompreviousemployer.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteincomefrompreviousemployer.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only mode sets the tooltip and id on the show icon and makes it
                        // visible. The delete icon is not made visible by this branch.
                        imgShowincomefrompreviousemployer.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefrompreviousemployer.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefrompreviousemployer.Visible = true;
                    }
                }
                else if (lnkincomefrompreviousemployertds.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot is the ninth in the chain and uses the same editable-or-show-only
                    // split as every other slot.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowincomefrompreviousemployertds.Visible = true;
                        imgDeleteincomefrompreviousemployertds.Visible = true;
                        // With REMARKS "Form" and CHALLENAMT "3200.00", the link reads "Form" and
                        // its tooltip reads "3200.00" when CHALLENAMT is already stored as a
                        // string. If it is stored as a number, the tooltip follows the current
                        // culture's number formatting instead.
                        lnkincomefrompreviousemployertds.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkincomefrompreviousemployertds.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkincomefrompreviousemployertds.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefrompreviousemployertds.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefrompreviousemployertds.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteincomefrompreviousemployertds.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteincomefrompreviousemployertds.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In this show-only path the id attribute on the show icon is the only
                        // link to the underlying attachment row, because the link itself gets no
                        // attribute here.
                        imgShowincomefrompreviousemployertds.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowincomefrompreviousemployertds.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowincomefrompreviousemployertds.Visible = true;
                    }
                }
                else if (lnkpreviousemployer80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This comparison is reached only after ten earlier CssClass comparisons have
                    // failed for the row.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowpreviousemployer80C.Visible = true;
                        imgDeletepreviousemployer80C.Visible = true;
                        // The link's Text is assigned from REMARKS, which replaces any caption
                        // markup had given it before this method ran.
                        lnkpreviousemployer80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkpreviousemployer80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkpreviousemployer80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpreviousemployer80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpreviousemployer80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletepreviousemployer80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletepreviousemployer80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: one icon is configured and shown, and the rest of the slot
                        // keeps its prior state.
                        imgShowpreviousemployer80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpreviousemployer80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpreviousemployer80C.Visible = true;
                    }
                }
                else if (lnkLTAExemption.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot follows the same rules as the others. The CssClass of
                    // lnkLTAExemption is the only thing that routes a row here.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowLTAExemption.Visible = true;
                        imgDeleteLTAExemption.Visible = true;
                        // Editable example: ATTDET_ID 3, REMARKS "Ticket" and CHALLENAMT "18000"
                        // give link text "Ticket", link tooltip "18000", icon tooltips "Ticket"
                        // and GRID_ROW_INDEX "3" on all three controls.
                        lnkLTAExemption.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkLTAExemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkLTAExemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowLTAExemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowLTAExemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteLTAExemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteLTAExemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode only imgShowLTAExemption changes. Its Visible is set
                        // to true, and it is never set to false anywhere in this method.
                        imgShowLTAExemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowLTAExemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowLTAExemption.Visible = true;
                    }
                }
                else if (lnkanyotherexemptallowance1exemption.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the twelfth link tested. The first earlier link sharing the row's
                    // code would take the row before it could reach this test.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowanyotherexemptallowance1exemption.Visible = true;
                        imgDeleteanyotherexemptallowance1exemption.Visible = true;
                        // The caption and tooltip values come straight from the row, converted by
                        // Convert.ToString. No trimming or length limit is applied before they
                        // reach the page.
                        lnkanyotherexemptallowance1exemption.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkanyotherexemptallowance1exemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkanyotherexemptallowance1exemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowanyotherexemptallowance1exemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowanyotherexemptallowance1exemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteanyotherexemptallowance1exemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteanyotherexemptallowance1exemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the delete icon for this slot stays in whatever
                        // visibility it already had, and only the show icon is revealed.
                        imgShowanyotherexemptallowance1exemption.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowanyotherexemptallowance1exemption.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowanyotherexemptallowance1exemption.Visible = true;
                    }
                }
                else if (lnkVoluntaryProvidentFund.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // The mode test is the same two-condition OR used everywhere in this method.
                    // If the EDIT entry matches its literal, the slot is treated as editable
                    // whatever PageType holds.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowVoluntaryProvidentFund.Visible = true;
                        imgDeleteVoluntaryProvidentFund.Visible = true;
                        // Editable mode fills the caption, the tooltip and the id on all three
                        // controls from the same row, so they always describe one attachment.
                        lnkVoluntaryProvidentFund.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkVoluntaryProvidentFund.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkVoluntaryProvidentFund.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowVoluntaryProvidentFund.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowVoluntaryProvidentFund.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteVoluntaryProvidentFund.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteVoluntaryProvidentFund.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id attribute and tooltip are written first, then the icon
                        // is revealed. Nothing is written to lnkVoluntaryProvidentFund in this
                        // branch.
                        imgShowVoluntaryProvidentFund.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowVoluntaryProvidentFund.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowVoluntaryProvidentFund.Visible = true;
                    }
                }
                else if (lnk15YearPublicProvidentFund80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the fourteenth comparison in the chain, testing
                    // lnk15YearPublicProvidentFund80C's CssClass against the row's code.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShow15YearPublicProvidentFund80C.Visible = true;
                        imgDelete15YearPublicProvidentFund80C.Visible = true;
                        // Example: REMARKS "Passbook", CHALLENAMT "50000" and ATTDET_ID 88 give
                        // the link the caption "Passbook" and the tooltip "50000". Both icons get
                        // the tooltip "Passbook" and GRID_ROW_INDEX "88".
                        lnk15YearPublicProvidentFund80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnk15YearPublicProvidentFund80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnk15YearPublicProvidentFund80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShow15YearPublicProvidentFund80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShow15YearPublicProvidentFund80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDelete15YearPublicProvidentFund80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDelete15YearPublicProvidentFund80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only mode exposes just the show icon, carrying the same id and
                        // REMARKS tooltip it would get in editable mode.
                        imgShow15YearPublicProvidentFund80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShow15YearPublicProvidentFund80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShow15YearPublicProvidentFund80C.Visible = true;
                    }
                }
                else if (lnkLifeInsurancePremium80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row routed here has failed fifteen earlier comparisons. Each of those
                    // comparisons re-reads and re-converts INCOME_TYPE_CODE from the row.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowLifeInsurancePremium80C.Visible = true;
                        imgDeleteLifeInsurancePremium80C.Visible = true;
                        // Text and ToolTip are plain property assignments, so a second row with
                        // the same code simply overwrites them.
                        lnkLifeInsurancePremium80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkLifeInsurancePremium80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkLifeInsurancePremium80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowLifeInsurancePremium80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowLifeInsurancePremium80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteLifeInsurancePremium80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteLifeInsurancePremium80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the link's caption and tooltip are not written, so the
                        // link keeps the Text it had before the call.
                        imgShowLifeInsurancePremium80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowLifeInsurancePremium80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowLifeInsurancePremium80C.Visible = true;
                    }
                }
                else if (lnkNationalSavingsCertificateVIII80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot and the next one, lnkinterestonnscVIII, are separate links with
                    // separate CssClass keys. A row fills at most one of them.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowNationalSavingsCertificateVIII80C.Visible = true;
                        imgDeleteNationalSavingsCertificateVIII80C.Visible = true;
                        // Editable mode reveals both icons and copies REMARKS to the caption and
                        // both icon tooltips. CHALLENAMT appears only as the link's tooltip.
                        lnkNationalSavingsCertificateVIII80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkNationalSavingsCertificateVIII80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkNationalSavingsCertificateVIII80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNationalSavingsCertificateVIII80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNationalSavingsCertificateVIII80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteNationalSavingsCertificateVIII80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteNationalSavingsCertificateVIII80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling gives imgShowNationalSavingsCertificateVIII80C its id
                        // and tooltip and then shows it. The delete icon is left alone.
                        imgShowNationalSavingsCertificateVIII80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNationalSavingsCertificateVIII80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNationalSavingsCertificateVIII80C.Visible = true;
                    }
                }
                else if (lnkinterestonnscVIII.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the seventeenth comparison in the chain. The mode test inside it is
                    // the same as in every other slot.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowinterestonnscVIII.Visible = true;
                        imgDeleteinterestonnscVIII.Visible = true;
                        // With ATTDET_ID 21 and REMARKS "Certificate", the caption becomes
                        // "Certificate" and GRID_ROW_INDEX "21" is placed on the link and both
                        // icons.
                        lnkinterestonnscVIII.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkinterestonnscVIII.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkinterestonnscVIII.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestonnscVIII.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowinterestonnscVIII.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteinterestonnscVIII.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteinterestonnscVIII.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: only the show icon is configured and made visible for this
                        // slot.
                        imgShowinterestonnscVIII.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowinterestonnscVIII.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowinterestonnscVIII.Visible = true;
                    }
                }
                else if (lnkULIPofUnitTrustofIndia80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row lands here only if none of the eighteen earlier links had a CssClass
                    // equal to its code.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowULIPofUnitTrustofIndia80C.Visible = true;
                        imgDeleteULIPofUnitTrustofIndia80C.Visible = true;
                        // The caption is set from REMARKS and the link tooltip from CHALLENAMT;
                        // the remaining statements repeat REMARKS and the id on both icons.
                        lnkULIPofUnitTrustofIndia80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkULIPofUnitTrustofIndia80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkULIPofUnitTrustofIndia80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowULIPofUnitTrustofIndia80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowULIPofUnitTrustofIndia80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteULIPofUnitTrustofIndia80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteULIPofUnitTrustofIndia80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the id goes on the show icon only, so that icon is the
                        // single control on this slot carrying the row's ATTDET_ID.
                        imgShowULIPofUnitTrustofIndia80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowULIPofUnitTrustofIndia80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowULIPofUnitTrustofIndia80C.Visible = true;
                    }
                }
                else if (lnkNationalSavingsScheme.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot is tested after lnkULIPofUnitTrustofIndia80C and before
                    // lnkNotifiedunitsofMutualFundorUTI80C. That position matters only if two
                    // links were ever given the same CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowNationalSavingsScheme.Visible = true;
                        imgDeleteNationalSavingsScheme.Visible = true;
                        // Example: REMARKS "Scheme", CHALLENAMT "10000" and ATTDET_ID 64 set the
                        // caption "Scheme", the link tooltip "10000", and the icon tooltips and
                        // GRID_ROW_INDEX "Scheme" and "64".
                        lnkNationalSavingsScheme.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkNationalSavingsScheme.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkNationalSavingsScheme.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNationalSavingsScheme.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNationalSavingsScheme.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteNationalSavingsScheme.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteNationalSavingsScheme.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling reveals only imgShowNationalSavingsScheme and leaves
                        // the link and the delete icon as they were.
                        imgShowNationalSavingsScheme.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNationalSavingsScheme.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNationalSavingsScheme.Visible = true;
                    }
                }
                else if (lnkNotifiedunitsofMutualFundorUTI80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the twentieth comparison; it routes a row to
                    // lnkNotifiedunitsofMutualFundorUTI80C when its code equals that link's
                    // CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowNotifiedunitsofMutualFundorUTI80C.Visible = true;
                        imgDeleteNotifiedunitsofMutualFundorUTI80C.Visible = true;
                        // Editable mode makes the delete icon visible alongside the show icon.
                        // This happens only in this branch, never in show-only mode.
                        lnkNotifiedunitsofMutualFundorUTI80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkNotifiedunitsofMutualFundorUTI80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkNotifiedunitsofMutualFundorUTI80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNotifiedunitsofMutualFundorUTI80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNotifiedunitsofMutualFundorUTI80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteNotifiedunitsofMutualFundorUTI80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteNotifiedunitsofMutualFundorUTI80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the show icon gets the id and REMARKS tooltip and
                        // becomes visible; nothing else on the slot changes.
                        imgShowNotifiedunitsofMutualFundorUTI80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowNotifiedunitsofMutualFundorUTI80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowNotifiedunitsofMutualFundorUTI80C.Visible = true;
                    }
                }
                else if (lnkInvestmentinInfrastructure80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row for this slot passes through twenty failed comparisons before matching
                    // here.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowInvestmentinInfrastructure80C.Visible = true;
                        imgDeleteInvestmentinInfrastructure80C.Visible = true;
                        // The caption and tooltip come from REMARKS and CHALLENAMT of the matched
                        // row. A numeric ATTDET_ID such as 150 is written to the attributes as
                        // "150".
                        lnkInvestmentinInfrastructure80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkInvestmentinInfrastructure80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkInvestmentinInfrastructure80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowInvestmentinInfrastructure80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowInvestmentinInfrastructure80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteInvestmentinInfrastructure80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteInvestmentinInfrastructure80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id, tooltip and visibility are set on the show icon
                        // alone.
                        imgShowInvestmentinInfrastructure80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowInvestmentinInfrastructure80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowInvestmentinInfrastructure80C.Visible = true;
                    }
                }
                else if (lnkPurchaseConstructionofaresidentialproperty80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot follows the same editable-or-show-only split, routed by
                    // lnkPurchaseConstructionofaresidentialproperty80C's CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowPurchaseConstructionofaresidentialproperty80C.Visible = true;
                        imgDeletePurchaseConstructionofaresidentialproperty80C.Visible = true;
                        // Example: REMARKS "Agreement" and CHALLENAMT "75000" give the caption
                        // "Agreement" and the link tooltip "75000"; both icons get "Agreement" as
                        // their tooltip.
                        lnkPurchaseConstructionofaresidentialproperty80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkPurchaseConstructionofaresidentialproperty80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkPurchaseConstructionofaresidentialproperty80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowPurchaseConstructionofaresidentialproperty80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowPurchaseConstructionofaresidentialproperty80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletePurchaseConstructionofaresidentialproperty80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletePurchaseConstructionofaresidentialproperty80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only mode does not reveal the delete icon, so that icon remains in
                        // whatever state it held before this call.
                        imgShowPurchaseConstructionofaresidentialproperty80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowPurchaseConstructionofaresidentialproperty80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowPurchaseConstructionofaresidentialproperty80C.Visible = true;
                    }
                }
                else if (lnkEducationExpensesTutionFees80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the twenty-third comparison in the chain; it is reached only if the
                    // row's code matched none of the earlier links.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowEducationExpensesTutionFees80C.Visible = true;
                        imgDeleteEducationExpensesTutionFees80C.Visible = true;
                        // Each of the three controls gets the same ATTDET_ID under GRID_ROW_INDEX,
                        // so any one of them identifies the attachment row equally.
                        lnkEducationExpensesTutionFees80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkEducationExpensesTutionFees80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkEducationExpensesTutionFees80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowEducationExpensesTutionFees80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowEducationExpensesTutionFees80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteEducationExpensesTutionFees80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteEducationExpensesTutionFees80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode only imgShowEducationExpensesTutionFees80C is
                        // configured and shown.
                        imgShowEducationExpensesTutionFees80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowEducationExpensesTutionFees80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowEducationExpensesTutionFees80C.Visible = true;
                    }
                }
                else if (lnkFixedDeposits80C.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row for lnkFixedDeposits80C has already failed twenty-three comparisons
                    // before it matches here.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowFixedDeposits80C.Visible = true;
                        imgDeleteFixedDeposits80C.Visible = true;
                        // With REMARKS "Deposit", CHALLENAMT "20000" and ATTDET_ID 12, the link
                        // reads "Deposit" with tooltip "20000", and all three controls carry
                        // GRID_ROW_INDEX "12".
                        lnkFixedDeposits80C.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkFixedDeposits80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkFixedDeposits80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowFixedDeposits80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowFixedDeposits80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteFixedDeposits80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteFixedDeposits80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling sets the id and tooltip on the show icon and reveals
                        // it, leaving the link caption unchanged.
                        imgShowFixedDeposits80C.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowFixedDeposits80C.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowFixedDeposits80C.Visible = true;
                    }
                }
                else if (lnksukanyasamriddhiyojana.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the twenty-fifth slot; it uses the same two-condition mode test as
                    // the rest.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowsukanyasamriddhiyojana.Visible = true;
                        imgDeletesukanyasamriddhiyojana.Visible = true;
                        // The caption and tooltip overwrite any prior values, so the last matching
                        // row in the table is what the user sees on this slot.
                        lnksukanyasamriddhiyojana.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnksukanyasamriddhiyojana.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnksukanyasamriddhiyojana.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowsukanyasamriddhiyojana.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowsukanyasamriddhiyojana.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletesukanyasamriddhiyojana.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletesukanyasamriddhiyojana.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only mode reveals only the show icon for this slot, with the row's
                        // id and REMARKS tooltip.
                        imgShowsukanyasamriddhiyojana.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowsukanyasamriddhiyojana.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowsukanyasamriddhiyojana.Visible = true;
                    }
                }
                else if (lnkuserdefinedsaving180c.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // The five lnkuserdefinedsaving links that follow are separate slots, each
                    // keyed by its own CssClass. A row lands in at most one of them, the first
                    // whose class matches.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowuserdefinedsaving180c.Visible = true;
                        imgDeleteuserdefinedsaving180c.Visible = true;
                        // Example: REMARKS "Other" and ATTDET_ID 30 give lnkuserdefinedsaving180c
                        // the caption "Other" and GRID_ROW_INDEX "30" on all three of its
                        // controls.
                        lnkuserdefinedsaving180c.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkuserdefinedsaving180c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkuserdefinedsaving180c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving180c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving180c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteuserdefinedsaving180c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteuserdefinedsaving180c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode this slot's show icon is revealed with the row's id
                        // and tooltip; the delete icon and link are left alone.
                        imgShowuserdefinedsaving180c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving180c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving180c.Visible = true;
                    }
                }
                else if (lnkuserdefinedsaving280c.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the second of the user-defined slots, reached only when the row's
                    // code did not match lnkuserdefinedsaving180c.CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowuserdefinedsaving280c.Visible = true;
                        imgDeleteuserdefinedsaving280c.Visible = true;
                        // Editable mode fills the caption and tooltip from this row and reveals
                        // both of this slot's icons.
                        lnkuserdefinedsaving280c.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkuserdefinedsaving280c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkuserdefinedsaving280c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving280c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving280c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteuserdefinedsaving280c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteuserdefinedsaving280c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling configures and reveals imgShowuserdefinedsaving280c
                        // alone.
                        imgShowuserdefinedsaving280c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving280c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving280c.Visible = true;
                    }
                }
                else if (lnkuserdefinedsaving380c.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the third user-defined slot; a row reaches it after twenty-eight
                    // failed comparisons.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowuserdefinedsaving380c.Visible = true;
                        imgDeleteuserdefinedsaving380c.Visible = true;
                        // REMARKS becomes the caption and both icon tooltips, and CHALLENAMT
                        // becomes the link tooltip, in the same pattern as the other user-defined
                        // slots.
                        lnkuserdefinedsaving380c.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkuserdefinedsaving380c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkuserdefinedsaving380c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving380c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving380c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteuserdefinedsaving380c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteuserdefinedsaving380c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id and tooltip are set on the show icon, which is then
                        // made visible.
                        imgShowuserdefinedsaving380c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving380c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving380c.Visible = true;
                    }
                }
                else if (lnkuserdefinedsaving480c.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the fourth user-defined slot, tested against
                    // lnkuserdefinedsaving480c's CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowuserdefinedsaving480c.Visible = true;
                        imgDeleteuserdefinedsaving480c.Visible = true;
                        // Example: REMARKS "Bond" and CHALLENAMT "4000" give the caption "Bond",
                        // the link tooltip "4000", and the icon tooltip "Bond".
                        lnkuserdefinedsaving480c.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkuserdefinedsaving480c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkuserdefinedsaving480c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving480c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving480c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteuserdefinedsaving480c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteuserdefinedsaving480c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the delete icon for this slot is not revealed.
                        imgShowuserdefinedsaving480c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving480c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving480c.Visible = true;
                    }
                }
                else if (lnkuserdefinedsaving580c.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the last user-defined slot, reached after thirty failed comparisons.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowuserdefinedsaving580c.Visible = true;
                        imgDeleteuserdefinedsaving580c.Visible = true;
                        // The caption and tooltip assignments replace earlier values, so a
                        // repeated code leaves the later row's REMARKS and CHALLENAMT on this
                        // slot.
                        lnkuserdefinedsaving580c.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkuserdefinedsaving580c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkuserdefinedsaving580c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving580c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving580c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteuserdefinedsaving580c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteuserdefinedsaving580c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling sets only the show icon's id, tooltip and visibility.
                        imgShowuserdefinedsaving580c.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowuserdefinedsaving580c.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowuserdefinedsaving580c.Visible = true;
                    }
                }
                else if (lnkEquitySavingScheme80CCG.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the thirty-second comparison, routing a row to
                    // lnkEquitySavingScheme80CCG when its code equals that link's CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowEquitySavingScheme80CCG.Visible = true;
                        imgDeleteEquitySavingScheme80CCG.Visible = true;
                        // With ATTDET_ID 77 and REMARKS "Units", the caption becomes "Units" and
                        // GRID_ROW_INDEX "77" lands on the link and both icons.
                        lnkEquitySavingScheme80CCG.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkEquitySavingScheme80CCG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkEquitySavingScheme80CCG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowEquitySavingScheme80CCG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowEquitySavingScheme80CCG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteEquitySavingScheme80CCG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteEquitySavingScheme80CCG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: one icon is configured and revealed, and the rest of the slot
                        // is unchanged.
                        imgShowEquitySavingScheme80CCG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowEquitySavingScheme80CCG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowEquitySavingScheme80CCG.Visible = true;
                    }
                }
                else if (lnkpensionfund80CCC.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot and the next, lnkpensionfund80CCD1B, are separate links; each row
                    // matches at most one of them.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowpensionfund80CCC.Visible = true;
                        imgDeletepensionfund80CCC.Visible = true;
                        // Editable mode copies REMARKS to the caption and both icon tooltips, and
                        // CHALLENAMT to the link tooltip.
                        lnkpensionfund80CCC.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkpensionfund80CCC.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkpensionfund80CCC.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpensionfund80CCC.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpensionfund80CCC.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletepensionfund80CCC.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletepensionfund80CCC.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode only imgShowpensionfund80CCC becomes visible, carrying
                        // the row's id and REMARKS tooltip.
                        imgShowpensionfund80CCC.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpensionfund80CCC.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpensionfund80CCC.Visible = true;
                    }
                }
                else if (lnkpensionfund80CCD1B.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row for this slot has failed thirty-three earlier comparisons before
                    // matching here.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowpensionfund80CCD1B.Visible = true;
                        imgDeletepensionfund80CCD1B.Visible = true;
                        // Example: REMARKS "Contribution", CHALLENAMT "50000" and ATTDET_ID 9 give
                        // the caption "Contribution", the link tooltip "50000" and GRID_ROW_INDEX
                        // "9" on all three controls.
                        lnkpensionfund80CCD1B.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkpensionfund80CCD1B.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkpensionfund80CCD1B.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpensionfund80CCD1B.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpensionfund80CCD1B.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletepensionfund80CCD1B.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletepensionfund80CCD1B.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling reveals the show icon with the row's id and leaves
                        // the link and delete icon as they were.
                        imgShowpensionfund80CCD1B.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowpensionfund80CCD1B.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowpensionfund80CCD1B.Visible = true;
                    }
                }
                else if (lnkmediclaim80Dpreventivepackage.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // The four lnkmediclaim80D links that follow are tested in this order, each
                    // against its own CssClass, and the first match takes the row.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowmediclaim80Dpreventivepackage.Visible = true;
                        imgDeletemediclaim80Dpreventivepackage.Visible = true;
                        // The caption and tooltip come from this row; both icons are revealed and
                        // receive the same id and REMARKS tooltip.
                        lnkmediclaim80Dpreventivepackage.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkmediclaim80Dpreventivepackage.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkmediclaim80Dpreventivepackage.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dpreventivepackage.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dpreventivepackage.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletemediclaim80Dpreventivepackage.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletemediclaim80Dpreventivepackage.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode only imgShowmediclaim80Dpreventivepackage is
                        // configured and made visible.
                        imgShowmediclaim80Dpreventivepackage.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dpreventivepackage.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dpreventivepackage.Visible = true;
                    }
                }
                else if (lnkmediclaim80Down.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the second of the lnkmediclaim80D slots, reached only when the row's
                    // code did not match lnkmediclaim80Dpreventivepackage.CssClass.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowmediclaim80Down.Visible = true;
                        imgDeletemediclaim80Down.Visible = true;
                        // Example: REMARKS "Policy" and CHALLENAMT "25000" set the caption
                        // "Policy" and the link tooltip "25000"; the icons get the tooltip
                        // "Policy".
                        lnkmediclaim80Down.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkmediclaim80Down.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkmediclaim80Down.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Down.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Down.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletemediclaim80Down.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletemediclaim80Down.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id and tooltip are set on the show icon before it is
                        // revealed.
                        imgShowmediclaim80Down.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Down.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Down.Visible = true;
                    }
                }
                else if (lnkmediclaim80Dothers.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the thirty-seventh comparison; a row reaching it has matched none of
                    // the earlier links.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowmediclaim80Dothers.Visible = true;
                        imgDeletemediclaim80Dothers.Visible = true;
                        // Editable mode reveals both icons and writes the same ATTDET_ID to the
                        // link and icons under GRID_ROW_INDEX.
                        lnkmediclaim80Dothers.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkmediclaim80Dothers.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkmediclaim80Dothers.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dothers.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dothers.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletemediclaim80Dothers.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletemediclaim80Dothers.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the delete icon for this slot keeps its previous
                        // visibility.
                        imgShowmediclaim80Dothers.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dothers.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dothers.Visible = true;
                    }
                }
                else if (lnkmediclaim80Dseniorcitizen.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the last of the lnkmediclaim80D slots; a row lands here after
                    // thirty-seven failed comparisons.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowmediclaim80Dseniorcitizen.Visible = true;
                        imgDeletemediclaim80Dseniorcitizen.Visible = true;
                        // With ATTDET_ID 51 and REMARKS "Bill", the caption becomes "Bill" and all
                        // three controls carry GRID_ROW_INDEX "51".
                        lnkmediclaim80Dseniorcitizen.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkmediclaim80Dseniorcitizen.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkmediclaim80Dseniorcitizen.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dseniorcitizen.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dseniorcitizen.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletemediclaim80Dseniorcitizen.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletemediclaim80Dseniorcitizen.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling configures and reveals only
                        // imgShowmediclaim80Dseniorcitizen.
                        imgShowmediclaim80Dseniorcitizen.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowmediclaim80Dseniorcitizen.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowmediclaim80Dseniorcitizen.Visible = true;
                    }
                }
                else if (lnkamountpaid80DD.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the thirty-eighth slot, routed by lnkamountpaid80DD's CssClass, and
                    // it uses the same two-condition editable test as every other slot.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowamountpaid80DD.Visible = true;
                        imgDeleteamountpaid80DD.Visible = true;
                        // The caption and tooltip take REMARKS and CHALLENAMT of this row; both
                        // icons receive REMARKS and the row's ATTDET_ID.
                        lnkamountpaid80DD.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkamountpaid80DD.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkamountpaid80DD.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowamountpaid80DD.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowamountpaid80DD.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteamountpaid80DD.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteamountpaid80DD.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    if (PageType == "VIEW123456781234567812345678")
                    {
                        // When PageType equals the show-only literal, the show icon gets the id
                        // and tooltip and is made visible.
                        imgShowamountpaid80DD.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowamountpaid80DD.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowamountpaid80DD.Visible = true;
                    }
                }
                else if (lnkamountpaid80DDB.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot and lnkamountpaid80DD are separate links distinguished only by
                    // CssClass; a row matches the earlier one first if both ever shared a class.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowamountpaid80DDB.Visible = true;
                        imgDeleteamountpaid80DDB.Visible = true;
                        // Example: REMARKS "Certificate" and CHALLENAMT "75000" give the caption
                        // "Certificate" and the link tooltip "75000"; both icons get "Certificate"
                        // as their tooltip.
                        lnkamountpaid80DDB.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkamountpaid80DDB.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkamountpaid80DDB.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowamountpaid80DDB.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowamountpaid80DDB.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteamountpaid80DDB.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteamountpaid80DDB.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: only the show icon receives the id, the tooltip and
                        // visibility.
                        imgShowamountpaid80DDB.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowamountpaid80DDB.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowamountpaid80DDB.Visible = true;
                    }
                }
                else if (lnkrepaymentofinterestonloantakenforhighereducation80E.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the fortieth comparison in the chain; the mode test inside it
                    // matches all other slots.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.Visible = true;
                        imgDeleterepaymentofinterestonloantakenforhighereducation80E.Visible = true;
                        // Editable mode fills this slot's caption from REMARKS and its tooltip
                        // from CHALLENAMT, replacing whatever the link showed before.
                        lnkrepaymentofinterestonloantakenforhighereducation80E.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkrepaymentofinterestonloantakenforhighereducation80E.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkrepaymentofinterestonloantakenforhighereducation80E.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleterepaymentofinterestonloantakenforhighereducation80E.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleterepaymentofinterestonloantakenforhighereducation80E.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the link's caption is left unchanged, and only the
                        // show icon is configured and revealed.
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowrepaymentofinterestonloantakenforhighereducation80E.Visible = true;
                    }
                }
                else if (lnkAnycontributioneligiblefor100deduction80G.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This slot and the next are separate links,
                    // lnkAnycontributioneligiblefor100deduction80G and
                    // lnkAnycontributioneligiblefor50deduction80G, and each row fills at most one.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowAnycontributioneligiblefor100deduction80G.Visible = true;
                        imgDeleteAnycontributioneligiblefor100deduction80G.Visible = true;
                        // With ATTDET_ID 200 and REMARKS "Donation", the caption reads "Donation"
                        // and GRID_ROW_INDEX "200" is placed on the link and both icons.
                        lnkAnycontributioneligiblefor100deduction80G.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkAnycontributioneligiblefor100deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkAnycontributioneligiblefor100deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowAnycontributioneligiblefor100deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowAnycontributioneligiblefor100deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteAnycontributioneligiblefor100deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteAnycontributioneligiblefor100deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only handling reveals only
                        // imgShowAnycontributioneligiblefor100deduction80G with the row's id and
                        // tooltip.
                        imgShowAnycontributioneligiblefor100deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowAnycontributioneligiblefor100deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowAnycontributioneligiblefor100deduction80G.Visible = true;
                    }
                }
                else if (lnkAnycontributioneligiblefor50deduction80G.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // A row for this slot has failed forty-one comparisons before matching here.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowAnycontributioneligiblefor50deduction80G.Visible = true;
                        imgDeleteAnycontributioneligiblefor50deduction80G.Visible = true;
                        // Editable mode writes caption, tooltip and id from this row onto the link
                        // and both icons, and reveals both icons.
                        lnkAnycontributioneligiblefor50deduction80G.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkAnycontributioneligiblefor50deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkAnycontributioneligiblefor50deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowAnycontributioneligiblefor50deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowAnycontributioneligiblefor50deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteAnycontributioneligiblefor50deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteAnycontributioneligiblefor50deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode the delete icon for this slot is not revealed or
                        // changed.
                        imgShowAnycontributioneligiblefor50deduction80G.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowAnycontributioneligiblefor50deduction80G.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowAnycontributioneligiblefor50deduction80G.Visible = true;
                    }
                }
                else if (lnkdeduction80GG.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the forty-third comparison; only lnkHouseRentPaid remains to be
                    // tested after it.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowdeduction80GG.Visible = true;
                        imgDeletededuction80GG.Visible = true;
                        // Example: REMARKS "Receipt", CHALLENAMT "6000" and ATTDET_ID 5 give the
                        // caption "Receipt", the link tooltip "6000" and GRID_ROW_INDEX "5" on all
                        // three controls.
                        lnkdeduction80GG.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkdeduction80GG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkdeduction80GG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowdeduction80GG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowdeduction80GG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeletededuction80GG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeletededuction80GG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // Show-only: the id and REMARKS tooltip are set on the show icon, which is
                        // then made visible.
                        imgShowdeduction80GG.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowdeduction80GG.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowdeduction80GG.Visible = true;
                    }
                }
                else if (lnkHouseRentPaid.CssClass == Convert.ToString(dtAttachments.Rows[i]["INCOME_TYPE_CODE"]))
                {
                    // This is the final link in the chain. A row whose code fails this comparison
                    // too matches no slot and is skipped without changing any control.
                    if (PageType == "ADD1234567812345678123456781234567" || Convert.ToString(this.ViewState["EDIT"]) == "123456781234567812345678123456781")
                    {
                        imgShowHouseRentPaid.Visible = true;
                        imgDeleteHouseRentPaid.Visible = true;
                        // Editable mode reveals both icons and copies this row's REMARKS,
                        // CHALLENAMT and ATTDET_ID onto the slot, overwriting any values an
                        // earlier row with the same code had set.
                        lnkHouseRentPaid.Text = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        lnkHouseRentPaid.ToolTip = Convert.ToString(dtAttachments.Rows[i]["CHALLENAMT"]);
                        lnkHouseRentPaid.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowHouseRentPaid.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowHouseRentPaid.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgDeleteHouseRentPaid.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgDeleteHouseRentPaid.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                    }
                    else if (PageType == "VIEW123456781234567812345678")
                    {
                        // In show-only mode only imgShowHouseRentPaid is configured and shown; the
                        // link and delete icon keep their prior state.
                        imgShowHouseRentPaid.Attributes.Add("GRID_ROW_INDEX", Convert.ToString(dtAttachments.Rows[i]["ATTDET_ID"]));
                        imgShowHouseRentPaid.ToolTip = Convert.ToString(dtAttachments.Rows[i]["REMARKS"]);
                        imgShowHouseRentPaid.Visible = true;
                    }
                }
            }
        }
    }
}
