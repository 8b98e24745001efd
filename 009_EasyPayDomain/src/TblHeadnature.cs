/*
 * Keeps three values behind virtual properties whose setters raise one shared changed flag only
 * when a value actually differs; MarkAsDeleted raises both flags, and no member ever lowers them.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblHeadnature 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_headnature_pid  = string.Empty;
		private string m_headnaturename  = string.Empty;
		private int m_sortorderno  = 0;
		
		public TblHeadnature() {}
		
		public virtual string HeadnaturePid
		{
			get { return m_headnature_pid; }
			set
			{
				// String != compares contents, so setting "A" over "A" leaves the flag false; once
				// true, |= keeps it true even if the old value comes back.
				m_isChanged |= (m_headnature_pid != value);
				m_headnature_pid = value;
			}
			
		}
		
		public virtual string Headnaturename
		{
			get { return m_headnaturename; }
			set
			{
				m_isChanged |= (m_headnaturename != value);
				m_headnaturename = value;
			}
			
		}
		
		public virtual int Sortorderno
		{
			get { return m_sortorderno; }
			set
			{
				m_isChanged |= (m_sortorderno != value);
				m_sortorderno = value;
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
