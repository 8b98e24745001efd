/*
 * Holds one master workflow status with a string key, a name, a type and a compulsory switch, and
 * no company reference. Setters OR any real change into a sticky changed flag, and MarkAsDeleted
 * sets both deleted and changed.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrMasterWorkFlowStatus
	{
		#region Class Constructor

		public TblRcrMasterWorkFlowStatus()
		{
			m_mwfstatus_pid = string.Empty;
			m_statusname = string.Empty;
			m_statustype = string.Empty;
			m_statuscompulsory = false;
		}

		#endregion

		#region Class Properties

		public virtual string MwfstatusPid
		{
			get
			{
				return m_mwfstatus_pid;
			}
			set
			{
				m_isChanged |= (m_mwfstatus_pid != value);
				m_mwfstatus_pid = value;
			}
		}

		public virtual string Statusname
		{
			get
			{
				return m_statusname;
			}
			set
			{
				m_isChanged |= (m_statusname != value);
				m_statusname = value;
			}
		}

		public virtual string Statustype
		{
			get
			{
				return m_statustype;
			}
			set
			{
				m_isChanged |= (m_statustype != value);
				m_statustype = value;
			}
		}

		public virtual bool Statuscompulsory
		{
			get
			{
				return m_statuscompulsory;
			}
			set
			{
				// Setting Statuscompulsory to false on a new object leaves IsChanged false,
				// because false is already the constructor's value. Setting it to true flips the
				// flag, and the flag stays flipped even if false is assigned again.
				m_isChanged |= (m_statuscompulsory != value);
				m_statuscompulsory = value;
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

		#endregion

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private string m_mwfstatus_pid;
		private string m_statusname;
		private string m_statustype;
		private bool m_statuscompulsory;

		#endregion
	}
}
