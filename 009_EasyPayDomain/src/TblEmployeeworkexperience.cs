/*
 * Holds one prior-employment record for an employee: employer text, from and to periods as plain
 * strings, salary figures, reason for leaving, designation and supervisor text, total experience,
 * a currency key and a certificate flag. Each setter compares the new value with the stored one
 * and, on a difference, turns on the shared m_isChanged flag, which nothing here turns off.
 * MarkAsDeleted turns on both m_isDeleted and m_isChanged, so a deleted record also reports as
 * changed.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeeworkexperience
    {
        public TblEmployeeworkexperience()
		{
			m_companyFid = 0;
			m_employeeworkexperiencePid = 0;
			m_employeeFid = new TblEmployee();
			m_ewkEmployerdetail = string.Empty;
			// Periods are kept as strings, so no date parsing or from-before-to check happens
			// here; any text, including null, is accepted.
			m_ewkFromperiod = string.Empty;
			m_ewkToperiod = string.Empty;
			// Numeric defaults are 0 and the certificate flag is false. None of these assignments
			// go through the setters, so IsChanged stays false after construction.
			m_ewkBasicsalary = 0;
			m_ewkTotalsalary = 0;
			m_ewkReasonforleaving = string.Empty;
			m_ewkDesignationscope = string.Empty;
			m_ewkSupervisordetails = string.Empty;
			m_ewkBillingsalary = 0;
            m_ewk_totalexp = 0;
            m_ewk_currency_fid = 0;
			m_ewkIscert = false;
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

		public virtual int EmployeeworkexperiencePid
		{
			get
			{
				return m_employeeworkexperiencePid;
			}
			set
			{
				m_isChanged |=
					(m_employeeworkexperiencePid !=
					 value);
				m_employeeworkexperiencePid = value;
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

		public virtual string EwkEmployerdetail
		{
			get
			{
				return m_ewkEmployerdetail;
			}
			set
			{
				// String != compares text, so reassigning the same employer text does not flag a
				// change, while setting null over the empty default does.
				m_isChanged |= (m_ewkEmployerdetail != value);
				m_ewkEmployerdetail = value;
			}
		}

		public virtual string EwkFromperiod
		{
			get
			{
				return m_ewkFromperiod;
			}
			set
			{
				m_isChanged |= (m_ewkFromperiod != value);
				m_ewkFromperiod = value;
			}
		}

		public virtual string EwkToperiod
		{
			get
			{
				return m_ewkToperiod;
			}
			set
			{
				m_isChanged |= (m_ewkToperiod != value);
				m_ewkToperiod = value;
			}
		}

		public virtual double EwkBasicsalary
		{
			get
			{
                return m_ewkBasicsalary;
			}
			set
			{
				// Salaries are doubles with no range check; negative values are stored as given.
				m_isChanged |=
					(m_ewkBasicsalary != value);
				m_ewkBasicsalary = value;
			}
		}

		public virtual double EwkTotalsalary
		{
			get
			{
				return m_ewkTotalsalary;
			}
			set
			{
				m_isChanged |=
					(m_ewkTotalsalary != value);
				m_ewkTotalsalary = value;
			}
		}

		public virtual string EwkReasonforleaving
		{
			get
			{
				return m_ewkReasonforleaving;
			}
			set
			{
				m_isChanged |=
					(m_ewkReasonforleaving != value);
				m_ewkReasonforleaving = value;
			}
		}

		public virtual string EwkDesignationscope
		{
			get
			{
				return m_ewkDesignationscope;
			}
			set
			{
				m_isChanged |=
					(m_ewkDesignationscope != value);
				m_ewkDesignationscope = value;
			}
		}

		public virtual string EwkSupervisordetails
		{
			get
			{
				return m_ewkSupervisordetails;
			}
			set
			{
				m_isChanged |=
					(m_ewkSupervisordetails != value);
				m_ewkSupervisordetails = value;
			}
		}

		public virtual double EwkBillingsalary
		{
			get
			{
				return m_ewkBillingsalary;
			}
			set
			{
				m_isChanged |=
					(m_ewkBillingsalary != value);
				m_ewkBillingsalary = value;
			}
		}

		public virtual double EwkTotalExp
		{
			get
			{
				return m_ewk_totalexp;
			}
			set
			{
				// Total experience is stored on its own and is not derived from the from and to
				// periods.
				m_isChanged |=
					(m_ewk_totalexp != value);
				m_ewk_totalexp = value;
			}
		}

        public virtual int EwkCurrencyFid
        {
            get
            {
                return m_ewk_currency_fid;
            }
            set
            {
                // The currency key is a bare int, unlike EmployeeFid, which holds an employee
                // object.
                m_isChanged |=
                    (m_ewk_currency_fid != value);
                m_ewk_currency_fid = value;
            }
        }

		public virtual bool EwkIsCert
		{
			get
			{
				return m_ewkIscert;
			}
			set
			{
				m_isChanged |=
					(m_ewkIscert != value);
				m_ewkIscert = value;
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
		private int m_employeeworkexperiencePid;
		private TblEmployee m_employeeFid;
		private string m_ewkEmployerdetail;
		private string m_ewkFromperiod;
		private string m_ewkToperiod;
		private double m_ewkBasicsalary;
		private double m_ewkTotalsalary;
		private string m_ewkReasonforleaving;
		private string m_ewkDesignationscope;
		private string m_ewkSupervisordetails;
		private double m_ewkBillingsalary;
        private int m_ewk_currency_fid;
        private bool m_ewkIscert;
        private double m_ewk_totalexp;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deletion is one-way here: no member resets m_isDeleted, so IsDeleted stays true for
			// the life of the object.
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
