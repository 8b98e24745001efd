/*
 * Stores one detail row: a company id, its own id, a reference to a TblLwfchallan object, a
 * from/to pair and six further double values. Every setter compares the incoming value with the
 * stored one and ORs the result into the shared changed flag, which nothing here resets. No
 * property computes anything; amounts, rates and the count are independent values that callers
 * set.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblLwfchallandetail 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_lwfchallandetail_pid  = 0;
		/// <summary>
		/// The field initializer creates a TblLwfchallan for every new instance, so LwfchallanFid
		/// is non-null until a caller assigns null.
		/// </summary>
		private TblLwfchallan m_lwfchallan_fid  = new TblLwfchallan();
		private double m_fromvalue  = 0;
		private double m_tovalue  = 0;
		private double m_employeelwfrate  = 0;
		private double m_employerlwfrate  = 0;
		private double m_lwfcount  = 0;
		private double m_employeelwfamount  = 0;
		private double m_employerlwfamount  = 0;
		private double m_lwfinterest  = 0;
		
		public TblLwfchallandetail() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int LwfchallandetailPid
		{
			get { return m_lwfchallandetail_pid; }
			set
			{
				m_isChanged |= (m_lwfchallandetail_pid != value);
				m_lwfchallandetail_pid = value;
			}
			
		}
		
		public virtual TblLwfchallan LwfchallanFid
		{
			get { return m_lwfchallan_fid; }
			set
			{
				// != here uses TblLwfchallan's equality operator; unless that type overloads it,
				// this is a reference test, so assigning a different instance with identical
				// contents still raises the flag.
				m_isChanged |= (m_lwfchallan_fid != value);
				m_lwfchallan_fid = value;
			}
			
		}
		
		public virtual double FromValue
		{
			get { return m_fromvalue; }
			set
			{
				// Double comparison is exact: 0.1 + 0.2 assigned over 0.3 counts as a change, and
				// NaN never equals itself, so assigning NaN over NaN also raises the flag.
				m_isChanged |= (m_fromvalue != value);
				m_fromvalue = value;
			}
			
		}
		
		public virtual double ToValue
		{
			get { return m_tovalue; }
			set
			{
				m_isChanged |= (m_tovalue != value);
				m_tovalue = value;
			}
			
		}
		
		public virtual double EmployeelwfRate
		{
			get { return m_employeelwfrate; }
			set
			{
				m_isChanged |= (m_employeelwfrate != value);
				m_employeelwfrate = value;
			}
			
		}
		
		public virtual double EmployerlwfRate
		{
			get { return m_employerlwfrate; }
			set
			{
				m_isChanged |= (m_employerlwfrate != value);
				m_employerlwfrate = value;
			}
			
		}
		
		public virtual double LwfCount
		{
			get { return m_lwfcount; }
			set
			{
				m_isChanged |= (m_lwfcount != value);
				m_lwfcount = value;
			}
			
		}
		
		public virtual double EmployeelwfAmount
		{
			get { return m_employeelwfamount; }
			set
			{
				m_isChanged |= (m_employeelwfamount != value);
				m_employeelwfamount = value;
			}
			
		}
		
		public virtual double EmployerlwfAmount
		{
			get { return m_employerlwfamount; }
			set
			{
				m_isChanged |= (m_employerlwfamount != value);
				m_employerlwfamount = value;
			}
			
		}
		
		public virtual double LwfInterest
		{
			get { return m_lwfinterest; }
			set
			{
				m_isChanged |= (m_lwfinterest != value);
				m_lwfinterest = value;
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
		
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
