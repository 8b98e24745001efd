/*
 * Links a user to a payroll group within a company by integer keys. Edits are tracked through a
 * change flag that any differing setter value, or MarkAsDeleted, turns on.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPayrollassignment
	{
		#region Member Variables
		
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_payrollassignment_pid;
		private int m_user_fid;
		private int m_payrollgroup_fid;
		private int m_company_fid;

		#endregion

		#region Constructors

		public TblPayrollassignment()
		{
			// All keys start at 0 and the constructor bypasses the setters, so a new assignment
			// reports IsChanged false.
			m_payrollassignment_pid = 0;
			m_user_fid = 0;
			m_payrollgroup_fid = 0;
			m_company_fid = 0;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// PayrollassignmentPid.
		/// </summary>
		public virtual int PayrollassignmentPid
		{
			get { return m_payrollassignment_pid; }
			set { m_isChanged |= ( m_payrollassignment_pid != value ); m_payrollassignment_pid=value; }
		}

		/// <summary>
		/// UserFid.
		/// </summary>
		public virtual int UserFid
		{
			get { return m_user_fid; }
			set { m_isChanged |= ( m_user_fid != value ); m_user_fid=value; }
		}

		/// <summary>
		/// PayrollgroupFid.
		/// </summary>
		public virtual int PayrollgroupFid
		{
			get { return m_payrollgroup_fid; }
			set { m_isChanged |= ( m_payrollgroup_fid != value ); m_payrollgroup_fid=value; }
		}

		/// <summary>
		/// CompanyFid.
		/// </summary>
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set { m_isChanged |= ( m_company_fid != value ); m_company_fid=value; }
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

		/// <summary>
		/// Sets IsDeleted and IsChanged without altering any key, so a deleted assignment still
		/// carries its user, group and company.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
