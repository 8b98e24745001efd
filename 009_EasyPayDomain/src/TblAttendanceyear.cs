/*
 * Describes one attendance year as a serializable record: a name, start and end months held both
 * as text and as integers, start and end years, a definition id and a closed flag. Each setter
 * compares the new value with the stored one and ORs the result into m_isChanged, so only a real
 * difference sets it, and nothing shown ever clears it. MarkAsDeleted flags the record as deleted
 * and changed together. IsChanged and IsDeleted are read-only, so the two flags can only move
 * through the setters and that method.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblAttendanceyear
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_attendanceyear_pid;
		private int m_attendanceyeardefinition_fid;
		private string m_attendanceyearname;
		private string m_attendanceyearstartmonth;
		private string m_attendanceyearendmonth;
		/// <summary>
		/// The month names and the month values are separate fields with no code tying them
		/// together, so setting one leaves the other as it was.
		/// </summary>
		private int m_attendancestartyear;
		private int m_attendanceyearstartmonthval;
		private int m_attendanceendyear;
		private int m_attendanceyearendmonthval;
		private bool m_attendanceyearisclosed;
		#endregion

		#region Constructors

		/// <summary>
		/// The constructor assigns fields directly rather than through the properties, so a new
		/// instance starts with IsChanged false, and its strings begin empty, not null.
		/// </summary>
		public TblAttendanceyear()
		{
			m_company_fid = 0;
			m_attendanceyear_pid = 0;
			m_attendanceyeardefinition_fid = 0;
			m_attendanceyearname = string.Empty;
			m_attendanceyearstartmonth = string.Empty;
			m_attendanceyearendmonth = string.Empty;
			m_attendancestartyear = 0;
			m_attendanceyearstartmonthval = 0;
			m_attendanceendyear = 0;
			m_attendanceyearendmonthval = 0;
			m_attendanceyearisclosed = false;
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
		public virtual int AttendanceyearPid
		{
			get { return m_attendanceyear_pid; }
			set 
			{ 
				m_isChanged |= (m_attendanceyear_pid != value);
				m_attendanceyear_pid = value; 
			}
		}
		public virtual int AttendanceyeardefinitionFid
		{
			get { return m_attendanceyeardefinition_fid; }
			set 
			{ 
				m_isChanged |= (m_attendanceyeardefinition_fid != value);
				m_attendanceyeardefinition_fid = value; 
			}
		}
		public virtual string Attendanceyearname 
		{
			get { return m_attendanceyearname; }
			set 
			{ 
				// String != compares contents, so assigning an equal string is no change, but
				// assigning null over the initial empty string is one.
				m_isChanged |= (m_attendanceyearname != value);
				m_attendanceyearname = value; 
			}
		}
		public virtual string Attendanceyearstartmonth 
		{
			get { return m_attendanceyearstartmonth; }
			set 
			{ 
				m_isChanged |= (m_attendanceyearstartmonth != value);
				m_attendanceyearstartmonth = value; 
			}
		}
		public virtual string Attendanceyearendmonth 
		{
			get { return m_attendanceyearendmonth; }
			set 
			{ 
				m_isChanged |= (m_attendanceyearendmonth != value);
				m_attendanceyearendmonth = value; 
			}
		}
		public virtual int Attendancestartyear
		{
			get { return m_attendancestartyear; }
			set 
			{ 
				m_isChanged |= (m_attendancestartyear != value);
				m_attendancestartyear = value; 
			}
		}
		public virtual int Attendanceyearstartmonthval
		{
			get { return m_attendanceyearstartmonthval; }
			set 
			{ 
				m_isChanged |= (m_attendanceyearstartmonthval != value);
				m_attendanceyearstartmonthval = value; 
			}
		}
		public virtual int Attendanceendyear
		{
			get { return m_attendanceendyear; }
			set 
			{ 
				m_isChanged |= (m_attendanceendyear != value);
				m_attendanceendyear = value; 
			}
		}
		public virtual int Attendanceyearendmonthval
		{
			get { return m_attendanceyearendmonthval; }
			set 
			{ 
				m_isChanged |= (m_attendanceyearendmonthval != value);
				m_attendanceyearendmonthval = value; 
			}
		}
		public virtual bool Attendanceyearisclosed
		{
			get { return m_attendanceyearisclosed; }
			set 
			{ 
				// Setting this true and then false again leaves IsChanged true, because |= only
				// ever adds to the flag.
				m_isChanged |= (m_attendanceyearisclosed != value);
				m_attendanceyearisclosed = value; 
			}
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}

		#endregion

		#region Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
