/*
 * Holds one shift day type's settings as a serializable object with change tracking: punch
 * windows, late and early allowances, overtime rules, up to three breaks, half-day and full-day
 * thresholds, and the matching slab references. Every writable property stores one backing field.
 * Its setter first compares the incoming value with the stored one, ORs the result into a shared
 * change flag, and only then overwrites the field. The constructor writes the fields directly, so
 * a new instance reports no change. MarkAsDeleted is the only way to raise the delete flag, and it
 * also marks the object changed.
 */
using System;

namespace EasyPayDomain
{
	/// <summary>
	/// Under the Serializable attribute, runtime serialization copies every field, including
	/// m_isChanged and m_isDeleted, so a deserialized copy keeps the same dirty and deleted state
	/// as the source.
	/// </summary>
	[Serializable]
	public class TblTaShiftdaytypes
	{
		/// <summary>
		/// Sticky dirty flag shared by all setters. A setter that receives a value different from
		/// the stored one turns it true, and so does MarkAsDeleted; no member of the class ever
		/// sets it back to false.
		/// </summary>
		bool m_isChanged;
		/// <summary>
		/// Only MarkAsDeleted writes this field, and there is no setter, so once it is true it
		/// stays true for the life of the object.
		/// </summary>
		bool m_isDeleted;
		/// <summary>
		/// The three integer key fields start at 0, and the constructor writes 0 again, so a new
		/// object holds 0 until a setter runs.
		/// </summary>
		int m_company_fid;
		int m_shiftdaytype_pid;
		int m_shift_fid;
		/// <summary>
		/// Strings start as string.Empty rather than null, so the first comparison in a setter
		/// works against an empty string; for example, assigning null to a fresh Daytype counts as
		/// a change because null != "" is true.
		/// </summary>
		string m_daytype = string.Empty;
		/// <summary>
		/// Nullable times start as null; the property setters compare them with lifted equality, so
		/// null to null is no change and null to any value is a change.
		/// </summary>
		DateTime? m_starttime;
		DateTime? m_endtime;
		/// <summary>
		/// These false initializers match the language default, and the constructor assigns the
		/// same values again; removing either one alone changes nothing.
		/// </summary>
		bool m_relaxableshift = false;
		bool m_acrossnextday = false;
		bool m_considerdelay = false;
		bool m_bOTApplicableBeforeMinutes = false;
		bool m_IgnoreMinute_BeforeShiftStartTime = false;
		bool m_bhalfday_absenttime = false;
		bool m_bfullday_absenttime = false;
		bool m_bfullday_absenttimebeforeout = false;
		bool m_bfullday_absenttimenextdaybeforeout = false;
		/// <summary>
		/// This field has no initializer and so starts at 0.0 by the language default; the
		/// constructor also sets it to 0.
		/// </summary>
		double m_punchstartbefore;
		double m_OTApplicableBeforeMinutes = 0;
		double m_break1earlyminutes = 0;
		double m_maxbreak1minutes = 0;
		double m_maxbreak2minutes = 0;
		double m_maxbreak3minutes = 0;
		double m_break1lateminutes = 0;
		double m_break2earlyminutes = 0;
		double m_break2lateminutes = 0;
		double m_break3earlyminutes = 0;
		double m_break3lateminutes = 0;
		double m_punchendafter;
		double m_allowedlateminutes;
		/// <summary>
		/// The enabled flag here and m_lateminutes_shiftslab_fid are kept as separate fields; the
		/// class never checks one against the other, so a slab id can be stored while the flag is
		/// false.
		/// </summary>
		bool m_lateminutes_slabenabled = false;	      
		bool m_SkipEDMKIfLTMK = false;	      
		bool m_checkBreak1PunchBetweenTime = false;
		bool m_checkBreak2PunchBetweenTime = false;
		bool m_checkBreak3PunchBetweenTime = false;
		int m_lateminutes_shiftslab_fid;
		double m_allowedearlyminutes;
		double m_noltmkhours;
		double m_noedmkhours;
		bool m_earlyminutes_slabenabled = false;	
		int m_earlyminutes_shiftslab_fid;
		bool m_calculate_ot_beforeshiftstart = false;
		double m_ot_beforeshiftstarttime_ignore;
		bool m_calculate_ot_aftershiftend = false;
		double m_ot_aftershiftendtime_ignore;
		bool m_ot_shiftstart_slabenabled = false;	      
		int m_ot_shiftstart_shiftslab_fid;
		bool m_ot_shiftend_slabenabled = false;	   
		int m_ot_shiftend_shiftslab_fid;
		bool m_enablebreak1 = false;	  
		DateTime? m_break1_starttime;
		DateTime? m_break1_endtime;
		bool m_includebreak1 = false;	   
		double m_break1deducttime_withoutpunch;
		bool m_break1start_slabenabled = false;
		int m_break1start_shiftslab_fid;
		bool m_break1end_slabenabled = false;
		int m_break1end_shiftslab_fid;
		bool m_enablebreak2 = false;	  
		DateTime? m_break2_starttime;
		DateTime? m_break2_endtime;
		bool m_includebreak2 = false;	   
		double m_break2deducttime_withoutpunch;
		bool m_break2start_slabenabled = false;
		int m_break2start_shiftslab_fid;
		bool m_break2end_slabenabled = false;
		int m_break2end_shiftslab_fid;
		bool m_enablebreak3 = false;	  
		DateTime? m_break3_starttime;
		DateTime? m_break3_endtime;
		bool m_includebreak3 = false;	   
		double m_break3deducttime_withoutpunch;
		bool m_break3start_slabenabled = false;
		int m_break3start_shiftslab_fid;
		bool m_break3end_slabenabled = false;
		int m_break3end_shiftslab_fid;
		double m_fullday_minimumtime;
		double m_halfday_minimumtime;
		string m_calculateot_on = string.Empty;
		bool m_calculateot_onweo = false;
		bool m_calculateot_onholiday = false;
		bool m_halfdayaftertimestrictlycomply = false;
		bool m_halfdaybetweenstrictlycomply = false;
		string m_calculatetotalhours_on = string.Empty;
		/// <summary>
		/// Neither this field nor m_Create_OUT_instance has an initializer, and the constructor
		/// does not assign them, so both start as null, unlike the other string fields, which start
		/// empty; assigning null to them on a fresh object is therefore not a change.
		/// </summary>
		string m_Create_IN_instance;
		string m_Create_OUT_instance;
		bool m_Try_SetoffWithPreviousDayLateSitting = false;
		DateTime? m_halfday_absenttime;
		DateTime? m_fullday_absenttime;
		DateTime? m_halfdaystarttime;
		DateTime? m_halfdayendtime;
		DateTime? m_considerhalfdayaftertime;
		DateTime? m_considerhalfdaybeforetime;
		DateTime? m_fullday_absenttimebeforeout;
		DateTime? m_ignoreotpunchafter_inpunch;
		DateTime? m_ignoreotbefore_outpunch;
		bool m_bignoreotbefore_outpunch = false;	 
		bool m_bignoreotpunchafter_inpunch = false;	 
		bool m_firstinlastoutintimelogconversion = false;
		bool m_issinglepunchabsent = false;
		bool m_issinglepunchhalfday = false;
		bool m_bishalfdaybetween = false;
		string m_latesittingslab = string.Empty;
		bool m_bconsiderhalfdayaftertime = false;       
		bool m_bconsiderhalfdaybeforetime = false;
		bool m_bcalculateotafterminimum_fullday = false;
		string m_calculateotafterminimum_fullday = string.Empty;
		bool m_bcalculateotafterminimum_halfday = false;
		string m_calculateotafterminimum_halfday = string.Empty;
		/// <summary>
		/// The constructor does not assign this field, so its false comes only from this
		/// initializer.
		/// </summary>
		bool m_Consider_AcrossNextDayOutMark_ForTimeLog_ToDateWiseConversion_IfWithinPunchEndTime = false;
		bool m_bignoreminutesinOTafter = false;
		bool m_halfdaybetweenstartnextday = false;
		bool m_halfdaybetweenendnextday = false;
		bool m_halfdayaftertimenextday = false;
		bool m_bfullday_absenttimenextday = false;
		bool m_bconsiderhalfdaybeforetimenextday = false;
		bool m_absenttotalhours = false;

		/// <summary>
		/// Gives each listed field the same value that its initializer or the language default
		/// already set, writing the fields directly instead of going through the properties, so
		/// m_isChanged and m_isDeleted stay false. The fields it leaves alone are
		/// m_Create_IN_instance, m_Create_OUT_instance, the long next-day out-mark flag and the two
		/// tracking flags.
		/// </summary>
		public TblTaShiftdaytypes()
		{
			m_company_fid = 0;
			m_shiftdaytype_pid = 0;
			m_shift_fid = 0;
			m_daytype = string.Empty;
			m_starttime = null;
			m_endtime = null;
			m_relaxableshift = false;
			m_acrossnextday = false;
			m_considerdelay=false;
			m_bOTApplicableBeforeMinutes = false;
			m_IgnoreMinute_BeforeShiftStartTime = false;
			m_bhalfday_absenttime = false;
			m_bfullday_absenttime = false;
			m_bfullday_absenttimebeforeout = false;
			m_bfullday_absenttimenextdaybeforeout = false;
			m_punchstartbefore = 0;
			m_OTApplicableBeforeMinutes = 0;
			m_break1earlyminutes = 0;
			m_maxbreak1minutes = 0;
			m_maxbreak2minutes = 0;
			m_maxbreak3minutes = 0;
			m_break1lateminutes = 0;
			m_break2earlyminutes = 0;
			m_break2lateminutes = 0;
			m_break3earlyminutes = 0;
			m_break3lateminutes = 0;
			m_punchendafter = 0;
			m_allowedlateminutes = 0;
			m_lateminutes_slabenabled = false;
			m_SkipEDMKIfLTMK = false;
			m_checkBreak1PunchBetweenTime = false;
			m_checkBreak2PunchBetweenTime = false;
			m_checkBreak3PunchBetweenTime = false;
			m_lateminutes_shiftslab_fid = 0;
			m_allowedearlyminutes = 0;
			m_earlyminutes_slabenabled = false;
			m_earlyminutes_shiftslab_fid = 0;
			m_noltmkhours = 0;
			m_noedmkhours = 0;			
			m_calculate_ot_beforeshiftstart = false;
			m_ot_beforeshiftstarttime_ignore = 0;
			m_calculate_ot_aftershiftend = false;
			m_ot_aftershiftendtime_ignore = 0;
			m_ot_shiftstart_slabenabled = false;
			m_ot_shiftstart_shiftslab_fid = 0;
			m_ot_shiftend_slabenabled = false;
			m_ot_shiftend_shiftslab_fid = 0;
			m_fullday_minimumtime = 0;
			m_halfday_minimumtime = 0;
			m_ignoreotpunchafter_inpunch = null;
			m_ignoreotbefore_outpunch = null;
			m_enablebreak1 = false;
			m_break1_starttime = null;
			m_break1_endtime = null;
			m_includebreak1 = false;
			m_break1deducttime_withoutpunch = 0;
			m_break1start_slabenabled = false;
			m_break1start_shiftslab_fid = 0;
			m_break1end_slabenabled = false;
			m_break1end_shiftslab_fid = 0;
			m_enablebreak2 = false;
			m_break2_starttime = null;
			m_break2_endtime = null;
			m_includebreak2 = false;
			m_break2deducttime_withoutpunch = 0;
			m_break2start_slabenabled = false;
			m_break2start_shiftslab_fid = 0;
			m_break2end_slabenabled = false;
			m_break2end_shiftslab_fid = 0;
			m_enablebreak3 = false;
			m_break3_starttime = null;
			m_break3_endtime = null;
			m_includebreak3 = false;
			m_break3deducttime_withoutpunch = 0;
			m_break3start_slabenabled = false;
			m_break3start_shiftslab_fid = 0;
			m_break3end_slabenabled = false;
			m_break3end_shiftslab_fid = 0;
			m_calculateot_on = string.Empty;
			m_calculateot_onweo = false;
			m_calculateot_onholiday = false;
			m_halfdayaftertimestrictlycomply = false;
			m_halfdaybetweenstrictlycomply = false;
			m_calculatetotalhours_on=string.Empty;
			m_Try_SetoffWithPreviousDayLateSitting=false;
			m_firstinlastoutintimelogconversion=false;
			m_issinglepunchabsent=false;
			m_issinglepunchhalfday=false;
			m_bishalfdaybetween=false;
			m_halfdaystarttime=null;
			m_halfdayendtime=null;
			m_latesittingslab=string.Empty;
			m_bconsiderhalfdayaftertime=false;
			m_considerhalfdayaftertime=null;
			m_bconsiderhalfdaybeforetime=false;
			m_considerhalfdaybeforetime=null;
			m_bcalculateotafterminimum_fullday=false;
			m_calculateotafterminimum_fullday=string.Empty;
			m_bcalculateotafterminimum_halfday=false;
			m_calculateotafterminimum_halfday=string.Empty;
			m_bignoreminutesinOTafter=false;
			m_halfdaybetweenstartnextday = false;
			m_halfdaybetweenendnextday = false;
			m_halfdayaftertimenextday = false;
			m_bfullday_absenttimenextday = false;
			m_bconsiderhalfdaybeforetimenextday = false;
			m_absenttotalhours = false;
			m_halfday_absenttime=null;
			m_fullday_absenttime=null;
			m_fullday_absenttimebeforeout=null;
			m_bignoreotbefore_outpunch = false;
			m_bignoreotpunchafter_inpunch = false;
		}

		/// <summary>
		/// Every property setter follows the same pattern: compare, OR into m_isChanged, then
		/// store. For example, setting 5 over 0 marks the object changed; setting 5 again leaves
		/// the flag true; setting 0 back still leaves it true, because the flag does not revert
		/// when the original value returns.
		/// </summary>
		public virtual int CompanyFid
		{
			get {return m_company_fid;}
			// The comparison has to run before the assignment. If the two steps were swapped, the
			// field would already hold the new value, the inequality would always be false and no
			// change would ever be recorded.
			set {m_isChanged |= m_company_fid != value; m_company_fid = value;}
		}

		/// <summary>
		/// Accepts any integer, including 0 or negatives; the class does no key validation.
		/// </summary>
		public virtual int ShiftdaytypePid
		{
			get {return m_shiftdaytype_pid;}
			set {m_isChanged |= m_shiftdaytype_pid != value; m_shiftdaytype_pid = value;}
		}

		public virtual int ShiftFid
		{
			get {return m_shift_fid;}
			set {m_isChanged |= m_shift_fid != value; m_shift_fid = value;}
		}

		public virtual string Daytype
		{
			get {return m_daytype;}
			// String != compares content ordinally, so assigning an equal string from another
			// source is not a change, while "A" versus "a" is a change.
			set {m_isChanged |= m_daytype != value; m_daytype = value;}
		}

		public virtual DateTime? Starttime
		{
			get {return m_starttime;}
			// DateTime equality compares ticks only and ignores Kind, so assigning the same clock
			// time with a different Kind is not recorded as a change. The value is stored as
			// given, including its date part.
			set {m_isChanged |= m_starttime != value; m_starttime = value;}
		}

		public virtual DateTime? Endtime
		{
			get {return m_endtime;}
			// Nothing requires Endtime to be later than Starttime; any pair is stored as is.
			set {m_isChanged |= m_endtime != value; m_endtime = value;}
		}

		/// <summary>
		/// A property may be overridden because it is virtual, but an override whose setter skips
		/// this body would bypass change tracking.
		/// </summary>
		public virtual bool relaxableshift
		{
			get {return m_relaxableshift;}
			set {m_isChanged |= m_relaxableshift != value; m_relaxableshift = value;}
		}

		public virtual bool Acrossnextday
		{
			get {return m_acrossnextday;}
			// Stored independently of Starttime and Endtime; the class does not adjust either time
			// when this flag changes.
			set {m_isChanged |= m_acrossnextday != value; m_acrossnextday = value;}
		}


		public virtual bool ConsiderDelay
		{
			get { return m_considerdelay; }
			set { m_isChanged |= m_considerdelay != value; m_considerdelay = value; }
		}

		/// <summary>
		/// This flag and the double OTApplicableBeforeMinutes are separate fields with separate
		/// change checks; setting one does not touch the other.
		/// </summary>
		public virtual bool bOTApplicableBeforeMinutes
		{
			get { return m_bOTApplicableBeforeMinutes; }
			set { m_isChanged |= m_bOTApplicableBeforeMinutes != value; m_bOTApplicableBeforeMinutes = value; }
		}

		public virtual bool IgnoreMinute_BeforeShiftStartTime
		{
			get { return m_IgnoreMinute_BeforeShiftStartTime; }
			set { m_isChanged |= m_IgnoreMinute_BeforeShiftStartTime != value; m_IgnoreMinute_BeforeShiftStartTime = value; }
		}
		
		public virtual bool bhalfday_absenttime
		{
			get { return m_bhalfday_absenttime; }
			set { m_isChanged |= m_bhalfday_absenttime != value; m_bhalfday_absenttime = value; }
		}


		public virtual bool bfullday_absenttime
		{
			get { return m_bfullday_absenttime; }
			set { m_isChanged |= m_bfullday_absenttime != value; m_bfullday_absenttime = value; }
		}

		public virtual bool bfullday_absenttimebeforeout
		{
			get { return m_bfullday_absenttimebeforeout; }
			set { m_isChanged |= m_bfullday_absenttimebeforeout != value; m_bfullday_absenttimebeforeout = value; }
		}

		public virtual bool bfullday_absenttimenextdaybeforeout
		{
			get { return m_bfullday_absenttimenextdaybeforeout; }
			set { m_isChanged |= m_bfullday_absenttimenextdaybeforeout != value; m_bfullday_absenttimenextdaybeforeout = value; }
		}

		public virtual double Punchstartbefore
		{
			get {return m_punchstartbefore;}
			// Doubles are compared exactly, so 0.1 + 0.2 written over 0.3 counts as a change.
			// double.NaN never equals itself, so assigning NaN marks the object changed every
			// time, even when NaN is already stored.
			set {m_isChanged |= m_punchstartbefore != value; m_punchstartbefore = value;}
		}

		public virtual double OTApplicableBeforeMinutes
		{
			get { return m_OTApplicableBeforeMinutes; }
			set { m_isChanged |= m_OTApplicableBeforeMinutes != value; m_OTApplicableBeforeMinutes = value; }
		}

		/// <summary>
		/// The break minute values accept any double, including negatives; there is no range check
		/// in this class.
		/// </summary>
		public virtual double Break1EarlyMinutes
		{
			get { return m_break1earlyminutes; }
			set { m_isChanged |= m_break1earlyminutes != value; m_break1earlyminutes = value; }
		}

		public virtual double MaxBreak1Minutes
		{
			get { return m_maxbreak1minutes; }
			set { m_isChanged |= m_maxbreak1minutes != value; m_maxbreak1minutes = value; }
		}

		public virtual double MaxBreak2Minutes
		{
			get { return m_maxbreak2minutes; }
			set { m_isChanged |= m_maxbreak2minutes != value; m_maxbreak2minutes = value; }
		}

		public virtual double MaxBreak3Minutes
		{
			get { return m_maxbreak3minutes; }
			set { m_isChanged |= m_maxbreak3minutes != value; m_maxbreak3minutes = value; }
		}

		public virtual double Break1LateMinutes
		{
			get { return m_break1lateminutes; }
			set { m_isChanged |= m_break1lateminutes != value; m_break1lateminutes = value; }
		}

		public virtual double Break2EarlyMinutes
		{
			get { return m_break2earlyminutes; }
			set { m_isChanged |= m_break2earlyminutes != value; m_break2earlyminutes = value; }
		}

		public virtual double Break2LateMinutes
		{
			get { return m_break2lateminutes; }
			set { m_isChanged |= m_break2lateminutes != value; m_break2lateminutes = value; }
		}

		public virtual double Break3EarlyMinutes
		{
			get { return m_break3earlyminutes; }
			set { m_isChanged |= m_break3earlyminutes != value; m_break3earlyminutes = value; }
		}

		public virtual double Break3LateMinutes
		{
			get { return m_break3lateminutes; }
			set { m_isChanged |= m_break3lateminutes != value; m_break3lateminutes = value; }
		}

		/// <summary>
		/// Like Punchstartbefore, this is a plain double with no link to Starttime or Endtime
		/// inside this class.
		/// </summary>
		public virtual double Punchendafter
		{
			get {return m_punchendafter;}
			set {m_isChanged |= m_punchendafter != value; m_punchendafter = value;}
		}

		/// <summary>
		/// Negative or fractional values are stored unchanged; any bounds must be enforced by the
		/// code that sets or reads this value.
		/// </summary>
		public virtual double Allowedlateminutes
		{
			get {return m_allowedlateminutes;}
			set {m_isChanged |= m_allowedlateminutes != value; m_allowedlateminutes = value;}
		}

		public virtual bool LateminutesSlabenabled
		{
			get {return m_lateminutes_slabenabled;}
			set {m_isChanged |= m_lateminutes_slabenabled != value; m_lateminutes_slabenabled = value;}
		}

		/// <summary>
		/// A plain flag; the class applies no rule between it and the late or early minute
		/// settings.
		/// </summary>
		public virtual bool SkipEDMKIfLTMK
		{
			get {return m_SkipEDMKIfLTMK;}
			set {m_isChanged |= m_SkipEDMKIfLTMK != value; m_SkipEDMKIfLTMK = value;}
		}

		/// <summary>
		/// The three break-punch check flags are independent; enabling the check for break 2 does
		/// not require break 2 itself to be enabled here.
		/// </summary>
		public virtual bool checkBreak1PunchBetweenTime
		{
			get { return m_checkBreak1PunchBetweenTime; }
			set { m_isChanged |= m_checkBreak1PunchBetweenTime != value; m_checkBreak1PunchBetweenTime = value; }
		}

		public virtual bool checkBreak2PunchBetweenTime
		{
			get { return m_checkBreak2PunchBetweenTime; }
			set { m_isChanged |= m_checkBreak2PunchBetweenTime != value; m_checkBreak2PunchBetweenTime = value; }
		}

		public virtual bool checkBreak3PunchBetweenTime
		{
			get { return m_checkBreak3PunchBetweenTime; }
			set { m_isChanged |= m_checkBreak3PunchBetweenTime != value; m_checkBreak3PunchBetweenTime = value; }
		}

		public virtual int LateminutesShiftslabFid
		{
			get {return m_lateminutes_shiftslab_fid;}
			set {m_isChanged |= m_lateminutes_shiftslab_fid != value; m_lateminutes_shiftslab_fid = value;}
		}

		public virtual double Allowedearlyminutes
		{
			get {return m_allowedearlyminutes;}
			set {m_isChanged |= m_allowedearlyminutes != value; m_allowedearlyminutes = value;}
		}

		/// <summary>
		/// Stored as a double with no conversion between units inside this class.
		/// </summary>
		public virtual double NoLTMKHours
		{
			get { return m_noltmkhours; }
			set { m_isChanged |= m_noltmkhours != value; m_noltmkhours = value; }
		}

		public virtual double NoEDMKHours
		{
			get { return m_noedmkhours; }
			set { m_isChanged |= m_noedmkhours != value; m_noedmkhours = value; }
		}

		public virtual bool EarlyminutesSlabenabled
		{
			get {return m_earlyminutes_slabenabled;}
			set {m_isChanged |= m_earlyminutes_slabenabled != value; m_earlyminutes_slabenabled = value;}
		}

		/// <summary>
		/// Paired by name with EarlyminutesSlabenabled, but reading this id does not consult that
		/// flag.
		/// </summary>
		public virtual int EarlyminutesShiftslabFid
		{
			get {return m_earlyminutes_shiftslab_fid;}
			set {m_isChanged |= m_earlyminutes_shiftslab_fid != value; m_earlyminutes_shiftslab_fid = value;}
		}

		public virtual bool CalculateOtBeforeshiftstart
		{
			get {return m_calculate_ot_beforeshiftstart;}
			set {m_isChanged |= m_calculate_ot_beforeshiftstart != value; m_calculate_ot_beforeshiftstart = value;}
		}

		/// <summary>
		/// The ignore value is kept even when CalculateOtBeforeshiftstart is false; the getter
		/// returns it either way.
		/// </summary>
		public virtual double OtBeforeshiftstarttimeIgnore
		{
			get {return m_ot_beforeshiftstarttime_ignore;}
			set {m_isChanged |= m_ot_beforeshiftstarttime_ignore != value; m_ot_beforeshiftstarttime_ignore = value;}
		}

		public virtual bool CalculateOtAftershiftend
		{
			get {return m_calculate_ot_aftershiftend;}
			set {m_isChanged |= m_calculate_ot_aftershiftend != value; m_calculate_ot_aftershiftend = value;}
		}

		public virtual double OtAftershiftendtimeIgnore
		{
			get {return m_ot_aftershiftendtime_ignore;}
			set {m_isChanged |= m_ot_aftershiftendtime_ignore != value; m_ot_aftershiftendtime_ignore = value;}
		}

		public virtual bool OtShiftstartSlabenabled
		{
			get {return m_ot_shiftstart_slabenabled;}
			set {m_isChanged |= m_ot_shiftstart_slabenabled != value; m_ot_shiftstart_slabenabled = value;}
		}

		/// <summary>
		/// The four OT slab properties form two enabled and id pairs, one for shift start and one
		/// for shift end; each member has its own change check.
		/// </summary>
		public virtual int OtShiftstartShiftslabFid
		{
			get {return m_ot_shiftstart_shiftslab_fid;}
			set {m_isChanged |= m_ot_shiftstart_shiftslab_fid != value; m_ot_shiftstart_shiftslab_fid = value;}
		}

		public virtual bool OtShiftendSlabenabled
		{
			get {return m_ot_shiftend_slabenabled;}
			set {m_isChanged |= m_ot_shiftend_slabenabled != value; m_ot_shiftend_slabenabled = value;}
		}

		public virtual int OtShiftendShiftslabFid
		{
			get {return m_ot_shiftend_shiftslab_fid;}
			set {m_isChanged |= m_ot_shiftend_shiftslab_fid != value; m_ot_shiftend_shiftslab_fid = value;}
		}

		/// <summary>
		/// The enable flag does not gate its break's start, end, include or slab values; those can
		/// be set and read while the flag is false.
		/// </summary>
		public virtual bool Enablebreak1
		{
			get {return m_enablebreak1;}
			set {m_isChanged |= m_enablebreak1 != value; m_enablebreak1 = value;}
		}

		/// <summary>
		/// Break start and end times are not validated against each other or against the shift
		/// times.
		/// </summary>
		public virtual DateTime? Break1Starttime
		{
			get {return m_break1_starttime;}
			set {m_isChanged |= m_break1_starttime != value; m_break1_starttime = value;}
		}

		/// <summary>
		/// Its paired flag is bfullday_absenttimebeforeout; the two are stored separately, and this
		/// getter returns the time whatever the flag holds.
		/// </summary>
		public virtual DateTime? fullday_absenttimebeforeout
		{
			get { return m_fullday_absenttimebeforeout; }
			set { m_isChanged |= m_fullday_absenttimebeforeout != value; m_fullday_absenttimebeforeout = value; }
		}

		public virtual DateTime? Break1Endtime
		{
			get {return m_break1_endtime;}
			set {m_isChanged |= m_break1_endtime != value; m_break1_endtime = value;}
		}

		public virtual bool Includebreak1
		{
			get {return m_includebreak1;}
			set {m_isChanged |= m_includebreak1 != value; m_includebreak1 = value;}
		}

		/// <summary>
		/// The deduction value is stored even if Includebreak1 or Enablebreak1 is false.
		/// </summary>
		public virtual double Break1deducttimeWithoutpunch
		{
			get {return m_break1deducttime_withoutpunch;}
			set {m_isChanged |= m_break1deducttime_withoutpunch != value; m_break1deducttime_withoutpunch = value;}
		}

		public virtual bool Break1startSlabenabled
		{
			get {return m_break1start_slabenabled;}
			set {m_isChanged |= m_break1start_slabenabled != value; m_break1start_slabenabled = value;}
		}

		/// <summary>
		/// A slab id of 0 is the constructed value; the class gives 0 no special meaning.
		/// </summary>
		public virtual int Break1startShiftslabFid
		{
			get {return m_break1start_shiftslab_fid;}
			set {m_isChanged |= m_break1start_shiftslab_fid != value; m_break1start_shiftslab_fid = value;}
		}

		public virtual bool Break1endSlabenabled
		{
			get {return m_break1end_slabenabled;}
			set {m_isChanged |= m_break1end_slabenabled != value; m_break1end_slabenabled = value;}
		}

		public virtual int Break1endShiftslabFid
		{
			get {return m_break1end_shiftslab_fid;}
			set {m_isChanged |= m_break1end_shiftslab_fid != value; m_break1end_shiftslab_fid = value;}
		}

		/// <summary>
		/// Break 2 mirrors break 1 field for field, with separate backing fields and separate
		/// change checks.
		/// </summary>
		public virtual bool Enablebreak2
		{
			get {return m_enablebreak2;}
			set {m_isChanged |= m_enablebreak2 != value; m_enablebreak2 = value;}
		}

		public virtual DateTime? Break2Starttime
		{
			get {return m_break2_starttime;}
			set {m_isChanged |= m_break2_starttime != value; m_break2_starttime = value;}
		}

		public virtual DateTime? Break2Endtime
		{
			get {return m_break2_endtime;}
			set {m_isChanged |= m_break2_endtime != value; m_break2_endtime = value;}
		}

		public virtual bool Includebreak2
		{
			get {return m_includebreak2;}
			set {m_isChanged |= m_includebreak2 != value; m_includebreak2 = value;}
		}

		public virtual double Break2deducttimeWithoutpunch
		{
			get {return m_break2deducttime_withoutpunch;}
			set {m_isChanged |= m_break2deducttime_withoutpunch != value; m_break2deducttime_withoutpunch = value;}
		}

		public virtual bool Break2startSlabenabled
		{
			get {return m_break2start_slabenabled;}
			set {m_isChanged |= m_break2start_slabenabled != value; m_break2start_slabenabled = value;}
		}

		public virtual int Break2startShiftslabFid
		{
			get {return m_break2start_shiftslab_fid;}
			set {m_isChanged |= m_break2start_shiftslab_fid != value; m_break2start_shiftslab_fid = value;}
		}

		public virtual bool Break2endSlabenabled
		{
			get {return m_break2end_slabenabled;}
			set {m_isChanged |= m_break2end_slabenabled != value; m_break2end_slabenabled = value;}
		}

		public virtual int Break2endShiftslabFid
		{
			get {return m_break2end_shiftslab_fid;}
			set {m_isChanged |= m_break2end_shiftslab_fid != value; m_break2end_shiftslab_fid = value;}
		}

		/// <summary>
		/// Break 3 mirrors breaks 1 and 2; changing a value in one break never affects another.
		/// </summary>
		public virtual bool Enablebreak3
		{
			get {return m_enablebreak3;}
			set {m_isChanged |= m_enablebreak3 != value; m_enablebreak3 = value;}
		}

		public virtual DateTime? Break3Starttime
		{
			get {return m_break3_starttime;}
			set {m_isChanged |= m_break3_starttime != value; m_break3_starttime = value;}
		}

		public virtual DateTime? Break3Endtime
		{
			get {return m_break3_endtime;}
			set {m_isChanged |= m_break3_endtime != value; m_break3_endtime = value;}
		}

		public virtual bool Includebreak3
		{
			get {return m_includebreak3;}
			set {m_isChanged |= m_includebreak3 != value; m_includebreak3 = value;}
		}

		public virtual double Break3deducttimeWithoutpunch
		{
			get {return m_break3deducttime_withoutpunch;}
			set {m_isChanged |= m_break3deducttime_withoutpunch != value; m_break3deducttime_withoutpunch = value;}
		}

		public virtual bool Break3startSlabenabled
		{
			get {return m_break3start_slabenabled;}
			set {m_isChanged |= m_break3start_slabenabled != value; m_break3start_slabenabled = value;}
		}

		public virtual int Break3startShiftslabFid
		{
			get {return m_break3start_shiftslab_fid;}
			set {m_isChanged |= m_break3start_shiftslab_fid != value; m_break3start_shiftslab_fid = value;}
		}

		public virtual bool Break3endSlabenabled
		{
			get {return m_break3end_slabenabled;}
			set {m_isChanged |= m_break3end_slabenabled != value; m_break3end_slabenabled = value;}
		}

		public virtual int Break3endShiftslabFid
		{
			get {return m_break3end_shiftslab_fid;}
			set {m_isChanged |= m_break3end_shiftslab_fid != value; m_break3end_shiftslab_fid = value;}
		}

		/// <summary>
		/// The full-day and half-day minimums are independent doubles; nothing requires the
		/// full-day value to be larger.
		/// </summary>
		public virtual double FulldayMinimumtime
		{
			get {return m_fullday_minimumtime;}
			set {m_isChanged |= m_fullday_minimumtime != value; m_fullday_minimumtime = value;}
		}

		public virtual double HalfdayMinimumtime
		{
			get {return m_halfday_minimumtime;}
			set {m_isChanged |= m_halfday_minimumtime != value; m_halfday_minimumtime = value;}
		}

		/// <summary>
		/// Free-form string with no check against a fixed set of values; an empty string is what
		/// the constructor leaves.
		/// </summary>
		public virtual string CalculateotOn
		{
			get {return m_calculateot_on;}
			set {m_isChanged |= m_calculateot_on != value; m_calculateot_on = value;}
		}

		public virtual bool CalculateotOnweo
		{
			get {return m_calculateot_onweo;}
			set {m_isChanged |= m_calculateot_onweo != value; m_calculateot_onweo = value;}
		}

		public virtual bool CalculateotOnHoliday
		{
			get {return m_calculateot_onholiday;}
			set {m_isChanged |= m_calculateot_onholiday != value; m_calculateot_onholiday = value;}
		}

		/// <summary>
		/// Same handling as CalculateotOn: any string is accepted and compared by content.
		/// </summary>
		public virtual string CalculateTotalhoursOn
		{
			get {return m_calculatetotalhours_on;}
			set {m_isChanged |= m_calculatetotalhours_on != value; m_calculatetotalhours_on = value;}
		}

		/// <summary>
		/// Starts as null, so the first assignment of null records no change, while assigning an
		/// empty string does.
		/// </summary>
		public virtual string Create_IN_instance
		{
			get { return m_Create_IN_instance; }
			set { m_isChanged |= m_Create_IN_instance != value; m_Create_IN_instance = value; }
		}

		public virtual string Create_OUT_instance
		{
			get { return m_Create_OUT_instance; }
			set { m_isChanged |= m_Create_OUT_instance != value; m_Create_OUT_instance = value; }
		}

		public virtual bool Try_SetoffWithPreviousDayLateSitting
		{
			get { return m_Try_SetoffWithPreviousDayLateSitting; }
			set { m_isChanged |= m_Try_SetoffWithPreviousDayLateSitting != value; m_Try_SetoffWithPreviousDayLateSitting = value; }
		}

		/// <summary>
		/// Plain flag; the class applies no rule between it and the single-punch flags that follow.
		/// </summary>
		public virtual bool firstinlastoutintimelogconversion
		{
			get { return m_firstinlastoutintimelogconversion; }
			set { m_isChanged |= m_firstinlastoutintimelogconversion != value; m_firstinlastoutintimelogconversion = value; }
		}

		public virtual bool issinglepunchabsent
		{
			get { return m_issinglepunchabsent; }
			set { m_isChanged |= m_issinglepunchabsent != value; m_issinglepunchabsent = value; }
		}

		public virtual bool issinglepunchhalfday
		{
			get { return m_issinglepunchhalfday; }
			set { m_isChanged |= m_issinglepunchhalfday != value; m_issinglepunchhalfday = value; }
		}

		/// <summary>
		/// The public name drops the leading b of its backing field m_bishalfdaybetween; both refer
		/// to the same value.
		/// </summary>
		public virtual bool ishalfdaybetween
		{
			get { return m_bishalfdaybetween; }
			set { m_isChanged |= m_bishalfdaybetween != value; m_bishalfdaybetween = value; }
		}

		/// <summary>
		/// Half-day start and end times are stored independently of ishalfdaybetween and of each
		/// other.
		/// </summary>
		public virtual DateTime? halfdaystarttime
		{
			get { return m_halfdaystarttime; }
			set { m_isChanged |= m_halfdaystarttime != value; m_halfdaystarttime = value; }
		}

		public virtual DateTime? halfdayendtime
		{
			get { return m_halfdayendtime; }
			set { m_isChanged |= m_halfdayendtime != value; m_halfdayendtime = value; }
		}

		/// <summary>
		/// Any string is accepted; the constructor leaves it empty.
		/// </summary>
		public virtual string latesittingslab
		{
			get { return m_latesittingslab; }
			set { m_isChanged |= m_latesittingslab != value; m_latesittingslab = value; }
		}

		public virtual bool bconsiderhalfdayaftertime
		{
			get { return m_bconsiderhalfdayaftertime; }
			set { m_isChanged |= m_bconsiderhalfdayaftertime != value; m_bconsiderhalfdayaftertime = value; }
		}

		public virtual bool bconsiderhalfdaybeforetime
		{
			get { return m_bconsiderhalfdaybeforetime; }
			set { m_isChanged |= m_bconsiderhalfdaybeforetime != value; m_bconsiderhalfdaybeforetime = value; }
		}

		/// <summary>
		/// The flag and the string calculateotafterminimum_fullday are separate members; the string
		/// keeps its value when the flag is false.
		/// </summary>
		public virtual bool bcalculateotafterminimum_fullday
		{
			get { return m_bcalculateotafterminimum_fullday; }
			set { m_isChanged |= m_bcalculateotafterminimum_fullday != value; m_bcalculateotafterminimum_fullday = value; }
		}

		public virtual DateTime? considerhalfdayaftertime
		{
			get { return m_considerhalfdayaftertime; }
			set { m_isChanged |= m_considerhalfdayaftertime != value; m_considerhalfdayaftertime = value; }
		}

		public virtual DateTime? considerhalfdaybeforetime
		{
			get { return m_considerhalfdaybeforetime; }
			set { m_isChanged |= m_considerhalfdaybeforetime != value; m_considerhalfdaybeforetime = value; }
		}

		public virtual string calculateotafterminimum_fullday
		{
			get { return m_calculateotafterminimum_fullday; }
			set { m_isChanged |= m_calculateotafterminimum_fullday != value; m_calculateotafterminimum_fullday = value; }
		}

		public virtual bool bcalculateotafterminimum_halfday
		{
			get { return m_bcalculateotafterminimum_halfday; }
			set { m_isChanged |= m_bcalculateotafterminimum_halfday != value; m_bcalculateotafterminimum_halfday = value; }
		}

		public virtual string calculateotafterminimum_halfday
		{
			get { return m_calculateotafterminimum_halfday; }
			set { m_isChanged |= m_calculateotafterminimum_halfday != value; m_calculateotafterminimum_halfday = value; }
		}

		public virtual bool bignoreminutesinOTafter
		{
			get { return m_bignoreminutesinOTafter; }
			set { m_isChanged |= m_bignoreminutesinOTafter != value; m_bignoreminutesinOTafter = value; }
		}

		/// <summary>
		/// Stored in the one field that the constructor never assigns; it starts false from its
		/// initializer.
		/// </summary>
		public virtual bool Consider_AcrossNextDayOutMark_ForTimeLog_ToDateWiseConversion_IfWithinPunchEndTime
		{
			get { return m_Consider_AcrossNextDayOutMark_ForTimeLog_ToDateWiseConversion_IfWithinPunchEndTime; }
			set { m_isChanged |= m_Consider_AcrossNextDayOutMark_ForTimeLog_ToDateWiseConversion_IfWithinPunchEndTime != value; m_Consider_AcrossNextDayOutMark_ForTimeLog_ToDateWiseConversion_IfWithinPunchEndTime = value; }
		}


		public virtual bool HalfDayAfterTimeStrictlyComply
		{
			get { return m_halfdayaftertimestrictlycomply; }
			set { m_isChanged |= m_halfdayaftertimestrictlycomply != value; m_halfdayaftertimestrictlycomply = value; }
		}

		/// <summary>
		/// The next-day flags only store booleans; the class never shifts any stored DateTime by a
		/// day.
		/// </summary>
		public virtual bool halfdaybetweenstartnextday
		{
			get { return m_halfdaybetweenstartnextday; }
			set { m_isChanged |= m_halfdaybetweenstartnextday != value; m_halfdaybetweenstartnextday = value; }
		}

		public virtual bool halfdaybetweenendnextday
		{
			get { return m_halfdaybetweenendnextday; }
			set { m_isChanged |= m_halfdaybetweenendnextday != value; m_halfdaybetweenendnextday = value; }
		}
		
		public virtual bool bfullday_absenttimenextday
		{
			get { return m_bfullday_absenttimenextday; }
			set { m_isChanged |= m_bfullday_absenttimenextday != value; m_bfullday_absenttimenextday = value; }
		}

		public virtual bool bconsiderhalfdaybeforetimenextday
		{
			get { return m_bconsiderhalfdaybeforetimenextday; }
			set { m_isChanged |= m_bconsiderhalfdaybeforetimenextday != value; m_bconsiderhalfdaybeforetimenextday = value; }
		}

		public virtual bool halfdayaftertimenextday
		{
			get { return m_halfdayaftertimenextday; }
			set { m_isChanged |= m_halfdayaftertimenextday != value; m_halfdayaftertimenextday = value; }
		}

		public virtual bool HalfDayBetweenStrictlyComply
		{
			get { return m_halfdaybetweenstrictlycomply; }
			set { m_isChanged |= m_halfdaybetweenstrictlycomply != value; m_halfdaybetweenstrictlycomply = value; }
		}

		/// <summary>
		/// The time and its flag bhalfday_absenttime are separate, and this getter does not look at
		/// the flag.
		/// </summary>
		public virtual DateTime? halfday_absenttime
		{
			get { return m_halfday_absenttime; }
			set { m_isChanged |= m_halfday_absenttime != value; m_halfday_absenttime = value; }
		}

		public virtual DateTime? fullday_absenttime
		{
			get { return m_fullday_absenttime; }
			set { m_isChanged |= m_fullday_absenttime != value; m_fullday_absenttime = value; }
		}

		/// <summary>
		/// Plain flag with the same change check as the other booleans.
		/// </summary>
		public virtual bool AbsentTotalHours
		{
			get { return m_absenttotalhours; }
			set { m_isChanged |= m_absenttotalhours != value; m_absenttotalhours = value; }
		}
		/// <summary>
		/// Paired with IgnoreOTPunchAfter_InPunch only by name; reading the time does not depend on
		/// this flag.
		/// </summary>
		public virtual bool BIgnoreOTPunchAfter_InPunch
		{
			get { return m_bignoreotpunchafter_inpunch; }
			set { m_isChanged |= m_bignoreotpunchafter_inpunch != value; m_bignoreotpunchafter_inpunch = value; }
		}

		public virtual bool bIgnoreOTBefore_OutPunch
		{
			get { return m_bignoreotbefore_outpunch; }
			set { m_isChanged |= m_bignoreotbefore_outpunch != value; m_bignoreotbefore_outpunch = value; }
		}
		/// <summary>
		/// Returns the stored time, or null after construction, whatever
		/// BIgnoreOTPunchAfter_InPunch holds.
		/// </summary>
		public virtual DateTime? IgnoreOTPunchAfter_InPunch
		{
			get { return m_ignoreotpunchafter_inpunch; }
			set { m_isChanged |= m_ignoreotpunchafter_inpunch != value; m_ignoreotpunchafter_inpunch = value; }
		}

		public virtual DateTime? IgnoreOTBefore_OutPunch
		{
			get { return m_ignoreotbefore_outpunch; }
			set { m_isChanged |= m_ignoreotbefore_outpunch != value; m_ignoreotbefore_outpunch = value; }
		}
		/// <summary>
		/// Read-only here; it becomes true through a setter that receives a differing value or
		/// through MarkAsDeleted, and nothing in the class clears it.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// There is no setter, so callers can only raise this flag through MarkAsDeleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		/// <summary>
		/// Sets both flags and leaves every data field untouched, so a deleted object still returns
		/// all its values. Calling it again changes nothing further, and the class offers no way to
		/// undo it.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
