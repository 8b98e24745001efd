using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblUserrole object for NHibernate mapped table 'tbluserrole'.
	/// </summary>
	[Serializable]
	public class TblUserrole 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblUserrole</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the UserrolePid property.
		/// PK : Identity column
		/// </summary>
		/// <value>
		/// The value for the UserrolePid property.
		/// </value>
		private int m_userrole_pid;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// FK : Ref to Pid column in the Tblcompany Table,length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the Userrolename property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_userrolename;

		/// <summary>
		/// The value for the Userrolecode property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_userrolecode;

		/// <summary>
		/// The value for the Issystemdefined property.
		/// </summary>
		private bool m_issystemdefined;

		/// <summary>
		/// The value for the Deactivationdate property.
		/// </summary>
		private System.Nullable<DateTime> m_deactivationdate;

		/// <summary>
		/// The value for the Comments property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 100
		/// </remarks>
		private string m_comments;

		/// <summary>
		/// The value for the ModulemasterFid property.
		/// </summary>
		private string m_modulemaster_fid;

		/// <summary>
		/// The value for the Isdeactivated property.
		/// </summary>
		private bool m_isdeactivated;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblUserrole.
		/// </summary>

		public TblUserrole()
		{
			// Fields are set directly, so IsChanged starts false. Deactivationdate starts null,
			// while ModulemasterFid, a string, starts empty.
			m_userrole_pid = 0;
			m_company_fid = 0;
			m_userrolename = string.Empty;
			m_userrolecode = string.Empty;
			m_issystemdefined = false;
			m_deactivationdate = null;
			m_comments = string.Empty;
			m_modulemaster_fid = string.Empty;
			m_isdeactivated = false;
		}

		#endregion

		#region Public Properties
        public virtual int UserrolePid
		{
            get { return m_userrole_pid; }
            set
			{
                m_isChanged |= (m_userrole_pid != value);
                m_userrole_pid = value;
			}
		}
		
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // Changes are sticky. Reverting a value does not clear IsChanged.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual string Userrolename
		{
            get { return m_userrolename; }
            set
			{
                m_isChanged |= (m_userrolename != value);
                m_userrolename = value;
			}
		}
		
        public virtual string Userrolecode
		{
            get { return m_userrolecode; }
            set
			{
                m_isChanged |= (m_userrolecode != value);
                m_userrolecode = value;
			}
		}
		
        public virtual bool Issystemdefined
		{
            get { return m_issystemdefined; }
            set
			{
                m_isChanged |= (m_issystemdefined != value);
                m_issystemdefined = value;
			}
		}
		
        public virtual System.Nullable<DateTime> Deactivationdate
		{
            get { return m_deactivationdate; }
            set
			{
                // Assigning null when the date is already null is not a change. Any move between
                // null and a date is a change.
                m_isChanged |= (m_deactivationdate != value);
                m_deactivationdate = value;
			}
		}
		
        public virtual string Comments
		{
            get { return m_comments; }
            set
			{
                m_isChanged |= (m_comments != value);
                m_comments = value;
			}
		}
		
        public virtual string ModulemasterFid
		{
            get { return m_modulemaster_fid; }
            set
			{
                // ModulemasterFid is a string, so equal text does not count as a change. null and
                // the empty string are different values.
                m_isChanged |= (m_modulemaster_fid != value);
                m_modulemaster_fid = value;
			}
		}
		
        public virtual bool Isdeactivated
		{
            get { return m_isdeactivated; }
            set
			{
                // Isdeactivated and Deactivationdate are set independently. Nothing here keeps
                // them consistent with each other.
                m_isChanged |= (m_isdeactivated != value);
                m_isdeactivated = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Once set, this flag stays true for the life of the object.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblUserrole</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblUserrole</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// IsDeleted cannot be undone through this class. IsChanged is raised alongside it.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
