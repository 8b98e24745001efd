/*
 * Holds one salary payment to an employee as a serializable record: the date, payment mode, bank
 * branch, instrument details, the employer bank information id and the total paid. All ids here
 * are plain ints, the payment mode is a string, and the dates are nullable. Each setter ORs a
 * value-differs test into m_isChanged, and MarkAsDeleted sets both flags. IsChanged and IsDeleted
 * have no setters, so only those paths change them.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblSalarydisbursement
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_salarydisbursement_pid;
		/// <summary>
		/// The employee is an int id here, not a TblEmployee object, so the constructor creates no
		/// linked object and 0 is the starting value.
		/// </summary>
		private int m_employee_fid;
		private DateTime? m_disbursementdate;
		private string m_paymentmode_fid;
		private int m_bankbranch_fid;
		private string m_instrumentno;
		private DateTime? m_instrumentdated;
		private int m_employerbankinformation_fid;
		private string m_instrumentpayableat;
		private string m_otherinstrumentinfo;
		private double m_totalsalarydisbursement;
		#endregion

		#region Constructors

		/// <summary>
		/// Fields are set directly, bypassing the setters, so a newly built instance reports
		/// IsChanged false.
		/// </summary>
		public TblSalarydisbursement()
		{
			m_company_fid = 0;
			m_salarydisbursement_pid = 0;
			m_employee_fid = 0;
			m_disbursementdate = null;
			m_paymentmode_fid = string.Empty;
			m_bankbranch_fid = 0;
			m_instrumentno = string.Empty;
			m_instrumentdated = null;
			m_employerbankinformation_fid = 0;
			m_instrumentpayableat = string.Empty;
			m_otherinstrumentinfo = string.Empty;
			m_totalsalarydisbursement = 0.0;
		}
		#endregion

		#region Public Properties
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
		public virtual int SalarydisbursementPid
		{
			get { return m_salarydisbursement_pid; }
			set 
			{ 
				m_isChanged |= (m_salarydisbursement_pid != value);
				m_salarydisbursement_pid = value; 
			}
		}
		public virtual int EmployeeFid
		{
			get { return m_employee_fid; }
			set 
			{ 
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value; 
			}
		}
		public virtual DateTime? Disbursementdate 
		{
			get { return m_disbursementdate; }
			set 
			{ 
				// Both dates are DateTime? and start null. Assigning null to a null date does not
				// count as a change, while assigning any date does.
				m_isChanged |= (m_disbursementdate != value);
				m_disbursementdate = value; 
			}
		}
		public virtual string PaymentmodeFid 
		{
			get { return m_paymentmode_fid; }
			set 
			{ 
				m_isChanged |= (m_paymentmode_fid != value);
				m_paymentmode_fid = value; 
			}
		}
		public virtual int BankbranchFid
		{
			get { return m_bankbranch_fid; }
			set 
			{ 
				m_isChanged |= (m_bankbranch_fid != value);
				m_bankbranch_fid = value; 
			}
		}
		public virtual string Instrumentno 
		{
			get { return m_instrumentno; }
			set 
			{ 
				m_isChanged |= (m_instrumentno != value);
				m_instrumentno = value; 
			}
		}
		public virtual DateTime? Instrumentdated 
		{
			get { return m_instrumentdated; }
			set 
			{ 
				m_isChanged |= (m_instrumentdated != value);
				m_instrumentdated = value; 
			}
		}
		public virtual int EmployerbankinformationFid
		{
			get { return m_employerbankinformation_fid; }
			set 
			{ 
				m_isChanged |= (m_employerbankinformation_fid != value);
				m_employerbankinformation_fid = value; 
			}
		}
		public virtual string Instrumentpayableat 
		{
			get { return m_instrumentpayableat; }
			set 
			{ 
				m_isChanged |= (m_instrumentpayableat != value);
				m_instrumentpayableat = value; 
			}
		}
		public virtual string Otherinstrumentinfo 
		{
			get { return m_otherinstrumentinfo; }
			set 
			{ 
				m_isChanged |= (m_otherinstrumentinfo != value);
				m_otherinstrumentinfo = value; 
			}
		}
		public virtual double Totalsalarydisbursement
		{
			get { return m_totalsalarydisbursement; }
			set 
			{ 
				// No check ties this total to any other field or rejects negatives, and NaN would
				// mark a change on every assignment.
				m_isChanged |= (m_totalsalarydisbursement != value);
				m_totalsalarydisbursement = value; 
			}
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Field values stay as they were; only the deleted and changed flags are raised.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
