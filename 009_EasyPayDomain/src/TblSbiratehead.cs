/*
 * Holds a TblSbiratehead record made of a text key and a name. Each setter sets the sticky
 * m_isChanged flag only when the value actually differs, and MarkAsDeleted flags deletion and
 * change together.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblSbiratehead object.
	/// </summary>
	[Serializable()]
	public class TblSbiratehead 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	/// <summary>
    	/// The key is a string, not an int. It starts as String.Empty and is compared by content,
    	/// so assigning null over that default counts as a change.
    	/// </summary>
    	private string m_sbiratehead_pid;
    	private string m_sbirateheadname;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblSbiratehead" /> class.
        /// </summary>
		public TblSbiratehead()
		{
		    m_sbiratehead_pid = String.Empty;
    		m_sbirateheadname = String.Empty;
		}

        #endregion


		#region Public Properties

   		public virtual string SbirateheadPid 
		{
			get { return m_sbiratehead_pid; }
		    set
		    {
		        m_isChanged |= (m_sbiratehead_pid != value);
		        m_sbiratehead_pid = value;
		    }
		}

   		public virtual string Sbirateheadname 
		{
			get { return m_sbirateheadname; }
		    set
		    {
		        m_isChanged |= (m_sbirateheadname != value);
		        m_sbirateheadname = value;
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
