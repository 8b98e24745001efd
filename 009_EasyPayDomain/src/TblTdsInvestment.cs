/*
 * Stores one investment row with company and employee ids, references to a TblTdsyear and a
 * TblTanregistration, a head name, and gross and deductible amounts. Setters raise the shared
 * changed flag only when the new value differs, and MarkAsDeleted raises it along with the deleted
 * flag.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblTdsInvestment 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_investment_pid  = 0;
		/// <summary>
		/// Both reference fields are initialised with new objects, so each instance starts with
		/// non-null TdsyearFid and TanregistrationFid.
		/// </summary>
		private TblTdsyear m_tdsyear_fid  = new TblTdsyear();
		private TblTanregistration m_tanregistration_fid  = new TblTanregistration();
		private int m_employee_fid  = 0;
		private string m_tdsheadname  = string.Empty;
		private double m_grossamount  = 0;
		private double m_deductibleamount  = 0;
		
		public TblTdsInvestment() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int InvestmentPid
		{
			get { return m_investment_pid; }
			set
			{
				m_isChanged |= (m_investment_pid != value);
				m_investment_pid = value;
			}
			
		}
		
		public virtual TblTdsyear TdsyearFid
		{
			get { return m_tdsyear_fid; }
			set
			{
				m_isChanged |= (m_tdsyear_fid != value);
				m_tdsyear_fid = value;
			}
			
		}
		
		public virtual TblTanregistration TanregistrationFid
		{
			get { return m_tanregistration_fid; }
			set
			{
				// Equality of reference-typed values depends on TblTanregistration's == operator;
				// without an overload, reassigning the same instance leaves the flag false, while
				// an equal-looking copy raises it.
				m_isChanged |= (m_tanregistration_fid != value);
				m_tanregistration_fid = value;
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
		
		public virtual string Tdsheadname
		{
			get { return m_tdsheadname; }
			set
			{
				m_isChanged |= (m_tdsheadname != value);
				m_tdsheadname = value;
			}
			
		}
		
		public virtual double Grossamount
		{
			get { return m_grossamount; }
			set
			{
				m_isChanged |= (m_grossamount != value);
				m_grossamount = value;
			}
			
		}
		
		public virtual double Deductibleamount
		{
			get { return m_deductibleamount; }
			set
			{
				// Deductibleamount is stored as given; nothing here limits it to Grossamount or
				// derives it.
				m_isChanged |= (m_deductibleamount != value);
				m_deductibleamount = value;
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
