/*
 * Stores a resource row: two integer ids, a code, a name and a TblResourcetypes reference, each
 * behind a virtual property that raises a shared changed flag when set to a different value.
 * IsChanged and IsDeleted only read the flags; MarkAsDeleted is the sole way to set the deleted
 * one.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblResource 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_resource_pid  = 0;
		/// <summary>
		/// Created eagerly, so each TblResource also constructs one TblResourcetypes, and
		/// ResourcetypeFid is non-null by default.
		/// </summary>
		private TblResourcetypes m_resourcetype_fid  = new TblResourcetypes();
		private string m_resourcecode  = string.Empty;
		private string m_resourcename  = string.Empty;
		
		public TblResource() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int ResourcePid
		{
			get { return m_resource_pid; }
			set
			{
				// Integers compare by value, so setting 0 on a new instance leaves the flag false.
				m_isChanged |= (m_resource_pid != value);
				m_resource_pid = value;
			}
			
		}
		
		public virtual TblResourcetypes ResourcetypeFid
		{
			get { return m_resourcetype_fid; }
			set
			{
				m_isChanged |= (m_resourcetype_fid != value);
				m_resourcetype_fid = value;
			}
			
		}
		
		public virtual string Resourcecode
		{
			get { return m_resourcecode; }
			set
			{
				m_isChanged |= (m_resourcecode != value);
				m_resourcecode = value;
			}
			
		}
		
		public virtual string Resourcename
		{
			get { return m_resourcename; }
			set
			{
				m_isChanged |= (m_resourcename != value);
				m_resourcename = value;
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
