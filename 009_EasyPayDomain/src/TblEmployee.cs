/*
 * Holds one employee record as a serializable object: a private field per column and a public
 * virtual property over each, plus two flags callers can read to learn whether the record was
 * edited or marked for removal. The constructor fills the fields directly, so a new instance
 * starts with IsChanged false. After that, only property setters and MarkAsDeleted raise the flag.
 * Each setter compares the incoming value with the stored one before storing it and ORs the result
 * into the shared m_isChanged field, which no member of this class ever clears. Strings, numbers,
 * booleans and chars compare by value, nullable dates with Nullable.Equals, and related Tbl
 * objects by reference only.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// Object representation of Table_11_Employee</summary>
    [Serializable]
    public class TblEmployee
    {
        #region Private properties
        /// <summary>
        /// Shared dirty flag written by every setter through |=. It goes from false to true at the
        /// first assignment that differs from the stored value and then stays true. Putting a field
        /// back to its earlier value does not lower it: Fname "" then "A" then "" leaves it true.
        /// Because the class is [Serializable], this flag is serialized with the data, so a copy
        /// restored from a stream keeps the same dirty state.
        /// </summary>
        private Boolean m_isChanged;
        /// <summary>
        /// Raised only by MarkAsDeleted and exposed read-only through IsDeleted. No member of this
        /// class lowers it again, so once set it lasts for the life of the instance.
        /// </summary>
        private Boolean m_isDeleted;
     
        /// <summary>
        /// Plain int keys start at 0 in the constructor. Their setters store any int, negatives
        /// included, with no range check.
        /// </summary>
        private int m_company_fid;
        private int m_employee_pid;
        /// <summary>
        /// String fields start as String.Empty rather than null, so reading a property of a new
        /// instance gives "" until a caller assigns something. The setters still accept null.
        /// </summary>
        private string m_employeecode;
        private string m_employeecode_temp;
        private string m_title;
        private string m_fname;
        private string m_mname;
        private string m_lname;
        private string m_fathersname;
        private string m_husbandname;
        private string m_gender;
        /// <summary>
        /// Nullable dates start as null, and null is the "no date" state. Their setters compare
        /// with Nullable.Equals, so assigning null over null is not a change but assigning any date
        /// over null is.
        /// </summary>
        private DateTime? m_dateofbirth;
        private DateTime? m_dateofjoining;
        private DateTime? m_dateofprobation;
        private DateTime? m_traineeDate;
        private DateTime? m_dateofconfirmation;
        private DateTime? m_scheduleddateofexit;
        private DateTime? m_dateofexitintimation;
        private DateTime? m_dateofepfjoining;
        private DateTime? m_dateofepsjoining;
        private DateTime? m_dateofepsexit;
        private DateTime? m_dateofexit;
        /// <summary>
        /// Kept as an int, separate from m_noticeperiod_indays and m_overridenp further down. The
        /// three are stored and flagged independently; no code here keeps them consistent with one
        /// another.
        /// </summary>
        private int m_noticeperiod;
        /// <summary>
        /// A double rather than an int, so fractional values such as 2.5 are stored as given.
        /// </summary>
        private double m_shortnoticedays;
        private string m_reasonforexit;
        /// <summary>
        /// Reference to a related object rather than an int key. The constructor gives each
        /// instance its own empty object, so the getter does not return null on a new record, but
        /// the setter accepts null.
        /// </summary>
        private TblTypeofexit m_typeofexit_fid;
        /// <summary>
        /// Boolean applicability switches start false. Each is stored independently; nothing here
        /// links one switch to another or to the matching number fields below.
        /// </summary>
        private Boolean m_pfapplicable;
        private Boolean m_pensionapplicable;
        private Boolean m_esiapplicable;
        private Boolean m_ptaxapplicable;
        private Boolean m_lwfapplicable;
        private string m_pfno;
        private string m_ssn;
        private string m_esino;
        private string m_pan;
        private string m_swapcardno;
        private string m_ticketno;
        private string m_exportcode;
        /// <summary>
        /// Boolean kept on its own; the constructor sets it false and the setter flags only an
        /// actual flip.
        /// </summary>
        private Boolean m_contractemp;
        /// <summary>
        /// Related-object references, each initialised in the constructor to a fresh instance of
        /// its own type. The setters flag a change only when a different object reference is
        /// assigned, not when the contents of the current object differ.
        /// </summary>
        private TblBranch m_branch_fid;
        private TblDepartment m_department_fid;
        private TblGrade m_grade_fid;
        private TblDesignation m_designation_fid;
        private TblUnit m_unit_fid;
        private TblDivision m_division_fid;
        private TblProject m_project_fid;
        private TblEmployeecategory m_employeecategory_fid;
        private TblCostcategory m_costcategory_fid;
        private TblCurrency m_currency_fid;
        private TblCt m_ct_fid;
        private TblAttendanceyeardefinition m_attendanceyeardefinition_fid;
        /// <summary>
        /// Freeze flag, date and reason are three independent fields. Setting Freeze true does not
        /// fill Freezedate or Freezereason; each must be assigned separately.
        /// </summary>
        private Boolean m_freeze;
        private DateTime? m_freezedate;
        private string m_freezereason;
        private Boolean m_employeenonactive;
        private Boolean m_enableemployeeautoincrement;
        private DateTime? m_employeeautoincrementdate;
        /// <summary>
        /// The override flag and the seven weekday flags are stored separately. Setting a weekday
        /// flag does not turn on the override, and clearing the override does not clear the
        /// weekdays.
        /// </summary>
        private Boolean m_weeklyoffoverride;
        private Boolean m_weeklyoffsun;
        private Boolean m_weeklyoffmon;
        private Boolean m_weeklyofftue;
        private Boolean m_weeklyoffwed;
        private Boolean m_weeklyoffthu;
        private Boolean m_weeklyofffri;
        private Boolean m_weeklyoffsat;
        /// <summary>
        /// Not assigned in the constructor. It still starts false, because that is the language
        /// default for a bool field, the same value the other flags get explicitly.
        /// </summary>
        private Boolean m_tdsModuleNotApplicable;

        /// <summary>
        /// Override switch paired with a related-object reference on the next line. The reference
        /// is always created in the constructor, whatever the switch says, so a reader of
        /// EmployeePayrollCalcbaseFid sees a non-null object even when the override is false.
        /// </summary>
        private Boolean m_employeepayrollcalcbaseoverride;
        private TblPayrollcalcbase m_employeepayrollcalcbase_fid;
        /// <summary>
        /// Override switch for the hourly rate on the next line. The rate is a double that starts
        /// at 0 and is kept whether or not the switch is on.
        /// </summary>
        private Boolean m_employeeegradeotrateoverride;
        private double m_employeeotrateperhour;

        /// <summary>
        /// Two parallel address blocks. The first uses plain names, and the second repeats the same
        /// parts with a leading "p". All sixteen start as "" and are independent of each other.
        /// </summary>
        private string m_flat;
        private string m_premise;
        private string m_road;
        private string m_area;
        private string m_town;
        private string m_pincode;
        private string m_state;
        private string m_country;
        private string m_pflat;
        private string m_ppremise;
        private string m_proad;
        private string m_parea;
        private string m_ptown;
        private string m_ppincode;
        private string m_pstate;
        private string m_pcountry;
        /// <summary>
        /// Contact strings are stored exactly as given. No format or length check is made on phone
        /// numbers or email values.
        /// </summary>
        private string m_phone1;
        private string m_phone2;
        private string m_mobile;
        private string m_email;
        private string m_maritalstatus;
        /// <summary>
        /// Stored regardless of m_maritalstatus; the two fields are not cross-checked.
        /// </summary>
        private DateTime? m_dateofmarriage;
        /// <summary>
        /// Count kept as an int starting at 0. The setter accepts any int, including negative
        /// values.
        /// </summary>
        private int m_children;
        private string m_birthplace;
        private string m_religion;
        private string m_bloodgroup;
        private string m_caste;
        private string m_subcaste;
        private string m_languages;
        /// <summary>
        /// Height and weight are doubles starting at 0, stored without units or range checks.
        /// </summary>
        private double m_height;
        private double m_weight;
        private string m_identificationmark;
        private string m_nationality;
        /// <summary>
        /// Flag and passport details are separate fields. Turning the flag on does not require or
        /// create any passport values.
        /// </summary>
        private Boolean m_internationalworker;
        private string m_passportnumber;
        private DateTime? m_passportissuedate;
        private DateTime? m_passportexpirydate;
        private string m_passportplaceofissue;
        private string m_vehicledetails;
        private string m_drivinglicenceno;
        private DateTime? m_drivinglicenceissuedate;
        private DateTime? m_drivinglicenceexpirydate;
        private DateTime? m_EMTRegistrationDate;
        /// <summary>
        /// The three licence class flags are independent booleans, so any combination, including
        /// none, can be stored alongside the licence number and dates.
        /// </summary>
        private Boolean m_drivinglicencetwowheeler;
        private Boolean m_drivinglicencethreewheeler;
        private Boolean m_drivinglicencefourwheeler;
        private string m_professionalmembershipdetails;
        private Boolean m_offered;
        private string m_offerrefno;
        private DateTime? m_offerdate;
        private DateTime? m_offervaliditydate;
        /// <summary>
        /// Stored as a plain int key, unlike most other related records here, which are held as
        /// object references.
        /// </summary>
        private int m_offerheadhrmemployee_fid;
        /// <summary>
        /// Object reference created fresh in the constructor and compared by reference in its
        /// setter, like the other Tbl fields.
        /// </summary>
        private TblRecruitmenttype m_recruitmenttype_fid;
        /// <summary>
        /// Offer and appointment data form two groups of independent fields. Setting Appointed or
        /// AppointmentCancelled does not touch the offer fields or the other appointment fields.
        /// </summary>
        private Boolean m_appointed;
        private string m_appointmentrefno;
        private DateTime? m_appointmentdate;
        private DateTime? m_appointmentdateofjoining;
        /// <summary>
        /// Training duration is a double, so part values are kept as given.
        /// </summary>
        private double m_appointmentdurationoftraining;
        private Boolean m_appointmentcancelled;
        private Boolean m_notonpayroll;
        private string m_employeedevicecode;
        private string m_punchstatus;
        private string m_personalemail;
        /// <summary>
        /// Month number held as an int starting at 0. Its setter accepts any int, so values outside
        /// 1 to 12 are stored unchanged.
        /// </summary>
        private int m_enableemployeeautoincrementmonth;
        /// <summary>
        /// Stop switch and stop month are stored separately; the month keeps its value even when
        /// the switch is false.
        /// </summary>
        private Boolean m_isStopPFInterestCalculate;
        private int m_StopMonthOfCalculatePFI;
        //HR-Social Security
        private DateTime? m_dateofjoininggroup;
        private DateTime? m_lastreportingday;
        private DateTime? m_DateOfEntryInGratuityScheme;
        private DateTime? m_DateOfEntryInSAScheme;
        /// <summary>
        /// String identifier that starts as "" and is compared by value in its setter.
        /// </summary>
        private string m_GratuityTrust_ID_Employee;
        private Boolean m_GratuitySchemeApplicable;
        private Boolean m_SASchemeApplicable;
        /// <summary>
        /// These scheme keys are plain ints starting at 0, separate from the matching applicability
        /// booleans and entry dates.
        /// </summary>
        private int m_SAScheme_Fid;
        private int m_specialisaton_fid;
        private int m_GratuityScheme_Fid;
        private string m_PFUAN;
        /// <summary>
        /// Single-character codes that start as a space, ' ', rather than '\0'. A caller testing
        /// for "unset" on a new record sees ' '.
        /// </summary>
        private Char m_EducationalStatus;
        private Char m_PhysicallyHandicap;
        private Char m_PhysicallyHandicapCategory;
        /// <summary>
        /// Plain int keys, all starting at 0 and stored without checks.
        /// </summary>
        private int m_empstatus_fid;
        private int m_minimumwagecategory_fid;
        private int m_PayrollCycleDefinition_fid;

        /// <summary>
        /// Override switch kept next to a day count that is stored separately from m_noticeperiod.
        /// Nothing here chooses between the two counts.
        /// </summary>
        private bool m_overridenp;
        private int m_noticeperiod_indays;
        private string m_EmployeeOtherInformation1;
        private string m_PreviousUAN;
        private string m_EmployeeGroupCode;
        #endregion

       
        /// <summary>
        /// Constructor
        /// </summary>
        public TblEmployee()
        {
		    // Fields are assigned directly, not through the properties. This keeps m_isChanged
		    // false for a brand-new object; routing these values through the setters would flag
		    // every string field, because null differs from "". m_isChanged, m_isDeleted and
		    // m_tdsModuleNotApplicable are left to their default false.
		    m_company_fid = 0;
            m_employee_pid = 0;
            m_employeecode = String.Empty;
            m_employeecode_temp = String.Empty;
            m_title = String.Empty;
            m_fname = String.Empty;
            m_mname = String.Empty;
            m_lname = String.Empty;
            m_fathersname = String.Empty;
            m_husbandname = String.Empty;
            m_gender = String.Empty;
            m_dateofbirth = null;
            m_dateofjoining = null;
            m_dateofprobation = null;
            m_traineeDate = null;
            m_dateofconfirmation = null;
            m_scheduleddateofexit = null;
            m_dateofexitintimation = null;
            m_dateofepfjoining = null;
            m_dateofepsjoining = null;
            m_dateofepsexit = null;
            m_dateofexit = null;
            m_noticeperiod = 0;
            m_shortnoticedays = 0;
            m_reasonforexit = String.Empty;
            // A new object is created per employee, so no two instances share these related
            // objects. Replacing one later through its property always flags a change, because the
            // new reference differs, even if the new object holds identical data.
            m_typeofexit_fid = new TblTypeofexit();
            m_pfapplicable = false;
            m_pensionapplicable = false;
            m_esiapplicable = false;
            m_ptaxapplicable = false;
            m_lwfapplicable = false;
            m_pfno = String.Empty;
            m_ssn = String.Empty;
            m_esino = String.Empty;
            m_pan = String.Empty;
            m_swapcardno = String.Empty;
            m_ticketno = String.Empty;
            m_exportcode = String.Empty;
            m_contractemp = false;
            // Each related reference gets its own fresh, empty instance. The order of these
            // assignments does not matter, since no field's starting value depends on another.
            m_branch_fid = new TblBranch();
            m_department_fid = new TblDepartment();
            m_grade_fid = new TblGrade();
            m_designation_fid = new TblDesignation();
            m_unit_fid = new TblUnit();
            m_division_fid = new TblDivision();
            m_project_fid = new TblProject();
            m_employeecategory_fid = new TblEmployeecategory();
            m_costcategory_fid = new TblCostcategory();
            m_currency_fid = new TblCurrency();
            m_ct_fid = new TblCt();
            m_attendanceyeardefinition_fid = new TblAttendanceyeardefinition();
            m_freeze = false;
            m_freezedate = null;
            m_freezereason = String.Empty;
            m_employeenonactive = false;
            m_enableemployeeautoincrement = false;
            m_employeeautoincrementdate = null;
            m_weeklyoffoverride = false;
            m_weeklyoffsun = false;
            m_weeklyoffmon = false;
            m_weeklyofftue = false;
            m_weeklyoffwed = false;
            m_weeklyoffthu = false;
            m_weeklyofffri = false;
            m_weeklyoffsat = false;
            m_employeepayrollcalcbaseoverride = false;
            // Created even though m_employeepayrollcalcbaseoverride starts false, so the getter is
            // non-null from the start.
            m_employeepayrollcalcbase_fid = new TblPayrollcalcbase();
            m_employeeegradeotrateoverride = false;
            m_employeeotrateperhour = 0;
            m_flat = String.Empty;
            m_premise = String.Empty;
            m_road = String.Empty;
            m_area = String.Empty;
            m_town = String.Empty;
            m_pincode = String.Empty;
            m_state = String.Empty;
            m_country = String.Empty;
            m_pflat = String.Empty;
            m_ppremise = String.Empty;
            m_proad = String.Empty;
            m_parea = String.Empty;
            m_ptown = String.Empty;
            m_ppincode = String.Empty;
            m_pstate = String.Empty;
            m_pcountry = String.Empty;
            m_phone1 = String.Empty;
            m_phone2 = String.Empty;
            m_mobile = String.Empty;
            m_email = String.Empty;
            m_maritalstatus = String.Empty;
            m_dateofmarriage = null;
            m_children = 0;
            m_birthplace = String.Empty;
            m_religion = String.Empty;
            m_bloodgroup = String.Empty;
            m_caste = String.Empty;
            m_subcaste = String.Empty;
            m_languages = String.Empty;
            m_height = 0;
            m_weight = 0;
            m_identificationmark = String.Empty;
            m_nationality = String.Empty;
            m_internationalworker = false;
            m_passportnumber = String.Empty;
            m_passportissuedate = null;
            m_passportexpirydate = null;
            m_passportplaceofissue = String.Empty;
            m_vehicledetails = String.Empty;
            m_drivinglicenceno = String.Empty;
            m_drivinglicenceissuedate = null;
            m_drivinglicenceexpirydate = null;
            m_EMTRegistrationDate = null;
            m_drivinglicencetwowheeler = false;
            m_drivinglicencethreewheeler = false;
            m_drivinglicencefourwheeler = false;
            m_professionalmembershipdetails = String.Empty;
            m_offered = false;
            m_offerrefno = String.Empty;
            m_offerdate = null;
            m_offervaliditydate = null;
            m_offerheadhrmemployee_fid = 0;
            // The recruitment type gets a fresh object, whereas m_offerheadhrmemployee_fid just
            // above stays an int 0.
            m_recruitmenttype_fid = new TblRecruitmenttype();
            m_appointed = false;
            m_appointmentrefno = String.Empty;
            m_appointmentdate = null;
            m_appointmentdateofjoining = null;
            m_appointmentdurationoftraining = 0;
            m_appointmentcancelled = false;
            m_notonpayroll = false;
            m_employeedevicecode = String.Empty;
            m_punchstatus = String.Empty;
            m_personalemail = String.Empty;
            m_enableemployeeautoincrementmonth = 0;
            m_isStopPFInterestCalculate = false;
            m_StopMonthOfCalculatePFI = 0;
            //HR-Social-Security
            m_dateofjoininggroup = null;
            m_lastreportingday = null;
            m_DateOfEntryInGratuityScheme = null;
            m_DateOfEntryInSAScheme = null;
            m_GratuityTrust_ID_Employee = String.Empty;
            m_GratuitySchemeApplicable = false;
            m_SASchemeApplicable = false;
            m_SAScheme_Fid = 0;
            m_specialisaton_fid = 0;
            m_GratuityScheme_Fid = 0;
            m_PFUAN = String.Empty;
            // Char fields start as a space, so a new record has a printable placeholder here
            // rather than '\0'.
            m_EducationalStatus = ' ';
            m_PhysicallyHandicap = ' ';
            m_PhysicallyHandicapCategory = ' ';
            m_empstatus_fid = 0;
            // Assigned in a different order from the declarations. This is harmless, since each
            // assignment is independent.
            m_PayrollCycleDefinition_fid = 0;
            m_minimumwagecategory_fid = 0;

            m_overridenp = false;
            m_noticeperiod_indays = 0;
            m_EmployeeOtherInformation1 = string.Empty;
            m_PreviousUAN = String.Empty;

            // Last field set. Every string field in the class ends the constructor as "", except
            // ones later assigned null through a setter.
            m_EmployeeGroupCode = String.Empty;
        }

        #region Public properties

        /// <summary>
        /// Every settable property follows this pattern: the getter returns the field; the setter
        /// first ORs "old differs from new" into m_isChanged, then stores the value. Properties are
        /// virtual, so a subclass can override either accessor.
        /// </summary>
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // The comparison must run before the store. Reversing the two lines would compare
                // the new value with itself and never raise the flag.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        public virtual int EmployeePid
        {
            get { return m_employee_pid; }
            set
            {
                m_isChanged |= (m_employee_pid != value);
                m_employee_pid = value;
            }
        }

        public virtual string Employeecode
        {
            get { return m_employeecode; }
            set
            {
                // String != compares content ordinally and case-sensitively. "ab" to "AB" flags a
                // change, assigning an equal string held in a different object does not, and null
                // over "" does flag.
                m_isChanged |= (m_employeecode != value);
                m_employeecode = value;
            }
        }

        public virtual string EmployeecodeTemp
        {
            get { return m_employeecode_temp; }
            set
            {
                // Stored and flagged separately from Employeecode. Setting one does not copy into
                // or compare against the other.
                m_isChanged |= (m_employeecode_temp != value);
                m_employeecode_temp = value;
            }
        }

        public virtual string Title
        {
            get { return m_title; }
            set
            {
                m_isChanged |= (m_title != value);
                m_title = value;
            }
        }

        public virtual string Fname
        {
            get { return m_fname; }
            set
            {
                m_isChanged |= (m_fname != value);
                m_fname = value;
            }
        }

        public virtual string Mname
        {
            get { return m_mname; }
            set
            {
                m_isChanged |= (m_mname != value);
                m_mname = value;
            }
        }

        public virtual string Lname
        {
            get { return m_lname; }
            set
            {
                m_isChanged |= (m_lname != value);
                m_lname = value;
            }
        }

        public virtual string Fathersname
        {
            get { return m_fathersname; }
            set
            {
                m_isChanged |= (m_fathersname != value);
                m_fathersname = value;
            }
        }

        public virtual string Husbandname
        {
            get { return m_husbandname; }
            set
            {
                m_isChanged |= (m_husbandname != value);
                m_husbandname = value;
            }
        }

        public virtual string Gender
        {
            get { return m_gender; }
            set
            {
                m_isChanged |= (m_gender != value);
                m_gender = value;
            }
        }

        public virtual DateTime? Dateofbirth
        {
            get { return m_dateofbirth; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus a value as different.
                // When both have values it uses DateTime equality, which compares ticks only. A
                // date with the same ticks but a different DateTimeKind therefore does not flag a
                // change.
                m_isChanged |= !Nullable.Equals(m_dateofbirth, value);
                m_dateofbirth = value;
            }
        }

        public virtual DateTime? Dateofjoining
        {
            get { return m_dateofjoining; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofjoining, value);
                m_dateofjoining = value;
            }
        }

        public virtual DateTime? Dateofprobation
        {
            get { return m_dateofprobation; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofprobation, value);
                m_dateofprobation = value;
            }
        }

        public virtual DateTime? traineeDate
        {
            get { return m_traineeDate; }
            set
            {
                // Same nullable-date comparison as the other date setters. This property name
                // starts with a lower-case letter, unlike its neighbours.
                m_isChanged |= !Nullable.Equals(m_traineeDate, value);
                m_traineeDate = value;
            }
        }

        public virtual DateTime? Dateofepfjoining
        {
            get { return m_dateofepfjoining; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofepfjoining, value);
                m_dateofepfjoining = value;
            }
        }

        public virtual DateTime? Dateofepsjoining
        {
            get { return m_dateofepsjoining; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofepsjoining, value);
                m_dateofepsjoining = value;
            }
        }

        public virtual DateTime? Dateofepsexit
        {
            get { return m_dateofepsexit; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofepsexit, value);
                m_dateofepsexit = value;
            }
        }

        public virtual DateTime? Dateofconfirmation
        {
            get { return m_dateofconfirmation; }
            set
            {
                // Confirmation, scheduled exit, exit intimation and exit dates are independent. No
                // ordering between them, such as exit after joining, is enforced here.
                m_isChanged |= !Nullable.Equals(m_dateofconfirmation, value);
                m_dateofconfirmation = value;
            }
        }

        public virtual DateTime? Scheduleddateofexit
        {
            get { return m_scheduleddateofexit; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_scheduleddateofexit, value);
                m_scheduleddateofexit = value;
            }
        }

        public virtual DateTime? Dateofexitintimation
        {
            get { return m_dateofexitintimation; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofexitintimation, value);
                m_dateofexitintimation = value;
            }
        }

        public virtual DateTime? Dateofexit
        {
            get { return m_dateofexit; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofexit, value);
                m_dateofexit = value;
            }
        }

        public virtual int Noticeperiod
        {
            get { return m_noticeperiod; }
            set
            {
                // Int comparison, so 30 to 30 is no change and 30 to 31 is a change. Negative
                // values are accepted.
                m_isChanged |= (m_noticeperiod != value);
                m_noticeperiod = value;
            }
        }

        public virtual double Shortnoticedays
        {
            get { return m_shortnoticedays; }
            set
            {
                // Double != compares numerically. 0.0 and -0.0 count as equal, so no change is
                // flagged. NaN is never equal to itself, so assigning double.NaN flags a change
                // every time, even over an existing NaN.
                m_isChanged |= (m_shortnoticedays != value);
                m_shortnoticedays = value;
            }
        }

        public virtual string Reasonforexit
        {
            get { return m_reasonforexit; }
            set
            {
                m_isChanged |= (m_reasonforexit != value);
                m_reasonforexit = value;
            }
        }

        public virtual TblTypeofexit TypeofexitFid
        {
            get { return m_typeofexit_fid; }
            set
            {
                // ReferenceEquals only asks whether it is the same object. Assigning a different
                // TblTypeofexit with identical contents flags a change, and editing fields of the
                // current object through its own properties leaves this flag untouched. Null over
                // the constructor's fresh object also flags.
                m_isChanged |= !object.ReferenceEquals(m_typeofexit_fid, value);
                m_typeofexit_fid = value;
            }
        }

        public virtual Boolean Pfapplicable
        {
            get { return m_pfapplicable; }
            set
            {
                // Bool comparison flags only a real flip: false to true or true to false.
                // Re-assigning the same value leaves the flag as it was.
                m_isChanged |= (m_pfapplicable != value);
                m_pfapplicable = value;
            }
        }

        public virtual Boolean Pensionapplicable
        {
            get { return m_pensionapplicable; }
            set
            {
                m_isChanged |= (m_pensionapplicable != value);
                m_pensionapplicable = value;
            }
        }

        public virtual Boolean Esiapplicable
        {
            get { return m_esiapplicable; }
            set
            {
                m_isChanged |= (m_esiapplicable != value);
                m_esiapplicable = value;
            }
        }

        public virtual Boolean Ptaxapplicable
        {
            get { return m_ptaxapplicable; }
            set
            {
                m_isChanged |= (m_ptaxapplicable != value);
                m_ptaxapplicable = value;
            }
        }

        public virtual Boolean Lwfapplicable
        {
            get { return m_lwfapplicable; }
            set
            {
                m_isChanged |= (m_lwfapplicable != value);
                m_lwfapplicable = value;
            }
        }

        public virtual string Pfno
        {
            get { return m_pfno; }
            set
            {
                // Identifier strings here and below are stored verbatim; there is no trimming,
                // case folding or format check. "A1 " and "A1" count as different values.
                m_isChanged |= (m_pfno != value);
                m_pfno = value;
            }
        }

        public virtual string Ssn
        {
            get { return m_ssn; }
            set
            {
                m_isChanged |= (m_ssn != value);
                m_ssn = value;
            }
        }

        public virtual string Esino
        {
            get { return m_esino; }
            set
            {
                m_isChanged |= (m_esino != value);
                m_esino = value;
            }
        }

        public virtual string Pan
        {
            get { return m_pan; }
            set
            {
                m_isChanged |= (m_pan != value);
                m_pan = value;
            }
        }

        public virtual string Swapcardno
        {
            get { return m_swapcardno; }
            set
            {
                m_isChanged |= (m_swapcardno != value);
                m_swapcardno = value;
            }
        }

        public virtual string Ticketno
        {
            get { return m_ticketno; }
            set
            {
                m_isChanged |= (m_ticketno != value);
                m_ticketno = value;
            }
        }

        public virtual string Exportcode
        {
            get { return m_exportcode; }
            set
            {
                m_isChanged |= (m_exportcode != value);
                m_exportcode = value;
            }
        }

        public virtual Boolean Contractemp
        {
            get { return m_contractemp; }
            set
            {
                m_isChanged |= (m_contractemp != value);
                m_contractemp = value;
            }
        }

        public virtual TblBranch BranchFid
        {
            get { return m_branch_fid; }
            set
            {
                // Reference comparison, as in TypeofexitFid. Swapping in a freshly loaded copy of
                // the same branch flags a change.
                m_isChanged |= !object.ReferenceEquals(m_branch_fid, value);
                m_branch_fid = value;
            }
        }

        public virtual TblDepartment DepartmentFid
        {
            get { return m_department_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_department_fid, value);
                m_department_fid = value;
            }
        }

        public virtual TblGrade GradeFid
        {
            get { return m_grade_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_grade_fid, value);
                m_grade_fid = value;
            }
        }

        public virtual TblDesignation DesignationFid
        {
            get { return m_designation_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_designation_fid, value);
                m_designation_fid = value;
            }
        }

        public virtual TblUnit UnitFid
        {
            get { return m_unit_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_unit_fid, value);
                m_unit_fid = value;
            }
        }

        public virtual TblDivision DivisionFid
        {
            get { return m_division_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_division_fid, value);
                m_division_fid = value;
            }
        }

        public virtual TblProject ProjectFid
        {
            get { return m_project_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_project_fid, value);
                m_project_fid = value;
            }
        }

        public virtual TblEmployeecategory EmployeecategoryFid
        {
            get { return m_employeecategory_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_employeecategory_fid, value);
                m_employeecategory_fid = value;
            }
        }

        public virtual TblCostcategory CostcategoryFid
        {
            get { return m_costcategory_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_costcategory_fid, value);
                m_costcategory_fid = value;
            }
        }

        public virtual TblCurrency CurrencyFid
        {
            get { return m_currency_fid; }
            set
            {
                m_isChanged |= !object.ReferenceEquals(m_currency_fid, value);
                m_currency_fid = value;
            }
        }

        public virtual TblCt CtFid
        {
            get { return m_ct_fid; }
            set
            {
                // Same reference-only comparison as the other related-object setters.
                m_isChanged |= !object.ReferenceEquals(m_ct_fid, value);
                m_ct_fid = value;
            }
        }

        public virtual TblAttendanceyeardefinition AttendanceyeardefinitionFid
        {
            get { return m_attendanceyeardefinition_fid; }
            set
            {
                // Last of the related-object references in this block. The same rule applies: only
                // a different reference raises the flag.
                m_isChanged |= !object.ReferenceEquals(m_attendanceyeardefinition_fid, value);
                m_attendanceyeardefinition_fid = value;
            }
        }


        public virtual Boolean Freeze
        {
            get { return m_freeze; }
            set
            {
                // Changing Freeze does not clear or set Freezedate and Freezereason; callers keep
                // the three in step themselves.
                m_isChanged |= (m_freeze != value);
                m_freeze = value;
            }
        }

        public virtual DateTime? Freezedate
        {
            get { return m_freezedate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_freezedate, value);
                m_freezedate = value;
            }
        }

        public virtual string Freezereason
        {
            get { return m_freezereason; }
            set
            {
                m_isChanged |= (m_freezereason != value);
                m_freezereason = value;
            }
        }

        public virtual Boolean Employeenonactive
        {
            get { return m_employeenonactive; }
            set
            {
                m_isChanged |= (m_employeenonactive != value);
                m_employeenonactive = value;
            }
        }

        public virtual Boolean Enableemployeeautoincrement
        {
            get { return m_enableemployeeautoincrement; }
            set
            {
                // Independent of Employeeautoincrementdate and EnableEmployeeAutoIncrementMonth.
                // Each of the three has its own comparison and store.
                m_isChanged |= (m_enableemployeeautoincrement != value);
                m_enableemployeeautoincrement = value;
            }
        }

        public virtual DateTime? Employeeautoincrementdate
        {
            get { return m_employeeautoincrementdate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_employeeautoincrementdate, value);
                m_employeeautoincrementdate = value;
            }
        }

        public virtual Boolean Weeklyoffoverride
        {
            get { return m_weeklyoffoverride; }
            set
            {
                // Only this override is stored here; the weekday flags below keep their values
                // whether it is true or false.
                m_isChanged |= (m_weeklyoffoverride != value);
                m_weeklyoffoverride = value;
            }
        }

        public virtual Boolean WeeklyoffSun
        {
            get { return m_weeklyoffsun; }
            set
            {
                // Each weekday flag flags a change only on a real flip. Setting all seven true is
                // accepted.
                m_isChanged |= (m_weeklyoffsun != value);
                m_weeklyoffsun = value;
            }
        }

        public virtual Boolean WeeklyoffMon
        {
            get { return m_weeklyoffmon; }
            set
            {
                m_isChanged |= (m_weeklyoffmon != value);
                m_weeklyoffmon = value;
            }
        }

        public virtual Boolean WeeklyoffTue
        {
            get { return m_weeklyofftue; }
            set
            {
                m_isChanged |= (m_weeklyofftue != value);
                m_weeklyofftue = value;
            }
        }

        public virtual Boolean WeeklyoffWed
        {
            get { return m_weeklyoffwed; }
            set
            {
                m_isChanged |= (m_weeklyoffwed != value);
                m_weeklyoffwed = value;
            }
        }

        public virtual Boolean WeeklyoffThu
        {
            get { return m_weeklyoffthu; }
            set
            {
                m_isChanged |= (m_weeklyoffthu != value);
                m_weeklyoffthu = value;
            }
        }

        public virtual Boolean WeeklyoffFri
        {
            get { return m_weeklyofffri; }
            set
            {
                m_isChanged |= (m_weeklyofffri != value);
                m_weeklyofffri = value;
            }
        }

        public virtual Boolean WeeklyoffSat
        {
            get { return m_weeklyoffsat; }
            set
            {
                m_isChanged |= (m_weeklyoffsat != value);
                m_weeklyoffsat = value;
            }
        }

        public virtual Boolean TdsModuleNotApplicable
        {
            get { return m_tdsModuleNotApplicable; }
            set
            {
                // The backing field was never assigned in the constructor, so the first comparison
                // is against the default false.
                m_isChanged |= (m_tdsModuleNotApplicable != value);
                m_tdsModuleNotApplicable = value;
            }
        }

        public virtual Boolean EmployeePayrollCalcbaseOverride
        {
            get { return m_employeepayrollcalcbaseoverride; }
            set
            {
                // Switch and reference on the next property are independent. Turning the switch
                // off keeps the current reference.
                m_isChanged |= (m_employeepayrollcalcbaseoverride != value);
                m_employeepayrollcalcbaseoverride = value;
            }
        }

        public virtual TblPayrollcalcbase EmployeePayrollCalcbaseFid
        {
            get { return m_employeepayrollcalcbase_fid; }
            set
            {
                // A different reference always flags, even if it carries the same data as the
                // current one.
                m_isChanged |= !object.ReferenceEquals(m_employeepayrollcalcbase_fid, value);
                m_employeepayrollcalcbase_fid = value;
            }
        }

        public virtual Boolean EmployeeeGradeotRateOverride
        {
            get { return m_employeeegradeotrateoverride; }
            set
            {
                // Kept apart from EmployeeotRatePerHour. Changing the switch does not reset the
                // rate.
                m_isChanged |= (m_employeeegradeotrateoverride != value);
                m_employeeegradeotrateoverride = value;
            }
        }

        public virtual double EmployeeotRatePerHour
        {
            get { return m_employeeotrateperhour; }
            set
            {
                // Double comparison with the NaN and signed-zero behaviour noted on
                // Shortnoticedays.
                m_isChanged |= (m_employeeotrateperhour != value);
                m_employeeotrateperhour = value;
            }
        }

        public virtual string Flat
        {
            get { return m_flat; }
            set
            {
                // First address block. Each part is compared as a whole string, so a change in
                // case or spacing flags.
                m_isChanged |= (m_flat != value);
                m_flat = value;
            }
        }

        public virtual string Premise
        {
            get { return m_premise; }
            set
            {
                m_isChanged |= (m_premise != value);
                m_premise = value;
            }
        }

        public virtual string Road
        {
            get { return m_road; }
            set
            {
                m_isChanged |= (m_road != value);
                m_road = value;
            }
        }

        public virtual string Area
        {
            get { return m_area; }
            set
            {
                m_isChanged |= (m_area != value);
                m_area = value;
            }
        }

        public virtual string Town
        {
            get { return m_town; }
            set
            {
                m_isChanged |= (m_town != value);
                m_town = value;
            }
        }

        public virtual string Pincode
        {
            get { return m_pincode; }
            set
            {
                m_isChanged |= (m_pincode != value);
                m_pincode = value;
            }
        }

        public virtual string State
        {
            get { return m_state; }
            set
            {
                m_isChanged |= (m_state != value);
                m_state = value;
            }
        }

        public virtual string Country
        {
            get { return m_country; }
            set
            {
                m_isChanged |= (m_country != value);
                m_country = value;
            }
        }

        public virtual string Pflat
        {
            get { return m_pflat; }
            set
            {
                // Second address block, mirroring the first with a "p" prefix. Copying the first
                // block into it must be done part by part through these setters, and each
                // differing part raises the flag.
                m_isChanged |= (m_pflat != value);
                m_pflat = value;
            }
        }

        public virtual string Ppremise
        {
            get { return m_ppremise; }
            set
            {
                m_isChanged |= (m_ppremise != value);
                m_ppremise = value;
            }
        }

        public virtual string Proad
        {
            get { return m_proad; }
            set
            {
                m_isChanged |= (m_proad != value);
                m_proad = value;
            }
        }

        public virtual string Parea
        {
            get { return m_parea; }
            set
            {
                m_isChanged |= (m_parea != value);
                m_parea = value;
            }
        }

        public virtual string Ptown
        {
            get { return m_ptown; }
            set
            {
                m_isChanged |= (m_ptown != value);
                m_ptown = value;
            }
        }

        public virtual string Ppincode
        {
            get { return m_ppincode; }
            set
            {
                m_isChanged |= (m_ppincode != value);
                m_ppincode = value;
            }
        }

        public virtual string Pstate
        {
            get { return m_pstate; }
            set
            {
                m_isChanged |= (m_pstate != value);
                m_pstate = value;
            }
        }

        public virtual string Pcountry
        {
            get { return m_pcountry; }
            set
            {
                m_isChanged |= (m_pcountry != value);
                m_pcountry = value;
            }
        }

        public virtual string Phone1
        {
            get { return m_phone1; }
            set
            {
                // Phone, mobile and email strings are compared ordinally. " 123" and "123" differ.
                m_isChanged |= (m_phone1 != value);
                m_phone1 = value;
            }
        }

        public virtual string Phone2
        {
            get { return m_phone2; }
            set
            {
                m_isChanged |= (m_phone2 != value);
                m_phone2 = value;
            }
        }

        public virtual string Mobile
        {
            get { return m_mobile; }
            set
            {
                m_isChanged |= (m_mobile != value);
                m_mobile = value;
            }
        }

        public virtual string Email
        {
            get { return m_email; }
            set
            {
                m_isChanged |= (m_email != value);
                m_email = value;
            }
        }

        public virtual string Maritalstatus
        {
            get { return m_maritalstatus; }
            set
            {
                m_isChanged |= (m_maritalstatus != value);
                m_maritalstatus = value;
            }
        }

        public virtual DateTime? Dateofmarriage
        {
            get { return m_dateofmarriage; }
            set
            {
                // Nullable-date comparison. Clearing an existing date to null flags a change.
                m_isChanged |= !Nullable.Equals(m_dateofmarriage, value);
                m_dateofmarriage = value;
            }
        }

        public virtual int Children
        {
            get { return m_children; }
            set
            {
                // Int count, so any whole number including negatives is accepted.
                m_isChanged |= (m_children != value);
                m_children = value;
            }
        }

        public virtual string Birthplace
        {
            get { return m_birthplace; }
            set
            {
                m_isChanged |= (m_birthplace != value);
                m_birthplace = value;
            }
        }

        public virtual string Religion
        {
            get { return m_religion; }
            set
            {
                m_isChanged |= (m_religion != value);
                m_religion = value;
            }
        }

        public virtual string Bloodgroup
        {
            get { return m_bloodgroup; }
            set
            {
                m_isChanged |= (m_bloodgroup != value);
                m_bloodgroup = value;
            }
        }

        public virtual string Caste
        {
            get { return m_caste; }
            set
            {
                m_isChanged |= (m_caste != value);
                m_caste = value;
            }
        }

        public virtual string Subcaste
        {
            get { return m_subcaste; }
            set
            {
                m_isChanged |= (m_subcaste != value);
                m_subcaste = value;
            }
        }

        public virtual string Languages
        {
            get { return m_languages; }
            set
            {
                m_isChanged |= (m_languages != value);
                m_languages = value;
            }
        }

        public virtual double Height
        {
            get { return m_height; }
            set
            {
                // Double comparison. Setting 170 over 170.0 is no change, because they are the
                // same value.
                m_isChanged |= (m_height != value);
                m_height = value;
            }
        }

        public virtual double Weight
        {
            get { return m_weight; }
            set
            {
                m_isChanged |= (m_weight != value);
                m_weight = value;
            }
        }

        public virtual string Identificationmark
        {
            get { return m_identificationmark; }
            set
            {
                m_isChanged |= (m_identificationmark != value);
                m_identificationmark = value;
            }
        }

        public virtual string Nationality
        {
            get { return m_nationality; }
            set
            {
                m_isChanged |= (m_nationality != value);
                m_nationality = value;
            }
        }

        public virtual Boolean InternationalWorker
        {
            get { return m_internationalworker; }
            set
            {
                // Flag only; passport fields are not cleared when it is turned off.
                m_isChanged |= (m_internationalworker != value);
                m_internationalworker = value;
            }
        }

        public virtual string Passportnumber
        {
            get { return m_passportnumber; }
            set
            {
                m_isChanged |= (m_passportnumber != value);
                m_passportnumber = value;
            }
        }

        public virtual DateTime? Passportissuedate
        {
            get { return m_passportissuedate; }
            set
            {
                // Issue and expiry dates are independent. No check that expiry follows issue.
                m_isChanged |= !Nullable.Equals(m_passportissuedate, value);
                m_passportissuedate = value;
            }
        }

        public virtual DateTime? Passportexpirydate
        {
            get { return m_passportexpirydate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_passportexpirydate, value);
                m_passportexpirydate = value;
            }
        }

        public virtual string Passportplaceofissue
        {
            get { return m_passportplaceofissue; }
            set
            {
                m_isChanged |= (m_passportplaceofissue != value);
                m_passportplaceofissue = value;
            }
        }

        public virtual string Vehicledetails
        {
            get { return m_vehicledetails; }
            set
            {
                m_isChanged |= (m_vehicledetails != value);
                m_vehicledetails = value;
            }
        }

        public virtual string Drivinglicenceno
        {
            get { return m_drivinglicenceno; }
            set
            {
                m_isChanged |= (m_drivinglicenceno != value);
                m_drivinglicenceno = value;
            }
        }

        public virtual DateTime? Drivinglicenceissuedate
        {
            get { return m_drivinglicenceissuedate; }
            set
            {
                // Licence dates follow the same nullable comparison. No ordering between issue and
                // expiry is enforced.
                m_isChanged |= !Nullable.Equals(m_drivinglicenceissuedate, value);
                m_drivinglicenceissuedate = value;
            }
        }

        public virtual DateTime? Drivinglicenceexpirydate
        {
            get { return m_drivinglicenceexpirydate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_drivinglicenceexpirydate, value);
                m_drivinglicenceexpirydate = value;
            }
        }

        public virtual DateTime? EMTRegistrationDate
        {
            get { return m_EMTRegistrationDate; }
            set
            {
                // Nullable date like the others, stored independently of the licence fields around
                // it.
                m_isChanged |= !Nullable.Equals(m_EMTRegistrationDate, value);
                m_EMTRegistrationDate = value;
            }
        }

        public virtual Boolean Drivinglicencetwowheeler
        {
            get { return m_drivinglicencetwowheeler; }
            set
            {
                // Each licence class flag flips independently of the others and of
                // Drivinglicenceno.
                m_isChanged |= (m_drivinglicencetwowheeler != value);
                m_drivinglicencetwowheeler = value;
            }
        }

        public virtual Boolean Drivinglicencethreewheeler
        {
            get { return m_drivinglicencethreewheeler; }
            set
            {
                m_isChanged |= (m_drivinglicencethreewheeler != value);
                m_drivinglicencethreewheeler = value;
            }
        }

        public virtual Boolean Drivinglicencefourwheeler
        {
            get { return m_drivinglicencefourwheeler; }
            set
            {
                m_isChanged |= (m_drivinglicencefourwheeler != value);
                m_drivinglicencefourwheeler = value;
            }
        }

        public virtual string Professionalmembershipdetails
        {
            get { return m_professionalmembershipdetails; }
            set
            {
                m_isChanged |= (m_professionalmembershipdetails != value);
                m_professionalmembershipdetails = value;
            }
        }

        public virtual Boolean Offered
        {
            get { return m_offered; }
            set
            {
                // Offer flag and offer details are separate. Setting Offered false keeps the
                // reference number and dates.
                m_isChanged |= (m_offered != value);
                m_offered = value;
            }
        }

        public virtual string OfferRefNo
        {
            get { return m_offerrefno; }
            set
            {
                m_isChanged |= (m_offerrefno != value);
                m_offerrefno = value;
            }
        }

        public virtual DateTime? OfferDate
        {
            get { return m_offerdate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_offerdate, value);
                m_offerdate = value;
            }
        }

        public virtual DateTime? OfferValidityDate
        {
            get { return m_offervaliditydate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_offervaliditydate, value);
                m_offervaliditydate = value;
            }
        }

        public virtual int OfferHeadhrmEmployeeFid
        {
            get { return m_offerheadhrmemployee_fid; }
            set
            {
                // Plain int key, compared numerically, unlike RecruitmenttypeFid just below, which
                // compares references.
                m_isChanged |= (m_offerheadhrmemployee_fid != value);
                m_offerheadhrmemployee_fid = value;
            }
        }

        public virtual TblRecruitmenttype RecruitmenttypeFid
        {
            get { return m_recruitmenttype_fid; }
            set
            {
                // Reference comparison. A new object with equal contents still flags a change.
                m_isChanged |= !object.ReferenceEquals(m_recruitmenttype_fid, value);
                m_recruitmenttype_fid = value;
            }
        }

        public virtual Boolean Appointed
        {
            get { return m_appointed; }
            set
            {
                // Appointment flag, reference number, dates and cancel flag are all independent
                // fields with their own comparisons.
                m_isChanged |= (m_appointed != value);
                m_appointed = value;
            }
        }

        public virtual string AppointmentRefNo
        {
            get { return m_appointmentrefno; }
            set
            {
                m_isChanged |= (m_appointmentrefno != value);
                m_appointmentrefno = value;
            }
        }

        public virtual DateTime? AppointmentDate
        {
            get { return m_appointmentdate; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_appointmentdate, value);
                m_appointmentdate = value;
            }
        }

        public virtual DateTime? AppointmentDateOfJoining
        {
            get { return m_appointmentdateofjoining; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_appointmentdateofjoining, value);
                m_appointmentdateofjoining = value;
            }
        }

        public virtual double AppointmentDurationofTraining
        {
            get { return m_appointmentdurationoftraining; }
            set
            {
                // Double duration compared numerically; 0.5 to 0.5 is no change.
                m_isChanged |= (m_appointmentdurationoftraining != value);
                m_appointmentdurationoftraining = value;
            }
        }

        public virtual Boolean AppointmentCancelled
        {
            get { return m_appointmentcancelled; }
            set
            {
                m_isChanged |= (m_appointmentcancelled != value);
                m_appointmentcancelled = value;
            }
        }

        public virtual Boolean NotOnPayroll
        {
            get { return m_notonpayroll; }
            set
            {
                // Flag stored on its own; it does not change Employeenonactive or Freeze.
                m_isChanged |= (m_notonpayroll != value);
                m_notonpayroll = value;
            }
        }

        public virtual string EmployeeDeviceCode
        {
            get { return m_employeedevicecode; }
            set
            {
                m_isChanged |= (m_employeedevicecode != value);
                m_employeedevicecode = value;
            }
        }

        public virtual string EmployeePunchStatus
        {
            get { return m_punchstatus; }
            set
            {
                // The property name differs from its backing field, m_punchstatus. Look up the
                // field by that name when tracing this value.
                m_isChanged |= (m_punchstatus != value);
                m_punchstatus = value;
            }
        }

        public virtual string PersonalEMail
        {
            get { return m_personalemail; }
            set
            {
                // Stored separately from Email; the two addresses are not compared with each
                // other.
                m_isChanged |= (m_personalemail != value);
                m_personalemail = value;
            }
        }

        //HR-Social-Security

        public virtual string GratuityTrust_ID_Employee
        {
            // Ordinal string comparison, as for the other identifiers.
            get { return m_GratuityTrust_ID_Employee; }
            set
            {
                m_isChanged |= (m_GratuityTrust_ID_Employee != value);
                m_GratuityTrust_ID_Employee = value;
            }
        }

        public virtual int EnableEmployeeAutoIncrementMonth
        {
            get { return m_enableemployeeautoincrementmonth; }
            set
            {
                // Accepts any int. A value of 13 or -1 is stored and flagged like any other.
                m_isChanged |= (m_enableemployeeautoincrementmonth != value);
                m_enableemployeeautoincrementmonth = value;
            }
        }

        public virtual Boolean IsStopPFICalculate
        {
            // The property name differs from its backing field, m_isStopPFInterestCalculate.
            get { return m_isStopPFInterestCalculate; }
            set
            {
                m_isChanged |= (m_isStopPFInterestCalculate != value);
                m_isStopPFInterestCalculate = value;
            }
        }

        public virtual int StopMonthOfPFICalculate
        {
            // Backed by m_StopMonthOfCalculatePFI. The month is kept even when IsStopPFICalculate
            // is false.
            get { return m_StopMonthOfCalculatePFI; }
            set
            {
                m_isChanged |= (m_StopMonthOfCalculatePFI != value);
                m_StopMonthOfCalculatePFI = value;
            }
        }

        public virtual int SAScheme_Fid
        {
            get { return m_SAScheme_Fid; }
            set
            {
                // Plain int key starting at 0, independent of SASchemeApplicable and
                // DateOfEntryInSAScheme.
                m_isChanged |= (m_SAScheme_Fid != value);
                m_SAScheme_Fid = value;
            }
        }

        public virtual int specialisaton_fid
        {
            get { return m_specialisaton_fid; }
            set
            {
                // Int key that starts at 0 and is compared numerically.
                m_isChanged |= (m_specialisaton_fid != value);
                m_specialisaton_fid = value;
            }
        }

        public virtual int GratuityScheme_Fid
        {
            get { return m_GratuityScheme_Fid; }
            set
            {
                // Int key independent of GratuitySchemeApplicable and DateOfEntryInGratuityScheme.
                m_isChanged |= (m_GratuityScheme_Fid != value);
                m_GratuityScheme_Fid = value;
            }
        }

        public virtual string PFUAN
        {
            get { return m_PFUAN; }
            set
            {
                // String identifier compared ordinally. It is stored separately from PreviousUAN,
                // and setting one does not move the old value into the other.
                m_isChanged |= (m_PFUAN != value);
                m_PFUAN = value;
            }
        }

        public virtual string PreviousUAN
        {
            get { return m_PreviousUAN; }
            set
            {
                // Independent of PFUAN; callers copy values between the two themselves.
                m_isChanged |= (m_PreviousUAN != value);
                m_PreviousUAN = value;
            }
        }

        public virtual Char EducationalStatus
        {
            get { return m_EducationalStatus; }
            set
            {
                // Char comparison is by UTF-16 code unit, so 'y' and 'Y' differ. Replacing the
                // starting ' ' with any other character flags a change.
                m_isChanged |= (m_EducationalStatus != value);
                m_EducationalStatus = value;
            }
        }

        public virtual Char PhysicallyHandicap
        {
            get { return m_PhysicallyHandicap; }
            set
            {
                // Same single-character comparison. The category below is kept even if this is set
                // back to ' '.
                m_isChanged |= (m_PhysicallyHandicap != value);
                m_PhysicallyHandicap = value;
            }
        }

        public virtual Char PhysicallyHandicapCategory
        {
            get { return m_PhysicallyHandicapCategory; }
            set
            {
                // Independent of PhysicallyHandicap; the two characters are not cross-checked.
                m_isChanged |= (m_PhysicallyHandicapCategory != value);
                m_PhysicallyHandicapCategory = value;
            }
        }


        public virtual string EmployeeGroupCode
        {
            get { return m_EmployeeGroupCode; }
            set
            {
                // Ordinal comparison, as for the other string codes.
                m_isChanged |= (m_EmployeeGroupCode != value);
                m_EmployeeGroupCode = value;
            }
        }


        public virtual Boolean IsChanged
        {
            // Read-only view of the shared dirty flag. Any setter that stored a differing value,
            // or a call to MarkAsDeleted, makes this true, and no member here sets it back to
            // false.
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
        {
            // Read-only. True only after MarkAsDeleted has run on this instance.
            get { return m_isDeleted; }
        }

        public virtual Boolean GratuitySchemeApplicable
        {
            get { return m_GratuitySchemeApplicable; }
            set
            {
                // Applicability switch kept apart from GratuityScheme_Fid and the entry date.
                m_isChanged |= (m_GratuitySchemeApplicable != value);
                m_GratuitySchemeApplicable = value;
            }
        }

        public virtual Boolean SASchemeApplicable
        {
            get { return m_SASchemeApplicable; }
            set
            {
                // Same independent switch pattern for the SA fields.
                m_isChanged |= (m_SASchemeApplicable != value);
                m_SASchemeApplicable = value;
            }
        }

        public virtual DateTime? Dateofjoininggroup
        {
            get { return m_dateofjoininggroup; }
            set
            {
                // Nullable-date comparison, as for the other dates.
                m_isChanged |= !Nullable.Equals(m_dateofjoininggroup, value);
                m_dateofjoininggroup = value;
            }
        }

        public virtual DateTime? LastReportingDay
        {
            get { return m_lastreportingday; }
            set
            {
                // Nullable date with no link to Dateofexit; the two may hold different values.
                m_isChanged |= !Nullable.Equals(m_lastreportingday, value);
                m_lastreportingday = value;
            }
        }

        public virtual DateTime? DateOfEntryInGratuityScheme
        {
            get { return m_DateOfEntryInGratuityScheme; }
            set
            {
                // Entry dates for the schemes are not checked against the applicability switches.
                m_isChanged |= !Nullable.Equals(m_DateOfEntryInGratuityScheme, value);
                m_DateOfEntryInGratuityScheme = value;
            }
        }

        public virtual DateTime? DateOfEntryInSAScheme
        {
            get { return m_DateOfEntryInSAScheme; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_DateOfEntryInSAScheme, value);
                m_DateOfEntryInSAScheme = value;
            }
        }

        public virtual int EmpStatusFid
        {
            get { return m_empstatus_fid; }
            set
            {
                // Int key compared numerically, starting at 0.
                m_isChanged |= (m_empstatus_fid != value);
                m_empstatus_fid = value;
            }
        }

        public virtual int MinimumWageCategoryFid
        {
            get { return m_minimumwagecategory_fid; }
            set
            {
                // Int key compared numerically, starting at 0.
                m_isChanged |= (m_minimumwagecategory_fid != value);
                m_minimumwagecategory_fid = value;
            }
        }

        public virtual int PayrollCycleDefinitionFid
        {
            get { return m_PayrollCycleDefinition_fid; }
            set 
            {
                // Int key compared numerically, starting at 0.
                m_isChanged |= (m_PayrollCycleDefinition_fid != value);
                m_PayrollCycleDefinition_fid = value;
            }
        }

        public virtual bool OverrideNoticePeriod
        {
            get { return m_overridenp; }
            set
            {
                // Switch stored alone. Turning it on does not copy Noticeperiod into
                // NoticePeriodInDays or the reverse.
                m_isChanged |= (m_overridenp != value);
                m_overridenp = value;
            }
        }

        public virtual int NoticePeriodInDays
        {
            get { return m_noticeperiod_indays; }
            set
            {
                // Day count kept apart from Noticeperiod. Both can hold different values at the
                // same time.
                m_isChanged |= (m_noticeperiod_indays != value);
                m_noticeperiod_indays = value;
            }
        }

        public virtual string EmpOtherInformation1
        {
            get { return m_EmployeeOtherInformation1; }
            set
            {
                // Free-text string compared ordinally. The property name is shorter than its
                // backing field.
                m_isChanged |= (m_EmployeeOtherInformation1 != value);
                m_EmployeeOtherInformation1 = value;
            }
        }

        #endregion

        /// <summary>
        /// Marks the object as deleted (so that the O/R mapper can know about the deletion)
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Sets the flag unconditionally, so calling twice has the same effect as calling once.
            // No member here restores it to false.
            m_isDeleted = true;
            // Also raises the dirty flag, so a record marked deleted reads IsChanged true even if
            // no property was ever assigned. A reader that checks only IsChanged still sees this
            // record.
            m_isChanged = true;
        }
   }
}
