/*
 * Stores one workflow-status-detail row: its key, references to a TblRcrWorkflowStatus object and
 * a TblRcrMasterWorkFlowStatus object, and a user-facing status code and name. It also holds
 * integer keys for handler rights, auth levels and company. Every setter ORs an old-versus-new
 * inequality into m_isChanged. MarkAsDeleted sets the deletion flag and the change flag, and two
 * read-only properties expose them to whatever saves the object.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblRcrWorkflowStatusDetail object.
	/// </summary>
	[Serializable()]
	public class TblRcrWorkflowStatusDetail 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_wfstatusdetail_pid;
    	private TblRcrWorkflowStatus m_wfstatus_fid;
    	private TblRcrMasterWorkFlowStatus m_mwfstatus_fid;
    	private string m_userstatuscode;
    	private string m_userstatusname;
    	/// <summary>
    	/// Unlike the two status fields, handler rights is held as an int key rather than an
    	/// object, so it is compared by value and starts at 0.
    	/// </summary>
    	private int m_handler_rights_fid;
    	private int m_authlevels;
    	private int m_company_fid;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblRcrWorkflowStatusDetail" /> class.
        /// </summary>
		public TblRcrWorkflowStatusDetail()
		{
		    m_wfstatusdetail_pid = 0;
    		// Both related status objects are created eagerly, so WfstatusFid and MwfstatusFid
    		// return non-null objects unless a caller assigns null.
    		m_wfstatus_fid = new TblRcrWorkflowStatus();
    		m_mwfstatus_fid = new TblRcrMasterWorkFlowStatus();
    		m_userstatuscode = String.Empty;
    		m_userstatusname = String.Empty;
    		m_handler_rights_fid = 0;
    		m_authlevels = 0;
    		m_company_fid = 0;
		}

        #endregion


		#region Public Properties

   		public virtual int WfStatusdetailPid 
		{
			get { return m_wfstatusdetail_pid; }
		    set
		    {
		        m_isChanged |= (m_wfstatusdetail_pid != value);
		        m_wfstatusdetail_pid = value;
		    }
		}

   		public virtual TblRcrWorkflowStatus WfstatusFid 
		{
			get { return m_wfstatus_fid; }
		    set
		    {
		        m_isChanged |= (m_wfstatus_fid != value);
		        m_wfstatus_fid = value;
		    }
		}

   		public virtual TblRcrMasterWorkFlowStatus MwfstatusFid 
		{
			get { return m_mwfstatus_fid; }
		    set
		    {
		        // Replacing the master status with a new object whose data matches the old one
		        // still sets the flag. This is because != on these class types compares references
		        // unless the type overloads the operator.
		        m_isChanged |= (m_mwfstatus_fid != value);
		        m_mwfstatus_fid = value;
		    }
		}

   		public virtual string Userstatuscode 
		{
			get { return m_userstatuscode; }
		    set
		    {
		        m_isChanged |= (m_userstatuscode != value);
		        m_userstatuscode = value;
		    }
		}

   		public virtual string Userstatusname 
		{
			get { return m_userstatusname; }
		    set
		    {
		        m_isChanged |= (m_userstatusname != value);
		        m_userstatusname = value;
		    }
		}

   		public virtual int HandlerRightsFid 
		{
			get { return m_handler_rights_fid; }
		    set
		    {
		        m_isChanged |= (m_handler_rights_fid != value);
		        m_handler_rights_fid = value;
		    }
		}

   		public virtual int Authlevels 
		{
			get { return m_authlevels; }
		    set
		    {
		        // Any int is accepted. Here, the constructor default of 0 cannot be told apart
		        // from an explicitly assigned 0.
		        m_isChanged |= (m_authlevels != value);
		        m_authlevels = value;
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

		#endregion
    }
}
