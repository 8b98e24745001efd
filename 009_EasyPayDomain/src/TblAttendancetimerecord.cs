using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblAttendancetimerecord object for NHibernate mapped table 'trn_attendancetimerecord'.
	/// </summary>
	[Serializable]
	public class TblAttendancetimerecord 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblAttendancetimerecord</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// FK : Ref to Pid column in the Tblcompany Table
		/// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the AttendancetimerecordPid property.
		/// </summary>
		/// <value>
		/// The value for the AttendancetimerecordPid property.
		/// </value>
		private int m_attendancetimerecord_pid;

		/// <summary>
		/// The value for the EmployeeFid property.
		/// </summary>
		private TblEmployee m_employee_fid;

		/// <summary>
		/// The value for the AttendanceDate property.
		/// </summary>
		private System.Nullable<DateTime> m_attendance_date;

		/// <summary>
		/// The value for the Facilityno property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_facilityno;

		/// <summary>
		/// The value for the Intime property.
		/// </summary>
		private System.Nullable<DateTime> m_intime;

		/// <summary>
		/// The value for the Outtime property.
		/// </summary>
		private System.Nullable<DateTime> m_outtime;

		/// <summary>
		/// The value for the Recordtype property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_recordtype;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblAttendancetimerecord.
		/// </summary>

		public TblAttendancetimerecord()
		{
			// Fields are set directly, so IsChanged starts false. The date and both times start as
			// null rather than a default DateTime.
			m_company_fid = 0;
			m_attendancetimerecord_pid = 0;
			// A placeholder employee object keeps EmployeeFid non-null until it is explicitly
			// replaced.
			m_employee_fid = new TblEmployee();
			m_attendance_date = null;
			m_facilityno = string.Empty;
			m_intime = null;
			m_outtime = null;
			m_recordtype = string.Empty;
		}

		#endregion

		#region Public Properties
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int AttendancetimerecordPid
		{
            get { return m_attendancetimerecord_pid; }
            set
			{
                m_isChanged |= (m_attendancetimerecord_pid != value);
                m_attendancetimerecord_pid = value;
			}
		}
		
        public virtual TblEmployee EmployeeFid
		{
            get { return m_employee_fid; }
            set
			{
                // The comparison uses the != operator of TblEmployee. Assigning another instance
                // may count as a change even if it describes the same employee.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
			}
		}
		
        public virtual System.Nullable<DateTime> AttendanceDate
		{
            get { return m_attendance_date; }
            set
			{
                // Nullable != treats two nulls as equal, and null versus any date as different.
                // Clearing an already null date does not set the flag.
                m_isChanged |= (m_attendance_date != value);
                m_attendance_date = value;
			}
		}
		
        public virtual string Facilityno
		{
            get { return m_facilityno; }
            set
			{
                m_isChanged |= (m_facilityno != value);
                m_facilityno = value;
			}
		}
		
        public virtual System.Nullable<DateTime> Intime
		{
            get { return m_intime; }
            set
			{
                // In-time and out-time are stored independently. Nothing here checks their order
                // against each other or against AttendanceDate.
                m_isChanged |= (m_intime != value);
                m_intime = value;
			}
		}
		
        public virtual System.Nullable<DateTime> Outtime
		{
            get { return m_outtime; }
            set
			{
                m_isChanged |= (m_outtime != value);
                m_outtime = value;
			}
		}
		
        public virtual string Recordtype
		{
            get { return m_recordtype; }
            set
			{
                m_isChanged |= (m_recordtype != value);
                m_recordtype = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// This flag is sticky. It is never reset in this class.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblAttendancetimerecord</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblAttendancetimerecord</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deletion is only a flag. IsChanged is also raised so the object is treated as having
			// pending work.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
