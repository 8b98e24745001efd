/*
 * Holds one salary structure row: ids, a nullable date, a grade-wise boolean, references to a
 * TblGrade and a TblCt, three double totals and a recalculate boolean. Each setter ORs a
 * value-differs test into a shared changed flag that stays set once raised. Gross, deductions and
 * net pay are stored side by side; nothing here derives one from the others, and Recalculate is
 * only kept, not acted on.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblSalarystructure 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_salarystructure_pid  = 0;
		/// <summary>
		/// Starts null; comparing DateTime? with != treats null and null as equal and null versus
		/// any date as unequal, so the first real date raises the flag.
		/// </summary>
		private DateTime? m_salarystructuredate  = null;
		private int m_employee_fid  = 0;
		private bool m_gradewisestructure  = false;
		/// <summary>
		/// Both referenced objects are built when this instance is, so GradeFid and CtFid are
		/// non-null by default.
		/// </summary>
		private TblGrade m_grade_fid  = new TblGrade();
		private TblCt m_ct_fid  = new TblCt();
		private double m_grosssalary  = 0;
		private double m_totaldeductions  = 0;
		private double m_netpay  = 0;
		private bool m_recalculate  = false;
		
		public TblSalarystructure() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int SalarystructurePid
		{
			get { return m_salarystructure_pid; }
			set
			{
				m_isChanged |= (m_salarystructure_pid != value);
				m_salarystructure_pid = value;
			}
			
		}
		
		public virtual DateTime? Salarystructuredate
		{
			get { return m_salarystructuredate; }
			set
			{
				m_isChanged |= (m_salarystructuredate != value);
				m_salarystructuredate = value;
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
		
		public virtual bool Gradewisestructure
		{
			get { return m_gradewisestructure; }
			set
			{
				m_isChanged |= (m_gradewisestructure != value);
				m_gradewisestructure = value;
			}
			
		}
		
		public virtual TblGrade GradeFid
		{
			get { return m_grade_fid; }
			set
			{
				m_isChanged |= (m_grade_fid != value);
				m_grade_fid = value;
			}
			
		}
		
		public virtual TblCt CtFid
		{
			get { return m_ct_fid; }
			set
			{
				m_isChanged |= (m_ct_fid != value);
				m_ct_fid = value;
			}
			
		}
		
		public virtual double Grosssalary
		{
			get { return m_grosssalary; }
			set
			{
				m_isChanged |= (m_grosssalary != value);
				m_grosssalary = value;
			}
			
		}
		
		public virtual double Totaldeductions
		{
			get { return m_totaldeductions; }
			set
			{
				m_isChanged |= (m_totaldeductions != value);
				m_totaldeductions = value;
			}
			
		}
		
		public virtual double Netpay
		{
			get { return m_netpay; }
			set
			{
				m_isChanged |= (m_netpay != value);
				// Setting Netpay to 900 after Grosssalary 1000 and Totaldeductions 100 stores 900
				// as given; a later change to either total leaves Netpay as it was.
				m_netpay = value;
			}
			
		}
		
		public virtual bool Recalculate
		{
			get { return m_recalculate; }
			set
			{
				m_isChanged |= (m_recalculate != value);
				m_recalculate = value;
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
