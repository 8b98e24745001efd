/*
 * Holds a reimbursement-year definition for a company and a salary head: a name, start and end
 * years, and a start and end month. Each month is stored twice, as text and as an int value. As in
 * the other records, setters mark the object dirty only when the new value differs, and
 * MarkAsDeleted flags both deletion and change. Nothing clears the flags.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblReimbursementyear object.
	/// </summary>
	[Serializable()]
	public class TblReimbursementyear 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_company_fid;
    	private int m_reimbursementyear_pid;
    	private int m_salaryhead_fid;
    	private string m_reimbursementyearname;
    	/// <summary>
    	/// The text month and its matching int field are independent: setting
    	/// Reimbursementyearstartmonth leaves Reimbursementyearstartmonthval untouched, so a caller
    	/// must update both or they drift apart. The same holds for the end month pair.
    	/// </summary>
    	private string m_reimbursementyearstartmonth;
    	/// <summary>
    	/// Nothing here compares start with end, so ordering the start and end years and months is
    	/// a rule the caller has to keep.
    	/// </summary>
    	private int m_reimbursementstartyear;
    	private int m_reimbursementyearstartmonthval;
    	private string m_reimbursementyearendmonth;
    	private int m_reimbursementendyear;
    	private int m_reimbursementyearendmonthval;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblReimbursementyear" /> class.
        /// </summary>
		public TblReimbursementyear()
		{
		    // Fields are set directly here. Setting them through the properties instead would mark
		    // a new object changed, because for a string field the prior null differs from
		    // String.Empty.
		    m_company_fid = 0;
    		m_reimbursementyear_pid = 0;
    		m_salaryhead_fid = 0;
    		m_reimbursementyearname = String.Empty;
    		m_reimbursementyearstartmonth = String.Empty;
    		m_reimbursementstartyear = 0;
    		m_reimbursementyearstartmonthval = 0;
    		m_reimbursementyearendmonth = String.Empty;
    		m_reimbursementendyear = 0;
    		m_reimbursementyearendmonthval = 0;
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

   		public virtual int ReimbursementyearPid 
		{
			get { return m_reimbursementyear_pid; }
		    set
		    {
		        m_isChanged |= (m_reimbursementyear_pid != value);
		        m_reimbursementyear_pid = value;
		    }
		}

   		public virtual int SalaryheadFid 
		{
			get { return m_salaryhead_fid; }
		    set
		    {
		        m_isChanged |= (m_salaryhead_fid != value);
		        m_salaryhead_fid = value;
		    }
		}

   		public virtual string Reimbursementyearname 
		{
			get { return m_reimbursementyearname; }
		    set
		    {
		        m_isChanged |= (m_reimbursementyearname != value);
		        m_reimbursementyearname = value;
		    }
		}

   		public virtual string Reimbursementyearstartmonth 
		{
			get { return m_reimbursementyearstartmonth; }
		    set
		    {
		        // Comparison is by string content and is case-sensitive, so changing "april" to
		        // "April" counts as a change.
		        m_isChanged |= (m_reimbursementyearstartmonth != value);
		        m_reimbursementyearstartmonth = value;
		    }
		}

   		public virtual int Reimbursementstartyear 
		{
			get { return m_reimbursementstartyear; }
		    set
		    {
		        m_isChanged |= (m_reimbursementstartyear != value);
		        m_reimbursementstartyear = value;
		    }
		}

   		public virtual int Reimbursementyearstartmonthval 
		{
			get { return m_reimbursementyearstartmonthval; }
		    set
		    {
		        m_isChanged |= (m_reimbursementyearstartmonthval != value);
		        m_reimbursementyearstartmonthval = value;
		    }
		}

   		public virtual string Reimbursementyearendmonth 
		{
			get { return m_reimbursementyearendmonth; }
		    set
		    {
		        m_isChanged |= (m_reimbursementyearendmonth != value);
		        m_reimbursementyearendmonth = value;
		    }
		}

   		public virtual int Reimbursementendyear 
		{
			get { return m_reimbursementendyear; }
		    set
		    {
		        m_isChanged |= (m_reimbursementendyear != value);
		        m_reimbursementendyear = value;
		    }
		}

   		public virtual int Reimbursementyearendmonthval 
		{
			get { return m_reimbursementyearendmonthval; }
		    set
		    {
		        m_isChanged |= (m_reimbursementyearendmonthval != value);
		        m_reimbursementyearendmonthval = value;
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
