/*
 * Holds one increment record that ties an employee to a grade, with the increment and effective
 * dates, an automatic flag, a policy key and an optional arrears detail. Setters OR any real
 * difference into m_isChanged, and MarkAsDeleted sets both flags. Neither flag is cleared in the
 * shown code.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblIncrement
	{
		#region Member Variables
		
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_increment_pid;
		private TblEmployee m_employee_fid;
		private TblGrade m_grade_fid;
		private DateTime? m_dateofincrement;
		private DateTime? m_dateofeffect;
		private bool m_autoincrement;
		/// <summary>
		/// The grade and arrears detail are held as objects, but the policy is held only as an int
		/// key.
		/// </summary>
		private int m_incrementpolicy_fid;
		private bool m_arrearsattached;
		private TblArrearsdetail m_arrearsdetail_fid;

		#endregion

		#region Constructors

		public TblIncrement()
		{
			m_company_fid = 0;
			m_increment_pid = 0;
			// Employee, grade and arrears detail each start as new empty objects, so their getters
			// return non-null values even when Arrearsattached is false.
			m_employee_fid = new TblEmployee();
			m_grade_fid = new TblGrade();
			// Both dates start null; the setters treat null-to-date and date-to-null as changes,
			// but null-to-null as no change.
			m_dateofincrement = null;
			m_dateofeffect = null;
			m_autoincrement = false;
			m_incrementpolicy_fid = 0;
			m_arrearsattached = false;
			m_arrearsdetail_fid = new TblArrearsdetail();
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// CompanyFid.
		/// </summary>
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set { m_isChanged |= ( m_company_fid != value ); m_company_fid=value; }
		}

		/// <summary>
		/// IncrementPid.
		/// </summary>
		public virtual int IncrementPid
		{
			get { return m_increment_pid; }
			set { m_isChanged |= ( m_increment_pid != value ); m_increment_pid=value; }
		}

		/// <summary>
		/// EmployeeFid.
		/// </summary>
		public virtual TblEmployee EmployeeFid
		{
			get { return m_employee_fid; }
			set { m_isChanged |= ( m_employee_fid != value ); m_employee_fid=value; }
		}

		/// <summary>
		/// GradeFid.
		/// </summary>
		public virtual TblGrade GradeFid
		{
			get { return m_grade_fid; }
			set { m_isChanged |= ( m_grade_fid != value ); m_grade_fid=value; }
		}

		/// <summary>
		/// Dateofincrement.
		/// </summary>
		public virtual DateTime? Dateofincrement
		{
			get { return m_dateofincrement; }
			set { m_isChanged |= ( m_dateofincrement != value ); m_dateofincrement=value; }
		}

		/// <summary>
		/// Dateofeffect.
		/// </summary>
		public virtual DateTime? Dateofeffect
		{
			get { return m_dateofeffect; }
			set { m_isChanged |= ( m_dateofeffect != value ); m_dateofeffect=value; }
		}

		/// <summary>
		/// Autoincrement.
		/// </summary>
		public virtual bool Autoincrement
		{
			get { return m_autoincrement; }
			set { m_isChanged |= ( m_autoincrement != value ); m_autoincrement=value; }
		}

		/// <summary>
		/// IncrementpolicyFid.
		/// </summary>
		public virtual int IncrementpolicyFid
		{
			get { return m_incrementpolicy_fid; }
			set { m_isChanged |= ( m_incrementpolicy_fid != value ); m_incrementpolicy_fid=value; }
		}

		/// <summary>
		/// Arrearsattached.
		/// </summary>
		public virtual bool Arrearsattached
		{
			get { return m_arrearsattached; }
			// Arrearsattached and ArrearsdetailFid are set independently; turning the flag off
			// does not clear or replace the detail object.
			set { m_isChanged |= ( m_arrearsattached != value ); m_arrearsattached=value; }
		}

		/// <summary>
		/// ArrearsdetailFid.
		/// </summary>
		public virtual TblArrearsdetail ArrearsdetailFid
		{
			get { return m_arrearsdetail_fid; }
			// A new arrears object counts as different under != when it is a different reference,
			// unless TblArrearsdetail defines its own equality operator.
			set { m_isChanged |= ( m_arrearsdetail_fid != value ); m_arrearsdetail_fid=value; }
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

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
