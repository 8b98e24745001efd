using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblAction object for NHibernate mapped table 'tbl_action'.
	/// </summary>
	[Serializable]
	public class TblAction
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_action_pid;
		private string m_actionname;
		private string m_actiondetails;
		#endregion
		#region Constructors
		/// <summary>
		/// The constructor assigns the fields directly, so a new action starts with IsChanged false
		/// and empty, non-null text.
		/// </summary>
		public TblAction()
		{
			this.m_company_fid = 0;
			this.m_action_pid = 0;
			this.m_actionname = string.Empty;
			this.m_actiondetails = string.Empty;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The flag is OR-ed, never reset, so an edit that is later undone still leaves the
				// object marked as changed.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int ActionPid
		{
			get { return m_action_pid; }
			set
			{
				m_isChanged |= (m_action_pid != value);
				m_action_pid = value;
			}
		}
		public virtual string Actionname
		{
			get { return m_actionname; }
			set
			{
				// String comparison is by content, so re-assigning the same name is not a change.
				m_isChanged |= (m_actionname != value);
				m_actionname = value;
			}
		}
		public virtual string Actiondetails
		{
			get { return m_actiondetails; }
			set
			{
				m_isChanged |= (m_actiondetails != value);
				m_actiondetails = value;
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
			// Sets the changed flag as well, so a save pass that checks only IsChanged still
			// processes the deletion.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblAction
} // namespace EasyPayDomain
