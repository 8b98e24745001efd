/*
 * Holds plain serializable record classes whose settable properties each store one value and feed
 * one shared per-object dirty flag. Every setter ORs "old value differs from new value" into that
 * flag, so IsChanged turns true on the first real change and no member here ever clears it.
 * MarkAsDeleted sets the delete flag and also forces IsChanged, so a deleted object always also
 * reads as changed. Constructors write fields directly rather than through setters, so a freshly
 * built object starts with both flags false. Some links between records are object references
 * (TblEmployee, TblTdsyear, TblTanregistration, TblReimbursementyear) that constructors fill with
 * new default instances, while others are bare int keys defaulting to 0.
 */
namespace EasyPayDomain {
    using System;

    /// <summary>
    /// Appointment record with two nullable times, a subject, recurrence data, ten Ca string slots
    /// and ten integer resource keys, plus the shared change and delete flags. Only the employee
    /// link is an object reference; company, recurrence parent and resources are plain ints. All
    /// accessors are virtual, so a derived type can override any of them, including IsChanged and
    /// MarkAsDeleted.
    /// </summary>
    [Serializable()]
    public class TblAppointment {
        /// <summary>
        /// Integer key whose constructor default is 0, the value a fresh object carries until a
        /// caller assigns one.
        /// </summary>
        private int m_company_fid;

        private int m_appointment_pid;

        /// <summary>
        /// Held by reference; the constructor fills it with a new TblEmployee, so reading
        /// EmployeeFid on a fresh appointment returns that placeholder rather than null, though the
        /// setter will accept null.
        /// </summary>
        private TblEmployee m_employee_fid;

        /// <summary>
        /// Nullable so an appointment can exist without times. Both start null, and no ordering
        /// between start and end is enforced anywhere in this class.
        /// </summary>
        private System.Nullable<System.DateTime> m_starttime;

        private System.Nullable<System.DateTime> m_endtime;

        private string m_subject;

        private string m_recurrence;

        /// <summary>
        /// Stored as an int key rather than a TblAppointment reference, defaulting to 0.
        /// </summary>
        private int m_recurrenceparent;

        /// <summary>
        /// First of ten separate string slots, Ca1 to Ca10, each starting as an empty string rather
        /// than null, so reads on a new object never return null until a caller assigns one.
        /// </summary>
        private string m_ca1;

        private string m_ca2;

        private string m_ca3;

        private string m_ca4;

        private string m_ca5;

        private string m_ca6;

        private string m_ca7;

        private string m_ca8;

        private string m_ca9;

        private string m_ca10;

        /// <summary>
        /// First of ten integer resource keys, all defaulting to 0. They are independent fields, so
        /// code that scans them must name each of the ten explicitly; nothing checks range or
        /// duplicates across slots.
        /// </summary>
        private int m_resource_fid1;

        private int m_resource_fid2;

        private int m_resource_fid3;

        private int m_resource_fid4;

        private int m_resource_fid5;

        private int m_resource_fid6;

        private int m_resource_fid7;

        private int m_resource_fid8;

        private int m_resource_fid9;

        private int m_resource_fid10;

        /// <summary>
        /// Sticky dirty flag: setters only OR into it and MarkAsDeleted sets it, and no member
        /// clears it. As an instance field it is serialized with the data by formatters that copy
        /// fields, such as BinaryFormatter, so a round trip keeps the dirty state.
        /// </summary>
        private bool m_isChanged;

        /// <summary>
        /// Set only by MarkAsDeleted; this class offers no way to reset it.
        /// </summary>
        private bool m_isDeleted;

        /// <summary>
        /// Writes fields directly instead of using the properties, which is why a new instance
        /// reports IsChanged false. Going through the setters would mark every new object changed:
        /// for example Subject going from its null field default to string.Empty gives null != ""
        /// as true.
        /// </summary>
        public TblAppointment() {
            this.m_company_fid = 0;
            this.m_appointment_pid = 0;
            this.m_employee_fid = new TblEmployee();
            this.m_starttime = null;
            this.m_endtime = null;
            this.m_subject = string.Empty;
            this.m_recurrence = string.Empty;
            this.m_recurrenceparent = 0;
            this.m_ca1 = string.Empty;
            this.m_ca2 = string.Empty;
            this.m_ca3 = string.Empty;
            this.m_ca4 = string.Empty;
            this.m_ca5 = string.Empty;
            this.m_ca6 = string.Empty;
            this.m_ca7 = string.Empty;
            this.m_ca8 = string.Empty;
            this.m_ca9 = string.Empty;
            this.m_ca10 = string.Empty;
            this.m_resource_fid1 = 0;
            this.m_resource_fid2 = 0;
            this.m_resource_fid3 = 0;
            this.m_resource_fid4 = 0;
            this.m_resource_fid5 = 0;
            this.m_resource_fid6 = 0;
            this.m_resource_fid7 = 0;
            this.m_resource_fid8 = 0;
            this.m_resource_fid9 = 0;
            this.m_resource_fid10 = 0;
        }

        public virtual int CompanyFid {
            get {
                return this.m_company_fid;
            }
            set {
                // Pattern shared by every setter in this file: flag = flag OR (stored !=
                // incoming). Setting 5 over 5 leaves the flag as it was, setting 7 over 5 makes it
                // true, and setting 5 back later does not clear it. The non-short-circuit |
                // evaluates both sides but gives the same result as ||.
                this.m_isChanged = (this.m_isChanged | (this.m_company_fid != value));
                this.m_company_fid = value;
            }
        }

        public virtual int AppointmentPid {
            get {
                return this.m_appointment_pid;
            }
            set {
                // The identity key is tracked like any other value, so assigning a key to a loaded
                // record marks it changed unless the number matches the one already stored.
                this.m_isChanged = (this.m_isChanged | (this.m_appointment_pid != value));
                this.m_appointment_pid = value;
            }
        }

        public virtual TblEmployee EmployeeFid {
            get {
                return this.m_employee_fid;
            }
            set {
                // For a reference-typed property the test uses TblEmployee's != operator, which
                // compares references unless that type overloads it. A different instance with
                // identical contents therefore still counts as a change, while edits made inside
                // the current TblEmployee never reach this object's flag.
                this.m_isChanged = (this.m_isChanged | (this.m_employee_fid != value));
                this.m_employee_fid = value;
            }
        }

        public virtual System.Nullable<System.DateTime> Starttime {
            get {
                return this.m_starttime;
            }
            set {
                // Lifted comparison on Nullable<DateTime>: null over null is equal and leaves the
                // flag alone, a date over null or null over a date is a change, and two dates
                // compare by ticks only (Kind is ignored), so 10:00:00 and 10:00:00.001 differ.
                this.m_isChanged = (this.m_isChanged | (this.m_starttime != value));
                this.m_starttime = value;
            }
        }

        public virtual System.Nullable<System.DateTime> Endtime {
            get {
                return this.m_endtime;
            }
            set {
                // Same nullable rule as Starttime; setting Endtime earlier than Starttime is
                // accepted unchanged.
                this.m_isChanged = (this.m_isChanged | (this.m_endtime != value));
                this.m_endtime = value;
            }
        }

        public virtual string Subject {
            get {
                return this.m_subject;
            }
            set {
                // String != is an ordinal value comparison: reassigning equal text leaves the flag
                // alone, a change of case counts, and replacing the empty-string default with null
                // counts as a change.
                this.m_isChanged = (this.m_isChanged | (this.m_subject != value));
                this.m_subject = value;
            }
        }

        public virtual string Recurrence {
            get {
                return this.m_recurrence;
            }
            set {
                // Kept as opaque text with no parsing here; any textual difference, including
                // whitespace, marks the record changed.
                this.m_isChanged = (this.m_isChanged | (this.m_recurrence != value));
                this.m_recurrence = value;
            }
        }

        public virtual int Recurrenceparent {
            get {
                return this.m_recurrenceparent;
            }
            set {
                // Integer link compared by value; 0 is the constructor default.
                this.m_isChanged = (this.m_isChanged | (this.m_recurrenceparent != value));
                this.m_recurrenceparent = value;
            }
        }

        public virtual string Ca1 {
            get {
                return this.m_ca1;
            }
            set {
                // Each Ca slot compares like Subject, but all of them feed the one shared flag, so
                // IsChanged cannot tell which slot was edited.
                this.m_isChanged = (this.m_isChanged | (this.m_ca1 != value));
                this.m_ca1 = value;
            }
        }

        public virtual string Ca2 {
            get {
                return this.m_ca2;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca2 != value));
                this.m_ca2 = value;
            }
        }

        public virtual string Ca3 {
            get {
                return this.m_ca3;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca3 != value));
                this.m_ca3 = value;
            }
        }

        public virtual string Ca4 {
            get {
                return this.m_ca4;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca4 != value));
                this.m_ca4 = value;
            }
        }

        public virtual string Ca5 {
            get {
                return this.m_ca5;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca5 != value));
                this.m_ca5 = value;
            }
        }

        public virtual string Ca6 {
            get {
                return this.m_ca6;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca6 != value));
                this.m_ca6 = value;
            }
        }

        public virtual string Ca7 {
            get {
                return this.m_ca7;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca7 != value));
                this.m_ca7 = value;
            }
        }

        public virtual string Ca8 {
            get {
                return this.m_ca8;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca8 != value));
                this.m_ca8 = value;
            }
        }

        public virtual string Ca9 {
            get {
                return this.m_ca9;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca9 != value));
                this.m_ca9 = value;
            }
        }

        public virtual string Ca10 {
            get {
                return this.m_ca10;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_ca10 != value));
                this.m_ca10 = value;
            }
        }

        public virtual int ResourceFid1 {
            get {
                return this.m_resource_fid1;
            }
            set {
                // Any int is stored as given, negatives included; the same value may appear in
                // several resource slots.
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid1 != value));
                this.m_resource_fid1 = value;
            }
        }

        public virtual int ResourceFid2 {
            get {
                return this.m_resource_fid2;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid2 != value));
                this.m_resource_fid2 = value;
            }
        }

        public virtual int ResourceFid3 {
            get {
                return this.m_resource_fid3;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid3 != value));
                this.m_resource_fid3 = value;
            }
        }

        public virtual int ResourceFid4 {
            get {
                return this.m_resource_fid4;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid4 != value));
                this.m_resource_fid4 = value;
            }
        }

        public virtual int ResourceFid5 {
            get {
                return this.m_resource_fid5;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid5 != value));
                this.m_resource_fid5 = value;
            }
        }

        public virtual int ResourceFid6 {
            get {
                return this.m_resource_fid6;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid6 != value));
                this.m_resource_fid6 = value;
            }
        }

        public virtual int ResourceFid7 {
            get {
                return this.m_resource_fid7;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid7 != value));
                this.m_resource_fid7 = value;
            }
        }

        public virtual int ResourceFid8 {
            get {
                return this.m_resource_fid8;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid8 != value));
                this.m_resource_fid8 = value;
            }
        }

        public virtual int ResourceFid9 {
            get {
                return this.m_resource_fid9;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid9 != value));
                this.m_resource_fid9 = value;
            }
        }

        public virtual int ResourceFid10 {
            get {
                return this.m_resource_fid10;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_resource_fid10 != value));
                this.m_resource_fid10 = value;
            }
        }

        /// <summary>
        /// Getter only; the flag is written solely by setters and MarkAsDeleted inside this class.
        /// </summary>
        public virtual bool IsChanged {
            get {
                return this.m_isChanged;
            }
        }

        public virtual bool IsDeleted {
            get {
                return this.m_isDeleted;
            }
        }

        /// <summary>
        /// Leaves every data field as it is and only raises both flags, so a deleted object also
        /// reports IsChanged even if no property was edited. Calling it again changes nothing
        /// further.
        /// </summary>
        public virtual void MarkAsDeleted() {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
    }

    #region Unit
    /// <summary>
    /// Unit record holding a company key, unit key, code, name and an integer admin-employee key,
    /// with the same dirty-flag pattern as TblAppointment. Unlike TblAppointment, its employee link
    /// is a plain int, not a TblEmployee object.
    /// </summary>
    [Serializable()]
    public class TblUnit {
        private int m_company_fid;

        private int m_unit_pid;

        private string m_unit_code;

        private string m_unitname;

        private bool m_isChanged;

        private bool m_isDeleted;

        /// <summary>
        /// Not assigned in the constructor, so it starts at the int default 0, the same as the keys
        /// it sits beside.
        /// </summary>
        private int m_unitadmin_employee_fid;

        /// <summary>
        /// Direct field writes keep a new unit unchanged; the two flags and the admin key rely on
        /// CLR defaults.
        /// </summary>
        public TblUnit() {
            this.m_company_fid = 0;
            this.m_unit_pid = 0;
            this.m_unit_code = string.Empty;
            this.m_unitname = string.Empty;
        }

        public virtual int CompanyFid {
            get {
                return this.m_company_fid;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_company_fid != value));
                this.m_company_fid = value;
            }
        }

        public virtual int UnitPid {
            get {
                return this.m_unit_pid;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_unit_pid != value));
                this.m_unit_pid = value;
            }
        }

        /// <summary>
        /// Accepts any string, including null or text equal to another unit's code; nothing here
        /// checks uniqueness.
        /// </summary>
        public virtual string UnitCode {
            get {
                return this.m_unit_code;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_unit_code != value));
                this.m_unit_code = value;
            }
        }

        /// <summary>
        /// Same ordinal string comparison as UnitCode.
        /// </summary>
        public virtual string Unitname {
            get {
                return this.m_unitname;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_unitname != value));
                this.m_unitname = value;
            }
        }

        public virtual bool IsChanged {
            get {
                return this.m_isChanged;
            }
        }

        public virtual bool IsDeleted {
            get {
                return this.m_isDeleted;
            }
        }

        /// <summary>
        /// Integer link compared by value; it feeds the same shared flag as the other unit fields.
        /// </summary>
        public virtual int UnitAdminEmployeeFid {
            get {
                return this.m_unitadmin_employee_fid;
            }
            set {
                this.m_isChanged = (this.m_isChanged | (this.m_unitadmin_employee_fid != value));
                this.m_unitadmin_employee_fid = value;
            }
        }

        /// <summary>
        /// Same behaviour as TblAppointment.MarkAsDeleted: both flags are raised and no data is
        /// cleared.
        /// </summary>
        public virtual void MarkAsDeleted() {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
    }
    #endregion

    #region Tds Information
	/// <summary>
	/// Per-employee record that ties a TblTdsyear, a TblTanregistration and a TblEmployee together
	/// as object references, along with five independent booleans, two Hra strings and a child
	/// count. It uses the same sticky change flag and delete flag as the other records here.
	/// </summary>
	[Serializable()]
	public class TblTdsinformation
	{

		private int m_company_fid;

		private int m_tdsinformation_pid;

		/// <summary>
		/// The three object references below are each filled by the constructor with a fresh
		/// default instance. Building one TblTdsinformation therefore also builds a
		/// TblTanregistration with all of its own field defaults.
		/// </summary>
		private TblTdsyear m_tdsyear_fid;

		private TblTanregistration m_tanregistration_fid;

		private TblEmployee m_employee_fid;

        /// <summary>
        /// Five independent booleans, all false by default; the class imposes no relation between
        /// them, so any combination may be true at once.
        /// </summary>
        private bool m_severedisability_80dd;

        private bool m_spentforseniorcitizen_80ddb;

        private bool m_physicallyhandicapped_80u;

        private bool m_severedisability_80u;

        private bool m_directorincompany;

        /// <summary>
        /// Free-form strings starting empty. No set of allowed values is enforced, so callers that
        /// branch on them must handle empty and unexpected text.
        /// </summary>
        private string m_hracalculationtype;

        private string m_hrarentcityvalue;

        /// <summary>
        /// Plain int count with default 0; its setter accepts any value, negatives included.
        /// </summary>
        private int m_tdschildren;

        private bool m_isChanged;

		private bool m_isDeleted;

		/// <summary>
		/// The explicit false and 0 assignments repeat the CLR defaults. What matters is that every
		/// value goes to a field rather than a setter, so the new object is not dirty.
		/// </summary>
		public TblTdsinformation()
		{
			this.m_company_fid = 0;
			this.m_tdsinformation_pid = 0;
			this.m_tdsyear_fid = new TblTdsyear();
			this.m_tanregistration_fid = new TblTanregistration();
            this.m_employee_fid = new TblEmployee();
            this.m_severedisability_80dd = false;
            this.m_spentforseniorcitizen_80ddb = false;
            this.m_physicallyhandicapped_80u = false;
            this.m_severedisability_80u = false;
            this.m_directorincompany = false;
            this.m_hracalculationtype = string.Empty;
            this.m_hrarentcityvalue = string.Empty;
            this.m_tdschildren = 0;

        }

		public virtual int CompanyFid
		{
			get
			{
				return this.m_company_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_company_fid != value));
				this.m_company_fid = value;
			}
		}

		public virtual int TdsinformationPid
		{
			get
			{
				return this.m_tdsinformation_pid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tdsinformation_pid != value));
				this.m_tdsinformation_pid = value;
			}
		}

		public virtual TblTdsyear TdsyearFid
		{
			get
			{
				return this.m_tdsyear_fid;
			}
			set
			{
				// Uses TblTdsyear's != operator, so replacing the constructor's placeholder with
				// any other instance marks this record changed, under the same reference rule
				// described for EmployeeFid.
				this.m_isChanged = (this.m_isChanged | (this.m_tdsyear_fid != value));
				this.m_tdsyear_fid = value;
			}
		}

		public virtual TblTanregistration TanregistrationFid
		{
			get
			{
				return this.m_tanregistration_fid;
			}
			set
			{
				// Same reference rule for TblTanregistration; edits inside the referenced
				// registration affect that object's own IsChanged, not this one's.
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistration_fid != value));
				this.m_tanregistration_fid = value;
			}
		}

		public virtual TblEmployee EmployeeFid
		{
			get
			{
				return this.m_employee_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_employee_fid != value));
				this.m_employee_fid = value;
			}
		}

        public virtual bool Severedisability80dd
        {
            get
            {
                return this.m_severedisability_80dd;
            }
            set
            {
                // For bools the test is plain inequality: true over false or false over true marks
                // a change, and repeating the current value does not.
                this.m_isChanged = (this.m_isChanged | (this.m_severedisability_80dd != value));
                this.m_severedisability_80dd = value;
            }
        }

        public virtual bool Spentforseniorcitizen80ddb
        {
            get
            {
                return this.m_spentforseniorcitizen_80ddb;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_spentforseniorcitizen_80ddb != value));
                this.m_spentforseniorcitizen_80ddb = value;
            }
        }

        public virtual bool Physicallyhandicapped80u
        {
            get
            {
                return this.m_physicallyhandicapped_80u;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_physicallyhandicapped_80u != value));
                this.m_physicallyhandicapped_80u = value;
            }
        }

        public virtual bool Severedisability80u
        {
            get
            {
                return this.m_severedisability_80u;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_severedisability_80u != value));
                this.m_severedisability_80u = value;
            }
        }

        /// <summary>
        /// The property name differs in casing from its backing field m_directorincompany;
        /// formatters that serialize by field name record the field's spelling.
        /// </summary>
        public virtual bool DirectorInCompany
        {
            get
            {
                return this.m_directorincompany;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_directorincompany != value));
                this.m_directorincompany = value;
            }
        }


        public virtual string HraCalculationType
		{
			get
			{
				return this.m_hracalculationtype;
			}
			set
			{
				// Ordinal string comparison; switching between empty and null counts as a change.
				this.m_isChanged = (this.m_isChanged | (this.m_hracalculationtype != value));
				this.m_hracalculationtype = value;
			}
		}

		public virtual string HrarentcityValue
		{
			get
			{
				return this.m_hrarentcityvalue;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_hrarentcityvalue != value));
				this.m_hrarentcityvalue = value;
			}
		}

        public virtual int TdsChildren
        {
            get
            {
                return this.m_tdschildren;
            }
            set
            {
                // Compared by value like the other int properties.
                this.m_isChanged = (this.m_isChanged | (this.m_tdschildren != value));
                this.m_tdschildren = value;
            }
        }

        public virtual bool IsChanged
        {
			get
			{
				return this.m_isChanged;
			}
		}

		public virtual bool IsDeleted
		{
			get
			{
				return this.m_isDeleted;
			}
		}

		/// <summary>
		/// Raises both flags without touching the linked objects, which keep their own, separate
		/// flags.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}
	}
	#endregion

	#region Tan Registration
	/// <summary>
	/// Registration record holding a name, a number, a circle, four address lines, city, pincode,
	/// state and country strings, signing-authority details, three booleans, several code and
	/// contact strings, and an integer PanRegistrationFid key. Every property follows the same
	/// sticky change-flag setter pattern, and the three booleans start false and the int key 0.
	/// </summary>
	[Serializable()]
	public class TblTanregistration
	{

		private int m_company_fid;

		private int m_tanregistration_pid;

		private string m_tanregistrationname;

        /// <summary>
        /// Stored as text with no format or length check; Tanregistrationno and
        /// AltTanRegistrationno are separate fields with no link enforced between them.
        /// </summary>
        private string m_tanregistrationno;

		private string m_tdscircle;

		private string m_tanregistrationaddress1;

		private string m_tanregistrationaddress2;

		private string m_tanregistrationaddress3;

		private string m_tanregistrationaddress4;

		private string m_tanregistrationcity;

		/// <summary>
		/// Kept as a string, so leading zeros survive and the setter compares text: "0110" and
		/// "110" are different values.
		/// </summary>
		private string m_tanregistrationpincode;

		private string m_tanregistrationstate;

		private string m_tanregistrationcountry;

		private string m_tansigningauthority;

		private string m_tansigningauthoritydesignation;

		private string m_tantype;

		private string m_tanregistrationemail;

		private string m_tanregistrationstdcode;

		private bool m_tanregistrationchangeofaddress;

        /// <summary>
        /// Only stores the flag; no date or period logic in this class reads it.
        /// </summary>
        private bool m_tanregistrationMarchToFeb;

        /// <summary>
        /// Backs the property TanregistrationLeaveEncashExemption. Because the field and property
        /// names differ, search for both when tracing uses; field-based serialization records this
        /// field's name.
        /// </summary>
        private bool m_tanregistrationLeaveEncashExemptCheck;

        private string m_tanregistrationplace;

        private string m_tanregistrationPAOCode;

        private string m_tanregistrationDDOCode;

        private string m_tanregistrationMinistryName;

        private string m_tanregistrationMinistryNameOther;

        private string m_tanregistrationPAORegistration;

        private string m_tanregistrationDDORegistration;

        private string m_tanregistrationtelephoneno;

        private string m_tanregistrationmobileno;

        /// <summary>
        /// Backs EmpStdCode, EmpTelNo and EmpEmailID; the res fields below back RespStdCode,
        /// RespTelNo and RespEmailID, which spell their prefix with the extra p.
        /// </summary>
        private string m_empstdcode;

        private string m_emptelno;

        private string m_empemailid;

        private string m_resstdcode;

        private string m_restelno;

        private string m_resemailid;

        private string m_alttanregistrationno;

        /// <summary>
        /// Plain int key rather than an object reference, defaulting to 0.
        /// </summary>
        private int m_panregistration_fid;

        private string m_responsiblepan;

        private string m_branch;

        private string m_GSTNo;

        private string m_TDSCompanyName;


        /// <summary>
        /// Same sticky dirty flag as the other records; it is not assigned in the constructor and
        /// starts false.
        /// </summary>
        private bool m_isChanged;

		private bool m_isDeleted;

		/// <summary>
		/// Assigns fields directly, so a new registration starts with IsChanged false despite the
		/// many non-null string defaults.
		/// </summary>
		public TblTanregistration()
		{
			this.m_company_fid = 0;
			this.m_tanregistration_pid = 0;
			this.m_tanregistrationname = string.Empty;
			this.m_tanregistrationno = string.Empty;
			this.m_tdscircle = string.Empty;
			this.m_tanregistrationaddress1 = string.Empty;
			this.m_tanregistrationaddress2 = string.Empty;
			this.m_tanregistrationaddress3 = string.Empty;
			this.m_tanregistrationaddress4 = string.Empty;
			this.m_tanregistrationcity = string.Empty;
			this.m_tanregistrationpincode = string.Empty;
			this.m_tanregistrationstate = string.Empty;
			this.m_tanregistrationcountry = string.Empty;
			this.m_tansigningauthority = string.Empty;
			this.m_tansigningauthoritydesignation = string.Empty;
			this.m_tantype = string.Empty;
			this.m_tanregistrationemail = string.Empty;
			this.m_tanregistrationstdcode = string.Empty;
            this.m_tanregistrationchangeofaddress = false;
            this.m_tanregistrationMarchToFeb = false;
            this.m_tanregistrationLeaveEncashExemptCheck = false;
            this.m_tanregistrationplace = string.Empty;
            this.m_tanregistrationPAOCode = string.Empty;
            this.m_tanregistrationDDOCode = string.Empty;
            this.m_tanregistrationMinistryName = string.Empty;
            this.m_tanregistrationMinistryNameOther = string.Empty;
            this.m_tanregistrationPAORegistration = string.Empty;
            this.m_tanregistrationDDORegistration = string.Empty;
            this.m_tanregistrationtelephoneno = string.Empty;
            this.m_empstdcode = string.Empty;
            this.m_emptelno = string.Empty;
            this.m_empemailid = string.Empty;
            this.m_resstdcode = string.Empty;
            this.m_restelno = string.Empty;
            this.m_resemailid = string.Empty;
            this.m_alttanregistrationno = string.Empty;
            this.m_panregistration_fid = 0;
            this.m_responsiblepan = string.Empty;
            this.m_branch = string.Empty;
            this.m_GSTNo = string.Empty;
            this.m_TDSCompanyName = string.Empty;
		}

		public virtual int CompanyFid
		{
			get
			{
				return this.m_company_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_company_fid != value));
				this.m_company_fid = value;
			}
		}

        /// <summary>
        /// Declared away from its field's position but behaves like every other int setter in this
        /// file.
        /// </summary>
        public virtual int PanRegistrationFid
        {
            get
            {
                return this.m_panregistration_fid;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_panregistration_fid != value));
                this.m_panregistration_fid = value;
            }
        }


        public virtual int TanregistrationPid
		{
			get
			{
				return this.m_tanregistration_pid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistration_pid != value));
				this.m_tanregistration_pid = value;
			}
		}

		public virtual string Tanregistrationname
		{
			get
			{
				return this.m_tanregistrationname;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationname != value));
				this.m_tanregistrationname = value;
			}
		}

        /// <summary>
        /// Stored as raw text; the setter performs no format check, so any string, including null,
        /// is kept and only inequality with the old text matters.
        /// </summary>
        public virtual string ResponsiblePAN
        {
            get
            {
                return this.m_responsiblepan;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_responsiblepan != value));
                this.m_responsiblepan = value;
            }
        }


        public virtual string Tanregistrationno
        {
            get
            {
                return this.m_tanregistrationno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationno != value));
                this.m_tanregistrationno = value;
            }
        }

		public virtual string Tdscircle
		{
			get
			{
				return this.m_tdscircle;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tdscircle != value));
				this.m_tdscircle = value;
			}
		}

		public virtual string Tanregistrationaddress1
		{
			get
			{
				return this.m_tanregistrationaddress1;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationaddress1 != value));
				this.m_tanregistrationaddress1 = value;
			}
		}

		public virtual string Tanregistrationaddress2
		{
			get
			{
				return this.m_tanregistrationaddress2;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationaddress2 != value));
				this.m_tanregistrationaddress2 = value;
			}
		}

		public virtual string Tanregistrationaddress3
		{
			get
			{
				return this.m_tanregistrationaddress3;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationaddress3 != value));
				this.m_tanregistrationaddress3 = value;
			}
		}

		public virtual string Tanregistrationaddress4
		{
			get
			{
				return this.m_tanregistrationaddress4;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationaddress4 != value));
				this.m_tanregistrationaddress4 = value;
			}
		}

		public virtual string Tanregistrationcity
		{
			get
			{
				return this.m_tanregistrationcity;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationcity != value));
				this.m_tanregistrationcity = value;
			}
		}

		/// <summary>
		/// Textual comparison, so "560001" and " 560001" differ and mark a change.
		/// </summary>
		public virtual string Tanregistrationpincode
		{
			get
			{
				return this.m_tanregistrationpincode;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationpincode != value));
				this.m_tanregistrationpincode = value;
			}
		}

		public virtual string Tanregistrationstate
		{
			get
			{
				return this.m_tanregistrationstate;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationstate != value));
				this.m_tanregistrationstate = value;
			}
		}

		public virtual string Tanregistrationcountry
		{
			get
			{
				return this.m_tanregistrationcountry;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationcountry != value));
				this.m_tanregistrationcountry = value;
			}
		}

		public virtual string Tansigningauthority
		{
			get
			{
				return this.m_tansigningauthority;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tansigningauthority != value));
				this.m_tansigningauthority = value;
			}
		}

		public virtual string Tansigningauthoritydesignation
		{
			get
			{
				return this.m_tansigningauthoritydesignation;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tansigningauthoritydesignation != value));
				this.m_tansigningauthoritydesignation = value;
			}
		}

		public virtual string Tantype
		{
			get
			{
				return this.m_tantype;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tantype != value));
				this.m_tantype = value;
			}
		}

		public virtual string Tanregistrationemail
		{
			get
			{
				return this.m_tanregistrationemail;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationemail != value));
				this.m_tanregistrationemail = value;
			}
		}

		public virtual string Tanregistrationstdcode
		{
			get
			{
				return this.m_tanregistrationstdcode;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationstdcode != value));
				this.m_tanregistrationstdcode = value;
			}
		}

        public virtual string Branch
        {
            get
            {
                return this.m_branch;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_branch != value));
                this.m_branch = value;
            }
        }

        /// <summary>
        /// Boolean setters in this class use the same plain inequality test as in
        /// TblTdsinformation.
        /// </summary>
        public virtual bool Tanregistrationchangeofaddress
        {
            get
            {
                return this.m_tanregistrationchangeofaddress;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationchangeofaddress != value));
                this.m_tanregistrationchangeofaddress = value;
            }
        }

        public virtual bool TanregistrationMarchToFeb
        {
            get
            {
                return this.m_tanregistrationMarchToFeb;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationMarchToFeb != value));
                this.m_tanregistrationMarchToFeb = value;
            }
        }

        /// <summary>
        /// Public name differs from its backing field m_tanregistrationLeaveEncashExemptCheck;
        /// renaming either side must keep the pair in step.
        /// </summary>
        public virtual bool TanregistrationLeaveEncashExemption
        {
            get
            {
                return this.m_tanregistrationLeaveEncashExemptCheck;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationLeaveEncashExemptCheck != value));
                this.m_tanregistrationLeaveEncashExemptCheck = value;
            }
        }

        public virtual string Tanregistrationplace
        {
            get
            {
                return this.m_tanregistrationplace;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationplace != value));
                this.m_tanregistrationplace = value;
            }
        }

        public virtual string TanregistrationPAOCode
        {
            get
            {
                return this.m_tanregistrationPAOCode;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationPAOCode != value));
                this.m_tanregistrationPAOCode = value;
            }
        }

        public virtual string TanregistrationDDOCode
        {
            get
            {
                return this.m_tanregistrationDDOCode;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationDDOCode != value));
                this.m_tanregistrationDDOCode = value;
            }
        }

        public virtual string TanregistrationMinistryName
        {
            get
            {
                return this.m_tanregistrationMinistryName;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationMinistryName != value));
                this.m_tanregistrationMinistryName = value;
            }
        }

        public virtual string TanregistrationMinistryNameOther
        {
            get
            {
                return this.m_tanregistrationMinistryNameOther;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationMinistryNameOther != value));
                this.m_tanregistrationMinistryNameOther = value;
            }
        }

        public virtual string TanregistrationPAORegistration
        {
            get
            {
                return this.m_tanregistrationPAORegistration;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationPAORegistration != value));
                this.m_tanregistrationPAORegistration = value;
            }
        }

        public virtual string TanregistrationDDORegistration
        {
            get
            {
                return this.m_tanregistrationDDORegistration;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationDDORegistration != value));
                this.m_tanregistrationDDORegistration = value;
            }
        }

        public virtual string Tanregistrationtelephoneno
        {
            get
            {
                return this.m_tanregistrationtelephoneno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationtelephoneno != value));
                this.m_tanregistrationtelephoneno = value;
            }
        }

        public virtual string Tanregistrationmobileno
        {
            get
            {
                return this.m_tanregistrationmobileno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_tanregistrationmobileno != value));
                this.m_tanregistrationmobileno = value;
            }
        }

        public virtual string EmpStdCode
        {
            get
            {
                return this.m_empstdcode;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_empstdcode != value));
                this.m_empstdcode = value;
            }
        }

        public virtual string EmpTelNo
        {
            get
            {
                return this.m_emptelno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_emptelno != value));
                this.m_emptelno = value;
            }
        }

        public virtual string EmpEmailID
        {
            get
            {
                return this.m_empemailid;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_empemailid != value));
                this.m_empemailid = value;
            }
        }

        /// <summary>
        /// Reads and writes m_resstdcode; the property and field prefixes differ.
        /// </summary>
        public virtual string RespStdCode
        {
            get
            {
                return this.m_resstdcode;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_resstdcode != value));
                this.m_resstdcode = value;
            }
        }

        public virtual string RespTelNo
        {
            get
            {
                return this.m_restelno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_restelno != value));
                this.m_restelno = value;
            }
        }

        public virtual string RespEmailID
        {
            get
            {
                return this.m_resemailid;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_resemailid != value));
                this.m_resemailid = value;
            }
        }

        public virtual string AltTanRegistrationno
        {
            get
            {
                return this.m_alttanregistrationno;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_alttanregistrationno != value));
                this.m_alttanregistrationno = value;
            }
        }

        /// <summary>
        /// String compared ordinally like the rest; no format validation is applied.
        /// </summary>
        public virtual string GSTNo
        {
            get
            {
                return this.m_GSTNo;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_GSTNo != value));
                this.m_GSTNo = value;
            }
        }

        public virtual string TDSCompanyName
        {
            get
            {
                return this.m_TDSCompanyName;
            }
            set
            {
                this.m_isChanged = (this.m_isChanged | (this.m_TDSCompanyName != value));
                this.m_TDSCompanyName = value;
            }
        }
        /// <summary>
        /// Getter only; set through property setters and MarkAsDeleted.
        /// </summary>
        public virtual bool IsChanged
        {
			get
			{
				return this.m_isChanged;
			}
		}

		public virtual bool IsDeleted
		{
			get
			{
				return this.m_isDeleted;
			}
		}

		/// <summary>
		/// Raises both flags and clears no data.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}
	}
	#endregion

	#region Reimbursement Bill
	/// <summary>
	/// Reimbursement bill for one employee, holding a TblReimbursementyear object, int salary-head
	/// and tds-year keys, two nullable dates, three double amounts and remarks text. It follows the
	/// same change and delete flag pattern as the other records.
	/// </summary>
	[Serializable()]
	public class TblReimbursementbill
	{

		private int m_company_fid;

		private int m_reimbursementbill_pid;

		/// <summary>
		/// Object reference created fresh by the constructor, while the tds-year link further down
		/// is only an int; the two kinds of link are set and compared differently.
		/// </summary>
		private TblReimbursementyear m_reimbursementyear_fid;

		private int m_salaryhead_fid;

		private TblEmployee m_employee_fid;

		/// <summary>
		/// Both dates start null and are independent; nothing here orders them or requires either
		/// one to be set.
		/// </summary>
		private System.Nullable<System.DateTime> m_reimbursementbillsubmissiondate;

		private System.Nullable<System.DateTime> m_reimbursementbilldated;

		/// <summary>
		/// Amounts are double, so 0.1 + 0.2 is stored as 0.30000000000000004 and the setter's !=
		/// sees it as different from 0.3, marking a change between two values that print the same
		/// when rounded.
		/// </summary>
		private double m_reimbursementbillamount;

		private double m_reimbursementsupportivedocsworth;

		/// <summary>
		/// Not assigned in the constructor, so it starts at the double default 0, matching the
		/// other two amounts.
		/// </summary>
		private double m_reimbursementsanctionedamount;

		private string m_reimbursementbillremarks;

        private int m_tdsyear_fid;


        private bool m_isChanged;

		private bool m_isDeleted;

		/// <summary>
		/// Field writes bypass the setters so the new bill is not dirty; the year placeholder and
		/// employee are fresh instances.
		/// </summary>
		public TblReimbursementbill()
		{
			this.m_company_fid = 0;
			this.m_reimbursementbill_pid = 0;
			this.m_reimbursementyear_fid = new TblReimbursementyear();
			this.m_salaryhead_fid = 0;
			this.m_employee_fid = new TblEmployee();
			this.m_reimbursementbillsubmissiondate = null;
			this.m_reimbursementbilldated = null;
			this.m_reimbursementbillamount = 0;
			this.m_reimbursementsupportivedocsworth = 0;
			this.m_reimbursementbillremarks = string.Empty;
            this.m_tdsyear_fid = 0;
		}

		public virtual int CompanyFid
		{
			get
			{
				return this.m_company_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_company_fid != value));
				this.m_company_fid = value;
			}
		}

		public virtual int ReimbursementbillPid
		{
			get
			{
				return this.m_reimbursementbill_pid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementbill_pid != value));
				this.m_reimbursementbill_pid = value;
			}
		}

		public virtual TblReimbursementyear ReimbursementyearFid
		{
			get
			{
				return this.m_reimbursementyear_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementyear_fid != value));
				this.m_reimbursementyear_fid = value;
			}
		}

		public virtual int SalaryheadFid
		{
			get
			{
				return this.m_salaryhead_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_salaryhead_fid != value));
				this.m_salaryhead_fid = value;
			}
		}

		public virtual TblEmployee EmployeeFid
		{
			get
			{
				return this.m_employee_fid;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_employee_fid != value));
				this.m_employee_fid = value;
			}
		}

		public virtual System.Nullable<System.DateTime> Reimbursementbillsubmissiondate
		{
			get
			{
				return this.m_reimbursementbillsubmissiondate;
			}
			set
			{
				// Null over null is no change; any date over null, or null over a date, is a
				// change.
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementbillsubmissiondate != value));
				this.m_reimbursementbillsubmissiondate = value;
			}
		}

		public virtual System.Nullable<System.DateTime> Reimbursementbilldated
		{
			get
			{
				return this.m_reimbursementbilldated;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementbilldated != value));
				this.m_reimbursementbilldated = value;
			}
		}

		public virtual double Reimbursementbillamount
		{
			get
			{
				return this.m_reimbursementbillamount;
			}
			set
			{
				// NaN never equals itself, so assigning double.NaN marks the bill changed every
				// time, even over a stored NaN.
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementbillamount != value));
				this.m_reimbursementbillamount = value;
			}
		}

		public virtual double Reimbursementsupportivedocsworth
		{
			get
			{
				return this.m_reimbursementsupportivedocsworth;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementsupportivedocsworth != value));
				this.m_reimbursementsupportivedocsworth = value;
			}
		}

		public virtual double Reimbursementsanctionedamount
		{
			get
			{
				return this.m_reimbursementsanctionedamount;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementsanctionedamount != value));
				// No relation to the bill amount is enforced; a sanctioned amount larger than the
				// bill, or negative, is stored as given.
				this.m_reimbursementsanctionedamount = value;
			}
		}

		public virtual string Reimbursementbillremarks
		{
			get
			{
				return this.m_reimbursementbillremarks;
			}
			set
			{
				this.m_isChanged = (this.m_isChanged | (this.m_reimbursementbillremarks != value));
				// Ordinal string comparison; replacing the empty default with null counts as a
				// change.
				this.m_reimbursementbillremarks = value;
			}
		}

        public virtual int TdsyearFid
        {
            get
            {
                return this.m_tdsyear_fid;
            }
            set
            {
                // Int key compared by value, default 0.
                this.m_isChanged = (this.m_isChanged | (this.m_tdsyear_fid != value));
                this.m_tdsyear_fid = value;
            }
        }

        public virtual bool IsChanged
        {
			get
			{
				return this.m_isChanged;
			}
		}

		public virtual bool IsDeleted
		{
			get
			{
				return this.m_isDeleted;
			}
		}

		/// <summary>
		/// Raises both flags; the bill's amounts, dates and linked objects stay as they were.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}
	}
	#endregion
}
