/*
 * Holds one loan distribution record: its loan and employee, the installment, interest settings
 * (type, rate, charge type, recovery method, closing-balance flag, ceiling), the recovery start
 * year and month part, a TdsApplicable flag and two further lookup references. It performs no loan
 * arithmetic; values are stored as given. Each setter ORs an inequality test into the shared
 * m_isChanged flag. MarkAsDeleted sets that flag together with m_isDeleted, and neither flag is
 * cleared anywhere here.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblLoandistribution
	{
		public TblLoandistribution()
		{
			m_companyFid = 0;
			m_loandistributionPid = 0;
			// The employee is held as a bare int key while the loan and interest settings are
			// object references. EmployeeFid change checks therefore compare numbers, and the
			// others compare references unless their types overload !=.
			m_employeeFid = 0;
			// Each lookup reference starts as a new default instance, never null, so a fresh
			// record can be read through without null checks until a caller assigns null.
			m_loanFid = new TblLoan();
			m_loaninstallment = 0;
			m_interesttypeFid = new TblInteresttype();
			m_interestrate = 0;
			m_interestchargetypeFid = new TblInterestchargetype();
			m_interestrecoverymethodFid = new TblInterestrecoverymethod();
			// Interest on the closing balance and the ceiling are stored apart from Interestrate;
			// nothing here applies the ceiling to any amount.
			m_interestonclosingbal = false;
			m_maximumceiling = 0;
			// The recovery start year and month part are strings, so no numeric parsing or range
			// check is done on them.
			m_startrecoveryfromyear = string.Empty;
			m_startrecoveryfrommonthvalpartno = string.Empty;
			m_tdsapplicable = false;
			m_sbirateheadFid = new TblSbiratehead();
			m_s24typeFid = new TblS24Type();
		}

		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_companyFid; }
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int LoandistributionPid
		{
			get { return m_loandistributionPid; }
			set
			{
				m_isChanged |= (m_loandistributionPid != value);
				m_loandistributionPid = value;
			}
		}

		public virtual int EmployeeFid
		{
			get { return m_employeeFid; }
			set
			{
				m_isChanged |= (m_employeeFid != value);
				m_employeeFid = value;
			}
		}

		public virtual TblLoan LoanFid
		{
			get { return m_loanFid; }
			set
			{
				m_isChanged |= (m_loanFid != value);
				m_loanFid = value;
			}
		}

		public virtual double Loaninstallment
		{
			get { return m_loaninstallment; }
			set
			{
				m_isChanged |=
					(m_loaninstallment != value);
				m_loaninstallment = value;
			}
		}

		public virtual TblInteresttype InteresttypeFid
		{
			get { return m_interesttypeFid; }
			set
			{
				m_isChanged |= (m_interesttypeFid != value);
				m_interesttypeFid = value;
			}
		}

		public virtual double Interestrate
		{
			get { return m_interestrate; }
			set
			{
				// Assigning 12.5 over a stored 12.5 leaves IsChanged as it was. Assigning 12.0
				// sets it, and a later assignment back to 12.5 does not clear it.
				m_isChanged |= (m_interestrate != value);
				m_interestrate = value;
			}
		}

		public virtual TblInterestchargetype InterestchargetypeFid
		{
			get { return m_interestchargetypeFid; }
			set
			{
				m_isChanged |= (m_interestchargetypeFid != value);
				m_interestchargetypeFid = value;
			}
		}

		public virtual TblInterestrecoverymethod InterestrecoverymethodFid
		{
			get { return m_interestrecoverymethodFid; }
			set
			{
				m_isChanged |= (m_interestrecoverymethodFid != value);
				m_interestrecoverymethodFid = value;
			}
		}

		public virtual bool Interestonclosingbal
		{
			get { return m_interestonclosingbal; }
			set
			{
				m_isChanged |=
					(m_interestonclosingbal != value);
				m_interestonclosingbal = value;
			}
		}

		public virtual double Maximumceiling
		{
			get { return m_maximumceiling; }
			set
			{
				m_isChanged |=
					(m_maximumceiling != value);
				m_maximumceiling = value;
			}
		}

		public virtual string Startrecoveryfromyear
		{
			get { return m_startrecoveryfromyear; }
			set
			{
				m_isChanged |=
					(m_startrecoveryfromyear != value);
				m_startrecoveryfromyear = value;
			}
		}

		public virtual string Startrecoveryfrommonthvalpartno
		{
			get { return m_startrecoveryfrommonthvalpartno; }
			set
			{
				m_isChanged |=
					(m_startrecoveryfrommonthvalpartno != value);
				m_startrecoveryfrommonthvalpartno = value;
			}
		}

		public virtual bool TdsApplicable
		{
			get { return m_tdsapplicable; }
			set
			{
				m_isChanged |=
					(m_tdsapplicable != value);
				m_tdsapplicable = value;
			}
		}

		public virtual TblSbiratehead SbirateheadFid
		{
			get { return m_sbirateheadFid; }
			set
			{
				m_isChanged |= (m_sbirateheadFid != value);
				m_sbirateheadFid = value;
			}
		}

		public virtual TblS24Type S24TypeFid
		{
			get { return m_s24typeFid; }
			set
			{
				m_isChanged |= (m_s24typeFid != value);
				m_s24typeFid = value;
			}
		}

		/// <summary>
		/// Returns "true" if the object has been modified.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Returns "true" if the object has been marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		#endregion

        #region Protected Members
        private bool m_isChanged;
        private bool m_isDeleted;

        private int m_companyFid;
        private int m_loandistributionPid;
        private int m_employeeFid;
        private TblLoan m_loanFid;
        private double m_loaninstallment;
        private TblInteresttype m_interesttypeFid;
        private double m_interestrate;
        private TblInterestchargetype m_interestchargetypeFid;
        private TblInterestrecoverymethod m_interestrecoverymethodFid;
        private bool m_interestonclosingbal;
        private double m_maximumceiling;
        private string m_startrecoveryfromyear;
        private string m_startrecoveryfrommonthvalpartno;
        private bool m_tdsapplicable;
        private TblSbiratehead m_sbirateheadFid;
        private TblS24Type m_s24typeFid;

        #endregion

		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deleting also marks the record changed, so code that acts only on IsChanged still
			// sees a deleted record.
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
