/*
 * Holds a string id, a name and an in-use boolean behind virtual properties; each setter raises a
 * shared changed flag only for a differing value, and MarkAsDeleted raises it together with the
 * deleted flag.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblModulemaster 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_modulemaster_pid  = string.Empty;
		private string m_modulemastername  = string.Empty;
		private bool m_modulemasterinuse  = false;
		
		public TblModulemaster() {}
		
		public virtual string ModulemasterPid
		{
			get { return m_modulemaster_pid; }
			set
			{
				m_isChanged |= (m_modulemaster_pid != value);
				m_modulemaster_pid = value;
			}
			
		}
		
		public virtual string Modulemastername
		{
			get { return m_modulemastername; }
			set
			{
				m_isChanged |= (m_modulemastername != value);
				m_modulemastername = value;
			}
			
		}
		
		public virtual bool Modulemasterinuse
		{
			get { return m_modulemasterinuse; }
			set
			{
				// Starting from false, setting true and then false again leaves IsChanged true,
				// because the |= never clears.
				m_isChanged |= (m_modulemasterinuse != value);
				m_modulemasterinuse = value;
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
