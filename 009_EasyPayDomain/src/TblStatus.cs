using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblStatus object for NHibernate mapped table 'tbl_status'.
	/// </summary>
	[Serializable]
	public class TblStatus
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_status_pid;
		private string m_statuscode;
		private string m_statusname;
		private string m_statusdetails;
		#endregion
		#region Constructors
		/// <summary>
		/// The fields are set directly, so a new status starts unchanged, with empty, non-null text
		/// and zero ids.
		/// </summary>
		public TblStatus()
		{
			this.m_company_fid = 0;
			this.m_status_pid = 0;
			this.m_statuscode = string.Empty;
			this.m_statusname = string.Empty;
			this.m_statusdetails = string.Empty;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The flag is OR-ed and never reset by this class, so undoing an edit does not
				// clear it.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int StatusPid
		{
			get { return m_status_pid; }
			set
			{
				m_isChanged |= (m_status_pid != value);
				m_status_pid = value;
			}
		}
		public virtual string Statuscode
		{
			get { return m_statuscode; }
			set
			{
				// No uniqueness or format is enforced on the code here. Equal text does not count
				// as a change.
				m_isChanged |= (m_statuscode != value);
				m_statuscode = value;
			}
		}
		public virtual string Statusname
		{
			get { return m_statusname; }
			set
			{
				m_isChanged |= (m_statusname != value);
				m_statusname = value;
			}
		}
		public virtual string Statusdetails
		{
			get { return m_statusdetails; }
			set
			{
				m_isChanged |= (m_statusdetails != value);
				m_statusdetails = value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Property indicating if the object was changed. This is available to
		/// the application code so that the object can be updated only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Property indicating if the object was deleted. This is available to
		/// the application code so that the object can be deleted only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		#endregion
		#region Public Behaviors
		/// <summary>
		/// Mark the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// The changed flag is set too, so persistence that only looks at IsChanged still sees
			// the deletion.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblStatus
} // namespace EasyPayDomain
