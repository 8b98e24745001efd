using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblRcrRequirementGroup object for NHibernate mapped table 'rcr_requirement_group'.
	/// </summary>
	[Serializable]
	public class TblRcrRequirementGroup 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblRcrRequirementGroup</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the RequirementgroupPid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		/// <value>
		/// The value for the RequirementgroupPid property.
		/// </value>
		private int m_requirementgroup_pid;

		/// <summary>
		/// The value for the Requirementgroupcode property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_requirementgroupcode;

		/// <summary>
		/// The value for the Requirementgroupname property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_requirementgroupname;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the ClientFid property.
		/// </summary>
		private int m_client_fid;

		/// <summary>
		/// The value for the Requirementgrouptype property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_requirementgrouptype;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblRcrRequirementGroup.
		/// </summary>

		public TblRcrRequirementGroup()
		{
			// Direct field assignment keeps IsChanged false. Ids start at zero and the strings
			// start empty.
			m_requirementgroup_pid = 0;
			m_requirementgroupcode = string.Empty;
			m_requirementgroupname = string.Empty;
			m_company_fid = 0;
			m_client_fid = 0;
			m_requirementgrouptype = string.Empty;
		}

		#endregion

		#region Public Properties
        public virtual int RequirementgroupPid
		{
            get { return m_requirementgroup_pid; }
            set
			{
                // |= only sets the flag. Restoring the previous pid leaves IsChanged true.
                m_isChanged |= (m_requirementgroup_pid != value);
                m_requirementgroup_pid = value;
			}
		}
		
        public virtual string Requirementgroupcode
		{
            get { return m_requirementgroupcode; }
            set
			{
                // Strings compare by content. null and the empty string count as different values.
                m_isChanged |= (m_requirementgroupcode != value);
                m_requirementgroupcode = value;
			}
		}
		
        public virtual string Requirementgroupname
		{
            get { return m_requirementgroupname; }
            set
			{
                m_isChanged |= (m_requirementgroupname != value);
                m_requirementgroupname = value;
			}
		}
		
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int ClientFid
		{
            get { return m_client_fid; }
            set
			{
                // ClientFid and CompanyFid are plain ints. Nothing here checks either one against
                // another record.
                m_isChanged |= (m_client_fid != value);
                m_client_fid = value;
			}
		}
		
        public virtual string Requirementgrouptype
		{
            get { return m_requirementgrouptype; }
            set
			{
                m_isChanged |= (m_requirementgrouptype != value);
                m_requirementgrouptype = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Once true, this flag stays true. No member shown resets it.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblRcrRequirementGroup</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblRcrRequirementGroup</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deletion is only flagged here, together with IsChanged.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
