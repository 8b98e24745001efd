/*
 * Stores a transfer/promotion type for a company: a key, a name, an entity-definition key and an
 * active flag. Each setter sets m_isChanged only when the value differs, and MarkAsDeleted sets
 * both m_isDeleted and m_isChanged. Nothing in the class resets either flag.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblTransferpromotiontype object.
	/// </summary>
	[Serializable()]
	public class TblTransferpromotiontype 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_company_fid;
    	private int m_transferpromotiontype_pid;
    	private string m_transferpromotiontypename;
    	/// <summary>
    	/// Kept as an int key rather than an object, so it compares by value and defaults to 0.
    	/// </summary>
    	private int m_entitydefinition_fid;
    	/// <summary>
    	/// Defaults to false, so a newly built type is inactive until a caller sets the flag, and
    	/// setting false on a fresh object is not a change.
    	/// </summary>
    	private bool m_transferpromotiontypeactive;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblTransferpromotiontype" /> class.
        /// </summary>
		public TblTransferpromotiontype()
		{
		    m_company_fid = 0;
    		m_transferpromotiontype_pid = 0;
    		m_transferpromotiontypename = String.Empty;
    		m_entitydefinition_fid = 0;
    		m_transferpromotiontypeactive = false;
		}

        #endregion


		#region Public Properties

   		public virtual int CompanyFid 
		{
			get { return m_company_fid; }
		    set
		    {
		        m_isChanged |= (m_company_fid != value);
		        m_company_fid = value;
		    }
		}

   		public virtual int TransferpromotiontypePid 
		{
			get { return m_transferpromotiontype_pid; }
		    set
		    {
		        m_isChanged |= (m_transferpromotiontype_pid != value);
		        m_transferpromotiontype_pid = value;
		    }
		}

   		public virtual string Transferpromotiontypename 
		{
			get { return m_transferpromotiontypename; }
		    set
		    {
		        // The field starts as String.Empty rather than null, so assigning "" is no change
		        // while assigning null is one.
		        m_isChanged |= (m_transferpromotiontypename != value);
		        m_transferpromotiontypename = value;
		    }
		}

   		public virtual int EntitydefinitionFid 
		{
			get { return m_entitydefinition_fid; }
		    set
		    {
		        m_isChanged |= (m_entitydefinition_fid != value);
		        m_entitydefinition_fid = value;
		    }
		}

   		public virtual bool Transferpromotiontypeactive 
		{
			get { return m_transferpromotiontypeactive; }
		    set
		    {
		        m_isChanged |= (m_transferpromotiontypeactive != value);
		        m_transferpromotiontypeactive = value;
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
	    
	    /// <summary>
	    /// Marking deletion leaves the data fields untouched, so the key and name stay readable
	    /// afterwards.
	    /// </summary>
	    public virtual void MarkAsDeleted()
	    {
	        m_isDeleted = true;
	        m_isChanged = true;
	    }

		#endregion
    }
}
