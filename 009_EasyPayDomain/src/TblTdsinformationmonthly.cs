/*
 * Holds one monthly information entry: integer keys, references to a TblTdsyear, a
 * TblTanregistration and a TblEmployee, and three strings for an information type, a month part
 * number and the value itself. As in the other entity classes, setters compare before assigning
 * and OR any difference into m_isChanged. MarkAsDeleted raises both flags.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
	public class TblTdsinformationmonthly
    {
		private bool m_isChanged;
        private bool m_isDeleted;
		private int m_company_fid;
		private int m_tdsinformationmonthly_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private TblEmployee m_employee_fid;
		private string m_monthlyinformationtype;
		private string m_monthvalpartno;
		/// <summary>
		/// The value is kept as a string, so numeric content is compared as text: replacing "1000"
		/// with "1000.0" counts as a change.
		/// </summary>
		private string m_monthlyvalue;
		
        
        

        //Constructor
        public TblTdsinformationmonthly() 
        {
			this.m_company_fid = 0;
			this.m_tdsinformationmonthly_pid = 0;
			this.m_tdsyear_fid = new TblTdsyear();
			this.m_tanregistration_fid = new TblTanregistration();
			this.m_employee_fid = new TblEmployee();
			this.m_monthlyinformationtype = (string.Empty);
			// String fields start empty and reference fields start as new objects, while both
			// flags stay false, so a new entry is neither changed nor deleted.
			this.m_monthvalpartno = (string.Empty);
			this.m_monthlyvalue = (string.Empty);
		}
		
        public virtual int CompanyFid
        {
			get { return m_company_fid; }
			set { this.m_isChanged |= this.m_company_fid != value; this.m_company_fid = value; }
        }

        
        public virtual int TdsinformationmonthlyPid
        {
			get { return m_tdsinformationmonthly_pid; }
			set { this.m_isChanged |= this.m_tdsinformationmonthly_pid != value; this.m_tdsinformationmonthly_pid = value; }
        }

        
        public virtual TblTdsyear TdsyearFid
        {
			get { return m_tdsyear_fid; }
			set { this.m_isChanged |= this.m_tdsyear_fid != value; this.m_tdsyear_fid = value; }
        }

        
        public virtual TblTanregistration TanregistrationFid
        {
			get { return m_tanregistration_fid; }
			set { this.m_isChanged |= this.m_tanregistration_fid != value; this.m_tanregistration_fid = value; }
        }

        
        public virtual TblEmployee EmployeeFid
        {
			get { return m_employee_fid; }
			set { this.m_isChanged |= this.m_employee_fid != value; this.m_employee_fid = value; }
        }

        
        public virtual string MonthlyInformationType
        {
			get { return m_monthlyinformationtype; }
			set { this.m_isChanged |= this.m_monthlyinformationtype != value; this.m_monthlyinformationtype = value; }
        }

        
        public virtual string Monthvalpartno
        {
			get { return m_monthvalpartno; }
			// Stored as text with no parsing or range check, so "3" and "03" are distinct values.
			set { this.m_isChanged |= this.m_monthvalpartno != value; this.m_monthvalpartno = value; }
        }

        
        public virtual string MonthlyValue
        {
			get { return m_monthlyvalue; }
			set { this.m_isChanged |= this.m_monthlyvalue != value; this.m_monthlyvalue = value; }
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
			// Only this method writes m_isDeleted. It also sets m_isChanged, so callers checking
			// only IsChanged still pick up the deletion.
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}			
    } // TblTdsinformationmonthly
} // EasyPayDomain
