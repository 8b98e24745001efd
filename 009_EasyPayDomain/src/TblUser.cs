/*
 * Holds a user row: ids, login name and password strings, a TblUserrole reference, two nullable
 * dates and a disabled boolean. Each setter raises a shared changed flag when its value differs,
 * so IsChanged reports whether any field was edited since construction or deserialization;
 * MarkAsDeleted also raises the deleted flag.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblUser 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_user_pid  = 0;
		private int m_company_fid  = 0;
		private string m_loginusername  = string.Empty;
		private string m_loginpassword  = string.Empty;
		private int m_employee_fid  = 0;
		/// <summary>
		/// Initialised with a new TblUserrole, so UserroleFid is non-null by default.
		/// </summary>
		private TblUserrole m_userrole_fid  = new TblUserrole();
		/// <summary>
		/// Both dates start null; assigning null again leaves the flag false, while any date value
		/// raises it.
		/// </summary>
		private DateTime? m_passwordchangedate  = null;
		private bool m_isuserdisabled  = false;
		private DateTime? m_applicabledate  = null;
		
		public TblUser() {}
		
		public virtual int UserPid
		{
			get { return m_user_pid; }
			set
			{
				m_isChanged |= (m_user_pid != value);
				m_user_pid = value;
			}
			
		}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual string Loginusername
		{
			get { return m_loginusername; }
			set
			{
				m_isChanged |= (m_loginusername != value);
				m_loginusername = value;
			}
			
		}
		
		public virtual string Loginpassword
		{
			get { return m_loginpassword; }
			set
			{
				// The value is stored and compared exactly as given; this class does not transform
				// it.
				m_isChanged |= (m_loginpassword != value);
				m_loginpassword = value;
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
		
		public virtual TblUserrole UserroleFid
		{
			get { return m_userrole_fid; }
			set
			{
				m_isChanged |= (m_userrole_fid != value);
				m_userrole_fid = value;
			}
			
		}
		
		public virtual DateTime? Passwordchangedate
		{
			get { return m_passwordchangedate; }
			set
			{
				m_isChanged |= (m_passwordchangedate != value);
				m_passwordchangedate = value;
			}
			
		}
		
		public virtual bool Isuserdisabled
		{
			get { return m_isuserdisabled; }
			set
			{
				// Setting Isuserdisabled only changes the stored value; no other property here
				// reads it.
				m_isChanged |= (m_isuserdisabled != value);
				m_isuserdisabled = value;
			}
			
		}
		
		public virtual DateTime? Applicabledate
		{
			get { return m_applicabledate; }
			set
			{
				m_isChanged |= (m_applicabledate != value);
				m_applicabledate = value;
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
