/*
 * A two-field lookup entity, an integer key and a name, using the same dirty-flag setters and
 * delete marker as its sibling entities.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrMasterSpecialisation
	{
		/// <summary>
		/// Starts false because the constructor never touches it.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_master_specialisation_pid;
		private String m_master_splname;

		public TblRcrMasterSpecialisation()
		{
			m_master_specialisation_pid = 0;
			m_master_splname = String.Empty;
		}


		public virtual int MasterSpecialisationPid
		{
			set
			{
				m_isChanged |= (m_master_specialisation_pid != value);
				m_master_specialisation_pid = value;
			}
			get
			{
				return m_master_specialisation_pid;
			}
		}
		public virtual String MasterSplName
		{
			set
			{
				// Setting the name to the string it already holds leaves IsChanged false; any
				// different text, null included, sets it.
				m_isChanged |= (m_master_splname != value);
				m_master_splname = value;
			}
			get
			{
				return m_master_splname;
			}
		}


		public virtual bool IsChanged
		{
			get
			{
				return m_isChanged;
			}
		}
		public virtual bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
		}

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
