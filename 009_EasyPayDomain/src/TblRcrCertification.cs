/*
 * Holds a certification name for a company under an integer key. Setters raise a sticky change
 * flag only when the value differs, and MarkAsDeleted sets both the delete and change flags. The
 * constructor sets the fields directly, so a new instance starts unchanged.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrCertification
	{
		public TblRcrCertification()
		{
			this.m_certification_pid = 0;
			this.m_certificationname = string.Empty;
			this.m_company_fid = 0;
		}

		public virtual int CertificationPid
		{
			get { return this.m_certification_pid; }
			set
			{
				this.m_isChanged |= (this.m_certification_pid != value); 
				this.m_certification_pid = value;
			}
		}

		public virtual string Certificationname
		{
			get { return this.m_certificationname; }
			set
			{
				this.m_isChanged |= (this.m_certificationname != value); 
				this.m_certificationname = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				// Assigning 0 to a new instance leaves IsChanged false, because 0 is already
				// stored.
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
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
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_certification_pid;
		private string m_certificationname;
		private int m_company_fid;
	}
}
