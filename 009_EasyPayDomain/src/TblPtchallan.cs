/*
 * Holds one challan record tied to a TblPtaxregistration object and a TblMonth object. It also
 * keeps payment instrument details, the challan date and place, and amounts for the total,
 * interest and excess. Setters compare the incoming value with the stored one and OR the outcome
 * into m_isChanged, so IsChanged goes true on the first real edit and stays true. MarkAsDeleted
 * flags the record as both deleted and changed, and the two flags are exposed read-only.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPtchallan
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_ptchallan_pid;
		private TblPtaxregistration m_ptregistration_fid;
		private TblMonth m_month_fid;
		private int m_employerbankinformation_fid;
		/// <summary>
		/// The payment mode is held as a string, while the bank information id beside it is an int;
		/// both start at their empty values.
		/// </summary>
		private string m_paymentmode_fid;
		private string m_instrumentno;
		/// <summary>
		/// Both dates are nullable and start as null, unlike the string fields, which start empty.
		/// </summary>
		private DateTime? m_instrumentdated;
		private string m_instrumentpayableat;
		private string m_otherinstrumentinfo;
		private DateTime? m_dateofptchallan;
		private string m_challanplace;
		private double m_totalpt;
		private double m_interestamount;
		private double m_lessexcess;
		#endregion

		#region Constructors

		public TblPtchallan()
		{
			m_company_fid = 0;
			m_ptchallan_pid = 0;
			// Both linked objects are created empty here, so the getters return non-null
			// references on a new instance.
			m_ptregistration_fid = new TblPtaxregistration();
			m_month_fid = new TblMonth();
			m_employerbankinformation_fid = 0;
			m_paymentmode_fid = string.Empty;
			m_instrumentno = string.Empty;
			m_instrumentdated = null;
			m_instrumentpayableat = string.Empty;
			m_otherinstrumentinfo = string.Empty;
			m_dateofptchallan = null;
			m_challanplace = string.Empty;
			m_totalpt = 0.0;
			m_interestamount = 0.0;
			m_lessexcess = 0.0;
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
		public virtual int PtchallanPid
		{
			get { return m_ptchallan_pid; }
			set 
			{ 
				m_isChanged |= (m_ptchallan_pid != value);
				m_ptchallan_pid = value; 
			}
		}
		public virtual TblPtaxregistration PtregistrationFid
		{
			get { return m_ptregistration_fid; }
			set 
			{ 
				m_isChanged |= (m_ptregistration_fid != value);
				m_ptregistration_fid = value; 
			}
		}
		public virtual TblMonth MonthFid
		{
			get { return m_month_fid; }
			set 
			{ 
				m_isChanged |= (m_month_fid != value);
				m_month_fid = value; 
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
		public virtual string PaymentmodeFid 
		{
			get { return m_paymentmode_fid; }
			set 
			{ 
				m_isChanged |= (m_paymentmode_fid != value);
				m_paymentmode_fid = value; 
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
				// Nullable != is lifted: null against null counts as equal, so clearing an
				// already-null date is no change, while null against any date counts as one.
				m_isChanged |= (m_instrumentdated != value);
				m_instrumentdated = value; 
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
		public virtual DateTime? Dateofptchallan 
		{
			get { return m_dateofptchallan; }
			set 
			{ 
				m_isChanged |= (m_dateofptchallan != value);
				m_dateofptchallan = value; 
			}
		}
		public virtual string Challanplace 
		{
			get { return m_challanplace; }
			set 
			{ 
				m_isChanged |= (m_challanplace != value);
				m_challanplace = value; 
			}
		}
		public virtual double Totalpt
		{
			get { return m_totalpt; }
			set 
			{ 
				// The three amounts are independent fields. Nothing here derives the total from
				// interest or excess, so each one must be set on its own.
				m_isChanged |= (m_totalpt != value);
				m_totalpt = value; 
			}
		}

        public virtual double InterestAmount
        {
            get { return m_interestamount; }
            set
            {
                m_isChanged |= (m_interestamount != value);
                m_interestamount = value;
            }
        }
        public virtual double LessExcess
        {
            get { return m_lessexcess; }
            set
            {
                // Negative or NaN values are accepted, and NaN always sets IsChanged because NaN
                // never equals itself.
                m_isChanged |= (m_lessexcess != value);
                m_lessexcess = value;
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

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
