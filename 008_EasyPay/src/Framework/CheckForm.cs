/*
 * Builds one client-side script per submit control that checks the registered rules and blocks the
 * post when any rule fails. AddValidations only records GetSetValidations rules in a list, and
 * nothing is sent to the page until its PreRender. At that point Register turns every rule into
 * its own test on the control's trimmed value and registers the script under a key tied to the
 * submit control. It then puts a call to that script at the front of the control's click handler,
 * so rules added after PreRender are never checked.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CustomizedValidators
{
    /// <summary>
    /// Checks a page's input in the browser before its submit control posts: each AddValidations
    /// call adds one GetSetValidations rule for a control; the submit control's click runs all of
    /// them and posts only when every rule holds. A failed rule marks its label (ErrColor, and
    /// the message as tool tip where asked) and the messages are shown together.
    /// Rules: Required, Mandatory, UstrRequired and a compulsory String/Alphanumeric need a value;
    /// ddlDropDownListValueRequired and MANDATORY_CTL_SEL need a selected value other than the
    /// given one ("-1" or "0" when none is given); Number, Date, Alphanumeric and
    /// RegularExpression (the pattern in prms) check the form of a value; Range checks
    /// "min,max"; Compare needs the value of the compared control; OptLength limits the length to
    /// prms when prms is a number.
    /// </summary>
    public class CheckForm
    {
        private readonly Page page;
        private readonly Control submit;
        private readonly string title;
        private readonly bool showToolTip;
        private readonly List<GetSetValidations> rules = new List<GetSetValidations>();
        /// <summary>
        /// Kept apart from the rule list: no rule reads it while the script is built.
        /// </summary>
        private readonly GetSetValidations listSettings = new GetSetValidations();

        /// <summary>The form's list settings: LabelText is the text of a checked list's empty choice.</summary>
        public GetSetValidations GetSetValidations
        {
            get { return listSettings; }
        }

        public CheckForm(Page page, Control submit) : this(page, submit, null, string.Empty, false) { }

        public CheckForm(Page page, Control submit, Control container) : this(page, submit, container, string.Empty, false) { }

        public CheckForm(Page page, Control submit, string title, bool showToolTip) : this(page, submit, null, title, showToolTip) { }

        /// <summary>
        /// The container argument plays no part in the checks. The title and tool-tip choice apply
        /// to every rule this form adds.
        /// </summary>
        public CheckForm(Page page, Control submit, Control container, string title, bool showToolTip)
        {
            this.page = page;
            this.submit = submit;
            this.title = title ?? string.Empty;
            this.showToolTip = showToolTip;
            // Register is tied to PreRender, so it runs once per request after the page's event
            // handlers, using whatever rules exist by then.
            page.PreRender += delegate { Register(); };
        }

        public void AddValidations(bool compulsory, Control control, Control display, GetSetValidations.TypeOfValidation type, string message)
        {
            AddValidations(compulsory, control, display, type, string.Empty, null, message);
        }

        public void AddValidations(bool compulsory, Control control, Control display, GetSetValidations.TypeOfValidation type, string prms, Control compare, string message)
        {
            GetSetValidations rule = new GetSetValidations();
            rule.IsCompulsory = compulsory;
            rule.CtlToValidate = control;
            rule.CtlToDisplay = display;
            rule.CtlToCompare = compare;
            rule.TypeValidation = type;
            rule.ExtParams = prms ?? string.Empty;
            rule.CtlMessage = message ?? string.Empty;
            // ErrColor is set on the rule, but the emitted bad() function always colours the label
            // red.
            rule.ErrColor = "red";
            rule.ShowToolTip = showToolTip;
            rules.Add(rule);
        }

        private static string Js(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text ?? string.Empty);
        }

        private void Register()
        {
            // The function name and the script key both come from the submit control's ClientID,
            // so two forms on one page with different submit controls do not overwrite each
            // other's script.
            string function = "CheckForm_" + submit.ClientID;
            StringBuilder sb = new StringBuilder();
            sb.Append("function ").Append(function).Append("(){var m=[];");
            // v returns a control's value with leading and trailing spaces removed, and '' when no
            // element has that ID. A missing control therefore looks empty.
            sb.Append("function v(id){var e=document.getElementById(id);return e?(e.value||'').replace(/^\\s+|\\s+$/g,''):'';}");
            sb.Append("function bad(lbl,msg,tip){m.push(msg);var l=document.getElementById(lbl);if(l){l.style.color='red';if(tip)l.title=msg;}}");
            foreach (GetSetValidations rule in rules)
            {
                string id = Js(rule.CtlToValidate.ClientID);
                string lbl = rule.CtlToDisplay != null ? Js(rule.CtlToDisplay.ClientID) : string.Empty;
                // When the display control is not a Label, the fallback message is the validated
                // control's server ID.
                string label = rule.CtlToDisplay is Label ? ((Label)rule.CtlToDisplay).Text : rule.CtlToValidate.ID;
                string msg = Js(rule.CtlMessage.Length > 0 ? rule.CtlMessage : label);
                string prms = Js(rule.ExtParams);
                string test;
                switch (rule.TypeValidation)
                {
                    case GetSetValidations.TypeOfValidation.ddlDropDownListValueRequired:
                    case GetSetValidations.TypeOfValidation.MANDATORY_CTL_SEL:
                    case GetSetValidations.TypeOfValidation.Index:
                    case GetSetValidations.TypeOfValidation.Choice:
                        // An empty value and '0' always fail. The other rejected value is prms, or
                        // '-1' when prms is empty. With prms "99", the values "0" and "99" fail
                        // and "5" passes.
                        test = "x!=='' && x!==('" + (rule.ExtParams.Length > 0 ? prms : "-1") + "') && x!=='0'";
                        break;
                    case GetSetValidations.TypeOfValidation.Number:
                        test = "x!=='' && !isNaN(Number(x))";
                        break;
                    case GetSetValidations.TypeOfValidation.Date:
                        // A value written as day, month and four-digit year, split by / or -, is
                        // rearranged to year-month-day before Date.parse. Other forms go to
                        // Date.parse as typed.
                        test = "x!=='' && !isNaN(Date.parse(x.replace(/^(\\d{1,2})[\\/-](\\d{1,2})[\\/-](\\d{4})$/,'$3-$2-$1')))";
                        break;
                    case GetSetValidations.TypeOfValidation.Alphanumeric:
                        // Only letters, digits and spaces pass, and the + makes an empty value
                        // fail.
                        test = "/^[A-Za-z0-9 ]+$/.test(x)";
                        break;
                    case GetSetValidations.TypeOfValidation.RegularExpression:
                        // The pattern is encoded as a JavaScript string and gets no anchors, so it
                        // matches anywhere in the value unless the pattern anchors itself.
                        test = "new RegExp('" + prms + "').test(x)";
                        break;
                    case GetSetValidations.TypeOfValidation.Range:
                        string[] range = rule.ExtParams.Split(',');
                        // With prms "10,20", the value 15 passes and 25 fails. A value that is not
                        // a number becomes NaN, so both comparisons are false and the value fails.
                        // When prms does not split into exactly two parts, the rule only needs a
                        // value.
                        test = range.Length == 2 ? "x!=='' && Number(x)>=Number('" + Js(range[0]) + "') && Number(x)<=Number('" + Js(range[1]) + "')" : "x!==''";
                        break;
                    case GetSetValidations.TypeOfValidation.Compare:
                        // Passes when the two trimmed values are equal. With no compared control,
                        // v('') returns '', so only an empty value passes.
                        test = "x===v('" + (rule.CtlToCompare != null ? Js(rule.CtlToCompare.ClientID) : string.Empty) + "')";
                        break;
                    case GetSetValidations.TypeOfValidation.OptLength:
                        int max;
                        // With prms "50" a value passes up to 50 characters. When prms is not a
                        // whole number, every value passes.
                        test = int.TryParse(rule.ExtParams, out max) ? "x.length<=" + max : "true";
                        break;
                    default:
                        test = "x!==''";
                        break;
                }
                // An optional rule is skipped when the value is empty. OptLength is always
                // optional, so an empty value never fails it.
                bool optional = !rule.IsCompulsory || rule.TypeValidation == GetSetValidations.TypeOfValidation.OptLength;
                sb.Append("(function(){var x=v('").Append(id).Append("');");
                if (optional) sb.Append("if(x==='')return;");
                sb.Append("if(!(").Append(test).Append("))bad('").Append(lbl).Append("','").Append(msg).Append("',").Append(rule.ShowToolTip ? "true" : "false").Append(");})();");
            }
            // When any rule failed, the title (if set) and each message are shown on their own
            // lines and false stops the post.
            sb.Append("if(m.length){alert(").Append(title.Length > 0 ? "'" + Js(title) + "\\n'+" : string.Empty).Append("m.join('\\n'));return false;}return true;}");
            ScriptManager.RegisterStartupScript(page, page.GetType(), function, sb.ToString(), true);

            // The check is put in front of any click script already set on the control, so that
            // script runs only when every rule passes. Controls that are not buttons get the same
            // call through their onclick attribute.
            string call = "if(!" + function + "())return false;";
            if (submit is Button) ((Button)submit).OnClientClick = call + ((Button)submit).OnClientClick;
            else if (submit is LinkButton) ((LinkButton)submit).OnClientClick = call + ((LinkButton)submit).OnClientClick;
            else if (submit is ImageButton) ((ImageButton)submit).OnClientClick = call + ((ImageButton)submit).OnClientClick;
            else if (submit is WebControl) ((WebControl)submit).Attributes["onclick"] = call + ((WebControl)submit).Attributes["onclick"];
        }
    }
}
