#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the RCRRESPONSIBILITIESGROUP entity in the database 
	/// </summary>
	[Serializable]
	public class TblRcrResponsibilitiesGroup
	{
		#region Constructors
		/// <summary>
		/// The group starts with an empty name and zero for every identifier, and the changed flag
		/// stays false until a setter assigns a different value.
		/// </summary>
		public TblRcrResponsibilitiesGroup()
		{
			m_responsibilitiesgroup_pid = 0;
			m_groupname = string.Empty;
			m_company_fid = 0;
			m_client_fid = 0;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int ResponsibilitiesGroupPid
		{
			get{ return m_responsibilitiesgroup_pid; }
			set
			{
				if(m_responsibilitiesgroup_pid != value)
				{
					m_isChanged = true;	
					m_responsibilitiesgroup_pid = value;
				}
			}
		}

		public virtual string Groupname
		{
			get{ return m_groupname; }
			set
			{
				// The name compares by string value. Assigning null where the field holds the
				// empty default counts as a change.
				if(m_groupname != value)
				{
					m_isChanged = true;	
					m_groupname = value;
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

		public virtual int ClientFid
		{
			get{ return m_client_fid; }
			set
			{
				// The client identifier is a plain integer, and its default of zero is accepted
				// like any other value. No check ties it to the company identifier.
				if(m_client_fid != value)
				{
					m_isChanged = true;	
					m_client_fid = value;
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
			// Deleting sets both flags together, so a deleted group always reports as changed.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private int m_responsibilitiesgroup_pid;
		private string m_groupname;
		private int m_company_fid;
		private int m_client_fid;
		#endregion Private Data Member
	} // Class:TblRcrResponsibilitiesGroup
} // Namespace:
