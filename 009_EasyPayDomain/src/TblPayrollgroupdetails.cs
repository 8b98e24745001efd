using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblPayrollgroupdetails object for NHibernate mapped table 'trn_payrollgroupdetails'.
	/// </summary>
	[Serializable]
	public class TblPayrollgroupdetails 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblPayrollgroupdetails</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// FK : Ref to Pid column in the Tblcompany Table
		/// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the PayrollgroupdetailsPid property.
		/// </summary>
		/// <value>
		/// The value for the PayrollgroupdetailsPid property.
		/// </value>
		private int m_payrollgroupdetails_pid;

		/// <summary>
		/// The value for the PayrollgroupFid property.
		/// </summary>
		private TblPayrollgroup m_payrollgroup_fid;

		/// <summary>
		/// The value for the EmployeeFid property.
		/// </summary>
		private TblEmployee m_employee_fid;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblPayrollgroupdetails.
		/// </summary>

		public TblPayrollgroupdetails()
		{
			// Fields are set directly, so IsChanged starts false. Both related objects are new
			// placeholders, so neither getter returns null by default.
			m_company_fid = 0;
			m_payrollgroupdetails_pid = 0;
			m_payrollgroup_fid = new TblPayrollgroup();
			m_employee_fid = new TblEmployee();
		}

		#endregion

		#region Public Properties
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // Changes are sticky. Reverting CompanyFid does not clear IsChanged.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int PayrollgroupdetailsPid
		{
            get { return m_payrollgroupdetails_pid; }
            set
			{
                m_isChanged |= (m_payrollgroupdetails_pid != value);
                m_payrollgroupdetails_pid = value;
			}
		}
		
        public virtual TblPayrollgroup PayrollgroupFid
		{
            get { return m_payrollgroup_fid; }
            set
			{
                // The comparison uses the != operator of TblPayrollgroup. Another instance may
                // count as a change even with the same data.
                m_isChanged |= (m_payrollgroup_fid != value);
                m_payrollgroup_fid = value;
			}
		}
		
        public virtual TblEmployee EmployeeFid
		{
            get { return m_employee_fid; }
            set
			{
                // The same comparison rule as PayrollgroupFid applies, through the != operator of
                // TblEmployee.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Nothing shown resets this flag.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblPayrollgroupdetails</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblPayrollgroupdetails</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// IsDeleted cannot be undone through this class. IsChanged is also forced true.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
