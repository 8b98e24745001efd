using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblActivityrecord object for NHibernate mapped table 'tbl_activityrecord'.
	/// </summary>
	[Serializable]
	public class TblActivityrecord
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_activityrecord_pid;
		private TblActivity m_activity_fid;
		private TblEmployee m_employee_fid;
		private bool m_iscompleted;
		private System.DateTime? m_dateofcompletion;
		#endregion
		#region Constructors
		/// <summary>
		/// The constructor bypasses the setters, so a new record starts with IsChanged false.
		/// </summary>
		public TblActivityrecord()
		{
			this.m_company_fid = 0;
			this.m_activityrecord_pid = 0;
			// Both related rows start as empty instances rather than null.
			this.m_activity_fid = new TblActivity();
			this.m_employee_fid = new TblEmployee();
			// A record starts as not completed with no completion date. The two fields are set
			// independently, and nothing here keeps them consistent.
			this.m_iscompleted = false;
			this.m_dateofcompletion = null;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The flag is only ever OR-ed on, so restoring an old value does not make the
				// object unchanged again.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int ActivityrecordPid
		{
			get { return m_activityrecord_pid; }
			set
			{
				m_isChanged |= (m_activityrecord_pid != value);
				m_activityrecord_pid = value;
			}
		}
		public virtual TblActivity ActivityFid
		{
			get { return m_activity_fid; }
			set
			{
				// The comparison on entity references decides whether a reassignment counts as a
				// change.
				m_isChanged |= (m_activity_fid != value);
				m_activity_fid = value;
			}
		}
		public virtual TblEmployee EmployeeFid
		{
			get { return m_employee_fid; }
			set
			{
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value;
			}
		}
		public virtual bool Iscompleted
		{
			get { return m_iscompleted; }
			set
			{
				m_isChanged |= (m_iscompleted != value);
				m_iscompleted = value;
			}
		}
		public virtual System.DateTime? Dateofcompletion
		{
			get { return m_dateofcompletion; }
			set
			{
				m_isChanged |= (m_dateofcompletion != value);
				m_dateofcompletion = value;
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
			// The changed flag is set too, so a save pass that checks only IsChanged still handles
			// the deletion.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblActivityrecord
} // namespace EasyPayDomain
