/*
 * Describes one month for a company. It holds the month and year numbers, a part number and name,
 * the day count, a lock state, TdsyearFid, default weekly-off and holiday counts, and a block of
 * salary ceilings and contribution rates. Every value sits behind a setter that ORs an inequality
 * test into a single changed flag, so IsChanged reports whether any assignment since construction
 * altered a value. MarkAsDeleted sets the deleted flag and forces the changed flag. Nothing here
 * computes from the rates; they are stored and returned exactly as given.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblMonth
	{
		#region Class Constructor

		public TblMonth()
		{
			// Every numeric field starts at zero and both strings start empty. A fresh object
			// therefore has IsChanged false and reads as month 0 of year 0 until the setters run.
			m_company_fid = 0;
			m_month_pid = 0;
			m_monthval = 0;
			m_monthvalyear = 0;
			// Monthvalmonthpartno is text, and string != compares ordinally. So "2" and "02" count
			// as different, and setting one over the other marks a change.
			m_monthvalmonthpartno = string.Empty;
			m_monthvalname = string.Empty;
			m_monthdays = 0;
			m_locked = false;
			m_tdsyear_fid = 0;
			m_defaultmonthweeklyoff = 0;
			m_defaultmonthholiday = 0;

			// The ceilings and rates are plain doubles with no unit enforced. The class stores
			// whatever scale it is given, so 12 and 0.12 are both accepted unchanged.
			m_maxsalarypf = 0;
			m_maxsalarypension = 0;
			m_maxsalaryedli = 0;
			m_epfrateemployee = 0;
			m_epfrateemployer = 0;
			m_epsrateemployer = 0;
			m_pfadminrate = 0;
			m_edlirate = 0;
			m_edliadminrate = 0;
			m_pfinterestrate = 0;

			m_maxsalaryesic = 0;
			m_esicrateemployee = 0;
			m_esicrateemployer = 0;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int MonthPid
		{
			get
			{
				return m_month_pid;
			}
			set
			{
				m_isChanged |= (m_month_pid != value);
				m_month_pid = value;
			}
		}

		public virtual int Monthval
		{
			get
			{
				return m_monthval;
			}
			set
			{
				m_isChanged |= (m_monthval != value);
				m_monthval = value;
			}
		}

		public virtual int Monthvalyear
		{
			get
			{
				return m_monthvalyear;
			}
			set
			{
				m_isChanged |= (m_monthvalyear != value);
				m_monthvalyear = value;
			}
		}

		public virtual string Monthvalmonthpartno
		{
			get
			{
				return m_monthvalmonthpartno;
			}
			set
			{
				m_isChanged |= (m_monthvalmonthpartno != value);
				m_monthvalmonthpartno = value;
			}
		}

		public virtual string Monthvalname
		{
			get
			{
				return m_monthvalname;
			}
			set
			{
				m_isChanged |= (m_monthvalname != value);
				m_monthvalname = value;
			}
		}

		public virtual int Monthdays
		{
			get
			{
				return m_monthdays;
			}
			set
			{
				m_isChanged |= (m_monthdays != value);
				m_monthdays = value;
			}
		}

		/// <summary>
		/// Locked is just another tracked value; setting it to true does not stop the setters from
		/// changing the month's other fields afterwards.
		/// </summary>
		public virtual bool Locked
		{
			get
			{
				return m_locked;
			}
			set
			{
				m_isChanged |= (m_locked != value);
				m_locked = value;
			}
		}

		public virtual int TdsyearFid
		{
			get
			{
				return m_tdsyear_fid;
			}
			set
			{
				m_isChanged |= (m_tdsyear_fid != value);
				m_tdsyear_fid = value;
			}
		}

		/// <summary>
		/// These counts are doubles, so half days such as 4.5 can be held; the constructor's
		/// integer 0 is widened to 0.0.
		/// </summary>
		public virtual double Defaultmonthweeklyoff
		{
			get
			{
				return m_defaultmonthweeklyoff;
			}
			set
			{
				m_isChanged |= (m_defaultmonthweeklyoff != value);
				m_defaultmonthweeklyoff = value;
			}
		}

		public virtual double Defaultmonthholiday
		{
			get
			{
				return m_defaultmonthholiday;
			}
			set
			{
				m_isChanged |= (m_defaultmonthholiday != value);
				m_defaultmonthholiday = value;
			}
		}

		public virtual double MaxSalarypf
		{
			get { return m_maxsalarypf; }
			set
			{
				// The double comparison is exact. Assigning 15000.0 over 15000.0 leaves IsChanged
				// false, while any difference at all, however small, sets it.
				m_isChanged |= (m_maxsalarypf != value);
				m_maxsalarypf = value;
			}
		}

		public virtual double MaxSalaryPension
		{
			get { return m_maxsalarypension; }
			set
			{
				m_isChanged |= (m_maxsalarypension != value);
				m_maxsalarypension = value;
			}
		}

		public virtual double MaxSalaryedli
		{
			get { return m_maxsalaryedli; }
			set
			{
				m_isChanged |= (m_maxsalaryedli != value);
				m_maxsalaryedli = value;
			}
		}

		public virtual double EpfRateEmployee
		{
			get { return m_epfrateemployee; }
			set
			{
				m_isChanged |= (m_epfrateemployee != value);
				m_epfrateemployee = value;
			}
		}

		public virtual double EpfRateEmployer
		{
			get { return m_epfrateemployer; }
			set
			{
				m_isChanged |= (m_epfrateemployer != value);
				m_epfrateemployer = value;
			}
		}

		public virtual double EpsRateEmployer
		{
			get { return m_epsrateemployer; }
			set
			{
				m_isChanged |= (m_epsrateemployer != value);
				m_epsrateemployer = value;
			}
		}

		public virtual double PfAdminRate
		{
			get { return m_pfadminrate; }
			set
			{
				m_isChanged |= (m_pfadminrate != value);
				m_pfadminrate = value;
			}
		}

		public virtual double EdliRate
		{
			get { return m_edlirate; }
			set
			{
				m_isChanged |= (m_edlirate != value);
				m_edlirate = value;
			}
		}

		public virtual double EdliAdminRate
		{
			get { return m_edliadminrate; }
			set
			{
				m_isChanged |= (m_edliadminrate != value);
				m_edliadminrate = value;
			}
		}

		public virtual double PfInterestRate
		{
			get { return m_pfinterestrate; }
			set
			{
				m_isChanged |= (m_pfinterestrate != value);
				m_pfinterestrate = value;
			}
		}

		public virtual double MaxSalaryesic
		{
			get { return m_maxsalaryesic; }
			set
			{
				m_isChanged |= (m_maxsalaryesic != value);
				m_maxsalaryesic = value;
			}
		}

		public virtual double EsicRateEmployee
		{
			get { return m_esicrateemployee; }
			set
			{
				m_isChanged |= (m_esicrateemployee != value);
				m_esicrateemployee = value;
			}
		}

		public virtual double EsicRateEmployer
		{
			get { return m_esicrateemployer; }
			set
			{
				m_isChanged |= (m_esicrateemployer != value);
				m_esicrateemployer = value;
			}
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

		#region Class Public Methods

		/// <summary>
		/// Every field keeps its value after this call, so an object marked deleted still reports
		/// its last month, year and rates.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_month_pid;
		private int m_monthval;
		private int m_monthvalyear;
		private string m_monthvalmonthpartno;
		private string m_monthvalname;
		private int m_monthdays;
		private bool m_locked;
		private int m_tdsyear_fid;
		private double m_defaultmonthweeklyoff;
		private double m_defaultmonthholiday;

		private double m_maxsalarypf;
		private double m_maxsalarypension;
		private double m_maxsalaryedli;
		private double m_epfrateemployee;
		private double m_epfrateemployer;
		private double m_epsrateemployer;
		private double m_pfadminrate;
		private double m_edlirate;
		private double m_edliadminrate;
		private double m_pfinterestrate;

		private double m_maxsalaryesic;
		private double m_esicrateemployee;
		private double m_esicrateemployer;

		#endregion
	}
}
