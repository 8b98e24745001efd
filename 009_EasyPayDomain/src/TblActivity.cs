using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblActivity object for NHibernate mapped table 'tbl_activity'.
	/// </summary>
	[Serializable]
	public class TblActivity
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_activity_pid;
		private string m_activityname;
		private string m_activitydescription;
		private string m_typeofactivity;
		private bool m_reminderattached;
		private bool m_onlywhenpfapplicable;
		private bool m_onlywhenesiapplicable;
		#endregion
		#region Constructors
		/// <summary>
		/// The fields are set directly, so a freshly built activity reports IsChanged false.
		/// </summary>
		public TblActivity()
		{
			this.m_company_fid = 0;
			this.m_activity_pid = 0;
			this.m_activityname = string.Empty;
			this.m_activitydescription = string.Empty;
			this.m_typeofactivity = string.Empty;
			// Every flag defaults to false, and all text fields default to empty rather than null.
			this.m_reminderattached = false;
			this.m_onlywhenpfapplicable = false;
			this.m_onlywhenesiapplicable = false;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The change flag accumulates: once true it stays true, even if a later assignment
				// restores the earlier value.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int ActivityPid
		{
			get { return m_activity_pid; }
			set
			{
				m_isChanged |= (m_activity_pid != value);
				m_activity_pid = value;
			}
		}
		public virtual string Activityname
		{
			get { return m_activityname; }
			set
			{
				// Strings are compared by content, so assigning equal text leaves the flag
				// untouched. Assigning null in place of the empty default counts as a change.
				m_isChanged |= (m_activityname != value);
				m_activityname = value;
			}
		}
		public virtual string Activitydescription
		{
			get { return m_activitydescription; }
			set
			{
				m_isChanged |= (m_activitydescription != value);
				m_activitydescription = value;
			}
		}
		public virtual string Typeofactivity
		{
			get { return m_typeofactivity; }
			set
			{
				m_isChanged |= (m_typeofactivity != value);
				m_typeofactivity = value;
			}
		}
		public virtual bool Reminderattached
		{
			get { return m_reminderattached; }
			set
			{
				m_isChanged |= (m_reminderattached != value);
				m_reminderattached = value;
			}
		}
		public virtual bool OnlywhenpfApplicable
		{
			get { return m_onlywhenpfapplicable; }
			set
			{
				// Bool setters mark a change only when the value actually flips.
				m_isChanged |= (m_onlywhenpfapplicable != value);
				m_onlywhenpfapplicable = value;
			}
		}
		public virtual bool OnlyWhenesiApplicable
		{
			get { return m_onlywhenesiapplicable; }
			set
			{
				m_isChanged |= (m_onlywhenesiapplicable != value);
				m_onlywhenesiapplicable = value;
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
			// Deletion also sets the changed flag so that change-driven saving includes this
			// object. Neither flag can be cleared here.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblActivity
} // namespace EasyPayDomain
