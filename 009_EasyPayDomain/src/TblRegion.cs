/*
 * Holds a region code and name for a company under an integer key. Setters raise a sticky change
 * flag only when the new value differs, and MarkAsDeleted sets both the delete and change flags.
 * The constructor writes the fields directly, so new instances start unchanged.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRegion
	{
		public TblRegion()
		{
			this.m_company_fid = 0;
			this.m_region_pid = 0;
			this.m_regioncode = string.Empty;
			this.m_regionname = string.Empty;
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
		}

		public virtual int RegionPid
		{
			get { return this.m_region_pid; }
			set
			{
				this.m_isChanged |= (this.m_region_pid != value); 
				this.m_region_pid = value;
			}
		}

		public virtual string Regioncode
		{
			get { return this.m_regioncode; }
			set
			{
				// There is no uniqueness or format check on the code; any string, including null,
				// is stored.
				this.m_isChanged |= (this.m_regioncode != value); 
				this.m_regioncode = value;
			}
		}

		public virtual string Regionname
		{
			get { return this.m_regionname; }
			set
			{
				this.m_isChanged |= (this.m_regionname != value); 
				this.m_regionname = value;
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
		private int m_company_fid;
		private int m_region_pid;
		private string m_regioncode;
		private string m_regionname;
	}
}
