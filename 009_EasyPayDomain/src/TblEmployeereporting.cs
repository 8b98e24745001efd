/*
 * Holds one reporting link between two employees, one for each end of the link, with a flag for
 * whether it is the prime link. Edits are tracked through a change flag that every setter ORs into
 * when its value differs, and that MarkAsDeleted also sets.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblEmployeereporting
	{
		#region Member Variables
		
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_employeereporting_pid;
		private TblEmployee m_targetemployee_fid;
		private TblEmployee m_targetreportingto_fid;
		private bool m_primereporting;

		#endregion

		#region Constructors

		public TblEmployeereporting()
		{
			m_company_fid = 0;
			m_employeereporting_pid = 0;
			// Both ends start as separate new TblEmployee objects, so neither property is null on
			// a new instance and the two are not the same object until assigned.
			m_targetemployee_fid = new TblEmployee();
			m_targetreportingto_fid = new TblEmployee();
			m_primereporting = false;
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
		/// EmployeereportingPid.
		/// </summary>
		public virtual int EmployeereportingPid
		{
			get { return m_employeereporting_pid; }
			set { m_isChanged |= ( m_employeereporting_pid != value ); m_employeereporting_pid=value; }
		}

		/// <summary>
		/// TargetemployeeFid.
		/// </summary>
		public virtual TblEmployee TargetemployeeFid
		{
			get { return m_targetemployee_fid; }
			// Replacing an end counts as a change whenever != holds for TblEmployee, which for a
			// type without its own operator is reference identity.
			set { m_isChanged |= ( m_targetemployee_fid != value ); m_targetemployee_fid=value; }
		}

		/// <summary>
		/// TargetreportingtoFid.
		/// </summary>
		public virtual TblEmployee TargetreportingtoFid
		{
			get { return m_targetreportingto_fid; }
			set { m_isChanged |= ( m_targetreportingto_fid != value ); m_targetreportingto_fid=value; }
		}

		/// <summary>
		/// Primereporting.
		/// </summary>
		public virtual bool Primereporting
		{
			get { return m_primereporting; }
			set { m_isChanged |= ( m_primereporting != value ); m_primereporting=value; }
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
