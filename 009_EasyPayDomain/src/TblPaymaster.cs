/*
 * Holds one pay-master record as a serializable, change-tracking entity: numeric days and absence
 * values, a payslip message, an optional calculation date, several integer ids, and object links
 * to a month record and a salary payment record. Every setter compares the incoming value with the
 * stored one and ORs the result into one shared dirty flag, so IsChanged turns true on the first
 * real change and stays true. MarkAsDeleted sets the deleted flag and the dirty flag together.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPaymaster
	{
		/// <summary>
		/// Dirty flag shared by all setters; it starts false and nothing in this class clears it,
		/// so once raised it stays raised.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_paymaster_pid;
		private TblMonthmaster m_monthmaster_fid;
		private TblSalarypayments m_salarypayment_fid;
		private Double m_paymasterdays;
		private Double m_absentby_latejoining;
		private Double m_absentby_earlyexit;
		private int m_basemonth_fid;
		private int m_displaymonth_fid;
		private String m_payslipmessage;
		private DateTime? m_dateofcalculation;
		private int m_tdsyear_fid;
		private int m_arrearsdetail_fid;

		/// <summary>
		/// Fields are written directly here rather than through the setters, so a new instance
		/// reports IsChanged as false even though every field is assigned.
		/// </summary>
		public TblPaymaster()
		{
			m_company_fid = 0;
			m_paymaster_pid = 0;
			m_monthmaster_fid = new TblMonthmaster();
			m_salarypayment_fid = new TblSalarypayments();
			m_paymasterdays = 0;
			m_absentby_latejoining = 0;
			m_absentby_earlyexit = 0;
			m_basemonth_fid = 0;
			m_displaymonth_fid = 0;
			m_payslipmessage = String.Empty;
			m_dateofcalculation = default(DateTime?);
			m_tdsyear_fid = 0;
			m_arrearsdetail_fid = 0;
		}


		public virtual int CompanyFid
		{
			set
			{
				// The pattern used by every setter: setting CompanyFid to 0 on a new object keeps
				// IsChanged false, while going from 0 to 5 and back to 0 still leaves it true.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			get
			{
				return m_company_fid;
			}
		}
		public virtual int PaymasterPid
		{
			set
			{
				m_isChanged |= (m_paymaster_pid != value);
				m_paymaster_pid = value;
			}
			get
			{
				return m_paymaster_pid;
			}
		}
		public virtual TblMonthmaster MonthmasterFid
		{
			set
			{
				m_isChanged |= (m_monthmaster_fid != value);
				m_monthmaster_fid = value;
			}
			get
			{
				return m_monthmaster_fid;
			}
		}
		public virtual TblSalarypayments SalarypaymentFid
		{
			set
			{
				m_isChanged |= (m_salarypayment_fid != value);
				m_salarypayment_fid = value;
			}
			get
			{
				return m_salarypayment_fid;
			}
		}
		public virtual Double Paymasterdays
		{
			set
			{
				m_isChanged |= (m_paymasterdays != value);
				m_paymasterdays = value;
			}
			get
			{
				return m_paymasterdays;
			}
		}
		public virtual Double AbsentbyLatejoining
		{
			set
			{
				m_isChanged |= (m_absentby_latejoining != value);
				m_absentby_latejoining = value;
			}
			get
			{
				return m_absentby_latejoining;
			}
		}
		public virtual Double AbsentbyEarlyexit
		{
			set
			{
				m_isChanged |= (m_absentby_earlyexit != value);
				m_absentby_earlyexit = value;
			}
			get
			{
				return m_absentby_earlyexit;
			}
		}
		public virtual int BasemonthFid
		{
			set
			{
				m_isChanged |= (m_basemonth_fid != value);
				m_basemonth_fid = value;
			}
			get
			{
				return m_basemonth_fid;
			}
		}
		public virtual int DisplaymonthFid
		{
			set
			{
				m_isChanged |= (m_displaymonth_fid != value);
				m_displaymonth_fid = value;
			}
			get
			{
				return m_displaymonth_fid;
			}
		}
		public virtual String Payslipmessage
		{
			set
			{
				m_isChanged |= (m_payslipmessage != value);
				m_payslipmessage = value;
			}
			get
			{
				return m_payslipmessage;
			}
		}
		public virtual DateTime? Dateofcalculation
		{
			set
			{
				// The lifted comparison treats two nulls as equal, and null against any date as
				// different.
				m_isChanged |= (m_dateofcalculation != value);
				m_dateofcalculation = value;
			}
			get
			{
				return m_dateofcalculation;
			}
		}
		public virtual int TdsyearFid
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
		public virtual int ArrearsdetailFid
		{
			set
			{
				m_isChanged |= (m_arrearsdetail_fid != value);
				m_arrearsdetail_fid = value;
			}
			get
			{
				return m_arrearsdetail_fid;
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
		/// Raising m_isChanged here too means code that checks IsChanged alone also sees the
		/// deletion; the field values are left as they were.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
