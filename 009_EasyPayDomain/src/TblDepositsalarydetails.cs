/*
 * Represents one salary deposit detail row: integer keys, a month value and payment key,
 * references to a TblDepositsalary and a TblEmployee, and four amounts held as doubles. The
 * constructor fills the references with newly created objects and the numbers with zero without
 * raising the change flag. After that, each setter compares old and new values first and ORs any
 * difference into m_isChanged. MarkAsDeleted also sets m_isChanged, together with m_isDeleted.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
	public class TblDepositsalarydetails
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_depositsalarydetails_pid;
        private TblDepositsalary m_depositsalary_fid;
        private TblEmployee m_employee_fid;
        private int m_monthval;
        private int m_salarypayment_fid;
        private double m_amount;
        private double m_incometax;
        private double m_surcharge;
        private double m_educess;
        

        //Constructor
        public TblDepositsalarydetails()
        {
            this.m_company_fid = 0;
            this.m_depositsalarydetails_pid = 0;
            // References start as new objects, so DepositsalaryFid and EmployeeFid are non-null on
            // a fresh instance. Constructing this class also runs the TblDepositsalary and
            // TblEmployee constructors.
            this.m_depositsalary_fid = new TblDepositsalary();
            this.m_employee_fid = new TblEmployee();
            this.m_monthval = 0;
            this.m_salarypayment_fid = 0;
            this.m_amount = 0;
            this.m_incometax = 0;
            this.m_surcharge = 0;
            this.m_educess = 0;
        }

        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set { this.m_isChanged |= this.m_company_fid != value; this.m_company_fid = value; }
        }

        
        public virtual int DepositsalarydetailsPid
        {
            get { return m_depositsalarydetails_pid; }
            set { this.m_isChanged |= this.m_depositsalarydetails_pid != value; this.m_depositsalarydetails_pid = value; }
        }

        
        public virtual TblDepositsalary DepositsalaryFid
        {
            get { return m_depositsalary_fid; }
            set { this.m_isChanged |= this.m_depositsalary_fid != value; this.m_depositsalary_fid = value; }
        }

        
        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set { this.m_isChanged |= this.m_employee_fid != value; this.m_employee_fid = value; }
        }

        
        public virtual int Monthval
        {
            get { return m_monthval; }
            // No range check is applied: the constructor's 0 and values such as 13 or -1 are all
            // stored as given.
            set { this.m_isChanged |= this.m_monthval != value; this.m_monthval = value; }
        }

        
        public virtual int SalarypaymentFid
        {
            get { return m_salarypayment_fid; }
            set { this.m_isChanged |= this.m_salarypayment_fid != value; this.m_salarypayment_fid = value; }
        }

        
        public virtual double Amount
        {
            get { return m_amount; }
            // Amounts are compared exactly as doubles. Replacing 100 with 100.0 is no change,
            // while replacing 100 with 99.999999 is.
            set { this.m_isChanged |= this.m_amount != value; this.m_amount = value; }
        }

        
        public virtual double Incometax
        {
            get { return m_incometax; }
            set { this.m_isChanged |= this.m_incometax != value; this.m_incometax = value; }
        }

        
        public virtual double Surcharge
        {
            get { return m_surcharge; }
            set { this.m_isChanged |= this.m_surcharge != value; this.m_surcharge = value; }
        }

        
        public virtual double Educess
        {
            get { return m_educess; }
            set { this.m_isChanged |= this.m_educess != value; this.m_educess = value; }
        }

        
        public virtual bool IsChanged
        {
            get { return this.m_isChanged; }
        }
        public virtual bool IsDeleted
        {
            get { return this.m_isDeleted; }
        }
        public virtual void MarkAsDeleted()
        {
            // The amounts and references stay in place, and no member clears either flag
            // afterwards.
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
    } // TblDepositsalarydetails
} // EasyPayDomain
