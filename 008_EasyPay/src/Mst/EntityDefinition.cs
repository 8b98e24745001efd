/*
 * Groups fixed string keys into four structs under EasyPay.Mst. None of the structs has instance
 * fields, methods or state, so each acts only as a named scope for its public const fields.
 * Callers read values such as EntityDefinition.BRANCH or PolicyXMLNodes.CarryForward instead of
 * repeating literals, which keeps every spelling of a key in one place. C# const values are copied
 * into each calling assembly when it is compiled, so editing a value here reaches other assemblies
 * only after they are rebuilt. Most constants carry the same text as their names; the few that
 * differ are noted where they appear.
 */
#region using directives
#endregion using directives
namespace EasyPay.Mst
{
    #region EntityDefinition
    /// <summary>
    /// Holds 45 upper-case string keys. Creating an instance yields an empty value with nothing to
    /// set, so the constants are only read through the type name.
    /// </summary>
    public struct EntityDefinition
    {
        #region Field Declaration
        /// <summary>
        /// Each value from here to INCOMETAXCHALLAN281 equals its field name, so a key found in
        /// data can be matched to a constant by its text alone. Keep new entries distinct: two
        /// constants with the same text could not be told apart by any string comparison.
        /// </summary>
        public const string BRANCH = "BRANCH";
        public const string DEPARTMENT = "DEPARTMENT";
        public const string GRADE = "GRADE";
        public const string DESIGNATION = "DESIGNATION";
        public const string UNIT = "UNIT";
        public const string PROJECT = "PROJECT";
        public const string EMPLOYEECATEGORY = "EMPLOYEECATEGORY";
        public const string DIVISION = "DIVISION";
        public const string STATE = "STATE";
        public const string MONTH = "MONTH";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string REGION = "REGION";
        public const string PFSHEET = "PFSHEET";
        public const string PFSUMMARY = "PFSUMMARY";
        public const string PFFORM6A = "PFFORM6A";
        public const string ESICSHEET = "ESICSHEET";
        public const string ESICSUMMARY = "ESICSUMMARY";
        public const string PFRECONCILIATION = "PFRECONCILIATION";
        public const string PFFORM3A = "PFFORM3A";
        public const string INCOMETAX = "INCOMETAX";
        public const string PROFESSIONTAX = "PROFESSIONTAX";
        public const string PROFESSIONTAXSUMMARY = "PROFESSIONTAXSUMMARY";
        public const string ESICFORM5 = "ESICFORM5";
        public const string OVERTIME = "OVERTIME";
        public const string LATEHOURS = "LATEHOURS";
        public const string LATEMARKS = "LATEMARKS";
        public const string TOTALHOURS = "TOTALHOURS";
        public const string PTAXCHALLAN = "PTAXCHALLAN";
        public const string ESICFORM7 = "ESICFORM7";
        public const string LWFWELFARECHALLANMAHARASHTRA = "LWFWELFARECHALLANMAHARASHTRA";
        public const string ESICFORM7H = "ESICFORM7H";
        public const string TRANSFERPROMOTIONHISTORY = "TRANSFERPROMOTIONHISTORY";
        public const string INCREMENT = "INCREMENT";
        public const string INDUCTION = "INDUCTION";
        public const string EXIT = "EXIT";
        public const string ACTIVITYCHECKLIST = "ACTIVITYCHECKLIST";
        public const string TRAINING = "TRAINING";
        public const string EMPLOYEELICDETAILS = "EMPLOYEELICDETAILS";
        public const string TARGET = "TARGET";
        public const string APPRAISAL = "APPRAISAL";
        public const string PROFESSIONTAXRETURN = "PROFESSIONTAXRETURN";
        public const string REIMBURSEMENTBILL = "REIMBURSEMENTBILL";
        public const string LWFSHEET = "LWFSHEET";
        public const string INCOMETAXCHALLAN281 = "INCOMETAXCHALLAN281";
        /// <summary>
        /// This is the one entry in this struct whose value differs from its field name. Code
        /// comparing against the text "RCR_COURSE" would not match, because the stored key is
        /// "COURSE".
        /// </summary>
        public const string RCR_COURSE = "COURSE";

        #endregion Field Declaration
        
    }
    #endregion EntityDefinition
    #region HeadTreatment
    /// <summary>
    /// Holds 11 short upper-case codes, each equal to its field name. As with the other structs,
    /// only the constants matter, and an instance carries no data.
    /// </summary>
    public struct HeadTreatment
    {
        #region Field Declaration

        /// <summary>
        /// Codes are used exactly as given. An ordinal string comparison treats "BON" and "bon" as
        /// different keys, so callers must keep the upper-case form.
        /// </summary>
        public const string BON = "BON";
        public const string EXP = "EXP";
        public const string GENERAL = "GENERAL";
        public const string GRA = "GRA";
        public const string LE = "LE";
        public const string OLE = "OLE";
        public const string PTSLAB = "PTSLAB";
        /// <summary>
        /// The employer and employee slab codes differ by only one word. A lookup that trims or
        /// truncates the text could confuse them, so keep both full strings intact.
        /// </summary>
        public const string LWFEMPLOYERSLAB = "LWFEMPLOYERSLAB";
        public const string LWFEMPLOYEESLAB = "LWFEMPLOYEESLAB";
        public const string REIM = "REIM";
        public const string SN = "SN";
        #endregion Field Declaration
        
    }


    #endregion HeadTreatment
    #region MailService_Types
    /// <summary>
    /// This Struct Contains the Mail Service Types Name
    /// </summary>
    public struct MailService_Types
    {
        #region Field Declaration
        /// <summary>
        /// Field declaration for the constant string REMINDERSERVICE.
        /// </summary>
        public const string REMINDERSERVICE = "Reminder Mail Service";
        /// <summary>
        /// Field declaration for the constant string MAILSERVICE.
        /// </summary>
        public const string MAILSERVICE = "Email Service";
        #endregion Field Declaration
    }
    #endregion MailService_Types
    #region PolicyXMLNodes

    /// <summary>
    /// Holds the largest set of keys in the file, all mixed-case apart from three lower-case
    /// entries. Each value repeats its field name except CompensatoryUtilisation. Many settings
    /// come as a base key paired with a twin that appends "Value" or "Values".
    /// </summary>
    public struct PolicyXMLNodes
    {

        #region Field Declaration
        /// <summary>
        /// NotEligible and Eligible are separate keys rather than one key with two states, so code
        /// that writes one and reads the other works with two independent entries.
        /// </summary>
        public const string NotEligible = "NotEligible";
        public const string Eligible = "Eligible";
        public const string AvailableToEmployee = "AvailableToEmployee";
        public const string MonthlyIncrement = "MonthlyIncrement";
        public const string Encashment = "Encashment";
        public const string CarryForward = "CarryForward";
        public const string MinimumLeaveInstance = "MinimumLeaveInstance";
        public const string MaximumLeaveInstance = "MaximumLeaveInstance";
        public const string CheckforDistributedApplication = "CheckforDistributedApplication";
        public const string MaximumLeaveMonth = "MaximumLeaveMonth";
        public const string MaximumLeaveDay = "MaximumLeaveDay";
        public const string CFBasis = "CFBasis";
        public const string MaxAccumulationDays = "MaxAccumulationDays";
        public const string MaximumLeaveYear = "MaximumLeaveYear";
        public const string MaximumLeaveInstanceSL = "MaximumLeaveInstanceSL";
        public const string MaximumLeaveDuringSL = "MaximumLeaveDuringSL";
        public const string CanBeCombined = "CanBeCombined";
        public const string CannotBeCombined = "CannotBeCombined";
        public const string CannotSuffixPrefixWeeklyOff = "CannotSuffixPrefixWeeklyOff";
        public const string CannotSuffixPrefixPaidHoliday = "CannotSuffixPrefixPaidHoliday";
        /// <summary>
        /// WeoPh, ExcWeoPh and IncWeoPh all end with the same text, so a suffix test on "WeoPh"
        /// matches all three; compare whole strings to pick one.
        /// </summary>
        public const string WeoPh = "WeoPh";
        public const string ExcWeoPh = "ExcWeoPh";
        public const string CheckHalfDayInCannotBeCombined = "CheckHalfDayInCannotBeCombined";
        public const string IncWeoPh = "IncWeoPh";
        public const string NotAvblNoticePeriod = "NotAvblNoticePeriod";
        public const string NotAvblTrainingPeriod = "NotAvblTrainingPeriod";
        public const string PriorAdvanceNotice = "PriorAdvanceNotice";
        public const string NoEsiEmployee = "NoEsiEmployee";
        public const string EligibleFrom = "EligibleFrom";
        /// <summary>
        /// A prefix match on "YearlyCredit" returns five keys: YearlyCredit, YearlyCreditDays,
        /// YearlyCreditSlabType, YearlyCreditSlabFID and YearlyCreditRounding further down. It does
        /// not return YearlyOnProRata or ApplyAutoYearlyCredit, even though they sit in this group.
        /// </summary>
        public const string YearlyCredit = "YearlyCredit";
        public const string YearlyCreditDays = "YearlyCreditDays";
        public const string YearlyOnProRata = "YearlyOnProRata";
        public const string CreditPrevYear = "CreditPrevYear";
        public const string YearlyCreditSlabType = "YearlyCreditSlabType";
        public const string YearlyCreditSlabFID = "YearlyCreditSlabFID";
        public const string ApplyAutoYearlyCredit = "ApplyAutoYearlyCredit";
        public const string CreditLeaves = "CreditLeaves";
        /// <summary>
        /// MaxAccumulationUpto shares the "MaxAccumulation" prefix with MaxAccumulationDays above,
        /// so only a whole-string comparison separates them.
        /// </summary>
        public const string MaxAccumulationUpto = "MaxAccumulationUpto";
        public const string ApplyAutoMonthlyCredit = "ApplyAutoMonthlyCredit";
        public const string EnableSlabwiseAccumalation = "EnableSlabwiseAccumalation";
        public const string SelectedSlab = "SelectedSlab";
        public const string LeaveCreditLessThanYear = "LeaveCreditLessThanYear";
        public const string PrevWorkingDays = "PrevWorkingDays";
        public const string PrevCreditDays = "PrevCreditDays";
        public const string PrevWorkingDaysDef = "PrevWorkingDaysDef";
        public const string AvailableFrom = "AvailableFrom";
        public const string AvailableMonths = "AvailableMonths";
        public const string ExcessDays = "ExcessDays";
        public const string ExcessDaysValue = "ExcessDaysValue";
        public const string CheckEncashDuringApp = "CheckEncashDuringApp";
        /// <summary>
        /// CarryForwardLimit and CarryForwardLimitValue form a key-plus-"Value" pair, and
        /// CarryForwardLimitType and CarryForwardLimitRoundingStyle extend the same prefix.
        /// Renaming the base text would leave the others out of step.
        /// </summary>
        public const string CarryForwardLimit = "CarryForwardLimit";
        public const string CarryForwardLimitValue = "CarryForwardLimitValue";
        public const string CarryForwardCredit = "CarryForwardCredit";
        public const string CarryTypeNextYear = "CarryTypeNextYear";
        public const string CarryForwardLimitType = "CarryForwardLimitType";
        public const string CarryForwardLimitRoundingStyle = "CarryForwardLimitRoundingStyle";
        /// <summary>
        /// Each of these seven keys appends "Value" to an earlier key. For example,
        /// MinimumLeaveInstance becomes MinimumLeaveInstanceValue, and likewise for the six maximum
        /// limits declared above.
        /// </summary>
        public const string MinimumLeaveInstanceValue = "MinimumLeaveInstanceValue";
        public const string MaximumLeaveInstanceValue = "MaximumLeaveInstanceValue";
        public const string MaximumLeaveMonthValue = "MaximumLeaveMonthValue";
        public const string MaximumLeaveDayValue = "MaximumLeaveDayValue";
        public const string MaximumLeaveYearValue = "MaximumLeaveYearValue";
        public const string MaximumLeaveInstanceSLValue = "MaximumLeaveInstanceSLValue";
        public const string MaximumLeaveDuringSLValue = "MaximumLeaveDuringSLValue";
        /// <summary>
        /// SLException and its three follow-on keys share the prefix "SLException", so a prefix
        /// match on that text selects all four.
        /// </summary>
        public const string SLException = "SLException";
        public const string SLExceptionYears = "SLExceptionYears";
        public const string SLExceptionCreditDays = "SLExceptionCreditDays";
        public const string SLExceptionMaximumDays = "SLExceptionMaximumDays";
        /// <summary>
        /// There are eight numbered CanBeCombined slots, each with a Value key, and
        /// CannotBeCombined mirrors them, giving 32 combination keys in all. These numbered keys
        /// begin with the text of CanBeCombined, so a prefix search on it also returns all 16
        /// CanBeCombined entries. The search does not reach CannotBeCombined, whose fourth letter
        /// differs.
        /// </summary>
        public const string CanBeCombined1 = "CanBeCombined1";
        public const string CanBeCombined2 = "CanBeCombined2";
        public const string CanBeCombined3 = "CanBeCombined3";
        public const string CanBeCombined4 = "CanBeCombined4";
        public const string CanBeCombined5 = "CanBeCombined5";
        public const string CanBeCombined6 = "CanBeCombined6";
        public const string CanBeCombined7 = "CanBeCombined7";
        public const string CanBeCombined8 = "CanBeCombined8";
        /// <summary>
        /// Each Value key belongs to the slot with the same number; for example,
        /// CanBeCombined3Value pairs with CanBeCombined3. Adding a ninth slot means adding both the
        /// numbered key and its Value key.
        /// </summary>
        public const string CanBeCombined1Value = "CanBeCombined1Value";
        public const string CanBeCombined2Value = "CanBeCombined2Value";
        public const string CanBeCombined3Value = "CanBeCombined3Value";
        public const string CanBeCombined4Value = "CanBeCombined4Value";
        public const string CanBeCombined5Value = "CanBeCombined5Value";
        public const string CanBeCombined6Value = "CanBeCombined6Value";
        public const string CanBeCombined7Value = "CanBeCombined7Value";
        public const string CanBeCombined8Value = "CanBeCombined8Value";
        /// <summary>
        /// Mirrors the CanBeCombined slots one-for-one, with eight keys here and eight Value keys
        /// below.
        /// </summary>
        public const string CannotBeCombined1 = "CannotBeCombined1";
        public const string CannotBeCombined2 = "CannotBeCombined2";
        public const string CannotBeCombined3 = "CannotBeCombined3";
        public const string CannotBeCombined4 = "CannotBeCombined4";
        public const string CannotBeCombined5 = "CannotBeCombined5";
        public const string CannotBeCombined6 = "CannotBeCombined6";
        public const string CannotBeCombined7 = "CannotBeCombined7";
        public const string CannotBeCombined8 = "CannotBeCombined8";
        public const string CannotBeCombined1Value = "CannotBeCombined1Value";
        public const string CannotBeCombined2Value = "CannotBeCombined2Value";
        public const string CannotBeCombined3Value = "CannotBeCombined3Value";
        public const string CannotBeCombined4Value = "CannotBeCombined4Value";
        public const string CannotBeCombined5Value = "CannotBeCombined5Value";
        public const string CannotBeCombined6Value = "CannotBeCombined6Value";
        public const string CannotBeCombined7Value = "CannotBeCombined7Value";
        public const string CannotBeCombined8Value = "CannotBeCombined8Value";
        /// <summary>
        /// PriorAdvanceNoticeValue extends PriorAdvanceNotice above. The future and past
        /// application day limits that follow use the same pattern, giving two more key-plus-Value
        /// pairs.
        /// </summary>
        public const string PriorAdvanceNoticeValue = "PriorAdvanceNoticeValue";
        public const string MaxFutureApplicationDays = "MaxFutureApplicationDays";
        public const string MaxPastApplicationDays = "MaxPastApplicationDays";
        public const string MaxFutureApplicationDaysValue = "MaxFutureApplicationDaysValue";
        public const string MaxPastApplicationDaysValue = "MaxPastApplicationDaysValue";
        /// <summary>
        /// MILRecords and MILRecord differ only by a trailing "s", so an exact comparison is needed
        /// to tell them apart. The MIL keys below all share this prefix.
        /// </summary>
        public const string MILRecords = "MILRecords";
        public const string MILRecord = "MILRecord";
        public const string MILMonthValPartName = "MILMonthValPartName";
        public const string MILMonthValPartNo = "MILMonthValPartNo";
        public const string MILIncrementEnabled = "MILIncrementEnabled";
        public const string MILIncrementValue = "MILIncrementValue";
        /// <summary>
        /// This key begins with the full text of MILIncrementValue, so a prefix match on
        /// MILIncrementValue returns both keys. Compare whole strings wherever the two must stay
        /// apart.
        /// </summary>
        public const string MILIncrementValue_BeforeConfirmation = "MILIncrementValue_BeforeConfirmation";
        public const string MILOnProrata = "MILOnProrata";
        /// <summary>
        /// These three values are lower case, unlike the rest of the struct. Any ordinal comparison
        /// must use exactly this casing.
        /// </summary>
        public const string selected = "selected";
        public const string leavepolicies = "leavepolicies";
        public const string leavepolicy = "leavepolicy";
        public const string EntityAttr = "EntityAttr";
        public const string BlockIfNegativeBalance = "BlockIfNegativeBalance";
        public const string NegativeBalanceCond = "NegativeBalanceCond";
        public const string SeprateMonthlyIncrementBeforeConfirmation = "SeprateMonthlyIncrementBeforeConfirmation";
        /// <summary>
        /// CofirmationRule_15 and CofirmationRule_15_Days use underscores and share a prefix, so a
        /// prefix match on the first also returns the second. Their text must match exactly
        /// wherever the keys are read or written.
        /// </summary>
        public const string CofirmationRule_15 = "CofirmationRule_15";
        public const string CofirmationRule_15_Days = "CofirmationRule_15_Days";
        public const string MIP_In_MonthofConfirmation = "MIP_In_MonthofConfirmation";
        public const string ProRataAdjustmentAtFNR = "ProRataAdjustmentAtFNR";
        /// <summary>
        /// Three keys share the prefix MinimumWorkingDaysConstraint: the base key, its Value twin
        /// and the Defination key. CalculateProRataOnMinimumWorkingDay holds similar words in a
        /// different place, so that prefix does not reach it.
        /// </summary>
        public const string MinimumWorkingDaysConstraint = "MinimumWorkingDaysConstraint";
        public const string MinimumWorkingDaysConstraintValue = "MinimumWorkingDaysConstraintValue";
        public const string MinimumWorkingDaysConstraintDefination = "MinimumWorkingDaysConstraintDefination";
        public const string YearlyCreditRounding = "YearlyCreditRounding";
        public const string CalculateProRataOnMinimumWorkingDay = "CalculateProRataOnMinimumWorkingDay";
        public const string MedicalCertificateCompulsaryDay = "MedicalCertificateCompulsaryDay";
        public const string LeaveDaysInDenominator = "LeaveDaysInDenominator";
        public const string DeductDaysFromDenominator = "DeductDaysFromDenominator";
        public const string MIType = "MIType";
        public const string MISlabFID = "MISlabFID";
        public const string QuaterlyIncr = "QuaterlyIncr";
        /// <summary>
        /// EncashmentDays begins with the text of Encashment, as does EncashmentIn further down.
        /// Its twin ends in "Values" with an s, unlike most twins here, and
        /// MaximumLeaveInstanceMonthValues follows the same plural form.
        /// </summary>
        public const string EncashmentDays = "EncashmentDays";
        public const string EncashmentDaysValues = "EncashmentDaysValues";
        /// <summary>
        /// MaximumLeaveInstanceMonth begins with the text of MaximumLeaveInstance, so a prefix
        /// match on that key returns six entries. These are the base key, the SL and Month
        /// variants, and their Value or Values twins.
        /// </summary>
        public const string MaximumLeaveInstanceMonth = "MaximumLeaveInstanceMonth";
        public const string MaximumLeaveInstanceMonthValues = "MaximumLeaveInstanceMonthValues";
        public const string IsFromDateForPastApplDays = "IsFromDateForPastApplDays";
        public const string IsToDateForPastApplDays = "IsToDateForPastApplDays";
        /// <summary>
        /// Here the field name and value differ: CompensatoryUtilisation stores
        /// "IsCompensatoryUtilisation". Code expecting the value to equal the field's own name will
        /// not find it. The next constant's value differs from this one only by the word "Off".
        /// </summary>
        public const string CompensatoryUtilisation = "IsCompensatoryUtilisation";
        public const string IsCompensatoryOffUtilisation = "IsCompensatoryOffUtilisation";
        public const string RestrictUtlistationTo = "RestrictUtlistationTo";
        public const string RestrictUtlistationValue = "RestrictUtlistationValue";
        /// <summary>
        /// EntityMasterID, EntityDefinitionPid, EntityCondition and EntityGrid share the "Entity"
        /// prefix with EntityAttr above, but DOJ and DOC sit among them. Grouping by prefix and
        /// grouping by position therefore give different sets.
        /// </summary>
        public const string EntityMasterID = "EntityMasterID";
        public const string EntityDefinitionPid = "EntityDefinitionPid";
        public const string DOJ = "DOJ";
        public const string DOC = "DOC";
        public const string EntityCondition = "EntityCondition";
        public const string ECondition = "ECondition";
        public const string EntityGrid = "EntityGrid";
        /// <summary>
        /// These nine keys, plus DOJCondition and DOCCondition, end in "Condition", as do
        /// EntityCondition, ECondition and IsEntityCondition. The two COMPCOND keys that follow end
        /// in upper-case "COND", so a suffix test on "Condition" skips them.
        /// </summary>
        public const string BranchCondition = "BranchCondition";
        public const string DivisionCondition = "DivisionCondition";
        public const string DeptCondition = "DeptCondition";
        public const string GradeCondition = "GradeCondition";
        public const string DesignCondition = "DesignCondition";
        public const string ProjectCondition = "ProjectCondition";
        public const string UnitCondition = "UnitCondition";
        public const string CategoryCondition = "CategoryCondition";
        public const string UdfCondition = "UdfCondition";
        public const string DOJCondition = "DOJCondition";
        public const string DOCCondition = "DOCCondition";
        public const string DOJCOMPCOND = "DOJCOMPCOND";
        public const string DOCCOMPCOND = "DOCCOMPCOND";
        public const string IsEntityCondition = "IsEntityCondition";
        /// <summary>
        /// Half-day and full-day compensatory adjustment each come as an Is key and a Value key.
        /// This gives two pairs after AllowFutureLeaveAdjustment.
        /// </summary>
        public const string AllowFutureLeaveAdjustment = "AllowFutureLeaveAdjustment";
        public const string IsHalfCompAdjustment = "IsHalfCompAdjustment";
        public const string IsFullCompAdjustment = "IsFullCompAdjustment";
        public const string HalfDayAdjustmentValue = "HalfDayAdjustmentValue";
        public const string FullDayAdjustmentValue = "FullDayAdjustmentValue";
        /// <summary>
        /// IsPromptRuleApplied precedes ten numbered rule keys, and each rule has three condition
        /// keys, so the prompt rules take 41 keys in total. A prefix match on "IsPromptRule1"
        /// returns eight keys: IsPromptRule1, IsPromptRule10 and the three Cond keys of each.
        /// Numbered lookups should therefore compare whole strings.
        /// </summary>
        public const string IsPromptRuleApplied = "IsPromptRuleApplied";
        public const string IsPromptRule1 = "IsPromptRule1";
        public const string IsPromptRule2 = "IsPromptRule2";
        public const string IsPromptRule3 = "IsPromptRule3";
        public const string IsPromptRule4 = "IsPromptRule4";
        public const string IsPromptRule5 = "IsPromptRule5";
        public const string IsPromptRule6 = "IsPromptRule6";
        public const string IsPromptRule7 = "IsPromptRule7";
        public const string IsPromptRule8 = "IsPromptRule8";
        public const string IsPromptRule9 = "IsPromptRule9";
        public const string IsPromptRule10 = "IsPromptRule10";
        /// <summary>
        /// Conditions are numbered 1 to 3 per rule. Adding a fourth condition would need ten new
        /// keys, one per rule.
        /// </summary>
        public const string IsPromptRule1Cond1 = "IsPromptRule1Cond1";
        public const string IsPromptRule1Cond2 = "IsPromptRule1Cond2";
        public const string IsPromptRule1Cond3 = "IsPromptRule1Cond3";
        public const string IsPromptRule2Cond1 = "IsPromptRule2Cond1";
        public const string IsPromptRule2Cond2 = "IsPromptRule2Cond2";
        public const string IsPromptRule2Cond3 = "IsPromptRule2Cond3";
        public const string IsPromptRule3Cond1 = "IsPromptRule3Cond1";
        public const string IsPromptRule3Cond2 = "IsPromptRule3Cond2";
        public const string IsPromptRule3Cond3 = "IsPromptRule3Cond3";
        public const string IsPromptRule4Cond1 = "IsPromptRule4Cond1";
        public const string IsPromptRule4Cond2 = "IsPromptRule4Cond2";
        public const string IsPromptRule4Cond3 = "IsPromptRule4Cond3";
        public const string IsPromptRule5Cond1 = "IsPromptRule5Cond1";
        public const string IsPromptRule5Cond2 = "IsPromptRule5Cond2";
        public const string IsPromptRule5Cond3 = "IsPromptRule5Cond3";
        public const string IsPromptRule6Cond1 = "IsPromptRule6Cond1";
        public const string IsPromptRule6Cond2 = "IsPromptRule6Cond2";
        public const string IsPromptRule6Cond3 = "IsPromptRule6Cond3";
        public const string IsPromptRule7Cond1 = "IsPromptRule7Cond1";
        public const string IsPromptRule7Cond2 = "IsPromptRule7Cond2";
        public const string IsPromptRule7Cond3 = "IsPromptRule7Cond3";
        public const string IsPromptRule8Cond1 = "IsPromptRule8Cond1";
        public const string IsPromptRule8Cond2 = "IsPromptRule8Cond2";
        public const string IsPromptRule8Cond3 = "IsPromptRule8Cond3";
        public const string IsPromptRule9Cond1 = "IsPromptRule9Cond1";
        public const string IsPromptRule9Cond2 = "IsPromptRule9Cond2";
        public const string IsPromptRule9Cond3 = "IsPromptRule9Cond3";
        public const string IsPromptRule10Cond1 = "IsPromptRule10Cond1";
        public const string IsPromptRule10Cond2 = "IsPromptRule10Cond2";
        public const string IsPromptRule10Cond3 = "IsPromptRule10Cond3";
        /// <summary>
        /// FNFDaysEncash and FNFMaxEnchDays form a pair apart from the LeaveEncash group below. A
        /// search for the text "Encash" finds the first but not the second.
        /// </summary>
        public const string FNFDaysEncash = "FNFDaysEncash";
        public const string FNFMaxEnchDays = "FNFMaxEnchDays";
        public const string NotAllowHalfDay = "NotAllowHalfDay";
        public const string HalfDays = "HalfDays";
        /// <summary>
        /// LeaveEncash, MaxEncashDays and LeaveEncashedTimes contain "Encash", while EncashmentIn
        /// contains "Encashment". EncashmentIn therefore also turns up in any search on
        /// "Encashment" together with the keys above.
        /// </summary>
        public const string LeaveEncash = "LeaveEncash";
        public const string MaxEncashDays = "MaxEncashDays";
        public const string EncashmentIn = "EncashmentIn";
        /// <summary>
        /// LeaveEncashedTimes ends with the full text of EncashedTimes, so a suffix match on
        /// EncashedTimes returns both keys.
        /// </summary>
        public const string LeaveEncashedTimes = "LeaveEncashedTimes";
        public const string EncashedTimes = "EncashedTimes";
        public const string YearlyFiftyPercentLeave = "YearlyFiftyPercentLeave";
        public const string AttendancePercent = "AttendancePercent";
        /// <summary>
        /// This is the last key of the struct. Any key added after it must differ from every value
        /// above, including the lower-case ones, because two constants with the same text would
        /// resolve to one entry.
        /// </summary>
        public const string LeaveBalanceCheckInMannualAttendance = "LeaveBalanceCheckInMannualAttendance";
        #endregion Field Declaration
    }
    #endregion PolicyXMLNodes
}
