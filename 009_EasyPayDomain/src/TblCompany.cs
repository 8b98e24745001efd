/*
 * Keeps one company's settings in memory: identity and contact strings, payroll-month and year
 * definitions, automatic employee-code options, numeric rates and salary limits, feature switches,
 * a logo image and a creation date, plus change and deletion flags. The constructor sets every
 * value field to empty, zero, false, an empty array or null without touching the flags, so a new
 * instance reports IsChanged as false. After that, each setter compares its new value with the old
 * one before assigning and ORs any difference into m_isChanged. No member clears that flag again.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
	public class TblCompany
    {
        /// <summary>
        /// Dirty flag shared by every setter and by MarkAsDeleted. It can only move from false to
        /// true, because each write is either an OR with a comparison result or a plain assignment
        /// of true.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Only MarkAsDeleted writes this flag, and nothing here turns it back off. Since the class
        /// is [Serializable], both flags are serialized along with the data fields.
        /// </summary>
        private bool m_isDeleted;
        /// <summary>
        /// Integer key initialised to 0. Nothing here checks its uniqueness or sign, so any int is
        /// stored.
        /// </summary>
        private int m_company_pid;
        /// <summary>
        /// String fields start as string.Empty rather than null, but a setter can still store null.
        /// Because string != compares contents ordinally and case-sensitively, assigning null over
        /// "" counts as a change, "ABC" to "abc" counts as a change, and assigning another "" does
        /// not.
        /// </summary>
        private string m_companycode;
        private string m_companyname;
        private string m_companyaddress1;
        private string m_companyaddress2;
        private string m_companyaddress3;
        private string m_companyaddress4;
        private string m_companycity;
        private string m_companypincode;
        private string m_companystate;
        private string m_companycountry;
        private string m_companypan;
        private string m_companystdcode;
        private string m_companytelephone;
        private string m_companyfax;
        private string m_companyemail;
        private string m_companywebsite;
        private string m_payrollmonthdefinition;
        /// <summary>
        /// The two custom-day ints start at 0 and have no range check here. Any int, including a
        /// negative one, is stored, and only a value different from the current one sets the change
        /// flag.
        /// </summary>
        private int m_customisedmonthstartday;
        private int m_customisedmonthendday;
        private int m_companyattendanceyeardefinition_fid;
        private string m_companystartyear;
        private string m_companystartmonthvalpartno;
        private bool m_autoemployeecode;
        /// <summary>
        /// A separate field from m_autoemployeecode, with its own setter and change tracking.
        /// Nothing in this class links the two, so setting one leaves the other as it was.
        /// </summary>
        private bool m_autoemployeecode_temp;
        /// <summary>
        /// Width and start value are held as double, not int, so whole-number use depends on
        /// callers. The setter's exact != comparison treats 5 and 5.0 as equal, but 4.9999999
        /// against 5 registers a change.
        /// </summary>
        private double m_autoemployeecodewidth;
        private bool m_autoemployeecodeprefillwithzero;
        private double m_autoemployeecodestartat;
        private string m_autoemployeecodeprefix;
        private string m_autoemployeecodesuffix;
        private bool m_costcenterondaybasis;
        private bool m_gradewisesalarystructure;
        /// <summary>
        /// The salary limits and rates below are doubles compared exactly with !=. A value computed
        /// as 0.1 + 0.2 differs from a stored 0.3 and raises the change flag. Because double.NaN
        /// never equals itself, storing NaN raises the flag on every assignment.
        /// </summary>
        private double m_companymaxsalarypf;
        private double m_companymaxsalarypension;
        private double m_companymaxsalaryedli;
        private double m_companyepfrateemployee;
        private double m_companyepfrateemployer;
        private double m_companyepsrateemployer;
        private double m_companypfadminrate;
        private double m_companyedlirate;
        private double m_companyedliadminrate;
        private double m_companypfinterestrate;
        private double m_companymaxsalaryesic;
        private double m_companyesicrateemployee;
        private double m_companyesicrateemployer;
        private bool m_companyesicaproctcheck;
        /// <summary>
        /// Every bool field in the class defaults to false in the constructor, so a new company has
        /// all of these switches off until a setter turns one on.
        /// </summary>
        private bool m_enabledateattendance;
        private bool m_enabletransferblockcalculation;
        private int m_leaveroundoffdigits;
        private bool m_workexperiencebillingsalary;
        private bool m_enablepf;
        private bool m_enableesic;
        private bool m_enableptax;
        private bool m_enablelwf;
        private bool m_enabletds;
        private bool m_enableecs;
        private bool m_commonusername;
        private bool m_enableautorefresh;
        /// <summary>
        /// Held as a string, so its setter uses string content comparison like the address fields,
        /// whereas m_companyattendanceyeardefinition_fid is an int compared numerically.
        /// </summary>
        private string m_netpayroundingstyle_fid;
        private string m_reportfolder;
        private bool m_enableattendancepart2;
        private bool m_enableshift;
        private bool m_enableexpense;
        private bool m_enablerecruitement;
        private bool m_enablepfinterest;
        private bool m_enablecostcategory;
        /// <summary>
        /// Starts as a zero-length array rather than null, so Companylogo.Length on a new object is
        /// 0 without a null check.
        /// </summary>
        private byte[] m_companylogo;
        private bool m_enablemultiplesp;
        private string m_companytitle;
        /// <summary>
        /// Nullable, and the constructor sets it to null via default(DateTime?), so HasValue is
        /// false until a date is assigned.
        /// </summary>
        private DateTime? m_companycreationdate;
        private int m_evaluationdays;
        

        //Constructor
        public TblCompany()
        {
            // Fields are written directly instead of through the properties, so none of these
            // assignments touches m_isChanged and a freshly built company reports IsChanged as
            // false. The two flag bools keep their default of false.
            this.m_company_pid = 0;
            this.m_companycode = (string.Empty);
            this.m_companyname = (string.Empty);
            this.m_companyaddress1 = (string.Empty);
            this.m_companyaddress2 = (string.Empty);
            this.m_companyaddress3 = (string.Empty);
            this.m_companyaddress4 = (string.Empty);
            this.m_companycity = (string.Empty);
            this.m_companypincode = (string.Empty);
            this.m_companystate = (string.Empty);
            this.m_companycountry = (string.Empty);
            this.m_companypan = (string.Empty);
            this.m_companystdcode = (string.Empty);
            this.m_companytelephone = (string.Empty);
            this.m_companyfax = (string.Empty);
            this.m_companyemail = (string.Empty);
            this.m_companywebsite = (string.Empty);
            this.m_payrollmonthdefinition = (string.Empty);
            this.m_customisedmonthstartday = 0;
            this.m_customisedmonthendday = 0;
            this.m_companyattendanceyeardefinition_fid = 0;
            this.m_companystartyear = (string.Empty);
            this.m_companystartmonthvalpartno = (string.Empty);
            this.m_autoemployeecode = false;
            this.m_autoemployeecode_temp = false;
            this.m_autoemployeecodewidth = 0;
            this.m_autoemployeecodeprefillwithzero = false;
            this.m_autoemployeecodestartat = 0;
            this.m_autoemployeecodeprefix = (string.Empty);
            this.m_autoemployeecodesuffix = (string.Empty);
            this.m_costcenterondaybasis = false;
            this.m_gradewisesalarystructure = false;
            this.m_companymaxsalarypf = 0;
            this.m_companymaxsalarypension = 0;
            this.m_companymaxsalaryedli = 0;
            this.m_companyepfrateemployee = 0;
            this.m_companyepfrateemployer = 0;
            this.m_companyepsrateemployer = 0;
            this.m_companypfadminrate = 0;
            this.m_companyedlirate = 0;
            this.m_companyedliadminrate = 0;
            this.m_companypfinterestrate = 0;
            this.m_companymaxsalaryesic = 0;
            this.m_companyesicrateemployee = 0;
            this.m_companyesicrateemployer = 0;
            this.m_companyesicaproctcheck = false;
            this.m_enabledateattendance = false;
            this.m_enabletransferblockcalculation = false;
            this.m_leaveroundoffdigits = 0;
            this.m_workexperiencebillingsalary = false;
            this.m_enablepf = false;
            this.m_enableesic = false;
            this.m_enableptax = false;
            this.m_enablelwf = false;
            this.m_enabletds = false;
            this.m_enableecs = false;
            this.m_commonusername = false;
            this.m_enableautorefresh = false;
            this.m_netpayroundingstyle_fid = (string.Empty);
            this.m_reportfolder = (string.Empty);
            this.m_enableattendancepart2 = false;
            this.m_enableshift = false;
            this.m_enableexpense = false;
            this.m_enablerecruitement = false;
            this.m_enablepfinterest = false;
            this.m_enablecostcategory = false;
            // Because the logo setter compares references, a later assignment of null or of any
            // other array counts as a change, even if that array is also empty.
            this.m_companylogo = new byte[] {};
            this.m_enablemultiplesp = false;
            this.m_companytitle = (string.Empty);
            this.m_companycreationdate = default(DateTime?);
            this.m_evaluationdays = 0;
        }

        
        public virtual int CompanyPid
        {
            get { return m_company_pid; }
            // As in every setter below, the comparison runs before the assignment, so it sees the
            // old value. Swapping the two statements would compare the value with itself and never
            // flag a change.
            set { this.m_isChanged |= this.m_company_pid != value; this.m_company_pid = value; }
        }
        
        public virtual string Companycode
        {
            get { return m_companycode; }
            // Setting Companycode from "" to "A01" raises the flag. Setting it to "A01" again
            // leaves the flag as it already was.
            set { this.m_isChanged |= this.m_companycode != value; this.m_companycode = value; }
        }
        
        public virtual string Companyname
        {
            get { return m_companyname; }
            set { this.m_isChanged |= this.m_companyname != value; this.m_companyname = value; }
        }
        
        public virtual string Companyaddress1
        {
            get { return m_companyaddress1; }
            set { this.m_isChanged |= this.m_companyaddress1 != value; this.m_companyaddress1 = value; }
        }
        
        public virtual string Companyaddress2
        {
            get { return m_companyaddress2; }
            // Each address line is an independent string. The setters neither trim nor join them,
            // so " Main" and "Main" count as different values.
            set { this.m_isChanged |= this.m_companyaddress2 != value; this.m_companyaddress2 = value; }
        }
        
        public virtual string Companyaddress3
        {
            get { return m_companyaddress3; }
            set { this.m_isChanged |= this.m_companyaddress3 != value; this.m_companyaddress3 = value; }
        }
        
        public virtual string Companyaddress4
        {
            get { return m_companyaddress4; }
            set { this.m_isChanged |= this.m_companyaddress4 != value; this.m_companyaddress4 = value; }
        }
        
        public virtual string Companycity
        {
            get { return m_companycity; }
            set { this.m_isChanged |= this.m_companycity != value; this.m_companycity = value; }
        }
        
        public virtual string Companypincode
        {
            get { return m_companypincode; }
            set { this.m_isChanged |= this.m_companypincode != value; this.m_companypincode = value; }
        }
        
        public virtual string Companystate
        {
            get { return m_companystate; }
            set { this.m_isChanged |= this.m_companystate != value; this.m_companystate = value; }
        }
        
        public virtual string Companycountry
        {
            get { return m_companycountry; }
            set { this.m_isChanged |= this.m_companycountry != value; this.m_companycountry = value; }
        }
        
        public virtual string Companypan
        {
            get { return m_companypan; }
            set { this.m_isChanged |= this.m_companypan != value; this.m_companypan = value; }
        }
        
        public virtual string Companystdcode
        {
            get { return m_companystdcode; }
            set { this.m_isChanged |= this.m_companystdcode != value; this.m_companystdcode = value; }
        }
        
        public virtual string Companytelephone
        {
            get { return m_companytelephone; }
            set { this.m_isChanged |= this.m_companytelephone != value; this.m_companytelephone = value; }
        }
        
        public virtual string Companyfax
        {
            get { return m_companyfax; }
            set { this.m_isChanged |= this.m_companyfax != value; this.m_companyfax = value; }
        }
        
        public virtual string Companyemail
        {
            get { return m_companyemail; }
            set { this.m_isChanged |= this.m_companyemail != value; this.m_companyemail = value; }
        }
        
        public virtual string Companywebsite
        {
            get { return m_companywebsite; }
            set { this.m_isChanged |= this.m_companywebsite != value; this.m_companywebsite = value; }
        }
        
        public virtual string PayrollMonthDefinition
        {
            get { return m_payrollmonthdefinition; }
            set { this.m_isChanged |= this.m_payrollmonthdefinition != value; this.m_payrollmonthdefinition = value; }
        }
        
        public virtual int CustomisedMonthStartDay
        {
            get { return m_customisedmonthstartday; }
            // Nothing ties the start day to CustomisedMonthEndDay. Each property stores its value
            // independently, so callers must keep the pair consistent.
            set { this.m_isChanged |= this.m_customisedmonthstartday != value; this.m_customisedmonthstartday = value; }
        }
        
        public virtual int CustomisedMonthEndDay
        {
            get { return m_customisedmonthendday; }
            set { this.m_isChanged |= this.m_customisedmonthendday != value; this.m_customisedmonthendday = value; }
        }
        
        public virtual int CompanyattendanceyeardefinitionFid
        {
            get { return m_companyattendanceyeardefinition_fid; }
            // This holds an integer key value only. No related object is loaded or validated when
            // it changes.
            set { this.m_isChanged |= this.m_companyattendanceyeardefinition_fid != value; this.m_companyattendanceyeardefinition_fid = value; }
        }
        
        public virtual string Companystartyear
        {
            get { return m_companystartyear; }
            set { this.m_isChanged |= this.m_companystartyear != value; this.m_companystartyear = value; }
        }
        
        public virtual string Companystartmonthvalpartno
        {
            get { return m_companystartmonthvalpartno; }
            // Kept as text, so comparisons are textual: "4" and "04" are different values, and
            // switching between them flags a change.
            set { this.m_isChanged |= this.m_companystartmonthvalpartno != value; this.m_companystartmonthvalpartno = value; }
        }
        
        public virtual bool Autoemployeecode
        {
            get { return m_autoemployeecode; }
            set { this.m_isChanged |= this.m_autoemployeecode != value; this.m_autoemployeecode = value; }
        }
        
        public virtual bool AutoemployeecodeTemp
        {
            get { return m_autoemployeecode_temp; }
            set { this.m_isChanged |= this.m_autoemployeecode_temp != value; this.m_autoemployeecode_temp = value; }
        }
        
        public virtual double Autoemployeecodewidth
        {
            get { return m_autoemployeecodewidth; }
            set { this.m_isChanged |= this.m_autoemployeecodewidth != value; this.m_autoemployeecodewidth = value; }
        }
        
        public virtual bool Autoemployeecodeprefillwithzero
        {
            get { return m_autoemployeecodeprefillwithzero; }
            set { this.m_isChanged |= this.m_autoemployeecodeprefillwithzero != value; this.m_autoemployeecodeprefillwithzero = value; }
        }
        
        public virtual double Autoemployeecodestartat
        {
            get { return m_autoemployeecodestartat; }
            // Stored exactly as given, so 1.5 stays 1.5. Nothing here rounds or truncates it.
            set { this.m_isChanged |= this.m_autoemployeecodestartat != value; this.m_autoemployeecodestartat = value; }
        }
        
        public virtual string Autoemployeecodeprefix
        {
            get { return m_autoemployeecodeprefix; }
            set { this.m_isChanged |= this.m_autoemployeecodeprefix != value; this.m_autoemployeecodeprefix = value; }
        }
        
        public virtual string Autoemployeecodesuffix
        {
            get { return m_autoemployeecodesuffix; }
            set { this.m_isChanged |= this.m_autoemployeecodesuffix != value; this.m_autoemployeecodesuffix = value; }
        }
        
        public virtual bool Costcenterondaybasis
        {
            get { return m_costcenterondaybasis; }
            set { this.m_isChanged |= this.m_costcenterondaybasis != value; this.m_costcenterondaybasis = value; }
        }
        
        public virtual bool Gradewisesalarystructure
        {
            get { return m_gradewisesalarystructure; }
            set { this.m_isChanged |= this.m_gradewisesalarystructure != value; this.m_gradewisesalarystructure = value; }
        }

        
        public virtual double CompanyMaxSalarypf
        {
            get { return m_companymaxsalarypf; }
            set { this.m_isChanged |= this.m_companymaxsalarypf != value; this.m_companymaxsalarypf = value; }
        }
        
        public virtual double CompanyMaxSalaryPension
        {
            get { return m_companymaxsalarypension; }
            set { this.m_isChanged |= this.m_companymaxsalarypension != value; this.m_companymaxsalarypension = value; }
        }
        
        public virtual double CompanyMaxSalaryedli
        {
            get { return m_companymaxsalaryedli; }
            set { this.m_isChanged |= this.m_companymaxsalaryedli != value; this.m_companymaxsalaryedli = value; }
        }
        
        public virtual double CompanyepfRateEmployee
        {
            get { return m_companyepfrateemployee; }
            // Rates are stored exactly as passed. Nothing here limits their range or relates the
            // employee rate to the employer rates.
            set { this.m_isChanged |= this.m_companyepfrateemployee != value; this.m_companyepfrateemployee = value; }
        }
        
        public virtual double CompanyepfRateEmployer
        {
            get { return m_companyepfrateemployer; }
            set { this.m_isChanged |= this.m_companyepfrateemployer != value; this.m_companyepfrateemployer = value; }
        }
        
        public virtual double CompanyepsRateEmployer
        {
            get { return m_companyepsrateemployer; }
            set { this.m_isChanged |= this.m_companyepsrateemployer != value; this.m_companyepsrateemployer = value; }
        }
        
        public virtual double CompanypfAdminRate
        {
            get { return m_companypfadminrate; }
            set { this.m_isChanged |= this.m_companypfadminrate != value; this.m_companypfadminrate = value; }
        }
        
        public virtual double CompanyedliRate
        {
            get { return m_companyedlirate; }
            set { this.m_isChanged |= this.m_companyedlirate != value; this.m_companyedlirate = value; }
        }
        
        public virtual double CompanyedliAdminRate
        {
            get { return m_companyedliadminrate; }
            set { this.m_isChanged |= this.m_companyedliadminrate != value; this.m_companyedliadminrate = value; }
        }
        
        public virtual double CompanypfInterestRate
        {
            get { return m_companypfinterestrate; }
            set { this.m_isChanged |= this.m_companypfinterestrate != value; this.m_companypfinterestrate = value; }
        }

        
        public virtual double CompanymaxSalaryesic
        {
            get { return m_companymaxsalaryesic; }
            set { this.m_isChanged |= this.m_companymaxsalaryesic != value; this.m_companymaxsalaryesic = value; }
        }
        
        public virtual double CompanyesicRateEmployee
        {
            get { return m_companyesicrateemployee; }
            set { this.m_isChanged |= this.m_companyesicrateemployee != value; this.m_companyesicrateemployee = value; }
        }
        
        public virtual double CompanyesicRateEmployer
        {
            get { return m_companyesicrateemployer; }
            set { this.m_isChanged |= this.m_companyesicrateemployer != value; this.m_companyesicrateemployer = value; }
        }
        
        public virtual bool CompanyesicAprOctCheck
        {
            get { return m_companyesicaproctcheck; }
            set { this.m_isChanged |= this.m_companyesicaproctcheck != value; this.m_companyesicaproctcheck = value; }
        }
        
        public virtual bool EnableDateAttendance
        {
            get { return m_enabledateattendance; }
            set { this.m_isChanged |= this.m_enabledateattendance != value; this.m_enabledateattendance = value; }
        }
        
        public virtual bool EnableTransferBlockCalculation
        {
            get { return m_enabletransferblockcalculation; }
            set { this.m_isChanged |= this.m_enabletransferblockcalculation != value; this.m_enabletransferblockcalculation = value; }
        }
        
        public virtual int LeaveRoundoffDigits
        {
            get { return m_leaveroundoffdigits; }
            // Any int is accepted, including negative values. The setter does no clamping.
            set { this.m_isChanged |= this.m_leaveroundoffdigits != value; this.m_leaveroundoffdigits = value; }
        }
        
        public virtual bool WorkExperienceBillingSalary
        {
            get { return m_workexperiencebillingsalary; }
            set { this.m_isChanged |= this.m_workexperiencebillingsalary != value; this.m_workexperiencebillingsalary = value; }
        }
        
        public virtual bool Enablepf
        {
            get { return m_enablepf; }
            // Switching a flag from false to true and back to false leaves IsChanged true, because
            // the second assignment ORs false into a flag that is already set.
            set { this.m_isChanged |= this.m_enablepf != value; this.m_enablepf = value; }
        }
        
        public virtual bool Enableesic
        {
            get { return m_enableesic; }
            set { this.m_isChanged |= this.m_enableesic != value; this.m_enableesic = value; }
        }

        
        public virtual bool EnablepTax
        {
            get { return m_enableptax; }
            set { this.m_isChanged |= this.m_enableptax != value; this.m_enableptax = value; }
        }
        
        public virtual bool Enablelwf
        {
            get { return m_enablelwf; }
            set { this.m_isChanged |= this.m_enablelwf != value; this.m_enablelwf = value; }
        }
        
        public virtual bool Enabletds
        {
            get { return m_enabletds; }
            set { this.m_isChanged |= this.m_enabletds != value; this.m_enabletds = value; }
        }
        
        public virtual bool Enableecs
        {
            get { return m_enableecs; }
            set { this.m_isChanged |= this.m_enableecs != value; this.m_enableecs = value; }
        }

        public virtual bool CommonUserName
        {
            get { return m_commonusername; }
            set { this.m_isChanged |= this.m_commonusername != value; this.m_commonusername = value; }
        }
        public virtual bool EnableAutoRefresh
        {
            get { return m_enableautorefresh; }
            set { this.m_isChanged |= this.m_enableautorefresh != value; this.m_enableautorefresh = value; }
        }
        public virtual string NetPayRoundingStyleFid
        {
            get { return m_netpayroundingstyle_fid; }
            set { this.m_isChanged |= this.m_netpayroundingstyle_fid != value; this.m_netpayroundingstyle_fid = value; }
        }
        public virtual string ReportFolder
        {
            get { return m_reportfolder; }
            // Stored as text only. The setter does not check that the folder exists or normalise
            // separators, so "a\b" and "a/b" count as different values.
            set { this.m_isChanged |= this.m_reportfolder != value; this.m_reportfolder = value; }
        }
        public virtual bool EnableAttendancePart2
        {
            get { return m_enableattendancepart2; }
            set { this.m_isChanged |= this.m_enableattendancepart2 != value; this.m_enableattendancepart2 = value; }
        }
        public virtual bool EnableShift
        {
            get { return m_enableshift; }
            set { this.m_isChanged |= this.m_enableshift != value; this.m_enableshift = value; }
        }
        public virtual bool EnableExpense
        {
            get { return m_enableexpense; }
            set { this.m_isChanged |= this.m_enableexpense != value; this.m_enableexpense = value; }
        }
        public virtual bool EnableRecruitement
        {
            get { return m_enablerecruitement; }
            set { this.m_isChanged |= this.m_enablerecruitement != value; this.m_enablerecruitement = value; }
        }
        public virtual bool EnablepfInterest
        {
            get { return m_enablepfinterest; }
            set { this.m_isChanged |= this.m_enablepfinterest != value; this.m_enablepfinterest = value; }
        }
        public virtual bool EnableCostCategory
        {
            get { return m_enablecostcategory; }
            set { this.m_isChanged |= this.m_enablecostcategory != value; this.m_enablecostcategory = value; }
        }
        public virtual byte[] Companylogo
        {
            get { return m_companylogo; }
            // Reassigning the same array instance leaves the flag alone. Changing bytes inside the
            // array returned by the getter alters the logo without setting m_isChanged.
            set { this.m_isChanged |= this.m_companylogo != value; this.m_companylogo = value; }
        }
        public virtual bool EnableMultiplesp
        {
            get { return m_enablemultiplesp; }
            set { this.m_isChanged |= this.m_enablemultiplesp != value; this.m_enablemultiplesp = value; }
        }
        public virtual string Companytitle
        {
            get { return m_companytitle; }
            set { this.m_isChanged |= this.m_companytitle != value; this.m_companytitle = value; }
        }
        public virtual DateTime? Companycreationdate
        {
            get { return m_companycreationdate; }
            // Uses Nullable.Equals: two nulls are equal, null against a date is a change, and two
            // dates are equal only when their DateTime values match. Clearing a set date to null
            // therefore raises the flag.
            set { this.m_isChanged |= !Nullable.Equals(this.m_companycreationdate, value); this.m_companycreationdate = value; }
        }
        public virtual int Evaluationdays
        {
            get { return m_evaluationdays; }
            // Any int is stored without a range check. The constructor's 0 cannot be told apart
            // here from an explicitly assigned 0.
            set { this.m_isChanged |= this.m_evaluationdays != value; this.m_evaluationdays = value; }
        }

        
        /// <summary>
        /// Read-only, with no setter and no reset method. Once any setter sees a different value or
        /// MarkAsDeleted runs, this returns true for the rest of the object's life.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return this.m_isChanged; }
        }
        /// <summary>
        /// True only after MarkAsDeleted. The data fields keep their values, so a deleted company
        /// can still be read.
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return this.m_isDeleted; }
        }
        public virtual void MarkAsDeleted()
        {
            // Both flags are raised so that code checking only IsChanged also sees the deletion.
            // The method does not check whether the object was already deleted, and calling it
            // twice leaves the same state.
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
    } // TblCompany
} // EasyPayDomain
