using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblReimbursementpolicy object for NHibernate mapped table 'mas_reimbursementpolicy'.
	/// </summary>
	[Serializable]
	public class TblReimbursementpolicy 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblReimbursementpolicy</c> object is deleted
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
		/// The value for the ReimbursementpolicyPid property.
		/// </summary>
		/// <value>
		/// The value for the ReimbursementpolicyPid property.
		/// </value>
		private int m_reimbursementpolicy_pid;

		/// <summary>
		/// The value for the Reimbursementpolicyname property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_reimbursementpolicyname;

		/// <summary>
		/// The value for the SalaryheadFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_salaryhead_fid;

		/// <summary>
		/// The value for the Reimbursementyearlycredit property.
		/// </summary>
		private double m_reimbursementyearlycredit;

		/// <summary>
		/// The value for the Reimbursementyearlycreditprorata property.
		/// </summary>
		private bool m_reimbursementyearlycreditprorata;

		/// <summary>
		/// The value for the Reimbursementaccrual property.
		/// </summary>
		private bool m_reimbursementaccrual;

		/// <summary>
		/// The value for the Reimbursementcarryforward property.
		/// </summary>
		private bool m_reimbursementcarryforward;

		/// <summary>
		/// The value for the Reimbursementcarryforwardlimit property.
		/// </summary>
		private double m_reimbursementcarryforwardlimit;

		/// <summary>
		/// The value for the ApplicabletoCompany property.
		/// </summary>
		private bool m_applicabletocompany;

		/// <summary>
		/// The value for the Reimbursementpolicyexpired property.
		/// </summary>
		private bool m_reimbursementpolicyexpired;

		/// <summary>
		/// The value for the Reimbursementpolicyexpirydate property.
		/// </summary>
		private System.Nullable<DateTime> m_reimbursementpolicyexpirydate;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblReimbursementpolicy.
		/// </summary>

		public TblReimbursementpolicy()
		{
			// Fields are assigned directly so a new policy reports IsChanged false. The expiry
			// date starts null, and every flag starts false.
			m_company_fid = 0;
			m_reimbursementpolicy_pid = 0;
			m_reimbursementpolicyname = string.Empty;
			m_salaryhead_fid = 0;
			m_reimbursementyearlycredit = 0.0;
			m_reimbursementyearlycreditprorata = false;
			m_reimbursementaccrual = false;
			m_reimbursementcarryforward = false;
			m_reimbursementcarryforwardlimit = 0.0;
			m_applicabletocompany = false;
			m_reimbursementpolicyexpired = false;
			m_reimbursementpolicyexpirydate = null;
		}

		#endregion

		#region Public Properties
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // |= makes the flag sticky. Setting an old value back does not reset it.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int ReimbursementpolicyPid
		{
            get { return m_reimbursementpolicy_pid; }
            set
			{
                m_isChanged |= (m_reimbursementpolicy_pid != value);
                m_reimbursementpolicy_pid = value;
			}
		}
		
        public virtual string Reimbursementpolicyname
		{
            get { return m_reimbursementpolicyname; }
            set
			{
                m_isChanged |= (m_reimbursementpolicyname != value);
                m_reimbursementpolicyname = value;
			}
		}
		
        public virtual int SalaryheadFid
		{
            get { return m_salaryhead_fid; }
            set
			{
                m_isChanged |= (m_salaryhead_fid != value);
                m_salaryhead_fid = value;
			}
		}
		
        public virtual double Reimbursementyearlycredit
		{
            get { return m_reimbursementyearlycredit; }
            set
			{
                // double != means NaN always counts as a change. No range or sign is enforced on
                // the credit.
                m_isChanged |= (m_reimbursementyearlycredit != value);
                m_reimbursementyearlycredit = value;
			}
		}
		
        public virtual bool Reimbursementyearlycreditprorata
		{
            get { return m_reimbursementyearlycreditprorata; }
            set
			{
                m_isChanged |= (m_reimbursementyearlycreditprorata != value);
                m_reimbursementyearlycreditprorata = value;
			}
		}
		
        public virtual bool Reimbursementaccrual
		{
            get { return m_reimbursementaccrual; }
            set
			{
                m_isChanged |= (m_reimbursementaccrual != value);
                m_reimbursementaccrual = value;
			}
		}
		
        public virtual bool Reimbursementcarryforward
		{
            get { return m_reimbursementcarryforward; }
            set
			{
                // Reimbursementcarryforward and Reimbursementcarryforwardlimit are independent
                // fields. The limit is stored even when carry-forward is false.
                m_isChanged |= (m_reimbursementcarryforward != value);
                m_reimbursementcarryforward = value;
			}
		}
		
        public virtual double Reimbursementcarryforwardlimit
		{
            get { return m_reimbursementcarryforwardlimit; }
            set
			{
                m_isChanged |= (m_reimbursementcarryforwardlimit != value);
                m_reimbursementcarryforwardlimit = value;
			}
		}
		
        public virtual bool ApplicabletoCompany
		{
            get { return m_applicabletocompany; }
            set
			{
                m_isChanged |= (m_applicabletocompany != value);
                m_applicabletocompany = value;
			}
		}
		
        public virtual bool Reimbursementpolicyexpired
		{
            get { return m_reimbursementpolicyexpired; }
            set
			{
                // The expired flag and the expiry date are stored separately. Nothing here derives
                // one from the other.
                m_isChanged |= (m_reimbursementpolicyexpired != value);
                m_reimbursementpolicyexpired = value;
			}
		}
		
        public virtual System.Nullable<DateTime> Reimbursementpolicyexpirydate
		{
            get { return m_reimbursementpolicyexpirydate; }
            set
			{
                // Two nulls compare equal, so clearing an already empty expiry date is not a
                // change.
                m_isChanged |= (m_reimbursementpolicyexpirydate != value);
                m_reimbursementpolicyexpirydate = value;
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
		/// true if this <c>TblReimbursementpolicy</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblReimbursementpolicy</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Only flags the policy. IsChanged is set so the deletion is visible as a pending
			// change.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
