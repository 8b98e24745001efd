/*
 * Holds one policy record tied to an employee: policy number, a company name, policy date, policy
 * age, coverage amount and premium, with edit and delete tracking. Setters OR a value-changed test
 * into the shared m_isChanged flag, so it turns on at the first real change and stays on.
 * MarkAsDeleted sets it and m_isDeleted.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblLicdetail
    {
        public TblLicdetail()
		{
			m_companyFid = 0;
			m_licdetailPid = 0;
			// The employee reference starts as a new default TblEmployee rather than null, and the
			// policy date starts as null.
			m_employeeFid = new TblEmployee();
			m_licpolicyno = string.Empty;
			m_licpolicydate = null;
			m_policyage = 0;
			m_licpolicycoverageamount = 0;
			m_licpolicypremium = 0;
			m_liccompanyname = string.Empty;
		}

		#region Public Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_companyFid;
			}
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int LicdetailPid
		{
			get
			{
				return m_licdetailPid;
			}
			set
			{
				m_isChanged |= (m_licdetailPid != value);
				m_licdetailPid = value;
			}
		}

		public virtual TblEmployee EmployeeFid
		{
			get
			{
				return m_employeeFid;
			}
			set
			{
				m_isChanged |= (m_employeeFid != value);
				m_employeeFid = value;
			}
		}

		public virtual string Licpolicyno
		{
			get
			{
				return m_licpolicyno;
			}
			set
			{
				// The policy number is free text. String != compares contents, so only an actual
				// text change sets the flag.
				m_isChanged |= (m_licpolicyno != value);
				m_licpolicyno = value;
			}
		}

		public virtual string LicCompanyName
		{
			get
			{
				return m_liccompanyname;
			}
			set
			{
				m_isChanged |= (m_liccompanyname != value);
				m_liccompanyname = value;
			}
		}

		public virtual System.DateTime? Licpolicydate
		{
			get
			{
				return m_licpolicydate;
			}
			set
			{
				// Under the lifted nullable comparison, null to null leaves the flag alone, while
				// null to a date or one date to another sets it.
				m_isChanged |= 
				(m_licpolicydate != value);
				m_licpolicydate = value;
			}
		}

		public virtual double Policyage
		{
			get
			{
				return m_policyage;
			}
			set
			{
				// Policy age, coverage and premium are independent doubles; none is computed from
				// another or from the policy date.
				m_isChanged |= (m_policyage != value);
				m_policyage = value;
			}
		}

		public virtual double Licpolicycoverageamount
		{
			get
			{
				return m_licpolicycoverageamount;
			}
			set
			{
				m_isChanged |= (m_licpolicycoverageamount != value);
				m_licpolicycoverageamount = value;
			}
		}

		public virtual double Licpolicypremium
		{
			get
			{
				return m_licpolicypremium;
			}
			set
			{
				m_isChanged |= (m_licpolicypremium != value);
				m_licpolicypremium = value;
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
		private int m_licdetailPid;
		private TblEmployee m_employeeFid;
		private string m_licpolicyno;
		private System.Nullable<System.DateTime> m_licpolicydate;
		private double m_policyage;
		private double m_licpolicycoverageamount;
		private double m_licpolicypremium;
		private string m_liccompanyname;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
