/*
 * Keeps a slab row's company id, own id, code and name behind virtual properties whose setters
 * raise a shared changed flag only for differing values; MarkAsDeleted raises that flag together
 * with the deleted flag, and no member lowers either.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblSlab 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_slab_pid  = 0;
		private string m_slabcode  = string.Empty;
		private string m_slabname  = string.Empty;
		
		public TblSlab() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int SlabPid
		{
			get { return m_slab_pid; }
			set
			{
				m_isChanged |= (m_slab_pid != value);
				m_slab_pid = value;
			}
			
		}
		
		public virtual string Slabcode
		{
			get { return m_slabcode; }
			set
			{
				m_isChanged |= (m_slabcode != value);
				m_slabcode = value;
			}
			
		}
		
		public virtual string Slabname
		{
			get { return m_slabname; }
			set
			{
				m_isChanged |= (m_slabname != value);
				m_slabname = value;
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
			// Both flags are set, so IsChanged is true after deletion even when no property was
			// ever assigned.
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
