#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the RCRWORKFLOWSTATUSDETAILLEVELS entity in the database 
	/// </summary>
	[Serializable]
	public class TblRcrWorkflowStatusDetailLevel
	{
		#region Constructors
		/// <summary>
		/// Every integer starts at zero, and the status-detail link starts as a new blank record
		/// rather than null. The changed flag starts false.
		/// </summary>
		public TblRcrWorkflowStatusDetailLevel()
		{
			m_wfstatusdetail_level_pid = 0;
			m_wfstatusdetail_fid = new TblRcrWorkflowStatusDetail();
			m_authlevel = 0;
			m_authoriser_rights_fid = 0;
			m_company_fid = 0;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int WfStatusdetailLevelPid
		{
			get{ return m_wfstatusdetail_level_pid; }
			set
			{
				if(m_wfstatusdetail_level_pid != value)
				{
					m_isChanged = true;	
					m_wfstatusdetail_level_pid = value;
				}
			}
		}

		public virtual TblRcrWorkflowStatusDetail WfStatusdetailFid
		{
			get{ return m_wfstatusdetail_fid; }
			set
			{
				// The status-detail link compares by reference. A different instance always marks
				// the level as changed, even when it describes the same status detail.
				if(m_wfstatusdetail_fid != value)
				{
					m_isChanged = true;	
					m_wfstatusdetail_fid = value;
				}
			}
		}

		public virtual int Authlevel
		{
			get{ return m_authlevel; }
			set
			{
				// The authorisation level is a plain integer with no range check, so zero or a
				// negative value is accepted as given.
				if(m_authlevel != value)
				{
					m_isChanged = true;	
					m_authlevel = value;
				}
			}
		}

		public virtual int AuthoriserRightsFid
		{
			get{ return m_authoriser_rights_fid; }
			set
			{
				if(m_authoriser_rights_fid != value)
				{
					m_isChanged = true;	
					m_authoriser_rights_fid = value;
				}
			}
		}

		public virtual int CompanyFid
		{
			get{ return m_company_fid; }
			set
			{
				if(m_company_fid != value)
				{
					m_isChanged = true;	
					m_company_fid = value;
				}
			}
		}

		public virtual bool IsChanged
		{
			get{ return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}
		#endregion Public Properties
		#region Public Methods

		/// <summary>
		/// Call this method to mark the object as deleted
		/// </summary>
		/// <remarks>
		/// This will mark the object as deleted and will also mark the object as 
		/// being changed.
		/// </remarks>
		public virtual void MarkAsDeleted()
		{
			// NOTE:
			// If the object has been deleted, it must also be marked as being changed
			m_isDeleted = true;
			// Deleting raises both flags, so IsChanged is true after this call whatever state the
			// level was in before.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private int m_wfstatusdetail_level_pid;
		private TblRcrWorkflowStatusDetail m_wfstatusdetail_fid;
		private int m_authlevel;
		private int m_authoriser_rights_fid;
		private int m_company_fid;
		#endregion Private Data Member
	} // Class:TblRcrWorkflowStatusDetailLevel
} // Namespace:
