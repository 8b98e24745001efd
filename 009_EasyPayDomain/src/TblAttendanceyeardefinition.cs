/*
 * Holds one attendance-year definition record as plain fields with change tracking. Every property
 * setter compares the incoming value with the stored one and ORs the result into a shared dirty
 * flag. MarkAsDeleted sets both the deleted flag and the dirty flag. Callers read IsChanged and
 * IsDeleted to decide what to persist, and no member clears either flag, so once set they stay set
 * for the object's lifetime.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblAttendanceyeardefinition object.
	/// </summary>
	[Serializable()]
	public class TblAttendanceyeardefinition 
	{
	
		
		#region Private Fields
		
		/// <summary>
		/// Defaults to false. The constructor assigns the data fields directly rather than through
		/// the setters, so a freshly built object reports no change.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_company_fid;
    	private int m_attendanceyeardefinition_pid;
    	private string m_attendanceyeardefinitionname;
    	/// <summary>
    	/// Both month fields accept any int, since nothing here checks a month range, and 0 remains
    	/// until a setter runs.
    	/// </summary>
    	private int m_attendanceyeardefinitionstartmonth;
    	private int m_attendanceyeardefinitionendmonthspan;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblAttendanceyeardefinition" /> class.
        /// </summary>
		public TblAttendanceyeardefinition()
		{
		    m_company_fid = 0;
    		m_attendanceyeardefinition_pid = 0;
    		m_attendanceyeardefinitionname = String.Empty;
    		m_attendanceyeardefinitionstartmonth = 0;
    		m_attendanceyeardefinitionendmonthspan = 0;
		}

        #endregion


		#region Public Properties

   		public virtual int CompanyFid 
		{
			get { return m_company_fid; }
		    set
		    {
		        // The compound OR keeps the flag sticky: assigning 5 over 5 leaves it as it was,
		        // assigning 6 over 5 sets it true, and a later assignment back to 5 does not reset
		        // it.
		        m_isChanged |= (m_company_fid != value);
		        m_company_fid = value;
		    }
		}

   		public virtual int AttendanceyeardefinitionPid 
		{
			get { return m_attendanceyeardefinition_pid; }
		    set
		    {
		        m_isChanged |= (m_attendanceyeardefinition_pid != value);
		        m_attendanceyeardefinition_pid = value;
		    }
		}

   		public virtual string Attendanceyeardefinitionname 
		{
			get { return m_attendanceyeardefinitionname; }
		    set
		    {
		        m_isChanged |= (m_attendanceyeardefinitionname != value);
		        m_attendanceyeardefinitionname = value;
		    }
		}

   		public virtual int Attendanceyeardefinitionstartmonth 
		{
			get { return m_attendanceyeardefinitionstartmonth; }
		    set
		    {
		        m_isChanged |= (m_attendanceyeardefinitionstartmonth != value);
		        m_attendanceyeardefinitionstartmonth = value;
		    }
		}

   		public virtual int Attendanceyeardefinitionendmonthspan 
		{
			get { return m_attendanceyeardefinitionendmonthspan; }
		    set
		    {
		        m_isChanged |= (m_attendanceyeardefinitionendmonthspan != value);
		        m_attendanceyeardefinitionendmonthspan = value;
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
