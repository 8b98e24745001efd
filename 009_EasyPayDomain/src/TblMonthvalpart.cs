/*
 * Represents one part of a month, with a number, a name, a sort number and start and end dates, as
 * a serializable object that tracks whether it has been edited or marked deleted. Each setter sets
 * m_isChanged only when the value actually differs, and the flag stays true afterwards because
 * nothing shown clears it.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblMonthvalpart
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_monthvalpart_pid;
		private string m_monthvalpartno;
		private string m_monthvalpartname;
		/// <summary>
		/// Monthvalsortno is an int kept apart from the string Monthvalpartno, so the two can
		/// disagree, and ordering by one says nothing about the other.
		/// </summary>
		private int m_monthvalsortno;
		/// <summary>
		/// The start and end dates are strings, not DateTime, so no parsing, ordering or
		/// start-before-end check happens here.
		/// </summary>
		private string m_monthvalpartstartdate;
		private string m_monthvalpartenddate;
		#endregion

		#region Constructors

		public TblMonthvalpart()
		{
			m_company_fid = 0;
			m_monthvalpart_pid = 0;
			m_monthvalpartno = string.Empty;
			m_monthvalpartname = string.Empty;
			m_monthvalsortno = 0;
			m_monthvalpartstartdate = string.Empty;
			m_monthvalpartenddate = string.Empty;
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
		public virtual int MonthvalpartPid
		{
			get { return m_monthvalpart_pid; }
			set 
			{ 
				m_isChanged |= (m_monthvalpart_pid != value);
				m_monthvalpart_pid = value; 
			}
		}
		public virtual string Monthvalpartno 
		{
			get { return m_monthvalpartno; }
			set 
			{ 
				m_isChanged |= (m_monthvalpartno != value);
				m_monthvalpartno = value; 
			}
		}
		public virtual string Monthvalpartname 
		{
			get { return m_monthvalpartname; }
			set 
			{ 
				m_isChanged |= (m_monthvalpartname != value);
				m_monthvalpartname = value; 
			}
		}
		public virtual int Monthvalsortno
		{
			get { return m_monthvalsortno; }
			set 
			{ 
				m_isChanged |= (m_monthvalsortno != value);
				m_monthvalsortno = value; 
			}
		}
		public virtual string Monthvalpartstartdate 
		{
			get { return m_monthvalpartstartdate; }
			set 
			{ 
				m_isChanged |= (m_monthvalpartstartdate != value);
				m_monthvalpartstartdate = value; 
			}
		}
		public virtual string Monthvalpartenddate 
		{
			get { return m_monthvalpartenddate; }
			set 
			{ 
				m_isChanged |= (m_monthvalpartenddate != value);
				m_monthvalpartenddate = value; 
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

		/// <summary>
		/// Marking deleted also sets IsChanged, so code that filters on IsChanged alone still picks
		/// up a deleted object.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
