/*
 * Holds one line of a per-employee tax result: a head name, group and type strings, a serial
 * number, several double amounts (actual, projected, exemption, taxable, total, received from
 * employee) and three boolean flags. The year, registration and employee are object links, while
 * the company is an integer id. Each setter folds a real difference into one dirty flag, and
 * MarkAsDeleted sets both the deleted and the dirty flags.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblTdsResult
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_result_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private TblEmployee m_employee_fid;
		private String m_tdsheadname;
		/// <summary>
		/// The serial number is stored as a double, not an int, and starts at 0 like every amount
		/// below it.
		/// </summary>
		private Double m_serialno;
		private Double m_actualvalue;
		private Double m_projectedvalue;
		private Double m_exemptionvalue;
		private Double m_taxablevalue;
		private Double m_totalvalue;
		private bool m_isbold;
		private bool m_isoverline;
		private Double m_receivedfromemp;
		private String m_tdsheadlistgroup;
		private String m_tdsheadlisttype;
		private bool m_defaultprint;

		/// <summary>
		/// The constructor assigns fields directly, bypassing the setters, so a fresh result is not
		/// dirty; its three object links are new default instances, not null.
		/// </summary>
		public TblTdsResult()
		{
			m_company_fid = 0;
			m_result_pid = 0;
			m_tdsyear_fid = new TblTdsyear();
			m_tanregistration_fid = new TblTanregistration();
			m_employee_fid = new TblEmployee();
			m_tdsheadname = String.Empty;
			m_serialno = 0;
			m_actualvalue = 0;
			m_projectedvalue = 0;
			m_exemptionvalue = 0;
			m_taxablevalue = 0;
			m_totalvalue = 0;
			m_isbold = false;
			m_isoverline = false;
			m_receivedfromemp = 0;
			m_tdsheadlistgroup = String.Empty;
			m_tdsheadlisttype = String.Empty;
			m_defaultprint = false;
		}


		public virtual int CompanyFid
		{
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			get
			{
				return m_company_fid;
			}
		}
		public virtual int ResultPid
		{
			set
			{
				m_isChanged |= (m_result_pid != value);
				m_result_pid = value;
			}
			get
			{
				return m_result_pid;
			}
		}
		public virtual TblTdsyear TdsyearFid
		{
			set
			{
				m_isChanged |= (m_tdsyear_fid != value);
				m_tdsyear_fid = value;
			}
			get
			{
				return m_tdsyear_fid;
			}
		}
		public virtual TblTanregistration TanregistrationFid
		{
			set
			{
				m_isChanged |= (m_tanregistration_fid != value);
				m_tanregistration_fid = value;
			}
			get
			{
				return m_tanregistration_fid;
			}
		}
		public virtual TblEmployee EmployeeFid
		{
			set
			{
				// Whether the employee link changed is judged by TblEmployee's equality: replacing
				// it with another instance counts as a change unless that type defines !=
				// otherwise.
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value;
			}
			get
			{
				return m_employee_fid;
			}
		}
		public virtual String Tdsheadname
		{
			set
			{
				m_isChanged |= (m_tdsheadname != value);
				m_tdsheadname = value;
			}
			get
			{
				return m_tdsheadname;
			}
		}
		public virtual Double Serialno
		{
			set
			{
				m_isChanged |= (m_serialno != value);
				m_serialno = value;
			}
			get
			{
				return m_serialno;
			}
		}
		public virtual Double Actualvalue
		{
			set
			{
				// Amounts compare as exact doubles: assigning 0.1 + 0.2 over a stored 0.3 counts
				// as a change, because the sum is 0.30000000000000004.
				m_isChanged |= (m_actualvalue != value);
				m_actualvalue = value;
			}
			get
			{
				return m_actualvalue;
			}
		}
		public virtual Double Projectedvalue
		{
			set
			{
				m_isChanged |= (m_projectedvalue != value);
				m_projectedvalue = value;
			}
			get
			{
				return m_projectedvalue;
			}
		}
		public virtual Double Exemptionvalue
		{
			set
			{
				m_isChanged |= (m_exemptionvalue != value);
				m_exemptionvalue = value;
			}
			get
			{
				return m_exemptionvalue;
			}
		}
		public virtual Double Taxablevalue
		{
			set
			{
				m_isChanged |= (m_taxablevalue != value);
				m_taxablevalue = value;
			}
			get
			{
				return m_taxablevalue;
			}
		}
		public virtual Double Totalvalue
		{
			set
			{
				m_isChanged |= (m_totalvalue != value);
				m_totalvalue = value;
			}
			get
			{
				return m_totalvalue;
			}
		}
		public virtual bool Isbold
		{
			set
			{
				// Boolean setters flag a change only on a real flip, such as false to true;
				// setting false on a new instance leaves IsChanged false.
				m_isChanged |= (m_isbold != value);
				m_isbold = value;
			}
			get
			{
				return m_isbold;
			}
		}
		public virtual bool Isoverline
		{
			set
			{
				m_isChanged |= (m_isoverline != value);
				m_isoverline = value;
			}
			get
			{
				return m_isoverline;
			}
		}
		public virtual Double Receivedfromemp
		{
			set
			{
				m_isChanged |= (m_receivedfromemp != value);
				m_receivedfromemp = value;
			}
			get
			{
				return m_receivedfromemp;
			}
		}
		public virtual String Tdsheadlistgroup
		{
			set
			{
				// Group and type strings compare by content, so assigning an equal string leaves
				// the flag alone.
				m_isChanged |= (m_tdsheadlistgroup != value);
				m_tdsheadlistgroup = value;
			}
			get
			{
				return m_tdsheadlistgroup;
			}
		}
		public virtual String Tdsheadlisttype
		{
			set
			{
				m_isChanged |= (m_tdsheadlisttype != value);
				m_tdsheadlisttype = value;
			}
			get
			{
				return m_tdsheadlisttype;
			}
		}
		public virtual bool Defaultprint
		{
			set
			{
				m_isChanged |= (m_defaultprint != value);
				m_defaultprint = value;
			}
			get
			{
				return m_defaultprint;
			}
		}


		public virtual bool IsChanged
		{
			get
			{
				return m_isChanged;
			}
		}
		public virtual bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
		}

		/// <summary>
		/// This class has no undelete, so once this is called, IsDeleted and IsChanged both stay
		/// true.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
