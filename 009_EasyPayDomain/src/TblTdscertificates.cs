/*
 * Holds one certificate record: integer keys, references to a TblTdsyear, a TblTanregistration and
 * a TblEmployee, and three strings for the certificate number with its prefix and suffix. Setters
 * compare before assigning and OR any difference into m_isChanged. MarkAsDeleted raises both
 * m_isChanged and m_isDeleted, and nothing clears them.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
	public class TblTdscertificates
    {
		private bool m_isChanged;
        private bool m_isDeleted;
		private int m_company_fid;
		private int m_tdscertificate_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private TblEmployee m_employee_fid;
		private string m_tdscertificateno;
		private string m_tdscertificatenoprefix;
		private string m_tdscertificatenopsuffix;
		

        //Constructor
        public TblTdscertificates() 
        {
			this.m_company_fid = 0;
			this.m_tdscertificate_pid = 0;
			// Each reference starts as a newly constructed object, so the three reference
			// properties stay non-null until a caller assigns null. Building one certificate
			// therefore also builds three related objects.
			this.m_tdsyear_fid = new TblTdsyear();
			this.m_tanregistration_fid = new TblTanregistration();
			this.m_employee_fid = new TblEmployee();
			// Number, prefix and suffix are separate strings that start empty. Nothing here
			// concatenates them or checks their format.
			this.m_tdscertificateno = (string.Empty);
			this.m_tdscertificatenoprefix = (string.Empty);
			this.m_tdscertificatenopsuffix = (string.Empty);
		}

        public virtual int CompanyFid
        {
			get { return m_company_fid; }
			set { this.m_isChanged |= this.m_company_fid != value; this.m_company_fid = value; }
        }

        
        public virtual int TdscertificatePid
        {
			get { return m_tdscertificate_pid; }
			set { this.m_isChanged |= this.m_tdscertificate_pid != value; this.m_tdscertificate_pid = value; }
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

        
        public virtual string Tdscertificateno
        {
			get { return m_tdscertificateno; }
			// String comparison is case-sensitive, so changing "ab12" to "AB12" raises the change
			// flag.
			set { this.m_isChanged |= this.m_tdscertificateno != value; this.m_tdscertificateno = value; }
        }

        
        public virtual string Tdscertificatenoprefix
        {
			get { return m_tdscertificatenoprefix; }
			set { this.m_isChanged |= this.m_tdscertificatenoprefix != value; this.m_tdscertificatenoprefix = value; }
        }

        
        public virtual string Tdscertificatenopsuffix
        {
			get { return m_tdscertificatenopsuffix; }
			set { this.m_isChanged |= this.m_tdscertificatenopsuffix != value; this.m_tdscertificatenopsuffix = value; }
        }
        

        
        /// <summary>
        /// Stays true once raised. Setting a property back to its earlier value does not return it
        /// to false.
        /// </summary>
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
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}			
    } // TblTdscertificates
} // EasyPayDomain
