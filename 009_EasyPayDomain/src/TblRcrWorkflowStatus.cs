/*
 * Holds a workflow status with an int key and a name, scoped by company and client fields. Each
 * setter feeds a sticky changed flag, and MarkAsDeleted sets both deleted and changed.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrWorkflowStatus
	{
		#region Class Constructor

		public TblRcrWorkflowStatus()
		{
			m_wfstatus_pid = 0;
			m_wfstatusname = string.Empty;
			m_company_fid = 0;
			m_client_fid = 0;
		}

		#endregion

		#region Class Properties

		public virtual int WfStatusPid
		{
			get
			{
				return m_wfstatus_pid;
			}
			set
			{
				// On a new object, setting WfStatusPid to 0 leaves IsChanged false. Setting it to
				// 3 makes it true, and setting 0 again afterwards does not reset it.
				m_isChanged |= (m_wfstatus_pid != value);
				m_wfstatus_pid = value;
			}
		}

		public virtual string WfStatusName
		{
			get
			{
				return m_wfstatusname;
			}
			set
			{
				m_isChanged |= (m_wfstatusname != value);
				m_wfstatusname = value;
			}
		}

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int ClientFid
		{
			get
			{
				return m_client_fid;
			}
			set
			{
				m_isChanged |= (m_client_fid != value);
				m_client_fid = value;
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

		private int m_wfstatus_pid;
		private string m_wfstatusname;
		private int m_company_fid;
		private int m_client_fid;

		#endregion
	}
}
