using System;

namespace EasyPayDomain 
{
	/// <summary>
	/// Marked serializable, so the change and delete flags travel with the field values when an
	/// instance is serialized and restored.
	/// </summary>
	[System.Serializable]
	public class TblLoan
	{


		/// <summary>
		/// Sticky dirty flag. Setters only ever OR into it, and nothing shown clears it, so once
		/// true it stays true for the life of the instance.
		/// </summary>
		private bool m_isChanged;
		/// <summary>
		/// Set only by MarkAsDeleted. No member here sets it back to false.
		/// </summary>
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_loan_pid;
		private string m_loancode;
		private string m_loan_description;
		private string m_loan_type;
		private EasyPayDomain.TblInteresttype m_interesttype_fid;
		private double m_interestrate;
		private EasyPayDomain.TblInterestchargetype m_interestchargetype_fid;
		private EasyPayDomain.TblInterestrecoverymethod m_interestrecoverymethod_fid;
		private bool m_interestonclosingbal;

        private bool m_tdsapplicable;
        private TblSbiratehead m_sbiratehead_fid;
		private EasyPayDomain.TblS24Type m_s24type_fid;

		private bool m_recoveryOnHold;
        private bool m_calcInterestFromStart;
        
        private double m_maxtenure;
        private double m_eligibilityinmonths;

		/// <summary>
		/// Initializes a new instance of TblLoan class
		/// </summary>
		public TblLoan()
		{
			// Field assignments in the constructor bypass the setters, so a freshly built loan
			// reports IsChanged false until a setter receives a different value.
			m_company_fid = 0;
            m_loan_pid = 0;
			m_loancode = string.Empty;
			m_loan_description = string.Empty;
			m_loan_type = string.Empty;
			// Related records start as empty placeholder instances rather than null, so callers
			// can read their members straight after construction.
			m_interesttype_fid = new EasyPayDomain.TblInteresttype();
			m_interestrate = 0;
			m_interestchargetype_fid = new EasyPayDomain.TblInterestchargetype();
			m_interestrecoverymethod_fid = new EasyPayDomain.TblInterestrecoverymethod();
			m_interestonclosingbal = false;
            m_tdsapplicable = false;

            m_sbiratehead_fid = new TblSbiratehead();
            m_s24type_fid = new TblS24Type();

	        m_recoveryOnHold = false;
	        m_calcInterestFromStart = false;
            
	        m_maxtenure = 0;
            m_eligibilityinmonths = 0;
		}

		/// <summary>
		/// Gets or sets CompanyFid 
		/// </summary>
		public virtual int CompanyFid
		{
			get{ return m_company_fid;}
			set
            {
				// Assigning the value the field already holds leaves the flag as it was. Setting 0
				// on a new instance does not mark it changed.
				m_isChanged |= (m_company_fid != value); 
				m_company_fid = value;
			}
		}

		/// <summary>
		/// Gets or sets LoanPid 
		/// </summary>
		public virtual int LoanPid
		{
			get{ return m_loan_pid;}
			set
            {
				m_isChanged |= (m_loan_pid != value); 
				m_loan_pid = value;
			}
		}

		/// <summary>
		/// Gets or sets Loancode 
		/// </summary>
		public virtual string Loancode
		{
			get{ return m_loancode;}
			set
            {
				// String != compares contents, so assigning an equal string held in a different
				// instance does not flag a change. Null against string.Empty does count as a
				// change.
				m_isChanged |= (m_loancode != value); 
				m_loancode = value;
			}
		}

		/// <summary>
		/// Gets or sets LoanDescription 
		/// </summary>
		public virtual string LoanDescription
		{
			get{ return m_loan_description;}
			set
            {
				m_isChanged |= (m_loan_description != value); 
				m_loan_description = value;
			}
		}

		/// <summary>
		/// Gets or sets LoanType 
		/// </summary>
		public virtual string LoanType
		{
			get{ return m_loan_type;}
			set
            {
				m_isChanged |= (m_loan_type != value); 
				m_loan_type = value;
			}
		}

		/// <summary>
		/// Gets or sets InteresttypeFid 
		/// </summary>
		public virtual EasyPayDomain.TblInteresttype InteresttypeFid
		{
			get{ return m_interesttype_fid;}
			set
            {
				// The casts to object force a reference comparison. Assigning a different instance
				// with identical contents still marks the loan changed, and reassigning the same
				// instance does not.
				m_isChanged |= ((object)m_interesttype_fid != (object)value); 
				m_interesttype_fid = value;
			}
		}

		/// <summary>
		/// Gets or sets Interestrate 
		/// </summary>
		public virtual double Interestrate
		{
			get{ return m_interestrate;}
			set
            {
				// With doubles, a NaN never equals anything. Assigning NaN therefore always flags
				// a change, even when the field already holds NaN.
				m_isChanged |= (m_interestrate != value); 
				m_interestrate = value;
			}
		}

	    /// <summary>
		/// Gets or sets maxtenure 
		/// </summary>
		public virtual double maxtenure
		{
			get{ return m_maxtenure;}
			set
			{
				// Stored as a double with no range check, so fractional or negative values are
				// accepted as given.
				m_isChanged |= (m_maxtenure != value); 
				m_maxtenure = value;
			}
		}

		/// <summary>
		/// Gets or sets eligibilityinmonth 
		/// </summary>
		public virtual double eligibilityinmonth
		{
			get{ return m_eligibilityinmonths;}
			set
			{
				m_isChanged |= (m_eligibilityinmonths != value); 
				m_eligibilityinmonths = value;
			}
		}

		/// <summary>
		/// Gets or sets InterestchargetypeFid 
		/// </summary>
		public virtual EasyPayDomain.TblInterestchargetype InterestchargetypeFid
		{
			get{ return m_interestchargetype_fid;}
			set
            {
				m_isChanged |= ((object)m_interestchargetype_fid != (object)value); 
				m_interestchargetype_fid = value;
			}
		}

		/// <summary>
		/// Gets or sets InterestrecoverymethodFid 
		/// </summary>
		public virtual EasyPayDomain.TblInterestrecoverymethod InterestrecoverymethodFid
		{
			get{ return m_interestrecoverymethod_fid;}
            set
            {
				m_isChanged |= ((object)m_interestrecoverymethod_fid != (object)value); 
                m_interestrecoverymethod_fid = value;
			}
		}

		/// <summary>
		/// Gets or sets Interestonclosingbal 
		/// </summary>
		public virtual bool Interestonclosingbal
		{
			get{ return m_interestonclosingbal;}
			set
            {
				m_isChanged |= (m_interestonclosingbal != value); 
				m_interestonclosingbal = value;
			}
		}

	    /// <summary>
		/// Gets or sets TdsApplicable 
		/// </summary>
		public virtual bool TdsApplicable
		{
			get{ return m_tdsapplicable;}
			set
            {
				m_isChanged |= (m_tdsapplicable != value); 
				m_tdsapplicable = value;
			}
		}

	    /// <summary>
		/// Gets or sets SbirateheadFid 
		/// </summary>
		public virtual EasyPayDomain.TblSbiratehead SbirateheadFid
		{
			get{ return m_sbiratehead_fid;}
			set
            {
				// Reference comparison, as with the other related-record properties. The
				// placeholder created in the constructor counts as a distinct object.
				m_isChanged |= ((object)m_sbiratehead_fid != (object)value); 
				m_sbiratehead_fid = value;
			}
		}

	    ///<summary>
		///Gets or sets S24TypeFid
		/// </summary>
		public virtual EasyPayDomain.TblS24Type S24TypeFid
		{
			get{ return m_s24type_fid;}
			set
			{
				m_isChanged |= ((object)m_s24type_fid != (object)value); 
				m_s24type_fid = value;
			}
	    }    

		/// <summary>
		/// Gets a value indicating whether the object is modified or is new.
		/// </summary>
		public virtual bool IsChanged
		{
			// Read-only. The flag becomes true through a setter that changes a value or through
			// MarkAsDeleted.
			get{ return m_isChanged;}
		}

		/// <summary>
		/// Gets a value indicating whether this object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted;}
		}

	    /// <summary>
		/// Gets or sets RecoveryOnHold 
		/// </summary>
		public virtual bool RecoveryOnHold
		{
			get{ return m_recoveryOnHold;}
			set
			{
				m_isChanged |= (m_recoveryOnHold != value); 
				m_recoveryOnHold = value;
			}
		}

	    /// <summary>
		/// Gets or sets CalcInterestFromStart 
		/// </summary>
		public virtual bool CalcInterestFromStart
		{
			get{ return m_calcInterestFromStart;}
			set
			{
				m_isChanged |= (m_calcInterestFromStart != value); 
				m_calcInterestFromStart = value;
			}
		}

	    /// <summary>
		/// Marks the object to delete.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deleting also sets the change flag, so an unchanged loan that is marked deleted
			// still reports IsChanged.
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
