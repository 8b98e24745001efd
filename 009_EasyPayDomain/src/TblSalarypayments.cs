/*
 * Describes one salary-payment type for a company: a key, a code, a name and six independent
 * boolean options. Setters compare each new value with the current one and set the shared
 * m_isChanged flag only on a difference. That flag, like m_isDeleted set by MarkAsDeleted, is
 * never cleared here; both are read through IsChanged and IsDeleted.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblSalarypayments object.
	/// </summary>
	[Serializable()]
	public class TblSalarypayments 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_company_fid;
    	private int m_salarypayment_pid;
    	private string m_salarypaymentcode;
    	private string m_salarypaymentname;
    	/// <summary>
    	/// The six flags are stored separately and no code here relates them. Any combination is
    	/// accepted, including all false (the default) or several true at once.
    	/// </summary>
    	private bool m_monthlysalary;
    	private bool m_oppayment;
    	private bool m_spayment;
    	private bool m_arrearspayment;
    	private bool m_eraapplicable;
    	private bool m_isfnf;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblSalarypayments" /> class.
        /// </summary>
		public TblSalarypayments()
		{
		    m_company_fid = 0;
    		m_salarypayment_pid = 0;
    		m_salarypaymentcode = String.Empty;
    		m_salarypaymentname = String.Empty;
    		m_monthlysalary = false;
    		m_oppayment = false;
    		m_spayment = false;
    		m_arrearspayment = false;
    		m_eraapplicable = false;
    		m_isfnf = false;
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

   		public virtual int SalarypaymentPid 
		{
			get { return m_salarypayment_pid; }
		    set
		    {
		        m_isChanged |= (m_salarypayment_pid != value);
		        m_salarypayment_pid = value;
		    }
		}

   		public virtual string Salarypaymentcode 
		{
			get { return m_salarypaymentcode; }
		    set
		    {
		        // Equal text is not a change. However, null and String.Empty differ under string
		        // !=, so clearing the code with null marks the object changed.
		        m_isChanged |= (m_salarypaymentcode != value);
		        m_salarypaymentcode = value;
		    }
		}

   		public virtual string Salarypaymentname 
		{
			get { return m_salarypaymentname; }
		    set
		    {
		        m_isChanged |= (m_salarypaymentname != value);
		        m_salarypaymentname = value;
		    }
		}

   		public virtual bool MonthlySalary 
		{
			get { return m_monthlysalary; }
		    set
		    {
		        // Toggling a flag and toggling it back leaves IsChanged true: false to true sets
		        // it, and the return to false cannot clear it.
		        m_isChanged |= (m_monthlysalary != value);
		        m_monthlysalary = value;
		    }
		}

   		public virtual bool OpPayment 
		{
			get { return m_oppayment; }
		    set
		    {
		        m_isChanged |= (m_oppayment != value);
		        m_oppayment = value;
		    }
		}

   		public virtual bool Spayment 
		{
			get { return m_spayment; }
		    set
		    {
		        m_isChanged |= (m_spayment != value);
		        m_spayment = value;
		    }
		}

   		public virtual bool ArrearsPayment 
		{
			get { return m_arrearspayment; }
		    set
		    {
		        m_isChanged |= (m_arrearspayment != value);
		        m_arrearspayment = value;
		    }
		}

   		public virtual bool Eraapplicable 
		{
			get { return m_eraapplicable; }
		    set
		    {
		        m_isChanged |= (m_eraapplicable != value);
		        m_eraapplicable = value;
		    }
		}

   		public virtual bool Isfnf 
		{
			get { return m_isfnf; }
		    set
		    {
		        m_isChanged |= (m_isfnf != value);
		        m_isfnf = value;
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
	    /// After this call IsChanged reports true even if no property was ever set. A caller that
	    /// filters on IsChanged alone therefore still sees a deleted object that had no edits.
	    /// </summary>
	    public virtual void MarkAsDeleted()
	    {
	        m_isDeleted = true;
	        m_isChanged = true;
	    }

		#endregion
    }
}
