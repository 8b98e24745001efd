/*
 * Holds one attendance record as plain mutable state: it keeps references to a TblEmployee and a
 * TblAttendancetype, a nullable from/to date pair, and numeric and text fields such as
 * Attendancevalue, OtRate and Arrearstype. Every property setter compares the incoming value with
 * the stored one and ORs the result into one shared change flag, so IsChanged tells whether any
 * assignment since construction altered a field. MarkAsDeleted raises both the deleted and the
 * changed flag, and nothing in the class lowers either.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblAttendance

    /// <summary>
    /// POCO for TblAttendance.
    /// </summary>

    [Serializable]
    public class TblAttendance
    {
        #region Private Variables

        /// <summary>
        /// Sticky: any setter that stores a different value sets it, and so does MarkAsDeleted.
        /// Example: CompanyFid 0 → 7 sets it, and a later 7 → 0 leaves it true, because |= can only
        /// add true.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_attendance_pid;
        private TblEmployee m_employee_fid;
        private Nullable<DateTime> m_attendance_date_from;
        private Nullable<DateTime> m_attendance_date_to;
        private TblAttendancetype m_attendancetype_fid;
        private double m_attendancevalue;
        private int m_shift_fid;
        private double m_otrate;
        private int m_attendancepartno;
        private string m_attendanceremarks;
        private int m_displaymonth_fid;
        private string m_arrearstype;

        #endregion

        #region Constructors

        /// <summary>
        /// Writes the backing fields directly, bypassing the setters, so a fresh instance reports
        /// IsChanged false. The two related objects start as new empty instances rather than null,
        /// so EmployeeFid and AttendancetypeFid can be dereferenced at once; both dates start null.
        /// </summary>
        public TblAttendance()
        {
			m_company_fid = 0;
			m_attendance_pid = 0;
			m_employee_fid = new TblEmployee();
			m_attendance_date_from = null;
			m_attendance_date_to = null;
			m_attendancetype_fid = new TblAttendancetype();
			m_attendancevalue = 0;
			m_shift_fid = 0;
			m_otrate = 0;
			m_attendancepartno = 0;
			m_attendanceremarks = string.Empty;
			m_displaymonth_fid = 0;
			m_arrearstype = string.Empty;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int AttendancePid
				{
					get { return m_attendance_pid; }
					set { m_isChanged |= (m_attendance_pid != value); m_attendance_pid = value; }
				}

				public virtual TblEmployee EmployeeFid
				{
					get { return m_employee_fid; }
					// For class-typed fields, != uses TblEmployee's operator, which is reference
					// identity if it defines none: re-assigning the same instance is no change,
					// while a different instance with equal contents still counts as one.
					set { m_isChanged |= (m_employee_fid != value); m_employee_fid = value; }
				}

				public virtual Nullable<DateTime> AttendanceDateFrom
				{
					get { return m_attendance_date_from; }
					// Nullable comparison: null over null is no change, any date over null is a
					// change, and two dates compare by value.
					set { m_isChanged |= (m_attendance_date_from != value); m_attendance_date_from = value; }
				}

				public virtual Nullable<DateTime> AttendanceDateTo
				{
					get { return m_attendance_date_to; }
					set { m_isChanged |= (m_attendance_date_to != value); m_attendance_date_to = value; }
				}

				public virtual TblAttendancetype AttendancetypeFid
				{
					get { return m_attendancetype_fid; }
					set { m_isChanged |= (m_attendancetype_fid != value); m_attendancetype_fid = value; }
				}

				public virtual double Attendancevalue
				{
					get { return m_attendancevalue; }
					// Assigning double.NaN always sets the change flag because NaN != NaN is true,
					// while 0.0 and -0.0 compare equal and do not.
					set { m_isChanged |= (m_attendancevalue != value); m_attendancevalue = value; }
				}

				public virtual int ShiftFid
				{
					get { return m_shift_fid; }
					set { m_isChanged |= (m_shift_fid != value); m_shift_fid = value; }
				}

				public virtual double OtRate
				{
					get { return m_otrate; }
					set { m_isChanged |= (m_otrate != value); m_otrate = value; }
				}

				public virtual int Attendancepartno
				{
					get { return m_attendancepartno; }
					set { m_isChanged |= (m_attendancepartno != value); m_attendancepartno = value; }
				}

				public virtual string Attendanceremarks
				{
					get { return m_attendanceremarks; }
					set { m_isChanged |= (m_attendanceremarks != value); m_attendanceremarks = value; }
				}

				public virtual int Displaymonthfid
				{
					get { return m_displaymonth_fid; }
					set { m_isChanged |= (m_displaymonth_fid != value); m_displaymonth_fid = value; }
				}

				public virtual string Arrearstype
				{
					get { return m_arrearstype; }
					set { m_isChanged |= (m_arrearstype != value); m_arrearstype = value; }
				}


        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// One-way: sets IsDeleted and forces IsChanged true even if no property was touched, and
        /// no member undoes either flag.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
