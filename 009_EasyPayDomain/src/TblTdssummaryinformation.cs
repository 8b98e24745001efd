/*
 * Records per-employee TDS summary figures for a company: a reference to a TblEmployee object, a
 * reference to a TblTdsyear object, and two double amounts. Setters OR an inequality test into the
 * shared dirty flag, and MarkAsDeleted raises both flags. IsChanged and IsDeleted then report this
 * state to the code that stores the object.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblTdssummaryinformation object.
	/// </summary>
	[Serializable()]
	public class TblTdssummaryinformation 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_company_fid;
    	private int m_tdssummaryinformation_pid;
    	private TblEmployee m_employee_fid;
    	private TblTdsyear m_tdsyear_fid;
    	/// <summary>
    	/// Amounts are doubles, so the setters' != is exact. If 0.1 + 0.2 was stored
    	/// (0.30000000000000004), assigning 0.3 marks a change. Assigning double.NaN over NaN
    	/// always marks a change, because NaN != NaN is true.
    	/// </summary>
    	private double m_projectedtds;
    	private double m_totaltdsliability;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblTdssummaryinformation" /> class.
        /// </summary>
		public TblTdssummaryinformation()
		{
		    m_company_fid = 0;
    		m_tdssummaryinformation_pid = 0;
    		// Both related objects are created eagerly, so EmployeeFid and TdsyearFid are non-null
    		// on a new instance.
    		m_employee_fid = new TblEmployee();
    		m_tdsyear_fid = new TblTdsyear();
    		m_projectedtds = 0.0;
    		m_totaltdsliability = 0.0;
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

   		public virtual int TdssummaryinformationPid 
		{
			get { return m_tdssummaryinformation_pid; }
		    set
		    {
		        m_isChanged |= (m_tdssummaryinformation_pid != value);
		        m_tdssummaryinformation_pid = value;
		    }
		}

   		public virtual TblEmployee EmployeeFid 
		{
			get { return m_employee_fid; }
		    set
		    {
		        // A distinct object counts as a change even with matching data, unless TblEmployee
		        // overloads !=.
		        m_isChanged |= (m_employee_fid != value);
		        m_employee_fid = value;
		    }
		}

   		public virtual TblTdsyear TdsyearFid 
		{
			get { return m_tdsyear_fid; }
		    set
		    {
		        m_isChanged |= (m_tdsyear_fid != value);
		        m_tdsyear_fid = value;
		    }
		}

   		public virtual double Projectedtds 
		{
			get { return m_projectedtds; }
		    set
		    {
		        m_isChanged |= (m_projectedtds != value);
		        m_projectedtds = value;
		    }
		}

   		public virtual double TotaltdsLiability 
		{
			get { return m_totaltdsliability; }
		    set
		    {
		        m_isChanged |= (m_totaltdsliability != value);
		        m_totaltdsliability = value;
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
