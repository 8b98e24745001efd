using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblEmployeehobbies object for NHibernate mapped table 'tbl_employeehobbies'.
	/// </summary>
	[Serializable]
	public class TblEmployeehobbies
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_employeehobbies_pid;
		private TblEmployee m_employee_fid;
		private string m_eh_hobby;
		private string m_eh_hobbyremarks;
		#endregion
		#region Constructors
		/// <summary>
		/// A new instance starts unchanged because the constructor writes the fields directly.
		/// </summary>
		public TblEmployeehobbies()
		{
			this.m_company_fid = 0;
			this.m_employeehobbies_pid = 0;
			// An empty employee instance stands in until a real one is assigned, so the reference
			// is not null on a fresh object.
			this.m_employee_fid = new TblEmployee();
			this.m_eh_hobby = string.Empty;
			this.m_eh_hobbyremarks = string.Empty;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The flag is sticky: once any setter sees a different value it stays true, even
				// if the original value is later restored.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int EmployeehobbiesPid
		{
			get { return m_employeehobbies_pid; }
			set
			{
				m_isChanged |= (m_employeehobbies_pid != value);
				m_employeehobbies_pid = value;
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
		public virtual string EhHobby
		{
			get { return m_eh_hobby; }
			set
			{
				// Strings compare by content here, so assigning the same text again does not mark
				// a change.
				m_isChanged |= (m_eh_hobby != value);
				m_eh_hobby = value;
			}
		}
		public virtual string EhHobbyremarks
		{
			get { return m_eh_hobbyremarks; }
			set
			{
				m_isChanged |= (m_eh_hobbyremarks != value);
				m_eh_hobbyremarks = value;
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
			// Marking as deleted also marks as changed, so a save pass that filters on IsChanged
			// still sees it.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblEmployeehobbies
} // namespace EasyPayDomain
