/*
 * Queues a one-time client-side message in a hidden field. A ShowError or ShowSuccess overload
 * stores an escaped message and CSS pair. At PreRender, that pair becomes a showActionMessage(...)
 * call string in Value. If nothing was queued, Value is cleared instead. Load registers the
 * embedded script, and Render writes the hidden input marked actmsg="1". Show calls must come
 * before PreRender in the same request, or they have no effect on its output.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace msg {
    [DefaultProperty("Text")]
    public class ActionMessage : HiddenField {
        private string errorText;
        private string successText;
        private string errorCssClass;
        private string successCssClass;
        /// <summary>
        /// Delay in milliseconds, passed unchanged as the fourth script argument.
        /// </summary>
        private int fadeOut = 8500;
        private int offsetTop = 0;
        private fadeStyleEnum fadeStyle = fadeStyleEnum.RandomDissolve;
        /// <summary>
        /// Empty means nothing is queued. Otherwise it holds two single-quoted JavaScript literals,
        /// such as 'Saved','ok', which become the first two script arguments.
        /// </summary>
        private string constructor="";

        public enum fadeStyleEnum { 
            Blur, Blinds, CheckerBoard, RandomDissolve
        }

        [Description("Error Message"), Category("Appearance"), DefaultValue("")]
        public string ErrorMessage {
            get {
                return errorText;
            }
            set {
                errorText = value;
            }
        }

        [Description("Success Message"), Category("Appearance"), DefaultValue("")]
        public string SuccessMessage {
            get {
                return successText;
            }
            set {
                successText = value;
            }
        }

        [Description("Success Css"), Category("Appearance"), DefaultValue("")]
        public string SuccessCss {
            get {
                return successCssClass;
            }
            set {
                successCssClass = value;
            }
        }

        [Description("Error Css"), Category("Appearance"), DefaultValue("")]
        public string ErrorCss {
            get {
                return errorCssClass;
            }
            set {
                errorCssClass = value;
            }
        }

        [Description("Time in millisec after which message fades out"), Category("Appearance")]
        public int FadeOut {
            get {
                return fadeOut;
            }
            set {
                fadeOut = value;
            }
        }

        [Description("Fadeout style"), Category("Appearance")]
        public fadeStyleEnum FadeOutStyle {
            get {
                return fadeStyle;
            }
            set {
                fadeStyle = value;
            }
        }

        [Description("Offset Top"), Category("Appearance")]
        public int OffsetTop {
            get {
                return offsetTop;
            }
            set {
                offsetTop = value;
            }
        }

        public ActionMessage() {
            this.Load += new EventHandler(ActionMessage_Load);
            this.PreRender += new EventHandler(ActionMessage_PreRender);
        }

        void ActionMessage_Load(object sender, EventArgs e) {
            // The script is an embedded resource of this type's assembly. It is registered under a
            // fixed key, so several controls on one page include it only once.
            string url = Page.ClientScript.GetWebResourceUrl(this.GetType(), "msg.message.js");
            Page.ClientScript.RegisterClientScriptInclude("msg.message.js", url);
        }

        protected override void Render(HtmlTextWriter writer) {
            // Writes the input directly so the actmsg marker can be added. Value holds quotes, so
            // it must be attribute-encoded.
            writer.Write("<input type=\"hidden\" actmsg=\"1\" value=\"" + HttpUtility.HtmlAttributeEncode(this.Value) + "\" name=\"" + this.UniqueID + "\" id=\"" + this.ClientID + "\" />\r\n");
        }

        void ActionMessage_PreRender(object sender, EventArgs e) {
            if (constructor != "") {
                // Example: ShowError("Bad") with ErrorCss "err", ClientID "m1" and the defaults
                // gives showActionMessage('Bad','err','m1',8500,'RandomDissolve','0'). OffsetTop
                // is passed as a quoted string.
                string val = "showActionMessage(" + constructor + ",'" + this.ClientID + "'," + this.FadeOut + ",'" + this.fadeStyle.ToString() + "','" + this.OffsetTop.ToString() + "')";
                Value = val;
            } else Value = "";
        }

        /// <summary>
        /// Null becomes an empty literal. Backslashes are doubled first so the escapes added later
        /// are not doubled again. For example, It's becomes It\'s.
        /// </summary>
        private static string JsEscape(string text) {
            if (text == null) return "";
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public void ShowError() {
            // Every Show overload overwrites the queued pair, so the last call before PreRender
            // wins.
            this.constructor = "'" + JsEscape(ErrorMessage) + "','" + JsEscape(ErrorCss) + "'";
        }

        public void ShowError(string error, string css) {
            this.constructor = "'" + JsEscape(error) + "','" + JsEscape(css) + "'";
        }

        public void ShowError(string error) {
            this.constructor = "'" + JsEscape(error) + "','" + JsEscape(ErrorCss) + "'";
        }

        public void ShowSuccess() {
            // Reads the field rather than SuccessCss, which holds the same value.
            this.constructor = "'" + JsEscape(SuccessMessage) + "','" + JsEscape(successCssClass) + "'";
        }

        public void ShowSuccess(string success, string css) {
            this.constructor = "'" + JsEscape(success) + "','" + JsEscape(css) + "'";
        }

        public void ShowSuccess(string success) {
            this.constructor = "'" + JsEscape(success) + "','" + JsEscape(SuccessCss) + "'";
        }

    }
}
