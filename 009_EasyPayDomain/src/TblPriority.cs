/*
 * Holds one priority entry for a company, with a code, a name and free-text details, as a
 * serializable object. Each setter ORs the comparison of old and new values into a changed flag
 * that no member here lowers. MarkAsDeleted sets both the deleted and changed flags.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPriority
	{
		#region Class Constructor

		public TblPriority()
		{
			m_company_fid = 0;
			m_priority_pid=0;
			m_prioritycode = string.Empty;
			m_priorityname = string.Empty;
			m_prioritydetails = string.Empty;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int PriorityPid
		{
			get
			{
				return m_priority_pid;
			}
			set
			{
				m_isChanged |= (m_priority_pid != value);
				m_priority_pid = value;
			}
		}

		public virtual string Prioritycode
		{
			get
			{
				return m_prioritycode;
			}
			set
			{
				m_isChanged |= (m_prioritycode != value);
				m_prioritycode = value;
			}
		}

		public virtual string Priorityname
		{
			get
			{
				return m_priorityname;
			}
			set
			{
				m_isChanged |= (m_priorityname != value);
				m_priorityname = value;
			}
		}

		public virtual string Prioritydetails
		{
			get
			{
				return m_prioritydetails;
			}
			set
			{
				// Like the other strings, Prioritydetails starts as "" rather than null. Until
				// null is assigned, a reader can call string members on it without a null check.
				m_isChanged |= (m_prioritydetails != value);
				m_prioritydetails = value;
			}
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

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_priority_pid;
		private string m_prioritycode;
		private string m_priorityname;
		private string m_prioritydetails;

		#endregion
	}
}
