/*
 * Holds the settings for one field validation as plain data with no logic of its own. It names the
 * control to check, the control that shows the result, and an optional second control to compare
 * with, which has its own validation type, parameters, message and compulsory flag. The other
 * members carry the message text, extra parameters, the normal and error color strings, and the
 * error and tooltip flags. Every member is a field-backed property, an auto property or a public
 * field, and the constructor sets nothing, so each value is whatever the caller assigns.
 */
namespace CustomizedValidators
{
    public class GetSetValidations
    {
        private System.Web.UI.Control ctlToValidate;
        private System.Web.UI.Control ctlToDisplay;
        private System.Web.UI.Control ctlToCompare;
        private string ctlMessage;
        private bool isCompulsory;
        private bool isInValid;
        private string extParams;
        private string prmsForCompCtl;
        private string msgForCompCtl;
        private bool isCompulsoryForCompCtl;
        private string origColor;
        private string errColor;
        private bool hasError;
        private bool showToolTip;

        /// <summary>
        /// These are public fields rather than properties, and both default to
        /// TypeOfValidation.None (0) until assigned. The second one applies to CtlToCompare, whose
        /// other settings sit in the ...ForCompCtl properties.
        /// </summary>
        public GetSetValidations.TypeOfValidation TypeValidation;
        public GetSetValidations.TypeOfValidation TypeValidationForCompCtl;

        public GetSetValidations()
        {
        }

        /// <summary>The text of a list's empty choice (its own name: the original text is not known).</summary>
        public string LabelText { get; set; } = "LabelText";

        /// <summary>
        /// Compulsory flag for the compared control, the counterpart of IsCompulsory for
        /// CtlToValidate.
        /// </summary>
        public bool IsCompulsoryForCompCtl
        {
            get { return isCompulsoryForCompCtl; }
            set { isCompulsoryForCompCtl = value; }
        }

        public string PrmsForCompCtl
        {
            get { return prmsForCompCtl; }
            set { prmsForCompCtl = value; }
        }

        public string MsgForCompCtl
        {
            get { return msgForCompCtl; }
            set { msgForCompCtl = value; }
        }

        public bool ShowToolTip
        {
            get { return showToolTip; }
            set { showToolTip = value; }
        }

        public string OrigColor
        {
            get { return origColor; }
            set { origColor = value; }
        }

        public string ErrColor
        {
            get { return errColor; }
            set { errColor = value; }
        }

        public bool HasError
        {
            get { return hasError; }
            set { hasError = value; }
        }

        public string ExtParams
        {
            get { return extParams; }
            set { extParams = value; }
        }

        public bool IsCompulsory
        {
            get { return isCompulsory; }
            set { isCompulsory = value; }
        }

        public bool IsInValid
        {
            get { return isInValid; }
            set { isInValid = value; }
        }

        public string CtlMessage
        {
            get { return ctlMessage; }
            set { ctlMessage = value; }
        }

        public System.Web.UI.Control CtlToValidate
        {
            get { return ctlToValidate; }
            set { ctlToValidate = value; }
        }

        public System.Web.UI.Control CtlToDisplay
        {
            get { return ctlToDisplay; }
            set { ctlToDisplay = value; }
        }

        public System.Web.UI.Control CtlToCompare
        {
            get { return ctlToCompare; }
            set { ctlToCompare = value; }
        }

        /// <summary>
        /// Each value is fixed explicitly, so an integer stored or passed elsewhere maps back to
        /// the same member. Renumbering or reordering would change what those integers mean.
        /// </summary>
        public enum TypeOfValidation : int
        {
            None = 0,
            String = 1,
            Alphanumeric = 2,
            RegularExpression = 3,
            Number = 4,
            Range = 5,
            Compare = 6,
            Date = 7,
            Index = 8,
            Choice = 9,
            Required = 10,
            Mandatory = 11,
            MANDATORY_CTL_SEL = 12,
            OptLength = 13,
            UstrRequired = 14,
            ddlDropDownListValueRequired = 15,
        }
    }
}
